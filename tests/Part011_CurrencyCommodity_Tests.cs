using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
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
    // Currency (NSE/BSE CDX) and commodity (MCX/NCDEX) orders from the derivative order window, as the main window opens it,
    // through its socket layer logged on to the stand-in: the segments the stand-in's logon grants, the masters it ships,
    // and the books the program makes of the replies.
    [Collection("Part011")]
    public class Part011_CurrencyCommodity_Tests : IDisposable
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
        readonly clsSQLLiteDBManager otherDb = clsBALCommon.gobjSqlLiteDB;
        readonly Action putBack;

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_CurrencyCommodity_Tests()
        {
            // The statics that the logon's reply sets: put back at the end.
            FieldInfo[] fields = typeof(clsVariables).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
            object[] values = fields.Select(f => f.GetValue(null)).ToArray();
            putBack = () => { for (int i = 0; i < fields.Length; i++) fields[i].SetValue(null, values[i]); };
            if (mdi == null)
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                mdi = new frmMDI();
            }
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null);
            string dir = Path.Combine(Path.GetTempPath(), "p011cc" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            Masters(dir);
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gstrEntityID = "1001";
            clsVariables.gblnNSE = clsVariables.gblnNSEDrv = clsVariables.gblnBSE = true;
            if (clsConstantsEnums.ProductValues == null) clsConstantsEnums.ProductValues = new Dictionary<string, string> { { "CASH", "C" }, { "MARGIN", "M" }, { "INTRADAY", "I" }, { "DELIVERY", "D" } };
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
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
            clsBALCommon.gobjSqlLiteDB = otherDb;
            putBack();
        }

        // The masters the logon downloads from the stand-in (its ftp/ files, the closing line dropped as the download drops it).
        static void Masters(string dir)
        {
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            foreach (string file in new[] { "CDXSecurityMaster.txt", "CmdSecurityMaster.txt" })
                clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, file), "SECURITY_EXCH_MAP");
            foreach (string[] master in new[] { new[] { "ClientMaster", "CLIENT_MASTER" }, new[] { "StockExchMaster", "STOCK_EXCH_MASTER" },
                new[] { "CdxBookTypeMaster", "CDX_BOOK_TYPE_MASTER" }, new[] { "CmdBookTypeMaster", "CMD_MCX_BOOK_MASTER" }, new[] { "InstrumentMaster", "INSTRUMENT_MASTER" },
                new[] { "EquBookTypeMaster", "EQUITY_BOOK_TYPE_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                string file = Path.Combine(dir, master[0] + ".txt");
                File.WriteAllLines(file, lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(file, master[1]);
            }
            clsLogin.GetExchMasterData();
            clsLogin.GetSemMasterData();
            clsLogin.GetClientMaster();
            clsLogin.GetCdxBookTypeMasterData();
            clsLogin.GetCmdBookTypeMasterData();
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
        }

        // The stand-in's login server answers the logon of 1001 (who has the currency and commodity segments); the workstation takes the reply as its logon does.
        void Logon()
        {
            LOGON_REQ request = new LOGON_REQ
            {
                UserId = "1001".PadRight(30).ToCharArray(), exchid = "BSE   BSE   NSE   NSE   ".PadRight(36).ToCharArray(), Segment = "EDED  ".ToCharArray(),
                Pwd = new char[16], version_no = "035000".PadRight(10).ToCharArray(), encryp_pwd = Server.Password("1001", "secret1").ToCharArray(), sessionKey = new char[256]
            };
            request.IntReqHeader.UserIdOrLogPktId = 1001;
            using (TcpClient client = new TcpClient("127.0.0.1", standIn.Server.LoginPort))
            {
                NetworkStream stream = client.GetStream();
                byte[] bytes = clsBALCommon.RawSerialize(request);
                stream.Write(bytes, 0, bytes.Length);
                byte[] reply = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(LOGON_RESPONSE))];
                for (int done = 0, read; done < reply.Length && (read = stream.Read(reply, done, reply.Length - done)) > 0; done += read) { }
                typeof(clsLogin).GetMethod("SetGlobalValues", Any).Invoke(new clsLogin(), new object[] { clsBALCommon.ConvertByteTOStructure(reply, typeof(LOGON_RESPONSE)) });
            }
        }

        static DataTable Query(string sql) => clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);

        // Runs the window loop until the condition holds (ten seconds at most); message boxes are closed meanwhile.
        static void Pump(Func<bool> done)
        {
            // A box that a window's timer shows is modal inside DoEvents: this timer's ticks close it there.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(box => box.Close());
                closer.Start();
                for (int i = 0; i < 1000 && !done(); i++, Thread.Sleep(10)) Application.DoEvents();
            }
            Assert.True(done());
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        static void Type(Form form, string box, string text)
        {
            TextBox field = Find<TextBox>(form, box);
            field.Text = text;
            typeof(Control).GetMethod("OnLeave", Any).Invoke(field, new object[] { EventArgs.Empty });
        }

        // An order from the derivative order window, as a user types it.
        frmOrderEntryDrv Order(string exchange, string instrument, string symbol, string expiry, string price, string lots, clsConstantsEnums.EnumOrderSide side = clsConstantsEnums.EnumOrderSide.BuySellIndBUY)
        {
            mdi.ShowOrderEntry("D", exchange, instrument, frmMDI.EnumLoadUnload.Load, side);
            frmOrderEntryDrv form = mdi.gobjfrmOrderEntryDrv;
            Assert.Equal(exchange, Find<ComboBox>(form, "cboExchange").Text);
            Assert.Equal(instrument, Find<ComboBox>(form, "cboInstrument").Text);
            Assert.True(Find<ComboBox>(form, "cboBook").FindStringExact("SL") >= 0); // the exchange's books of the segment
            Type(form, "txtSecId", symbol);
            Type(form, "txtExpDt", expiry);
            Type(form, "txtPrice", price);
            Type(form, "txtQty", lots);
            Type(form, "txtClientId", "C001");
            Click(Find<Button>(form, "btnBuy"));
            return form;
        }

        [Fact]
        public void CurrencyOrdersAreTradedOrModifiedAndCancelledInTheCurrencyBook()
        {
            Logon();
            Assert.True(clsVariables.gblnNSECdx && clsVariables.gblnBSECdx);
            Assert.Equal(30, clsVariables.giGTDDays); // the good-till-date orders' days, from the logon reply (nothing kept them)

            // A buy above the last price (83.25) trades at once.
            Order("NSE", "FUTCUR", "USDINR", "27/01/2027", "83.5", "1");
            Pump(() => Query("select * from CDX_ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            Assert.Equal(83.5, Query("select * from CDX_ORDERS where ORD_STATUS = 'T'").Rows[0]["ORD_TRD_TRADE_PRICE"]);

            // One below it stays open; the book's modification is sent as the order's modification, not as a new order.
            Order("NSE", "FUTCUR", "USDINR", "27/01/2027", "80", "2");
            Pump(() => standIn.Server.Orders.Count == 2 && Query("select * from CDX_ORDERS").Rows.Count == 3);
            long open = standIn.Server.Orders[1].OrderNo;
            mdi.ShowOrderEntry("D", "NSE", "FUTCUR", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BuySellIndBUY);
            frmOrderEntryDrv form = mdi.gobjfrmOrderEntryDrv;
            form.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
            form.mobjOrder.OrderNo = open;
            form.mobjOrder.SerialNo = 2;
            form.PopulateOrderData(new OrderSnapshot { exch = "NSE", buySell = "B", securityId = "USDINR", instrument = "FUTCUR", book = "RL", ordType = "DAY",
                expDt = "27/01/2027", price = "80", quantity = "2", clientId = "C001", proCli = "CLI", product = "MARGIN", oc = "O", uv = "U" });
            Type(form, "txtPrice", "81");
            Click(Find<Button>(form, "btnBuy"));
            Pump(() => standIn.Server.Orders[1].Serial == 2);
            Assert.Equal(2, standIn.Server.Orders.Count);
            Assert.Equal(81, standIn.Server.Orders[1].Price);

            clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
            try
            {
                mdi.SendOrderCancellation("F", open, Convert.ToInt32(Query("select max(ORD_SERIAL_NO) from CDX_ORDERS where ORD_ORDER_NO = " + open).Rows[0][0]));
                Pump(() => standIn.Server.Orders[1].Status == 'C' && Query("select * from CDX_ORDERS where ORD_STATUS = 'D'").Rows.Count == 1);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
            }
        }

        // A traded currency order shows once in the trade book and the net position of segment CUR, as the Queries menu opens
        // them (the books join the order to the security master by the security id alone: an id the master held on two
        // exchanges showed the trade twice).
        [Fact]
        public void ACurrencyTradeShowsOnceInTheTradeBookAndTheNetPosition()
        {
            Logon();
            Order("NSE", "FUTCUR", "USDINR", "27/01/2027", "83.5", "1");
            Pump(() => Query("select * from CDX_ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            mdi.Show();
            Form child = new Form { MdiParent = mdi };
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer); // the window's first showing made a layer of its own
            try
            {
                foreach (var book in new[] { Tuple.Create(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades", (Func<Form>)(() => mdi.gobjfrmPreviousTrades), "fpSpreadBuy"),
                    Tuple.Create(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query", (Func<Form>)(() => mdi.gobjfrmNetPosition), "fpNetPosition") })
                {
                    mdi.OpenClientQuery(book.Item1, book.Item2);
                    Find<ComboBox>(mdi._objfrmClientQuery, "cboSegment").SelectedItem = "CUR";
                    Find<ComboBox>(mdi._objfrmClientQuery, "cboInstrument").Text = "FUTCUR";
                    Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                    Pump(() => book.Item3() != null && !book.Item3().IsDisposed && Find<FarPoint.Win.Spread.FpSpread>(book.Item3(), book.Item4).ActiveSheet.NonEmptyRowCount > 0);
                    Thread.Sleep(500);
                    Application.DoEvents();
                    Assert.Equal(1, Find<FarPoint.Win.Spread.FpSpread>(book.Item3(), book.Item4).ActiveSheet.NonEmptyRowCount);
                    Assert.Equal("1000", Find<TextBox>(book.Item3(), "txtBuyQty").Text);
                    book.Item3().Close();
                }
            }
            finally
            {
                child.Close();
                mdi.Hide();
            }
        }

        // A held currency future's net position takes the price of the currency market broadcast of its token (the key was
        // made of the token, which no position key holds: the positions are keyed by the security master code).
        [Fact]
        public void TheNetPositionOfACurrencyFutureTakesTheCurrencyBroadcastsPrice()
        {
            Logon();
            Order("NSE", "FUTCUR", "USDINR", "27/01/2027", "83.5", "1");
            Pump(() => Query("select * from CDX_ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            // the broadcast layer the book subscribes to at its load (no sockets: the test raises its currency broadcast)
            FieldInfo bcastField = typeof(frmMDI).GetField("mobjBcastSocketLayer", Any);
            object savedBcast = bcastField.GetValue(mdi);
            clsBcastHandlerLayer bcast = (clsBcastHandlerLayer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer));
            bcastField.SetValue(mdi, bcast);
            mdi.Show();
            Form child = new Form { MdiParent = mdi };
            child.Show();
            Pump(() => mdi.ActiveMdiChild == child);
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
            try
            {
                mdi.OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                Find<ComboBox>(mdi._objfrmClientQuery, "cboSegment").SelectedItem = "CUR";
                Find<ComboBox>(mdi._objfrmClientQuery, "cboInstrument").Text = "FUTCUR";
                Click(Find<Button>(mdi._objfrmClientQuery, "btnOk"));
                Pump(() => mdi.gobjfrmNetPosition != null && !mdi.gobjfrmNetPosition.IsDisposed && Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmNetPosition, "fpNetPosition").ActiveSheet.NonEmptyRowCount == 1);
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(mdi.gobjfrmNetPosition, "fpNetPosition").ActiveSheet;
                // USDINR27JAN's NSE currency broadcast (token 3101) of a trade at 84.25
                RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_BCAST cdx = new RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_BCAST
                {
                    bHeader = new RaldeVia.DrataVex.BcastLib.BroadcastStructures.BCAST_HEADER { ExchID = "NSE" }, NoOfRecords = 1,
                    MboMbpData = new RaldeVia.DrataVex.BcastLib.BroadcastStructures.SUB_MKT_WATCH_BCAST[84]
                };
                cdx.MboMbpData[0].Token_Id = 3101;
                cdx.MboMbpData[0].LastTradedPrice = 84.25;
                ((Delegate)typeof(clsBcastHandlerLayer).GetField("OnMKTWatchCdxBcastArrival", Any).GetValue(bcast)).DynamicInvoke(cdx);
                Assert.Equal(84.25, clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[0, 28].Text));
            }
            finally
            {
                mdi.gobjfrmNetPosition?.Close();
                child.Close();
                mdi.Hide();
                bcastField.SetValue(mdi, savedBcast);
            }
        }

        // A currency future added to a market watch, in the streamer mode of README section 3, shows the relay's prices to the
        // currency's four places (the precision that formats them, DecimalPrecisionCdx, was never set: 83.25 showed as 83).
        [Fact]
        public void ACurrencyRowOfTheMarketWatchShowsItsPricesToFourPlaces()
        {
            Logon();
            mdi.Show();
            // The main window's load hooks its layer's market watch replies (the window's first showing made a layer of its own).
            layer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received += bytes => typeof(frmMDI).GetMethod("mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received", Any).Invoke(mdi, new object[] { bytes });
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
            clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" }; // the watch's menus take its colour
            clsConstantsEnums.EnumBCastMode mode = clsVariables.RegistryBCastMode;
            clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.Streamer;
            mdi.mnuNewScreen_Click(null, EventArgs.Empty);
            frmMarketWatch watch = mdi.gobjMarketWatch;
            try
            {
                // USDINR27JAN of the stand-in's currency master (price 83.25 in its prices file), as the add-security mask hands it on.
                watch.PopulateMKTWatch("NSE", "3101", "USDINR", "0", "27/01/2027", "XX", "FUTCUR", "NL");
                FarPoint.Win.Spread.SheetView sheet = watch.mwControl1.fpMainSheet;
                Pump(() => sheet.Cells[0, sheet.Columns["LTP"].Index].Text != string.Empty);
                Assert.Equal("83.2500", sheet.Cells[0, sheet.Columns["LTP"].Index].Text);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(watch.Text);
                watch.Dispose();
                mdi.Hide();
                clsVariables.RegistryBCastMode = mode;
            }
        }

        // Snap Quote on a currency future, picked through the security list, shows the relay's quote to the currency's four
        // places (the shipped grid's price columns were number cells of two places, which cut the reply's 83.2500 to 83.25).
        [Fact]
        public void SnapQuoteOnACurrencyFutureShowsItsPricesToFourPlaces()
        {
            Logon();
            mdi.Show();
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer); // the window's first showing made a layer of its own
            // the broadcast layer the quote subscribes to at its load (no sockets: nothing is broadcast here)
            FieldInfo bcast = typeof(frmMDI).GetField("mobjBcastSocketLayer", Any);
            object savedBcast = bcast.GetValue(mdi);
            bcast.SetValue(mdi, System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer)));
            typeof(frmMDI).GetMethod("mnuSnapQuote_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            frmSnapQuote quote = mdi.gobjfrmSnapQuote;
            try
            {
                Find<ComboBox>(quote, "cboInstrument").Text = "FUTCUR";
                // USDINR27JAN of the stand-in's currency master (83.25 in its prices file), as the security list hands it on.
                mdi.gobjfrmSecurityList = new frmSecurityList { Exchange = "NSE", Symbol = "USDINR", StrikePrice = "0", Expiry = new DateTime(2027, 1, 27).ToString() };
                typeof(frmSnapQuote).GetMethod("SetSecurityDataSent", Any).Invoke(quote, new object[] { clsConstantsEnums.EnumForms.frmsnapquote });
                Click(Find<Button>(quote, "btnOK"));
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(quote, "fpSnapQuote").ActiveSheet;
                Pump(() => sheet.Cells[0, 5].Text != string.Empty);
                Assert.Equal("0.0000|83.2500", sheet.Cells[0, 2].Text + "|" + sheet.Cells[0, 5].Text);
            }
            finally
            {
                mdi.gobjfrmSecurityList.Dispose();
                mdi.gobjfrmSecurityList = null;
                quote.Close();
                mdi.gobjfrmSnapQuote = null;
                bcast.SetValue(mdi, savedBcast);
                mdi.Hide();
            }
        }

        // Cost of Carry of a currency future given the days to its expiry, under a month-first culture: the date derived from
        // the count is read back, so the contract is found and the carry worked out (the date was written day first).
        [Fact]
        public void CostOfCarryOfACurrencyFutureTakesTheDaysToItsExpiry()
        {
            Logon();
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            typeof(frmMDI).GetMethod("mnuCostOfCarry_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            Form form = mdi.gobjfrmCostOfCarry;
            try
            {
                Find<ComboBox>(form, "cboExchange").Text = "NSE";
                Find<ComboBox>(form, "cboInstrument").Text = "FUTCUR";
                Type(form, "txtSymbol", "USDINR");
                // USDINR27JAN of the stand-in's currency master
                string days = (new DateTime(2027, 1, 27) - DateTime.Today).Days.ToString();
                Type(form, "txtDaysToExpiry", days);
                Type(form, "txtSpotPrice", "100");
                Type(form, "txtFuturePrice", "102");
                Type(form, "txtBrokerage", "0");
                Type(form, "txtTransactionCost", "0");
                Click(Find<Button>(form, "btnCalculate"));
                Assert.Equal(days, Find<TextBox>(form, "txtDaysToExpiry").Text);
                Assert.Equal((730.0 / int.Parse(days)).ToString("0.00"), Find<TextBox>(form, "txtCOC").Text);
            }
            finally
            {
                form.Close();
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ACommodityOrderIsTradedIntoTheCommodityBook()
        {
            Logon();
            Assert.True(clsVariables.gblnMCXCmd && clsVariables.gblnNCDEXCmd);
            Order("MCX", "FUTCOM", "GOLD", "05/02/2027", "78100", "1");
            Pump(() => Query("select * from CMD_ORDERS where ORD_STATUS = 'T'").Rows.Count == 1);
            Assert.Equal('T', standIn.Server.Orders.Single().Status);

            // A sell above the last price stays open; its cancellation is a row of its own (the cancellation's inserts were
            // built and not run, so it overwrote the order's last row).
            Order("MCX", "FUTCOM", "GOLD", "05/02/2027", "80000", "2", clsConstantsEnums.EnumOrderSide.Sell);
            Pump(() => standIn.Server.Orders.Count == 2);
            Assert.Equal('S', standIn.Server.Orders[1].Side);
            long open = standIn.Server.Orders[1].OrderNo;
            Func<string> rows = () => string.Join(" ", Query("select ORD_SERIAL_NO || ORD_STATUS from CMD_ORDERS where ORD_ORDER_NO = " + open + " order by ORD_SERIAL_NO").Rows.Cast<DataRow>().Select(r => r[0]));
            Pump(() => rows() == "1C");
            clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
            try
            {
                mdi.SendOrderCancellation("G", open, 1);
                Pump(() => standIn.Server.Orders[1].Status == 'C' && rows().Contains("D"));
                Assert.Equal("1C 2D", rows());
            }
            finally
            {
                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
            }
        }
    }
}
