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
    // Orders from the order screens as the main window opens them, through its socket layer logged on to the stand-in
    // order server: the stand-in's replies and its exchange pushes, and what the program makes of them (the order book,
    // the trade book and the net position in the user's database).
    [Collection("Part011")]
    public class Part011_Orders_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        // One window a thread: xunit runs the tests on pool threads, and the window's Invoke waits for the thread that made it.
        [ThreadStatic]
        static frmMDI mdi;
        readonly StandIn standIn = new StandIn();
        readonly clsSocketLayer layer = new clsSocketLayer();
        readonly List<string> boxes = new List<string>();
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
        // The main window and active window the other test classes find (a window of another thread would take every Invoke): put back.
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_Orders_Tests()
        {
            if (mdi == null)
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                mdi = new frmMDI();
            }
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            // The start's culture: the application's date format (day first), as InitializeTWSApplication sets it.
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null);
            string dir = Path.Combine(Path.GetTempPath(), "p011o" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            // As the logon leaves it: DbUpdate commits each reply's writes and starts the next transaction.
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            Masters(dir);
            // The user the logon leaves behind, logged on to the stand-in's relay by the main window's socket layer.
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gstrEntityID = "1001";
            clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
            // The product codes (clsConstantsEnums holds them once the logon has run).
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
            mdi.gobjfrmSpreadOrderEntry = null;
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
        }

        // The masters the logon downloads (the stand-in's files, through the logon's loaders), as the logon keeps
        // them in memory.
        static void Masters(string dir)
        {
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            foreach (string file in new[] { "EquSecurityMaster.txt", "DrvSecurityMaster.txt" })
                clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, file), "SECURITY_EXCH_MAP");
            // As the download leaves them: their closing line dropped.
            foreach (string[] master in new[] { new[] { "ClientMaster", "CLIENT_MASTER" }, new[] { "StockExchMaster", "STOCK_EXCH_MASTER" },
                new[] { "EquBookTypeMaster", "EQUITY_BOOK_TYPE_MASTER" }, new[] { "DrvBookTypeMaster", "DRV_BOOK_TYPE_MASTER" },
                new[] { "OfbSecurityMaster", "OFB_SECURITY_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                string file = Path.Combine(dir, master[0] + ".txt");
                File.WriteAllLines(file, lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(file, master[1]);
            }
            File.Copy(Path.Combine(ftp, "InstrumentMaster.txt"), Path.Combine(dir, "InstrumentMaster.txt"));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "InstrumentMaster.txt"), "INSTRUMENT_MASTER");
            clsLogin.GetExchMasterData();
            clsLogin.GetSemMasterData();
            clsLogin.GetClientMaster();
            clsLogin.GetEqBookTypeMasterData();
            clsLogin.GetDrvBookTypeMasterData();
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters(); // the instruments' segments, as the logon ends
            clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
        }

        static void Sql(string sql)
        {
            object[] none = null;
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("", sql, ref none);
        }

        static DataTable Query(string sql) => clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);

        // Runs the window loop until the condition holds (ten seconds at most); message boxes shown meanwhile are
        // noted and closed.
        void Pump(Func<bool> done)
        {
            // A box that a window's timer shows is modal inside DoEvents: this timer's ticks close it there.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                closer.Tick += (s, e) => CloseBoxes();
                closer.Start();
                for (int i = 0; i < 1000 && !done(); i++, Thread.Sleep(10)) Application.DoEvents();
            }
            Assert.True(done(), string.Join(" / ", boxes));
        }

        void CloseBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                box.Close();
            }
        }

        // Runs an action that may show modal message boxes: they are noted and closed meanwhile.
        void Meanwhile(Action action)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => CloseBoxes();
                timer.Start();
                action();
            }
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        static void Type(Form form, string box, string text)
        {
            TextBox field = Find<TextBox>(form, box);
            field.Text = text;
            typeof(Control).GetMethod("OnLeave", Any).Invoke(field, new object[] { EventArgs.Empty });
        }

        // An equity order from the order entry window (F1/F2), as a user types it.
        frmOrderEntry EquityOrder(clsConstantsEnums.EnumOrderSide side, string security, string price, string quantity, string client = "C001", string product = null)
        {
            mdi.ShowOrderEntry("E", "NSE", "EQUITY", frmMDI.EnumLoadUnload.Load, side);
            frmOrderEntry form = mdi.gobjfrmOrderEntry;
            if (product != null) Find<ComboBox>(form, "cboProduct").Text = product;
            Type(form, "txtSecId", security);
            Type(form, "txtPrice", price);
            Type(form, "txtQty", quantity);
            Type(form, "txtClientId", client);
            Click(Find<Button>(form, "btnBuy"));
            return form;
        }

        [Fact]
        public void AnEquityOrderThatCrossesTheLastPriceIsConfirmedAndTradedIntoTheBooks()
        {
            frmOrderEntry form = EquityOrder(clsConstantsEnums.EnumOrderSide.Buy, "ACME", "2460", "10");
            Pump(() => Query("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count > 0);
            OrderServer.Order order = standIn.Server.Orders.Single();
            Assert.Equal('T', order.Status);
            DataRow trade = Query("select * from ORDERS where ORD_STATUS = 'T'").Rows[0];
            Assert.Equal(10L, trade["ORD_TRADE_QTY"]);
            Assert.Equal(2460.0, trade["ORD_TRADE_PRICE"]);
            Assert.False(form.Visible);
        }

        [Fact]
        public void AFuturesOrderIsAnsweredToItsWindowAndTradedIntoTheDerivativeBook()
        {
            // The trade's refresh of the books comes at the end of its write (an empty statement batch there threw).
            bool tradeRefreshed = false;
            UpdateSelOrders refreshed = parameters => tradeRefreshed |= parameters.isTradesOrConfimation && parameters.Segment == "D";
            DbUpdate.UpdatedSelOrders += refreshed;
            mdi.ShowOrderEntry("D", "NSE", "FUTSTK", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntryDrv form = mdi.gobjfrmOrderEntryDrv;
            Type(form, "txtSecId", "ACME");
            Type(form, "txtExpDt", "28/01/2027");
            Type(form, "txtPrice", "2465");
            Type(form, "txtQty", "500");
            Type(form, "txtClientId", "C001");
            Click(Find<Button>(form, "btnBuy"));
            Pump(() => Query("select * from DRV_ORDERS where ORD_STATUS = 'T'").Rows.Count > 0 && !form.Visible);
            DataRow trade = Query("select * from DRV_ORDERS where ORD_STATUS = 'T'").Rows[0];
            Assert.Equal(500L, trade["ORD_TRD_TRADE_QTY"]);
            Assert.Equal(2465.0, trade["ORD_TRD_TRADE_PRICE"]);
            Pump(() => tradeRefreshed);
            DbUpdate.UpdatedSelOrders -= refreshed;
        }
        // The reply to a derivative order carries its one-character flags, which its "ORDER SENT" message shows (a NUL
        // there ended the message's SQL text, so Messages never held it).
        [Fact]
        public void AnOpenFuturesOrdersSentMessageIsKeptInTheMessages()
        {
            mdi.ShowOrderEntry("D", "NSE", "FUTSTK", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntryDrv form = mdi.gobjfrmOrderEntryDrv;
            Type(form, "txtSecId", "ACME");
            Type(form, "txtExpDt", "28/01/2027");
            Type(form, "txtPrice", "2400");
            Type(form, "txtQty", "500");
            Type(form, "txtClientId", "C001");
            Click(Find<Button>(form, "btnBuy"));
            string order = null;
            Pump(() => (order = standIn.Server.Orders.FirstOrDefault()?.OrderNo.ToString()) != null
                && clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg("select * from SYSTEM_MESSAGES").Rows.Cast<DataRow>()
                    .Any(r => r["SM_GENERAL_MESG"].ToString().StartsWith("ORDER SENT TO NSE Internal Order number :" + order)));
        }

        [Fact]
        public void ACalendarSpreadIsAnsweredToItsWindowAndConfirmedOpen()
        {
            // As the main window's spread menu opens it.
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
            Type(form, "txtPrice1", "15");
            Type(form, "txtClientId", "C001");
            Type(form, "txtCustID", "S1001");
            Click(Find<Button>(form, "btnBuy"));
            Pump(() => standIn.Server.Orders.Count == 1 && !form.Visible);
            Assert.Equal('O', standIn.Server.Orders[0].Status);
            Assert.Equal(15, standIn.Server.Orders[0].Price);
        }
        [Fact]
        public void AnOrderOutsideTheExchangesPriceBandIsRefusedWithTheServersText()
        {
            // The pointer that Xvfb leaves at the screen's centre lies on the message label, whose MouseMove clears it.
            System.Drawing.Point pointer = Cursor.Position;
            Cursor.Position = System.Drawing.Point.Empty;
            try
            {
                frmOrderEntry form = EquityOrder(clsConstantsEnums.EnumOrderSide.Buy, "ACME", "100", "5");
                Pump(() => Find<Label>(form, "lblErrMsg").Text.Contains("outside the price band"));
            }
            finally
            {
                Cursor.Position = pointer;
            }
            Assert.Empty(standIn.Server.Orders);
            Assert.Equal(0, Query("select * from ORDERS").Rows.Count);
        }

        [Fact]
        public void AnOpenOrderIsCheckedModifiedIntoATradeAndAnotherCancelled()
        {
            EquityOrder(clsConstantsEnums.EnumOrderSide.Buy, "ACME", "2400", "5");
            Pump(() => Query("select * from ORDERS").Rows.Count == 1);
            EquityOrder(clsConstantsEnums.EnumOrderSide.Buy, "ACME", "2410", "3");
            Pump(() => Query("select * from ORDERS").Rows.Count == 2);
            long first = standIn.Server.Orders[0].OrderNo, second = standIn.Server.Orders[1].OrderNo;

            // The pending order book's modification: the order window with the order's terms, a new price.
            mdi.ShowOrderEntry("E", "NSE", "EQUITY", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntry form = mdi.gobjfrmOrderEntry;
            form.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
            form.mobjOrder.OrderNo = first;
            form.mobjOrder.SerialNo = 2;
            form.PopulateOrderData(new OrderSnapshot { exch = "NSE", buySell = "B", securityId = "ACME", instrument = "EQUITY", book = "RL", ordType = "DAY",
                price = "2400", quantity = "5", clientId = "C001", proCli = "CLI", product = "CASH" });
            Type(form, "txtPrice", "2455");
            Click(Find<Button>(form, "btnBuy"));
            Pump(() => Query("select * from ORDERS where ORD_ORDER_NO = " + first + " and ORD_STATUS = 'T'").Rows.Count == 1);
            Assert.Equal(2455.0, standIn.Server.Orders[0].Price);

            // The book's cancellation (as the bulk modify/cancel window sends it, without asking).
            clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
            try
            {
                mdi.SendOrderCancellation("E", second, 1);
                Pump(() => standIn.Server.Orders[1].Status == 'C' && Query("select * from ORDERS where ORD_ORDER_NO = " + second).Rows.Count == 2);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
            }
        }
        [Fact]
        public void ARemoteClientIsValidatedWithTheServerAndItsOrderCheckedBeforeItsModification()
        {
            // Another dealer's client, as the remote client master holds it (no exchange client id known here).
            Sql("insert into REMOTE_CLIENT_MASTER select * from CLIENT_MASTER where CM_ENTITY_ID = 'C003'");
            Sql("update REMOTE_CLIENT_MASTER set CM_ENTITY_ID = 'R001', CM_CONTROLLER_ID = '1002', EM_EXCH_CLIENT_ID = '' where CM_ENTITY_ID = 'C003'");
            Meanwhile(() => EquityOrder(clsConstantsEnums.EnumOrderSide.Buy, "ACME", "2400", "5", "R001"));
            Pump(() => Query("select * from ORDERS").Rows.Count == 1);
            Assert.Contains(boxes, b => b.Contains("mapped under the Dealer 1002"));

            // Its modification is checked with the server first (-20266, the open order's terms in -6693).
            mdi.ShowOrderEntry("E", "NSE", "EQUITY", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntry form = mdi.gobjfrmOrderEntry;
            form.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
            form.mobjOrder.OrderNo = standIn.Server.Orders[0].OrderNo;
            form.mobjOrder.SerialNo = 2;
            form.PopulateOrderData(new OrderSnapshot { exch = "NSE", buySell = "B", securityId = "ACME", instrument = "EQUITY", book = "RL", ordType = "DAY",
                price = "2400", quantity = "5", clientId = "R001", proCli = "CLI", product = "CASH" });
            Type(form, "txtQty", "7");
            Meanwhile(() => Click(Find<Button>(form, "btnBuy")));
            Pump(() => Query("select * from ORDERS where ORD_SERIAL_NO = 2").Rows.Count == 1);
            Assert.Equal(7, standIn.Server.Orders[0].Quantity);
        }

        // The statics and the login's and variables' fields that a step of the logon sets: kept, then put back.
        static Action Keep()
        {
            List<Action> back = new List<Action>();
            foreach (object o in new object[] { null, clsBALCommon.gobjclsLogin, clsBALCommon.gobjclsVariable })
                foreach (FieldInfo f in (o == null ? typeof(clsVariables) : o.GetType()).GetFields(Any & ~(o == null ? BindingFlags.Instance : BindingFlags.Static)).Where(f => !f.IsInitOnly && !f.IsLiteral))
                {
                    object value = f.GetValue(o);
                    back.Add(() => f.SetValue(o, value));
                }
            return () => back.ForEach(a => a());
        }

        // A timer (not started) that answers OK to each message box and keeps its text.
        System.Windows.Forms.Timer OkToBoxes()
        {
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 };
            ok.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick();
                }
            };
            return ok;
        }

        static bool Shown(string menu) => ((ToolStripMenuItem)typeof(frmMDI).GetField(menu, Any).GetValue(mdi)).Available;

        [Fact]
        public void TheLogonsFunctionPrivilegesShowTheDealersBasketMenus()
        {
            Action putBack = Keep();
            try
            {
                // The login server's reply as the logon reads it, with basket trading and algo privilege among its function privileges.
                LOGON_RESPONSE reply = (LOGON_RESPONSE)clsVariables.RawDeserialize(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(LOGON_RESPONSE))], 0, typeof(LOGON_RESPONSE));
                reply.FuncPrivFlags = (short)(1 << (int)clsConstantsEnums.FUNC_PRIVS.fpBasketTrading | 1 << (int)clsConstantsEnums.FUNC_PRIVS.fpAlgoPrivilege);
                typeof(clsLogin).GetMethod("SetGlobalValues", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { reply });
                Assert.True(clsBALCommon.gobjclsLogin.gbAlgoPrivilege);
                clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
                // The main window's menus for a trader ('T'): the dealer's edition (AFI) and the retail one.
                mdi.ShowMenus(false, clsConstantsEnums.RetailLoginType.TRADER);
                Assert.True(Shown("mnuCreateBasket") && Shown("mnuBasketOrderEntry") && Shown("mnuBasketBackOut"));
                mdi.ShowMenus(true, clsConstantsEnums.RetailLoginType.TRADER);
                Assert.False(Shown("mnuBasketOrderEntry"));
            }
            finally
            {
                putBack();
            }
        }

        [Fact]
        public void AClientLoginCompletedByItsDetailsBankAndDpRepliesShowsTheClientLoginsMenusWithCoverOrder()
        {
            Action putBack = Keep();
            string authText = mdi.GetCliAuthMenuText(), title = mdi.Text;
            try
            {
                mdi.ShowMenus(true, clsConstantsEnums.RetailLoginType.TRADER);
                Assert.False(Shown("mnuCoverOrder"));
                // An authenticated client whose details, bank and DP accounts are in (the flags their replies set).
                clsVariables.gstrClientId = "C001";
                clsVariables.gblnOWSCliDetDone = clsVariables.gblnOWSCliBankDone = clsVariables.gblnOWSCliDPDone = true;
                typeof(frmMDI).GetMethod("OWSDetailsReceived", Any).Invoke(mdi, null);
                Assert.True(clsVariables.gblnOperatorClient);
                Assert.Equal("&Client Logoff", mdi.GetCliAuthMenuText());
                Assert.True(Shown("mnuCoverOrder"));
            }
            finally
            {
                mdi.SetCliAuthMenuText(authText);
                mdi.Text = title;
                putBack();
            }
        }

        [Fact]
        public void AnOfferToBuyApplicationShowsInTheOfferBook()
        {
            layer.TC_INT_BUYBACK_ORDER_RESP_RespReceived += mdi.mobjSocketLayer_OfferQueryResponse;
            DateTime cmDate = clsBALCommon.gobjclsLogin.CurrentCmDate;
            clsBALCommon.gobjclsLogin.CurrentCmDate = new DateTime(2026, 12, 15); // within the offer's days
            try
            {
                // Otb Place Order: the offer, the client, the quantity, Submit.
                mdi.GetType().GetMethod("mnuOtbPlaceOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmOfferToBuyOrderEntry entry = mdi.gobjfrmOfferToBuyOrderEntry;
                Click(Find<Button>(entry, "btnProceed"));
                Find<TextBox>(entry, "txtClientId").Text = "C001";
                Find<TextBox>(entry, "txtOfferQty").Text = "20";
                typeof(frmOfferToBuyOrderEntry).GetMethod("SendOfferRequest", Any).Invoke(entry, null);
                Pump(() => standIn.Server.Orders.Count == 1);

                // Otb Order Book: the client's applications.
                mdi.GetType().GetMethod("mnuOtbOrderBook_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                Find<TextBox>(mdi.gobjfrmOfferToBuyQuery, "txtClient").Text = "C001";
                Click(Find<Button>(mdi.gobjfrmOfferToBuyQuery, "btnoK"));
                Pump(() => mdi.gobjfrmOfferToBuyOrderBook != null && mdi.gobjfrmOfferToBuyOrderBook.Visible);
                DataTable book = clsVariables.tableOfferRecords;
                Assert.Equal(1, book.Rows.Count);
                Assert.Equal("C001", book.Rows[0]["Client_Id"]);
                Assert.Equal("20", book.Rows[0]["OfferedQty"]);
                Assert.Equal(1, mdi.gobjfrmOfferToBuyOrderBook.fpSprOTBBook_Sheet1.RowCount);
            }
            finally
            {
                layer.TC_INT_BUYBACK_ORDER_RESP_RespReceived -= mdi.mobjSocketLayer_OfferQueryResponse;
                clsBALCommon.gobjclsLogin.CurrentCmDate = cmDate;
                mdi.gobjfrmOfferToBuyOrderEntry = null;
                mdi.gobjfrmOfferToBuyQuery = null;
                mdi.gobjfrmOfferToBuyOrderBook = null;
                clsVariables.isOTBBookLoaded = clsVariables.isOTBQueryLoaded = false;
            }
        }

        // A speedex operator ('W', the client login's user) holds the offered shares at the DP servlet and the application
        // goes out: Hold names the operator's terminal (OPERATOR_SPEEDEX_TERMINAL, which nothing set: Hold threw on it).
        [Fact]
        public void AnOperatorsOfferToBuyHoldsTheSharesAndSendsTheApplication()
        {
            Action putBack = Keep();
            try
            {
                clsBALCommon.gobjclsLogin.CurrentCmDate = new DateTime(2026, 12, 15); // within the offer's days
                clsBALCommon.gobjclsLogin.UserType = 'W';
                clsVariables.gstrUserType = "W";
                clsVariables.gstrClientId = "C001"; // the authenticated client
                clsBALCommon.gobjclsLogin.ITS_DP_URL = standIn.Server.Servlet("dp");
                clsVariables.gdFundsQty = 20; // the shares to hold
                clsVariables.gbPublicChk = clsVariables.gbSelectiveChk = false; // no password or token step
                string dpMaster = Path.Combine(Path.GetTempPath(), "p011o" + Path.GetRandomFileName());
                File.WriteAllLines(dpMaster, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "DpMaster.txt")).Where(l => !l.StartsWith("*")));
                clsBALCommon.gobjclsLogin.SaveToDb(dpMaster, "DP_MASTER");
                mdi.GetType().GetMethod("mnuOtbPlaceOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmOfferToBuyOrderEntry entry = mdi.gobjfrmOfferToBuyOrderEntry;
                Click(Find<Button>(entry, "btnProceed"));
                Find<TextBox>(entry, "txtClientId").Text = "C001";
                Find<TextBox>(entry, "txtOfferQty").Text = "20";
                ComboBox dp = Find<ComboBox>(entry, "cboDPDetails");
                dp.Items.Clear();
                dp.SelectedIndex = dp.Items.Add("NSDL HDFC DP-10001234");
                Meanwhile(() => Click(Find<Button>(entry, "btnHold")));
                Pump(() => standIn.Server.Orders.Count == 1);
                Assert.Contains("The Online Hold has been successful.", boxes);
            }
            finally
            {
                mdi.gobjfrmOfferToBuyOrderEntry = null;
                putBack();
            }
        }

        // The offer book's row as its buttons read it (status 18, company 6, quantity 8 ...): Modify opens the application
        // in the place order window, whose Submit modifies it; Cancel, answered OK, cancels it; the book shows each.
        [Fact]
        public void AnOfferIsModifiedAndCancelledFromTheOfferBook()
        {
            layer.TC_INT_BUYBACK_ORDER_RESP_RespReceived += mdi.mobjSocketLayer_OfferQueryResponse;
            DateTime cmDate = clsBALCommon.gobjclsLogin.CurrentCmDate;
            clsBALCommon.gobjclsLogin.CurrentCmDate = new DateTime(2026, 12, 15); // within the offer's days
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 };
            ok.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (answer != null) answer.PerformClick(); else box.Close();
                }
            };
            ok.Start();
            try
            {
                mdi.GetType().GetMethod("mnuOtbPlaceOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmOfferToBuyOrderEntry entry = mdi.gobjfrmOfferToBuyOrderEntry;
                Click(Find<Button>(entry, "btnProceed"));
                Find<TextBox>(entry, "txtClientId").Text = "C001";
                Find<TextBox>(entry, "txtOfferQty").Text = "20";
                typeof(frmOfferToBuyOrderEntry).GetMethod("SendOfferRequest", Any).Invoke(entry, null);
                Pump(() => standIn.Server.Orders.Count == 1);
                mdi.GetType().GetMethod("mnuOtbOrderBook_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                Find<TextBox>(mdi.gobjfrmOfferToBuyQuery, "txtClient").Text = "C001";
                Click(Find<Button>(mdi.gobjfrmOfferToBuyQuery, "btnoK"));
                Pump(() => mdi.gobjfrmOfferToBuyOrderBook != null && mdi.gobjfrmOfferToBuyOrderBook.Visible);
                frmOfferToBuyOrderBook book = mdi.gobjfrmOfferToBuyOrderBook;
                FarPoint.Win.Spread.SheetView sheet = book.fpSprOTBBook_Sheet1;
                Assert.Equal("Ordered", sheet.Cells[0, 18].Text);
                Assert.Equal("ACME INDUSTRIES LTD", sheet.Cells[0, 6].Text);
                Assert.Equal("20", sheet.Cells[0, 8].Text);

                sheet.SetActiveCell(0, 0);
                Click(Find<Button>(book, "btnModify"));
                Pump(() => mdi.gobjfrmOfferToBuyOrderEntry != null && mdi.gobjfrmOfferToBuyOrderEntry != entry);
                entry = mdi.gobjfrmOfferToBuyOrderEntry;
                Find<TextBox>(entry, "txtOfferQty").Text = "30";
                typeof(frmOfferToBuyOrderEntry).GetMethod("SendOfferRequest", Any).Invoke(entry, null);
                Pump(() => standIn.Server.Orders[0].Quantity == 30 && standIn.Server.Orders[0].Serial == 2);
                Click(Find<Button>(book, "btnRefresh"));
                Pump(() => sheet.Cells[0, 18].Text == "Modified" && sheet.Cells[0, 8].Text == "30");

                sheet.SetActiveCell(0, 0);
                Click(Find<Button>(book, "btnCancel"));
                Pump(() => standIn.Server.Orders[0].Status == 'C');
                Click(Find<Button>(book, "btnRefresh"));
                Pump(() => sheet.Cells[0, 18].Text == "Cancelled");
            }
            finally
            {
                ok.Dispose();
                layer.TC_INT_BUYBACK_ORDER_RESP_RespReceived -= mdi.mobjSocketLayer_OfferQueryResponse;
                clsBALCommon.gobjclsLogin.CurrentCmDate = cmDate;
                mdi.gobjfrmOfferToBuyOrderEntry?.Close();
                mdi.gobjfrmOfferToBuyOrderBook?.Close();
                mdi.gobjfrmOfferToBuyOrderEntry = null;
                mdi.gobjfrmOfferToBuyQuery = null;
                mdi.gobjfrmOfferToBuyOrderBook = null;
                clsVariables.isOTBBookLoaded = clsVariables.isOTBQueryLoaded = false;
            }
        }

        [Fact]
        public void ACoverOrderFromItsWindowGoesToTheServerAndItsStopLossLegIsModifiedFromThePendingBook()
        {
            Action putBack = Keep();
            frmSecurityList list = mdi.gobjfrmSecurityList;
            try
            {
                // The retail login's menus (their cover order rights per segment), then Orders > Cover Order (the book
                // type masters hold the market open): a buy at the market with its stop loss.
                mdi.ShowMenus(true, clsConstantsEnums.RetailLoginType.RetailLogin);
                mdi.gobjfrmSecurityList = null; // no security list opened: the security typed in
                mdi.GetType().GetMethod("mnuCoverOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                Form form = (Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi);
                Find<ComboBox>(form, "cboInstrument").Text = "EQUITY";
                Find<ComboBox>(form, "cboBuySell").Text = "BUY";
                Assert.Equal("Cover", Find<ComboBox>(form, "cboOrdType").Text);
                Assert.Equal("COVER", Find<ComboBox>(form, "cboProductID").Text);
                Type(form, "txtSecurityId", "ACME");
                Type(form, "txtClientId", "C001");
                Type(form, "txtQty", "5");
                Type(form, "txtTriggerPrice", "2400");
                Type(form, "txtLeg2Price", "2395");
                Click(Find<Button>(form, "btnOK"));
                Pump(() => standIn.Server.Orders.Count == 2 && form.IsDisposed); // the order's reply closes the window
                Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.ADD_COVER_ORDER_REQ_IN, ((AT_BRACKET_ORDER_REQ)standIn.Server.Orders[0].Request).IntReqHeader.InternalTransCode);
                Assert.Equal(5, standIn.Server.Orders[0].Quantity);
                // Its stop loss leg (a sell, trigger 2400, price 2395) stays open: a cover order of the COVER product in ORDERS,
                // which the pending book lists as Cover and modifies (the AT order type's path, through dictOrderType).
                long stop = standIn.Server.Orders[1].OrderNo;
                Pump(() => Query("select * from ORDERS where ORD_ORDER_NO = " + stop + " and ORD_AT_ORDER_TYPE = 4 and ORD_PRODUCTID = 'V'").Rows.Count == 1);
                List<string> servers = clsVariables.loginParameters.Keys.ToList();
                mdi.Show();
                Form child = new Form { MdiParent = mdi };
                child.Show();
                Pump(() => mdi.ActiveMdiChild == child);
                typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer); // the window's first showing made a layer of its own
                System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
                yes.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                        Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (answer != null) answer.PerformClick(); else box.Close();
                    }
                };
                yes.Start();
                try
                {
                    mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                    Pump(() => mdi.gobjfrmPendingOrder != null && !mdi.gobjfrmPendingOrder.IsDisposed);
                    frmPendingOrders book = mdi.gobjfrmPendingOrder;
                    FarPoint.Win.Spread.FpSpread grid = Find<FarPoint.Win.Spread.FpSpread>(book, "fpSell");
                    Pump(() => grid.ActiveSheet.NonEmptyRowCount == 1);
                    grid.ActiveSheet.SetActiveCell(0, 0);
                    grid.ActiveSheet.AddSelection(0, 0, 1, 1);
                    typeof(Control).GetMethod("OnEnter", Any).Invoke(grid, new object[] { EventArgs.Empty });
                    Assert.Equal("Cover", grid.ActiveSheet.Cells[0, grid.ActiveSheet.Columns["ORD_AT_ORDER_TYPE"].Index].Text);
                    Click(Find<Button>(book, "cmdOrderModify"));
                    frmOrderEntry entry = mdi.gobjfrmOrderEntry;
                    Assert.Equal(clsOrderEntry.EnumOrderMode.Modification, entry.mobjOrder.orderMode);
                    Type(entry, "txtTrgrPrice", "2410");
                    Type(entry, "txtPrice", "2405");
                    Click(Find<Button>(entry, "btnBuy"));
                    Pump(() => standIn.Server.Orders[1].Serial == 2);
                    Assert.Equal(Tuple.Create(2405.0, 2410.0, 'O', (short)4), Tuple.Create(standIn.Server.Orders[1].Price, standIn.Server.Orders[1].TriggerPrice,
                        standIn.Server.Orders[1].Status, ((OE_REQUEST)standIn.Server.Orders[1].Request).ATOrderType));
                    Pump(() => Query("select * from ORDERS where ORD_ORDER_NO = " + stop + " and ORD_SERIAL_NO = 2 and ORD_AT_ORDER_TYPE = 4").Rows.Count == 1);
                    // The book's Cancel keeps a COVER order: its rule refuses it, and the leg stays open at the server.
                    Click(Find<Button>(book, "cmdOrderCancel"));
                    Pump(() => boxes.Contains("COVER Orders cancellation not allowed"));
                    Assert.Equal('O', standIn.Server.Orders[1].Status);
                }
                finally
                {
                    yes.Dispose();
                    child.Close();
                    mdi.Hide();
                    // The window's first showing dialled its relay (none here) through the re-logon timer, which would end in
                    // "No Connection" during a later test: the timer stops (before the statics are put back) and that relay goes.
                    clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                    foreach (string server in clsVariables.loginParameters.Keys.Except(servers).ToList()) clsVariables.loginParameters.Remove(server);
                }
            }
            finally
            {
                typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).SetValue(mdi, null);
                mdi.gobjfrmSecurityList = list;
                putBack();
            }
        }

        // Orders > Cover Order, Ord Type Bracket: a plain order request (AT order type 3) whose stand-in row parsed it as the
        // cover order's structure ("Security  is not in the NSE securities master"): the entry, its stop loss and profit legs.
        [Fact]
        public void ABracketOrderFromTheCoverWindowGoesToTheServerWithItsStopLossAndProfitLegs()
        {
            Action putBack = Keep();
            frmSecurityList list = mdi.gobjfrmSecurityList;
            try
            {
                mdi.ShowMenus(true, clsConstantsEnums.RetailLoginType.RetailLogin);
                mdi.gobjfrmSecurityList = null;
                mdi.GetType().GetMethod("mnuCoverOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                Form form = (Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi);
                Find<ComboBox>(form, "cboInstrument").Text = "EQUITY";
                Type(form, "txtClientId", "C001"); // its details bind the order types again
                Find<ComboBox>(form, "cboOrdType").SelectedIndex = 1; // Bracket
                Find<ComboBox>(form, "cboBuySell").Text = "BUY";
                Type(form, "txtSecurityId", "ACME");
                Type(form, "txtQty", "5");
                Pump(() => Find<TextBox>(form, "txtLtp").Text != ""); // the last price the trigger is checked against
                Type(form, "txtTrlTgPrice", "2400");
                Type(form, "txtTrlLeg2Price", "2395");
                Type(form, "txtBookProfit", "2500");
                Click(Find<Button>(form, "btnOK"));
                Pump(() => standIn.Server.Orders.Count == 3 && form.IsDisposed);
                Assert.Equal(new[] { "B 0 0 T", "S 2395 2400 O", "S 2500 0 O" },
                    standIn.Server.Orders.Select(o => o.Side + " " + o.Price + " " + o.TriggerPrice + " " + o.Status));
            }
            finally
            {
                typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).SetValue(mdi, null);
                mdi.gobjfrmSecurityList = list;
                putBack();
            }
        }

        // Orders > Cover Order, then another exchange chosen: the instrument picked stays (it became the text "E").
        [Fact]
        public void TheCoverOrderWindowKeepsItsInstrumentWhenTheExchangeChanges()
        {
            Action putBack = Keep();
            try
            {
                mdi.ShowMenus(true, clsConstantsEnums.RetailLoginType.RetailLogin);
                mdi.GetType().GetMethod("mnuCoverOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                Form form = (Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi);
                ComboBox instrument = Find<ComboBox>(form, "cboInstrument");
                instrument.Text = "EQUITY";
                Find<ComboBox>(form, "cboExchId").Text = "BSE";
                Assert.Equal("BSE|EQUITY", Find<ComboBox>(form, "cboExchId").Text + "|" + instrument.Text);
            }
            finally
            {
                ((Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi))?.Close();
                typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).SetValue(mdi, null);
                putBack();
            }
        }

        // Net Position's Bulk Square Off opens Bulk Order Entry with the opposite order of each position, in its product (the
        // MARGIN one went as CASH: the grid's product cell held the code, where its readers take the name); its Send, once the
        // shortfall hold question is answered OK, sends them to the server and the trades square the positions off.
        [Fact]
        public void ASquaredOffPositionSentFromBulkOrderEntryReachesTheServerAndTheBooks()
        {
            FieldInfo bcast = typeof(frmMDI).GetField("mobjBcastSocketLayer", Any);
            object savedBcast = bcast.GetValue(mdi);
            bcast.SetValue(mdi, System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer)));
            EquityOrder(clsConstantsEnums.EnumOrderSide.Buy, "ACME", "2460", "10");
            EquityOrder(clsConstantsEnums.EnumOrderSide.Buy, "ACME", "2460", "2", product: "MARGIN");
            Pump(() => Query("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 2);
            Action putBack = Keep();
            List<string> servers = clsVariables.loginParameters.Keys.ToList();
            mdi.Show();
            Form child = new Form { MdiParent = mdi };
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer); // the window's first showing made a layer of its own
            System.Windows.Forms.Timer ok = OkToBoxes();
            try
            {
                mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                Pump(() => mdi.gobjfrmNetPosition != null && Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmNetPosition, "fpNetPosition").ActiveSheet.NonEmptyRowCount == 2);
                Click(Find<Button>(mdi.gobjfrmNetPosition, "btnBulkSquareOff"));
                Pump(() => mdi.gobjfrmNetPosition == null && mdi.gobjfrmBulkOrderEntry != null);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmBulkOrderEntry, "fpsBulkOrder").ActiveSheet;
                Pump(() => sheet.NonEmptyRowCount == 2);
                sheet.Cells[0, 0].Value = sheet.Cells[1, 0].Value = true;
                ok.Start();
                Click(Find<Button>(mdi.gobjfrmBulkOrderEntry, "btnSend"));
                Pump(() => Query("select * from ORDERS where ORD_BUY_SELL_IND = 'S' and ORD_STATUS = 'T'").Rows.Count == 2);
                Assert.Contains(boxes, b => b.StartsWith("If any Fund/Security shortfall occurs"));
                Assert.Equal("C S 10 T, M S 2 T", string.Join(", ", standIn.Server.Orders.Skip(2).Select(o => new string(((OE_REQUEST)o.Request).ProductID).Trim() + " " + o.Side + " " + o.Quantity + " " + o.Status).OrderBy(o => o)));
                Assert.Equal("C 0, M 0", string.Join(", ", Query("select ORD_PRODUCTID || ' ' || sum(case ORD_BUY_SELL_IND when 'B' then ORD_TRADE_QTY else -ORD_TRADE_QTY end) from ORDERS where ORD_STATUS = 'T' group by ORD_PRODUCTID order by 1").Rows.Cast<DataRow>().Select(r => r[0])));
            }
            finally
            {
                ok.Dispose();
                mdi.gobjfrmBulkOrderEntry?.Close();
                mdi.gobjfrmNetPosition?.Close();
                child.Close();
                mdi.Hide();
                bcast.SetValue(mdi, savedBcast);
                clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                foreach (string server in clsVariables.loginParameters.Keys.Except(servers).ToList()) clsVariables.loginParameters.Remove(server);
                putBack();
            }
        }

        // Bulk Order Entry's modify of a stored PMS order (product code P, which has no product name): the order window gets
        // the order's code, settler and remark (the name lookup threw and left the settler and remark unset).
        [Fact]
        public void ABulkOrderModifyOfAProductWithoutANameKeepsTheOrdersSettlerAndRemark()
        {
            Sql("insert into EQUITY_ORDERS_OFFLINE (ORDO_SERIAL_NO, ORDO_EXCH_ID, ORDO_BUY_SELL_IND, ORDO_PRODUCTID, ORDO_SETTLER, ORDO_REMARKS) values (1, 'NSE', 'B', 'P', 'S1', 'R1')");
            using (frmBulkOrderEntry bulk = new frmBulkOrderEntry())
            {
                Find<ComboBox>(bulk, "cboSegment").Text = "EQUITY";
                OrderSnapshot order = (OrderSnapshot)typeof(frmBulkOrderEntry).GetMethod("AssignValuesToOrderSnapshot", Any).Invoke(bulk, new object[] { 1, "NSE", "EQUITY", "ACME", "", "", "" });
                Assert.Equal("P|S1|R1", order.product + "|" + order.custId + "|" + order.remark);
            }
        }

        // Client Retail Basket's load reads its grids' shipped column list (ClientOrderBasket); it then goes on to fill
        // the entry's lists (without the list it stopped there: lettered columns, no basket NEW).
        [Fact]
        public void TheRetailBasketLoadsItsColumnsAndItsEntryLists()
        {
            typeof(frmMDI).GetMethod("mnuClientRetailBasket_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
            try
            {
                frmCreateRetailBasket basket = mdi.gobjfrmCreateRetailBasket;
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(basket, "fpBasketClientOrder").ActiveSheet;
                Assert.Equal(new[] { "Buy Sell", "Quantity", "Price" }, new[] { 2, 10, 11 }.Select(c => sheet.ColumnHeader.Cells[0, c].Text));
                Assert.Equal("NEW", Find<ComboBox>(basket, "cboBasketId").Text);
            }
            finally
            {
                mdi.gobjfrmCreateRetailBasket?.Close();
                mdi.gobjfrmCreateRetailBasket = null;
            }
        }


        // Client Retail Basket: the logon's exchange choice names the exchange its requests go under (nothing set it, so no
        // request left the window); a basket of two rows is created, listed, shown again and placed: its orders.
        [Fact]
        public void ARetailBasketIsCreatedShownAgainAndPlaced()
        {
            clsBALCommon.gobjclsLogin.SetExchangePrivilage(true, true, true, false); // as the logon form keeps its choice
            typeof(frmMDI).GetMethod("mnuClientRetailBasket_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
            frmCreateRetailBasket basket = mdi.gobjfrmCreateRetailBasket;
            System.Windows.Forms.Timer ok = OkToBoxes(); // the replies' boxes are shown while the window loop runs
            ok.Start();
            try
            {
                ComboBox ids = Find<ComboBox>(basket, "cboBasketId");
                Type(basket, "txtClientId", "C001");
                Pump(() => ids.Items.Contains("NEW"));
                foreach (string[] row in new[] { new[] { "ACME", "BUY", "5", "2460" }, new[] { "BOLT", "SELL", "3", "900" } })
                {
                    Find<ComboBox>(basket, "cboExch").Text = "NSE";
                    Find<ComboBox>(basket, "cboInst").Text = "EQUITY";
                    Find<ComboBox>(basket, "cboBuySell").Text = row[1];
                    Type(basket, "txtSecId", row[0]);
                    Type(basket, "txtQuantity", row[2]);
                    Type(basket, "txtPrice", row[3]);
                    Click(Find<Button>(basket, "btnAdd"));
                }
                FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(basket, "fpBasketClientOrder").ActiveSheet;
                Assert.Equal(2, rows.NonEmptyRowCount);
                Find<RadioButton>(basket, "rdBasketCreate").Checked = true;
                Type(basket, "txtBasketName", "TWO");
                Click(Find<Button>(basket, "btnSubmit"));
                Pump(() => boxes.Contains("Basket Created Successfully") && ids.Items.Contains("1"));
                Find<TabControl>(basket, "tbCOB").SelectedIndex = 1;
                ids.Text = "1";
                FarPoint.Win.Spread.SheetView placement = Find<FarPoint.Win.Spread.FpSpread>(basket, "fpBasketPlacement").ActiveSheet;
                Pump(() => placement.NonEmptyRowCount == 2);
                placement.Cells[0, 0].Value = placement.Cells[1, 0].Value = true;
                Click(Find<Button>(basket, "btnSubmit"));
                Pump(() => boxes.Contains("Basket Placed Successfully") && Query("select distinct ORD_ORDER_NO from ORDERS").Rows.Count == 2
                    && Query("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
                Assert.Equal("ACME B 5 T, BOLT S 3 O", string.Join(", ", standIn.Server.Orders.Select(o => $"{o.Security} {o.Side} {o.Quantity} {o.Status}")));
                Assert.Equal("C", Query("select ORD_PRODUCTID from ORDERS where ORD_STATUS = 'T'").Rows[0][0]);
            }
            finally
            {
                ok.Dispose();
                mdi.gobjfrmCreateRetailBasket?.Close();
                mdi.gobjfrmCreateRetailBasket = null;
            }
        }    

        // Client Retail Basket's upload of a file whose last row ends without a line break: that row is read too.
        [Fact]
        public void ARetailBasketUploadReadsTheLastRowWithoutALineBreak()
        {
            clsBALCommon.gobjclsLogin.SetExchangePrivilage(true, true, true, false); // as the logon form keeps its choice
            typeof(frmMDI).GetMethod("mnuClientRetailBasket_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
            frmCreateRetailBasket basket = mdi.gobjfrmCreateRetailBasket;
            System.Windows.Forms.Timer ok = OkToBoxes();
            ok.Start();
            string file = Path.Combine(Path.GetTempPath(), "p011o" + Path.GetRandomFileName() + ".csv");
            try
            {
                Type(basket, "txtClientId", "C001");
                Pump(() => Find<ComboBox>(basket, "cboBasketId").Items.Contains("NEW"));
                File.WriteAllText(file, "SrNo,SecId,Exch,Inst,Product,Symbol,Expiry,Strike,Opt,PriceType,Trigger,DiscQty,EMarginDate,OrderType,Qty,Price,BuySell,MktType,BookType\n"
                    + "1,ACME,NSE,EQUITY,CASH,ACME,,0,,LMT,0,0,,DAY,5,2460,BUY,NL,RL");
                typeof(frmCreateRetailBasket).GetMethod("UploadBasketOrder", Any).Invoke(basket, new object[] { file });
                Assert.Contains("1 Basket Orders Uploaded", boxes);
                Assert.Equal(1, Find<FarPoint.Win.Spread.FpSpread>(basket, "fpBasketClientOrder").ActiveSheet.NonEmptyRowCount);
            }
            finally
            {
                ok.Dispose();
                File.Delete(file);
                mdi.gobjfrmCreateRetailBasket?.Close();
                mdi.gobjfrmCreateRetailBasket = null;
            }
        }

        // Client Retail Basket's check of all rows on create, the first row selected: the second row's zero quantity is
        // refused and left as typed (it took the first row's saved quantity).
        [Fact]
        public void ARetailBasketsCheckOfAllRowsLeavesAnotherRowsCellsAlone()
        {
            clsBALCommon.gobjclsLogin.SetExchangePrivilage(true, true, true, false);
            typeof(frmMDI).GetMethod("mnuClientRetailBasket_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
            frmCreateRetailBasket basket = mdi.gobjfrmCreateRetailBasket;
            System.Windows.Forms.Timer ok = OkToBoxes();
            ok.Start();
            string file = Path.Combine(Path.GetTempPath(), "p011o" + Path.GetRandomFileName() + ".csv");
            try
            {
                Type(basket, "txtClientId", "C001");
                Pump(() => Find<ComboBox>(basket, "cboBasketId").Items.Contains("NEW"));
                File.WriteAllText(file, "SrNo,SecId,Exch,Inst,Product,Symbol,Expiry,Strike,Opt,PriceType,Trigger,DiscQty,EMarginDate,OrderType,Qty,Price,BuySell,MktType,BookType\n"
                    + "1,ACME,NSE,EQUITY,CASH,ACME,,0,,LMT,0,0,,DAY,5,2460,BUY,NL,RL\n2,BOLT,NSE,EQUITY,CASH,BOLT,,0,,LMT,0,0,,DAY,3,900,SELL,NL,RL");
                typeof(frmCreateRetailBasket).GetMethod("UploadBasketOrder", Any).Invoke(basket, new object[] { file });
                FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(basket, "fpBasketClientOrder").ActiveSheet;
                rows.SetActiveCell(0, 10);
                typeof(frmCreateRetailBasket).GetMethod("SpreadBasketOrderSelectionChanged", Any).Invoke(basket, null);
                rows.Cells[1, 10].Value = 0;
                Find<RadioButton>(basket, "rdBasketCreate").Checked = true;
                typeof(frmCreateRetailBasket).GetMethod("ValidateAllOrders", Any).Invoke(basket, new object[] { rows });
                Assert.Equal("Quantity cannot be zero. Row No. 2|0", Find<Label>(basket, "lblErrorMsg").Text + "|" + rows.Cells[1, 10].Text);
            }
            finally
            {
                ok.Dispose();
                File.Delete(file);
                mdi.gobjfrmCreateRetailBasket?.Close();
                mdi.gobjfrmCreateRetailBasket = null;
            }
        }

        // Client Retail Basket with derivatives alone set up, for an NR client whose segments include equity (an operator's
        // OWS client): Derivative is the segment chosen (Equity stayed checked, disabled).
        [Fact]
        public void ARetailBasketWithDerivativesAloneChoosesDerivativeForAnNrClient()
        {
            Action putBack = Keep();
            clsBALCommon.gobjclsLogin.SetExchangePrivilage(true, true, true, false);
            typeof(frmMDI).GetMethod("mnuClientRetailBasket_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
            frmCreateRetailBasket basket = mdi.gobjfrmCreateRetailBasket;
            try
            {
                clsVariables.gblnNSE = clsVariables.gblnBSE = clsVariables.gblnBSEDrv = clsVariables.gblnNSECdx = clsVariables.gblnBSECdx = false;
                clsVariables.gblnNSEDrv = true;
                clsBALCommon.gobjclsLogin.UserType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER;
                clsVariables.gstrOWSClientType = "NR";
                basket.objsegmentForNRIClientOrderBasket.segEqui = basket.objsegmentForNRIClientOrderBasket.segDer = true;
                typeof(frmCreateRetailBasket).GetMethod("PopulateSegment", Any).Invoke(basket, null);
                Assert.Equal("False|True", Find<RadioButton>(basket, "rdoEquity").Checked + "|" + Find<RadioButton>(basket, "rdoDerivative").Checked);
            }
            finally
            {
                mdi.gobjfrmCreateRetailBasket?.Close();
                mdi.gobjfrmCreateRetailBasket = null;
                putBack();
            }
        }

        // Orders > Simultaneous Order Entry > Across Exch (AFI, a market watch active), twice: Ok checks the legs, Ctrl sends
        // both (NSE, BSE), the second's reply hides the window; reopened (the same window), Ok checks again (it sent nothing).
        // Each leg goes out for its own client (the first leg took the second leg's client box); the first time the client
        // list is opened for the first leg and, with no pick, for the second: the pick fills the second leg only (the first
        // leg's handler was still on, took it and closed the list).
        [Fact]
        public void ASimultaneousOrderSendsBothLegsAndTheReopenedWindowChecksAndSendsAgain()
        {
            OnTheSimultaneousWatch(() =>
            {
                int checks = 0;
                layer.TC_INT_SIMUL_ORDER_VALID_RESP += bytes => checks++;
                for (int pair = 1; pair <= 2; pair++)
                {
                    typeof(frmMDI).GetMethod("mnuSimultaneousAcrossExch_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                    frmSimultaneousOrderEntry form = mdi.gobjfrmSimultaneousOrderEntry;
                    Assert.Equal("NSE BSE", Find<ComboBox>(form, "cboExchange").Text + " " + Find<ComboBox>(form, "cboExchange1").Text);
                    if (pair == 1)
                    {
                        typeof(frmSimultaneousOrderEntry).GetMethod("txtClientId_MouseDoubleClick", Any).Invoke(form, new object[] { null, null });
                        typeof(frmSimultaneousOrderEntry).GetMethod("txtClientId1_MouseDoubleClick", Any).Invoke(form, new object[] { null, null });
                        FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmClientList, "fpClientList").ActiveSheet;
                        Func<int> row = () => Enumerable.Range(0, rows.RowCount).Where(r => Enumerable.Range(0, rows.ColumnCount).Any(c => rows.Cells[r, c].Text == "C003")).DefaultIfEmpty(-1).First();
                        Pump(() => row() >= 0);
                        rows.SetActiveCell(row(), 0);
                        Click(Find<Button>(mdi.gobjfrmClientList, "btnOk"));
                        Assert.Equal("/C003", Find<TextBox>(form, "txtClientId").Text + "/" + Find<TextBox>(form, "txtClientId1").Text);
                    }
                    foreach (string leg in new[] { "", "1" })
                    {
                        Find<ComboBox>(form, "cboInstrument" + leg).Text = "EQUITY";
                        Find<ComboBox>(form, "cboBuySell" + leg).Text = "BUY";
                        Type(form, "txtSecId" + leg, "ACME");
                        Type(form, "txtQty" + leg, "5");
                        Type(form, "txtPrice" + leg, "2460");
                        if (leg == "" || pair == 2) Type(form, "txtClientId" + leg, leg == "" ? "C001" : "C003");
                    }
                    Click(Find<Button>(form, "btnOk"));
                    Pump(() => checks == pair && Find<Label>(form, "lblErrMsg").Text == " PRESS CONTROL TO CONFIRM THE ORDER");
                    typeof(Control).GetMethod("OnKeyDown", Any).Invoke(form, new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) });
                    Pump(() => !form.Visible && Query("select distinct ORD_ORDER_NO from ORDERS").Rows.Count == 2 * pair);
                    Assert.Same(form, mdi.gobjfrmSimultaneousOrderEntry);
                }
                Assert.Equal("BSE ACME 5 T C003, BSE ACME 5 T C003, NSE ACME 5 T C001, NSE ACME 5 T C001", string.Join(", ", standIn.Server.Orders.Select(o => $"{o.Exchange} {o.Security} {o.Quantity} {o.Status} {o.Client}").OrderBy(o => o)));
                // the trades' confirmations reach the orders after the orders themselves
                Pump(() => string.Join(", ", Query("select ORD_EXCH_ID || ' ' || count(distinct ORD_ORDER_NO) from ORDERS where ORD_STATUS = 'T' group by ORD_EXCH_ID order by 1").Rows.Cast<DataRow>().Select(r => r[0])) == "BSE 2, NSE 2");
            });
        }

        // A market watch active in the shown main window (the simultaneous windows need one), AFI: the job runs there, and
        // what it changes is put back.
        void OnTheSimultaneousWatch(Action job)
        {
            Action putBack = Keep();
            List<string> servers = clsVariables.loginParameters.Keys.ToList();
            clsVariables.gstrAFI = true;
            clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" }; // the watch's menus take its colour
            mdi.Show();
            frmMarketWatch watch = new frmMarketWatch { MdiParent = mdi, Text = "Simultaneous" };
            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[watch.Text] = watch;
            watch.Show();
            Pump(() => mdi.ActiveMdiChild == watch);
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer); // the window's first showing made a layer of its own
            try
            {
                job();
            }
            finally
            {
                mdi.gobjfrmSimultaneousOrderEntry?.Dispose();
                mdi.gobjfrmSimultaneousOrderEntry = null;
                clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(watch.Text);
                watch.Dispose();
                // The window's snapshot of the empty watch threw inside the market watches' lock and kept it: the program's
                // one window thread takes it again, but another test's thread would wait on it for ever.
                object rows = typeof(RaldeVia.DrataVex.MarketWatch.MWControl).GetField("mwThread", Any).GetValue(null);
                while (Monitor.IsEntered(rows)) Monitor.Exit(rows);
                mdi.Hide();
                clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                foreach (string server in clsVariables.loginParameters.Keys.Except(servers).ToList()) clsVariables.loginParameters.Remove(server);
                putBack();
            }
        }

        // Orders > Simultaneous Order Entry > Across Exch: the job runs on the window, with the first leg for C001 and the
        // second for C003.
        void OnTheSimultaneousWindow(Action<frmSimultaneousOrderEntry> job)
        {
            OnTheSimultaneousWatch(() =>
            {
                typeof(frmMDI).GetMethod("mnuSimultaneousAcrossExch_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                frmSimultaneousOrderEntry form = mdi.gobjfrmSimultaneousOrderEntry;
                foreach (string leg in new[] { "", "1" })
                {
                    Find<ComboBox>(form, "cboInstrument" + leg).Text = "EQUITY";
                    Find<ComboBox>(form, "cboBuySell" + leg).Text = "BUY";
                    Type(form, "txtSecId" + leg, "ACME");
                    Type(form, "txtQty" + leg, "5");
                    Type(form, "txtPrice" + leg, "2460");
                    Type(form, "txtClientId" + leg, leg == "" ? "C001" : "C003");
                }
                job(form);
            });
        }

        // A simultaneous order's second leg at market on BSE ('/' in its price) with a protection of 2.555 % goes out with
        // 256 (hundredths, rounded) beside its first leg (the fraction threw and neither leg was sent).
        [Fact]
        public void ASimultaneousBseMarketLegWithAFractionalProtectionIsSent()
        {
            OnTheSimultaneousWindow(form =>
            {
                int checks = 0;
                layer.TC_INT_SIMUL_ORDER_VALID_RESP += bytes => checks++;
                typeof(Control).GetMethod("OnKeyPress", Any).Invoke(Find<TextBox>(form, "txtPrice1"), new object[] { new KeyPressEventArgs('/') });
                Type(form, "txtMProt1", "2.555");
                Click(Find<Button>(form, "btnOk"));
                Pump(() => checks == 1 && Find<Label>(form, "lblErrMsg").Text == " PRESS CONTROL TO CONFIRM THE ORDER");
                typeof(Control).GetMethod("OnKeyDown", Any).Invoke(form, new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) });
                // the second leg's reply hides the window; the trades' confirmations follow
                Pump(() => !form.Visible && Query("select distinct ORD_ORDER_NO from ORDERS where ORD_STATUS = 'T'").Rows.Count == 2);
                Assert.Equal((short)256, ((OE_REQUEST)standIn.Server.Orders.Single(o => o.Exchange == "BSE").Request).MktProtectPer);
            });
        }

        // A simultaneous order whose first leg is ACME's January future for 5 (its lot is 500) is stopped by Ok with the
        // lot's message (the lot was looked up by the exchange's name, never found, and the quantity passed).
        [Fact]
        public void ASimultaneousFuturesLegOutsideItsLotIsRefused()
        {
            OnTheSimultaneousWindow(form =>
            {
                Find<ComboBox>(form, "cboInstrument").Text = "FUTSTK";
                Find<MaskedTextBox>(form, "mtxtExpDate").Text = "28-Jan-2027";
                Type(form, "txtSecId", "ACME");
                Click(Find<Button>(form, "btnOk"));
                Assert.Equal("Order Qty: 5 is not Regular Lot(RL), RL is 500", Find<Label>(form, "lblErrMsg").Text);
            });
        }

        // Portfolio Order Entry's Cal View lists the portfolio's orders that are saved offline (an uploaded order file's
        // rows flagged P, whose reverse leg is flagged R) for its exchange and side in the Portfolio Bulk Order Entry.
        [Fact]
        public void PortfolioOrderEntrysCalViewListsTheSavedPortfolioOrdersOfItsExchangeAndSide()
        {
            string settings = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath;
            clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            foreach (string[] leg in new[] { new[] { "1", "B", "N" }, new[] { "2", "S", "R" } })
                Sql("insert into EQUITY_ORDERS_OFFLINE (ORDO_SERIAL_NO, ORDO_SEM_SMST_SECURITY_ID, ORDO_EXCH_ID, ORDO_BUY_SELL_IND, ORDO_QTY_ORIGINAL, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_CLIENT_ID, ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_PRODUCTID, ORDO_PORTFOLIO_FLG, ORDO_PORTFOLIO_FLG_REV) values (" + leg[0] + ", 'ACME', 'NSE', '" + leg[1] + "', 7, 2400, 0, 'C001', 'NL', 'RL', 'C', 'P', '" + leg[2] + "')");
            try
            {
                typeof(frmMDI).GetMethod("mnuPortfolioOrderEntry_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                frmPortfolioOrderEntry form = mdi.gobjfrmPortfolioOrderEntry;
                Find<ComboBox>(form, "cboExch").SelectedItem = "NSE";
                Find<ComboBox>(form, "cboBuySell").SelectedItem = "BUY";
                Click(Find<Button>(form, "btnCalView"));
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmBulkOrderEntry, "fpsBulkOrder").ActiveSheet;
                Pump(() => sheet.NonEmptyRowCount > 0);
                Assert.Equal(1, sheet.NonEmptyRowCount);
                Assert.Equal("2400", sheet.Cells[0, sheet.Columns["ORD_PRICE"].Index].Text);
            }
            finally
            {
                if (mdi.gobjfrmBulkOrderEntry != null) Click(Find<Button>(mdi.gobjfrmBulkOrderEntry, "btnClose")); // the portfolio mode's flags put back
                mdi.gobjfrmPortfolioOrderEntry?.Close();
                clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = settings;
            }
        }

        // The dealer's own instruction (NSE ACME BUY, limit 2400, for C003), confirmed into the order instruction blotter and
        // accepted there (Accept Request: Dealing), with the exchange clock between 09:05 and 14:55 and the slice and algo
        // end times 15:30 whatever the hour; the job runs on the blotter and its row, and what it changes is put back.
        void OnADealingInstruction(int quantity, Action<frmBlotter, FarPoint.Win.Spread.SheetView, int> job, string product = "M", string exchange = "NSE")
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            clsVariables.UISettings theme = v.ActiveTheme;
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { v.ApplicationSettingsXMLPath });
            IntPtr window = mdi.Handle; // replies cross to the window thread through it
            bool afi = clsVariables.gstrAFI;
            clsVariables.gstrAFI = true;
            ExchUserDetails[] exchUsers = clsVariables.ExchUserDetail;
            short offset = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, (DateTime.Today.AddHours(10) - DateTime.Now).TotalSeconds));
            clsVariables.ExchUserDetail = exchUsers.Select(u => { u.ExchOffset = offset; return u; }).ToArray();
            string[] times = { v.UserSliceTimeNSEeq, v.pro_algopre_iceberg_endtime };
            v.UserSliceTimeNSEeq = v.pro_algopre_iceberg_endtime = "15:30:00";
            var names = clsVariables.Coll_GetAlgoStrategyName.ToList(); var ids = clsVariables.Coll_GetAlgoStrategyId.ToList();
            var bound = clsVariables.Coll_GetAlgoBoundType.ToList(); var boundStrategies = clsVariables.Coll_GetAlgoBoundStrategy.ToList();
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            foreach (string[] master in new[] { new[] { "AlgoStrategyMaster", "ALGO_STRATEGY_MASTER" }, new[] { "DealerMaster", "DEALER_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                string file = Path.Combine(Path.GetTempPath(), "p011o" + Path.GetRandomFileName());
                File.WriteAllLines(file, lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(file, master[1]);
            }
            clsVariables.Coll_GetAlgoStrategyName.Clear(); clsVariables.Coll_GetAlgoStrategyId.Clear();
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            var handlers = new[] { "TC_INT_LOCAL_OI_CONF_RESP_Received", "TC_INT_OI_RESP_ACCEPT_Receieved", "TC_INT_ALGO_FIRST_LEVEL_ACK_Received",
                "TC_INT_ALGO_ORDER_ENTRY_RSP_Received", "TC_INT_ALGO_ORDER_CAN_RSP_Received", "TC_INT_OI_DONE_FOR_DAY_RESP_Received",
                "TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received" }.Select(name =>
                new { Event = typeof(clsSocketLayer).GetEvent(name), Handler = Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name) }).ToArray();
            foreach (var h in handlers) h.Event.AddEventHandler(layer, h.Handler);
            try
            {
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                clsOrderInstruction oi = Part011_Queries_Tests.Instruction("C003", "1", quantity, product);
                oi.Source = "4"; oi.HandleInstruction = "9"; oi.Exchange = oi.OiExchange = exchange;
                mdi.SendDataToOrs(oi.SendOIRequest());
                Func<int> row = () => Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Cells[r, sheet.Columns["OIB_QUANTITY"].Index].Text == quantity.ToString()).DefaultIfEmpty(-1).First();
                Pump(() => row() >= 0);
                sheet.SetActiveCell(row(), 0);
                typeof(frmBlotter).GetMethod("EnableDisableMenus", Any).Invoke(blotter, null);
                ((ToolStripMenuItem)typeof(frmBlotter).GetField("mnuAcceptRequest", Any).GetValue(blotter)).PerformClick();
                Pump(() => sheet.Cells[row(), sheet.Columns["OIB_STATUS"].Index].Text == "Dealing");
                job(blotter, sheet, row());
            }
            finally
            {
                foreach (var h in handlers) h.Event.RemoveEventHandler(layer, h.Handler);
                clsVariables.gstrAFI = afi;
                clsVariables.ExchUserDetail = exchUsers;
                v.UserSliceTimeNSEeq = times[0]; v.pro_algopre_iceberg_endtime = times[1];
                clsVariables.Coll_GetAlgoStrategyName.Clear(); clsVariables.Coll_GetAlgoStrategyId.Clear();
                foreach (var entry in names) clsVariables.Coll_GetAlgoStrategyName[entry.Key] = entry.Value;
                foreach (var entry in ids) clsVariables.Coll_GetAlgoStrategyId[entry.Key] = entry.Value;
                clsVariables.Coll_GetAlgoBoundType.Clear(); clsVariables.Coll_GetAlgoBoundStrategy.Clear();
                foreach (var entry in bound) clsVariables.Coll_GetAlgoBoundType[entry.Key] = entry.Value;
                foreach (var entry in boundStrategies) clsVariables.Coll_GetAlgoBoundStrategy[entry.Key] = entry.Value;
                v.ActiveTheme = theme;
                mdi.gobjfrmAlgoOrderCreater?.Close();
                mdi.gobjfrmAlgoOrderBlotter?.Close();
                mdi.gobjfrmBlotter = null;
                mdi.gobjfrmAlgoOrderCreater = null;
                mdi.gobjfrmAlgoOrderBlotter = null;
                blotter.Dispose();
            }
        }

        static void Create(frmAlgoOrderCreater creator) => typeof(frmAlgoOrderCreater).GetMethod("btnCreate_Click", Any).Invoke(creator, new object[] { null, EventArgs.Empty });

        // An Iceberg algo order on an accepted instruction (Send To Algo > ICEBERG): created, listed by the algo blotter,
        // modified to a smaller quantity (the modification carries the next version after the stored one, found by the
        // creator's serial lookup on the request's exchange) and cancelled.
        [Fact]
        public void AnIcebergAlgoOrderIsCreatedModifiedAndCancelled()
        {
            OnADealingInstruction(800, (blotter, sheet, row) =>
            {
                blotter.AlgoCreater("ICEBERG");
                frmAlgoOrderCreater creator = mdi.gobjfrmAlgoOrderCreater;
                Pump(() => creator != null && creator.Visible);
                Assert.Equal("ICEBERG 800", creator.Text + " " + Find<TextBox>(creator, "txtTotalQty").Text);
                foreach (var f in new[] { "txtIcebergSliceInterval=60", "txtIcebergMaxOrderQty=100", "txtIcebergMaxOrderQtyPer=25", "txtIcebergMinDisclosedQty=10", "txtIcebergMaxPerVolume=10",
                    "txtIcebergAggressionMonitoringInterval=5", "txtICEBERGBulkTrdQtyToBeExcluded=0", "txtIcebergMktProtPct=5", "txtIcebergTicksize=1" })
                    Find<TextBox>(creator, f.Split('=')[0]).Text = f.Split('=')[1];
                Create(creator);
                Assert.Equal("Waiting for Response......", Find<Label>(creator, "lblErrorMsg").Text);
                double number = (double)typeof(frmAlgoOrderCreater).GetField("OINumber", Any).GetValue(creator);
                Pump(() => sheet.Cells[row, sheet.Columns["OIB_ALGO_STATUS"].Index].Text == "ICEBERG");
                frmAlgoOrderBlotter algoBlotter = mdi.gobjfrmAlgoOrderBlotter = new frmAlgoOrderBlotter();
                algoBlotter.Show();
                algoBlotter.oiRefID = number;
                algoBlotter.PopulateStrategies();
                FarPoint.Win.Spread.SheetView algoSheet = (FarPoint.Win.Spread.SheetView)typeof(frmAlgoOrderBlotter).GetField("fpsAlgoBlotter_Sheet", Any).GetValue(algoBlotter);
                Func<string, string> cell = column => algoSheet.Cells[1, algoSheet.Columns[column].Index].Text;
                Assert.Equal("SentToAlgo 3 800", cell("AOIB_STATUS") + " " + cell("AOIB_STRATEGY_ID") + " " + cell("AOIB_QUANTITY"));
                algoSheet.AddSelection(1, -1, 1, -1);
                algoSheet.SetActiveCell(1, 0);
                typeof(frmAlgoOrderBlotter).GetMethod("mnuModifyAlgo_Click", Any).Invoke(algoBlotter, new object[] { null, EventArgs.Empty });
                creator = mdi.gobjfrmAlgoOrderCreater;
                Assert.Equal("&Modify 60 200", string.Join(" ", new[] { "btnCreate", "txtIcebergSliceInterval", "txtIcebergMaxOrderQty" }.Select(n => creator.Controls.Find(n, true).Single().Text)));
                Find<TextBox>(creator, "txtTotalQty").Text = "700";
                Create(creator);
                Assert.Equal("Waiting for Response......", Find<Label>(creator, "lblErrorMsg").Text);
                Pump(() => cell("AOIB_QUANTITY") == "700" && cell("AOIB_STATUS") == "SentToAlgo");
                Assert.Equal("1 2", string.Join(" ", Query("select AO_SERIAL_NUM from ALGO_OIB where AO_OIB_NUM = " + number + " and AO_STATUS = 'C' order by AO_SERIAL_NUM").Rows.Cast<DataRow>().Select(r => r[0].ToString())));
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
                Pump(() => !algoSheet.Rows[1].Visible);
                Assert.Equal("NONALGO", clsBALCommon.gobjclsAlgo.AlgoBoundOI(number, true, out int strategy));
            });
        }

        // Generate Multiple Orders on one accepted instruction (the blotter's single-OI slicer): the price tab's grid takes
        // its named columns from the settings (OISLICING), Generate slices the 300 left into three orders of 100 at the
        // price given, and Send sends them to the exchange with the CASH instruction's product C (the blotter shows NRM).
        // At 2460, above the stand-in's last price, each slice trades as it is confirmed, and the blotter row shows the
        // instruction's fills (the confirmations' and trades' update of the row threw on the quantity's type).
        [Fact]
        public void AnAcceptedInstructionIsSlicedIntoOrdersThatAreSent()
        {
            string settings = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath, entity = clsBALCommon.gobjclsLogin.EntityId;
            clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            clsBALCommon.gobjclsLogin.EntityId = "1001"; // as the logon reply leaves it
            TormeDex.OIFromOrders fills = null;
            try
            {
                OnADealingInstruction(300, (blotter, sheet, row) =>
                {
                    // the instructions' fills, as the shown blotter's load joins them, on its window thread
                    IntPtr window = blotter.Handle;
                    TormeDex.OIHandler.OIFromOrdersResp += fills = (TormeDex.OIFromOrders)Delegate.CreateDelegate(typeof(TormeDex.OIFromOrders), blotter, "SetData_T");
                    sheet.SetActiveCell(row, 0);
                    typeof(frmBlotter).GetMethod("mnuGenMulOrders_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                    frmMultiOrdCreate slicer = mdi.gobjfmMultiOrdCreate;
                    Pump(() => slicer != null && slicer.Visible);
                    Thread.Sleep(100); Application.DoEvents(); // as a user takes longer than the form's 50 ms timer before Generate
                    Assert.False(slicer.IsDisposed);
                    FarPoint.Win.Spread.SheetView grid = (FarPoint.Win.Spread.SheetView)typeof(frmMultiOrdCreate).GetField("fpsMainSheet", Any).GetValue(slicer);
                    Assert.Equal("300", Find<TextBox>(slicer, "txtOutQuantity").Text);
                    Find<ComboBox>(slicer, "cboPrice").SelectedItem = "MYPRICE";
                    Find<TextBox>(slicer, "txtPrice").Text = "2460";
                    Type(slicer, "txtOrdQty", "100"); // 33.33 % of what is left, three orders
                    Meanwhile(() => typeof(frmMultiOrdCreate).GetMethod("btnGenerate_Click", Any).Invoke(slicer, new object[] { null, EventArgs.Empty }));
                    Assert.Equal(3, grid.NonEmptyRowCount);
                    Assert.Equal("NSE 100", grid.Cells[2, grid.Columns["EXCHANGE"].Index].Text + " " + grid.Cells[2, grid.Columns["QUANTITY"].Index].Text);
                    Meanwhile(() => typeof(frmMultiOrdCreate).GetMethod("btnSend_Click", Any).Invoke(slicer, new object[] { null, EventArgs.Empty }));
                    Pump(() => standIn.Server.Orders.Count == 3);
                    Assert.All(standIn.Server.Orders, o => Assert.Equal("ACME 100 2460 C", o.Security + " " + o.Quantity + " " + o.Price + " " + new string(((OE_REQUEST)o.Request).ProductID).Trim()));
                    Func<string, string> cell = column => sheet.Cells[row, sheet.Columns[column].Index].Text;
                    Pump(() => cell("OIB_TOT_EXEC_QTY") == "300");
                    Assert.Equal("100 0 0 2460 Reported", string.Join(" ", new[] { "ExecutedQtyPer", "OutStandingQty", "TotalOutAtExchange", "OIB_AVG_PRICE", "OIB_STATUS" }.Select(cell)));
                }, "C");
            }
            finally
            {
                TormeDex.OIHandler.OIFromOrdersResp -= fills;
                mdi.gobjfmMultiOrdCreate?.Close();
                clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = settings;
                clsBALCommon.gobjclsLogin.EntityId = entity;
            }
        }

        // Generate Multiple Orders' Price-Time tab at LTP (no limit): the slice keeps the reference price's name, and once due
        // the Sliced Orders window sends it at the last price of the security's broadcast (it went at 0).
        [Fact]
        public void ASliceAtLtpGoesOutAtTheSecuritysLastPrice()
        {
            string settings = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath, entity = clsBALCommon.gobjclsLogin.EntityId;
            clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            clsBALCommon.gobjclsLogin.EntityId = "1001";
            // the stand-in's NSE equity broadcast, as 006 forwards it to the broadcast layer, until it brings ACME (token 11536)
            clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryRemove("11536NSE", out _);
            clsBcastHandlerLayer bcast = (clsBcastHandlerLayer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer));
            using (var udp = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, int.Parse(standIn.Server.Setting("NseEquityPort")))))
            {
                udp.Client.ReceiveTimeout = 5000;
                System.Net.IPEndPoint from = null;
                while (!clsBALCommon.gobjclsVariable.BcastUpdateCollection.ContainsKey("11536NSE")) bcast.OnBCastDataArrival(udp.Receive(ref from));
            }
            try
            {
                OnADealingInstruction(200, (blotter, sheet, row) =>
                {
                    sheet.SetActiveCell(row, 0);
                    typeof(frmBlotter).GetMethod("mnuGenMulOrders_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                    frmMultiOrdCreate slicer = mdi.gobjfmMultiOrdCreate;
                    Pump(() => slicer != null && slicer.Visible);
                    Thread.Sleep(100); Application.DoEvents();
                    Find<TabControl>(slicer, "tbMultiOrd").SelectedIndex = 2;
                    Find<ComboBox>(slicer, "cboPTPrice").SelectedItem = "LTP";
                    Find<TextBox>(slicer, "txtPTLmtPrice").Text = "";
                    Type(slicer, "txtPTOrdNSE", "200");
                    Type(slicer, "txtPTTimeInt", "1");
                    // Generate, OK to its question (the limit left blank)
                    using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        ok.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList()) box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick(); };
                        ok.Start();
                        typeof(frmMultiOrdCreate).GetMethod("btnGenerate_Click", Any).Invoke(slicer, new object[] { null, EventArgs.Empty });
                    }
                    // Save, then the Sliced Orders window with the slice due: Send
                    Meanwhile(() => { typeof(frmMultiOrdCreate).GetMethod("btnSend_Click", Any).Invoke(slicer, new object[] { null, EventArgs.Empty }); Pump(() => boxes.Contains("Orders are saved")); });
                    mdi.StartSliceThreadingTimer();
                    Pump(() => mdi.gobjfrmMultiOrdSend != null && mdi.gobjfrmMultiOrdSend.Visible);
                    Click(Find<Button>(mdi.gobjfrmMultiOrdSend, "btnSend"));
                    Pump(() => standIn.Server.Orders.Count == 1);
                    Assert.Equal("ACME 200 2451.5", standIn.Server.Orders.Select(o => o.Security + " " + o.Quantity + " " + o.Price).Single());
                });
            }
            finally
            {
                mdi.StopSliceThreadingTimer();
                mdi.gobjfrmMultiOrdSend?.Close();
                mdi.gobjfmMultiOrdCreate?.Close();
                clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath = settings;
                clsBALCommon.gobjclsLogin.EntityId = entity;
            }
        }

        // Generate Multiple Orders on a BSE instruction, Price-Time tab at MKT: the market protection is open, at 10 %.
        [Fact]
        public void ASliceAtMarketOnBseTakesAMarketProtection()
        {
            OnADealingInstruction(200, (blotter, sheet, row) =>
            {
                sheet.SetActiveCell(row, 0);
                typeof(frmBlotter).GetMethod("mnuGenMulOrders_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                frmMultiOrdCreate slicer = mdi.gobjfmMultiOrdCreate;
                Pump(() => slicer != null && slicer.Visible);
                try
                {
                    Find<TabControl>(slicer, "tbMultiOrd").SelectedIndex = 2;
                    Find<ComboBox>(slicer, "cboPTPrice").SelectedItem = "MKT";
                    TextBox protection = Find<TextBox>(slicer, "txtPTMProt");
                    Assert.Equal("BSE True 10", Find<ComboBox>(slicer, "cboExchange").Text + " " + protection.Enabled + " " + protection.Text);
                }
                finally
                {
                    mdi.gobjfmMultiOrdCreate?.Close();
                }
            }, exchange: "BSE");
        }

        // The equity ticket switched to BSE (its Exch list): the Book list is refilled with BSE's books and RL chosen, as on
        // NSE, with BSE's SES order type (the list stayed without a choice, the order type NSE's DAY), and the order goes
        // out on it.
        [Fact]
        public void AnEquityOrderOnBseGoesOutOnTheBookChosenWhenTheExchangeIsPicked()
        {
            mdi.ShowOrderEntry("E", "NSE", "EQUITY", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntry form = mdi.gobjfrmOrderEntry;
            ComboBox exchange = Find<ComboBox>(form, "cboExchange");
            exchange.SelectedIndex = exchange.FindStringExact("BSE");
            Assert.Equal("BSE RL SES", exchange.Text + " " + Find<ComboBox>(form, "cboBook").Text + " " + Find<ComboBox>(form, "cboOrdType").Text);
            Type(form, "txtSecId", "ACME");
            Type(form, "txtPrice", "2500");
            Type(form, "txtQty", "5");
            Type(form, "txtClientId", "C001");
            Click(Find<Button>(form, "btnBuy"));
            Pump(() => standIn.Server.Orders.Count == 1);
            Assert.Equal("BSE RL", standIn.Server.Orders[0].Exchange + " " + new string(((OE_REQUEST)standIn.Server.Orders[0].Request).BookType).Trim());
        }

        // The instruction of an Iceberg order modified from the dealer's blotter (the main window's OIAlgoModify, as the
        // blotter's amendment calls it): the algo modification carries the next version after the stored one (its stored
        // one-exchange indicator, "0" space-padded, took the two-exchange branch and threw; its serial lookup on the
        // space-padded exchange found none and sent version 0).
        [Fact]
        public void AnInstructionsIcebergIsModifiedWithItsNextVersion()
        {
            OnADealingInstruction(800, (blotter, sheet, row) =>
            {
                blotter.AlgoCreater("ICEBERG");
                frmAlgoOrderCreater creator = mdi.gobjfrmAlgoOrderCreater;
                Pump(() => creator != null && creator.Visible);
                foreach (var f in new[] { "txtIcebergSliceInterval=60", "txtIcebergMaxOrderQty=100", "txtIcebergMaxOrderQtyPer=25", "txtIcebergMinDisclosedQty=10", "txtIcebergMaxPerVolume=10",
                    "txtIcebergAggressionMonitoringInterval=5", "txtICEBERGBulkTrdQtyToBeExcluded=0", "txtIcebergMktProtPct=5", "txtIcebergTicksize=1" })
                    Find<TextBox>(creator, f.Split('=')[0]).Text = f.Split('=')[1];
                Create(creator);
                double number = (double)typeof(frmAlgoOrderCreater).GetField("OINumber", Any).GetValue(creator);
                Pump(() => sheet.Cells[row, sheet.Columns["OIB_ALGO_STATUS"].Index].Text == "ICEBERG");
                Func<string> serials = () => string.Join(" ", Query("select AO_SERIAL_NUM || ':' || AO_TOTAL_QTY from ALGO_OIB where AO_OIB_NUM = " + number + " and AO_STATUS = 'C' order by AO_SERIAL_NUM").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Pump(() => serials() == "1:800");
                Assert.True(mdi.OIAlgoModify(number, "2", "2", 2400, 2400, "EQUITY", true, 800, 700));
                Pump(() => serials().Contains("700"));
                Assert.Equal("1:800 2:700", serials());
            });
        }

        // Modify /Re Open and Cancel Order Instruction on the blotter's row (the blotter set ModifyOI and Cancelled, which the
        // instruction window read under other names, and handed it no row: it opened empty and sent transcode 0; the row's
        // LIMIT showed as "Stop Loss", which the window's type list lacks): the window opens on the row in the dealer's
        // modify mode (quantity locked, the dealer to be named), sends the modification (-1051), then the cancellation (-1052).
        [Fact]
        public void AnInstructionIsModifiedAndCancelledFromTheBlotter()
        {
            clsConstantsEnums.EnumOIValues mode = clsBALCommon.gobjclsVariable.OIValues;
            var types = clsConstantsEnums.OITypes.ToList();
            // The instruction types as the logon downloads them and takes them (its PopulateOITypeCollection).
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "OInstExecMaster.txt"));
            string file = Path.Combine(Path.GetTempPath(), "p011o" + Path.GetRandomFileName());
            File.WriteAllLines(file, lines.Take(lines.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(file, "OINSTEXECMASTER");
            clsBALCommon.gobjclsFunction.PopulateOITypeCollection();
            try
            {
                OnADealingInstruction(100, (blotter, sheet, row) =>
                {
                    Assert.Equal("LIMIT", sheet.Cells[row, sheet.Columns["OIB_ORDER_TYPE"].Index].Text); // sent as 2 (it showed "Stop Loss")
                    Shown(blotter, () =>
                    {
                        string number = sheet.Cells[row, sheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text;
                        Func<string, frmNewOrderInstruction> open = menu =>
                        {
                            sheet.SetActiveCell(row, 0);
                            typeof(frmBlotter).GetMethod(menu, Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                            frmNewOrderInstruction window = mdi.gobjfrmNewOrderInstruction;
                            Assert.Equal(number + " ACME", Find<TextBox>(window, "txtOINumber").Text + " " + Find<TextBox>(window, "txtSecurity").Text);
                            return window;
                        };
                        frmNewOrderInstruction oi = open("mnuModifyOI_Click");
                        // the product as the instruction's code M names it (the blotter's "MAR" left the list at CASH)
                        Assert.Equal("100 False True &Modify MARGIN", Find<TextBox>(oi, "txtQuantity").Text + " " + Find<TextBox>(oi, "txtQuantity").Enabled + " " + Find<TextBox>(oi, "txtDealer").Enabled + " " + Find<Button>(oi, "btnOk").Text + " " + Find<ComboBox>(oi, "cboProduct").Text);
                        Meanwhile(() => Click(Find<Button>(oi, "btnOk")));
                        Assert.Equal("Invalid dealer Id", Find<Label>(oi, "lblErrMessage").Text.Trim());
                        Find<TextBox>(oi, "txtDealer").Text = "1001";
                        Meanwhile(() => Click(Find<Button>(oi, "btnOk")));
                        Pump(() => oi.IsDisposed); // closed by the server's confirmation (-1301)
                        Assert.Equal("AmendReq", sheet.Cells[row, sheet.Columns["OIB_STATUS"].Index].Text);
                        oi = open("mnuCancelOI_Click");
                        Assert.Equal("&Cancel OI", Find<Button>(oi, "btnOk").Text);
                        Find<TextBox>(oi, "txtDealer").Text = "1001";
                        Meanwhile(() => Click(Find<Button>(oi, "btnOk")));
                        Pump(() => oi.IsDisposed); // and by its cancellation's (-1302)
                        Assert.Equal("Cancelled", sheet.Cells[row, sheet.Columns["OIB_STATUS"].Index].Text);
                    });
                });
            }
            finally
            {
                clsBALCommon.gobjclsVariable.OIValues = mode;
                clsConstantsEnums.OITypes.Clear();
                foreach (var type in types) clsConstantsEnums.OITypes[type.Key] = type.Value;
            }
        }

        // Orders > Simultaneous Order Entry > Simultaneous Across Exch on an accepted MARGIN instruction's blotter row: both
        // legs, their product lists locked, take the instruction's product (they stayed at CASH, and Ok answered "Product ID
        // that you have entered is different from that of the OMS ID"); 5 and 5 go out and trade with its code M.
        [Fact]
        public void ASimultaneousOrderFromAMarginInstructionGoesOutWithItsProduct()
        {
            OnADealingInstruction(10, (blotter, sheet, row) => Shown(blotter, () =>
            {
                int checks = 0;
                layer.TC_INT_SIMUL_ORDER_VALID_RESP += bytes => checks++;
                try
                {
                    sheet.SetActiveCell(row, 0);
                    typeof(frmMDI).GetMethod("mnuSimultaneousAcrossExch_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                    frmSimultaneousOrderEntry form = mdi.gobjfrmSimultaneousOrderEntry;
                    Assert.Equal("MARGIN False MARGIN False", string.Join(" ", new[] { "cboProduct", "cboProduct1" }.Select(n => Find<ComboBox>(form, n).Text + " " + Find<ComboBox>(form, n).Enabled)));
                    foreach (string leg in new[] { "", "1" })
                    {
                        Type(form, "txtQty" + leg, "5");
                        Type(form, "txtPrice" + leg, "2460");
                    }
                    Click(Find<Button>(form, "btnOk"));
                    Pump(() => checks == 1 && Find<Label>(form, "lblErrMsg").Text == " PRESS CONTROL TO CONFIRM THE ORDER");
                    typeof(Control).GetMethod("OnKeyDown", Any).Invoke(form, new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) });
                    Pump(() => Query("select distinct ORD_ORDER_NO from ORDERS where ORD_STATUS = 'T'").Rows.Count == 2);
                    Assert.Equal("ACME 5 M, ACME 5 M", string.Join(", ", standIn.Server.Orders.Select(o => o.Security + " " + o.Quantity + " " + new string(((OE_REQUEST)o.Request).ProductID).Trim())));
                    Assert.Equal("M", string.Join(" ", Query("select distinct ORD_PRODUCTID from ORDERS where ORD_STATUS = 'T'").Rows.Cast<DataRow>().Select(r => r[0])));
                }
                finally
                {
                    mdi.gobjfrmSimultaneousOrderEntry?.Dispose();
                    mdi.gobjfrmSimultaneousOrderEntry = null;
                }
            }));
        }

        // Another desk's instruction and its cancellation (the sales trader 1005, logged on beside, names dealer 1001): the
        // stand-in pushes both to 1001 (-1000, -1002), whose database keeps them, the side as the FIX code 1 (the instruction
        // window's B), each with the OMS id (the instruction's number) and today's receipt and transaction times that 1005's
        // confirmation gives; the cancellation's insert read the earlier row's base volumes, declared TEXT, as doubles and threw.
        // The other way, the window's user a sales trader (H) naming 1005: 1005's accept (its security id blank-padded, as a
        // dealer's blotter sends it) reaches the sales trader too, whose row turns Dealing on the same security.
        [Fact]
        public void AnotherDesksCancelRequestReachesTheNamedDealerAndIsStored()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            clsSocketLayer desk = new clsSocketLayer();
            byte[] logon = null;
            desk.TC_INT_LOGON_RSP += bytes => logon = bytes;
            v.LoginID = "1005"; v.LoginEncryptPassword = Server.Password("1005", "secret5");
            desk.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
            v.LoginID = "1001"; v.LoginEncryptPassword = Server.Password("1001", "secret1");
            clsVariables.UISettings theme = v.ActiveTheme;
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { v.ApplicationSettingsXMLPath });
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            var handlers = new[] { "TC_INT_OI_REQ_Received", "TC_INT_OI_CAN_REQ_Recieved", "TC_INT_LOCAL_OI_CONF_RESP_Received", "TC_INT_OI_RESP_ACCEPT_Receieved" }
                .Select(name => new { Event = typeof(clsSocketLayer).GetEvent(name),
                Handler = Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name) }).ToArray();
            foreach (var h in handlers) h.Event.AddEventHandler(layer, h.Handler);
            try
            {
                Pump(() => logon != null);
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmBlotter).GetField("fpMainSheet", Any).GetValue(blotter);
                clsOrderInstruction oi = Part011_Queries_Tests.Instruction("C003", "B", 100);
                desk.SendData(oi.SendOIRequest());
                Pump(() => Query("select * from ORDER_INSTRUCTION").Rows.Count == 1);
                oi.InternalOINumber = (double)Query("select OIB_INT_ORDINSTRUCT_ID from ORDER_INSTRUCTION").Rows[0][0];
                oi.Transcode = -1052;
                desk.SendData(oi.SendOIRequest());
                Pump(() => Query("select * from ORDER_INSTRUCTION").Rows.Count == 2);
                string today = DateTime.Now.ToString("dd MMM yyyy"), pushed = $" {oi.InternalOINumber} {today} {today}";
                Assert.Equal($"1 1001 1 -1000{pushed}|2 1001 1 -1002{pushed}", string.Join("|", Query("select OIB_SL_NO, OIB_DEALER_ID, OIB_SIDE, OIB_TRANSCODE, OIB_CLORD_ID, "
                    + "substr(OIB_ORDER_RECEIPT_TIME, 1, 11), substr(OIB_INT_TRANSACTTIME, 1, 11) from ORDER_INSTRUCTION order by OIB_SL_NO")
                    .Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray))));
                clsVariables.gstrUserType = "H";
                oi.Transcode = -1050; oi.DealerId = "1005"; oi.SalesTrader = 1001; oi.HandleInstruction = "4";
                mdi.SendDataToOrs(oi.SendOIRequest());
                Func<int> row = () => Enumerable.Range(0, sheet.RowCount).FirstOrDefault(r => sheet.Cells[r, sheet.Columns["OIB_DEALER_ID"].Index].Text == "1005");
                Pump(() => row() > 0);
                FIX_OI_REQ_ACK_REJ accept = new FIX_OI_REQ_ACK_REJ { InternalOINumber = (double)sheet.Cells[row(), sheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Value,
                    SerialNumber = 1, SecurityId = "ACME".PadRight(12).ToCharArray() };
                accept.IntReqHeader.InternalTransCode = -1056; // the dealer's accept of a local instruction
                accept.IntReqHeader.Segment = new[] { 'E' }; accept.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' }; accept.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                accept.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(accept);
                accept.Twiddle();
                desk.SendData(clsBALCommon.RawSerialize(accept));
                Pump(() => sheet.Cells[row(), sheet.Columns["OIB_STATUS"].Index].Text == "Dealing");
                Assert.Equal("ACME", sheet.Cells[row(), sheet.Columns["TokenId"].Index].Text);
            }
            finally
            {
                clsVariables.gstrUserType = "T";
                foreach (var h in handlers) h.Event.RemoveEventHandler(layer, h.Handler);
                desk.MatrixOrsRelayDisconnect();
                v.ActiveTheme = theme;
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
            }
        }

        // Done For Day on an accepted instruction (the blotter's menu): the stand-in answers -1012 (it had no row for it) with
        // its Y, and the row shows DoneForDay.
        [Fact]
        public void DoneForDayOnAnInstructionIsAnsweredAndShownOnItsRow()
        {
            OnADealingInstruction(100, (blotter, sheet, row) =>
            {
                sheet.SetActiveCell(row, 0);
                Meanwhile(() => typeof(frmBlotter).GetMethod("mnuDFD_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty }));
                Pump(() => sheet.Cells[row, sheet.Columns["OIB_STATUS"].Index].Text == "DoneForDay");
            });
        }

        // Change Series on an accepted ACME instruction (the blotter's menu, the IL series picked in the series box): the
        // stand-in answers -20171 (it had no row for it) with the instruction's number, and the row and the stored
        // instruction move to ACME-IL, its name and series IL (the name was blank and the series EQ).
        [Fact]
        public void ChangeSeriesOnAnInstructionIsAnsweredWithItsNumber()
        {
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "ILSementSecurity.txt"));
            string file = Path.Combine(Path.GetTempPath(), "p011o" + Path.GetRandomFileName());
            File.WriteAllLines(file, lines.Take(lines.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(file, "ILSementSecurity");
            OnADealingInstruction(100, (blotter, sheet, row) =>
            {
                string number = sheet.Cells[row, sheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text;
                sheet.SetActiveCell(row, 0);
                using (System.Windows.Forms.Timer pick = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    pick.Tick += (s, e) =>
                    {
                        frmDecimal series = Application.OpenForms.OfType<frmDecimal>().FirstOrDefault(f => f.Visible);
                        if (series == null) return;
                        pick.Stop();
                        Find<RadioButton>(series, "rdoIL").Checked = true;
                        Click(Find<Button>(series, "btnOk"));
                    };
                    pick.Start();
                    typeof(frmBlotter).GetMethod("mnuChangeSeries_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                }
                Pump(() => sheet.Cells[row, sheet.Columns["TokenId"].Index].Text == "ACME-IL");
                Assert.Equal("ACME-IL", sheet.Cells[row, sheet.Columns["OIB_SYMBOL"].Index].Text);
                Assert.Equal("ACME-IL ACME-IL IL", string.Join(" ", Query("select distinct OIB_SECURITY_ID, OIB_SYMBOL, OIB_SERIES_ID from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + number).Rows[0].ItemArray));
            });
        }

        // Release NSE Order(s) on an accepted BUY ACME instruction (the blotter's menu): the order window opens with its
        // security, its 100 and its product MARGIN (it opened at 1 with no products: " Product can not be blank"), and Buy
        // sends the instruction's order, which the stand-in confirms.
        [Fact]
        public void ReleaseNseOnAnInstructionOpensItsOrderWhichIsConfirmed()
        {
            OnADealingInstruction(100, (blotter, sheet, row) => Shown(blotter, () =>
            {
                string number = sheet.Cells[row, sheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text;
                sheet.SetActiveCell(row, 0);
                typeof(frmBlotter).GetMethod("mnuReleaseNSE_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                frmOrderEntry form = mdi.gobjfrmOrderEntry;
                Assert.Equal("NSE ACME 100 MARGIN", string.Join(" ", new[] { "cboExchange", "txtSecId", "txtQty", "cboProduct" }.Select(n => form.Controls.Find(n, true).Single().Text)));
                Click(Find<Button>(form, "btnBuy"));
                Pump(() => Query("select * from ORDERS where ORD_STATUS = 'C' and ORD_INTERNALREFID = " + number).Rows.Count == 1);
            }));
        }

        // Done For Day on an instruction with an order of it pending (Release NSE, 30 at 2000, under the last price): the view
        // of the instruction's outstanding orders opens with it (its query, under MODIFICATION_TYPES, had no status column).
        [Fact]
        public void DoneForDayOnAnInstructionWithAPendingOrderShowsItsOutstandingOrders()
        {
            OnADealingInstruction(100, (blotter, sheet, row) => Shown(blotter, () =>
            {
                string number = sheet.Cells[row, sheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text;
                sheet.SetActiveCell(row, 0);
                typeof(frmBlotter).GetMethod("mnuReleaseNSE_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                Type(mdi.gobjfrmOrderEntry, "txtQty", "30");
                Type(mdi.gobjfrmOrderEntry, "txtPrice", "2000");
                Click(Find<Button>(mdi.gobjfrmOrderEntry, "btnBuy"));
                Pump(() => Query("select * from ORDERS where ORD_STATUS = 'C' and ORD_INTERNALREFID = " + number).Rows.Count == 1);
                Meanwhile(() => typeof(frmBlotter).GetMethod("mnuDFD_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty }));
                Assert.True(mdi.gobjFrmOIQuery != null, "no view of the outstanding orders");
                Assert.Equal(1, Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjFrmOIQuery, "fpsPending").ActiveSheet.RowCount);
                mdi.gobjFrmOIQuery.Close();
            }));
        }

        // Release VWAP Orders > NSE on the instruction (BUY), a sell of 30 at 2455 pending and the NSE VWAP 2460: the order
        // window opens with the 30 fillable at the VWAP, the instruction's number and its product (it opened at 1 with no
        // number), and its order trades as the instruction's.
        [Fact]
        public void ReleaseVwapOpensTheInstructionsOrderOfTheQuantityFillableAtTheVwap()
        {
            EquityOrder(clsConstantsEnums.EnumOrderSide.Sell, "ACME", "2455", "30");
            Pump(() => Query("select * from ORDERS where ORD_STATUS = 'C'").Rows.Count == 1);
            OnADealingInstruction(100, (blotter, sheet, row) => Shown(blotter, () =>
            {
                string number = sheet.Cells[row, sheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text;
                sheet.SetActiveCell(row, 0);
                sheet.Cells[row, sheet.Columns["OIB_dNseVWAvgPrice"].Index].Text = "2460"; // as the broadcast's VWAP puts it
                using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    ok.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                    ok.Start();
                    typeof(frmBlotter).GetMethod("mnuReleaseVWAPNSE_Click", Any).Invoke(blotter, new object[] { null, EventArgs.Empty });
                }
                frmOrderEntry form = mdi.gobjfrmOrderEntry;
                Assert.Equal("30 " + number + " MARGIN", string.Join(" ", new[] { "txtQty", "txtOINo", "cboProduct" }.Select(n => form.Controls.Find(n, true).Single().Text)));
                Click(Find<Button>(form, "btnBuy"));
                Pump(() => Query("select * from ORDERS where ORD_STATUS = 'T' and ORD_INTERNALREFID = " + number).Rows.Count == 1);
            }));
        }

        // The job on the blotter as the main window's active child (the order window takes its order from the active child).
        void Shown(frmBlotter blotter, Action job)
        {
            object socket = typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
            mdi.Show();
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, socket);
            blotter.MdiParent = mdi;
            blotter.Show();
            try
            {
                Pump(() => mdi.ActiveMdiChild == blotter);
                job();
            }
            finally
            {
                blotter.Hide();
                mdi.Hide();
            }
        }

        // Basket Back Out (AFI): a basket sent from Basket Order Entry trades at the stand-in; its order picked in the
        // back out tree, BackOut asks to confirm each row and sends the opposite order, which trades into the books.
        [Fact]
        public void ABasketBackOutSellsWhatTheSentBasketBought()
        {
            Sql("insert into BASKET_MASTER (BM_BASKET_ID, BM_BASKET_NAME, BM_BASKET_TYPE, BM_PRICE_TYPE) values ('7', 'B1', 'Q', 'L')");
            Sql("insert into BASKET_DETAILS (BD_BASKET_ID, BD_SERIAL_NO, BD_EXCH_ID, BD_INSTRUMENT, BD_SECURITY_ID, BD_QTY_PCT, BD_PRICE) values ('7', 1, 'NSE', 'EQUITY', 'ACME', 5, 2460)");
            System.Windows.Forms.Timer ok = OkToBoxes();
            try
            {
                typeof(frmMDI).GetMethod("mnuBasketOrderEntry_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                frmBasketOrdEntry entry = mdi.gobjfrmBasketOrdEntry;
                Find<ComboBox>(entry, "cboBasketName").Text = "B1";
                Type(entry, "txtClientId", "C001");
                Find<TextBox>(entry, "txtQtyVal").Text = "2";
                Click(Find<Button>(entry, "btnSend"));
                Pump(() => Query("select * from ORDERS where ORD_BUY_SELL_IND = 'B' and ORD_STATUS = 'T'").Rows.Count == 1);
                typeof(frmMDI).GetMethod("mnuBasketBackOut_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                frmBasketBackOut backOut = mdi.gobjfrmBasketBackOut;
                TreeNode order = Find<TreeView>(backOut, "nodeBasket").Nodes[0].Nodes[0].Nodes[0];
                typeof(frmBasketBackOut).GetMethod("nodeBasket_NodeMouseClick", Any).Invoke(backOut, new object[] { backOut, new TreeNodeMouseClickEventArgs(order, MouseButtons.Left, 1, 0, 0) });
                ok.Start();
                Click(Find<Button>(backOut, "btnBackOut"));
                Pump(() => Query("select * from ORDERS where ORD_BUY_SELL_IND = 'S' and ORD_STATUS = 'T'").Rows.Count == 1);
                Assert.Contains(boxes, b => b.StartsWith("Confirm Order for"));
                Assert.Equal(Tuple.Create('S', 10, 'T'), Tuple.Create(standIn.Server.Orders[1].Side, standIn.Server.Orders[1].Quantity, standIn.Server.Orders[1].Status));
            }
            finally
            {
                ok.Dispose();
                mdi.gobjfrmBasketBackOut?.Close();
                mdi.gobjfrmBasketOrdEntry?.Close();
                mdi.gobjfrmBasketOrdEntry = null;
            }
        }
    }
}
