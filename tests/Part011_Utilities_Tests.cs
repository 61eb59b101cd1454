using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using OrderServer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The utilities and reports of the main window's menus, through its socket layer logged on to the stand-in order
    // server: the share projection of a client and the order log report that the stand-in writes into its FTP folder.
    [Collection("Part011")]
    public class Part011_Utilities_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        readonly frmMDI mdi;
        readonly string dir = Path.Combine(Path.GetTempPath(), "p011u" + Path.GetRandomFileName());
        readonly StandIn standIn = new StandIn(false, "HttpPort=0");
        readonly clsSocketLayer layer = new clsSocketLayer();
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        // What the other test classes find and keep: put back when a test ends.
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
        readonly string otherClient = clsVariables.gstrClientId;
        readonly string otherCompany = clsBALCommon.gobjclsLogin.CompanyName;
        readonly bool otherWindow = clsVariables.gbWindow, otherFile = clsVariables.gbFile, otherCreated = clsVariables.ReportCreated;
        readonly string otherOrganisation = clsVariables.gstrOrganisation;
        // Whether a report's wait was let go (the report never came).
        bool letGo;

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_Utilities_Tests()
        {
            Directory.CreateDirectory(dir);
            closer.Tick += delegate { CloseBoxes(); };
            closer.Start();
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            mdi = new frmMDI();
            IntPtr window = mdi.Handle;
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            string[] clients = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "ClientMaster.txt"));
            File.WriteAllLines(Path.Combine(dir, "ClientMaster.txt"), clients.Take(clients.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "ClientMaster.txt"), "CLIENT_MASTER");
            clsLogin.GetClientMaster();
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
            clsBALCommon.gobjclsLogin.CompanyName = standIn.Server.Setting("Company");
            clsVariables.loginParameters = clsVariables.loginParameters ?? new Dictionary<string, clsVariables.LoginParameters>();
            // The FTP server of the logon reply.
            clsBALCommon.gobjclsLogin.FTPServer = standIn.Server.Setting("FtpHost");
            clsBALCommon.gobjclsLogin.FTPLoginId = clsBALCommon.gobjclsLogin.FTPPassword = "tws";
            clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
            byte[] relayReply = null;
            layer.TC_INT_LOGON_RSP += bytes => relayReply = bytes;
            layer.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
            Pump(() => relayReply != null);
            // The window's layer only once it is connected: the program's relay re-logon timer (a main window's load starts it)
            // connects the layer of each loaded window on the window's thread, in the pump above, and drops a connection in progress.
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != mdi && !otherForms.Contains(f)).ToList()) form.Close();
            for (int i = 0; i < 50; i++, Thread.Sleep(10)) Application.DoEvents();
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
            clsVariables.gstrClientId = otherClient;
            clsBALCommon.gobjclsLogin.CompanyName = otherCompany;
            clsVariables.gbWindow = otherWindow;
            clsVariables.gbFile = otherFile;
            clsVariables.ReportCreated = otherCreated;
            clsVariables.gstrOrganisation = otherOrganisation;
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            closer.Dispose();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        // Message boxes and file dialogs are closed (a timer of the window loop, so that it runs in their own loops too).
        void CloseBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm").ToList())
            {
                // a file dialog ends with its Cancel button
                foreach (Button cancel in All(box).OfType<Button>().Where(b => b.Text == "Cancel").ToList()) cancel.PerformClick();
                box.Close();
            }
        }

        // Runs the window loop until the condition holds (ten seconds at most).
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        void Menu(string handler) => typeof(frmMDI).GetMethod(handler, Any).Invoke(mdi, new object[] { null, EventArgs.Empty });

        [Fact]
        public void ShareProjectionListsTheClientsSettlementsAsTheServerGivesThem()
        {
            // the client a client-authenticated user has
            clsVariables.gstrClientId = "C001";
            Menu("mnuShareProjection_Click");
            frmShareProjection form = mdi.gobjfrmShareProjection;
            Click(Find<Button>(form, "btngo"));
            FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpShareProjection").ActiveSheet;
            Pump(() => Find<Button>(form, "btngo").Enabled);
            int scrip = sheet.Columns["UpperScripCode"].Index;
            Assert.Equal("ACME|BOLT", sheet.Cells[0, scrip].Text + "|" + sheet.Cells[1, scrip].Text);
            Assert.Equal("-5", sheet.Cells[1, sheet.Columns["UpperQty"].Index].Text);
            // a longer answer to a new request: a full D packet (six records), then a T packet with one; the grid lists all seven
            layer.TC_INT_SHARE_PROJECTION_RESP_Received -= (clsSocketLayer.DataReceivedEventHandler)Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), form, "mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received");
            Click(Find<Button>(form, "btngo"));
            for (int packet = 0; packet < 2; packet++)
            {
                INT_SHARE_PROJECTION_RESP reply = StructureFactory<INT_SHARE_PROJECTION_RESP>.GetStructure(new byte[Marshal.SizeOf(typeof(INT_SHARE_PROJECTION_RESP))]);
                reply.MsgType = new[] { packet == 0 ? 'D' : 'T' };
                reply.No_of_Records = (short)(packet == 0 ? 6 : 1);
                for (int i = 0; i < reply.No_of_Records; i++) reply.Shareprojection[i].Security_Id = ("S" + (packet * 6 + i)).PadRight(12).ToCharArray();
                typeof(frmShareProjection).GetMethod("mobjSocketLayer_TC_INT_SHARE_PROJECTION_RESP_Received", Any).Invoke(form, new object[] { clsBALCommon.RawSerialize(reply.Twiddle()) });
            }
            Assert.Equal("S0|S5|S6|", string.Join("|", new[] { 0, 5, 6, 7 }.Select(row => sheet.Cells[row, scrip].Text.Trim())));
        }

        // A report of the main window's Reports window (to a file, or to a window: opened with the desktop's program,
        // which Mono does not start here), as the stand-in writes it into its FTP folder: the line that holds a text.
        string Report(string type, string text, bool window = false)
        {
            Menu("mnuReports_Click");
            frmTradesDone form = mdi.gobjfrmTradesDone;
            Find<ComboBox>(form, "cboReportType").Text = type;
            Find<RadioButton>(form, "rdoNSE").Checked = true;
            Find<RadioButton>(form, window ? "rdWindow" : "rdFile").Checked = true;
            Assert.Equal(window, clsVariables.gbWindow);
            clsVariables.ReportCreated = false;
            // The reply's handler waits for the report with no end: a report that never comes is let go after a while.
            using (new System.Threading.Timer(state => clsVariables.ReportCreated = letGo = true, null, 20000, Timeout.Infinite))
            {
                Click(Find<Button>(form, "btnShow"));
                Pump(() => clsVariables.ReportCreated);
            }
            Assert.False(letGo, type + " never came");
            string report = (string)typeof(frmTradesDone).GetField("mstrFilename", Any).GetValue(form);
            try
            {
                return File.ReadAllLines(report).Single(l => l.Contains(text));
            }
            finally
            {
                File.Delete(report);
            }
        }

        [Fact]
        public void TheReportsListTheDaysOrdersTradesAndPositionsOfTheUser()
        {
            lock (standIn.Server.Orders)
            {
                standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = 1100000000007, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'B', Quantity = 3, Remaining = 2, Price = 2450, Status = 'O', Time = DateTime.Now });
            }
            string line = Report("Order Log", "1100000000007");
            Assert.Contains("ACME", line);
            Assert.Contains("7350", line);
            // the balance of the order and its value
            line = Report("Order Status", "1100000000007");
            Assert.Matches(@"\s2\s.*\s4900", line);
            // confirms for the day and net positions, from the trades: the client's own, the dealer's over its clients
            lock (standIn.Server.Trades)
            {
                standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = 9001, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'B', Quantity = 3, Price = 2450, Time = DateTime.Now });
                standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = 9002, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'S', Quantity = 1, Price = 2460, Time = DateTime.Now });
                standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = 9003, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C002", Segment = 'E', Side = 'B', Quantity = 2, Price = 2440, Time = DateTime.Now });
            }
            Assert.StartsWith("ACME 1 Sell @ 2460 on NSE", Report("Confirms for Day", "Sell @"));
            Assert.Matches(@"ACME\s+NA\s.*\s3\s+7350\s.*\s1\s+2460\s.*\s2\s+4890\s", Report("Client Net Position", "4890\t"));
            Assert.Matches(@"ACME\s+NA\s.*\s5\s+12230\s.*\s1\s+2460\s.*\s4\s+9770\s", Report("Dealer Net Position", "EQUITY"));
            // the remote clients' net positions, one a client
            Assert.Matches(@"ACME\s+NA\s.*\s2\s+4880\s.*\s0\s+0\s.*\s2\s+4880\s", Report("Net Position for Remote Clients", "4880\t"));
            // the remote clients' order log and trades done, and the day's bank holds and releases
            Assert.Contains("ACME", Report("Order Log for Remote Clients ", "1100000000007"));
            Assert.Matches(@"9003\s.*ACME\s.*\s2\s+2440", Report("Trades Done for Remote Clients", "9003"));
            standIn.Server.BankHold("C001", "HDFC", "001122334455", 5000);
            standIn.Server.BankHold("C001", "HDFC", "001122334455", -2000);
            Assert.Matches(@"^HDFC\s.*\sRELEASE\s.*2000", Report("Bank Hold Release", "RELEASE"));
            // the NRI holding limits of the clients, the report of the organisations that download it (maximum, held, free);
            // with another organisation (as shipped) its reply ends there, and the next reply comes
            clsVariables.gstrOrganisation = "LANNELIA";
            Assert.Matches(@"^C002\s.*ACME\s+500\s+40\s+460$", Report("NRI Demat Report", "ACME"));
            clsVariables.gstrOrganisation = "";
            Menu("mnuReports_Click");
            frmTradesDone form = mdi.gobjfrmTradesDone;
            Find<ComboBox>(form, "cboReportType").Text = "NRI Demat Report";
            FieldInfo packets = typeof(frmTradesDone).GetField("liPacketsReceived", Any);
            packets.SetValue(form, -1);
            using (new System.Threading.Timer(state => clsVariables.ReportCreated = letGo = true, null, 20000, Timeout.Infinite))
            {
                Click(Find<Button>(form, "btnShow"));
                Pump(() => (int)packets.GetValue(form) == 1);
            }
            Assert.False(letGo, "the reply's handler waited");
            Assert.Contains("ACME", Report("Order Status", "1100000000007"));
        }

        // A report ends with its closing line, which was built and never written: the order log's End of Report.
        [Fact]
        public void AReportEndsWithItsEndOfReportLine()
        {
            lock (standIn.Server.Orders)
            {
                standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = 1100000000007, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'B', Quantity = 3, Remaining = 2, Price = 2450, Status = 'O', Time = DateTime.Now });
            }
            Assert.StartsWith("*****", Report("Order Log", "End of Report"));
        }

        // A report whose file holds no rows ends as a reply without records does, and the reply handler's wait ends.
        [Fact]
        public void AReportWithoutRowsEndsAsNoRecordsFound()
        {
            Menu("mnuReports_Click");
            frmTradesDone form = mdi.gobjfrmTradesDone;
            Find<ComboBox>(form, "cboReportType").Text = "Bank Hold Release";
            Find<RadioButton>(form, "rdFile").Checked = true;
            clsVariables.ReportCreated = false;
            Find<Label>(form, "lblErrorMsg").Text = "Generating Report...";
            typeof(frmTradesDone).GetField("mstrFilename", Any).SetValue(form, "BankHoldRel_" + Path.GetRandomFileName());
            typeof(frmTradesDone).GetField("Report", Any).SetValue(form, new[] { "\r\nBank Name", "" });
            typeof(frmTradesDone).GetMethod("GenerateNoteReport", Any).Invoke(form, new object[] { clsConstantsEnums.ReportType.BankHoldRel });
            File.Delete((string)typeof(frmTradesDone).GetField("mstrFilename", Any).GetValue(form));
            Assert.True(clsVariables.ReportCreated);
            Assert.Equal("No Records Found", Find<Label>(form, "lblErrorMsg").Text);
        }

        // A report printed to a window is written whole before the desktop's program is asked to open it, and its reply's
        // handler lets the relay's reader go on when that program cannot be started: the next report comes.
        [Fact]
        public void AReportPrintedToAWindowIsWrittenWholeAndTheRelayGoesOn()
        {
            lock (standIn.Server.Orders)
            {
                standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = 1100000000008, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'B', Quantity = 4, Remaining = 4, Price = 2450, Status = 'O', Time = DateTime.Now });
            }
            Assert.StartsWith("Please Use Courier", Report("Order Log", "Courier", true));
            Assert.Contains("ACME", Report("Order Status", "1100000000008"));
        }

        // Open Positions: a blank client is refused before anything is sent; C001's margin trades come back netted per
        // security (its cash trade not), and a product it has no trades in lists none.
        [Fact]
        public void OpenPositionsListTheClientsTradesInTheProductNettedPerSecurity()
        {
            long number = 1100000000100;
            foreach (var (security, side, quantity, price, product) in new[] { ("ACME", 'B', 10, 2500.0, "M"), ("ACME", 'S', 4, 2510.0, "M"), ("BOLT", 'B', 20, 815.0, "M"), ("CRUX", 'B', 5, 100.0, "C") })
            {
                object request = Server.Put(Server.New(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_REQUEST)), "ProductID", product);
                lock (standIn.Server.Orders) standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = ++number, User = 1001, Exchange = "NSE", Security = security, Client = "C001", Segment = 'E', Side = side, Quantity = quantity, Price = price, Status = 'T', Time = DateTime.Now, Request = request });
                lock (standIn.Server.Trades) standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = number, OrderNo = number, User = 1001, Exchange = "NSE", Security = security, Client = "C001", Segment = 'E', Side = side, Quantity = quantity, Price = price, Time = DateTime.Now });
            }
            // the instruments and their segments, as the logon loads them
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "InstrumentMaster.txt"), Path.Combine(dir, "InstrumentMaster.txt"));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            Menu("mnuOpenPositions_Click");
            frmOpenPositions form = mdi.gobjfrmOpenPositions;
            Find<TextBox>(form, "txtClientId").Text = "";
            Click(Find<Button>(form, "btnView"));
            Assert.Equal("ClientID cannot be blank", Find<Label>(form, "lblErrormsg").Text);
            Find<TextBox>(form, "txtClientId").Text = "C001";
            Find<ComboBox>(form, "cboProduct").Text = "MARGIN";
            Click(Find<Button>(form, "btnView"));
            FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpOpenPosition").ActiveSheet;
            Pump(() => Find<Button>(form, "btnView").Enabled);
            Assert.Equal("ACME 10 4 6|BOLT 20 0 20|", string.Join("|", Enumerable.Range(0, 3).Select(r => string.Join(" ", new[] { 2, 8, 9, 10 }.Select(col => sheet.Cells[r, col].Text)).Trim())));
            Find<ComboBox>(form, "cboProduct").Text = "INTRADAY";
            Click(Find<Button>(form, "btnView"));
            Pump(() => Find<Label>(form, "lblErrormsg").Text == "No records found");
        }

        // E-Margin Details: C001's E-MARGIN positions come back a row a security, BOLT with the two earlier days' buys of
        // the stand-in's clients file dated from its first day; the button serves only a row of an earlier day than the
        // logon's date, and lists that security's earlier days, a row a day.
        [Fact]
        public void EMarginDetailsListTheEarlierDaysOfAnEMarginPosition()
        {
            long number = 1100000000200;
            foreach (var (security, quantity, price) in new[] { ("BOLT", 10, 815.0), ("ACME", 5, 2460.0) })
            {
                object request = Server.Put(Server.New(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_REQUEST)), "ProductID", "E");
                lock (standIn.Server.Orders) standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = ++number, User = 1001, Exchange = "NSE", Security = security, Client = "C001", Segment = 'E', Side = 'B', Quantity = quantity, Price = price, Status = 'T', Time = DateTime.Now, Request = request });
                lock (standIn.Server.Trades) standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = number, OrderNo = number, User = 1001, Exchange = "NSE", Security = security, Client = "C001", Segment = 'E', Side = 'B', Quantity = quantity, Price = price, Time = DateTime.Now });
            }
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "InstrumentMaster.txt"), Path.Combine(dir, "InstrumentMaster.txt"));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            DateTime cmDate = clsBALCommon.gobjclsLogin.CurrentCmDate;
            bool cdx = clsVariables.gblnNSECdx;
            clsBALCommon.gobjclsLogin.CurrentCmDate = DateTime.Today; // as the logon sets it
            clsVariables.gblnNSECdx = true; // all of NSE's segments: the window's segment list starts at ALL
            try
            {
                Menu("mnuOpenPositions_Click");
                frmOpenPositions form = mdi.gobjfrmOpenPositions;
                Find<TextBox>(form, "txtClientId").Text = "C001";
                Find<ComboBox>(form, "cboProduct").Text = "E-MARGIN";
                Assert.Equal("E-MARGIN", Find<ComboBox>(form, "cboProduct").Text);
                Click(Find<Button>(form, "btnView"));
                Pump(() => Find<Button>(form, "btnView").Enabled);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpOpenPosition").ActiveSheet;
                string today = DateTime.Today.ToString("dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture).ToUpper();
                Assert.Equal("09 DEC 2026 BOLT E-MARGIN 40|" + today + " ACME E-MARGIN 5", string.Join("|", Enumerable.Range(0, 2).Select(r => string.Join(" ", new[] { 0, 2, 3, 8 }.Select(col => sheet.Cells[r, col].Text)))));
                Button details = Find<Button>(form, "btnEmarginDetails");
                Action<int> select = row =>
                {
                    sheet.SetActiveCell(row, 0);
                    typeof(frmOpenPositions).GetMethod("fpOpenPosition_SelectionChanged", Any).Invoke(form, new object[] { null, new FarPoint.Win.Spread.SelectionChangedEventArgs(null, new FarPoint.Win.Spread.Model.CellRange(row, -1, 1, -1)) });
                };
                select(1);
                Assert.False(details.Enabled);
                select(0);
                Assert.True(details.Enabled);
                Click(details);
                Pump(() => mdi.gobjfrmPreviousOpenPositionDetails != null);
                FarPoint.Win.Spread.SheetView days = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPreviousOpenPositionDetails, "fpsPositions").ActiveSheet;
                int held = (DateTime.Today - new DateTime(2026, 12, 9)).Days;
                Assert.Equal("09 DEC 2026 NSE 20 790.00 " + held + " 08 JAN 2027|11 DEC 2026 NSE 10 805.00 " + (held - 2) + " 10 JAN 2027",
                    string.Join("|", Enumerable.Range(0, days.RowCount).Select(r => string.Join(" ", Enumerable.Range(0, 6).Select(col => days.Cells[r, col].Text)))));
            }
            finally
            {
                clsBALCommon.gobjclsLogin.CurrentCmDate = cmDate;
                clsVariables.gblnNSECdx = cdx;
            }
        }

        // Convert on C001's E-MARGIN BOLT 30 offers DELIVERY; 10 of it is converted, 25 more from the row still showing 30
        // get the stand-in's refusal, and View then shows the E-MARGIN position of 20. The short E-MARGIN ACME -5 converts too.
        [Fact]
        public void ConvertToDeliveryMovesTheQuantityOfAnEMarginPosition()
        {
            object sold = Server.Put(Server.New(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_REQUEST)), "ProductID", "E");
            lock (standIn.Server.Orders) standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = 1100000000300, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'S', Quantity = 5, Price = 2460.0, Status = 'T', Time = DateTime.Now, Request = sold });
            lock (standIn.Server.Trades) standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = 1100000000300, OrderNo = 1100000000300, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'S', Quantity = 5, Price = 2460.0, Time = DateTime.Now });
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "InstrumentMaster.txt"), Path.Combine(dir, "InstrumentMaster.txt"));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            string entity = clsBALCommon.gobjclsLogin.EntityId;
            clsBALCommon.gobjclsLogin.EntityId = "1001"; // as the logon reply leaves it
            try
            {
                Menu("mnuOpenPositions_Click");
                frmOpenPositions form = mdi.gobjfrmOpenPositions;
                Find<TextBox>(form, "txtClientId").Text = "C001";
                Find<ComboBox>(form, "cboProduct").Text = "E-MARGIN";
                Click(Find<Button>(form, "btnView"));
                Pump(() => Find<Button>(form, "btnView").Enabled);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpOpenPosition").ActiveSheet;
                Label message = Find<Label>(form, "lblErrormsg");
                foreach (string quantity in new[] { "10", "25" })
                {
                    sheet.SetActiveCell(0, 0);
                    Click(Find<Button>(form, "btnConvert"));
                    Assert.Equal("DELIVERY", Find<ComboBox>(form, "cboToProduct").Text);
                    Find<TextBox>(form, "txtQuantityToBeConverted").Text = quantity;
                    Click(Find<Button>(form, "btnOK"));
                    Pump(() => message.Text != "");
                    Assert.Equal(quantity == "10" ? "Convert To Delivery successful." : "the e-margin position of bolt is only 20", message.Text);
                }
                sheet.SetActiveCell(1, 0);
                Assert.Equal("ACME E-MARGIN -5", string.Join(" ", new[] { 2, 3, 10 }.Select(col => sheet.Cells[1, col].Text)));
                Click(Find<Button>(form, "btnConvert"));
                Find<TextBox>(form, "txtQuantityToBeConverted").Text = "5";
                Click(Find<Button>(form, "btnOK"));
                Pump(() => message.Text != "");
                Assert.Equal("Convert To Delivery successful.", message.Text);
                Click(Find<Button>(form, "btnView"));
                Pump(() => Find<Button>(form, "btnView").Enabled);
                Assert.Equal("BOLT E-MARGIN 20 0 20", string.Join(" ", new[] { 2, 3, 8, 9, 10 }.Select(col => sheet.Cells[0, col].Text)));
            }
            finally
            {
                clsBALCommon.gobjclsLogin.EntityId = entity;
            }
        }

        // Overdraft for C001, whose combined limit strategy makes Allocate ask for ALL C: 1500000 is over the client's
        // limits and refused, 400000 confirmed, and the view then shows the new limit; 120000 used of 500000 reads 24 %.
        [Fact]
        public void OverdraftAllocatesTheCombinedLimitWithinTheClientsLimits()
        {
            Menu("mnuOverdraft_Click");
            frmOverdraft form = mdi.gobjfrmOverdraft;
            Label limit = Find<Label>(form, "lblDlrODLimitValue"), message = Find<Label>(form, "lblErrorMsgModify");
            Action view = () =>
            {
                TreeView tree = Find<TreeView>(form, "tvClient");
                TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "C001");
                typeof(frmOverdraft).GetMethod("tvClient_NodeMouseClick", Any).Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                Pump(() => limit.Text != "");
            };
            view();
            Assert.Equal("Rs. 500000|24 %", limit.Text + "|" + Find<Label>(form, "lblDlrPctUtilizedValue").Text);
            Click(Find<Button>(form, "btnAllocate"));
            foreach (string amount in new[] { "1500000", "400000" })
            {
                Find<TextBox>(form, "txtOverdraft").Text = amount;
                Find<TextBox>(form, "txtMarginPct").Text = "50";
                Click(Find<Button>(form, "btnOK"));
                Pump(() => message.Text != "Requesting to Server...");
                Assert.Equal(amount == "400000" ? "Overdraft limit updated." : "The overdraft exceeds the client's limits of 1000000.", message.Text);
            }
            Click(Find<Button>(form, "btnCancel"));
            view();
            Assert.Equal("Rs. 400000", limit.Text);
        }
    }
}
