/*
 * Drives the trading workstation's main window end to end, through reflection and a local order
 * server, to check order and trade updates and several menu features. The constructor creates one
 * frmMDI per thread and copies the SQL scripts into a temporary folder. It opens a SQLite client
 * database there, loads the masters and sets the login globals. It then connects a clsSocketLayer
 * to the StandIn relay and only afterwards places it in the window's mobjSocketLayer field. Each
 * test sends orders or requests through that layer, then calls Pump to run the window loop until
 * database rows or the window's download flags show the result. Dispose closes the forms a test
 * opened, disconnects, and restores the globals the constructor replaced.
 */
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
    // Update Orders & Trades through the main window's socket layer logged on to the stand-in: the update reply reaches
    // the update header handler, which fetches the stand-in's file of the book by FTP into the user's database.
    [Collection("Part011")]
    public class Part011_Updates_Tests : IDisposable
    {
        /// <summary>
        /// Every visibility and both instance and static members, so GetMethod, GetField and
        /// GetEvent can reach the private handlers and fields of frmMDI, clsSocketLayer, Control
        /// and Server by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        // One window a thread: xunit runs the tests on pool threads, and the window's Invoke waits for the thread that made it.
        [ThreadStatic]
        static frmMDI mdi;
        /// <summary>
        /// xunit creates a new instance of the class for each test, so every test gets its own
        /// server, socket layer and temporary folder. Handlers a test attaches to this layer go
        /// away with it.
        /// </summary>
        readonly StandIn standIn = new StandIn();
        readonly clsSocketLayer layer = new clsSocketLayer();
        /// <summary>
        /// A folder unique to this instance that holds the copied scripts, the client database and
        /// the trimmed master files. Dispose deletes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "p011u" + Path.GetRandomFileName());
        /// <summary>
        /// These three are captured before the constructor body replaces the globals. Dispose uses
        /// them to restore the main window and active form, and to close only the forms opened
        /// since.
        /// </summary>
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time. Two GetDirectoryName
        /// steps climb from the tests folder to the repository root, so
        /// root/tests/Part011_Updates_Tests.cs gives root.
        /// </summary>
        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_Updates_Tests()
        {
            // Because mdi is ThreadStatic, it is null the first time a given pool thread builds a
            // test instance. The application values are set and the window created once per
            // thread, then reused.
            if (mdi == null)
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                mdi = new frmMDI();
            }
            // The globals are set again for every test because Dispose puts the earlier values
            // back.
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            // CheckSetDateFormat is private and static, so it is called through reflection with no
            // target and no arguments.
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null);
            Directory.CreateDirectory(dir);
            // The scripts are copied next to the database file, so the manager created below finds
            // TWS_DB.sql inside this test's folder.
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            // The transaction is started before Masters writes the master tables.
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            Masters();
            clsVariables v = clsBALCommon.gobjclsVariable;
            // The chained assignment gives the variables object and the login object the same user
            // id. The same id appears in the equity update file name checked in
            // AnEmptyDayEndsTheUpdateWithNothingToFetch.
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            // The encrypted password comes from the Server class's Password helper, applied to the
            // user id and password text.
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gstrEntityID = "1001";
            clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
            // The product map is filled only when it is null, so a map already loaded on this
            // domain is kept.
            if (clsConstantsEnums.ProductValues == null) clsConstantsEnums.ProductValues = new Dictionary<string, string> { { "CASH", "C" }, { "MARGIN", "M" }, { "INTRADAY", "I" }, { "DELIVERY", "D" } };
            // Sixteen entries, each with the same settlor.
            clsVariables.ExchUserDetail = Enumerable.Range(0, 16).Select(i => new ExchUserDetails { Settlor = "S1001" }).ToArray();
            // The ?? operator keeps an existing dictionary and creates an empty one only when none
            // is set.
            clsVariables.loginParameters = clsVariables.loginParameters ?? new Dictionary<string, clsVariables.LoginParameters>();
            // The FTP server of the logon reply.
            clsBALCommon.gobjclsLogin.FTPServer = standIn.Server.Setting("FtpHost");
            // The chained assignment sets both the FTP login id and the FTP password to "tws".
            clsBALCommon.gobjclsLogin.FTPLoginId = clsBALCommon.gobjclsLogin.FTPPassword = "tws";
            clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
            // The main window's update header handler, as its load subscribes it to its socket layer.
            layer.TC_INT_UPDATE_COMMON_RESP_HDR_Received += (clsSocketLayer.TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler)Delegate.CreateDelegate(
                typeof(clsSocketLayer.TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler), mdi, "mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received");
            // The logon reply handler only records the bytes, so the loop below has something to
            // wait for.
            byte[] relayReply = null;
            layer.TC_INT_LOGON_RSP += bytes => relayReply = bytes;
            // Connects to the relay on the loopback address and the server's relay port, sending
            // the relay login request built from the login object.
            layer.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
            // Pump fails the constructor's assertion if no reply arrives within about ten seconds.
            Pump(() => relayReply != null);
            // The window's layer only once it is connected: the program's relay re-logon timer (a main window's load starts it)
            // connects the layer of each loaded window on the window's thread, in the pump above, and drops a connection in progress.
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
        }

        /// <summary>
        /// Cleanup runs in a set order. Forms are closed first. The order entry references are then
        /// cleared so the next test's ShowOrderEntry builds fresh forms. The layer disconnects
        /// before the server is disposed, the globals are restored, and finally the folder is
        /// deleted.
        /// </summary>
        public void Dispose()
        {
            // ToList copies the matching forms first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != mdi && !otherForms.Contains(f)).ToList()) form.Close();
            mdi.gobjfrmOrderEntry = null;
            mdi.gobjfrmOrderEntryDrv = null;
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
            // An IOException from a file still held open is swallowed so that cleanup cannot fail
            // the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The security maps are read straight from the output ftp folder. The four other masters
        /// are copied into the test folder without their last line before SaveToDb. The instrument
        /// master is copied whole. The Get* calls then read the saved tables into memory, and
        /// parameters and products are derived from them.
        /// </summary>
        void Masters()
        {
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            foreach (string file in new[] { "EquSecurityMaster.txt", "DrvSecurityMaster.txt" })
                clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, file), "SECURITY_EXCH_MAP");
            foreach (string[] master in new[] { new[] { "ClientMaster", "CLIENT_MASTER" }, new[] { "StockExchMaster", "STOCK_EXCH_MASTER" },
                new[] { "EquBookTypeMaster", "EQUITY_BOOK_TYPE_MASTER" }, new[] { "DrvBookTypeMaster", "DRV_BOOK_TYPE_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                string file = Path.Combine(dir, master[0] + ".txt");
                // Take(Length - 1) drops the closing line: a 5-line file is saved as its first 4
                // lines. An empty file gives Take(-1), which yields no lines.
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
            clsBALCommon.gobjclsFunction.InitializeParameters();
            clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
        }

        /// <summary>
        /// Any SQL goes through ExecuteReader, including the delete and update statements in
        /// TheUpdateRequestWindowLoadsTheClientListAndSecurityMasterItDownloadsAndEnds.
        /// </summary>
        static DataTable Query(string sql) => clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);

        // Runs the window loop until the condition holds (ten seconds at most), closing message boxes meanwhile.
        static void Pump(Func<bool> done)
        {
            // A box that a window's timer shows is modal inside DoEvents: this timer's ticks close it there.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                // Boxes are found by their type name. ToList copies the list before any box is
                // closed.
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(box => box.Close());
                closer.Start();
                // At most 1000 rounds of DoEvents, each followed by a 10 ms sleep that the comma
                // in the iterator runs after i++, which is about ten seconds. A condition that is
                // already true ends the loop before any pumping.
                for (int i = 0; i < 1000 && !done(); i++, Thread.Sleep(10)) Application.DoEvents();
            }
            // The condition is checked once more after the loop, so a timeout fails the test here.
            Assert.True(done());
        }

        /// <summary>
        /// Single throws unless exactly one control in the whole tree has the name. Setting Text
        /// alone does not raise Leave, so the protected OnLeave is invoked to run the field's Leave
        /// handlers as a user tabbing out would.
        /// </summary>
        static void Type(Form form, string box, string text)
        {
            TextBox field = (TextBox)form.Controls.Find(box, true).Single();
            field.Text = text;
            typeof(Control).GetMethod("OnLeave", Any).Invoke(field, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Opens a buy order entry for NSE, fills the fields in the order a user would, and clicks
        /// Buy through the protected OnClick. Segment "E" selects the equity form and any other
        /// value the derivative form. An expiry is typed only when one is given.
        /// </summary>
        static void Order(string segment, string instrument, string price, string quantity, string expiry = null)
        {
            mdi.ShowOrderEntry(segment, "NSE", instrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            Form form = segment == "E" ? (Form)mdi.gobjfrmOrderEntry : mdi.gobjfrmOrderEntryDrv;
            Type(form, "txtSecId", "ACME");
            if (expiry != null) Type(form, "txtExpDt", expiry);
            Type(form, "txtPrice", price);
            Type(form, "txtQty", quantity);
            Type(form, "txtClientId", "C001");
            typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnBuy", true).Single(), new object[] { EventArgs.Empty });
        }

        // The main window's update of the equity and derivative books (as after a reconnect).
        static void UpdateOrdersAndTrades() => typeof(frmMDI).GetMethod("FtpUpdateOrdersTrades", Any).Invoke(mdi, new object[] { true, true, false, false, true });

        /// <summary>
        /// Both book queries sort their rows, so the string comparisons of Rows output before and
        /// after an update are stable.
        /// </summary>
        const string Book = "select ORD_ORDER_NO, ORD_SERIAL_NO, ORD_SEM_SMST_SECURITY_ID, ORD_EXCH_ID, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRANS_CODE, "
            + "ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_ORDER_PRICE, ORD_TRADE_QTY, ORD_TRADE_PRICE from ORDERS order by ORD_ORDER_NO, ORD_SERIAL_NO";
        const string DerivativeBook = "select ORD_ORDER_NO, ORD_SERIAL_NO, ORD_SEM_SMST_SECURITY_ID, SYMBOL, INSTRUMENT, EXPIRY_DATE, ORD_EXCH_ID, ORD_CLIENT_ID, "
            + "ORD_STATUS, ORD_TRANS_CODE, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_ORDER_PRICE, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE from DRV_ORDERS order by ORD_SERIAL_NO";

        /// <summary>
        /// Joins each row's values with "|" and the rows with a newline, so rows (1, a) and (2, b)
        /// give "1|a\n2|b". An empty table gives an empty string.
        /// </summary>
        static string Rows(DataTable table) => string.Join("\n", table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

        [Fact]
        public void AnUpdateLoadsTheServersOrdersAndTradesIntoTheBook()
        {
            // The first order is waited on until a row with status T exists in ORDERS.
            Order("E", "EQUITY", "2460", "10");
            Pump(() => Query("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            Order("E", "EQUITY", "2400", "5");
            // The second order is waited on until the server holds two orders and the book has a
            // row with the second order's number.
            Pump(() => standIn.Server.Orders.Count == 2 && Query("select * from ORDERS where ORD_ORDER_NO = " + standIn.Server.Orders[1].OrderNo).Rows.Count == 1);
            Order("D", "FUTSTK", "2465", "500", "28/01/2027");
            Pump(() => Query("select * from DRV_ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            // The books are snapshotted before the update, so the assertions below require the
            // update to rebuild exactly the same rows.
            string equity = Rows(Query(Book)), derivative = Rows(Query(DerivativeBook));

            UpdateOrdersAndTrades();
            // The test waits until both the equity and the derivative update flags read DONE.
            Pump(() => mdi.mblnNseEqOrdFTPDone == DownladStatus.DONE && mdi.mblnNseDrvOrdFTPDone == DownladStatus.DONE);
            // The books as the orders' confirmations and trades left them; the open order pending.
            Assert.Equal(equity, Rows(Query(Book)));
            Assert.Equal(derivative, Rows(Query(DerivativeBook)));
            // Single throws unless PENDING_ORDERS has exactly one row. Its order number is
            // compared as a long.
            Assert.Equal(standIn.Server.Orders[1].OrderNo, (long)Query("select ORD_ORDER_NO from PENDING_ORDERS").Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void AnEmptyDayEndsTheUpdateWithNothingToFetch()
        {
            // File.Delete does nothing when the file is absent, so the test runs the same whether
            // or not an earlier test left the file behind.
            string file = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\OrderEquNSE1001.gz"; // as FTPOrdersFile names it
            File.Delete(file);
            UpdateOrdersAndTrades();
            Pump(() => mdi.mblnNseEqOrdFTPDone == DownladStatus.DONE && mdi.mblnNseDrvOrdFTPDone == DownladStatus.DONE);
            // The file is still absent after both flags reach DONE, so nothing was fetched, and
            // ORDERS stays empty.
            Assert.False(File.Exists(file));
            Assert.Equal(0, Query("select * from ORDERS").Rows.Count);
        }

        [Fact]
        public void TheUpdateRequestWindowAsksTheFileWiseUpdateThatIsAnswered()
        {
            // The file-wise reply handler is attached only for this test. It goes away with this
            // instance's layer.
            layer.TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received += (clsSocketLayer.DataReceivedEventHandler)Delegate.CreateDelegate(
                typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received");
            using (frmUpdateRequest form = new frmUpdateRequest())
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The question before the update is answered by closing its box (not "No").
                closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                closer.Start();
                // The timer closes the confirmation box while the request method waits on it, and
                // the assertion requires the method to return true.
                Assert.True(form.FtpFileUpdateOrdersTradesRequest(true, false, false, false, false, false, false, false, false));
            }
            Pump(() => mdi.mblnNseFileEqOrdDone == DownladStatus.DONE);
        }

        [Fact]
        public void TheUpdateRequestWindowsFileWiseUpdateLoadsTheServersOrdersAndTradesIntoTheBook()
        {
            // Four reply events are hooked by the naming pattern mobjSocketLayer_<event>_Received
            // on the window.
            foreach (string name in new[] { "TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP", "TC_INT_EQU_ORDERS_UPD_RESP", "TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP", "TC_INT_DRV_ORDERS_UPD_RESP" })
                typeof(clsSocketLayer).GetEvent(name + "_Received").AddEventHandler(layer, Delegate.CreateDelegate(
                    typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name + "_Received"));
            Order("E", "EQUITY", "2460", "10");
            Pump(() => Query("select * from ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            Order("E", "EQUITY", "2400", "5");
            Pump(() => standIn.Server.Orders.Count == 2 && Query("select * from ORDERS where ORD_ORDER_NO = " + standIn.Server.Orders[1].OrderNo).Rows.Count == 1);
            // This derivative order is waited on until it is pending, not traded, so
            // PENDING_DRV_ORDERS holds one row.
            Order("D", "FUTSTK", "2400", "500", "28/01/2027");
            Pump(() => standIn.Server.Orders.Count == 3 && Query("select * from PENDING_DRV_ORDERS").Rows.Count == 1);
            string equity = Rows(Query(Book));
            using (frmUpdateRequest form = new frmUpdateRequest())
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                closer.Start();
                Assert.True(form.FtpFileUpdateOrdersTradesRequest(true, true, false, false, false, false, false, false, false));
            }
            // The window empties the books; the rows sent before the reply ('L') are saved and the open orders are pending again
            // (the derivative one rebuilt from DRV_ORDERS, whose columns PENDING_DRV_ORDERS has).
            Pump(() => Rows(Query(Book)) == equity);
            Pump(() => Query("select ORD_ORDER_NO from PENDING_ORDERS").Rows.Count == 1 && Query("select * from DRV_ORDERS").Rows.Count == 1);
            Assert.Equal(standIn.Server.Orders[1].OrderNo, (long)Query("select ORD_ORDER_NO from PENDING_ORDERS").Rows.Cast<DataRow>().Single()[0]);
            Pump(() => Query("select ORD_ORDER_NO from PENDING_DRV_ORDERS").Rows.Count == 1);
            Assert.Equal(standIn.Server.Orders[2].OrderNo, (long)Query("select ORD_ORDER_NO from PENDING_DRV_ORDERS").Rows.Cast<DataRow>().Single()[0]);
            // their times in the seconds of the books' From/To filter (clsClientQueries' getTimeFormat), as the pushes' are
            long now = clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.Now);
            Assert.Equal(0, Query("select * from ORDERS where LAST_UPDT_TIME not between " + (now - 3600) + " and " + (now + 60)).Rows.Count);
        }

        [Fact]
        public void TheUpdateRequestWindowLoadsTheClientListAndSecurityMasterItDownloadsAndEnds()
        {
            // EntityId is changed for the download and restored in finally, even when an assertion
            // fails.
            string entity = clsBALCommon.gobjclsLogin.EntityId;
            clsBALCommon.gobjclsLogin.EntityId = "1001";
            // The client rows and the T2 flag are cleared first, so the assertions pass only if
            // the update fills them again.
            Query("delete from CLIENT_MASTER");
            Query("update SECURITY_EXCH_MAP set SEM_T2ALLOWED_FLAG = null");
            try
            {
                using (frmUpdateRequest form = new frmUpdateRequest())
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                    closer.Start();
                    // Client List, Security Master with its NSE and NSE derivatives rows ticked, then Update.
                    FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmUpdateRequest).GetField("fpsUpdateRequest_Sheet1", Any).GetValue(form);
                    // Ticks column 1 of each listed row in the grid.
                    foreach (int row in new[] { 0, 11, 12, 13 }) sheet.Cells[row, 1].Value = true;
                    Button update = (Button)form.Controls.Find("btnUpdate", true).Single();
                    typeof(Control).GetMethod("OnClick", Any).Invoke(update, new object[] { EventArgs.Empty });
                    // The window's timer ends the update ("Process Completed") and enables Update again.
                    Pump(() => update.Enabled);
                }
                // Four client rows are expected, in entity id order, each with the controller id
                // the test set.
                Assert.Equal("C001|ANITA RAO|1001\nC002|VIKRAM SHAH|1001\nC003|MEERA IYER|1001\nC004|ORION CAPITAL|1001",
                    Rows(Query("select CM_ENTITY_ID, CM_NAME, CM_CONTROLLER_ID from CLIENT_MASTER order by CM_ENTITY_ID")));
                Assert.Equal("INE000A01011|N", Rows(Query("select ISIN, SEM_T2ALLOWED_FLAG from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = 'ACME' and SEM_EXM_EXCH_ID = 'NSE'")));
                // The derivatives master must have added four rows for the two stock instruments.
                Assert.Equal(4, Query("select * from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('FUTSTK', 'OPTSTK')").Rows.Count);
            }
            finally
            {
                clsBALCommon.gobjclsLogin.EntityId = entity;
            }
        }

        [Fact]
        public void TheSorPreferredExchangeSavedIsReadBackForTheClientAndAnUnknownClientIsRefused()
        {
            // The form is built on this test's layer, so its requests go to this instance's
            // server. The using block disposes it.
            using (frmSORExchPref form = new frmSORExchPref(layer))
            {
                form.Show();
                Label shown = (Label)form.Controls.Find("lbExchPopulate1", true).Single(), error = (Label)form.Controls.Find("lblError", true).Single();
                Type(form, "txtClientId", "C001");
                Pump(() => shown.Text.StartsWith("Preferred Exchange is: "));
                // The list shows the client's preference as the reply names it.
                ComboBox exchange = (ComboBox)form.Controls.Find("cboExch", true).Single();
                // The text after the prefix must equal the combo's text, so "Preferred Exchange
                // is: NSE" expects NSE to be selected.
                Assert.Equal(shown.Text.Substring("Preferred Exchange is: ".Length), exchange.Text);
                exchange.SelectedIndex = exchange.FindStringExact("BSE");
                typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnOK", true).Single(), new object[] { EventArgs.Empty });
                Pump(() => error.Text == "The Preferred Exchange is updated successfully.");
                // The same client is typed again to ask for the preference afresh, and the label
                // must then show the saved BSE.
                Type(form, "txtClientId", "C001");
                Pump(() => shown.Text == "Preferred Exchange is: BSE");
                // The error is read without Pump, so the unknown client is refused within the
                // Leave handling itself.
                Type(form, "txtClientId", "ZZ9");
                Assert.Equal("Invalid Client Id", error.Text);
            }
        }

        [Fact]
        public void ClearHistoricalDataEmptiesTheChartsDataFolder()
        {
            // A randomly named file inside GraphData. existed records whether the folder was there
            // before, so the test removes only a folder it created.
            string folder = Path.Combine(clsBALCommon.gobjclsVariable.DefaultDirectory, "TWS", "GraphData"), file = Path.Combine(folder, "graph" + Path.GetRandomFileName());
            bool existed = Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "09:15:00|2450");
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                closer.Start();
                // The click handler is invoked with a null sender, while the timer closes any
                // boxes it shows.
                typeof(frmMDI).GetMethod("mnuClearHistoricalData_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            }
            Assert.False(File.Exists(file));
            if (!existed) Directory.Delete(folder);
        }

        [Fact]
        public void CheckUpdateStartsNoSetupWhenTheServerHasTheWorkstationsVersion()
        {
            string version = clsBALCommon.gobjclsLogin.CurrentVersion;
            // The login's version is set equal to the workstation's own version number and
            // restored in finally.
            clsBALCommon.gobjclsLogin.CurrentVersion = clsBALCommon.gobjclsVariable.CurrentVersionNumber;
            try
            {
                // (its "up to date" goes to the system messages through the window loop)
                System.Threading.Tasks.Task<bool> check = clsFunctions.AutoUpdateWorkstation(false);
                // The task is waited on through the window loop, and a false result means the
                // check ended without starting a setup.
                Pump(() => check.IsCompleted);
                Assert.False(check.Result);
            }
            finally
            {
                clsBALCommon.gobjclsLogin.CurrentVersion = version;
            }
        }

        // After a reconnect (AFI) the dealer desk's client order book is deleted and asked for again per segment
        // (-20242 order instructions, -20199 algo orders): the instruction the stand-in holds comes back as a download
        // (header, then its record), whose store step saves it into ORDER_INSTRUCTION again and ends the download.
        [Fact]
        public void TheReconnectsClientOrderBookDownloadStoresTheServersInstructionsAgain()
        {
            // Builds event and handler pairs for the two data replies. Add below accepts the
            // header pair because an anonymous type with the same property names and types is the
            // same type.
            var handlers = new[] { "TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received", "TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received" }.Select(name => new { Event = typeof(clsSocketLayer).GetEvent(name),
                Handler = Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name) }).ToList();
            handlers.Add(new { Event = typeof(clsSocketLayer).GetEvent("TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received"), Handler = Delegate.CreateDelegate(
                typeof(clsSocketLayer.TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler), mdi, "mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received") });
            foreach (var h in handlers) h.Event.AddEventHandler(layer, h.Handler);
            // The downloads table is initialized only when the field is null, so one left by an
            // earlier test on this window is kept.
            if (typeof(frmMDI).GetField("gdtTcpDownloads", Any).GetValue(mdi) == null) typeof(frmMDI).GetMethod("InitializeTcpDownloads", Any).Invoke(mdi, null);
            try
            {
                // An instruction for client C003 with quantity 700, built by the
                // Part011_Queries_Tests helper.
                clsOrderInstruction oi = Part011_Queries_Tests.Instruction("C003", "1", 700);
                oi.Source = "4"; oi.HandleInstruction = "9";
                mdi.SendDataToOrs(oi.SendOIRequest());
                // The server's private instruction dictionary, read so the test can wait until the
                // instruction is held.
                var held = (System.Collections.IDictionary)typeof(Server).GetField("mobjInstructions", Any).GetValue(standIn.Server);
                Pump(() => held.Count == 1);
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // The question before the update is answered by closing its box (not "No").
                    closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                    closer.Start();
                    Assert.True((bool)typeof(frmMDI).GetMethod("ReconnectUpdateClientOrderBook", Any).Invoke(mdi, null));
                }
                Pump(() => Query("select * from ORDER_INSTRUCTION").Rows.Count == 1 && mdi.mblnEqOIDone == DownladStatus.DONE && mdi.mblnDrvOIDone == DownladStatus.DONE);
                // The expected row ends with the single key the server holds, cast to double.
                Assert.Equal("C003|ACME|700|" + held.Keys.Cast<double>().Single(), Rows(Query("select OIB_CLIENT_ID, OIB_SECURITY_ID, OIB_QUANTITY, OIB_INT_ORDINSTRUCT_ID from ORDER_INSTRUCTION")));
            }
            finally
            {
                // The reconnect timer is stopped through reflection on its Stop method, so it does
                // not fire later on this reused window. The handlers are then removed from the
                // layer.
                typeof(frmMDI).GetField("tmr_ReConnect_UpdateOrdersTrades", Any).GetValue(mdi).GetType().GetMethod("Stop").Invoke(typeof(frmMDI).GetField("tmr_ReConnect_UpdateOrdersTrades", Any).GetValue(mdi), null);
                foreach (var h in handlers) h.Event.RemoveEventHandler(layer, h.Handler);
            }
        }
            // A master of the stand-in's logon download, loaded as the logon loads it (its closing line dropped).
        void Load(string file, string table)
        {
            // Reads a master from the output ftp folder.
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", file + ".txt"));
            // The copy drops the last line, as Masters does, before SaveToDb loads it into the
            // given table.
            File.WriteAllLines(Path.Combine(dir, file + ".txt"), lines.Take(lines.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, file + ".txt"), table);
        }

        // Mutual Funds > MF Order Entry > Hold Rel: C001's HDFC account from the stand-in is eligible for a hold, with no error
        // text (the eligibility handed the client type back where its callers read an error text, so Submit showed "IC" and
        // sent nothing; seen in a trial: holds of 5000 and 2000, a release of 3000).
        [Fact]
        public void TheMfHoldRelFindsTheClientsBankAccountEligibleWithNoError()
        {
            Load("BankMaster", "BANK_MASTER");
            Load("DpMaster", "DP_MASTER");
            // The bank name collection is refreshed after BANK_MASTER is loaded, so the window's
            // bank list can be filled from it.
            clsBALCommon.gobjclsFunction.Refresh_Bank_Name_Collection();
            // Six event names, a header and a data reply for each of BANK, DP and UPI, such as
            // TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received. Each delegate takes the event's
            // own handler type because the signatures differ.
            foreach (string reply in new[] { "BANK", "DP", "UPI" }.SelectMany(k => new[] { "TC_INT_OWS_CLIENT_" + k + "_DETAILS_RESP_HDR_Received", "TC_INT_OWS_CLIENT_" + k + "_DETAILS_RESP_Received" }))
            {
                EventInfo e = typeof(clsSocketLayer).GetEvent(reply);
                e.AddEventHandler(layer, Delegate.CreateDelegate(e.EventHandlerType, mdi, "mobjSocketLayer_" + reply));
            }
            bool fromMF = clsBALCommon.gobjclsVariable.gblnFromMF;
            // The five rights are saved in this order, and finally restores them from the same
            // positions.
            bool[] rights = { clsVariables.gblnFundBlockAllowed, clsVariables.gbBankHold, clsVariables.gbBankRel, clsVariables.gbDpHold, clsVariables.gbDpRel };
            // the fund blocking and hold/release rights the logon grants this user
            clsVariables.gblnFundBlockAllowed = clsVariables.gbBankHold = clsVariables.gbBankRel = clsVariables.gbDpHold = clsVariables.gbDpRel = true;
            try
            {
                mdi.mnuHoldRel_Click1();
                frmAdhocHoldRelease form = mdi.gobjfrmAdhocHoldRelease;
                Type(form, "txtClientIDBank", "C001");
                ComboBox bank = (ComboBox)form.Controls.Find("cboBankName", true).Single();
                // The bank list is filled only after the client's details reply arrives, hence the
                // wait before selecting.
                Pump(() => bank.Items.Count > 0);
                bank.SelectedItem = "HDFC BANK";
                ComboBox account = (ComboBox)form.Controls.Find("cboBankDetails", true).Single();
                Pump(() => account.Items.Count > 0);
                account.SelectedIndex = 0;
                // the eligibility that Submit asks before it sends the hold, with the window's client, bank and account
                string error, code;
                // The asserted string joins the eligibility result, the error text and the code,
                // so "0||..." means a result of 0 and an empty error.
                int eligible = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(form.txtClientIDBank.Text.Trim(), "", bank.Text.Trim(), account.SelectedValue.ToString().Trim(), out error, out code);
                Assert.Equal("0||HDFC", eligible + "|" + error + "|" + code);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.gblnFromMF = fromMF;
                clsVariables.gblnFundBlockAllowed = rights[0]; clsVariables.gbBankHold = rights[1]; clsVariables.gbBankRel = rights[2]; clsVariables.gbDpHold = rights[3]; clsVariables.gbDpRel = rights[4];
                mdi.gobjfrmAdhocHoldRelease = null;
            }
        }

        // Offer To Buy > Offer List: an offer of status E reads "Enabled", the only status whose Place Order the main window
        // opens (it read "E", and every offer was refused: "Orders can be placed only on 'Enabled' offer.").
        [Fact]
        public void TheOfferListShowsTheStandInsOffersEnabled()
        {
            Load("OfbSecurityMaster", "OFB_SECURITY_MASTER");
            DateTime date = clsBALCommon.gobjclsLogin.CurrentCmDate;
            // The business date is pinned to a fixed value and restored in finally, so the listing
            // does not depend on the day the test runs.
            clsBALCommon.gobjclsLogin.CurrentCmDate = new DateTime(2026, 12, 15);
            try
            {
                typeof(frmMDI).GetMethod("mnuOfferList_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                var offer = mdi.gobjfrmOfferToBuy.GetSnapShot();
                Assert.Equal("ACME INDUSTRIES LTD|Buy Back|Enabled", offer.CompanyName + "|" + offer.OfferType + "|" + offer.OfferStatus);
            }
            finally
            {
                clsBALCommon.gobjclsLogin.CurrentCmDate = date;
                // ?. covers the case where the click threw before the window was created.
                mdi.gobjfrmOfferToBuy?.Close();
                mdi.gobjfrmOfferToBuy = null;
                clsVariables.isOTBLoaded = false;
            }
        }

        // The scheme search's Add To WatchList with no NAV watch open keeps the scheme in the saved watch list, which
        // Marketwatch MF > New Watch lists (it went to a table nothing read).
        [Fact]
        public void ASchemeAddedWithNoWatchOpenIsListedByTheNextNewWatch()
        {
            Load("AmcMaster", "AMC_MASTER");
            Load("MfSchemeMaster", "MF_SCHEME_MASTER");
            bool loaded = clsVariables.isMKTWatchloaded;
            // The flag is set false before the scheme is added, so no open watch is assumed, and
            // finally restores its earlier value.
            clsVariables.isMKTWatchloaded = false;
            try
            {
                clsBALCommon.gobjclsFunction.PopulateMarketWatch("INF000A01AB9", "BSE");
                mdi.NewWatchClick();
                // Every row's column 33 text is collected and must include the scheme's code.
                Assert.Contains("INF000A01AB9", Enumerable.Range(0, mdi.gobjfrmMKTWatch.fpsMktWatchSheet.RowCount).Select(r => mdi.gobjfrmMKTWatch.fpsMktWatchSheet.Cells[r, 33].Text));
            }
            finally
            {
                if (mdi.gobjfrmMKTWatch != null)
                {
                    mdi.gobjfrmMKTWatch.mblToBeSaved = false;
                    mdi.gobjfrmMKTWatch.Close();
                    mdi.gobjfrmMKTWatch = null;
                }
                clsVariables.isMKTWatchloaded = loaded;
            }
        }
    }
}
