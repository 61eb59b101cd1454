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
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The order screens as the main window opens them, logged on to the stand-in order server: the derivatives window's
    // exchange list, bulk order entry's grid, the retail basket's instrument list, the order instruction's side and the
    // Buy hot key with no window open, Sell after a modification, the spread window and its confirmation, Upload Orders.
    [Collection("Part011")]
    public class Part011_OrderScreens_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        // One window a thread: xunit runs the tests on pool threads, and the window's Invoke waits for the thread that made it.
        [ThreadStatic]
        static frmMDI mdi;
        readonly StandIn standIn = new StandIn();
        readonly clsSocketLayer layer = new clsSocketLayer();
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
        readonly string otherUserExchange = clsBALCommon.gobjclsVariable.UserExchange;

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_OrderScreens_Tests()
        {
            if (mdi == null)
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                mdi = new frmMDI();
            }
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null);
            string dir = Path.Combine(Path.GetTempPath(), "p011s" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            foreach (string file in new[] { "EquSecurityMaster.txt", "DrvSecurityMaster.txt" })
                clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, file), "SECURITY_EXCH_MAP");
            foreach (string[] master in new[] { new[] { "ClientMaster", "CLIENT_MASTER" }, new[] { "StockExchMaster", "STOCK_EXCH_MASTER" },
                new[] { "EquBookTypeMaster", "EQUITY_BOOK_TYPE_MASTER" }, new[] { "DrvBookTypeMaster", "DRV_BOOK_TYPE_MASTER" }, new[] { "InstrumentMaster", "INSTRUMENT_MASTER" },
                new[] { "DealerMaster", "DEALER_MASTER" }, new[] { "OInstExecMaster", "OINSTEXECMASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                File.WriteAllLines(Path.Combine(dir, master[0] + ".txt"), master[0] == "InstrumentMaster" ? lines : lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, master[0] + ".txt"), master[1]);
            }
            clsLogin.GetExchMasterData();
            clsLogin.GetSemMasterData();
            clsLogin.GetClientMaster();
            clsLogin.GetEqBookTypeMasterData();
            clsLogin.GetDrvBookTypeMasterData();
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            v.UserExchange = "BSE"; // as the first start's preferences leave it: not a derivatives exchange
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gstrEntityID = "1001";
            clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
            if (clsConstantsEnums.ProductValues == null) clsConstantsEnums.ProductValues = new Dictionary<string, string> { { "CASH", "C" }, { "MARGIN", "M" }, { "INTRADAY", "I" }, { "DELIVERY", "D" } };
            clsVariables.ExchUserDetail = Enumerable.Range(0, 16).Select(i => new ExchUserDetails { Settlor = "S1001" }).ToArray();
            clsVariables.loginParameters = clsVariables.loginParameters ?? new Dictionary<string, clsVariables.LoginParameters>();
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
            mdi.gobjfrmOrderEntry = null;
            mdi.gobjfrmOrderEntryDrv = null;
            mdi.gobjfrmBulkOrderEntry = null;
            mdi.gobjfrmCreateRetailBasket = null;
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            clsBALCommon.gobjclsVariable.UserExchange = otherUserExchange;
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
        }

        // Runs the window loop until the condition holds (ten seconds at most); message boxes shown meanwhile are closed
        // (their texts name a failure).
        static void Pump(Func<bool> done)
        {
            List<string> boxes = new List<string>();
            // A box that a window's timer shows is modal inside DoEvents: this timer's ticks close it there.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                        box.Close();
                    }
                };
                closer.Start();
                for (int i = 0; i < 1000 && !done(); i++, Thread.Sleep(10)) Application.DoEvents();
            }
            Assert.True(done(), string.Join(" / ", boxes));
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        static void Type(Form form, string box, string text)
        {
            TextBox field = Find<TextBox>(form, box);
            field.Text = text;
            typeof(Control).GetMethod("OnLeave", Any).Invoke(field, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void TheDerivativesWindowStaysWhenItsExchangeIsChosen()
        {
            mdi.ShowOrderEntry("D", "NSE", "FUTSTK", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntryDrv form = mdi.gobjfrmOrderEntryDrv;
            ComboBox exchange = Find<ComboBox>(form, "cboExchange");
            exchange.SelectedIndex = -1; // the first start's exchange (BSE) is not in the list
            exchange.SelectedIndex = 0;
            Assert.Equal("NSE", exchange.Text);
            Assert.True(form.Visible);
            Assert.Null(mdi.gobjfrmOrderEntry); // the equity window was never opened on the way
            Assert.Equal("FUTIDX", Find<ComboBox>(form, "cboInstrument").Text);
        }

        [Fact]
        public void AnOrderAddedToBulkOrderEntryReachesItsGrid()
        {
            // The grid's columns as the program ships them (the per-user copy may be an earlier run's).
            string settings = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath;
            clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            try
            {
                typeof(frmMDI).GetMethod("mnuBulkOrderEntry_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                frmBulkOrderEntry bulk = mdi.gobjfrmBulkOrderEntry;
                Find<ComboBox>(bulk, "cboExchange").Text = "NSE";
                Click(Find<Button>(bulk, "btnAdd"));
                frmOrderEntry form = mdi.gobjfrmOrderEntry;
                form.SetExchInstrument("NSE", "EQUITY", clsConstantsEnums.EnumOrderSide.Buy, out bool valid, false);
                Type(form, "txtSecId", "ACME");
                Type(form, "txtPrice", "2400");
                Type(form, "txtQty", "5");
                Type(form, "txtClientId", "C001");
                Click(Find<Button>(form, "btnBuy"));
                Pump(() => !form.Visible);
                FarPoint.Win.Spread.FpSpread grid = (FarPoint.Win.Spread.FpSpread)bulk.Controls.Find("fpsBulkOrder", true).Single();
                Assert.True(grid.Visible); // hidden while its row is written
                Assert.Equal(1, grid.ActiveSheet.NonEmptyRowCount);
                Assert.Equal("2400", grid.ActiveSheet.Cells[0, grid.ActiveSheet.Columns["ORD_PRICE"].Index].Text);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = settings;
            }
        }

        [Fact]
        public void TheRetailBasketsInstrumentListShowsTheDerivativesAfterTheEquities()
        {
            typeof(frmMDI).GetMethod("mnuClientRetailBasket_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
            frmCreateRetailBasket basket = mdi.gobjfrmCreateRetailBasket;
            ComboBox instruments = Find<ComboBox>(basket, "cboInst");
            Find<RadioButton>(basket, "rdoEquity").Checked = true;
            Find<ComboBox>(basket, "cboExch").SelectedIndex = 0;
            instruments.SelectedIndex = 0;
            Find<RadioButton>(basket, "rdoDerivative").Checked = true;
            // What the list draws (under Mono a text item read through the columns of an earlier table threw while drawing).
            Assert.Equal(new[] { "FUTIDX", "FUTSTK", "OPTIDX", "OPTSTK" }, instruments.Items.Cast<object>().Select(instruments.GetItemText));
        }

        [Fact]
        public void AnOrderInstructionIsSentWithItsSide()
        {
            // A main window up (without its Load) with a window of its own active, as the system messages are: the send
            // reads the active window. It is this test's own, disposed after.
            frmMDI shown = new frmMDI();
            shown.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), shown, "frmMDI_Load");
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(shown, layer);
            clsMain.gobjFrmMdi = shown;
            clsVariables.gstrAFI = true;
            // The AFI main window's load leaves the instrument master's product privileges unloaded.
            var privileges = new[] { clsVariables.ProductPrivInstMaster, clsVariables.ProductPrivInstMasterBuy, clsVariables.ProductPrivInstMasterSell };
            var saved = privileges.Select(d => d.ToList()).ToArray();
            foreach (var d in privileges) d.Clear();
            string savedInstrument = clsBALCommon.gobjclsVariable.UserInstrument;
            clsBALCommon.gobjclsVariable.UserInstrument = "EQUITY"; // the preferences' instrument, which the window selects
            try
            {
                shown.Show();
                Form child = new Form { MdiParent = shown };
                child.Show();
                Pump(() => shown.ActiveMdiChild == child);
                clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.New;
                shown.ShowNewOIInstruction();
                frmNewOrderInstruction form = shown.gobjfrmNewOrderInstruction;
                Assert.Equal("EQUITY", Find<ComboBox>(form, "cboInstrument").Text);
                // The user picks the exchange ALL, the side and Pro/Cli from the window's lists (filled at its load).
                foreach (string[] pick in new[] { new[] { "cboExchange", "ALL" }, new[] { "cboSide", "SELL" }, new[] { "cboProCli", "CLI" } })
                {
                    ComboBox list = Find<ComboBox>(form, pick[0]);
                    list.SelectedIndex = list.FindStringExact(pick[1]);
                    Assert.Equal(pick[1], list.Text);
                }
                Type(form, "txtSecurity", "ACME");
                Type(form, "txtQuantity", "5");
                Type(form, "txtPrice", "2400");
                Type(form, "txtClientId", "C003");
                Type(form, "txtDealer", "1001");
                // ALL lists the products of the instrument on NSE, as it is sent.
                Assert.Equal(new[] { "CASH", "MARGIN", "INTRADAY", "COVER", "E-MARGIN" }, Find<ComboBox>(form, "cboProduct").Items.Cast<string>());
                Click(Find<Button>(form, "btnOk"));
                System.Collections.IDictionary sent = (System.Collections.IDictionary)typeof(Server).GetField("mobjInstructions", Any).GetValue(standIn.Server);
                Pump(() => sent.Count == 1);
                Assert.Equal('S', sent.Values.Cast<SUB_LOCAL_OI_RESP_DATA>().Single().cSide);
                // The confirmation stored as the main window stores it, the blotter finds it by its number (its accept counts
                // the one pending row).
                double number = sent.Keys.Cast<double>().Single();
                FIX_LOCAL_OI_RESP confirmation = new FIX_LOCAL_OI_RESP { subOIRespData = sent.Values.Cast<SUB_LOCAL_OI_RESP_DATA>().Single() };
                confirmation.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP;
                Assert.True(clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(confirmation, string.Empty, out BlotterDetail row));
                Assert.Equal(1, clsBALCommon.gobjclsorderBlotter.MulInstofOIPresent(number));
                form.Close();
                child.Close();
            }
            finally
            {
                clsVariables.gstrAFI = false;
                for (int i = 0; i < privileges.Length; i++)
                {
                    privileges[i].Clear();
                    foreach (var entry in saved[i]) privileges[i][entry.Key] = entry.Value;
                }
                clsBALCommon.gobjclsVariable.UserInstrument = savedInstrument;
                shown.Dispose();
                clsMain.gobjFrmMdi = mdi;
            }
        }

        [Fact]
        public void BuyWithNoWindowOpenOpensThePlainOrderWindow()
        {
            foreach (Form child in mdi.MdiChildren) child.Hide();
            mdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);
            Assert.True(mdi.gobjfrmOrderEntry != null && mdi.gobjfrmOrderEntry.Visible);
        }

        // A user with BSE derivatives but not BSE equity: the equity window lists only NSE (BSE stayed in its list, taken out
        // only of an unbound copy).
        [Fact]
        public void TheEquityWindowLeavesOutAnExchangeWhoseEquityIsOff()
        {
            bool bseDrv = clsVariables.gblnBSEDrv;
            clsVariables.gblnBSE = false;
            clsVariables.gblnBSEDrv = true;
            try
            {
                foreach (Form child in mdi.MdiChildren) child.Hide();
                mdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);
                ComboBox exchange = Find<ComboBox>(mdi.gobjfrmOrderEntry, "cboExchange");
                Assert.Equal(new[] { "NSE" }, exchange.Items.Cast<object>().Select(exchange.GetItemText));
            }
            finally
            {
                clsVariables.gblnBSE = true;
                clsVariables.gblnBSEDrv = bseDrv;
            }
        }

        // Sell (F2, the tool bar) opens the ticket on SELL, also after a modification from the pending book: the book's
        // Modify leaves its flag set, which kept every later ticket in modification mode (the next new order went out as a
        // modification of the old one) until the ticket's close cleared it.
        [Fact]
        public void SellAfterAModificationOpensANewSellTicket()
        {
            foreach (Form child in mdi.MdiChildren) child.Hide();
            mdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntry form = mdi.gobjfrmOrderEntry;
            clsBALCommon.gobjclsVariable.isPendingModify = true; // as the pending book's Modify leaves it
            form.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
            form.mobjOrder.OrderNo = 1100000000099;
            Click(Find<Button>(form, "btnCancel"));
            mdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Sell);
            Assert.Same(form, mdi.gobjfrmOrderEntry);
            Assert.Equal("SELL", Find<ComboBox>(form, "cboBuySell").Text);
            form.SetExchInstrument("NSE", "EQUITY", clsConstantsEnums.EnumOrderSide.Sell, out bool valid, false);
            Type(form, "txtSecId", "ACME");
            Type(form, "txtPrice", "2400");
            Type(form, "txtQty", "2");
            Type(form, "txtClientId", "C001");
            Click(Find<Button>(form, "btnBuy"));
            Pump(() => standIn.Server.Orders.Count == 1);
            Assert.Equal('S', standIn.Server.Orders[0].Side);
        }

        // A calendar spread's exchange confirmation carries each leg's side, book and quantity: the stand-in's legs held only
        // their security, so the confirmation's write stopped and the book had no leg of the order.
        [Fact]
        public void ACalendarSpreadsConfirmationWritesBothLegs()
        {
            frmSpreadOrderEntry form = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
            mdi.gobjfrmSpreadOrderEntry = form;
            form.Show(mdi);
            form.LoadEvents();
            Find<ComboBox>(form, "cboInstrument").Text = Find<ComboBox>(form, "cboInstrument1").Text = "FUTSTK";
            Type(form, "txtSecId", "ACME");
            Type(form, "txtExpDt", "28/01/2027");
            Type(form, "txtSecId1", "ACME");
            Type(form, "txtExpDt1", "25/02/2027");
            Type(form, "txtQty1", "500");
            Type(form, "txtPrice1", "10"); // under the spread's last price (15), so it stays open
            Type(form, "txtClientId", "C001");
            Type(form, "txtCustID", "S1001");
            Click(Find<Button>(form, "btnBuy"));
            Pump(() => standIn.Server.Orders.Count == 1 && clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from DRV_ORDERS").Rows.Count == 2);
            DataTable legs = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_SEM_SMST_SECURITY_ID, ORD_BUY_SELL_IND, ORD_QTY_ORIGINAL from DRV_ORDERS order by ORD_SEM_SMST_SECURITY_ID");
            Assert.Equal(new[] { "ACME27FEBFUT B 500", "ACME27JANFUT S 500" }, legs.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            mdi.gobjfrmSpreadOrderEntry = null;
        }

        // The spread window's pickers: the Jan contract picked in the security list (the symbol's double-click) fills the first
        // leg and the next contract the second; S1001 picked in the custodian list (the participant's double-click) fills the
        // participant; the spread goes out with them (the window's tags and its handlers' tags had values of their own).
        [Fact]
        public void TheSpreadWindowsPickedContractAndCustodianGoOut()
        {
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp"), file = Path.Combine(Path.GetTempPath(), "p011c" + Path.GetRandomFileName());
            string[] lines = File.ReadAllLines(Path.Combine(ftp, "DrvParticipantMaster.txt"));
            File.WriteAllLines(file, lines.Take(lines.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(file, "DRV_PARTICIPANT_MASTER");
            DataTable[] kept = { clsVariables.gdtEQCustodian, clsVariables.gdtDrvCustodian, clsVariables.gdtCdxCustodian, clsVariables.gdtCmdCustodian };
            clsLogin.GetCustodian();
            frmSecurityList otherList = mdi.gobjfrmSecurityList;
            mdi.gobjfrmSecurityList = null;
            frmSpreadOrderEntry form = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
            mdi.gobjfrmSpreadOrderEntry = form;
            try
            {
                form.Show(mdi);
                form.LoadEvents();
                Find<ComboBox>(form, "cboInstrument").Text = Find<ComboBox>(form, "cboInstrument1").Text = "FUTSTK";
                Type(form, "txtSecId", "ACME");
                typeof(frmSpreadOrderEntry).GetMethod("txtSecId_MouseDoubleClick", Any).Invoke(form, new object[] { null, null });
                frmSecurityList list = mdi.gobjfrmSecurityList;
                FarPoint.Win.Spread.SheetView contracts = Find<FarPoint.Win.Spread.FpSpread>(list, "fpSecurityList").ActiveSheet;
                Pump(() => contracts.RowCount == 2);
                contracts.SetActiveCell(Enumerable.Range(0, 2).Single(r => Enumerable.Range(0, contracts.ColumnCount).Any(c => contracts.Cells[r, c].Text == "ACME27JANFUT")), 0);
                Click(Find<Button>(list, "btnOk"));
                Assert.Equal("ACME 28 Jan 2027 25 Feb 2027", string.Join(" ", new[] { "txtSecId", "txtExpDt", "txtExpDt1" }.Select(b => Find<TextBox>(form, b).Text)));
                Type(form, "txtSecId1", "ACME");
                Type(form, "txtQty1", "500");
                Type(form, "txtPrice1", "10");
                Type(form, "txtClientId", "C001");
                typeof(frmSpreadOrderEntry).GetMethod("txtCustID_DoubleClick", Any).Invoke(form, new object[] { null, null });
                frmCustodianList custodians = mdi.gobjfrmCustodianList;
                FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(custodians, "fpCustodianList").ActiveSheet;
                rows.SetActiveCell(Enumerable.Range(0, rows.RowCount).First(r => rows.Cells[r, 0].Text == "S1001"), 0);
                Click(Find<Button>(custodians, "btnOk"));
                Assert.Equal("S1001", Find<TextBox>(form, "txtCustID").Text);
                Click(Find<Button>(form, "btnBuy"));
                Pump(() => standIn.Server.Orders.Count == 1 && clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from DRV_ORDERS").Rows.Count == 2);
                Assert.Equal("S1001", new string(((OE_REQUEST_SPREAD_2L)standIn.Server.Orders[0].Request).Settlor).Trim('\0', ' '));
                Assert.Equal(new[] { "ACME27FEBFUT", "ACME27JANFUT" }, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_SEM_SMST_SECURITY_ID from DRV_ORDERS order by 1").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            }
            finally
            {
                mdi.gobjfrmSpreadOrderEntry = null;
                mdi.gobjfrmSecurityList?.Close();
                mdi.gobjfrmSecurityList = otherList;
                clsVariables.gdtEQCustodian = kept[0]; clsVariables.gdtDrvCustodian = kept[1]; clsVariables.gdtCdxCustodian = kept[2]; clsVariables.gdtCmdCustodian = kept[3];
            }
        }

        // The spread window's Brok Details on a security in no market watch: the brokerage window takes the last price the
        // order server answers (the price was read as the request went out, before its reply: 0 on a first click).
        [Fact]
        public void TheSpreadWindowsBrokerageTakesTheLastPriceTheServerAnswers()
        {
            frmSpreadOrderEntry form = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
            mdi.gobjfrmSpreadOrderEntry = form;
            try
            {
                form.Show(mdi);
                form.LoadEvents();
                Find<ComboBox>(form, "cboInstrument").Text = "OPTSTK";
                Type(form, "txtSecId", "ACME");
                Type(form, "txtStkPrc", "2400");
                Type(form, "txtQty1", "500");
                typeof(frmSpreadOrderEntry).GetMethod("lnklblBrokDetails_LinkClicked", Any).Invoke(form, new object[] { null, null });
                Assert.NotNull(mdi.gobjfrmBrokerageDetails);
                Assert.Equal(standIn.Server.LastPrice("NSE", "ACME"), mdi.gobjfrmBrokerageDetails.OrderPrice);
                Assert.NotEqual(0, mdi.gobjfrmBrokerageDetails.OrderPrice);
            }
            finally
            {
                mdi.gobjfrmBrokerageDetails?.Close();
                mdi.gobjfrmBrokerageDetails = null;
                mdi.gobjfrmSpreadOrderEntry = null;
            }
        }

        // The dealer blotter's Apply Filter applies what Set Filter saved: C003's instructions shown (the filter window's Show
        // and Save Filter), the blotter then unfiltered, Apply Filter hides C001's row and says so (the menu asked for a kind of
        // its own, which the filter window only reads, not applies).
        [Fact]
        public void TheBlottersApplyFilterAppliesTheSavedFilter()
        {
            string folder = clsBALCommon.gobjclsVariable.ApplicationFilterDirectory;
            clsBALCommon.gobjclsVariable.ApplicationFilterDirectory = Path.Combine(Path.GetTempPath(), "p011f" + Path.GetRandomFileName());
            clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml") });
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 50 };
            close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                .ForEach(box => { boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box)); box.Close(); });
            try
            {
                foreach (string client in new[] { "C001", "C003" })
                {
                    object row = new BlotterDetail();
                    foreach (FieldInfo text in typeof(BlotterDetail).GetFields().Where(f => f.FieldType == typeof(string))) text.SetValue(row, "");
                    BlotterDetail detail = (BlotterDetail)row;
                    detail.OIB_ID = 9000000 + int.Parse(client.Substring(1)); detail.ClientId = client; detail.SecurityName = "ACME"; detail.Quantity = 10; detail.Status = "Assigned";
                    blotter.AddBlotterDetail(detail);
                }
                typeof(frmBlotter).GetMethod("mnuSetFilter_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                frmFilter filter = mdi.gobjfrmFilter;
                Find<ListBox>(filter, "lstSelectClient").SelectedItem = "C003";
                Click(Find<Button>(filter, "btnAddClient"));
                Click(Find<Button>(filter, "btnShow"));
                Click(Find<Button>(filter, "btnSaveFilter"));
                Click(Find<Button>(filter, "btnClose"));
                blotter.ShowAllRows();
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                Func<string> shown = () => string.Join(" ", Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Rows[r].Visible && sheet.Cells[r, sheet.Columns["OIB_CLIENT_ID"].Index].Text != "")
                    .Select(r => sheet.Cells[r, sheet.Columns["OIB_CLIENT_ID"].Index].Text));
                Assert.Equal("C001 C003", shown());
                close.Start();
                typeof(frmBlotter).GetMethod("mnuApplyFilter_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                Assert.Equal("C003", shown());
                Assert.Equal(new[] { "Filter has been applied" }, boxes);
            }
            finally
            {
                close.Dispose();
                mdi.gobjfrmFilter?.Close();
                mdi.gobjfrmFilter = null;
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
                clsBALCommon.gobjclsVariable.ApplicationFilterDirectory = folder;
                clsBALCommon.gobjclsVariable.ActiveTheme = theme;
            }
        }

        // The spread window's Cancel closes it (its button had no handler: the window stayed open until the program ended).
        [Fact]
        public void TheSpreadWindowsCancelClosesIt()
        {
            frmSpreadOrderEntry form = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
            mdi.gobjfrmSpreadOrderEntry = form;
            form.Show(mdi);
            form.LoadEvents();
            Click(Find<Button>(form, "btnCancel"));
            Assert.False(form.Visible);
            mdi.gobjfrmSpreadOrderEntry = null;
        }

        // A spread modification whose order has no saved leg rows in the book is not sent: filling its values stopped at the
        // missing rows, logged, and still answered that the values were filled, so a half-filled modification went out.
        [Fact]
        public void ASpreadModificationWithoutItsOrdersRowsIsNotFilled()
        {
            frmSpreadOrderEntry form = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
            mdi.gobjfrmSpreadOrderEntry = form;
            try
            {
                form.Show(mdi);
                form.LoadEvents();
                Find<ComboBox>(form, "cboInstrument").Text = Find<ComboBox>(form, "cboInstrument1").Text = "FUTSTK";
                Type(form, "txtQty1", "500");
                Type(form, "txtPrice1", "10");
                Type(form, "txtClientId", "C001");
                Assert.False((bool)typeof(frmSpreadOrderEntry).GetMethod("SetSpreadModifyValues", Any).Invoke(form,
                    new object[] { clsConstantsEnums.EnumInternalTranscode.FOMODIFY, 1100000000099L, (short)1, (short)1 }));
            }
            finally
            {
                form.Close();
                mdi.gobjfrmSpreadOrderEntry = null;
            }
        }

        // The spread window's load fills its Pro Cli list from the user's NSE privileges (InitializeProCli, which nothing called:
        // the list stayed empty on every way in, the menu's and F1's, so orders went out without a client category). A CLI
        // spread of C001 that crosses the spread's last price (Feb 2475 less Jan 2460: 15) trades both legs, stored as client
        // orders (the stand-in's spread confirmation carried no pro/client, which DbUpdate stores as P), and the net position
        // (Queries > Net Position, FUTSTK, CLI) lists each leg of C001: the Feb buy of 500 and the Jan sell of 500.
        [Fact]
        public void ACliSpreadThatTradesShowsBothLegsInTheClientsNetPosition()
        {
            Privilege[] otherPrivileges = clsVariables.structProdPriv;
            clsVariables.structProdPriv = new[] { new Privilege { exch = "NSE", TradePriv = true, der_retail_prvl = true } };
            try
            {
                frmSpreadOrderEntry entry = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
                mdi.gobjfrmSpreadOrderEntry = entry;
                entry.Show(mdi);
                entry.LoadEvents();
                Assert.Equal("CLI", Find<ComboBox>(entry, "cboProCli").Text);
                Find<ComboBox>(entry, "cboInstrument").Text = Find<ComboBox>(entry, "cboInstrument1").Text = "FUTSTK";
                foreach (string[] field in new[] { new[] { "txtSecId", "ACME" }, new[] { "txtExpDt", "28/01/2027" }, new[] { "txtSecId1", "ACME" },
                    new[] { "txtExpDt1", "25/02/2027" }, new[] { "txtQty1", "500" }, new[] { "txtPrice1", "20" }, new[] { "txtClientId", "C001" }, new[] { "txtCustID", "S1001" } })
                    Type(entry, field[0], field[1]);
                Click(Find<Button>(entry, "btnBuy"));
                Pump(() => Legs("T").Rows.Count == 2);
                Assert.Equal('C', ((OE_REQUEST_SPREAD_2L)standIn.Server.Orders[0].Request).ProCLi[0]);
                Assert.Equal(new[] { "C", "C" }, Legs("T").Rows.Cast<DataRow>().Select(r => r["ORD_PRO_CLIENT"].ToString()));

                Assert.Equal(new[] { "-500 C001", "500 C001" }, NetPosition("CLI"));
            }
            finally
            {
                mdi.gobjfrmSpreadOrderEntry = null;
                clsVariables.structProdPriv = otherPrivileges;
            }
        }

        // Orders > Upload Orders (Offline Upload, segment EQUITY): each line of the offline file that passes its checks goes
        // into the offline orders that Bulk Order Entry lists and sends, and its log says so; a minimum fill line (terms 1,
        // special term book) keeps its minimum fill flag (it was stored off).
        [Fact]
        public void UploadOrdersPutsTheFilesEquityOrdersIntoTheOfflineBook()
        {
            Assert.Equal(new[] { "uploaded successfully!", "uploaded successfully!", "Minimum Fill OR All or None entry not allowed", "uploaded successfully!" }, Upload("UploadEQOfflineOrders", new[] {
                "1,1,1,ACME,EQ,1,0,,,2470,0,5,,,2,C001,t1,C,,0,NSE,1", "1,1,1,ACME,EQ,1,0,,,2300,0,2,,,2,C001,t2,C,,0,NSE,1",
                "1,1,1,ACME,EQ,1,0,1,,2300,0,2,,,2,C001,t3,C,,0,NSE,1", "1,2,1,ACME,EQ,1,0,1,1,2300,0,2,,,2,C001,t4,C,,0,NSE,1" }));
            DataTable offline = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORDO_QTY_ORIGINAL, ORDO_ORDER_PRICE, ORDO_MIN_FILL_FLG from EQUITY_ORDERS_OFFLINE order by ORDO_SERIAL_NO");
            Assert.Equal(new[] { "5 2470 0", "2 2300 0", "2 2300 1" }, offline.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0]) + " " + Convert.ToDouble(r[1]) + " " + r[2]));
        }

        // Runs one of the upload window's offline uploads on a file of the lines (its message boxes closed) and gives each
        // line's result from the log it writes beside the file.
        string[] Upload(string method, string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "p011u" + Path.GetRandomFileName() + ".txt");
            File.WriteAllLines(file, lines);
            System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 50 };
            close.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close();
            };
            close.Start();
            try
            {
                typeof(frmMDI).GetMethod("mnuUploadOrders_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                typeof(frmUploadOrders).GetMethod(method, Any).Invoke(mdi.gobjfrmUploadOrders, new object[] { file });
                mdi.gobjfrmUploadOrders.Close();
            }
            finally
            {
                close.Dispose();
            }
            string[] log = File.ReadAllLines(Path.ChangeExtension(file, "log")).Select(l => l.Split('|').Last()).ToArray();
            File.Delete(file);
            File.Delete(Path.ChangeExtension(file, "log"));
            return log;
        }

        // Offline Upload of good-till orders: each segment's upload passes the lines whose instruction and days are valid (a
        // GTC line was refused as "GTD details not specified" whatever its days) and refuses the others; an all or none line
        // without a disclosed quantity was refused as "Invalid Disclosed Quantity".
        [Fact]
        public void UploadOrdersTakesTheGoodTillOrdersOfEachSegment()
        {
            // BSE equity: GTC (2) and GT days (3, 5 days; 9 days refused)
            Assert.Equal(new[] { "uploaded successfully!", "uploaded successfully!", "Max. GTDays not valid" }, Upload("UploadBSEEQOfflineOrders", new[] {
                "1,1,1,ACME,,2,,,,2300,0,2,,,2,C001,g1,C,,0,BSE,1", "1,1,1,ACME,,3,5,,,2300,0,2,,,2,C001,g2,C,,0,BSE,1", "1,1,1,ACME,,3,9,,,2300,0,2,,,2,C001,g3,C,,0,BSE,1" }));
            // NSE equity: GTC (2, 5 days), all or none (terms 2, special term book) with the disclosed quantity left blank, and
            // an E-MARGIN buy without its date (today's)
            Assert.Equal(new[] { "uploaded successfully!", "uploaded successfully!", "uploaded successfully!" }, Upload("UploadNSEEQOfflineOrders", new[] {
                "1,1,1,ACME,EQ,2,5,,,2300,0,2,,,2,C001,g4,C,,0,NSE,1", "1,2,1,ACME,EQ,1,0,2,,2300,0,2,,,2,C001,g5,C,,0,NSE,1", "1,1,1,ACME,EQ,1,0,,,2300,0,2,,,2,C001,g6,E,,0,NSE,1" }));
            // NSE derivatives (the stand-in's master gives the future no issued capital, which refuses every quantity): good till
            // tomorrow (4, day, month name and year) and good till yesterday
            object[] capital = { "ACME27JANFUT" };
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("p011gcapital", "update SECURITY_EXCH_MAP set SEM_ISSUED_CAPITAL = 100000000 where SEM_SMST_SECURITY_ID = @id", ref capital);
            Func<DateTime, string> gtd = day => "1,O,1,1,0,1,FUTSTK,ACME,28 Jan 2027,-1,XX,4," + day.ToString("dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture)
                + ",,,2400,0,500,,,2,C001,g7,M,0";
            Assert.Equal(new[] { "uploaded successfully!", "GTDate less than System date" }, Upload("UploadNSEDRVOfflineOrders", new[] { gtd(DateTime.Today.AddDays(1)), gtd(DateTime.Today.AddDays(-1)) }));
            // and a day order disclosing one lot of two (it was refused unless it disclosed all)
            Assert.Equal(new[] { "uploaded successfully!" }, Upload("UploadNSEDRVOfflineOrders", new[] { "1,O,1,1,0,1,FUTSTK,ACME,28 Jan 2027,-1,XX,1,,,,2400,0,1000,500,,2,C001,g8,M,0" }));
        }

        // The logon's download of the algo strategies (AppConfig's AlgoStrategyMaster into ALGO_STRATEGY_MASTER): the algo
        // collection the blotter's Send To Algo menu probes (strategy ids 1 to 7) holds them; with the table empty every
        // strategy stayed disabled.
        [Fact]
        public void TheAlgoStrategiesOfTheLogonsDownloadReachTheAlgoCollection()
        {
            System.Xml.XmlDocument config = new System.Xml.XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppConfig.xml"));
            System.Xml.XmlElement file = (System.Xml.XmlElement)config.SelectSingleNode("//FTPLogin/File[@Table='ALGO_STRATEGY_MASTER']");
            Assert.NotNull(file);
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", file.GetAttribute("Name") + ".txt"));
            string downloaded = Path.Combine(Path.GetTempPath(), "p011s" + Path.GetRandomFileName());
            File.WriteAllLines(downloaded, lines.Take(lines.Length - 1)); // without its count line, as the masters above
            clsBALCommon.gobjclsLogin.SaveToDb(downloaded, "ALGO_STRATEGY_MASTER");
            var names = clsVariables.Coll_GetAlgoStrategyName.ToList();
            var ids = clsVariables.Coll_GetAlgoStrategyId.ToList();
            clsVariables.Coll_GetAlgoStrategyName.Clear();
            clsVariables.Coll_GetAlgoStrategyId.Clear();
            try
            {
                clsBALCommon.gobjclsAlgo.FillupAlgoCollection();
                Assert.Equal("POV TWAP ICEBERG VWAP CASHARB ROLLOVER SWITCH", string.Join(" ", Enumerable.Range(1, 7).Select(i => clsVariables.Coll_GetAlgoStrategyName[i])));
            }
            finally
            {
                clsVariables.Coll_GetAlgoStrategyName.Clear();
                clsVariables.Coll_GetAlgoStrategyId.Clear();
                foreach (var entry in names) clsVariables.Coll_GetAlgoStrategyName[entry.Key] = entry.Value;
                foreach (var entry in ids) clsVariables.Coll_GetAlgoStrategyId[entry.Key] = entry.Value;
            }
        }

        // The dealer accepts an instruction assigned to him (Accept Request on its blotter row): the accept goes out, the
        // stand-in's acknowledgement, as the main window hands it on, turns the row Dealing, and Send To Algo's TWAP opens
        // the algo order creator on its quantity left and its OMS id. Its Create (limit 2400 inside the master's price
        // range) sends the algo order; after the stand-in's acknowledgement and confirmation the OI is algo bound (TWAP),
        // the algo blotter lists the algo order sent, and its Cancel Algo cancels it.
        [Fact]
        public void TheDealerAcceptsAnAssignedInstructionAndSendsItToAlgo()
        {
            clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath });
            IntPtr window = mdi.Handle; // replies cross to the window thread through it
            clsVariables.gstrAFI = true;
            // The exchange clock (local time plus the exchange users' offset, at most 9 hours) between 09:05 and 14:55
            // whatever the time of day, the preferences' slice end time and the TWAP and POV end times 15:30 (unset, the end time is
            // the time the creator opened): the creator's times do not depend on the hour.
            ExchUserDetails[] exchUsers = clsVariables.ExchUserDetail;
            short offset = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, (DateTime.Today.AddHours(10) - DateTime.Now).TotalSeconds));
            clsVariables.ExchUserDetail = exchUsers.Select(u => { u.ExchOffset = offset; return u; }).ToArray();
            string[] sliceTimes = { clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq, clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv };
            string[] endTimes = { clsBALCommon.gobjclsVariable.pro_algopre_twap_endtime, clsBALCommon.gobjclsVariable.pro_algopre_pov_endtime };
            clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv = "15:30:00";
            clsBALCommon.gobjclsVariable.pro_algopre_twap_endtime = clsBALCommon.gobjclsVariable.pro_algopre_pov_endtime = "15:30:00";
            // The strategies as the logon downloads them (the confirmation names its strategy from them).
            var names = clsVariables.Coll_GetAlgoStrategyName.ToList(); var ids = clsVariables.Coll_GetAlgoStrategyId.ToList();
            var bound = clsVariables.Coll_GetAlgoBoundType.ToList(); var boundStrategies = clsVariables.Coll_GetAlgoBoundStrategy.ToList();
            string[] strategies = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "AlgoStrategyMaster.txt"));
            string downloaded = Path.Combine(Path.GetTempPath(), "p011s" + Path.GetRandomFileName());
            File.WriteAllLines(downloaded, strategies.Take(strategies.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(downloaded, "ALGO_STRATEGY_MASTER");
            clsVariables.Coll_GetAlgoStrategyName.Clear(); clsVariables.Coll_GetAlgoStrategyId.Clear();
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            frmAlgoOrderBlotter algoBlotter = null;
            var handlers = new[] { "TC_INT_LOCAL_OI_CONF_RESP_Received", "TC_INT_OI_RESP_ACCEPT_Receieved", "TC_INT_ALGO_FIRST_LEVEL_ACK_Received",
                "TC_INT_ALGO_ORDER_ENTRY_RSP_Received", "TC_INT_ALGO_ORDER_CAN_RSP_Received" }.Select(name =>
                new { Event = typeof(clsSocketLayer).GetEvent(name), Handler = Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name) }).ToArray();
            foreach (var h in handlers) h.Event.AddEventHandler(layer, h.Handler);
            try
            {
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                clsOrderInstruction oi = Part011_Queries_Tests.Instruction("C002", "1", 700);
                oi.Source = "4"; oi.HandleInstruction = "9"; // as the instruction window sends the dealer's own
                mdi.SendDataToOrs(oi.SendOIRequest());
                Func<int> row = () => Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Cells[r, sheet.Columns["OIB_QUANTITY"].Index].Text == "700").DefaultIfEmpty(-1).First();
                Pump(() => row() >= 0);
                Assert.Equal("Assigned", sheet.Cells[row(), sheet.Columns["OIB_STATUS"].Index].Text);
                sheet.SetActiveCell(row(), 0);
                typeof(frmBlotter).GetMethod("EnableDisableMenus", Any).Invoke(blotter, null);
                ToolStripMenuItem accept = (ToolStripMenuItem)typeof(frmBlotter).GetField("mnuAcceptRequest", Any).GetValue(blotter);
                Assert.True(accept.Enabled);
                accept.PerformClick();
                Pump(() => sheet.Cells[row(), sheet.Columns["OIB_STATUS"].Index].Text == "Dealing");
                blotter.AlgoCreater("TWAP");
                frmAlgoOrderCreater creator = mdi.gobjfrmAlgoOrderCreater;
                Pump(() => creator != null && creator.Visible);
                Assert.Equal("TWAP", creator.Text);
                Assert.Equal("700", Find<TextBox>(creator, "txtTotalQty").Text);
                Assert.False(string.IsNullOrEmpty(Find<TextBox>(creator, "txtOMSId").Text)); // the OMS id the create requires
                foreach (var f in new[] { "txtTWAPSliceInterval=60", "txtTWAPMaxPerVolume=10", "txtTWAPMaxOrderQty=100", "txtTWAPBulkTrdQtyToBeExcluded=0", "txtTWAPAggressionMonitoringInterval=5", "txtTWAPRandomness=0", "txtTWAPMaxOrderQtyPer=20" })
                    Find<TextBox>(creator, f.Split('=')[0]).Text = f.Split('=')[1];
                Assert.Equal("LIMIT 2400", Find<ComboBox>(creator, "cboOrderType").Text + " " + Find<TextBox>(creator, "txtLimitPrice").Text);
                typeof(frmAlgoOrderCreater).GetMethod("btnCreate_Click", Any).Invoke(creator, new object[] { null, EventArgs.Empty });
                Assert.Equal("Waiting for Response......", Find<Label>(creator, "lblErrorMsg").Text); // sent (-20010)
                double number = (double)typeof(frmAlgoOrderCreater).GetField("OINumber", Any).GetValue(creator);
                Pump(() => sheet.Cells[row(), sheet.Columns["OIB_ALGO_STATUS"].Index].Text == "TWAP");
                Assert.True(creator.IsDisposed); // the acknowledgement closed it
                Assert.Equal("SINGLE_FULL", clsBALCommon.gobjclsAlgo.AlgoBoundOI(number, true, out int strategy)); // all its quantity
                Assert.Equal(2, strategy);
                // The algo blotter on the OI, as the blotter's Algo Blotter opens it, shows its columns and the algo order.
                algoBlotter = mdi.gobjfrmAlgoOrderBlotter = new frmAlgoOrderBlotter();
                algoBlotter.Show();
                algoBlotter.oiRefID = number;
                algoBlotter.PopulateStrategies();
                FarPoint.Win.Spread.SheetView algoSheet = (FarPoint.Win.Spread.SheetView)typeof(frmAlgoOrderBlotter).GetField("fpsAlgoBlotter_Sheet", Any).GetValue(algoBlotter);
                Func<string, string> cell = column => algoSheet.Cells[1, algoSheet.Columns[column].Index].Text;
                Assert.Equal("SentToAlgo 2 700", cell("AOIB_STATUS") + " " + cell("AOIB_STRATEGY_ID") + " " + cell("AOIB_QUANTITY"));
                // Modify Algo on it opens the creator on the parameters its create stored, read at the places the create writes
                // them (the max quantity its 20% made 140), times included; a smaller quantity goes out (-20011) and the row
                // shows it (-8100, -8083).
                algoSheet.AddSelection(1, -1, 1, -1);
                algoSheet.SetActiveCell(1, 0);
                typeof(frmAlgoOrderBlotter).GetMethod("mnuModifyAlgo_Click", Any).Invoke(algoBlotter, new object[] { null, EventArgs.Empty });
                creator = mdi.gobjfrmAlgoOrderCreater;
                Assert.Equal("&Modify 60 140 10 5", string.Join(" ", new[] { "btnCreate", "txtTWAPSliceInterval", "txtTWAPMaxOrderQty", "txtTWAPMaxPerVolume", "txtTWAPAggressionMonitoringInterval" }.Select(n => creator.Controls.Find(n, true).Single().Text)));
                Assert.Equal("15:30:00", ((Control)creator.Controls.Find("dtEndTime", true).Single()).Text);
                Find<TextBox>(creator, "txtTotalQty").Text = "650";
                typeof(frmAlgoOrderCreater).GetMethod("btnCreate_Click", Any).Invoke(creator, new object[] { null, EventArgs.Empty });
                Pump(() => cell("AOIB_QUANTITY") == "650" && cell("AOIB_STATUS") == "SentToAlgo");
                // Cancel Algo on the row selected, its question answered OK: after the stand-in's cancellation (-8085) the OI is
                // no longer algo bound.
                algoSheet.AddSelection(1, -1, 1, -1);
                algoSheet.SetActiveCell(1, 0);
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList())
                    {
                        answer.Stop();
                        box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick();
                    }
                };
                answer.Start();
                typeof(frmAlgoOrderBlotter).GetMethod("mnuCancelAlgo_Click", Any).Invoke(algoBlotter, new object[] { null, EventArgs.Empty });
                answer.Dispose();
                Pump(() => !algoSheet.Rows[1].Visible); // the blotter hides a cancelled algo order
                Assert.Equal("NONALGO", clsBALCommon.gobjclsAlgo.AlgoBoundOI(number, true, out strategy));
                // Send To Algo's POV on the quantity released, created; Modify Algo on its blotter row sends a smaller quantity
                // (-20011), which the row shows after the stand-in's acknowledgement and confirmation (-8100, -8083).
                blotter.AlgoCreater("POV");
                creator = mdi.gobjfrmAlgoOrderCreater;
                Pump(() => creator != null && creator.Visible);
                Assert.Equal("POV", creator.Text);
                foreach (var f in new[] { "txtPOVSliceInterval=60", "txtPOVTargetPerVolume=10", "txtPOVMaxOrderQty=100", "txtPOVBulkTrdQtyToBeExcluded=0", "txtPOVAggressionMonitoringInterval=5", "txtPOVRandomness=0" })
                    Find<TextBox>(creator, f.Split('=')[0]).Text = f.Split('=')[1];
                typeof(frmAlgoOrderCreater).GetMethod("btnCreate_Click", Any).Invoke(creator, new object[] { null, EventArgs.Empty });
                Assert.Equal("Waiting for Response......", Find<Label>(creator, "lblErrorMsg").Text);
                Func<int> pov = () => Enumerable.Range(0, algoSheet.RowCount).Where(r => algoSheet.Cells[r, algoSheet.Columns["AOIB_STRATEGY_ID"].Index].Text == "1").DefaultIfEmpty(-1).First();
                Pump(() => pov() > 0 && algoSheet.Cells[pov(), algoSheet.Columns["AOIB_STATUS"].Index].Text == "SentToAlgo");
                algoSheet.ClearSelection();
                algoSheet.AddSelection(pov(), -1, 1, -1);
                algoSheet.SetActiveCell(pov(), 0);
                typeof(frmAlgoOrderBlotter).GetMethod("mnuModifyAlgo_Click", Any).Invoke(algoBlotter, new object[] { null, EventArgs.Empty });
                creator = mdi.gobjfrmAlgoOrderCreater;
                Assert.Equal("&Modify 700", Find<Button>(creator, "btnCreate").Text + " " + Find<TextBox>(creator, "txtTotalQty").Text);
                Find<TextBox>(creator, "txtTotalQty").Text = "600";
                typeof(frmAlgoOrderCreater).GetMethod("btnCreate_Click", Any).Invoke(creator, new object[] { null, EventArgs.Empty });
                Assert.Equal("Waiting for Response......", Find<Label>(creator, "lblErrorMsg").Text);
                Pump(() => algoSheet.Cells[pov(), algoSheet.Columns["AOIB_QUANTITY"].Index].Text == "600" && algoSheet.Cells[pov(), algoSheet.Columns["AOIB_STATUS"].Index].Text == "SentToAlgo");
            }
            finally
            {
                foreach (var h in handlers) h.Event.RemoveEventHandler(layer, h.Handler);
                clsVariables.gstrAFI = false;
                clsVariables.ExchUserDetail = exchUsers;
                clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq = sliceTimes[0]; clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv = sliceTimes[1];
                clsBALCommon.gobjclsVariable.pro_algopre_twap_endtime = endTimes[0]; clsBALCommon.gobjclsVariable.pro_algopre_pov_endtime = endTimes[1];
                clsVariables.Coll_GetAlgoStrategyName.Clear(); clsVariables.Coll_GetAlgoStrategyId.Clear();
                foreach (var entry in names) clsVariables.Coll_GetAlgoStrategyName[entry.Key] = entry.Value;
                foreach (var entry in ids) clsVariables.Coll_GetAlgoStrategyId[entry.Key] = entry.Value;
                clsVariables.Coll_GetAlgoBoundType.Clear(); clsVariables.Coll_GetAlgoBoundStrategy.Clear();
                foreach (var entry in bound) clsVariables.Coll_GetAlgoBoundType[entry.Key] = entry.Value;
                foreach (var entry in boundStrategies) clsVariables.Coll_GetAlgoBoundStrategy[entry.Key] = entry.Value;
                clsBALCommon.gobjclsVariable.ActiveTheme = theme;
                mdi.gobjfrmAlgoOrderCreater?.Close();
                algoBlotter?.Close();
                mdi.gobjfrmBlotter = null;
                mdi.gobjfrmAlgoOrderCreater = null;
                mdi.gobjfrmAlgoOrderBlotter = null;
                blotter.Dispose();
            }
        }

        // The exchange status strip of the AFI edition keeps its sound menu for a right click on it (its MouseDown shows it
        // there); opening the strip shows no menu (it stood open at the screen's corner over the main window's menus).
        [Fact]
        public void TheStatusStripShowsItsSoundMenuOnlyOnARightClick()
        {
            bool afi = clsVariables.gstrAFI;
            clsVariables.gstrAFI = true;
            frmStatusScreen strip = new frmStatusScreen();
            try
            {
                strip.Show();
                Application.DoEvents();
                ContextMenuStrip menu = (ContextMenuStrip)typeof(frmStatusScreen).GetField("cmsMenuStrip", Any).GetValue(strip);
                Assert.False(menu.Visible);
                Assert.True(menu.Enabled);
            }
            finally
            {
                clsVariables.gstrAFI = afi;
                strip.Close();
            }
        }

        // Pending Orders on a market watch's spread row: the spread selection (Pending) opens the spread order book with the open
        // spread orders; Shift+F2 on a row opens the spread window in modification mode, and a new price difference and quantity
        // modify the order (2136); the other is cancelled (2130). The selection stopped in its load (no case for the PENDING it is opened with, then privileges
        // that nothing filled), and its query read the plain orders' codes and had no sort order, so no book opened.
        [Fact]
        public void TheSpreadBookModifiesOneSpreadOrderAndCancelsTheOther()
        {
            Privilege[] otherPrivileges = clsVariables.structProdPriv;
            clsConstantsEnums.EnumQueries otherQueries = clsBALCommon.gobjclsVariable.Queries;
            clsVariables.UISettings otherTheme = clsBALCommon.gobjclsVariable.ActiveTheme;
            clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" }; // the selection's buttons take its colour
            clsVariables.structProdPriv = new[] { new Privilege { exch = "NSE", TradePriv = true, der_retail_prvl = true } };
            new clsUpdateRequest().ReadFTPFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "SpreadCmbMaster035000.txt"), "SPREAD_CMB_MASTER", "", false);
            try
            {
                foreach (string[] order in new[] { new[] { "10", "500" }, new[] { "12", "1000" } }) // under the spread's last price (15): open
                {
                    frmSpreadOrderEntry entry = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
                    mdi.gobjfrmSpreadOrderEntry = entry;
                    entry.Show(mdi);
                    entry.LoadEvents();
                    Find<ComboBox>(entry, "cboInstrument").Text = Find<ComboBox>(entry, "cboInstrument1").Text = "FUTSTK";
                    foreach (string[] field in new[] { new[] { "txtSecId", "ACME" }, new[] { "txtExpDt", "28/01/2027" }, new[] { "txtSecId1", "ACME" },
                        new[] { "txtExpDt1", "25/02/2027" }, new[] { "txtQty1", order[1] }, new[] { "txtPrice1", order[0] }, new[] { "txtClientId", "C001" }, new[] { "txtCustID", "S1001" } })
                        Type(entry, field[0], field[1]);
                    int count = standIn.Server.Orders.Count;
                    Click(Find<Button>(entry, "btnBuy"));
                    Pump(() => standIn.Server.Orders.Count == count + 1 && Legs("C").Rows.Count == 2 * (count + 1));
                }
                frmPendingOrders book = SpreadBook();
                FarPoint.Win.Spread.SheetView rows = (FarPoint.Win.Spread.SheetView)typeof(frmPendingOrders).GetField("fpBuy_Sheet1", Any).GetValue(book);
                Assert.Equal(2, rows.RowCount);

                Pick(book, rows, standIn.Server.Orders[0].OrderNo);
                typeof(frmPendingOrders).GetMethod("cmdOrderModify_Click", Any).Invoke(book, new object[] { book, EventArgs.Empty });
                frmSpreadOrderEntry modification = mdi.gobjfrmSpreadOrderEntry;
                Assert.Equal("Modify", Find<Button>(modification, "btnBuy").Text);
                // quantity 0, refused by the server; the same window's next Modify sends its own values (it sent the refused
                // request again: its order rows were read under the serial that request had advanced)
                Type(modification, "txtQty1", "0");
                Click(Find<Button>(modification, "btnBuy"));
                Pump(() => Find<Label>(modification, "lblErrMsg").Text.Contains("not modified"));
                Type(modification, "txtQty1", "700");
                Type(modification, "txtPrice1", "12");
                Click(Find<Button>(modification, "btnBuy"));
                Pump(() => Legs("C").Rows.Cast<DataRow>().Count(r => r["ORD_TRANS_CODE"].ToString() == "2136") == 2);
                Assert.Equal(new[] { "700 12" }, Legs("C").Rows.Cast<DataRow>().Where(r => r["ORD_TRANS_CODE"].ToString() == "2136")
                    .Select(r => r["ORD_QTY_ORIGINAL"] + " " + r["ORD_SPREAD_PRICE_DIFF"]).Distinct());
                // the book's Refresh enables its buttons again (its column lists missing, it stopped before them)
                typeof(frmPendingOrders).GetMethod("cmdRefresh_Click", Any).Invoke(book, new object[] { book, EventArgs.Empty });
                Assert.True(Find<Panel>(book, "pnlButtons").Enabled);
                // the cancellation the book's Bulk Cancel (Shift+F1) sends for the other order's row (both legs at serial 1), Yes
                System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
                yes.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")?.PerformClick();
                };
                yes.Start();
                mdi.SendSpreadOrderCancellation("D", standIn.Server.Orders[1].OrderNo, 1, 1, "FUTSTK", "", "", "RL");
                yes.Dispose();
                Pump(() => Legs("D").Rows.Count == 2);
                Assert.Equal(standIn.Server.Orders[1].OrderNo.ToString(), Legs("D").Rows[0]["ORD_ORDER_NO"].ToString());
            }
            finally
            {
                clsVariables.structProdPriv = otherPrivileges;
                clsBALCommon.gobjclsVariable.ActiveTheme = otherTheme;
                clsBALCommon.gobjclsVariable.Queries = otherQueries;
                clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = false;
                clsBALCommon.gobjclsVariable.isPendingModify = clsVariables.gbModCanBuy = clsVariables.gbModCanSELL = false; // as the book's Modify left them
                mdi.gobjfrmPendingOrder = null;
                mdi._objfrmSpreadClientQuery = null;
                mdi.gobjfrmSpreadOrderEntry = null;
            }
        }

        // A spread order trades when its price difference crosses the spread's last price (the legs' last prices, Feb 2475 less
        // Jan 2460): one at 10 stays open; modified from the spread book to 20 it trades, each leg a trade (2222) of its own,
        // which DbUpdate books (the stand-in had no last price for a spread, so no spread order ever traded); the spread
        // Previous Trades book then lists both legs' trades, as PRO: the window modifies C001's (an internet client's) order
        // as an own-account one, under "Dealer", the name that the books read (it sent "Dealing", which none read); and the
        // PRO net position lists both legs (its views name the own account's trades PRO, as its PRO filter reads them).
        [Fact]
        public void ASpreadOrderModifiedToCrossTheSpreadsLastPriceTradesBothLegsAndTheSpreadTradeBookListsThem()
        {
            Privilege[] otherPrivileges = clsVariables.structProdPriv;
            clsConstantsEnums.EnumQueries otherQueries = clsBALCommon.gobjclsVariable.Queries;
            clsVariables.UISettings otherTheme = clsBALCommon.gobjclsVariable.ActiveTheme;
            clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" };
            clsVariables.structProdPriv = new[] { new Privilege { exch = "NSE", TradePriv = true, der_retail_prvl = true } };
            new clsUpdateRequest().ReadFTPFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "SpreadCmbMaster035000.txt"), "SPREAD_CMB_MASTER", "", false);
            try
            {
                frmSpreadOrderEntry entry = new frmSpreadOrderEntry(layer) { Owner = mdi, OrderSide = clsConstantsEnums.EnumOrderSide.BOTH };
                mdi.gobjfrmSpreadOrderEntry = entry;
                entry.Show(mdi);
                entry.LoadEvents();
                Find<ComboBox>(entry, "cboInstrument").Text = Find<ComboBox>(entry, "cboInstrument1").Text = "FUTSTK";
                foreach (string[] field in new[] { new[] { "txtSecId", "ACME" }, new[] { "txtExpDt", "28/01/2027" }, new[] { "txtSecId1", "ACME" },
                    new[] { "txtExpDt1", "25/02/2027" }, new[] { "txtQty1", "500" }, new[] { "txtPrice1", "10" }, new[] { "txtClientId", "C001" }, new[] { "txtCustID", "S1001" } })
                    Type(entry, field[0], field[1]);
                Click(Find<Button>(entry, "btnBuy"));
                Pump(() => Legs("C").Rows.Count == 2);
                Assert.Equal(0, Legs("T").Rows.Count);

                frmPendingOrders book = SpreadBook();
                Pick(book, (FarPoint.Win.Spread.SheetView)typeof(frmPendingOrders).GetField("fpBuy_Sheet1", Any).GetValue(book), standIn.Server.Orders[0].OrderNo);
                typeof(frmPendingOrders).GetMethod("cmdOrderModify_Click", Any).Invoke(book, new object[] { book, EventArgs.Empty });
                Type(mdi.gobjfrmSpreadOrderEntry, "txtPrice1", "20");
                Click(Find<Button>(mdi.gobjfrmSpreadOrderEntry, "btnBuy"));
                Pump(() => Legs("T").Rows.Count == 2 && clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_DRV_ORDERS").Rows.Count == 0);
                Assert.Equal(new[] { "ACME27FEBFUT B 500 2480", "ACME27JANFUT S 500 2460" }, Legs("T").Rows.Cast<DataRow>()
                    .Select(r => r["ORD_SEM_SMST_SECURITY_ID"] + " " + r["ORD_BUY_SELL_IND"] + " " + r["ORD_TRD_TRADE_QTY"] + " " + r["ORD_TRD_TRADE_PRICE"]).OrderBy(r => r));
                Assert.Equal(0, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_DRV_ORDERS").Rows.Count);

                // Previous Trades on the spread row: the selection (PreviousTrades; its load and its result read TrdPrcsng and
                // enmQueryBulkPreviousTrades, which had values of their own: no list filled, no book opened), FUTSTK, all, Ok
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PreviousTrades;
                frmSpreadClientQuery selection = new frmSpreadClientQuery { Owner = mdi };
                mdi._objfrmSpreadClientQuery = selection;
                selection.Show();
                Find<ComboBox>(selection, "cboInstrument").SelectedItem = "FUTSTK";
                Find<ComboBox>(selection, "cboProCli").SelectedItem = "ALL";
                Find<ComboBox>(selection, "cboOms").SelectedItem = "ALL";
                Click(Find<Button>(selection, "btnOk"));
                Pump(() => mdi.gobjfrmPreviousTrades != null && mdi.gobjfrmPreviousTrades.Visible);
                Assert.Equal(new[] { "500", "500" }, new[] { "txtBuyQty", "txtSellQty" }.Select(box => Find<TextBox>(mdi.gobjfrmPreviousTrades, box).Text));
                // Under the shipped PreviousTrades list (the plain book's columns), each column shows the field it names.
                FarPoint.Win.Spread.SheetView buys = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPreviousTrades, "fpSpreadBuy").ActiveSheet;
                Assert.Equal("2480 500 PRO", string.Join(" ", new[] { "Trade Price", "Trade Qty", "Client ID" }.Select(h => buys.Cells[0, Enumerable.Range(0, buys.ColumnCount).First(c => buys.ColumnHeader.Cells[0, c].Text == h)].Text)));
                Assert.Equal(new[] { "-500 PRO", "500 PRO" }, NetPosition("PRO"));
            }
            finally
            {
                mdi.gobjfrmPreviousTrades?.Close();
                mdi.gobjfrmPreviousTrades = null;
                clsVariables.structProdPriv = otherPrivileges;
                clsBALCommon.gobjclsVariable.ActiveTheme = otherTheme;
                clsBALCommon.gobjclsVariable.Queries = otherQueries;
                clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = false;
                clsBALCommon.gobjclsVariable.isPendingModify = clsVariables.gbModCanBuy = clsVariables.gbModCanSELL = false;
                mdi.gobjfrmPendingOrder = null;
                mdi._objfrmSpreadClientQuery = null;
                mdi.gobjfrmSpreadOrderEntry = null;
            }
        }

        // The spread selection's Status: Off-Market lists the order states of the off-market book (Queued, no Transit nor
        // Frozen) and queries the remote client data (the combo's change handler was not attached: the online list stayed).
        [Fact]
        public void TheSpreadSelectionsOffMarketStatusListsTheOffMarketOrderStates()
        {
            clsConstantsEnums.EnumQueries otherQueries = clsBALCommon.gobjclsVariable.Queries;
            Privilege[] otherPrivileges = clsVariables.structProdPriv;
            clsVariables.UISettings otherTheme = clsBALCommon.gobjclsVariable.ActiveTheme;
            bool otherRemote = clsVariables.gbRemoteFlag, otherOnline = clsBALCommon.gobjclsVariable.gbOnlineOrders; // as Remote and Off-Market set them
            clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" };
            clsVariables.structProdPriv = new[] { new Privilege { exch = "NSE", TradePriv = true, der_retail_prvl = true } };
            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PENDING;
            frmSpreadClientQuery selection = new frmSpreadClientQuery { Owner = mdi };
            mdi._objfrmSpreadClientQuery = selection;
            try
            {
                selection.Show();
                Find<ComboBox>(selection, "cboStatus").SelectedItem = "Off-Market";
                ComboBox states = Find<ComboBox>(selection, "cboOrderStatus");
                Assert.Equal("Pending Queued Modified Cancelled Expired Returned ALL", string.Join(" ", states.Items.Cast<object>()));
                Assert.Equal("Remote", Find<ComboBox>(selection, "cboClientType").Text);
            }
            finally
            {
                selection.Close();
                mdi._objfrmSpreadClientQuery = null;
                clsBALCommon.gobjclsVariable.Queries = otherQueries;
                clsVariables.structProdPriv = otherPrivileges;
                clsBALCommon.gobjclsVariable.ActiveTheme = otherTheme;
                clsVariables.gbRemoteFlag = otherRemote;
                clsBALCommon.gobjclsVariable.gbOnlineOrders = otherOnline;
            }
        }

        // Pending Orders on a spread row (the main window opens the spread selection with PENDING), FUTSTK, all clients and
        // orders, Ok: the spread order book.
        static frmPendingOrders SpreadBook()
        {
            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PENDING;
            frmSpreadClientQuery selection = new frmSpreadClientQuery { Owner = mdi };
            mdi._objfrmSpreadClientQuery = selection;
            selection.Show();
            Find<ComboBox>(selection, "cboInstrument").SelectedItem = "FUTSTK";
            Find<ComboBox>(selection, "cboProCli").SelectedItem = "ALL";
            Find<ComboBox>(selection, "cboOms").SelectedItem = "ALL"; // the OMS choice (shown in the AFI edition); its first, OMS, lists only OMS orders
            frmPendingOrders before = mdi.gobjfrmPendingOrder;
            Click(Find<Button>(selection, "btnOk"));
            Pump(() => mdi.gobjfrmPendingOrder != null && mdi.gobjfrmPendingOrder != before && mdi.gobjfrmPendingOrder.Visible);
            return mdi.gobjfrmPendingOrder;
        }

        // Queries > Net Position (segment DRV, FUTSTK, the Pro/Cli given, no client), from a main window up with a window of its
        // own active, as the menu needs (disposed after): each row's net quantity and client.
        string[] NetPosition(string proCli)
        {
            frmMDI shown = new frmMDI();
            shown.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), shown, "frmMDI_Load");
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(shown, layer);
            typeof(frmMDI).GetField("mobjBcastSocketLayer", Any).SetValue(shown, System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer)));
            clsMain.gobjFrmMdi = shown;
            try
            {
                shown.Show();
                Form child = new Form { MdiParent = shown };
                child.Show();
                Pump(() => shown.ActiveMdiChild == child);
                shown.OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                Find<ComboBox>(shown._objfrmClientQuery, "cboSegment").SelectedItem = "DRV";
                Find<ComboBox>(shown._objfrmClientQuery, "cboInstrument").Text = "FUTSTK";
                Find<ComboBox>(shown._objfrmClientQuery, "cboProCli").SelectedItem = proCli;
                Click(Find<Button>(shown._objfrmClientQuery, "btnOk"));
                Pump(() => shown.gobjfrmNetPosition != null && shown.gobjfrmNetPosition.Visible);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(shown.gobjfrmNetPosition, "fpNetPosition").ActiveSheet;
                return Enumerable.Range(0, sheet.NonEmptyRowCount).Select(r => sheet.Cells[r, sheet.Columns["NETQTY"].Index].Text + " "
                    + sheet.Cells[r, sheet.Columns["ORD_CLIENT_ID"].Index].Text).OrderBy(r => r, StringComparer.Ordinal).ToArray();
            }
            finally
            {
                shown.gobjfrmNetPosition?.Close();
                shown.Dispose();
                clsMain.gobjFrmMdi = mdi;
            }
        }

        static DataTable Legs(string status) => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from DRV_ORDERS where ORD_STATUS = '" + status + "' order by ORD_SERIAL_NO");

        // The book's row of an order, active and selected as a click leaves it, in the buy grid.
        static void Pick(frmPendingOrders book, FarPoint.Win.Spread.SheetView rows, long orderNo)
        {
            int row = Enumerable.Range(0, rows.RowCount).Single(r => Convert.ToInt64(rows.Cells[r, rows.Columns["ORD_ORDER_NO"].Index].Value) == orderNo);
            rows.SetActiveCell(row, 0);
            rows.ClearSelection();
            rows.AddSelection(row, 0, 1, rows.ColumnCount);
            typeof(frmPendingOrders).GetField("buyGridSelected", Any).SetValue(book, true);
            typeof(frmPendingOrders).GetField("sellGridSelected", Any).SetValue(book, false);
        }

        [Fact]
        public void APortfolioOrderAddedToPortfolioBulkOrderEntryReachesItsGrid()
        {
            // The portfolio's add asks the stand-in for the security's last price and issue size (-20243) on a worker
            // thread, then shows the saved rows.
            string settings = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath, exch = clsBALCommon.gobjclsVariable.LoginExch, segment = clsBALCommon.gobjclsVariable.LoginSegment;
            clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            try
            {
                clsBALCommon.gobjclsLogin.SetORSConnectionParameter("NSE", "E"); // as the logon sets it
                mdi.OpenPortfolioBulkOrderEntry("NSE", "B");
                frmBulkOrderEntry bulk = mdi.gobjfrmBulkOrderEntry;
                Click(Find<Button>(bulk, "btnAdd"));
                frmOrderEntry form = mdi.gobjfrmOrderEntry;
                Type(form, "txtSecId", "ACME");
                Type(form, "txtPrice", "2460");
                Type(form, "txtQty", "7");
                Type(form, "txtClientId", "C001");
                Click(Find<Button>(form, "btnBuy"));
                FarPoint.Win.Spread.FpSpread grid = (FarPoint.Win.Spread.FpSpread)bulk.Controls.Find("fpsBulkOrder", true).Single();
                Pump(() => grid.ActiveSheet.NonEmptyRowCount == 1);
                Assert.Equal("ACME", grid.ActiveSheet.Cells[0, grid.ActiveSheet.Columns["Symbol"].Index].Text);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = settings;
                clsBALCommon.gobjclsVariable.viewPortfolioOrders = clsBALCommon.gobjclsVariable.addmodifyportfolio = false;
                clsBALCommon.gobjclsLogin.SetORSConnectionParameter(exch, segment);
            }
        }

        // The algo window's BSE quantity left with it and the total empty: NSE gets 0 and the message says so (the trim of
        // the empty text threw out of the Leave handler).
        [Fact]
        public void TheAlgoWindowsEmptyBseQuantityCanBeLeft()
        {
            using (frmAlgoOrderCreater creator = new frmAlgoOrderCreater())
            {
                typeof(frmAlgoOrderCreater).GetMethod("txtBSEQty_Leave", Any).Invoke(creator, new object[] { null, EventArgs.Empty });
                Assert.Equal("0 NSE Qty cannot be 0", Find<TextBox>(creator, "txtNSEQty").Text + " " + Find<Label>(creator, "lblErrorMsg").Text);
            }
        }

        // The roll-over's Sell total left at the whole open interest, 130 with lots of 50 on both legs: it goes down to whole
        // lots, 100, within the interest, and Buy gets the same (it was rounded up to 150, and Buy kept 130).
        [Fact]
        public void TheRollOversSellTotalStaysWithinTheOpenInterest()
        {
            using (frmAlgoCashFutureArbitrage form = new frmAlgoCashFutureArbitrage(layer))
            {
                // as the roll-over's start leaves them for legs of equal lots: the lot sizes, both legs' open interest
                foreach (string field in new[] { "ldMktLotSizeBuy", "ldMktLotSizeSell", "RO_OIRemainQtyBuy", "RO_OIRemainQtySell" })
                    typeof(frmAlgoCashFutureArbitrage).GetField(field, Any).SetValue(form, field.StartsWith("ld") ? 50d : 130d);
                Find<TextBox>(form, "txtROTotalQtySell").Text = "130";
                typeof(frmAlgoCashFutureArbitrage).GetMethod("txtROTotalQtySell_Leave", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal("100 100", Find<TextBox>(form, "txtROTotalQtySell").Text + " " + Find<TextBox>(form, "txtROTotalQtyBuy").Text);
            }
        }

        // A saved roll-over, as its Create writes it (the two parameter strings of 250 characters, read as one): recreated
        // and restored for a modify, the cap value comes from QCV, 500 (field 22), and the roll-over time from UCT (field
        // 18, which both read for the cap as well, so the box showed True).
        [Fact]
        public void ARollOversSavedCapValueAndRollOverTimeComeBack()
        {
            string saved = ("847=7\u0001848=SymSet:NSEDRV;SymType:2;Side:B;TPDType:Yield(BPS);TPDVal:1.5;StHr:09;StMn:20;StSc:00;EnHr:15;"
                + "EnMn:10;EnSc:00;Qty1:100;QCF:Absolute;ASet:Reactive;ASetVal:;MxDQ1:50;MxDQ2:50;DTE:28;UCT:True;CMMn:20;CMSc:00;CMHr:09;").PadRight(250)
                + "QCV:500;StPD:False;CMFlg:True;AlgoPr:True;Lot1:50;MnPD:0.5;MI:5;RfPrc:2;Tick:0.05;FctLot:100;Lot2:50;FzLot:36;Qty2:100;"
                + "SymSet2:NSEDRV;WT:10;RT:2;MP:1;CompId:";
            using (frmAlgoCashFutureArbitrage form = new frmAlgoCashFutureArbitrage(layer))
            {
                typeof(frmAlgoCashFutureArbitrage).GetField("MultiLegStrategyType", Any).SetValue(form, "ROLLOVER");
                typeof(frmAlgoCashFutureArbitrage).GetField("lsParameter", Any).SetValue(form, saved);
                form.SetAlgoRecreateFormControls();
                Assert.Equal("500 True", Find<TextBox>(form, "txtROCapValue").Text + " " + Find<CheckBox>(form, "chkRollOverTime").Checked);
                Find<TextBox>(form, "txtROCapValue").Text = "";
                Find<CheckBox>(form, "chkRollOverTime").Checked = false;
                form.SetAlgoFormControls(false);
                Assert.Equal("500 True", Find<TextBox>(form, "txtROCapValue").Text + " " + Find<CheckBox>(form, "chkRollOverTime").Checked);
            }
        }
    }
}
