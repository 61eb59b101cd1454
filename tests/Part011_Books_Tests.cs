using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The books from the main window's Queries menu: the selection window the menu opens and, on its OK, the book filled
    // from the user's database with the orders and trades the stand-in confirmed.
    [Collection("Part011")]
    public class Part011_Books_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        // One window a thread: xunit runs the tests on pool threads, and the window's Invoke waits for the thread that made it.
        [ThreadStatic]
        static frmMDI mdi;
        readonly StandIn standIn = new StandIn();
        readonly clsSocketLayer layer = new clsSocketLayer();
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
        readonly frmMDI savedMdi = clsMain.gobjFrmMdi;
        readonly Form savedActive = clsBALCommon.gobjclsVariable.ActiveForm;

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_Books_Tests()
        {
            if (mdi == null)
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                mdi = new frmMDI();
            }
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null);
            string dir = Path.Combine(Path.GetTempPath(), "p011b" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            foreach (string file in new[] { "EquSecurityMaster.txt", "DrvSecurityMaster.txt" })
                clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, file), "SECURITY_EXCH_MAP");
            foreach (string[] master in new[] { new[] { "ClientMaster", "CLIENT_MASTER" }, new[] { "StockExchMaster", "STOCK_EXCH_MASTER" },
                new[] { "EquBookTypeMaster", "EQUITY_BOOK_TYPE_MASTER" }, new[] { "DrvBookTypeMaster", "DRV_BOOK_TYPE_MASTER" }, new[] { "InstrumentMaster", "INSTRUMENT_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                string file = Path.Combine(dir, master[0] + ".txt");
                File.WriteAllLines(file, master[0] == "InstrumentMaster" ? lines : lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(file, master[1]);
            }
            clsLogin.GetExchMasterData();
            clsLogin.GetSemMasterData();
            clsLogin.GetClientMaster();
            clsLogin.GetEqBookTypeMasterData();
            clsLogin.GetDrvBookTypeMasterData();
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
            clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            v.LoginEncryptPassword = OrderServer.Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gstrEntityID = "1001";
            if (clsConstantsEnums.ProductValues == null) clsConstantsEnums.ProductValues = new Dictionary<string, string> { { "CASH", "C" }, { "MARGIN", "M" }, { "INTRADAY", "I" }, { "DELIVERY", "D" } };
            clsVariables.ExchUserDetail = Enumerable.Range(0, 16).Select(i => new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails { Settlor = "S1001" }).ToArray();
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
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            clsMain.gobjFrmMdi = savedMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = savedActive;
        }

        static void Pump(Func<bool> done, Func<string> what = null)
        {
            // A box that a window's timer shows is modal inside DoEvents: this timer's ticks close it there.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(box => box.Close());
                closer.Start();
                for (int i = 0; i < 1000 && !done(); i++, Thread.Sleep(10)) Application.DoEvents();
            }
            Assert.True(done(), what?.Invoke());
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        void Order(string price, string quantity, string exchange = "NSE", string client = "C001", string product = null)
        {
            mdi.ShowOrderEntry("E", exchange, "EQUITY", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            frmOrderEntry form = mdi.gobjfrmOrderEntry;
            if (product != null) Find<ComboBox>(form, "cboProduct").Text = product;
            foreach (string[] field in new[] { new[] { "txtSecId", "ACME" }, new[] { "txtPrice", price }, new[] { "txtQty", quantity }, new[] { "txtClientId", client } })
            {
                TextBox box = Find<TextBox>(form, field[0]);
                box.Text = field[1];
                typeof(Control).GetMethod("OnLeave", Any).Invoke(box, new object[] { EventArgs.Empty });
            }
            Click(Find<Button>(form, "btnBuy"));
        }

        // The menu's query (or a selection window already open), its selection window's OK (as it opens), the book it opens and
        // the rows of the book's (buy) grid.
        void Book(clsConstantsEnums.EnumQueries query, string caption, Func<Form> book, string grid, int rows, frmClientQuery selection = null)
        {
            if (selection == null) mdi.OpenClientQuery(query, caption);
            selection = selection ?? mdi._objfrmClientQuery;
            Click(Find<Button>(selection, "btnOk"));
            Pump(() => book() != null && !book().IsDisposed, () => caption + ": " + string.Concat(selection.Controls.Find("lblError", true).Select(c => c.Text)));
            Pump(() => Find<FarPoint.Win.Spread.FpSpread>(book(), grid).ActiveSheet.NonEmptyRowCount == rows,
                () => caption + ": " + Find<FarPoint.Win.Spread.FpSpread>(book(), grid).ActiveSheet.NonEmptyRowCount + " rows");
        }

        // An order that trades (ACME 10 @ 2460) and one that stays open (5 @ 2400), then the main window shown with a child
        // (the query menus read the active one).
        Form TwoOrdersShown()
        {
            Order("2460", "10");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            Order("2400", "5");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS").Rows.Count == 3);
            return ChildShown();
        }

        // The main window shown with a child window active and the tests' connected layer (the window's first showing made a
        // layer of its own).
        Form ChildShown()
        {
            mdi.Show();
            Form child = new Form { MdiParent = mdi };
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
            return child;
        }

        // An order that traded and one that stays open: the pending book holds the open one, the previous trades and the
        // net position the trade, the activity log both confirmations and the trade.
        [Fact]
        public void TheQueryMenusBooksShowTheOrdersAndTrades()
        {
            Form child = TwoOrdersShown();
            try
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1);
                // the open order's row shows the last price that the book's market watch brings (the trade's)
                FarPoint.Win.Spread.SheetView pending = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPendingOrder, "fpBuy").ActiveSheet;
                Pump(() => pending.Columns["LTP"] != null && pending.Cells[0, pending.Columns["LTP"].Index].Text == "2460", () => "no last price");
                Book(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades", () => mdi.gobjfrmPreviousTrades, "fpSpreadBuy", 1);
                Book(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query", () => mdi.gobjfrmNetPosition, "fpNetPosition", 1);
                Book(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details", () => mdi.gobjfrmActivityLog, "fpBuyActivity", 3);
                // Its Close saves its grids' shipped lists (none were shipped: it threw and the window stayed open).
                Click(Find<Button>(mdi.gobjfrmActivityLog, "btnClose"));
                Pump(() => mdi.gobjfrmActivityLog == null, () => "the activity log stayed open");
                // The pending selection's other statuses open the order book with that status's rows: the open order is
                // outstanding (ALL), the traded one traded, nothing was modified or cancelled.
                foreach (var status in new[] { Tuple.Create("ALL", "2400"), Tuple.Create("Traded", "2460"), Tuple.Create("Modified", ""), Tuple.Create("Cancelled", "") })
                {
                    Form before = mdi.gobjfrmPendingOrder;
                    mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    ComboBox choice = Find<ComboBox>(mdi._objfrmClientQuery, "cboOrderStatus");
                    choice.SelectedIndex = choice.Items.IndexOf(status.Item1);
                    Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                    Pump(() => mdi.gobjfrmPendingOrder != null && mdi.gobjfrmPendingOrder != before && !mdi.gobjfrmPendingOrder.IsDisposed, () => status.Item1 + " opened no book");
                    FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPendingOrder, "fpBuy").ActiveSheet;
                    Pump(() => sheet.NonEmptyRowCount == (status.Item2 == "" ? 0 : 1), () => status.Item1 + ": " + sheet.NonEmptyRowCount + " rows");
                    Assert.True(status.Item2 == "" || Enumerable.Range(0, sheet.ColumnCount).Any(c => sheet.Cells[0, c].Text.StartsWith(status.Item2)), status.Item1);
                }
            }
            finally
            {
                child.Close();
                mdi.Hide();
            }
        }

        // Activity Log from the pending book (the open order's row) and from Previous Trades (the trade's row) opens the activity
        // log of that order (the buttons' query kinds stood at values of their own, which the result window opens nothing for:
        // the button then threw on the missing activity log).
        [Fact]
        public void ActivityLogFromEitherBookOpensTheOrdersActivityLog()
        {
            Form child = TwoOrdersShown();
            try
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1);
                FarPoint.Win.Spread.FpSpread grid = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPendingOrder, "fpBuy");
                grid.ActiveSheet.SetActiveCell(0, 0);
                typeof(Control).GetMethod("OnEnter", Any).Invoke(grid, new object[] { EventArgs.Empty });
                Click(Find<Button>(mdi.gobjfrmPendingOrder, "btnActivityLog"));
                Pump(() => mdi.gobjfrmActivityLog != null && Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmActivityLog, "fpBuyActivity").ActiveSheet.NonEmptyRowCount == 1, () => "no activity log of the open order");
                Book(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades", () => mdi.gobjfrmPreviousTrades, "fpSpreadBuy", 1);
                frmPreviousTrades book = mdi.gobjfrmPreviousTrades;
                Find<FarPoint.Win.Spread.FpSpread>(book, "fpSpreadBuy").ActiveSheet.AddSelection(0, -1, 1, -1);
                typeof(frmPreviousTrades).GetMethod("fpSpreadBuy_SelectionChanged", Any).Invoke(book, new object[] { null, null });
                Click(Find<Button>(book, "btnActivityLog"));
                Pump(() => mdi.gobjfrmActivityLog != null && Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmActivityLog, "fpBuyActivity").ActiveSheet.NonEmptyRowCount == 2, () => "no activity log of the traded order");
            }
            finally
            {
                child.Close();
                mdi.Hide();
            }
        }

        // The Queries menu's Activity Log with no window open opens its selection (it threw on the missing active window).
        [Fact]
        public void TheActivityLogMenuWithNoWindowOpenOpensItsSelection()
        {
            mdi.mnuActivityLog_Click(null, EventArgs.Empty);
            Assert.True(mdi._objfrmClientQuery.Visible);
            Assert.Equal("ActivityLog Details", mdi._objfrmClientQuery.Text);
        }

        // The pending book's Query opens its selection with its lists filled (it passed a query kind of its own, which the
        // selection's load doesn't know), and its OK for C003 lists C003's open order, not C001's.
        [Fact]
        public void ThePendingBooksQueryOpensItsSelectionAndListsTheClientsOrders()
        {
            Order("2400", "5");
            Order("2390", "3", client: "C003");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS").Rows.Count == 2);
            Form child = ChildShown();
            try
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 2);
                Click(Find<Button>(mdi.gobjfrmPendingOrder, "cmdQuery"));
                frmClientQuery selection = mdi._objfrmClientQuery;
                Assert.True(new[] { "cboExch", "cboOrderStatus", "cboProductId" }.All(list => Find<ComboBox>(selection, list).Items.Count > 0), "an empty list");
                Find<ComboBox>(selection, "cboProCli").Text = "CLI";
                Find<TextBox>(selection, "txtClientId").Text = "C003";
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1, selection);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPendingOrder, "fpBuy").ActiveSheet;
                Assert.Equal("C003", sheet.Cells[0, sheet.Columns["ORD_CLIENT_ID"].Index].Text);
            }
            finally
            {
                child.Close();
                mdi.Hide();
            }
        }

        // A pick in the picker another window opens fills the window: C003 in the client lists of Demat Balance and the
        // preferences, ACME in the security lists of the pending selection and Cover Order, S1001 in Cover Order's custodian
        // list (each window tagged its picker with one name of itself and its handler read another).
        [Fact]
        public void APickInTheOtherWindowsPickersFillsThem()
        {
            Action<Form, string, Func<Form>, string, string, string> choose = (form, opener, picker, grid, value, box) =>
            {
                form.GetType().GetMethod(opener, Any).Invoke(form, new object[] { null, null });
                FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(picker(), grid).ActiveSheet;
                Func<int> row = () => Enumerable.Range(0, rows.RowCount).Where(r => Enumerable.Range(0, rows.ColumnCount).Any(c => rows.Cells[r, c].Text == value)).DefaultIfEmpty(-1).First();
                Pump(() => row() >= 0, () => opener + ": no " + value);
                rows.SetActiveCell(row(), 0);
                Click(Find<Button>(picker(), "btnOk"));
                Assert.Equal(opener + " " + value, opener + " " + Find<TextBox>(form, box).Text);
            };
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "ParticipantMaster.txt"));
            string file = Path.Combine(Path.GetTempPath(), "p011b" + Path.GetRandomFileName());
            File.WriteAllLines(file, lines.Take(lines.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(file, "PARTICIPANT_MASTER");
            System.Data.DataTable[] kept = { clsVariables.gdtEQCustodian, clsVariables.gdtDrvCustodian, clsVariables.gdtCdxCustodian, clsVariables.gdtCmdCustodian };
            clsLogin.GetCustodian();
            frmSecurityList otherList = mdi.gobjfrmSecurityList;
            clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml") });
            bool fromMF = clsBALCommon.gobjclsVariable.gblnDematFromMF;
            clsBALCommon.gobjclsVariable.gblnDematFromMF = false; // Orders > Demat Balance, not the MF menu's (its client list is the MF one)
            Form child = ChildShown();
            try
            {
                typeof(frmMDI).GetMethod("mnuDematBalance_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                choose(mdi.gobjfrmDematBalance, "txtClientId_MouseDoubleClick", () => mdi.gobjfrmClientList, "fpClientList", "C003", "txtClientId");
                using (frmPreferences preferences = new frmPreferences())
                    choose(preferences, "txtClientId_DoubleClick", () => mdi.gobjfrmClientList, "fpClientList", "C003", "txtClientId");
                mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                Find<ComboBox>(mdi._objfrmClientQuery, "cboExch").Text = "NSE";
                Find<ComboBox>(mdi._objfrmClientQuery, "cboInstrument").Text = "EQUITY";
                choose(mdi._objfrmClientQuery, "txtSymbol_MouseDoubleClick", () => mdi.gobjfrmSecurityList, "fpSecurityList", "ACME", "txtSymbol");
                mdi.gobjfrmSecurityList.Close();
                mdi.gobjfrmSecurityList = null;
                typeof(frmMDI).GetMethod("mnuCoverOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                Form cover = (Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi);
                Find<ComboBox>(cover, "cboInstrument").Text = "EQUITY";
                choose(cover, "txtSecurityId_MouseDoubleClick", () => mdi.gobjfrmSecurityList, "fpSecurityList", "ACME", "txtSecurityId");
                choose(cover, "txtCustID_DoubleClick", () => mdi.gobjfrmCustodianList, "fpCustodianList", "S1001", "txtCustId");
            }
            finally
            {
                typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).SetValue(mdi, null);
                mdi.gobjfrmSecurityList?.Close();
                mdi.gobjfrmSecurityList = otherList;
                clsVariables.gdtEQCustodian = kept[0]; clsVariables.gdtDrvCustodian = kept[1]; clsVariables.gdtCdxCustodian = kept[2]; clsVariables.gdtCmdCustodian = kept[3];
                clsBALCommon.gobjclsVariable.ActiveTheme = theme;
                clsBALCommon.gobjclsVariable.gblnDematFromMF = fromMF;
                child.Close();
                mdi.Hide();
            }
        }

        // A trade (ACME 10 @ 2460, C001, CASH) on the exchange, the main window shown with the child, and the previous trades'
        // book with the trade's row picked as a click picks it (selected, active, the buy grid chosen).
        frmPreviousTrades TradeInTheBook(string exchange, Form child)
        {
            Order("2460", "10", exchange);
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            mdi.Show();
            child.MdiParent = mdi;
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer); // the window's first showing made a layer of its own
            Book(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades", () => mdi.gobjfrmPreviousTrades, "fpSpreadBuy", 1);
            frmPreviousTrades book = mdi.gobjfrmPreviousTrades;
            FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpSpreadBuy").ActiveSheet;
            sheet.SetActiveCell(0, 0);
            sheet.AddSelection(0, -1, 1, -1);
            typeof(frmPreviousTrades).GetMethod("fpSpreadBuy_SelectionChanged", Any).Invoke(book, new object[] { null, null });
            return book;
        }

        // Previous Trades' Convert on the CASH trade shows the To Product panel (hidden until then); MARGIN and its OK go to the
        // stand-in (-20172), which gives its trade the new product and answers (-20519); the book's handler writes MARGIN into
        // the trade of the user's database (which the book and the net position read).
        [Fact]
        public void PreviousTradesConvertMakesTheCashTradeMargin()
        {
            Form child = new Form();
            try
            {
                frmPreviousTrades book = TradeInTheBook("NSE", child);
                Panel panel = Find<Panel>(book, "pnlProdConversion");
                Assert.False(panel.Visible, "the To Product panel before Convert");
                Click(Find<Button>(book, "btnConvert"));
                Assert.True(panel.Visible, "the To Product panel after Convert");
                ComboBox product = Find<ComboBox>(book, "cboToProduct");
                product.SelectedIndex = product.Items.IndexOf("MARGIN");
                Click(Find<Button>(book, "btnOK"));
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T' and ORD_PRODUCTID = 'M'").Rows.Count == 1, () => "the trade stayed CASH");
                lock (standIn.Server.Orders) Assert.Equal('M', ((RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_REQUEST)standIn.Server.Orders.Single().Request).ProductID[0]);
            }
            finally
            {
                child.Close();
                mdi.Hide();
            }
        }

        // Previous Trades' Client Code Correction on a BSE trade (after a Convert left by its Cancel), new client C003, Ok: the
        // window corrects the client (not Convert's product) of the trade, finds its orders table (GetOrdersTable) and sends the
        // rectification, the stand-in moves its trade, and the main window writes the trade under C003, which the book shows.
        [Fact]
        public void PreviousTradesClientCodeCorrectionMovesTheBseTradeToC003()
        {
            Form child = new Form();
            var privileges = clsVariables.structProdPriv;
            clsVariables.structProdPriv = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.Privilege[0]; // the logon's: none refused
            EventInfo rectified = typeof(clsSocketLayer).GetEvent("TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved");
            rectified.AddEventHandler(layer, Delegate.CreateDelegate(rectified.EventHandlerType, mdi, "mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved"));
            System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 50 }; // a box shown during a click closed
            boxes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
            boxes.Start();
            try
            {
                frmPreviousTrades book = TradeInTheBook("BSE", child);
                Click(Find<Button>(book, "btnConvert"));
                Click(Find<Button>(book, "btnCancel"));
                Click(Find<Button>(book, "btnClientCodeCorrection"));
                Pump(() => mdi.gobjfrmTrdModify != null && mdi.gobjfrmTrdModify.Visible, () => Find<Label>(book, "lblErrMsg").Text);
                Find<TextBox>(mdi.gobjfrmTrdModify, "txtNewClientId").Text = "C003";
                Click(Find<Button>(mdi.gobjfrmTrdModify, "btnOk"));
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T' and ORD_CLIENT_ID = 'C003'").Rows.Count > 0, () => "not moved");
                lock (standIn.Server.Trades) Assert.Equal("C003", standIn.Server.Trades.Single().Client);
                Click(Find<Button>(book, "btnRefresh"));
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpSpreadBuy").ActiveSheet;
                Pump(() => sheet.NonEmptyRowCount == 1 && sheet.Cells[0, sheet.Columns["ORD_CLIENT_ID"].Index].Text == "C003", () => "the book: " + sheet.NonEmptyRowCount + " rows");
                // The net position (its trade modification flags, then its query) counts the moved trade once, under C003.
                clsBALCommon.gobjclsFunction.SetTradeModflag();
                clsClientQueries query = new clsClientQueries { Segment = "E", Exchange = "ALL", Product = "CASH", ProCli = "CLI", ClientID = "", Symbol = "", BookID = "", AlgoNonalgo = "", OrderStatusNetPos = "Day", sortlist = "ord_exch_id" };
                query.GetPartQueriesNetPosition();
                Assert.Equal("C003 10", string.Join("|", clsBALCommon.gobjSqlLiteDB.ExecuteReader(query.GetNetPositionWholeQuery()).Rows.Cast<System.Data.DataRow>().Select(r => r["ord_client_id"] + " " + r["buy_qty"])));
            }
            finally
            {
                boxes.Dispose();
                mdi.gobjfrmTrdModify?.Close();
                clsVariables.structProdPriv = privileges;
                child.Close();
                mdi.Hide();
            }
        }

        // In the dealer's (AFI) edition a query for one security sets its book's grids side by side and shortens the window
        // (SetSpreadSheetPosition, SetSpreadPosition): the pending book's and the previous trades' buy and sell grids both lie
        // in the window.
        [Fact]
        public void TheDealersBooksForOneSecurityShowBothGrids()
        {
            Form child = TwoOrdersShown();
            clsVariables.gstrAFI = true;
            try
            {
                foreach (var book in new[] { Tuple.Create(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", (Func<Form>)(() => mdi.gobjfrmPendingOrder), "fpBuy", "fpSell"),
                    Tuple.Create(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades", (Func<Form>)(() => mdi.gobjfrmPreviousTrades), "fpSpreadBuy", "fpSpreadSell") })
                {
                    mdi.OpenClientQuery(book.Item1, book.Item2);
                    Find<TextBox>(mdi._objfrmClientQuery, "txtSymbol").Text = "ACME";
                    Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                    Pump(() => book.Item3() != null && !book.Item3().IsDisposed && book.Item3().Visible, () => book.Item2 + " opened no book");
                    Form form = book.Item3();
                    foreach (string grid in new[] { book.Item4, book.Item5 })
                    {
                        System.Drawing.Rectangle bounds = Find<FarPoint.Win.Spread.FpSpread>(form, grid).Bounds;
                        Assert.True(bounds.Height > 0 && form.ClientRectangle.Contains(bounds), book.Item2 + ": " + grid + " at " + bounds + " in " + form.ClientRectangle);
                    }
                }
            }
            finally
            {
                clsVariables.gstrAFI = false;
                child.Close();
                mdi.Hide();
            }
        }

        // The pending book's row as the user picks it (the grid entered, the row selected) and its buttons: Modify opens the
        // order window with the order in modification, whose new price trades; Cancel, answered Yes, cancels the other.
        [Fact]
        public void ThePendingBooksRowIsModifiedIntoATradeAndAnotherCancelled()
        {
            Order("2400", "5");
            Order("2400", "3");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'C'").Rows.Count == 2);
            Form child = ChildShown();
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
            yes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    seen.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (answer != null) answer.PerformClick(); else box.Close();
                }
            };
            yes.Start();
            try
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 2);
                frmPendingOrders book = mdi.gobjfrmPendingOrder;
                FarPoint.Win.Spread.FpSpread grid = Find<FarPoint.Win.Spread.FpSpread>(book, "fpBuy");
                Func<int, long> pick = row =>
                {
                    grid.ActiveSheet.ClearSelection();
                    grid.ActiveSheet.SetActiveCell(row, 0);
                    grid.ActiveSheet.AddSelection(row, 0, 1, 1);
                    typeof(Control).GetMethod("OnEnter", Any).Invoke(grid, new object[] { EventArgs.Empty });
                    return Convert.ToInt64(grid.ActiveSheet.Cells[row, grid.ActiveSheet.Columns["ORD_ORDER_NO"].Index].Value);
                };
                long modified = pick(0);
                Click(Find<Button>(book, "cmdOrderModify"));
                frmOrderEntry form = mdi.gobjfrmOrderEntry;
                Assert.Equal(clsOrderEntry.EnumOrderMode.Modification, form.mobjOrder.orderMode);
                Assert.Equal("DAY", Find<ComboBox>(form, "cboOrdType").Text); // a day order: its book row holds no good-till date
                TextBox price = Find<TextBox>(form, "txtPrice");
                price.Text = "2460";
                typeof(Control).GetMethod("OnLeave", Any).Invoke(price, new object[] { EventArgs.Empty });
                Click(Find<Button>(form, "btnBuy"));
                Pump(() => standIn.Server.Orders.Single(o => o.OrderNo == modified).Status == 'T', () => string.Join(" / ", seen));
                long cancelled = pick(1);
                Click(Find<Button>(book, "cmdOrderCancel"));
                Pump(() => standIn.Server.Orders.Single(o => o.OrderNo == cancelled).Status == 'C', () => string.Join(" / ", seen));
            }
            finally
            {
                yes.Dispose();
                child.Close();
                mdi.Hide();
            }
        }

        // One open order (ACME 5 @ 2400) in the pending book, its row picked as the user picks it, then the book's check.
        void OneOrdersBook(Action<frmPendingOrders, long> check)
        {
            Order("2400", "5");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'C'").Rows.Count == 1, () => "order");
            Form child = ChildShown();
            try
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1);
                FarPoint.Win.Spread.FpSpread grid = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPendingOrder, "fpBuy");
                grid.ActiveSheet.SetActiveCell(0, 0);
                grid.ActiveSheet.AddSelection(0, 0, 1, 1);
                typeof(Control).GetMethod("OnEnter", Any).Invoke(grid, new object[] { EventArgs.Empty });
                check(mdi.gobjfrmPendingOrder, standIn.Server.Orders.Single().OrderNo);
            }
            finally
            {
                child.Close();
                mdi.Hide();
            }
        }

        // The pending book's View Details (the ITS token, then the hold servlet's GTDOrderDetail): the details window shows the order.
        [Fact]
        public void ThePendingBooksViewDetailsShowsTheOrder()
        {
            string hold = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows;
            clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows = standIn.Server.Servlet("hold");
            try
            {
                OneOrdersBook((book, order) =>
                {
                    Click(Find<Button>(book, "btnViewDetails"));
                    Pump(() => mdi.gobjfrmGTD != null && mdi.gobjfrmGTD.Visible, () => "no details window");
                    FarPoint.Win.Spread.SheetView details = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmGTD, "fpGTDOrderDetails").ActiveSheet;
                    Assert.Equal(order + "|ACME|B|5|2400", string.Join("|", new[] { "ORD_ORDER_NO", "SYMBOL", "ORD_BUY_SELL_IND", "ORD_QTY_ORIGINAL", "ORD_ORDER_PRICE" }
                        .Select(c => details.Cells[0, details.Columns[c].Index].Text)));
                });
            }
            finally
            {
                clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows = hold;
            }
        }

        // The details window's rows put field 3 in SYMBOL, the grid's column 3 (a row whose field 31, past the grid's columns,
        // is blank showed a blank symbol: field 31 was written over it).
        [Fact]
        public void TheOrderDetailsWindowShowsTheSymbolOfField3()
        {
            try
            {
                mdi.LoadGTDOrders();
                string[] row = Enumerable.Repeat("", 32).ToArray();
                row[3] = "ACME";
                mdi.gobjfrmGTD.GTDOrderDetailsSpreadLoad(new[] { "S", string.Join(",", row) });
                FarPoint.Win.Spread.SheetView details = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmGTD, "fpGTDOrderDetails").ActiveSheet;
                Assert.Equal("ACME", details.Cells[0, details.Columns["SYMBOL"].Index].Text);
            }
            finally
            {
                mdi.gobjfrmGTD?.Close();
                mdi.gobjfrmGTD = null;
            }
        }

        // F1 on the pending book's own-account order (PRO) copies it into the order window as a new PRO order, for the house
        // account (it came as an FI order, which the exchange takes as an institution's).
        [Fact]
        public void ThePendingBooksCopyOfAnOwnAccountOrderStaysPro()
        {
            OneOrdersBook((book, order) =>
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteReader("update ORDERS set ORD_PRO_CLIENT = 'PRO' where ORD_ORDER_NO = " + order);
                typeof(frmPendingOrders).GetMethod("frmPendingOrders_keDown", Any).Invoke(book, new object[] { book, new KeyEventArgs(Keys.F1) });
                Assert.Equal(clsOrderEntry.EnumOrderMode.New, mdi.gobjfrmOrderEntry.mobjOrder.orderMode);
                Assert.Equal("PRO", Find<ComboBox>(mdi.gobjfrmOrderEntry, "cboProCli").Text);
            });
        }

        // The pending book's View Trail of its order modified from the book (2400, then 2410): the trail window lists the
        // entry and the modification; modified again (2420), the trail window's Refresh adds that step.
        [Fact]
        public void ThePendingBooksViewTrailListsTheEntryAndTheModification()
        {
            OneOrdersBook((book, order) =>
            {
                Action<string> modify = to =>
                {
                    Click(Find<Button>(book, "cmdOrderModify"));
                    TextBox price = Find<TextBox>(mdi.gobjfrmOrderEntry, "txtPrice");
                    price.Text = to;
                    typeof(Control).GetMethod("OnLeave", Any).Invoke(price, new object[] { EventArgs.Empty });
                    Click(Find<Button>(mdi.gobjfrmOrderEntry, "btnBuy"));
                    Pump(() => standIn.Server.Orders.Single().Price == double.Parse(to), () => "not modified to " + to);
                };
                Func<string> steps = () =>
                {
                    FarPoint.Win.Spread.SheetView trail = Find<FarPoint.Win.Spread.FpSpread>(mdi.frmTrailingOrderDetails, "fpTrailDtls").ActiveSheet;
                    return string.Join("|", Enumerable.Range(0, trail.RowCount)
                        .Select(r => trail.Cells[r, trail.Columns["ORD_TRL_REC_TYPE"].Index].Text.Trim() + "@" + trail.Cells[r, trail.Columns["ORD_LEG2_PRICE"].Index].Text));
                };
                modify("2410");
                Click(Find<Button>(book, "btnViewTrail"));
                Pump(() => mdi.frmTrailingOrderDetails != null, () => "no trail window");
                Assert.Equal("@2400|MOD@2410", steps());
                modify("2420");
                Click(Find<Button>(mdi.frmTrailingOrderDetails, "cmdRefresh"));
                Pump(() => steps() == "@2400|MOD@2410|MOD@2420", steps);
            });
        }

        // Orders > Bulk Order Modification/Cancellation: the selection's OK opens the book with its tick column; the ticked
        // row's Bulk Cancel, answered Yes, cancels it, and the book's refresh leaves no row.
        [Fact]
        public void TheBulkMenusBookCancelsTheTickedRowAndEmpties()
        {
            Order("2400", "5");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'C'").Rows.Count == 1, () => "order");
            Form child = ChildShown();
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
            yes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (answer != null) answer.PerformClick(); else box.Close();
                }
            };
            yes.Start();
            try
            {
                typeof(frmMDI).GetMethod("mnuBulkOrderMoidificationCancellation_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                Pump(() => mdi.gobjfrmPendingOrder != null && !mdi.gobjfrmPendingOrder.IsDisposed, () => "no book for " + clsBALCommon.gobjclsVariable.Queries);
                frmPendingOrders book = mdi.gobjfrmPendingOrder;
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpBuy").ActiveSheet;
                Pump(() => sheet.NonEmptyRowCount == 1, () => "book: " + sheet.NonEmptyRowCount + " rows");
                long order = Convert.ToInt64(sheet.Cells[0, sheet.Columns["ORD_ORDER_NO"].Index].Value);
                sheet.Cells[0, 0].Value = true;
                Click(Find<Button>(book, "cmdOrderCancel"));
                Pump(() => standIn.Server.Orders.Single(o => o.OrderNo == order).Status == 'C', () => "not cancelled");
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'D'").Rows.Count == 1, () => "no local cancel");
                Click(Find<Button>(book, "cmdRefresh"));
                Pump(() => sheet.NonEmptyRowCount == 0, () => sheet.NonEmptyRowCount + " rows after the refresh");
            }
            finally
            {
                yes.Dispose();
                child.Close();
                mdi.Hide();
                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
            }
        }

        // The bulk book's Modify of a ticked order that discloses 10 of its 50 (answered OK to the market price): the
        // modification at market keeps the disclosed 10 (it went out with none unless the disclosed quantity was 1).
        [Fact]
        public void TheBulkMenusMarketModificationKeepsTheDisclosedQuantity()
        {
            mdi.ShowOrderEntry("E", "NSE", "EQUITY", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            foreach (string[] field in new[] { new[] { "txtSecId", "ACME" }, new[] { "txtPrice", "2400" }, new[] { "txtQty", "50" }, new[] { "txtDQQty", "10" }, new[] { "txtClientId", "C001" } })
            {
                TextBox box = Find<TextBox>(mdi.gobjfrmOrderEntry, field[0]);
                box.Text = field[1];
                typeof(Control).GetMethod("OnLeave", Any).Invoke(box, new object[] { EventArgs.Empty });
            }
            Click(Find<Button>(mdi.gobjfrmOrderEntry, "btnBuy"));
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'C'").Rows.Count == 1, () => "order");
            Assert.Equal(10, standIn.Server.Orders.Single().DisclosedQuantity);
            Form child = ChildShown();
            string entity = clsBALCommon.gobjclsLogin.EntityId;
            clsBALCommon.gobjclsLogin.EntityId = "1001"; // the logon's entity, which the request carries
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 };
            ok.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes");
                    if (answer != null) answer.PerformClick(); else box.Close();
                }
            };
            ok.Start();
            try
            {
                typeof(frmMDI).GetMethod("mnuBulkOrderMoidificationCancellation_Click", Any).Invoke(mdi, new object[] { mdi, EventArgs.Empty });
                Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                Pump(() => mdi.gobjfrmPendingOrder != null && !mdi.gobjfrmPendingOrder.IsDisposed, () => "no book for " + clsBALCommon.gobjclsVariable.Queries);
                frmPendingOrders book = mdi.gobjfrmPendingOrder;
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpBuy").ActiveSheet;
                Pump(() => sheet.NonEmptyRowCount == 1, () => "book: " + sheet.NonEmptyRowCount + " rows");
                sheet.Cells[0, 0].Value = true;
                Click(Find<Button>(book, "cmdOrderModify"));
                Pump(() => standIn.Server.Orders.Single().Market, () => "not modified: " + book.Controls.Find("lblErrMsg", true).Single().Text);
                Assert.Equal(10, standIn.Server.Orders.Single().DisclosedQuantity);
            }
            finally
            {
                ok.Dispose();
                child.Close();
                mdi.Hide();
                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
                clsBALCommon.gobjclsLogin.EntityId = entity;
            }
        }

        // A BSE order cancelled from the pending book: the exchange's cancellation is read for the quantity it cancelled
        // (the first word of its reply text), and the order book marks the order cancelled, so the refreshed book is empty.
        [Fact]
        public void ABseOrderCancelledFromThePendingBookLeavesTheBook()
        {
            Order("2300", "2", "BSE");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_EXCH_ID = 'BSE' and ORD_STATUS = 'C'").Rows.Count == 1, () => "order");
            Form child = ChildShown();
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
            yes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (answer != null) answer.PerformClick(); else box.Close();
                }
            };
            yes.Start();
            try
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1);
                frmPendingOrders book = mdi.gobjfrmPendingOrder;
                FarPoint.Win.Spread.FpSpread grid = Find<FarPoint.Win.Spread.FpSpread>(book, "fpBuy");
                grid.ActiveSheet.SetActiveCell(0, 0);
                grid.ActiveSheet.AddSelection(0, 0, 1, 1);
                typeof(Control).GetMethod("OnEnter", Any).Invoke(grid, new object[] { EventArgs.Empty });
                Click(Find<Button>(book, "cmdOrderCancel"));
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'D'").Rows.Count == 1, () => "no local cancel");
                Click(Find<Button>(book, "cmdRefresh"));
                Pump(() => grid.ActiveSheet.NonEmptyRowCount == 0, () => grid.ActiveSheet.NonEmptyRowCount + " rows after the refresh");
            }
            finally
            {
                yes.Dispose();
                child.Close();
                mdi.Hide();
            }
        }

        // Stock options bought from the derivative window, as the user fills it (strike, symbol, expiry, call): the request
        // carries the contract's security id (12 characters), which the stand-in's masters must name; one above the last
        // price trades, one below it stays open.
        [Fact]
        public void StockOptionsFromTheDerivativeWindowTradeOrStayOpen()
        {
            foreach (string price in new[] { "86", "80" })
            {
                mdi.ShowOrderEntry("D", "NSE", "OPTSTK", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
                frmOrderEntryDrv form = mdi.gobjfrmOrderEntryDrv;
                try
                {
                    Assert.Equal("OPTSTK", Find<ComboBox>(form, "cboInstrument").Text);
                    foreach (string[] field in new[] { new[] { "txtStkPrc", "2500" }, new[] { "txtSecId", "ACME" }, new[] { "txtExpDt", "28/01/2027" },
                        new[] { "txtPrice", price }, new[] { "txtQty", "500" }, new[] { "txtClientId", "C001" } })
                    {
                        TextBox box = Find<TextBox>(form, field[0]);
                        box.Text = field[1];
                        typeof(Control).GetMethod("OnLeave", Any).Invoke(box, new object[] { EventArgs.Empty });
                    }
                    Assert.Equal("CE", Find<ComboBox>(form, "cboOptType").Text);
                    Click(Find<Button>(form, "btnBuy"));
                    Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from DRV_ORDERS where ORD_STATUS = '" + (price == "86" ? "T" : "C") + "'").Rows.Count == 1,
                        () => string.Join(" / ", standIn.Server.Orders.Select(o => o.Security + " " + o.Status)));
                }
                finally
                {
                    form.Close();
                    mdi.gobjfrmOrderEntryDrv = null;
                }
            }
            Assert.Equal(new[] { 'T', 'O' }, standIn.Server.Orders.Select(o => o.Status));
        }

        // Basket Order Entry in the dealer's (AFI) edition, whose main window loads no product privileges: a saved basket
        // of two legs, sent with quantity 0, places each leg's own quantity, and the stand-in's confirmations reach the
        // order book.
        [Fact]
        public void TheDealersBasketSentWithQuantityZeroPlacesItsLegsQuantities()
        {
            object[] basket = { 5.0, "TWO", "Q", "M" };
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("basket", "insert into BASKET_MASTER (BM_BASKET_ID, BM_BASKET_NAME, BM_BASKET_TYPE, BM_PRICE_TYPE) values (@id, @name, @type, @price)", ref basket);
            foreach (object[] leg in new[] { new object[] { 5.0, 1, "ACME", 5 }, new object[] { 5.0, 2, "BOLT", 2 } })
            {
                object[] values = leg;
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("leg", "insert into BASKET_DETAILS (BD_BASKET_ID, BD_SERIAL_NO, BD_EXCH_ID, BD_INSTRUMENT, BD_SECURITY_ID, BD_QTY_PCT, BD_PRICE) values (@id, @serial, 'NSE', 'EQUITY', @security, @qty, 0)", ref values);
            }
            var privileges = new[] { clsVariables.ProductPrivInstMaster, clsVariables.ProductPrivInstMasterBuy, clsVariables.ProductPrivInstMasterSell };
            var saved = privileges.Select(d => d.ToList()).ToArray();
            foreach (var d in privileges) d.Clear();
            clsVariables.gstrAFI = true;
            try
            {
                typeof(frmMDI).GetMethod("mnuBasketOrderEntry_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmBasketOrdEntry form = mdi.gobjfrmBasketOrdEntry;
                Find<ComboBox>(form, "cboBasketName").Text = "TWO";
                TextBox client = Find<TextBox>(form, "txtClientId");
                client.Text = "C001";
                typeof(Control).GetMethod("OnLeave", Any).Invoke(client, new object[] { EventArgs.Empty });
                Assert.Equal("CASH", Find<ComboBox>(form, "cboProduct").Text);
                Find<TextBox>(form, "txtQtyVal").Text = "0";
                Click(Find<Button>(form, "btnSend"));
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 2, () => Find<Label>(form, "lblErrMsg").Text);
                System.Data.DataTable book = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_SEM_SMST_SECURITY_ID, ORD_QTY_ORIGINAL from ORDERS where ORD_STATUS = 'T' order by ORD_SEM_SMST_SECURITY_ID");
                Assert.Equal("ACME 5 BOLT 2", string.Join(" ", book.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1])));
            }
            finally
            {
                clsVariables.gstrAFI = false;
                for (int i = 0; i < privileges.Length; i++)
                {
                    privileges[i].Clear();
                    foreach (var entry in saved[i]) privileges[i][entry.Key] = entry.Value;
                }
                mdi.gobjfrmBasketOrdEntry?.Close();
            }
        }

        // The net position's grid takes its shipped columns (the constants' places, the named ones by name); its Bulk
        // Square Off writes the opposite order for bulk order entry and closes the book; sent, it squares the position off.
        [Fact]
        public void TheNetPositionIsSquaredOffThroughBulkOrderEntry()
        {
            // the broadcast layer the book subscribes to at its load (no sockets: nothing is broadcast here)
            FieldInfo bcast = typeof(frmMDI).GetField("mobjBcastSocketLayer", Any);
            object savedBcast = bcast.GetValue(mdi);
            bcast.SetValue(mdi, System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer)));
            Order("2460", "10");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            mdi.Show();
            Form child = new Form { MdiParent = mdi };
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            try
            {
                Book(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query", () => mdi.gobjfrmNetPosition, "fpNetPosition", 1);
                frmNetPosition book = mdi.gobjfrmNetPosition;
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpNetPosition").ActiveSheet;
                Assert.Equal(15, sheet.Columns["NETQTY"].Index);
                Assert.Equal("NetQty", sheet.Columns[15].Label);
                Assert.Equal("10", sheet.Cells[0, 15].Text);
                Assert.Equal("C001", sheet.Cells[0, sheet.Columns["ORD_CLIENT_ID"].Index].Text);
                Click(Find<Button>(book, "btnBulkSquareOff"));
                Pump(() => book.IsDisposed && mdi.gobjfrmNetPosition == null && mdi.gobjfrmBulkOrderEntry != null);
                System.Data.DataTable offline = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from BSO_EQUITY_ORDERS_OFFLINE");
                Assert.Equal(1, offline.Rows.Count);
                Assert.Equal("S", offline.Rows[0]["ORDO_BUY_SELL_IND"].ToString());
                Assert.Equal("10", offline.Rows[0]["ORDO_QTY_ORIGINAL"].ToString());
            }
            finally
            {
                mdi.gobjfrmBulkOrderEntry?.Close();
                mdi.gobjfrmNetPosition?.Close();
                child.Close();
                mdi.Hide();
                bcast.SetValue(mdi, savedBcast);
            }
        }

        // Utilities > Open Positions, TSL Square Off on C001's MARGIN ACME 6 of NSE: Cover Orders opens on the row's exchange
        // (it listed none: the trader's NSE cover right was never read), security and quantity, its order types by name (the
        // square-off list showed their codes, which no branch reads); the trailing sell of the chosen type, in the position's
        // product, goes to the server and is confirmed.
        [Fact]
        public void OpenPositionsTslSquareOffOpensCoverOrdersOnTheRowAndItsOrderIsConfirmed()
        {
            Order("2460", "6", product: "MARGIN");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            typeof(frmMDI).GetMethod("mnuOpenPositions_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            frmOpenPositions positions = mdi.gobjfrmOpenPositions;
            try
            {
                Find<TextBox>(positions, "txtClientId").Text = "C001";
                Find<ComboBox>(positions, "cboProduct").Text = "MARGIN";
                Button view = Find<Button>(positions, "btnView");
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(positions, "fpOpenPosition").ActiveSheet;
                Click(view);
                Pump(() => view.Enabled && sheet.Cells[0, 2].Text == "ACME");
                typeof(frmOpenPositions).GetMethod("fpOpenPosition_SelectionChanged", Any).Invoke(positions, new object[] { null, new FarPoint.Win.Spread.SelectionChangedEventArgs(null, new FarPoint.Win.Spread.Model.CellRange(0, -1, 1, -1)) });
                Click(Find<Button>(positions, "btnSqrOffATOrder"));
                Form cover = (Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi);
                ComboBox exchange = Find<ComboBox>(cover, "cboExchId");
                Assert.Equal("NSE ACME 6 SELL Trail SL Lmt", string.Join(" ", new[] { exchange.SelectedIndex < 0 ? "(none)" : exchange.GetItemText(exchange.SelectedItem) }
                    .Concat(new[] { "txtSecurityId", "txtQty", "cboBuySell", "cboOrdType" }.Select(n => Find<Control>(cover, n).Text))));
                TextBox last = Find<TextBox>(cover, "txtLtp");
                Find<ComboBox>(cover, "cboOrdType").Text = "Trail SL Mkt"; // its last price and the position's product come with the choice
                Pump(() => last.Text == "2460.00", () => last.Text);
                Assert.Equal("MARGIN", Find<ComboBox>(cover, "cboProductID").Text);
                Find<TextBox>(cover, "txtTrlTgPrice").Text = "2440";
                Find<TextBox>(cover, "txtTrailAmt").Text = "5";
                Click(Find<Button>(cover, "btnOK"));
                Pump(() => standIn.Server.Orders.Count == 2, () => cover.IsDisposed ? "closed" : Find<Label>(cover, "lblErrMsg").Text);
                OrderServer.Order order = standIn.Server.Orders[1];
                var request = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_REQUEST)order.Request;
                Assert.Equal("NSE ACME S 6 2 M", order.Exchange + " " + order.Security + " " + order.Side + " " + order.Quantity + " " + request.ATOrderType + " " + new string(request.ProductID));
                Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_ORDER_NO = " + order.OrderNo + " and ORD_STATUS = 'C' and ORD_EXCH_ID = 'NSE'").Rows.Count == 1);
            }
            finally
            {
                ((Form)typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).GetValue(mdi))?.Close();
                typeof(frmMDI).GetProperty("gobjfrmCoverOrders", Any).SetValue(mdi, null);
                positions.Close();
            }
        }

        // The net position's lower buy grid holds the open orders of its positions: a traded buy of ACME and an open one of
        // 2400; the open one shows there under the shipped PENDING_ORDERS columns.
        [Fact]
        public void TheNetPositionsLowerGridShowsThePositionsOpenOrder()
        {
            NetPositionShown(book =>
            {
                FarPoint.Win.Spread.SheetView buy = Find<FarPoint.Win.Spread.FpSpread>(book, "fpBuySpread").ActiveSheet;
                Pump(() => buy.NonEmptyRowCount == 1, () => buy.NonEmptyRowCount + " rows: " + string.Join(",", Enumerable.Range(0, buy.ColumnCount).Select(c => buy.Columns[c].DataField)));
                Assert.Equal("Price", buy.Columns[12].Label);
                Assert.Equal("2400", buy.Cells[0, 12].Text.Split('.')[0]);
                Assert.Equal("5", buy.Cells[0, buy.Columns["ORD_QTY_REMAINING"].Index].Text);
                Assert.Equal(0, Find<FarPoint.Win.Spread.FpSpread>(book, "fpSellSpread").ActiveSheet.NonEmptyRowCount);
            });
        }

        // A position whose security is in no market watch shows the last price that the book's market-watch request brings
        // (the trade's), and its M2M on it, without a Refresh (the reply stored the price and left the row empty).
        [Fact]
        public void TheNetPositionShowsItsLastPriceWithoutARefresh()
        {
            NetPositionShown(book =>
            {
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpNetPosition").ActiveSheet;
                Pump(() => sheet.Cells[0, 28].Text == "2460", () => "LTP '" + sheet.Cells[0, 28].Text + "', M2M " + sheet.Cells[0, 21].Text);
                Assert.Equal(0, clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[0, 21].Text));
            });
        }

        // The net position book on the traded buy and the open one, with the broadcast layer it subscribes to at its load.
        void NetPositionShown(Action<frmNetPosition> use)
        {
            FieldInfo bcast = typeof(frmMDI).GetField("mobjBcastSocketLayer", Any);
            object savedBcast = bcast.GetValue(mdi);
            bcast.SetValue(mdi, System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer)));
            Form child = TwoOrdersShown();
            try
            {
                Book(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query", () => mdi.gobjfrmNetPosition, "fpNetPosition", 1);
                use(mdi.gobjfrmNetPosition);
            }
            finally
            {
                mdi.gobjfrmViewNetPositionDetails?.Close();
                mdi.gobjfrmNetPosition?.Close();
                child.Close();
                mdi.Hide();
                bcast.SetValue(mdi, savedBcast);
            }
        }

        // Export (its save dialog answered with a name) writes each grid that has rows as a named sheet with its column
        // labels: the open buy and the position (it wrote only the first grid, without labels).
        [Fact]
        public void TheNetPositionsExportWritesEachGridWithItsColumnNames()
        {
            string file = Path.Combine(Path.GetTempPath(), "p011x" + Path.GetRandomFileName());
            NetPositionShown(book =>
            {
                Pump(() => Find<FarPoint.Win.Spread.FpSpread>(book, "fpBuySpread").ActiveSheet.NonEmptyRowCount == 1);
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (dialog == null) return;
                    answer.Stop();
                    foreach (Control c in All(dialog)) if (c is ComboBox && c.Text.StartsWith("NetPositions_")) c.Text = file;
                    foreach (Control c in All(dialog)) if (c is Button && c.Text.Contains("Save")) ((Button)c).PerformClick();
                };
                answer.Start();
                Click(Find<Button>(book, "btnExport"));
                Pump(() => File.Exists(file + ".xls") && File.ReadAllText(file + ".xls").EndsWith("</Workbook>\r\n"));
            });
            string xls = File.ReadAllText(file + ".xls");
            File.Delete(file + ".xls");
            Assert.Contains("<Worksheet ss:Name=\"BuyPending\">", xls);
            Assert.Contains("<Worksheet ss:Name=\"NetPositions\">", xls);
            Assert.Contains(">NetQty<", xls);
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // View Details on the position lists it (the book's sort list put back: the pending orders' one names no column of
        // it), and leaves the books out of the Recover Queries mode (SetTradeModflag set it, and the details never loaded).
        [Fact]
        public void TheNetPositionsViewDetailsListsThePosition()
        {
            NetPositionShown(book =>
            {
                Click(Find<Button>(book, "btnViewDetails"));
                FarPoint.Win.Spread.SheetView sheet = null;
                Pump(() => mdi.gobjfrmViewNetPositionDetails != null
                    && (sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmViewNetPositionDetails, "fpViewNetPosition").ActiveSheet).NonEmptyRowCount == 1);
                Assert.Equal("ACME", sheet.Cells[0, 5].Text);
                Assert.Equal("10", sheet.Cells[0, 15].Text);
                Assert.False(clsVariables.gbRecoverQueries);
            });
        }

        // A remote client's net position details (the D2C1 reply's table) take the shipped NetPositionD2C1 columns: the
        // remote table's places, named and captioned, the selected position's row filled.
        [Fact]
        public void TheRemoteNetPositionDetailsLoadTheirColumns()
        {
            clsClientQueries query = new clsClientQueries { NetPosClientID = "C001", NetPosProductID = "I", NetPosSecurityID = "2460" };
            System.Data.DataTable table = mdi.GetRemoteNetPositionTableStructure();
            table.TableName = "NetPositions";
            System.Data.DataRow row = table.NewRow();
            row["ORD_EXCH_ID"] = "NSE"; row["ORD_CLIENT_ID"] = "C001"; row["ORD_PRODUCTID"] = "I"; row["ORD_SEM_SMST_SECURITY_ID"] = "2460";
            row["INSTRUMENT"] = "EQUITY"; row["buy_qty"] = 10; row["NETQTY"] = 10; row["MULTIPLIER_FACTOR"] = 1;
            table.Rows.Add(row);
            System.Data.DataSet set = new System.Data.DataSet();
            set.Tables.Add(table);
            frmViewNetPositionDetails details = new frmViewNetPositionDetails(query, null);
            try
            {
                details.PopulateD2C1NetPositions(set);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(details, "fpViewNetPosition").ActiveSheet;
                Assert.Equal(28, sheet.Columns.Count);
                Assert.Equal(15, sheet.Columns["NETQTY"].Index);
                Assert.Equal("NetQty", sheet.Columns[15].Label);
                Assert.Equal(1, sheet.RowCount);
                Assert.Equal("10", sheet.Cells[0, 15].Text);
                Assert.Equal("C001", sheet.Cells[0, sheet.Columns["ORD_CLIENT_ID"].Index].Text);
            }
            finally
            {
                details.Dispose();
            }
        }

        // Settings > Update Request > Client List reloads the client master from the update's own file: the clients keep
        // their limit strategy (the file left it empty, and Collateral then refused C001: "Strategy cannot be Blank").
        [Fact]
        public void CollateralStillTakesTheClientAfterTheUpdateRequestsClientList()
        {
            string entity = clsBALCommon.gobjclsLogin.EntityId;
            clsBALCommon.gobjclsLogin.EntityId = "1001";
            string file = Path.Combine(Path.GetTempPath(), "p011b" + Path.GetRandomFileName() + ".txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "ClientMaster035000.txt"), file);
            try
            {
                new clsUpdateRequest().SaveToDb(file, "CLIENT_MASTER", true);
                using (frmCollaterals form = new frmCollaterals(layer))
                {
                    Find<TextBox>(form, "txtClientId").Text = "C001";
                    Assert.True((bool)typeof(frmCollaterals).GetMethod("validateCollateralDetails", Any).Invoke(form, null),
                        Find<Label>(form, "lblErrorMsg").Text);
                }
            }
            finally
            {
                clsBALCommon.gobjclsLogin.EntityId = entity;
                File.Delete(file);
            }
        }

        // A net position that finds nothing says so in its selection window, whose OK asks again: the net position's load
        // set the query kind under names of its own (SELLAVGPRICE), so the message was never shown and the next OK opened
        // nothing and stayed greyed.
        [Fact]
        public void ANetPositionThatFindsNothingSaysSoAndItsOkAsksAgain()
        {
            mdi.Show();
            Form child = new Form { MdiParent = mdi };
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            try
            {
                mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                frmClientQuery selection = mdi._objfrmClientQuery;
                for (int ok = 0; ok < 2; ok++)
                {
                    Click(Find<Button>(selection, "btnOk"));
                    // the book's load runs on its worker (no longer in the Recover Queries mode)
                    Pump(() => Find<Label>(selection, "lblError").Text == clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG")
                        && Find<Button>(selection, "btnOk").Enabled, () => Find<Label>(selection, "lblError").Text);
                }
            }
            finally
            {
                child.Close();
                mdi.Hide();
            }
        }

        // A 'W' (speedex operator) user's query screens go the remote way for the client its Client Authentication left
        // (its selection window, under the shipped layout and theme, locked to "Remote" and that client): the stand-in's books of the client's trade and open
        // order fill the pending book, the previous trades (whose remote table carries its SOR columns only for LANNELIA and
        // FENSANOR: under the shipped Organisation its rows leave them out; its lists, PreviousTrades_D2C1 and
        // PreviousTradesD2C1_Sell, ship in AppSettings.xml) and the net position.
        [Fact]
        public void TheOperatorsRemoteBooksShowTheAuthenticatedClientsOrders()
        {
            AsTheOperator(() =>
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1);
                Assert.Equal(" Pending Orders for Client C001", mdi.gobjfrmPendingOrder.Text);
                Book(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades", () => mdi.gobjfrmPreviousTrades, "fpSpreadBuy", 1);
                Assert.Equal(" Trade Details for Client C001", mdi.gobjfrmPreviousTrades.Text);
                // Its shipped D2C1 lists loaded, the operator's column hiding after them runs: no client column.
                FarPoint.Win.Spread.SheetView trades = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPreviousTrades, "fpSpreadBuy").ActiveSheet;
                Pump(() => !trades.Columns["ORD_CLIENT_ID"].Visible, () => "the client column is shown");
                Book(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query", () => mdi.gobjfrmNetPosition, "fpNetPosition", 1);
            });
        }

        // The operator's remote pending book asks again on its Refresh (the segment combo's "ALL" goes out as segment A): the
        // client's open order is listed again.
        [Fact]
        public void TheOperatorsRemotePendingBooksRefreshListsTheOpenOrder()
        {
            AsTheOperator(() =>
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPendingOrder, "fpBuy").ActiveSheet;
                Click(Find<Button>(mdi.gobjfrmPendingOrder, "cmdRefresh"));
                Pump(() => Enumerable.Range(0, sheet.NonEmptyRowCount).Any(r => Enumerable.Range(0, sheet.ColumnCount).Any(c => sheet.Cells[r, c].Text.StartsWith("2400"))),
                    () => sheet.NonEmptyRowCount + " rows");
            });
        }

        // The operator's Activity Log goes the remote way too: the stand-in's activity log of the client's two orders fills it.
        [Fact]
        public void TheOperatorsRemoteActivityLogShowsTheClientsOrders()
        {
            AsTheOperator(() =>
            {
                Book(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details", () => mdi.gobjfrmActivityLog, "fpBuyActivity", 2);
                Assert.Equal(" Activity Log for Client C001", mdi.gobjfrmActivityLog.Text);
            });
        }

        // The operator modifies the client's open order from its remote book while the program looks a client up in the remote
        // client master (the operator's own client 1004 is none of the local master's; the test holds the database meanwhile,
        // so the confirmation is written after the lookup): the modification's confirmation still reaches the books' refresh.
        [Fact]
        public void TheOperatorsModificationAfterARemoteClientLookupReachesTheBooksRefresh()
        {
            AsTheOperator(() =>
            {
                Book(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection", () => mdi.gobjfrmPendingOrder, "fpBuy", 1);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmPendingOrder, "fpBuy").ActiveSheet;
                sheet.SetActiveCell(0, 0);
                sheet.AddSelection(0, 0, 1, 1);
                Click(Find<Button>(mdi.gobjfrmPendingOrder, "cmdOrderModify"));
                TextBox price = Find<TextBox>(mdi.gobjfrmOrderEntry, "txtPrice");
                price.Text = "2390";
                typeof(Control).GetMethod("OnLeave", Any).Invoke(price, new object[] { EventArgs.Empty });
                mdi.gobjfrmPendingOrder.Close(); // the refresh's only listener then is this test's
                bool refreshed = false;
                UpdateSelOrders seen = autoRef => refreshed = true;
                lock (clsBALCommon.gobjSqlLiteDB.dbLock)
                {
                    Click(Find<Button>(mdi.gobjfrmOrderEntry, "btnBuy"));
                    clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID ='1004'");
                    DbUpdate.UpdatedSelOrders += seen;
                }
                try
                {
                    Pump(() => refreshed, () => "no refresh after the modification");
                }
                finally
                {
                    DbUpdate.UpdatedSelOrders -= seen;
                }
            });
        }

        // The books' checks as the 'W' operator with client C001 authenticated, after the client's two orders, the main
        // window taking the D2C1 replies.
        void AsTheOperator(Action books)
        {
            Form child = TwoOrdersShown();
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer); // the window's first showing made a layer of its own
            foreach (string reply in new[] { "TC_INT_D2C1_ORD_TRD_RESP_HDR", "TC_EQTY_MOD_CAN_CLI_QRY_RESP", "TC_EQTY_D2C1_TRADESDONE_QRY_RESP", "TC_DRV_D2C1_NETPOS_QRY_RESP", "TC_EQTY_ACTLOG_QRY_RESP" })
            {
                EventInfo e = typeof(clsSocketLayer).GetEvent(reply + "_Received");
                e.AddEventHandler(layer, Delegate.CreateDelegate(e.EventHandlerType, mdi, "mobjSocketLayer_" + reply + "_Received"));
            }
            char type = clsBALCommon.gobjclsLogin.UserType;
            string client = clsVariables.gstrClientId, organisation = clsVariables.gstrOrganisation;
            short layout = clsBALCommon.gobjclsVariable.RtlLayoutValue;
            clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
            try
            {
                clsBALCommon.gobjclsVariable.RtlLayoutValue = (short)clsConstantsEnums.EnumRTLLayout.LTR; // as AppConfig ships it: with a theme,
                typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath }); // the screens' lists are fixed (DropDownList)
                clsBALCommon.gobjclsLogin.UserType = 'W';
                clsVariables.gstrUserType = "W";
                clsVariables.gstrClientId = "C001";
                clsVariables.gstrOrganisation = ""; // as AppConfig ships it
                books();
            }
            finally
            {
                clsBALCommon.gobjclsLogin.UserType = type;
                clsVariables.gstrUserType = type.ToString();
                clsVariables.gstrClientId = client;
                clsVariables.gstrOrganisation = organisation;
                clsBALCommon.gobjclsVariable.RtlLayoutValue = layout;
                clsBALCommon.gobjclsVariable.ActiveTheme = theme;
                clsBALCommon.gobjclsVariable.isRemote = clsVariables.gbRemoteFlag = clsVariables.gbNetPosition = false;
                clsBALCommon.gobjclsVariable.gbOnlineOrders = true;
                mdi.gobjfrmNetPosition?.Close();
                child.Close();
                mdi.Hide();
            }
        }

        // Two trades in ACME (10 @ 2460, 5 @ 2470), then Market Movement's Show for NSE ACME: the stand-in's figures of the
        // security (-20152) and its rows, the day's trades by the minute (-20150).
        [Fact]
        public void MarketMovementShowsTheFiguresAndRowsOfTheTradedSecurity()
        {
            Order("2460", "10");
            Order("2470", "5");
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 2);
            frmMarketMovement form = new frmMarketMovement(layer, null) { Owner = mdi };
            try
            {
                form.Show();
                Find<ComboBox>(form, "cboExchange").Text = "NSE";
                form.cboInstType.Text = "EQUITY";
                Find<TextBox>(form, "txtSymbol").Text = "ACME";
                Click(Find<Button>(form, "btnShow"));
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsMktMovement").ActiveSheet;
                Pump(() => sheet.NonEmptyRowCount > 0 && Find<TextBox>(form, "txtLTP").Text != "", () => "no figures or rows");
                Assert.Equal("2470.00 15 2470.00 2460.00", string.Join(" ", new[] { "txtLTP", "txtTotalTradeQty", "txtHigh", "txtLow" }.Select(t => Find<TextBox>(form, t).Text)));
                Assert.Equal(15, Enumerable.Range(0, sheet.NonEmptyRowCount).Sum(r => Convert.ToInt32(sheet.Cells[r, sheet.Columns["TradeQty"].Index].Value)));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
