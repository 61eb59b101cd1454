using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using OrderServer;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The query, holdings, mutual fund, settings and access windows as the main window opens them, through its socket
    // layer logged on to the stand-in order server: what they ask, what the stand-in answers from its clients file, its
    // servlets and FTP folder, and what the windows show of it.
    [Collection("Part011")]
    public class Part011_Queries_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        readonly frmMDI mdi;
        readonly string dir = Path.Combine(Path.GetTempPath(), "p011q" + Path.GetRandomFileName());
        readonly StandIn standIn;
        readonly clsSocketLayer layer = new clsSocketLayer();
        byte[] relayReply; // the relay's logon reply
        readonly List<string> boxes = new List<string>();
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        // What the other test classes find and keep: put back when a test ends.
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
        readonly clsVariables.UISettings otherTheme = clsBALCommon.gobjclsVariable.ActiveTheme;
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        // Mono hands a closed window's late mouse and paint messages to its disposed form (the demat balance's), and with
        // no handler ends every window of the run for it (Application.Exit). Those pass; any other fault ends the run as before.
        static Part011_Queries_Tests()
        {
            Application.ThreadException += (sender, e) =>
            {
                if (e.Exception is ObjectDisposedException) return;
                Console.Error.WriteLine(e.Exception);
                Application.Exit();
            };
        }

        public Part011_Queries_Tests()
        {
            Directory.CreateDirectory(dir);
            closer.Tick += delegate { CloseBoxes(); };
            closer.Start();
            // The stand-in changes its users file (a changed password): a copy of it.
            string users = Path.Combine(dir, "users.txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"), users);
            standIn = new StandIn(false, "HttpPort=0", "Users=" + users);
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            mdi = new frmMDI();
            // Its window exists (replies cross to the window thread through it), though it is not shown.
            IntPtr window = mdi.Handle;
            clsMain.gobjFrmMdi = mdi;
            // The window that screens open beside (the main window, once it is active) and the theme they take (the
            // logon reads it from the user's settings).
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath });
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            Masters();
            // The user the logon leaves behind, logged on to the stand-in's relay by the main window's socket layer.
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            v.LoginPassword = "secret1";
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
            clsVariables.loginParameters = clsVariables.loginParameters ?? new Dictionary<string, clsVariables.LoginParameters>();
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
            // the main window stays (as the other classes keep theirs): its disposal ends what they share
            for (int i = 0; i < 50; i++, Thread.Sleep(10)) Application.DoEvents();
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
            clsBALCommon.gobjclsVariable.ActiveTheme = otherTheme;
            clsBALCommon.gobjclsVariable.LoginPassword = string.Empty;
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            closer.Dispose();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        // The masters the logon downloads from the stand-in's FTP folder (their closing line dropped, as the download
        // leaves them), as the logon keeps them in memory.
        void Masters()
        {
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, "EquSecurityMaster.txt"), "SECURITY_EXCH_MAP");
            foreach (string[] master in new[] { new[] { "ClientMaster", "CLIENT_MASTER" }, new[] { "StockExchMaster", "STOCK_EXCH_MASTER" },
                new[] { "ExchMaster", "EXCH_MASTER" }, new[] { "EquBookTypeMaster", "EQUITY_BOOK_TYPE_MASTER" }, new[] { "BankMaster", "BANK_MASTER" }, new[] { "DpMaster", "DP_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                string file = Path.Combine(dir, master[0] + ".txt");
                File.WriteAllLines(file, lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(file, master[1]);
            }
            clsLogin.GetExchMasterData();
            clsLogin.GetSemMasterData();
            clsLogin.GetClientMaster();
            clsBALCommon.gobjclsFunction.Refresh_Bank_Name_Collection();
            clsBALCommon.gobjclsFunction.Refresh_DP_Name_Collection();
        }

        static void Sql(string sql)
        {
            object[] none = null;
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("", sql, ref none);
        }

        // Runs the window loop until the condition holds (ten seconds at most).
        void Pump(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), string.Join(" / ", boxes));
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        // An instruction of ACME on NSE at 2400 (-1050), limit, carried forward, for dealer 1001, as the instruction window fills
        // it (its other texts empty); the tests of the dealer's desk send it through the main window's socket layer.
        internal static clsOrderInstruction Instruction(string client, string side, int quantity, string product = "M")
        {
            clsOrderInstruction oi = new clsOrderInstruction();
            foreach (PropertyInfo text in typeof(clsOrderInstruction).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite)) text.SetValue(oi, "");
            oi.Segment = "E"; oi.Exchange = oi.OiExchange = "NSE"; oi.Transcode = -1050; oi.Product = product; oi.VwapType = "1"; oi.CarryForward = "Y";
            oi.AccountId = client; oi.DealerId = "1001"; oi.SecurityId = "ACME"; oi.Side = side; oi.OrderType = "2"; oi.OrderQuantity = quantity; oi.Price = 2400;
            return oi;
        }

        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        // Message boxes are noted and closed (a timer of the window loop, so that it runs in a box's own loop too).
        void CloseBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                box.Close();
            }
        }

        void Menu(string handler) => typeof(frmMDI).GetMethod(handler, Any).Invoke(mdi, new object[] { null, EventArgs.Empty });

        static string Cell(Form form, string grid, int row, int col) => Find<FarPoint.Win.Spread.FpSpread>(form, grid).ActiveSheet.Cells[row, col].Text;

        static int Rows(Form form, string grid) => Find<FarPoint.Win.Spread.FpSpread>(form, grid).ActiveSheet.RowCount;

        // A handler of the main window on its socket layer, as its Load joins them.
        void Join(string socketEvent, string handler)
        {
            EventInfo e = typeof(clsSocketLayer).GetEvent(socketEvent);
            e.AddEventHandler(layer, Delegate.CreateDelegate(e.EventHandlerType, mdi, handler));
        }

        [Fact]
        public void DealerClientDetailsListTheClientsLimitsPerExchangeAndSegment()
        {
            Menu("mnuDealerClientDetails_Click");
            frmdlrClientInfo form = mdi.gobjfrmDlrClientInfo;
            Click(Find<Button>(form, "btnGo"));
            Assert.Contains("Invalid client id", boxes.Single());

            Find<TextBox>(form, "txtClientId").Text = "C001";
            Click(Find<Button>(form, "btnGo"));
            Pump(() => Rows(form, "fpsLimits") == 3);
            Assert.Equal("ANITA RAO", Find<Label>(form, "lblEntity").Text);
            Assert.Equal("NSE|E|BSE|E|NSE|D", string.Join("|", Enumerable.Range(0, 3).SelectMany(r => new[] { Cell(form, "fpsLimits", r, 0), Cell(form, "fpsLimits", r, 1) })));
            Assert.Equal("500000.00", Cell(form, "fpsLimits", 0, 3));
        }

        [Fact]
        public void DematBalanceListsTheClientsDpAccountsAndTheHoldingsTheServletAnswers()
        {
            clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet = standIn.Server.Servlet("demat");
            Menu("mnuDematBalance_Click");
            frmDematBalance form = mdi.gobjfrmDematBalance;
            TextBox client = Find<TextBox>(form, "txtClientId");
            client.Text = "C001";
            typeof(Control).GetMethod("OnLeave", Any).Invoke(client, new object[] { EventArgs.Empty });
            ComboBox accounts = Find<ComboBox>(form, "CboDpName");
            Pump(() => accounts.Items.Count == 2);
            Click(Find<Button>(form, "cmdHold"));
            Pump(() => Rows(form, "fpsDematBlnc") == 2);
            Assert.Equal("ACME", Cell(form, "fpsDematBlnc", 0, 1));
            Assert.Equal("BOLT", Cell(form, "fpsDematBlnc", 1, 1));
            Click(Find<Button>(form, "cmdClose"));
            Pump(() => form.IsDisposed);
        }

        [Fact]
        public void MarketStatusListsEachExchangesMarketsAsTheServerGivesThem()
        {
            Join("TC_INT_EXCH_SCA_MARKET_STATUS_RESP", "mobjSocketLayer_TC_INT_EXCH_MARKET_STATUS_RESP");
            Sql("update EQUITY_BOOK_TYPE_MASTER set BTM_STATUS = 3");
            Menu("mnuUpdateMktStatus_Click");
            frmMarketStatus form = mdi.gobjfrmMarketStatus;
            ListView list = Find<ListView>(form, "lvStatus");
            Func<string> statuses = () => string.Join(",", list.Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text == "EQUITY").Select(i => i.SubItems[0].Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text));
            Assert.Equal("NSE NL PreOpenEnd,BSE NL PreOpenEnd", statuses());
            Click(Find<Button>(form, "btnGetStatus"));
            Pump(() => statuses() == "NSE NL Open,BSE NL Open");
        }

        [Fact]
        public void AChangedPasswordIsTheOneTheNextLogonTakes()
        {
            clsBALCommon.gobjclsLogin.PwdMinLength = 6;
            clsBALCommon.gobjclsLogin.PwdMaxLength = 12;
            Menu("mnuChangepassword_Click");
            // A child of the main window, which is not shown here: its Load runs as when it shows.
            frmChangePassword form = mdi.gobjfrmChangePassword;
            typeof(Form).GetMethod("OnLoad", Any).Invoke(form, new object[] { EventArgs.Empty });
            TextBox newPassword = Find<TextBox>(form, "txtNewPassword");
            Pump(() => newPassword.Enabled);
            Find<TextBox>(form, "txtOldPassword").Text = "secret1";
            newPassword.Text = Find<TextBox>(form, "txtConfirmPassword").Text = "Fresh2026x";
            Click(Find<Button>(form, "btnOk"));
            Pump(() => form.IsDisposed);
            Assert.Equal(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_Error0"), boxes.Single());

            // The next relay logon with the new password is taken.
            clsSocketLayer again = new clsSocketLayer();
            byte[] reply = null;
            again.TC_INT_LOGON_RSP += bytes => reply = bytes;
            again.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
            Pump(() => reply != null);
            again.MatrixOrsRelayDisconnect();
            Assert.Equal(0, BitConverter.ToInt16(reply, 14));
        }

        // Change Password whose validity answer is an error (the database's): the box says so and Cancel comes back, so
        // the dialog, which has no control box, can be closed.
        [Fact]
        public void ChangePasswordCanBeCancelledAfterAnErrorAnswer()
        {
            clsBALCommon.gobjclsVariable.ForceChangePWD = clsBALCommon.gobjclsVariable.ForceChangePWDExpiry = false;
            Menu("mnuChangepassword_Click");
            frmChangePassword form = mdi.gobjfrmChangePassword;
            Button cancel = Find<Button>(form, "btnCancel");
            cancel.Enabled = false; // as the form's load leaves it while the answer is awaited
            var answer = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.PASSWD_CHNG_VALID_RESP { PwdChngAllowed = new[] { 'N' } };
            answer.intRespHeader.ErrorId = 1;
            typeof(frmChangePassword).GetMethod("mobjSocket_TC_INT_PASSWD_CHNG_VALID_RESP", Any).Invoke(form, new object[] { clsBALCommon.RawSerialize(answer) });
            Assert.Equal(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePwd_dbProb"), boxes.Single());
            Assert.True(cancel.Enabled);
            Click(cancel);
            Pump(() => form.IsDisposed);
        }

        [Fact]
        public void MandateStatusListsTheClientsMfMandates()
        {
            Menu("mandateStatusQueryToolStripMenuItem_Click");
            frmMandateStatus form = mdi.gobjfrmMadateStatus;
            Click(Find<Button>(form, "btnView"));
            Assert.Equal("Please Enter valid Client ID", Find<Label>(form, "lblErrMsg").Text);

            Find<TextBox>(form, "txtClientId").Text = "C001";
            Click(Find<Button>(form, "btnView"));
            Pump(() => Cell(form, "fpsMandateStatus", 1, 0) == "MND0002");
            Assert.Equal("MND0001|HDFC BANK|MND0002|ICICI BANK", string.Join("|", Enumerable.Range(0, 2).SelectMany(r => new[] { Cell(form, "fpsMandateStatus", r, 0), Cell(form, "fpsMandateStatus", r, 1) })));
        }

        // The pending selection's Expired and ALL open the order book under their captions.
        [Fact]
        public void TheExpiredAndOutstandingOrderBooksCarryTheirCaptions()
        {
            // the instruments and products the selection reads, as the logon leaves them
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "InstrumentMaster.txt");
            File.Copy(ftp, Path.Combine(dir, "InstrumentMaster.txt"), true);
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            clsLogin.GetEqBookTypeMasterData();
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
            if (clsConstantsEnums.ProductValues == null) clsConstantsEnums.ProductValues = new Dictionary<string, string> { { "CASH", "C" }, { "MARGIN", "M" }, { "INTRADAY", "I" }, { "DELIVERY", "D" } };
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null);
            // an open order and an expired one of the day, as the order confirmations leave them in the book and its pending part
            string now = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            foreach (string order in new[] { "1100000000101, 'C', 2073", "1100000000102, 'W', 9002" })
                foreach (string table in new[] { "ORDERS", "PENDING_ORDERS" })
                    Sql("insert into " + table + " (ORD_ORDER_NO, ORD_STATUS, ORD_TRANS_CODE, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_EXCH_ORDER_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BUY_SELL_IND, "
                        + "ORD_CLIENT_ID, ORD_ACC_CODE, ORD_PRO_CLIENT, ORD_PRODUCTID, ORD_BTM_BOOK_TYPE, ORD_BTM_EMM_MKT_TYPE, ORD_AT_ORDER_TYPE, ORD_ORDER_PRICE, "
                        + "ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_UM_USER_ID, ORD_EPM_EM_ENTITY_ID, ORD_SERIES, ORD_SETTLER) values ("
                        + order + ", 1, 'NSE', '" + order.Substring(0, 13) + "', 'ACME', 'B', 'C001', 'C001', 'C', 'C', 'RL', 'NL', '0', 2400, 5, 5, '" + now + "', '" + now + "', '1001', '1001', 'N', 'P1001')");
            List<string> servers = clsVariables.loginParameters.Keys.ToList();
            mdi.Show();
            Form child = new Form { MdiParent = mdi };
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            try
            {
                foreach (var status in new[] { Tuple.Create("ALL", " All Outstanding Order selection"), Tuple.Create("Expired", " Expired Order Selection") })
                {
                    Form before = mdi.gobjfrmPendingOrder;
                    mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    ComboBox choice = Find<ComboBox>(mdi._objfrmClientQuery, "cboOrderStatus");
                    choice.SelectedIndex = choice.Items.IndexOf(status.Item1);
                    Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                    Pump(() => mdi.gobjfrmPendingOrder != null && mdi.gobjfrmPendingOrder != before && mdi.gobjfrmPendingOrder.Visible);
                    Assert.StartsWith(status.Item2 + " For All Clients", mdi.gobjfrmPendingOrder.Text);
                }
                // with no orders, the selection says so
                Sql("delete from PENDING_ORDERS");
                Sql("delete from ORDERS");
                foreach (string status in new[] { "ALL", "Expired" })
                {
                    mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    ComboBox choice = Find<ComboBox>(mdi._objfrmClientQuery, "cboOrderStatus");
                    choice.SelectedIndex = choice.Items.IndexOf(status);
                    Find<Label>(mdi._objfrmClientQuery, "lblError").Text = "";
                    Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                    Pump(() => Find<Label>(mdi._objfrmClientQuery, "lblError").Text == clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                }
            }
            finally
            {
                child.Close();
                mdi.Hide();
                // The window's first showing dialled its relay (none here) through the re-logon timer, which would end in
                // "No Connection" during a later test: the timer stops and the relay it was given goes.
                clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                foreach (string server in clsVariables.loginParameters.Keys.Except(servers).ToList()) clsVariables.loginParameters.Remove(server);
            }
        }

        // On the dealer desk (AFI) the preferences keep the order blotter's settings, which the start copies from beside the
        // program into the user's folder (and opens the blotter): the window closes.
        [Fact]
        public void TheDealerDesksPreferencesOkKeepsTheBlotterSettings()
        {
            string blotter = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter, kept = File.ReadAllText(blotter);
            // what the window's load sets when no exchange is chosen
            var autoLock = clsBALCommon.gobjclsVariable.UserChkAutoLock;
            var autoRefresh = clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd;
            clsVariables.gstrAFI = true;
            mdi.gobjfrmBlotter = new frmBlotter();
            try
            {
                frmPreferences preferences = new frmPreferences();
                preferences.Show();
                // Ok applies the preferences and ends with the Cancel button's step, which keeps the order instruction
                // grid in the blotter settings and closes the window
                Click(Find<Button>(preferences, "btnCancel"));
                Assert.Empty(boxes);
                Assert.True(preferences.IsDisposed);
            }
            finally
            {
                clsVariables.gstrAFI = false;
                // the general settings the other windows read, which Ok loads again after that step
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                mdi.gobjfrmBlotter.Dispose();
                mdi.gobjfrmBlotter = null;
                File.WriteAllText(blotter, kept);
                clsBALCommon.gobjclsVariable.UserChkAutoLock = autoLock;
                clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd = autoRefresh;
            }
        }

        // Preferences > Order Entry: the sell colour chosen (as the colour dialog leaves its label) and saved by Ok is the one
        // that the next start's read of the preferences gives the order screens.
        [Fact]
        public void TheSellColourChosenInThePreferencesIsReadBackOnTheNextStart()
        {
            clsVariables variables = clsBALCommon.gobjclsVariable;
            // Ok saves the settings file and sets the program's variables, which later tests read: both put back after.
            byte[] kept = File.ReadAllBytes(variables.ApplicationSettingsXMLPath);
            var values = typeof(clsVariables).GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).ToDictionary(p => p, p => p.GetValue(variables));
            try
            {
                // as the main window's load reads them (the hot keys that Ok requires)
                Assert.True(clsMain.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.GET));
                frmPreferences preferences = new frmPreferences();
                preferences.Show();
                Find<Label>(preferences, "lblSellColorSet").BackColor = System.Drawing.Color.Green;
                Click(Find<Button>(preferences, "btnOk"));
                Assert.True(preferences.IsDisposed);
                variables.UserSellBackColor = System.Drawing.Color.Red;
                Assert.True(clsMain.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.GET));
                Assert.Equal(System.Drawing.Color.Green.ToArgb(), variables.UserSellBackColor.ToArgb());
            }
            finally
            {
                File.WriteAllBytes(variables.ApplicationSettingsXMLPath, kept);
                foreach (var value in values) value.Key.SetValue(variables, value.Value);
            }
        }

        [Fact]
        public void OpenInterestQueryShowsTheLongPositionsOfTheDaysTradesInTheContract()
        {
            lock (standIn.Server.Trades)
            {
                foreach (Trade trade in new[] { new Trade { Client = "C001", Side = 'B', Quantity = 500 }, new Trade { Client = "C002", Side = 'B', Quantity = 1000 }, new Trade { Client = "C001", Side = 'S', Quantity = 200 } })
                {
                    trade.Exchange = "NSE";
                    trade.Token = "46387";
                    standIn.Server.Trades.Add(trade);
                }
            }
            // the instruments the form lists, as the logon downloads them
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "InstrumentMaster.txt");
            File.WriteAllLines(Path.Combine(dir, "InstrumentMaster.txt"), File.ReadAllLines(ftp).Reverse().Skip(1).Reverse());
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            bool segment = clsBALCommon.gobjclsVariable.GetSegment.ContainsKey("FUTSTK");
            clsBALCommon.gobjclsVariable.GetSegment["FUTSTK"] = "D";
            int mode = clsVariables.giCurrConvertFlag;
            clsVariables.giCurrConvertFlag = 3;
            try
            {
                frmCurrencyConvert form = new frmCurrencyConvert(layer);
                form.Show();
                Find<ComboBox>(form, "cboExchange").Text = "NSE";
                Find<ComboBox>(form, "cboInstrument").Text = "FUTSTK";
                // The request the Show button sends once the contract is valid: its exchange token.
                MethodInfo send = typeof(frmCurrencyConvert).GetMethod("sendOpenInterestQueryReq", Any);
                send.Invoke(form, new object[] { "46387" });
                Pump(() => Find<Label>(form, "lblCurrentInterest").Text.EndsWith("1300"));
                send.Invoke(form, new object[] { "46388" });
                Pump(() => Find<Label>(form, "lblErrorMsg").Text == "No data available.");
            }
            finally
            {
                clsVariables.giCurrConvertFlag = mode;
                if (!segment) clsBALCommon.gobjclsVariable.GetSegment.Remove("FUTSTK");
            }
        }
        // The dealer desk's order blotter takes the columns its settings ship and shows each instruction the stand-in
        // confirms, as the main window hands the confirmation on: a row named by its columns, with its side's text
        // (the upload's 1/2 and the instruction window's B/S); its OI Details lists the instruction's audit trail.
        [Fact]
        public void TheOrderBlotterShowsTheInstructionsTheStandInConfirms()
        {
            clsVariables.gstrAFI = true;
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            clsSocketLayer.DataReceivedEventHandler confirmed = (clsSocketLayer.DataReceivedEventHandler)Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_TC_INT_LOCAL_OI_CONF_RESP_Received");
            layer.TC_INT_LOCAL_OI_CONF_RESP_Received += confirmed;
            try
            {
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                Assert.Equal("Client Id", sheet.ColumnHeader.Cells[0, sheet.Columns["OIB_CLIENT_ID"].Index].Text);
                foreach (string[] sent in new[] { new[] { "1", "500" }, new[] { "S", "300" } })
                {
                    clsOrderInstruction oi = Instruction("C002", sent[0], int.Parse(sent[1]));
                    mdi.SendDataToOrs(oi.SendOIRequest());
                    Func<int> row = () => Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Cells[r, sheet.Columns["OIB_QUANTITY"].Index].Text == sent[1]).DefaultIfEmpty(-1).First();
                    Pump(() => row() >= 0);
                    Assert.Equal(sent[0] == "1" ? "Buy" : "Sell", sheet.Cells[row(), sheet.Columns["SideText"].Index].Text);
                    Assert.Equal("C002", sheet.Cells[row(), sheet.Columns["OIB_CLIENT_ID"].Index].Text);
                }
                // OI Details: the audit trail of the first instruction, in its shipped columns
                frmOIActivityLog details = new frmOIActivityLog();
                details.Show();
                details.Display_Audit(double.Parse(sheet.Cells[0, sheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text), "", "C002");
                Assert.Equal("Assigned", Cell(details, "fpWatchData", 0, 0));
                Assert.Equal("500", Cell(details, "fpWatchData", 0, 5));
                details.Close();
            }
            finally
            {
                layer.TC_INT_LOCAL_OI_CONF_RESP_Received -= confirmed;
                clsVariables.gstrAFI = false;
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
            }
        }
        // Enable Tooltip (the blotter's menu) and the pointer on an instruction's row: the tooltip shows the row's quantities,
        // status and prices beside their labels, each value drawn in its row.
        [Fact]
        public void TheBlottersTooltipShowsTheRowsQuantitiesStatusAndPrices()
        {
            clsVariables.gstrAFI = true;
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            clsSocketLayer.DataReceivedEventHandler confirmed = (clsSocketLayer.DataReceivedEventHandler)Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_TC_INT_LOCAL_OI_CONF_RESP_Received");
            layer.TC_INT_LOCAL_OI_CONF_RESP_Received += confirmed;
            try
            {
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                clsOrderInstruction oi = Instruction("C002", "1", 500);
                mdi.SendDataToOrs(oi.SendOIRequest());
                Pump(() => sheet.RowCount > 0 && sheet.Cells[0, sheet.Columns["OIB_QUANTITY"].Index].Text == "500");
                typeof(frmBlotter).GetMethod("mnuEnableTooltip_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                FarPoint.Win.Spread.FpSpread spread = Find<FarPoint.Win.Spread.FpSpread>(blotter, "fpMainSpread");
                System.Drawing.Point at = Enumerable.Range(0, spread.Height).SelectMany(y => Enumerable.Range(0, spread.Width).Select(x => new System.Drawing.Point(x, y)))
                    .First(p => { var c = spread.GetCellFromPixel(0, 0, p.X, p.Y); return c.Row == 0 && c.Column == 0; });
                typeof(Control).GetMethod("OnMouseMove", Any).Invoke(spread, new object[] { new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0) });
                Assert.True(mdi.gobjfrmToolTip.Visible);
                DataGridView tip = Find<DataGridView>(mdi.gobjfrmToolTip, "tooltip");
                Assert.Equal("Total Qty 500|Pending Qty 500|Executed Qty 0|Status Assigned|Avg Price 0|Best Bid 0|LTP 0",
                    string.Join("|", new[] { 1, 2, 3, 4, 5, 8, 10 }.Select(r => tip.Rows[r].Cells[0].Value + " " + tip.Rows[r].Cells[1].FormattedValue)));
                // painted as the tooltip is: each of those values leaves dark pixels in its cell (its left half, clear of the border)
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(tip.Width, tip.Height))
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image))
                {
                    typeof(Control).GetMethod("OnPaint", Any).Invoke(tip, new object[] { new PaintEventArgs(graphics, tip.ClientRectangle) });
                    foreach (int row in new[] { 1, 2, 3, 4, 5, 8, 10 })
                    {
                        System.Drawing.Rectangle cell = tip.GetCellDisplayRectangle(1, row, false);
                        Assert.True(Enumerable.Range(cell.Left, cell.Width / 2).Any(x => Enumerable.Range(cell.Top, cell.Height).Any(y => image.GetPixel(x, y).GetBrightness() < 0.4f)),
                            tip.Rows[row].Cells[0].Value + " drawn blank");
                    }
                }
            }
            finally
            {
                layer.TC_INT_LOCAL_OI_CONF_RESP_Received -= confirmed;
                clsVariables.gstrAFI = false;
                mdi.gobjfrmBlotter = null;
                mdi.gobjfrmToolTip?.Dispose();
                mdi.gobjfrmToolTip = null;
                blotter.Dispose();
            }
        }
        // The blotter's Set Filter: a side added and Save keep the filter in the user's BlotterFilter folder, under the user.
        [Fact]
        public void ASavedBlotterFilterLiesInTheUsersBlotterFilterFolder()
        {
            string saved = Path.Combine(clsBALCommon.gobjclsVariable.DefaultDirectory, "TWS", "BlotterFilter", "1001", "FilterSettings.xml");
            if (File.Exists(saved)) File.Delete(saved);
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            try
            {
                typeof(frmBlotter).GetMethod("mnuSetFilter_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                frmFilter filter = mdi.gobjfrmFilter;
                Assert.Equal("Buy", Find<ListBox>(filter, "LstSelectSide").Text);
                Click(Find<Button>(filter, "btnAddSide"));
                Click(Find<Button>(filter, "btnSaveFilter"));
                Assert.Equal("Filter saved as FilterSettings.xml", Find<Label>(filter, "lblErrMsg").Text);
                Assert.Contains("Buy", File.ReadAllText(saved));
            }
            finally
            {
                mdi.gobjfrmFilter?.Close();
                mdi.gobjfrmFilter = null;
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
                if (File.Exists(saved)) File.Delete(saved);
            }
        }
        // Print To File: once the report is written (the save dialog offered, here cancelled), the reports window gives its
        // controls back as Print To Window does ("Report Generated", Show and Exit enabled) rather than keep "Generating Report..".
        [Fact]
        public void AReportPrintedToFileGivesTheWindowItsControlsBack()
        {
            clsLogin login = clsBALCommon.gobjclsLogin;
            string[] ftp = { login.FTPServer, login.FTPLoginId, login.FTPPassword };
            var mode = clsVariables.RegistryFTPMode;
            bool window = clsVariables.gbWindow, file = clsVariables.gbFile, created = clsVariables.ReportCreated;
            login.FTPServer = standIn.Server.Setting("FtpHost");
            login.FTPLoginId = login.FTPPassword = "tws";
            clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
            // the save dialog ends with its Cancel button
            System.Windows.Forms.Timer cancel = new System.Windows.Forms.Timer { Interval = 50 };
            cancel.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList()) dialog.Close();
            };
            cancel.Start();
            try
            {
                standIn.Server.BankHold("C001", "HDFC", "001122334455", 5000);
                Menu("mnuReports_Click");
                frmTradesDone form = mdi.gobjfrmTradesDone;
                Find<ComboBox>(form, "cboReportType").Text = "Bank Hold Release";
                Find<RadioButton>(form, "rdoNSE").Checked = true;
                Find<RadioButton>(form, "rdFile").Checked = true;
                clsVariables.ReportCreated = false;
                Click(Find<Button>(form, "btnShow"));
                Pump(() => boxes.Contains("Operation Cancelled By User"));
                Assert.Equal("Report Generated", Find<Label>(form, "lblErrorMsg").Text);
                Assert.True(Find<Button>(form, "btnShow").Enabled && Find<Button>(form, "btnExit").Enabled);
                File.Delete((string)typeof(frmTradesDone).GetField("mstrFilename", Any).GetValue(form));
            }
            finally
            {
                cancel.Dispose();
                login.FTPServer = ftp[0]; login.FTPLoginId = ftp[1]; login.FTPPassword = ftp[2];
                clsVariables.RegistryFTPMode = mode;
                clsVariables.gbWindow = window; clsVariables.gbFile = file; clsVariables.ReportCreated = created;
            }
        }

        // The masters that the logon downloads from the stand-in's FTP folder and that Queries and Common list: the IL
        // series (Show IL Series), the pre-open securities in status R or I (Pre Open Security Master) and the
        // custodians of an exchange in every segment (Custodian List with "ALL"), the suspended one left out.
        [Fact]
        public void TheMasterListsShowWhatTheLogonDownloads()
        {
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            foreach (string[] master in new[] { new[] { "ILSementSecurity", "ILSementSecurity" }, new[] { "PreOpenSecurityMaster", "PRE_OPEN_SECURITY_MASTER" },
                new[] { "ParticipantMaster", "PARTICIPANT_MASTER" }, new[] { "DrvParticipantMaster", "DRV_PARTICIPANT_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                string file = Path.Combine(dir, master[0] + ".txt");
                File.WriteAllLines(file, lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(file, master[1]);
            }
            DataTable[] kept = { clsVariables.gdtEQCustodian, clsVariables.gdtDrvCustodian, clsVariables.gdtCdxCustodian, clsVariables.gdtCmdCustodian };
            clsLogin.GetCustodian();

            Menu("mnuShowILSeries_Click");
            Form il = mdi.gobjfrmILActivityQuery;
            Assert.Equal("ACME EQ|ACME-IL IL|BOLT EQ|BOLT-IL IL", string.Join("|", Enumerable.Range(0, 4).Select(r => Cell(il, "fpILSeries", r, 1) + " " + Cell(il, "fpILSeries", r, 2))));
            Menu("mnuPreOpenSecurityMaster_Click");
            Form preOpen = mdi.gobjfrmPreOpenSecurityMaster;
            Assert.Equal("BSE BOLT R|NSE ACME I", string.Join("|", Enumerable.Range(0, 2).Select(r => string.Join(" ", Enumerable.Range(0, 3).Select(c => Cell(preOpen, "fpPreOpenSecMaster", r, c))))));
            Assert.Equal("", Cell(preOpen, "fpPreOpenSecMaster", 2, 1));

            // Custodian List: the segment window opens on the first exchange with its segments ("ALL" first), and Ok lists them.
            bool nse = clsVariables.gblnNSE;
            clsVariables.gblnNSE = true;
            Menu("mnuCustodianList_Click");
            Form segments = mdi.gobjfrmSegmentSelection;
            Assert.Equal("NSE ALL", Find<ComboBox>(segments, "cboExch").Text + " " + Find<ComboBox>(segments, "cboSegment").Text);
            Find<Button>(segments, "btnOk").PerformClick();
            clsVariables.gblnNSE = nse;
            frmCustodianList custodians = mdi.gobjfrmCustodianList;
            Assert.Equal("S1001 STANDIN CUSTODIAN ONE|S1001 STANDIN CUSTODIAN ONE|S1002 STANDIN CUSTODIAN THREE|", string.Join("|", Enumerable.Range(0, 4).Select(r => (Cell(custodians, "fpCustodianList", r, 0) + " " + Cell(custodians, "fpCustodianList", r, 1)).Trim())));
            custodians.Close();
            clsVariables.gdtEQCustodian = kept[0]; clsVariables.gdtDrvCustodian = kept[1]; clsVariables.gdtCdxCustodian = kept[2]; clsVariables.gdtCmdCustodian = kept[3];
        }

        // Portfolio Master saves a portfolio (a symbol it does not know refused), and Queries > Portfolio lists it with the
        // stand-in's last prices and issue sizes, each valued at their product, and their total.
        [Fact]
        public void ThePortfolioSummaryPricesAPortfolioSavedInPortfolioMaster()
        {
            Menu("mnuPortfolioMaster_Click");
            Form master = mdi.gobjfrmPortfolioMaster;
            Click(Find<Button>(master, "btnAddPortfolio"));
            Find<ComboBox>(master, "cboPortfolio").Text = "MYPF";
            foreach (string symbol in new[] { "ZZZZ", "ACME", "BOLT" })
            {
                Find<TextBox>(master, "txtSymbol").Text = symbol;
                Click(Find<Button>(master, "btnAddSecurity"));
                if (symbol == "ZZZZ") Assert.Equal("Security does not exist", Find<Label>(master, "lblErrorMsg").Text);
            }
            Click(Find<Button>(master, "btnSave"));
            master.Close();
            Menu("mnuPortfolioSummary_Click");
            frmPortfolioInterface form = mdi.gobjfrmPortfolioInterface;
            Pump(() => Find<ComboBox>(form, "cboPortfolio").Text == "MYPF");
            Click(Find<Button>(form, "btnGo"));
            Pump(() => Cell(form, "fpsHoldings", 0, 3) != "" && Cell(form, "fpsHoldings", 1, 3) != "");
            Assert.Equal("NSE ACME 150000000 2451.50 367725000000.00|NSE BOLT 82000000 812.25 66604500000.00", string.Join("|", Enumerable.Range(0, Rows(form, "fpsHoldings")).Select(r => string.Join(" ", Enumerable.Range(0, 5).Select(c => Cell(form, "fpsHoldings", r, c))))));
            Assert.Equal("Value 434329500000.00", Find<Label>(form, "lblTotal").Text);
        }

        // GTD Order Book: Go asks for a client's book; without a client id the window says so, and a book without GTD
        // orders ends as "No Data Found".
        [Fact]
        public void TheGtdOrderBookOfAClientWithoutGtdOrdersFindsNoData()
        {
            Join("TC_INT_GTD_ORDER_RESP_Received", "mobjSocketLayer_TC_INT_GTD_ORDER_RESP_Received");
            Menu("mnuGTDOrderBook_Click");
            frmGTDOrderBook form = mdi.gobjfrmGTDOrderBook;
            Click(Find<Button>(form, "btnOk"));
            Assert.Equal("Please Enter Client Id", Find<Label>(form, "lblError").Text);
            Find<TextBox>(form, "txtClientId").Text = "C001";
            Click(Find<Button>(form, "btnOk"));
            Pump(() => Find<Label>(form, "lblError").Text == "No Data Found");
            form.Close();
        }

        // A GTD order whose basket date falls after the twelfth of its month still loads, its e-margin date read day first.
        [Fact]
        public void TheGtdOrderBookLoadsAnOrderWhoseBasketDateIsTheFifteenth()
        {
            var order = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_GTDT_ORD_BOOK_RESP();
            order.SubRespRecords.BobBasketOrdNo = 20240315;
            DataSet book = mdi.PopulateTableForGTDOrders(mdi.GetRemoteGTDTOrderTableStructure(), new List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_GTDT_ORD_BOOK_RESP> { order });
            Assert.Equal(new DateTime(2024, 3, 15).ToString("dd MMM yyyy"), book.Tables["GTDOrders"].Rows[0]["EMARGIN_DATE"]);
        }
        // A GTD book whose second order's basket number is no date (1001): the first order still comes back under GTDOrders
        // (the record that failed dropped the table, so the book showed no order at all).
        [Fact]
        public void TheGtdOrderBookKeepsTheOrdersReadBeforeOneThatFails()
        {
            var first = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_GTDT_ORD_BOOK_RESP();
            first.SubRespRecords.IntOrderNo = 1100000000001;
            var second = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_GTDT_ORD_BOOK_RESP();
            second.SubRespRecords.IntOrderNo = 1100000000002;
            second.SubRespRecords.BobBasketOrdNo = 1001;
            DataSet book = mdi.PopulateTableForGTDOrders(mdi.GetRemoteGTDTOrderTableStructure(), new List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_GTDT_ORD_BOOK_RESP> { first, second });
            Assert.NotNull(book.Tables["GTDOrders"]);
            Assert.Equal("1100000000001", string.Join(",", book.Tables["GTDOrders"].Rows.Cast<DataRow>().Select(r => r["ORD_ORDER_NO"])));
        }
        // The OI blotter's order tools on Dealing instructions (AFI): Generate Multiple Orders on two selected ones opens
        // the bulk slicer, whose result grid (BULKORDCREATE1) lists each instruction's slices; once sent, the multi-order
        // send (OIMULTIORDSEND) shows the slices that are due and Modify/Cancel Sliced Orders (MODCANCELSLICEORDER) lists
        // them, each grid in its shipped named columns.
        [Fact]
        public void TheBlottersBulkSlicesShowInTheMultiOrderSendAndTheSlicedOrdersList()
        {
            var exchUsers = clsVariables.ExchUserDetail;
            // the logon's exchange users (the settlor a custodian-less client takes), their clock (local time plus the offset, at most
            // 9 hours) between 09:05 and 14:55 and the preferences' NSE equity slice end time 15:30, so that three slices a minute apart
            // fit whatever the hour
            short offset = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, (DateTime.Today.AddHours(10) - DateTime.Now).TotalSeconds));
            clsVariables.ExchUserDetail = Enumerable.Range(0, 16).Select(i => new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails { Settlor = "S1001", ExchOffset = offset }).ToArray();
            string sliceEnd = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
            clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq = "15:30:00";
            bool segments = clsBALCommon.gobjclsVariable.GetSegment.ContainsKey("EQUITY");
            clsBALCommon.gobjclsVariable.GetSegment["EQUITY"] = "E"; // as the logon's instrument master gives it
            clsVariables.gstrAFI = true;
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            var handlers = new[] { "TC_INT_LOCAL_OI_CONF_RESP_Received", "TC_INT_OI_RESP_ACCEPT_Receieved" }.Select(name =>
                new { Event = typeof(clsSocketLayer).GetEvent(name), Handler = Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name) }).ToArray();
            foreach (var h in handlers) h.Event.AddEventHandler(layer, h.Handler);
            try
            {
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                foreach (int quantity in new[] { 900, 600 })
                {
                    clsOrderInstruction oi = Instruction("C002", "1", quantity);
                    oi.Source = "4"; oi.HandleInstruction = "9";
                    mdi.SendDataToOrs(oi.SendOIRequest());
                    Func<int> row = () => Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Cells[r, sheet.Columns["OIB_QUANTITY"].Index].Text == quantity.ToString()).DefaultIfEmpty(-1).First();
                    Pump(() => row() >= 0);
                    sheet.SetActiveCell(row(), 0);
                    typeof(frmBlotter).GetMethod("EnableDisableMenus", Any).Invoke(blotter, null);
                    ((ToolStripMenuItem)typeof(frmBlotter).GetField("mnuAcceptRequest", Any).GetValue(blotter)).PerformClick();
                    Pump(() => sheet.Cells[row(), sheet.Columns["OIB_STATUS"].Index].Text == "Dealing");
                }
                // both rows selected, Shift+G (Generate Multiple Orders), slices of 300 a minute apart
                sheet.Models.Selection.SetSelection(0, -1, 2, -1);
                typeof(frmBlotter).GetMethod("fpMainSpread_SelectionChanged", Any).Invoke(blotter, new object[] { null, null });
                typeof(frmBlotter).GetMethod("fpMainSpread_KeyUp", Any).Invoke(blotter, new object[] { null, new KeyEventArgs(Keys.G | Keys.Shift) });
                frmBulkOrderCreate bulk = mdi.gobjfrmBulkOrderCreate;
                Pump(() => bulk != null && bulk.Visible);
                Find<TextBox>(bulk, "txtPTOrdNSE").Text = "300";
                Find<TextBox>(bulk, "txtPTTimeInt").Text = "1";
                Click(Find<Button>(bulk, "btnGenerate"));
                FarPoint.Win.Spread.SheetView slices = Find<FarPoint.Win.Spread.FpSpread>(bulk, "fpsMainSpread").ActiveSheet;
                Pump(() => slices.Cells[0, 0].Text != "");
                Assert.Equal("OI Number", slices.ColumnHeader.Cells[0, slices.Columns["OINUMBER"].Index].Text);
                Assert.Equal(new[] { "9000001 3 900", "9000002 2 600" }, Enumerable.Range(0, 2).Select(r => string.Join(" ", new[] { "OINUMBER", "SLICES", "QUANTITY" }.Select(c => slices.Cells[r, slices.Columns[c].Index].Text))));
                // Send: the multi-order send comes up with the slices due (the first of each), by name
                Click(Find<Button>(bulk, "btnSend"));
                Pump(() => mdi.gobjfrmMultiOrdSend != null && mdi.gobjfrmMultiOrdSend.Visible);
                FarPoint.Win.Spread.SheetView due = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmMultiOrdSend, "fpMainSpread").ActiveSheet;
                Assert.Equal("Oinumber", due.ColumnHeader.Cells[0, due.Columns["OS_InternalRefId"].Index].Text);
                Assert.Equal(new[] { "9000001 ACME 300", "9000002 ACME 300" }, Enumerable.Range(0, due.NonEmptyRowCount).Select(r => string.Join(" ", new[] { "OS_InternalRefId", "OS_SYMBOL", "OS_QTY_ORIGINAL" }.Select(c => due.Cells[r, due.Columns[c].Index].Text))));
                // Modify/Cancel Sliced Orders (Shift+S) on the first instruction: its three slices
                sheet.Models.Selection.SetSelection(0, -1, 1, -1);
                sheet.SetActiveCell(0, 0);
                typeof(frmBlotter).GetMethod("fpMainSpread_SelectionChanged", Any).Invoke(blotter, new object[] { null, null });
                typeof(frmBlotter).GetMethod("fpMainSpread_KeyUp", Any).Invoke(blotter, new object[] { null, new KeyEventArgs(Keys.S | Keys.Shift) });
                frmModCanSlicedOrder sliced = mdi.gobjfrmModCanSlicedOrder;
                FarPoint.Win.Spread.SheetView list = Find<FarPoint.Win.Spread.FpSpread>(sliced, "fpsModCanSlice").ActiveSheet;
                Pump(() => list.Cells[0, list.Columns["INTREF_ID"].Index].Text == "9000001");
                Assert.Equal(new[] { "300", "300", "300" }, Enumerable.Range(0, list.RowCount).Select(r => list.Cells[r, list.Columns["QTY"].Index].Text));
                Assert.Equal("Slice Type", list.ColumnHeader.Cells[0, list.Columns["SLICETYPE"].Index].Text);
            }
            finally
            {
                mdi.StopSliceThreadingTimer();
                foreach (var h in handlers) h.Event.RemoveEventHandler(layer, h.Handler);
                clsVariables.gstrAFI = false;
                clsVariables.ExchUserDetail = exchUsers;
                clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq = sliceEnd;
                if (!segments) clsBALCommon.gobjclsVariable.GetSegment.Remove("EQUITY");
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
            }
        }

        // Modify/Cancel Sliced Orders (Shift+S on an instruction that Generate Multiple Orders sliced, its node clicked) shows
        // its Modify and Cancel buttons beside the slices: Modify and its Save give one slice a new price, a tick and Cancel
        // Selected Orders drop the other; once due, the multi-order send sends the modified slice alone, at its new price.
        [Fact]
        public void ModifyCancelSlicedOrdersModifiesOneSlicesPriceAndCancelsAnother()
        {
            string entity = clsBALCommon.gobjclsLogin.EntityId, sliceEnd = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
            var exchUsers = clsVariables.ExchUserDetail;
            // the exchange clock (local time plus the offset, at most 9 hours) between 09:02 and 14:58, moved on by the seconds given
            short offset = (short)Math.Max(short.MinValue + 200, Math.Min(short.MaxValue - 200, (DateTime.Today.AddHours(12) - DateTime.Now).TotalSeconds));
            Action<int> clock = ahead => clsVariables.ExchUserDetail = Enumerable.Range(0, 16).Select(i => new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails { Settlor = "S1001", ExchOffset = (short)(offset + ahead) }).ToArray();
            clock(0);
            clsBALCommon.gobjclsLogin.EntityId = "1001"; // as the logon reply leaves it
            // as the logon leaves it: DbUpdate commits each reply's writes and starts the next transaction
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq = "15:30:00";
            bool segments = clsBALCommon.gobjclsVariable.GetSegment.ContainsKey("EQUITY");
            clsBALCommon.gobjclsVariable.GetSegment["EQUITY"] = "E";
            clsVariables.gstrAFI = true;
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            var handlers = new[] { "TC_INT_LOCAL_OI_CONF_RESP_Received", "TC_INT_OI_RESP_ACCEPT_Receieved" }.Select(name =>
                new { Event = typeof(clsSocketLayer).GetEvent(name), Handler = Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name) }).ToArray();
            foreach (var h in handlers) h.Event.AddEventHandler(layer, h.Handler);
            try
            {
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                Action<int, Keys> key = (rows, k) =>
                {
                    sheet.Models.Selection.SetSelection(0, -1, rows, -1);
                    sheet.SetActiveCell(0, 0);
                    typeof(frmBlotter).GetMethod("fpMainSpread_SelectionChanged", Any).Invoke(blotter, new object[] { null, null });
                    typeof(frmBlotter).GetMethod("fpMainSpread_KeyUp", Any).Invoke(blotter, new object[] { null, new KeyEventArgs(k | Keys.Shift) });
                };
                foreach (int quantity in new[] { 600, 300 })
                {
                    clsOrderInstruction oi = Instruction("C002", "1", quantity);
                    oi.Source = "4"; oi.HandleInstruction = "9";
                    mdi.SendDataToOrs(oi.SendOIRequest());
                    int row = quantity == 600 ? 0 : 1;
                    Pump(() => sheet.RowCount > row && sheet.Cells[row, sheet.Columns["OIB_QUANTITY"].Index].Text == quantity.ToString());
                    sheet.SetActiveCell(row, 0);
                    typeof(frmBlotter).GetMethod("EnableDisableMenus", Any).Invoke(blotter, null);
                    ((ToolStripMenuItem)typeof(frmBlotter).GetField("mnuAcceptRequest", Any).GetValue(blotter)).PerformClick();
                    Pump(() => sheet.Cells[row, sheet.Columns["OIB_STATUS"].Index].Text == "Dealing");
                }
                // Generate Multiple Orders (Shift+G) on both, slices of 300 a minute apart, sent while none is due (the clock half a minute back)
                key(2, Keys.G);
                frmBulkOrderCreate bulk = mdi.gobjfrmBulkOrderCreate;
                Pump(() => bulk != null && bulk.Visible);
                Find<TextBox>(bulk, "txtPTOrdNSE").Text = "300";
                Find<TextBox>(bulk, "txtPTTimeInt").Text = "1";
                Click(Find<Button>(bulk, "btnGenerate"));
                Pump(() => Find<FarPoint.Win.Spread.FpSpread>(bulk, "fpsMainSpread").ActiveSheet.Cells[0, 0].Text != "");
                clock(-30);
                Click(Find<Button>(bulk, "btnSend"));
                // Shift+S on the first, then its node in the tree: its two slices, at the bulk window's reference price LTP
                key(1, Keys.S);
                frmModCanSlicedOrder sliced = mdi.gobjfrmModCanSlicedOrder;
                FarPoint.Win.Spread.FpSpread grid = Find<FarPoint.Win.Spread.FpSpread>(sliced, "fpsModCanSlice");
                FarPoint.Win.Spread.SheetView list = grid.ActiveSheet;
                Func<string> prices = () => string.Join(",", Enumerable.Range(0, list.RowCount).Select(r => list.Cells[r, list.Columns["INTREF_ID"].Index].Text + ":" + list.Cells[r, list.Columns["PRICE"].Index].Text));
                Pump(() => prices() == "9000001:LTP,9000001:LTP");
                TreeView tree = Find<TreeView>(sliced, "tvModCanSlice");
                tree.SelectedNode = tree.Nodes.Find("AA9000001", true).Single();
                typeof(TreeView).GetMethod("OnNodeMouseClick", Any).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 1, 0, 0) });
                Pump(() => prices() == "9000001:LTP,9000001:LTP");
                Button modify = Find<Button>(sliced, "btnModify"), cancel = Find<Button>(sliced, "btnCancel1");
                Assert.True(modify.Visible && cancel.Visible, "no Modify or Cancel button");
                Action<int, int> click = (row, col) =>
                {
                    System.Drawing.Point at = Enumerable.Range(0, grid.Height).SelectMany(y => Enumerable.Range(0, grid.Width).Select(x => new System.Drawing.Point(x, y)))
                        .First(p => { var c = grid.GetCellFromPixel(0, 0, p.X, p.Y); return c.Row == row && c.Column == col; });
                    foreach (string step in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(step, Any).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
                };
                // the first slice: Modify, a new price, Save
                click(0, 3);
                Click(modify);
                Find<TextBox>(sliced, "txtMPrice").Text = "2395";
                Click(Find<Button>(sliced, "btnMSave"));
                Pump(() => boxes.Contains("Order is modified") && prices() == "9000001:2395,9000001:LTP");
                // the second: its tick, Cancel Selected Orders
                click(1, 0);
                Click(cancel);
                Pump(() => prices() == "9000001:2395");
                sliced.Close();
                // a minute and more on: the slices due go out
                clock(70);
                mdi.StartSliceThreadingTimer();
                Pump(() => mdi.gobjfrmMultiOrdSend != null && mdi.gobjfrmMultiOrdSend.Visible);
                Find<CheckBox>(mdi.gobjfrmMultiOrdSend, "chkAll").Checked = true;
                Click(Find<Button>(mdi.gobjfrmMultiOrdSend, "btnSend"));
                Func<IEnumerable<OrderServer.Order>> first = () => { lock (standIn.Server.Orders) return standIn.Server.Orders.Where(o => ((RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_REQUEST)o.Request).InternalRefID == 9000001).ToList(); };
                Pump(() => first().Any() && !mdi.gobjfrmMultiOrdSend.Visible);
                Assert.Equal("300 2395 O", string.Join("|", first().Select(o => o.Quantity + " " + o.Price + " " + o.Status)));
            }
            finally
            {
                mdi.StopSliceThreadingTimer();
                foreach (var h in handlers) h.Event.RemoveEventHandler(layer, h.Handler);
                clsVariables.gstrAFI = false;
                clsVariables.ExchUserDetail = exchUsers;
                clsBALCommon.gobjclsLogin.EntityId = entity;
                clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq = sliceEnd;
                if (!segments) clsBALCommon.gobjclsVariable.GetSegment.Remove("EQUITY");
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
            }
        }

        // The bulk algo window (the blotter's Send To Algo on several instructions) loads its error report by the shipped
        // BulkAlgo list: the load looks the Max Qty column up by name and goes on past it.
        [Fact]
        public void TheBulkAlgoWindowLoadsItsNamedErrorReportColumns()
        {
            mdi.OpenBulkAlgoCreator();
            frmBulkAlgoOrderCreater form = mdi.gobjfrmBulkAlgoOrderCreater;
            FarPoint.Win.Spread.SheetView report = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsErrorReport").ActiveSheet;
            Assert.Equal(10, report.Columns.Count);
            Assert.Equal("Max Qty", report.ColumnHeader.Cells[0, report.Columns["MaxQuantity"].Index].Text);
            Assert.Equal(FarPoint.Win.Spread.CellHorizontalAlignment.Right, report.Columns["MaxQuantity"].HorizontalAlignment);
            Assert.Equal(6, report.RowCount);
            form.Close();
        }

        // A remote client's spread pending orders (the -7764 reply's legs) load the shipped PENDING_SPREAD_ORDERS_D2C1
        // columns, the combined expiry filled from the paired legs; in bulk modification the spread book loads
        // PENDING_SPREAD_ORDERS_BULK_D2C1 and the plain one PENDING_ORDERS_BULK_D2C1 and its _SELL twin.
        [Fact]
        public void TheRemoteSpreadAndBulkPendingOrdersLoadTheirColumns()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            bool spread = v.IsSpreadPendingOrders, segment = v.GetSegment.ContainsKey("FUTSTK");
            int bulk = v.IsBulkModifyClick, spreadBulk = v.IsSpreadBulkModifyClick;
            v.GetSegment["FUTSTK"] = "D";
            try
            {
                foreach (int[] mode in new[] { new[] { 0, 0 }, new[] { 1, 1 }, new[] { 1, 0 } })
                {
                    v.IsSpreadPendingOrders = mode[1] == 1 || mode[0] == 0;
                    v.IsBulkModifyClick = mode[0];
                    v.IsSpreadBulkModifyClick = mode[1];
                    System.Data.DataSet set = new System.Data.DataSet();
                    foreach (string[] leg in new[] { new[] { "BuyPending", "1", "27-JAN-2027" }, new[] { "SellPending", "2", "24-FEB-2027" } })
                    {
                        System.Data.DataTable table = mdi.GetRemoteOITableStructure();
                        table.TableName = leg[0];
                        System.Data.DataRow row = table.NewRow();
                        row["ORD_EXCH_ID"] = "NSE"; row["ORD_CLIENT_ID"] = "C001"; row["INSTRUMENT"] = "FUTSTK"; row["SYMBOL"] = "ACME";
                        row["EXPIRY_DATE"] = leg[2]; row["ORD_QTY_REMAINING"] = 500; row["ORD_ORDER_PRICE"] = 0; row["MULTIPLIER_FACTOR"] = 1;
                        row["EXCH_ORD_ORDER_NO"] = "1100000000007"; row["ORD_LEG_NO"] = short.Parse(leg[1]); row["ORD_INTERNALREFID"] = "0";
                        table.Rows.Add(row);
                        set.Tables.Add(table);
                    }
                    frmPendingOrders form = new frmPendingOrders(layer);
                    try
                    {
                        form.PopulatePendingOrder(set);
                        FarPoint.Win.Spread.SheetView buy = Find<FarPoint.Win.Spread.FpSpread>(form, "fpBuy").ActiveSheet, sell = Find<FarPoint.Win.Spread.FpSpread>(form, "fpSell").ActiveSheet;
                        Assert.Equal(v.IsSpreadPendingOrders ? 57 : 55, buy.Columns.Count);
                        Assert.Equal("Client ID", buy.ColumnHeader.Cells[0, buy.Columns["ORD_CLIENT_ID"].Index].Text);
                        Assert.Equal("C001", buy.Cells[0, buy.Columns["ORD_CLIENT_ID"].Index].Text);
                        Assert.Equal("500", sell.Cells[0, sell.Columns["ORD_QTY_REMAINING"].Index].Text);
                        if (v.IsSpreadPendingOrders)
                        {
                            Assert.Equal("Comb Exp Dt", sell.ColumnHeader.Cells[0, sell.Columns["SCM_COMB_EXP"].Index].Text);
                            Assert.Equal(buy.Cells[0, buy.Columns["SCM_COMB_EXP"].Index].Text, sell.Cells[0, sell.Columns["SCM_COMB_EXP"].Index].Text);
                            Assert.NotEqual("", buy.Cells[0, buy.Columns["SCM_COMB_EXP"].Index].Text);
                        }
                    }
                    finally
                    {
                        form.Dispose();
                    }
                }
            }
            finally
            {
                v.IsSpreadPendingOrders = spread; v.IsBulkModifyClick = bulk; v.IsSpreadBulkModifyClick = spreadBulk;
                if (!segment) v.GetSegment.Remove("FUTSTK");
            }
        }

        // A remote client's pending book holds the same security id on NSE and BSE: a BSE market watch update shows its last
        // price on the BSE order's row alone (the rows matched on the security id, so the NSE order showed BSE's price).
        [Fact]
        public void TheRemotePendingBooksLastPriceGoesToTheUpdatedExchangesRowAlone()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            bool spread = v.IsSpreadPendingOrders, segment = v.GetSegment.ContainsKey("FUTSTK"), remote = clsVariables.gbRemoteFlag;
            DataTable master = clsVariables.gdtSEMMaster;
            v.GetSegment["FUTSTK"] = "D";
            v.IsSpreadPendingOrders = false;
            clsVariables.gbRemoteFlag = true;
            clsVariables.gdtSEMMaster = new DataTable();
            foreach (string column in new[] { "SEM_SMST_SECURITY_ID", "SEM_EXM_EXCH_ID", "INSTRUMENT_NAME" }) clsVariables.gdtSEMMaster.Columns.Add(column);
            DataSet set = new DataSet();
            foreach (string side in new[] { "BuyPending", "SellPending" })
            {
                DataTable table = mdi.GetRemoteOITableStructure();
                table.TableName = side;
                set.Tables.Add(table);
            }
            foreach (string exchange in new[] { "NSE", "BSE" })
            {
                clsVariables.gdtSEMMaster.Rows.Add("50001", exchange, "FUTSTK");
                DataRow row = set.Tables["BuyPending"].NewRow();
                row["ORD_EXCH_ID"] = exchange; row["ORD_SEM_SMST_SECURITY_ID"] = "50001"; row["ORD_CLIENT_ID"] = "C001"; row["INSTRUMENT"] = "FUTSTK";
                row["SYMBOL"] = "ACME"; row["ORD_QTY_REMAINING"] = 500; row["ORD_ORDER_PRICE"] = 2400; row["MULTIPLIER_FACTOR"] = 1; row["LTP"] = 2400;
                set.Tables["BuyPending"].Rows.Add(row);
            }
            frmPendingOrders form = new frmPendingOrders(layer);
            try
            {
                form.PopulatePendingOrder(set);
                FarPoint.Win.Spread.SheetView buy = Find<FarPoint.Win.Spread.FpSpread>(form, "fpBuy").ActiveSheet;
                string before = buy.Cells[0, buy.Columns["LTP"].Index].Text;
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_RESP update = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_RESP>
                    .GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_RESP))]);
                update.IntRespHeader.Segment = 'D';
                update.SecurityId = "50001";
                update.MktType = "NL";
                update.exchid = "BSE";
                update.LastTrdPrice = 2500.5;
                typeof(frmPendingOrders).GetMethod("mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received", Any).Invoke(form, new object[] { clsBALCommon.RawSerialize(update.twiddle()) });
                Assert.Equal(before + "|2500.5", buy.Cells[0, buy.Columns["LTP"].Index].Text + "|" + buy.Cells[1, buy.Columns["LTP"].Index].Text);
            }
            finally
            {
                form.Dispose();
                v.IsSpreadPendingOrders = spread; clsVariables.gbRemoteFlag = remote; clsVariables.gdtSEMMaster = master;
                if (!segment) v.GetSegment.Remove("FUTSTK");
            }
        }

        // Don't Know Messages: the relay logon's download list asks for them (-2400); the stand-in, which takes no trade it
        // doesn't know, holds none and answers a header of no records (-2401), which ends the download.
        [Fact]
        public void TheLogonsDownloadAsksTheDontKnowMessagesAndTheEmptyListEndsIt()
        {
            Join("TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received", "mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received");
            mdi.mclsUpdate = new clsUpdate();
            typeof(frmMDI).GetMethod("RequestToDownload", Any).Invoke(mdi, new object[] { "SYSTEM_MESSAGES" });
            Pump(() => mdi.mblnDontKnowMsgDone == DownladStatus.DONE);
            DataRow header = mdi.gdtTcpDownloads.Rows.Cast<DataRow>().Single(r => r["Transcode"].ToString() == "TC_INT_SYSTEM_MESSAGES_EQ_HDR_RESP");
            Assert.Equal("0", header["NoOfRec"].ToString());
            Assert.Equal("Y", header["IsDownLoadComplete"].ToString());
        }
        // Bulk Client Code Correction (Queries): BSE's traded orders listed under the window's shipped column list (its tick
        // box first); the ticked trade's client code rectification goes to the order server, which moves its trade to the
        // new client, and the main window writes the trade under the new client.
        [Fact]
        public void BulkClientCodeCorrectionMovesTheTickedBseTradeToTheNewClient()
        {
            Sql("insert into ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_CLIENT_ID, ORD_SEM_SMST_SECURITY_ID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRD_SERIAL_NO, ORD_TRD_EXCH_TRADE_NO, ORD_TRADE_QTY, ORD_TRADE_PRICE, ORD_PRODUCTID) "
                + "values (1100000000001, 2, 'BSE', 'C001', 'ACME', 'B', 'T', 1, 5001, 1, 2505, 'C'), (1100000000002, 2, 'BSE', 'C002', 'ACME', 'B', 'T', 1, 5002, 1, 2505, 'C')");
            lock (standIn.Server.Trades)
            {
                standIn.Server.Trades.Add(new Trade { TradeNo = 5001, OrderNo = 1100000000001, User = 1001, Exchange = "BSE", Security = "ACME", Client = "C001", Side = 'B', Quantity = 1 });
            }
            Join("TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved", "mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved");
            System.Globalization.CultureInfo otherCulture = Thread.CurrentThread.CurrentCulture, otherUiCulture = Thread.CurrentThread.CurrentUICulture;
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null); // the program's date format, as its start sets it
            System.Globalization.CultureInfo otherDefault = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture; // for the reply's thread too
            Menu("mnuBulkClientCodeCorrection_Click");
            frmBulkClientCodeCorrection form = mdi.gobjfrmBulkClientCodeCorr;
            try
            {
                Find<ComboBox>(form, "cboExch").Text = "BSE";
                Assert.Equal("ALL", Find<ComboBox>(form, "cboSecurityId").Text);
                Click(Find<Button>(form, "btnShow"));
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpBuySellOrdDetails").ActiveSheet;
                Assert.Equal(2, sheet.RowCount);
                Assert.Equal("C001|ACME|5001|B", string.Join("|", new[] { "ORD_CLIENT_ID", "ORD_SEM_SMST_SECURITY_ID", "ORD_TRD_EXCH_TRADE_NO", "ORD_BUY_SELL_IND" }.Select(c => sheet.Cells[0, sheet.Columns[c].Index].Text)));
                Assert.Equal("Client Id", sheet.ColumnHeader.Cells[0, sheet.Columns["ORD_CLIENT_ID"].Index].Text);
                sheet.Cells[0, 0].Value = true;
                Find<TextBox>(form, "txtNewClientid").Text = "C003";
                Click(Find<Button>(form, "btnRectify"));
                object[] none = null;
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("", "select * from ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_CLIENT_ID = 'C003'", ref none).Rows.Count > 0);
                lock (standIn.Server.Trades) Assert.Equal("C003", standIn.Server.Trades.Single().Client);
                // Show again: each trade as it stands, the corrected one under its new client
                Click(Find<Button>(form, "btnShow"));
                Assert.Equal("C002,C003", string.Join(",", Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, sheet.Columns["ORD_CLIENT_ID"].Index].Text).OrderBy(c => c)));
            }
            finally
            {
                form.Close();
                mdi.gobjfrmBulkClientCodeCorr = null;
                Thread.CurrentThread.CurrentCulture = otherCulture;
                Thread.CurrentThread.CurrentUICulture = otherUiCulture;
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = otherDefault;
            }
        }
        // Utilities > Freeze Unfreeze: the account status, freeze and unfreeze of the client the user acts for, as the
        // main window asks the order server and says what it answers.
        [Fact]
        public void FreezeUnfreezeAnswersTheAccountStatusOfTheClient()
        {
            Join("TC_INT_FREEZE_UNFREEZE_RESP", "mobjSocketLayer_TC_INT_FREEZE_UNFREEZE_RESP");
            string client = clsVariables.gstrClientId;
            try
            {
                clsVariables.gstrClientId = "C001";
                foreach (string item in new[] { "mnuAccountStatus_Click", "mnuFreezeAccount_Click", "mnuAccountStatus_Click", "mnuUnfreezeAccount_Click", "mnuAccountStatus_Click" })
                {
                    int seen = boxes.Count;
                    Menu(item);
                    Pump(() => boxes.Count > seen);
                }
                Assert.Equal("Account status for client  C001  is UnFreezed.|Freeze client  C001  Successfull.|Account status for client  C001  is Freezed.|Unfreeze of client  C001  Successfull.|Account status for client  C001  is UnFreezed.",
                    string.Join("|", boxes.Skip(boxes.Count - 5)));
            }
            finally
            {
                clsVariables.gstrClientId = client;
            }
        }
        // A speedex operator ('W') user (the stand-in's 1004, whose logon reply carries that type): its Client
        // Authentication keeps the client it authenticates (the date of birth asked after it is taken as answered here), so
        // that Freeze Unfreeze acts for that client.
        [Fact]
        public void AWebUsersClientAuthenticationGivesFreezeUnfreezeItsClient()
        {
            Join("TC_OWS_INT_VALIDATE_TOKEN_RESP_Received", "mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received");
            Join("TC_INT_FREEZE_UNFREEZE_RESP", "mobjSocketLayer_TC_INT_FREEZE_UNFREEZE_RESP");
            string client = clsVariables.gstrClientId, mdiClient = mdi.ClientId;
            char type = clsBALCommon.gobjclsLogin.UserType;
            try
            {
                clsBALCommon.gobjclsLogin.UserType = 'W'; // as the logon leaves it for 1004 (the reply's um_user_type)
                clsVariables.gstrClientId = null;
                mdi.gobjfrmDOB = new frmDOB(layer);
                Menu("mnuClientAuthentication_Click");
                Find<TextBox>(mdi.gobjfrmClientAuth, "txtClientId").Text = "C001";
                Find<TextBox>(mdi.gobjfrmClientAuth, "txtTokenNo").Text = "1111";
                Click(Find<Button>(mdi.gobjfrmClientAuth, "btnSubmit"));
                Pump(() => clsVariables.gstrClientId != null);
                Menu("mnuAccountStatus_Click");
                Pump(() => boxes.Count > 0);
                Assert.Equal("Account status for client  C001  is UnFreezed.", boxes.Last());
            }
            finally
            {
                mdi.gobjfrmDOB.Dispose();
                mdi.gobjfrmDOB = null;
                mdi.gobjfrmClientAuthSuccess?.Dispose();
                clsBALCommon.gobjclsLogin.UserType = type;
                clsVariables.gstrClientId = client;
                mdi.ClientId = mdiClient;
            }
        }
        // A 'W' (speedex operator) user's Client Authentication completes the client login once the client's details, bank
        // and DP accounts are in (the login's bank and DP request answered with both lists): the client login's menus show
        // Cover Order, whose window takes the authenticated client, whom the order's client check finds.
        [Fact]
        public void AWebUsersClientLoginShowsCoverOrderForTheAuthenticatedClient()
        {
            JoinClientLogin();
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp"); // the instruments (their product rights), as the logon saves them
            File.WriteAllLines(Path.Combine(dir, "InstrumentMaster.txt"), File.ReadAllLines(Path.Combine(ftp, "InstrumentMaster.txt")).Reverse().Skip(1).Reverse());
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            string client = clsVariables.gstrClientId, mdiClient = mdi.ClientId;
            char type = clsBALCommon.gobjclsLogin.UserType;
            bool operatorClient = clsVariables.gblnOperatorClient;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails[] exchUsers = clsVariables.ExchUserDetail;
            try
            {
                clsVariables.ExchUserDetail = Enumerable.Range(0, 16).Select(i => new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails { Settlor = "S1004" }).ToArray(); // the logon's settlers
                clsBALCommon.gobjclsLogin.UserType = 'W'; // as the logon leaves it for 1004 (the reply's um_user_type)
                clsVariables.gstrUserType = "W";
                clsVariables.gstrClientId = null;
                clsVariables.gblnOWSCliDetDone = clsVariables.gblnOWSCliBankDone = clsVariables.gblnOWSCliDPDone = clsVariables.gblnOperatorClient = false;
                mdi.gobjfrmDOB = new frmDOB(layer);
                mdi.ShowMenus(true, clsConstantsEnums.RetailLoginType.OPERATOR); // the operator's menus, as the main window's Load gives them
                ToolStripMenuItem cover = (ToolStripMenuItem)typeof(frmMDI).GetField("mnuCoverOrder", Any).GetValue(mdi);
                Assert.False(cover.Available);
                Menu("mnuClientAuthentication_Click");
                Find<TextBox>(mdi.gobjfrmClientAuth, "txtClientId").Text = "C001";
                Find<TextBox>(mdi.gobjfrmClientAuth, "txtTokenNo").Text = "1111";
                Click(Find<Button>(mdi.gobjfrmClientAuth, "btnSubmit"));
                Pump(() => clsVariables.gstrClientId != null);
                mdi.gobjfrmClientAuthSuccess.continueClick(); // as the date of birth's answer goes on (the success window is hidden)
                Pump(() => clsVariables.gblnOperatorClient);
                Assert.True(cover.Available);
                // the client's privileges, from the details reply's privilege string (buy/sell, hold/release, fund transfer,
                // conversion to delivery, exercise, payout)
                Assert.Equal("YYYYYY", clsVariables.gstrBuySell + clsVariables.gstrHoldRel + clsVariables.gstrFundTransfer + clsVariables.gstrConvertToDelivery + clsVariables.gstrExercise + clsVariables.gstrPayOut);
                Menu("mnuCoverOrder_Click");
                Form form = (Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi);
                Assert.Equal("C001|C001", Find<TextBox>(form, "txtClientId").Text + "|" + Find<TextBox>(form, "txtexchclientid").Text);
                // the order's client checks, on the client master that the details reply wrote: a local client (no message)
                // whose exchange client id is the window's
                string message = null;
                Assert.Equal("True|", clsBALCommon.gobjclsValidation.Client_Validation("C001", "CLI", ref message) + "|" + message);
                Assert.Equal("C001", clsVariables.gdtClientMaster.Select("CM_ENTITY_ID = 'C001' and EM_ACC_TYPE = 'N'").Single()["EM_EXCH_CLIENT_ID"]);
            }
            finally
            {
                mdi.gobjfrmDOB.Dispose();
                mdi.gobjfrmDOB = null;
                clsVariables.ExchUserDetail = exchUsers;
                typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).SetValue(mdi, null);
                clsBALCommon.gobjclsLogin.UserType = type;
                clsVariables.gstrUserType = type.ToString();
                clsVariables.gstrClientId = client;
                clsVariables.gblnOperatorClient = operatorClient;
                mdi.ClientId = mdiClient;
            }
        }
        // The client login's handlers, as the main window's Load joins them: the authentication's reply, the login's, and
        // the replies to the login's follow-up requests (the client's details, bank and DP accounts).
        void JoinClientLogin()
        {
            foreach (string[] join in new[] { new[] { "TC_OWS_INT_VALIDATE_TOKEN_RESP_Received", "mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received" },
                new[] { "TC_OWS_INT_LOGIN_RESP_Received", "mobjSocketLayer_TC_OWS_INT_LOGIN_RESP_Received" },
                new[] { "TC_INT_OWS_CLIENT_DETAILS_RESP_Received", "mobjSocketLayer_TC_INT_OWS_CLIENT_DETAILS_RESP_Received" },
                new[] { "TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received", "mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received" },
                new[] { "TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received", "mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received" },
                new[] { "TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received", "mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received" },
                new[] { "TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received", "mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received" } })
                Join(join[0], join[1]);
        }
        // A trader ('T', the stand-in's 1001): Client Authentication shows the stand-in's refusal of a wrong token and
        // takes the right one; Continue in its success window logs the client in, its follow-up requests asking for that
        // client, whose details the stand-in answers: the client login completes.
        [Fact]
        public void ATradersContinueLogsTheAuthenticatedClientIn()
        {
            JoinClientLogin();
            string client = clsVariables.gstrClientId, mdiClient = mdi.ClientId, name = clsVariables.gstrOWSClientName;
            bool operatorClient = clsVariables.gblnOperatorClient;
            try
            {
                clsVariables.gblnOperatorClient = false;
                Menu("mnuClientAuthentication_Click");
                Find<TextBox>(mdi.gobjfrmClientAuth, "txtClientId").Text = "C001";
                Find<TextBox>(mdi.gobjfrmClientAuth, "txtTokenNo").Text = "2222";
                Click(Find<Button>(mdi.gobjfrmClientAuth, "btnSubmit"));
                Label message = Find<Label>(mdi.gobjfrmClientAuth, "lblErrMsg");
                Pump(() => message.Text == "The token ID is not valid,please enter the correct token ID.");
                Find<TextBox>(mdi.gobjfrmClientAuth, "txtTokenNo").Text = "1111";
                Click(Find<Button>(mdi.gobjfrmClientAuth, "btnSubmit"));
                Pump(() => mdi.gobjfrmClientAuthSuccess != null);
                Click(mdi.gobjfrmClientAuthSuccess.Controls.OfType<Button>().Single(b => b.Text == "&Continue"));
                Pump(() => clsVariables.gblnOperatorClient);
                Assert.Equal("C001|ANITA RAO|&Client Logoff", clsVariables.gstrClientId + "|" + clsVariables.gstrOWSClientName + "|" + mdi.GetCliAuthMenuText());
            }
            finally
            {
                clsVariables.gstrClientId = client;
                clsVariables.gstrOWSClientName = name;
                clsVariables.gblnOperatorClient = operatorClient;
                mdi.ClientId = mdiClient;
            }
        }
        // The operator (a 'W' user) downloads nothing at its relay logon: the downloads that the logon's timer waits on
        // start there all the same (and so are over), so that the application loads (its settings, market watch, system
        // messages and, for a 'W' user, the login of its own client).
        [Fact]
        public void AnOperatorsRelayLogonLeavesTheLogonNothingToWaitFor()
        {
            string userType = clsVariables.gstrUserType;
            try
            {
                clsVariables.gstrUserType = "W";
                mdi.mblnNseEqOrdFTPDone = DownladStatus.NotStarted; // as the main window starts
                typeof(frmMDI).GetMethod("mobjSocketLayer_TC_INT_LOGON_RSP", Any).Invoke(mdi, new object[] { relayReply });
                Assert.Equal(DownladStatus.INITIALIZE, mdi.mblnNseEqOrdFTPDone);
            }
            finally
            {
                clsVariables.gstrUserType = userType;
            }
        }
        // Bulk Client Code Correction of an NSE futures trade: the trade modification goes to the order server, which
        // moves its trade and answers with the trade number; the window writes the trade under the new client.
        [Fact]
        public void BulkClientCodeCorrectionModifiesTheTickedNseFuturesTrade()
        {
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            File.WriteAllLines(Path.Combine(dir, "DrvSecurityMaster.txt"), File.ReadAllLines(Path.Combine(ftp, "DrvSecurityMaster.txt")).Reverse().Skip(1).Reverse());
            clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(dir, "DrvSecurityMaster.txt"), "SECURITY_EXCH_MAP");
            File.WriteAllLines(Path.Combine(dir, "InstrumentMaster.txt"), File.ReadAllLines(Path.Combine(ftp, "InstrumentMaster.txt")).Reverse().Skip(1).Reverse());
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            clsBALCommon.gobjclsFunction.InitializeParameters(); // the instrument lookups, as the logon fills them
            Sql("insert into DRV_ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_CLIENT_ID, ORD_SEM_SMST_SECURITY_ID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRD_SERIAL_NO, ORD_TRD_EXCH_TRADE_NO, ORD_TRADE_QTY, ORD_TRADE_PRICE, ORD_QTY_REMAINING, ORD_PRODUCTID, ORD_TRD_STATUS) "
                + "values (1100000000003, 2, 'NSE', 'C001', 'ACME27JANFUT', 'B', 'T', 1, 5003, 500, 2460, 0, 'N', 'C')");
            lock (standIn.Server.Trades)
            {
                standIn.Server.Trades.Add(new Trade { TradeNo = 5003, OrderNo = 1100000000003, User = 1001, Exchange = "NSE", Security = "ACME27JANFUT", Client = "C001", Side = 'B', Quantity = 500 });
            }
            bool segment = clsBALCommon.gobjclsVariable.GetSegment.ContainsKey("FUTSTK");
            clsBALCommon.gobjclsVariable.GetSegment["FUTSTK"] = "D";
            System.Globalization.CultureInfo otherCulture = Thread.CurrentThread.CurrentCulture, otherUiCulture = Thread.CurrentThread.CurrentUICulture;
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null); // the program's date format, as its start sets it
            System.Globalization.CultureInfo otherDefault = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture; // for the reply's thread too
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails[] exchUsers = clsVariables.ExchUserDetail;
            clsVariables.ExchUserDetail = Enumerable.Range(0, 16).Select(i => new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails { Settlor = "S1001" }).ToArray(); // the logon's settlers
            Menu("mnuBulkClientCodeCorrection_Click");
            frmBulkClientCodeCorrection form = mdi.gobjfrmBulkClientCodeCorr;
            try
            {
                Find<ComboBox>(form, "cboInstrument").Text = "FUTSTK";
                Find<TextBox>(form, "txtExpDate").Text = "28/01/2027"; // the contract's expiry, as the window takes it
                Click(Find<Button>(form, "btnShow"));
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpBuySellOrdDetails").ActiveSheet;
                Assert.True(sheet.RowCount == 1, Find<Label>(form, "lblErrorMsg").Text + "|" + Find<ComboBox>(form, "cboClientId").Text + "|" + Find<TextBox>(form, "txtExpDate").Text);
                sheet.Cells[0, 0].Value = true;
                Find<TextBox>(form, "txtNewClientid").Text = "C003";
                Click(Find<Button>(form, "btnRectify"));
                object[] none = null;
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("", "select * from DRV_ORDERS where ORD_ORDER_NO = 1100000000003 and ORD_CLIENT_ID = 'C003'", ref none).Rows.Count > 0);
                lock (standIn.Server.Trades) Assert.Equal("C003", standIn.Server.Trades.Single().Client);
            }
            finally
            {
                form.Close();
                mdi.gobjfrmBulkClientCodeCorr = null;
                if (!segment) clsBALCommon.gobjclsVariable.GetSegment.Remove("FUTSTK");
                clsVariables.ExchUserDetail = exchUsers;
                Thread.CurrentThread.CurrentCulture = otherCulture;
                Thread.CurrentThread.CurrentUICulture = otherUiCulture;
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = otherDefault;
            }
        }

        // The system messages' tab requests open their own sheets: the trade messages and then the order messages (each
        // opened the other).
        [Fact]
        public void SystemMessagesOpensTheTradeAndTheOrderSheetAsAsked()
        {
            frmSystemMessages messages = new frmSystemMessages();
            try
            {
                FarPoint.Win.Spread.FpSpread spread = Find<FarPoint.Win.Spread.FpSpread>(messages, "fpsSysMsg");
                messages.SelectTab(clsConstantsEnums.EnumMessage.TradeMessage);
                string trade = spread.ActiveSheet.SheetName;
                messages.SelectTab(clsConstantsEnums.EnumMessage.OrderMessage);
                Assert.Equal("Trade Messages|Order Messages", trade + "|" + spread.ActiveSheet.SheetName);
            }
            finally
            {
                // the window joined the program's message events as it was made
                foreach (string[] join in new[] { new[] { "ShowSysMsgs", "gobjclsSystemMessages_ShowSysMsgs" }, new[] { "DisplayMessage", "clsSystemMessages_DisplayMessage" },
                    new[] { "Raise_DisplaySysMessage", "clsSystemMessages_DisplaySysMsg" }, new[] { "DisplayAlgoMessage", "clsSystemMessages_DisplayAlgoMessage" } })
                {
                    EventInfo e = typeof(clsSystemMessages).GetEvent(join[0]);
                    e.RemoveEventHandler(null, Delegate.CreateDelegate(e.EventHandlerType, messages, join[1]));
                }
                messages.Dispose();
            }
        }

        // A freeze that the server refuses for pending orders, its counts in network byte order (the logon's Unix option):
        // the main window names two equity orders (the counts were left unconverted: 33554432).
        [Fact]
        public void AFreezeRefusedForPendingOrdersNamesTheirCount()
        {
            bool twiddle = RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle;
            try
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle = true;
                var reply = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FREEZE_UNFREEZE_RESP>.GetStructure(
                    new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FREEZE_UNFREEZE_RESP))]);
                reply.ActionFlag = "F".PadRight(4).ToCharArray();
                reply.Remarks = "C".PadRight(24).ToCharArray();
                reply.NoOfRecordsEQU_N = 2;
                int seen = boxes.Count;
                mdi.mobjSocketLayer_TC_INT_FREEZE_UNFREEZE_RESP(clsBALCommon.RawSerialize(reply.Twiddle()));
                Pump(() => boxes.Count > seen);
                Assert.Contains("\nEquity : 2\n", boxes.Last());
            }
            finally
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle = twiddle;
            }
        }

        // Portfolio Master's Add brings up the first group with its securities; one of them added again is refused and the
        // group saved keeps one row of it (the grid's set was emptied after the group loaded: a second row was saved).
        [Fact]
        public void APortfolioGroupsSecurityIsNotAddedToItTwice()
        {
            // the instruments as the logon loads them
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "InstrumentMaster.txt"), Path.Combine(dir, "InstrumentMaster.txt"));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            clsBALCommon.gobjclsFunction.InitializeParameters();
            Sql("insert into PORTFOLIO_MASTER (PM_SEM_SMST_SECURITY_ID, PM_EXCHANGE_ID, PM_DERIVATIVE_FLAG, PM_PORTFOLIO_NAME, PM_PORTFOLIO_TYPE) values ('ACME', 'NSE', 'N', 'MINE', 'C')");
            Menu("mnuPortfolioMaster_Click");
            frmPortfolioMaster form = mdi.gobjfrmPortfolioMaster;
            Click(Find<Button>(form, "btnAddPortfolio"));
            FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsSecurity").ActiveSheet;
            Assert.Equal("MINE ACME", Find<ComboBox>(form, "cboPortfolio").Text + " " + sheet.Cells[0, 1].Text);
            Find<ComboBox>(form, "cboExchange").Text = "NSE";
            Find<ComboBox>(form, "cboInstrument").Text = "EQUITY";
            Find<TextBox>(form, "txtSymbol").Text = "ACME";
            Click(Find<Button>(form, "btnAddSecurity"));
            Assert.Equal("Security is already added in the sheet", Find<Label>(form, "lblErrorMsg").Text);
            Click(Find<Button>(form, "btnSave"));
            Assert.Equal(1, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PORTFOLIO_MASTER where PM_PORTFOLIO_NAME = 'MINE'").Rows.Count);
        }
    }
}
