using System;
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
    // Mutual funds and offer to buy: the segments the logon reply grants, the MF order entry's client details, and the
    // offer application on the stand-in's offer securities.
    [Collection("Part011")]
    public class Part011_MutualFunds_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        // clsVariables' statics as an earlier test left them: put back.
        readonly object[] statics = typeof(clsVariables).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => f.GetValue(null)).ToArray();
        readonly clsSQLLiteDBManager otherDb = clsBALCommon.gobjSqlLiteDB;
        // One window a thread: xunit runs the tests on pool threads, and the window's Invoke waits for the thread that made it.
        [ThreadStatic]
        static frmMDI mdi;

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public void Dispose()
        {
            FieldInfo[] fields = typeof(clsVariables).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
            for (int i = 0; i < fields.Length; i++) fields[i].SetValue(null, statics[i]);
            clsBALCommon.gobjSqlLiteDB = otherDb;
        }

        // The stand-in's login server answers a user's logon; the workstation takes the reply as its logon does.
        static void Logon(StandIn standIn, string user, string password)
        {
            LOGON_REQ request = new LOGON_REQ
            {
                UserId = user.PadRight(30).ToCharArray(), exchid = "BSE   BSE   NSE   NSE   ".PadRight(36).ToCharArray(), Segment = "EDED  ".ToCharArray(),
                Pwd = new char[16], version_no = "035000".PadRight(10).ToCharArray(), encryp_pwd = Server.Password(user, password).ToCharArray(), sessionKey = new char[256]
            };
            request.IntReqHeader.UserIdOrLogPktId = int.Parse(user);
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

        [Fact]
        public void TheLogonGrantsTheMutualFundSegmentsTheUserHas()
        {
            using (StandIn standIn = new StandIn())
            {
                Logon(standIn, "1001", "secret1");
                Assert.True(clsVariables.gblnNSEMF && clsVariables.gblnBSEMF);
                Logon(standIn, "1002", "secret2");
                Assert.False(clsVariables.gblnNSEMF || clsVariables.gblnBSEMF);
            }
        }

        // The adhoc hold/release window of a dealer (user type T) keeps its bank tab and its hold and release buttons when the
        // settings grant bank hold and release (AppConfig FundHoldRel) and the logon sets the fund blocking mode.
        [Fact]
        public void TheAdhocHoldReleaseKeepsTheBankTabTheSettingsGrant()
        {
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            using (StandIn standIn = new StandIn())
                Logon(standIn, "1001", "secret1");
            Database("ClientMaster", "CLIENT_MASTER");
            if (mdi == null) mdi = new frmMDI();
            frmMDI otherMdi = clsMain.gobjFrmMdi;
            Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            clsVariables.gstrUserType = "T";
            try
            {
                using (frmAdhocHoldRelease form = new frmAdhocHoldRelease())
                {
                    form.Show();
                    Assert.Contains("tbBank", ((TabControl)form.Controls.Find("tbHRT", true).Single()).TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.True(form.Controls.Find("btnBankHold", true).Single().Visible && form.Controls.Find("btnBankRelease", true).Single().Visible);
                }
            }
            finally
            {
                clsMain.gobjFrmMdi = otherMdi;
                clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
            }
        }

        // A DP hold reply in two packets (SeqNo the total) fills the DP grid with both records.
        [Fact]
        public void TheAdhocDpHoldReplyFillsTheGridFromAllItsPackets()
        {
            clsVariables.DP_Name_Colcn = new System.Collections.Generic.Dictionary<string, string> { { "IN300", "NSDL" } };
            using (frmAdhocHoldRelease form = new frmAdhocHoldRelease())
            {
                foreach (string isin in new[] { "INE000A01011", "INE000B01012" })
                {
                    INT_DP_HOLD_RESP reply = new INT_DP_HOLD_RESP { NoofRecs = 1, SubDpHoldResp = new SUB_DP_HOLD_RESP[13] };
                    reply.IntRespHeader.MsgCode = -6844;
                    reply.IntRespHeader.SeqNo = 2;
                    reply.SubDpHoldResp[0].DPCode = "IN300".PadRight(12, '\0').ToCharArray();
                    reply.SubDpHoldResp[0].IsinCode = isin.ToCharArray();
                    typeof(frmAdhocHoldRelease).GetMethod("socketLayer_TC_INT_DP_Hold_RESP_Received", Any).Invoke(form, new object[] { clsBALCommon.RawSerialize(reply.Twiddle()) });
                }
                FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmAdhocHoldRelease).GetField("fpsDPRelease", Any).GetValue(form);
                Assert.Equal(new[] { "INE000A01011", "INE000B01012" }, new[] { sheet.Cells[0, 7].Text, sheet.Cells[1, 7].Text });
            }
        }

        // A user's database with masters of the stand-in's logon download, loaded as the logon loads them (their closing
        // line dropped).
        static void Database(params string[] masters)
        {
            string dir = Path.Combine(Path.GetTempPath(), "p011m" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            for (int i = 0; i < masters.Length; i += 2)
            {
                string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", masters[i] + ".txt"));
                File.WriteAllLines(Path.Combine(dir, masters[i] + ".txt"), lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, masters[i] + ".txt"), masters[i + 1]);
            }
        }

        [Fact]
        public void TheMfOrderEntryTakesTheClientsExchangeIdAndKyc()
        {
            Database("ClientMaster", "CLIENT_MASTER");
            clsLogin.GetClientMaster();
            using (frmOrderEntryMF form = new frmOrderEntryMF())
            {
                TextBox client = (TextBox)form.Controls.Find("txtClientId", true).Single();
                client.Text = "C001";
                Assert.Equal("C001", form.Controls.Find("txtExchClientId", true).Single().Text);
                Assert.Equal("Y", form.Controls.Find("txtKYC", true).Single().Text);
            }
        }

        [Fact]
        public void TheOfferApplicationListsTheStandInsOffersAndTheirDetails()
        {
            Database("OfbSecurityMaster", "OFB_SECURITY_MASTER");
            if (mdi == null) mdi = new frmMDI();
            frmMDI otherMdi = clsMain.gobjFrmMdi;
            Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
            DateTime otherCmDate = clsBALCommon.gobjclsLogin.CurrentCmDate;
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            clsBALCommon.gobjclsLogin.CurrentCmDate = new DateTime(2026, 12, 15);
            clsVariables.gnOfferOrderType = 3; // a new application
            try
            {
                using (frmOfferToBuyOrderEntry form = new frmOfferToBuyOrderEntry())
                {
                    form.Show();
                    Assert.Equal("Buy Back", form.Controls.Find("cboOfferType", true).Single().Text);
                    Assert.Equal("ACME INDUSTRIES LTD", form.Controls.Find("cboCompanyName", true).Single().Text);
                    typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnProceed", true).Single(), new object[] { EventArgs.Empty });
                    Assert.Equal("Offer Price:Rs.2450", form.Controls.Find("lblOfferPrice", true).Single().Text);
                }
            }
            finally
            {
                clsMain.gobjFrmMdi = otherMdi;
                clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
                clsBALCommon.gobjclsLogin.CurrentCmDate = otherCmDate;
            }
        }

        // Runs the window loop until the condition holds (ten seconds at most).
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++, Thread.Sleep(10)) Application.DoEvents();
            Assert.True(done());
        }

        // The main window's socket layer logged on to the stand-in's relay as user 1001 (a dealer, T), run with the main
        // window as the program's; what it changes is put back.
        static void WithRelay(Action<StandIn> job)
        {
            Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER");
            clsLogin.GetClientMaster();
            if (mdi == null) mdi = new frmMDI();
            IntPtr window = mdi.Handle;
            frmMDI otherMdi = clsMain.gobjFrmMdi;
            Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
            char otherType = clsBALCommon.gobjclsLogin.UserType;
            FieldInfo socket = typeof(frmMDI).GetField("mobjSocketLayer", Any);
            object otherLayer = socket.GetValue(mdi);
            clsSocketLayer layer = new clsSocketLayer();
            using (StandIn standIn = new StandIn(false, "HttpPort=0"))
            {
                try
                {
                    clsMain.gobjFrmMdi = mdi;
                    clsBALCommon.gobjclsVariable.ActiveForm = mdi;
                    clsVariables v = clsBALCommon.gobjclsVariable;
                    v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
                    v.LoginEncryptPassword = Server.Password("1001", "secret1");
                    v.GlobalSessionKeysEnc = new byte[256];
                    clsBALCommon.gobjclsLogin.UserType = 'T';
                    clsVariables.gstrUserType = "T";
                    clsVariables.gblnNSE = clsVariables.gblnBSE = clsVariables.gblnNSEMF = clsVariables.gblnBSEMF = true;
                    clsVariables.loginParameters = clsVariables.loginParameters ?? new System.Collections.Generic.Dictionary<string, clsVariables.LoginParameters>();
                    socket.SetValue(mdi, layer);
                    byte[] relayReply = null;
                    layer.TC_INT_LOGON_RSP += bytes => relayReply = bytes;
                    layer.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
                    Pump(() => relayReply != null);
                    job(standIn);
                }
                finally
                {
                    layer.MatrixOrsRelayDisconnect();
                    socket.SetValue(mdi, otherLayer);
                    clsMain.gobjFrmMdi = otherMdi;
                    clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
                    clsBALCommon.gobjclsLogin.UserType = otherType;
                }
            }
        }

        // Switch Order Book Query: the stand-in answers the switch order query (-9214 -> -9215) from the switch orders it
        // took; with none, one reply without records, which the query window shows as "No records found"; a switch
        // order of the client then fills the switch book's table, and the book's Refresh lists it again.
        [Fact]
        public void TheSwitchOrderQueryShowsNoRecordsThenTheSwitchOrderTaken()
        {
            WithRelay(standIn =>
            {
                typeof(frmMDI).GetMethod("SwitchOrderBookQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmSwitchOrderQuery form = mdi.gobjfrmSwitchOrderQueryMF;
                try
                {
                    form.Controls.Find("txtClient", true).Single().Text = "C001";
                    Label message = (Label)form.Controls.Find("lblErrorMessage", true).Single();
                    typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnOk", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => message.Text == "No records found");
                    OE_SWITCH_REQUEST order = new OE_SWITCH_REQUEST
                    {
                        FromSecurityId = "INF000A01AA1".PadRight(30).ToCharArray(), ToSecurityId = "INF000B01BB2".PadRight(30).ToCharArray(), ClientId = "C001".PadRight(12).ToCharArray(),
                        Qty = 10, SessionType = 'N', Folio = "1234567/89".PadRight(20).ToCharArray()
                    };
                    order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OE_REQ;
                    order.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                    order.IntReqHeader.Segment = new[] { 'M' };
                    order.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                    order.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(order);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                    typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnOk", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSwitchOrderBookMF != null && mdi.gobjfrmSwitchOrderBookMF.Visible);
                    // The book's Refresh asks again for status A (all; "No Records Found" when the stand-in took A as a status).
                    frmSwitchOrderBook book = mdi.gobjfrmSwitchOrderBookMF;
                    book.RefreshButton();
                    Pump(() => book.btnRefresh.Enabled);
                    Assert.Equal("SW|C001", clsVariables.tableExchangeSwitch.Rows.Cast<System.Data.DataRow>().Single()["TransType"] + "|" + clsVariables.tableExchangeSwitch.Rows[0]["ClientId"]);
                    // A packet of the event's other code (-20284) leaves Refresh working (it asks again, the buttons wait).
                    INT_RESP_HEADER other = new INT_RESP_HEADER { MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.OnMFESwitchOrderQryReceived, Segment = 'M', ExcgId = "BSE   ".ToCharArray() };
                    book.mobjOrsSocket_OnMFESwitchQueryResponse(clsBALCommon.RawSerialize(other.Twiddle()));
                    book.RefreshButton();
                    Assert.False(book.btnRefresh.Enabled, "Refresh after the other packet");
                    Pump(() => book.btnRefresh.Enabled && clsVariables.tableExchangeSwitch.Rows.Count == 1);
                    // Cancel on a row whose serial does not parse sends nothing.
                    book.fpSprSwitchOrderBook_Sheet1.SetActiveCell(0, 0);
                    book.fpSprSwitchOrderBook_Sheet1.Cells[0, 14].Text = "x";
                    Assert.Null(book.SendCancelRequest());
                    Assert.Equal("Invalid Data/No rows selected", book.lblErrMsg.Text);
                }
                finally
                {
                    foreach (Form open in new Form[] { form, mdi.gobjfrmSwitchOrderBookMF }.Where(f => f != null && !f.IsDisposed)) open.Close();
                }
            });
        }

        // Cash Flow: the stand-in's MF servlet answers the cash flow of a client from its MF orders; the window lists an
        // ordered purchase as an outflow of its amount, of the fund house picked only.
        [Fact]
        public void TheCashFlowListsThePurchaseOfTheClient()
        {
            WithRelay(standIn =>
            {
                string otherServlet = clsVariables.gsUnitHoldServlet;
                clsVariables.gsUnitHoldServlet = standIn.Server.Servlet("mf");
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                byte[] confirmation = null;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmation = bytes;
                layer.OnInternalOrderConfReceived += confirmed;
                try
                {
                    foreach (string scheme in new[] { "INF000A01AA1", "INF000B01BB2" })
                    {
                        OE_MF_REQUEST order = new OE_MF_REQUEST { ClientId = "C001".PadRight(12).ToCharArray(), SecurityId = scheme.PadRight(30).ToCharArray(), PurchRedeem = 'P', Amount = 5000 };
                        foreach (FieldInfo field in typeof(OE_MF_REQUEST).GetFields().Where(f => f.FieldType == typeof(char[]) && f.GetValue(order) == null))
                            field.SetValue(order = (OE_MF_REQUEST)(object)order, new char[((System.Runtime.InteropServices.MarshalAsAttribute)field.GetCustomAttributes(typeof(System.Runtime.InteropServices.MarshalAsAttribute), false)[0]).SizeConst]);
                        order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY;
                        order.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                        order.IntReqHeader.Segment = new[] { 'M' };
                        order.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                        order.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(order);
                        confirmation = null;
                        mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                        Pump(() => confirmation != null);
                    }
                    // The fund house list shows the names its lookup takes (it showed the ids, which found no fund house: all listed).
                    Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER");
                    clsVariables.tblOnlyAMCName = clsBALCommon.gobjclsFunction.PopulatetblAmcName();
                    typeof(frmMDI).GetMethod("mnuCashFlow_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    using (frmCashFlow form = mdi.gobjfrmCashFlow)
                    {
                        form.Controls.Find("txtClientID", true).Single().Text = "C001";
                        form.Controls.Find("cboAMCName", true).Single().Text = "BETA MUTUAL FUND";
                        typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnGo", true).Single(), new object[] { EventArgs.Empty });
                        FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmCashFlow).GetField("fpsprCashFlow", Any).GetValue(form);
                        Assert.Equal("BETA LIQUID FUND DAILY IDCW|OUTFLOW|5,000.00|", sheet.Cells[0, 3].Text + "|" + sheet.Cells[0, 6].Text + "|" + sheet.Cells[0, 7].Text + "|" + sheet.Cells[1, 3].Text);
                    }
                }
                finally
                {
                    layer.OnInternalOrderConfReceived -= confirmed;
                    clsVariables.gsUnitHoldServlet = otherServlet;
                }
            });
        }

        // The MF SIP/SWP/STP trails: a view details reply holds its one record as a structure beside the header, and the
        // trail's table takes it (the filler took records only from arrays: the trail stayed empty).
        [Fact]
        public void TheSipTrailTableTakesTheRecordHeldAsAStructure()
        {
            SIP_MFD_VIEW_DETAILS_RESP reply = new SIP_MFD_VIEW_DETAILS_RESP { MsgType = 'T', NoOfRecs = 1 };
            reply.ViewDetailResp.OrdRef = 2600000001;
            reply.ViewDetailResp.SchemeId = "INF000A01AA1".PadRight(30).ToCharArray();
            reply.ViewDetailResp.Amount = 1000;
            System.Data.DataTable otherTable = clsVariables.tblSIPSWPViewDetails;
            clsVariables.tblSIPSWPViewDetails = new System.Data.DataTable();
            try
            {
                clsBALCommon.gobjclsFunction.fillTableViewDetails(reply);
                Assert.Equal(1, clsVariables.tblSIPSWPViewDetails.Rows.Count);
                Assert.Equal("INF000A01AA1|1000", clsVariables.tblSIPSWPViewDetails.Rows[0]["SchemeId"] + "|" + clsVariables.tblSIPSWPViewDetails.Rows[0]["Amount"]);
            }
            finally
            {
                clsVariables.tblSIPSWPViewDetails = otherTable;
            }
        }

        // Unit Holding: the stand-in's MF servlet answers a client's units (MFHOLDING), which open the unit holding window
        // with each scheme's folio and units.
        [Fact]
        public void TheUnitHoldingListsTheClientsFoliosAndUnits()
        {
            WithRelay(standIn =>
            {
                string otherServlet = clsVariables.gsUnitHoldServlet;
                clsVariables.gsUnitHoldServlet = standIn.Server.Servlet("mf");
                try
                {
                    typeof(frmMDI).GetMethod("unitHoldingToolStripMenuItem1_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    using (Form query = mdi.gobjfrmQueryUnitHoldingMF)
                    {
                        query.Controls.Find("txtClientId", true).Single().Text = "C001";
                        typeof(Control).GetMethod("OnClick", Any).Invoke(query.Controls.Find("btnGo", true).Single(), new object[] { EventArgs.Empty });
                        using (frmUnitHolding book = mdi.gobjfrmUnitHoldingMF)
                        {
                            Assert.Equal("INF000A01AA1|1234567/89|150.5", book.fpSprUnitHoldingSheet.Cells[0, 1].Text + "|" + book.fpSprUnitHoldingSheet.Cells[0, 3].Text + "|" + book.fpSprUnitHoldingSheet.Cells[0, 4].Value);
                        }
                    }
                }
                finally
                {
                    clsVariables.gsUnitHoldServlet = otherServlet;
                    clsVariables.isUnitHoldingLoaded = false;
                }
            });
        }

        // Switch and STP: the stand-in's scheme master holds two schemes a fund house open for switching out and in, its
        // scheme switch master each one's STP target and its SIP/SWP terms their frequency; the switch window (from a physical
        // unit holding) and the STP window find the source scheme and offer the other scheme of its fund house.
        [Fact]
        public void TheSwitchAndStpWindowsOfferTheOtherSchemeOfTheFundHouse()
        {
            Database("AmcMaster", "AMC_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER", "MfdSchemeSwitchMaster", "MFD_SCHEME_SWITCH_MASTER", "MfdSipMaster", "MFD_SIP_MASTER", "ClientMaster", "CLIENT_MASTER");
            clsVariables.gdtClientMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrGetClientMaster", "SELECT * FROM CLIENT_MASTER ");
            using (frmSwitchOrder form = new frmSwitchOrder(new clsSocketLayer()))
            {
                form.PopulateSwitchOrder("ALPHAMF", "INF000A01AA1", "54.2310", "14 Dec 2026", "PHYSICAL");
                Assert.True(form.PropIsSchemeAvailable && form.PropSwitchFlag == "Y" && form.PropELSSFlag == "N");
                Assert.Equal("INF000A01AB9", ((ComboBox)form.Controls.Find("cboSchemeName", true).Single()).SelectedValue);
                // A one-time switch (distribution) of the amount typed asks for that amount.
                clsVariables.gstrEntityID = "C001";
                form.Controls.Find("txtClientId", true).Single().Text = "C001";
                form.Controls.Find("txtSwitchAmt", true).Single().Text = "5000";
                Assert.Equal(5000, ((OE_MFD_REQUEST)clsBALCommon.ConvertByteTOStructure(form.SendSwitchOrderRequest(), typeof(OE_MFD_REQUEST))).Twiddle().Amount);
            }
            using (frmSTPOrderEntry form = new frmSTPOrderEntry(new clsSocketLayer()))
            {
                form.PopulateSTPOrder("BETAMF", "INF000B01BB2", "1002.1100", "14 Dec 2026", "7654321/01", "PHYSICAL");
                Assert.Equal("INF000B01BC0|MONTHLY", ((ComboBox)form.Controls.Find("cboSchemeNameTo", true).Single()).SelectedValue + "|"
                    + ((ComboBox)form.Controls.Find("cmbFrequency", true).Single()).Items[0]);
                // An STP of the units typed asks for those units (it sent no units and no amount).
                form.Controls.Find("txtClientId", true).Single().Text = "C001";
                form.Controls.Find("txtSTPUnits", true).Single().Text = "2";
                Assert.Equal(2, ((OE_STP_REQUEST)clsBALCommon.ConvertByteTOStructure(form.SendSTPOrderRequest(), typeof(OE_STP_REQUEST))).Twiddle().Qty);
            }
        }

        // SIP and STP start dates: a start day the month lacks (31 in April) is left out and the scheme's later start days are
        // still offered (selecting the first of an empty list threw and ended the list at the first row, offering none).
        [Fact]
        public void TheStartDatesSkipADayTheMonthLacks()
        {
            Database();
            foreach (string type in new[] { "SIP", "SWP" })
                foreach (string day in new[] { "31", "20" })
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("insert into MFD_SIP_MASTER (MSM_FREQUENCY_TYPE, MSM_SCHEME_ID, MSM_SIP_SWP_TYPE, MSM_START_DAY) values ('M', 'INF000Z01ZZ9', '" + type + "', '" + day + "')");
            DateTime otherDate = clsBALCommon.gobjclsLogin.CurrentTradeDate;
            clsBALCommon.gobjclsLogin.CurrentTradeDate = new DateTime(2026, 4, 15);
            try
            {
                using (frmSIPSWPOrderEntry form = new frmSIPSWPOrderEntry(new clsSocketLayer()))
                {
                    form.cboSIPSWP.Items.Add("SIP");
                    form.cboSIPSWP.SelectedIndex = 0;
                    typeof(frmSIPSWPOrderEntry).GetMethod("PopulateStartDate", Any).Invoke(form, new object[] { "INF000Z01ZZ9", "MONTHLY" });
                    Assert.Equal("20 Apr 2026|20 Apr 2026", string.Join("|", form.cboSIPStartDate.Items.Cast<string>()) + "|" + form.cboSIPStartDate.Text);
                }
                using (frmSTPOrderEntry form = new frmSTPOrderEntry(new clsSocketLayer()))
                {
                    typeof(frmSTPOrderEntry).GetMethod("PopulateStartDate", Any).Invoke(form, new object[] { "INF000Z01ZZ9", "MONTHLY" });
                    Assert.Equal("20 Apr 2026|20 Apr 2026", string.Join("|", form.cboSTPStartDate.Items.Cast<string>()) + "|" + form.cboSTPStartDate.Text);
                }
            }
            finally
            {
                clsBALCommon.gobjclsLogin.CurrentTradeDate = otherDate;
            }
        }

        // Switch from a unit holding: the switch window's folio query (-9212) comes back with the client's folio in the scheme
        // (-9213); the window fills the shared folio table and shows the folio as the source (the table was made without columns).
        [Fact]
        public void TheSwitchWindowTakesItsSourceFolioFromTheFolioReply()
        {
            WithRelay(standIn =>
            {
                frmSwitchOrder otherSwitch = mdi.gobjfrmSwitchOrderMF;
                frmUnitHolding otherHolding = mdi.gobjfrmUnitHoldingMF;
                mdi.gobjfrmUnitHoldingMF = null;
                clsBALCommon.gobjclsFunction.setTableFolioDetails();
                frmSwitchOrder form = mdi.gobjfrmSwitchOrderMF = new frmSwitchOrder((clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi));
                IntPtr window = form.Handle;
                try
                {
                    typeof(frmSwitchOrder).GetMethod("SubscribeEvents", Any).Invoke(form, null);
                    form.Controls.Find("txtClientId", true).Single().Text = "C001";
                    form.PropSchemeId = "INF000A01AA1";
                    clsVariables.isSwitchOrderLoaded = true;
                    form.OnSendData(form.SendFolioRequestExchange(1));
                    Pump(() => form.cboFolioFrom.Text.Trim('\0') == "1234567/89");
                }
                finally
                {
                    typeof(frmSwitchOrder).GetMethod("UnSubscribeEvents", Any).Invoke(form, null);
                    form.Dispose();
                    mdi.gobjfrmSwitchOrderMF = otherSwitch;
                    mdi.gobjfrmUnitHoldingMF = otherHolding;
                }
            });
        }

        // STP: the stand-in takes an STP order (-9151) as a transfer of the client's held units, the socket layer hands its
        // reply (-9152) to the STP window's event, and the STP Order Book Query's reply opens the STP book on the order alone
        // (the client's switch order beside it, which the query's blank type does not ask for, listed there too before).
        [Fact]
        public void TheStpOrderTakenOpensTheStpBookFromItsQuery()
        {
            WithRelay(standIn =>
            {
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                byte[] confirmation = null;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmation = bytes;
                layer.OnMFESTPOrderEntryReceived += confirmed;
                try
                {
                    OE_SWITCH_REQUEST switchOrder = (OE_SWITCH_REQUEST)Server.New(typeof(OE_SWITCH_REQUEST));
                    switchOrder.FromSecurityId = Server.Text("INF000A01AA1", 30);
                    switchOrder.ToSecurityId = Server.Text("INF000B01BB2", 30);
                    switchOrder.ClientId = Server.Text("C001", 12);
                    switchOrder.Qty = 10;
                    switchOrder.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OE_REQ;
                    switchOrder.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                    switchOrder.IntReqHeader.Segment = new[] { 'M' };
                    switchOrder.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                    switchOrder.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(switchOrder);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(switchOrder));
                    OE_STP_REQUEST order = (OE_STP_REQUEST)Server.New(typeof(OE_STP_REQUEST));
                    order.FromSecurityId = Server.Text("INF000A01AA1", 30);
                    order.ToSecurityId = Server.Text("INF000A01AB9", 30);
                    order.ClientId = Server.Text("C001", 12);
                    order.Amount = 1000;
                    order.Qty = 18.44;
                    order.SessionType = 'N';
                    order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OE_REQ;
                    order.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                    order.IntReqHeader.Segment = new[] { 'M' };
                    order.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                    order.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(order);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                    Pump(() => confirmation != null);
                    typeof(frmMDI).GetMethod("STPOrderBookQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    Form query = mdi.gobjfrmSTPOrderQueryMF;
                    query.Controls.Find("txtClient", true).Single().Text = "C001";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(query.Controls.Find("btnOk", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSTPOrderBookMF != null && mdi.gobjfrmSTPOrderBookMF.Visible);
                    Assert.Equal("STP|C001", clsVariables.tableExchangeSTP.Rows.Cast<System.Data.DataRow>().Single()["TransType"] + "|" + clsVariables.tableExchangeSTP.Rows[0]["ClientId"]);
                }
                finally
                {
                    layer.OnMFESTPOrderEntryReceived -= confirmed;
                    foreach (Form open in new Form[] { mdi.gobjfrmSTPOrderQueryMF, mdi.gobjfrmSTPOrderBookMF }.Where(f => f != null && !f.IsDisposed)) open.Close();
                }
            });
        }

        // The MF switch download's worker: an error before it decides (here no database to read its dates from) ends the main
        // window's wait too (2, no progress); it stayed 0 and the STP button hung in the main window's loop.
        [Fact]
        public void TheMfDownloadsErrorEndsTheMainWindowsWait()
        {
            if (mdi == null) mdi = new frmMDI();
            FieldInfo progress = typeof(frmMDI).GetField("isShowProgress", Any);
            object otherProgress = progress.GetValue(mdi);
            clsBALCommon.gobjSqlLiteDB = null;
            try
            {
                progress.SetValue(mdi, 0);
                Assert.False(mdi.MFFileDownload("MFSwitchFTP"));
                Assert.Equal(2, progress.GetValue(mdi));
            }
            finally
            {
                progress.SetValue(mdi, otherProgress);
            }
        }
    

        // SIPSWP Query: the stand-in answers the exchange's SIP/SWP book (-9128 -> -9129) from the SIPs it took, the book opens
        // on the client's two SIPs (its table took the replies into another table, which nothing showed), each row's cancel
        // goes to the SIP's exchange (it went with a blank one), and Prev Trail
        // opens the SIP's trail from the MF servlet in the grid list MFSIPPreviousTrail (none shipped: the trail stayed shut).
        [Fact]
        public void TheSipSwpQueryOpensTheBookAndThePreviousTrailOfASip()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER");
                clsLogin.GetClientMaster();
                string otherServlet = clsVariables.gsUnitHoldServlet;
                clsVariables.gsUnitHoldServlet = standIn.Server.Servlet("mf");
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                int confirmations = 0;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmations++;
                layer.OnInternalOrderConfReceived += confirmed;
                try
                {
                    foreach (double amount in new[] { 1000.0, 2000.0 })
                    {
                        OE_MF_REQUEST order = (OE_MF_REQUEST)Server.New(typeof(OE_MF_REQUEST));
                        order.ClientId = Server.Text("C001", 12);
                        order.SecurityId = Server.Text("INF000A01AA1", 30);
                        order.PurchRedeem = 'P';
                        order.SIPSWPInd = 'I';
                        order.FreqType = 'M';
                        order.Validperiod = 12;
                        order.Amount = amount;
                        order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY;
                        order.IntReqHeader.ExcgId = (amount == 1000 ? "NSE   " : "BSE   ").ToCharArray();
                        order.IntReqHeader.Segment = new[] { 'M' };
                        order.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                        order.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(order);
                        mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                    }
                    Pump(() => confirmations == 2);
                    typeof(frmMDI).GetMethod("sIPSWPQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    frmSIPSWPQuery query = mdi.gobjfrmSIPSWPQueryMF;
                    query.Controls.Find("txtClientID", true).Single().Text = "C001";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(query.Controls.Find("btnGo", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSIPSWPbookMF != null && mdi.gobjfrmSIPSWPbookMF.Visible);
                    frmSIPSWPbook book = mdi.gobjfrmSIPSWPbookMF;
                    Assert.Equal(2, book.fpSprSIPSWPBookSheet.RowCount);
                    Assert.Equal("BSE|SIP|Active|2000", book.fpSprSIPSWPBookSheet.Cells[1, 3].Text + "|" + book.fpSprSIPSWPBookSheet.Cells[1, 4].Text + "|"
                        + book.fpSprSIPSWPBookSheet.Cells[1, 17].Text + "|" + book.fpSprSIPSWPBookSheet.Cells[1, 9].Text);
                    // The book's cancel sends the row's exchange (column 23), which the reply names in its header only.
                    clsVariables.gstrEntityID = "C001";
                    Assert.Equal("NSE|BSE", string.Join("|", new[] { 0, 1 }.Select(row =>
                    {
                        book.fpSprSIPSWPBookSheet.ActiveRowIndex = row;
                        return new string(book.cancelMFSIPSWPRequest(book.fpSprSIPSWPBook, book.fpSprSIPSWPBookSheet).IntReqHeader.ExcgId).Trim();
                    })));
                    book.fpSprSIPSWPBookSheet.ActiveRowIndex = 0;
                    typeof(frmSIPSWPbook).GetMethod("btnPrevTrail_Click", Any).Invoke(book, new object[] { null, EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSIPSWPViewDetailsMF != null && mdi.gobjfrmSIPSWPViewDetailsMF.Visible);
                    FarPoint.Win.Spread.SheetView trail = mdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet;
                    Assert.Equal(book.fpSprSIPSWPBookSheet.Cells[0, 1].Text + "|1000", trail.Cells[0, trail.Columns["SipRefId"].Index].Text + "|" + trail.Cells[0, trail.Columns["Amount"].Index].Text);
                }
                finally
                {
                    layer.OnInternalOrderConfReceived -= confirmed;
                    clsVariables.gsUnitHoldServlet = otherServlet;
                    foreach (Form open in new Form[] { mdi.gobjfrmSIPSWPViewDetailsMF, mdi.gobjfrmSIPSWPQueryMF, mdi.gobjfrmSIPSWPbookMF }.Where(f => f != null && !f.IsDisposed)) open.Close();
                }
            });
        }

        // Place Request > Purchase with Retain ticked: the next order window restores the retained client and, as a typed
        // client's Leave does, loads its demat DP account, so Purchase sends the order and the stand-in confirms it (the
        // restored client had no DP account: the order was never sent and the window waited at "WAITING FOR RESPONSE").
        [Fact]
        public void TheNextMfOrderOfARetainedClientIsSentAndConfirmed()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER", "MfBookTypeMaster", "MF_BOOK_TYPE_MASTER");
                clsLogin.GetClientMaster();
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                int confirmations = 0;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmations++;
                layer.OnInternalOrderConfReceived += confirmed;
                // The main window's bank and DP reply handlers, which its load hooks to its own layer.
                foreach (string reply in new[] { "BANK_DETAILS_RESP_HDR", "BANK_DETAILS_RESP", "DP_DETAILS_RESP_HDR", "DP_DETAILS_RESP" })
                    typeof(clsSocketLayer).GetEvent("TC_INT_OWS_CLIENT_" + reply + "_Received").AddEventHandler(layer,
                        Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, typeof(frmMDI).GetMethod("mobjSocketLayer_TC_INT_OWS_CLIENT_" + reply + "_Received", Any)));
                frmOrderEntryMF form = null;
                try
                {
                    clsVariables.gstrEntityID = "1001";
                    clsVariables.gnOrderType = 1;
                    clsVariables.gsRetainedClient = "C001";
                    form = mdi.gobjfrmOrderEntryMF = new frmOrderEntryMF(layer);
                    form.PopulateFromPlaceRequest("ALPHAMF", "INF000A01AA1", "ALPHA BLUECHIP FUND GROWTH", "BSE", 'P');
                    form.Show();
                    Assert.Equal("C001", form.Controls.Find("txtClientId", true).Single().Text);
                    Pump(() => form.Controls.Find("cboDpPhysical", true).Single().Text.Contains("-"));
                    form.txtAmt.Text = "1000";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnPurcRdm", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => confirmations == 1 && form.IsDisposed);
                }
                finally
                {
                    layer.OnInternalOrderConfReceived -= confirmed;
                    if (form != null && !form.IsDisposed) form.Close();
                    mdi.gobjfrmOrderEntryMF = null;
                }
            });
        }

        // Register Sip > SIP on an exchange: the exchange SIP terms (MFE_SIP_MASTER, which nothing downloaded: "No Data
        // Found", "SIP is not allowed in this scheme") give the entry its frequency, start date and periods, past the scheme's
        // timing table (which read a table without MSM_SCHEME_ID, so the entry threw before it read the terms).
        [Fact]
        public void TheExchangeSipEntryTakesItsTermsFromTheSipMaster()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "AmcMaster", "AMC_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER", "MfeSipMaster", "MFE_SIP_MASTER");
                clsLogin.GetClientMaster();
                clsVariables.tblBseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblBseExchSeriesOpTime();
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                var otherOrderType = clsVariables.gnOrderType;
                clsVariables.gnOrderType = 1; // a new order
                using (frmMFSIPSWPOrderEntry form = mdi.gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(layer))
                {
                    try
                    {
                        form.PopulateFromPlaceRequest("ALPHAMF", "INF000A01AA1", "ALPHA BLUECHIP FUND GROWTH", 'I', "BSE");
                        Assert.Equal("MONTHLY|6|60 Months", form.cmbFrequency.Text + "|" + form.cmbPeriod.Text + "|" + form.Controls.Find("lblMaxPeriodValue", true).Single().Text);
                        Assert.StartsWith("05 ", form.cboSIPStartDate.Text);
                    }
                    finally
                    {
                        mdi.gobfrmMFESIPSWPOrderEntry = null;
                        clsVariables.gnOrderType = otherOrderType;
                    }
                }
            });
        }

        // Register Sip > SIP, Submit (sent for the organisations the code names): the client's demat accounts, which the DP
        // reply puts into the database, fill the entry's DP list by their depository names after the client field's first
        // Leave, so the SIP goes out with its demat account and the stand-in confirms it (the depositories were listed as
        // "name-account", which matched no depository name, the stand-in's accounts were not enabled, and the reply filled
        // only the hidden hold lists: the list stayed empty until a second Leave, and Submit threw).
        [Fact]
        public void TheRegisteredSipGoesOutWithTheClientsDematAccount()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "AmcMaster", "AMC_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER", "MfeSipMaster", "MFE_SIP_MASTER",
                    "BankMaster", "BANK_MASTER", "DpMaster", "DP_MASTER");
                clsLogin.GetClientMaster();
                clsVariables.tblBseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblBseExchSeriesOpTime();
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                int confirmations = 0;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmations++;
                layer.OnInternalOrderConfReceived += confirmed;
                foreach (string reply in new[] { "BANK_DETAILS_RESP_HDR", "BANK_DETAILS_RESP", "DP_DETAILS_RESP_HDR", "DP_DETAILS_RESP" })
                    typeof(clsSocketLayer).GetEvent("TC_INT_OWS_CLIENT_" + reply + "_Received").AddEventHandler(layer,
                        Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, typeof(frmMDI).GetMethod("mobjSocketLayer_TC_INT_OWS_CLIENT_" + reply + "_Received", Any)));
                clsVariables.gstrOrganisation = "FENSANOR";
                clsVariables.gstrEntityID = "1001";
                clsVariables.gnOrderType = 1;
                frmMFSIPSWPOrderEntry form = mdi.gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(layer);
                try
                {
                    form.PopulateFromPlaceRequest("ALPHAMF", "INF000A01AA1", "ALPHA BLUECHIP FUND GROWTH", 'I', "BSE");
                    form.Show();
                    MethodInfo leave = typeof(frmMFSIPSWPOrderEntry).GetMethod("txtClientId_Leave", Any);
                    form.Controls.Find("txtClientId", true).Single().Text = "C001";
                    leave.Invoke(form, new object[] { null, EventArgs.Empty });
                    Pump(() => form.Controls.Find("cboDpPhysical", true).Single().Text == "NSDL HDFC DP-10001234");
                    form.txtAmount.Text = "1000";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnSIPSWP", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => confirmations == 1 && form.IsDisposed);
                }
                finally
                {
                    layer.OnInternalOrderConfReceived -= confirmed;
                    if (!form.IsDisposed) form.Close();
                    mdi.gobfrmMFESIPSWPOrderEntry = null;
                }
            });
        }

        // MFD order entry, the DP name clicked: the accounts listed are the client's own at that DP, not also another
        // client's held there (every client's account at the DP was listed and could be picked for the order).
        [Fact]
        public void TheMfdEntryListsOnlyTheClientsOwnAccountsAtTheDp()
        {
            Database("ClientMaster", "CLIENT_MASTER", "DpMaster", "DP_MASTER");
            clsLogin.GetClientMaster();
            clsVariables.gstrOWSClientType = string.Empty;
            foreach (string row in new[] { "'C001', '10001234'", "'C002', '20002345'" })
                clsBALCommon.gobjclsFunction.ExecuteNonQuery("insert into ENTITY_DP_DETAILS (EDD_EM_ENTITY_ID, EDD_AC_NO, EDD_DP_CODE, EDD_DEFAULT_AC, EDD_AC_STATUS) values (" + row + ", 'IN300001', 'Y', 'E')");
            using (frmMFDOrderEntry form = new frmMFDOrderEntry(null))
            {
                form.Controls.Find("txtClientId", true).Single().Text = "C002";
                ComboBox dpName = (ComboBox)form.Controls.Find("cboDPName", true).Single();
                dpName.SelectedIndex = dpName.Items.Add("NSDL HDFC DP");
                typeof(Control).GetMethod("OnClick", Any).Invoke(dpName, new object[] { EventArgs.Empty });
                Assert.Equal(new object[] { "20002345" }, ((ComboBox)form.Controls.Find("cboDPDetails", true).Single()).Items.Cast<object>().ToArray());
            }
        }

        // Update Request > MF Exch Series Op Time: the update request's FTP list names the stand-in's timings file for the
        // table (it named none: the timings never came, and the SIP entry took every scheme as open), and the exchanges'
        // timing tables then give the scheme its window by its settlement type.
        [Fact]
        public void TheUpdateRequestLoadsTheMfExchangeSeriesTimings()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER");
                clsLogin login = clsBALCommon.gobjclsLogin;
                string[] otherFtp = { login.FTPServer, login.FTPLoginId, login.FTPPassword };
                var otherMode = clsVariables.RegistryFTPMode;
                System.Data.DataTable otherNse = clsVariables.tblNseExchSeriesOpTime, otherBse = clsVariables.tblBseExchSeriesOpTime;
                login.FTPServer = standIn.Server.Setting("FtpHost");
                login.FTPLoginId = login.FTPPassword = "tws";
                clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
                try
                {
                    using (frmUpdateRequest form = new frmUpdateRequest())
                    using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                        closer.Start();
                        ((FarPoint.Win.Spread.SheetView)typeof(frmUpdateRequest).GetField("fpsUpdateRequest_Sheet1", Any).GetValue(form)).Cells[34, 1].Value = true;
                        Button update = (Button)form.Controls.Find("btnUpdate", true).Single();
                        typeof(Control).GetMethod("OnClick", Any).Invoke(update, new object[] { EventArgs.Empty });
                        Pump(() => update.Enabled);
                    }
                    foreach (System.Data.DataTable timings in new[] { clsVariables.tblNseExchSeriesOpTime, clsVariables.tblBseExchSeriesOpTime })
                        Assert.Equal("INF000A01AA1|09:00:00|15:00:00", string.Join("|", timings.Select("MSM_SCHEME_ID = 'INF000A01AA1'").First().ItemArray));
                }
                finally
                {
                    login.FTPServer = otherFtp[0]; login.FTPLoginId = otherFtp[1]; login.FTPPassword = otherFtp[2];
                    clsVariables.RegistryFTPMode = otherMode;
                    clsVariables.tblNseExchSeriesOpTime = otherNse;
                    clsVariables.tblBseExchSeriesOpTime = otherBse;
                }
            });
        }

        // Mandate Reg > Submit: the stand-in's mandate servlet registers the e-mandate on the client's bank account (it
        // answered "No servlet mandate"), and Mandate Status Query then lists it, registered, after the client's two mandates
        // (registered too: the stand-in's records carried codes the query has no status for).
        [Fact]
        public void TheMandateRegisteredIsListedByTheMandateStatusQuery()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "BankMaster", "BANK_MASTER");
                clsLogin.GetClientMaster();
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                foreach (string reply in new[] { "BANK_DETAILS_RESP_HDR", "BANK_DETAILS_RESP", "DP_DETAILS_RESP_HDR", "DP_DETAILS_RESP" })
                    typeof(clsSocketLayer).GetEvent("TC_INT_OWS_CLIENT_" + reply + "_Received").AddEventHandler(layer,
                        Delegate.CreateDelegate(typeof(clsSocketLayer.DataReceivedEventHandler), mdi, typeof(frmMDI).GetMethod("mobjSocketLayer_TC_INT_OWS_CLIENT_" + reply + "_Received", Any)));
                string otherUrl = clsBALCommon.gobjclsLogin.ITS_Mandate_URL;
                clsBALCommon.gobjclsLogin.ITS_Mandate_URL = standIn.Server.Servlet("mandate");
                try
                {
                    using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
                    using (frmMandateRegistration form = mdi.gobjfrmMadatereg = new frmMandateRegistration(layer))
                    using (frmMandateStatus status = mdi.gobjfrmMadateStatus = new frmMandateStatus(layer))
                    {
                        closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                        closer.Start();
                        form.Show();
                        form.Controls.Find("txtClientIDMandate", true).Single().Text = "C001";
                        typeof(frmMandateRegistration).GetMethod("txtClientIDMandate_Leave", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                        Pump(() => ((ComboBox)form.Controls.Find("cboBankName", true).Single()).Items.Count == 2);
                        // Without an IFSC code Submit stops at its message, and nothing is registered.
                        form.Controls.Find("txtIFSC", true).Single().Text = "";
                        typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnSubmit", true).Single(), new object[] { EventArgs.Empty });
                        Assert.Equal("Please enter valid IFSC Code", form.Controls.Find("lblErrMsg", true).Single().Text);
                        form.Controls.Find("txtIFSC", true).Single().Text = "HDFC0000001";
                        typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnSubmit", true).Single(), new object[] { EventArgs.Empty });
                        status.Show();
                        status.Controls.Find("txtClientId", true).Single().Text = "C001";
                        typeof(Control).GetMethod("OnClick", Any).Invoke(status.Controls.Find("btnView", true).Single(), new object[] { EventArgs.Empty });
                        FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmMandateStatus).GetField("fpsMandateStatus_Sheet1", Any).GetValue(status);
                        Pump(() => sheet.RowCount == 4);
                        Assert.Equal("MND0003|HDFCBANK|001122334455|REGISTERED", string.Join("|", Enumerable.Range(0, 5).Where(c => c != 3).Select(c => sheet.Cells[2, c].Text)));
                        Assert.Equal("REGISTERED|REGISTERED", sheet.Cells[0, 4].Text + "|" + sheet.Cells[1, 4].Text);
                    }
                }
                finally
                {
                    clsBALCommon.gobjclsLogin.ITS_Mandate_URL = otherUrl;
                    mdi.gobjfrmMadatereg = null;
                    mdi.gobjfrmMadateStatus = null;
                }
            });
        }

        // Dividend Query: the stand-in's MF servlet answers the dividends paid between the dates on the schemes the client
        // holds (it answered an empty list), and the book shows each with the units held, the dividend a unit and the gross.
        [Fact]
        public void TheDividendBookListsTheDividendsOnTheClientsSchemes()
        {
            WithRelay(standIn =>
            {
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                string otherServlet = clsVariables.gsUnitHoldServlet;
                clsVariables.gsUnitHoldServlet = standIn.Server.Servlet("mf");
                try
                {
                    using (frmDividendBookQuery form = mdi.gobjfrmDividendBookQuery = new frmDividendBookQuery(layer))
                    {
                        form.Show();
                        form.Controls.Find("txtClientID", true).Single().Text = "C001";
                        ((DateTimePicker)form.Controls.Find("dtTimePickerFromDate", true).Single()).Value = new DateTime(2026, 11, 1);
                        ((DateTimePicker)form.Controls.Find("dtTimePickerToDate", true).Single()).Value = new DateTime(2026, 12, 31);
                        typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnGo", true).Single(), new object[] { EventArgs.Empty });
                        Pump(() => form.fpSprDividendSheet.Cells[1, 1].Text.Length > 0);
                        Assert.Equal("ALPHAMF|INF000A01AA1|1.20|01-Dec-2026|150.5000|180.60,BETAMF|INF000B01BB2|2.50|15-Nov-2026|20.0000|50.00",
                            string.Join(",", Enumerable.Range(0, 2).Select(r => string.Join("|", new[] { 0, 1, 4, 5, 6, 7 }.Select(c => form.fpSprDividendSheet.Cells[r, c].Text)))));
                    }
                }
                finally
                {
                    clsVariables.gsUnitHoldServlet = otherServlet;
                    mdi.gobjfrmDividendBookQuery = null;
                }
            });
        }

        // NFOFMP List (dates in the program's date format): the new fund offer (NSE) and the fixed maturity plan (BSE) of the
        // stand-in's scheme master, open till 2036, are listed with their exchange and offer dates (no
        // scheme was flagged: "No Data Found.").
        [Fact]
        public void TheNfoFmpListShowsTheOpenOffersOfEachExchange()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "AmcMaster", "AMC_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER");
                System.Globalization.CultureInfo otherCulture = Thread.CurrentThread.CurrentCulture, otherUiCulture = Thread.CurrentThread.CurrentUICulture;
                frmNFOFMP form = null;
                try
                {
                    typeof(clsUICommon).GetMethod("CheckSetDateFormat", Any).Invoke(null, null);
                    using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        closer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
                        closer.Start();
                        typeof(frmMDI).GetMethod("nFOFMPListToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    }
                    form = mdi.gobjfrmNFOFMPListMF;
                    FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmNFOFMP).GetField("fpSprNFOFMPSheet", Any).GetValue(form);
                    Assert.True(form.Visible);
                    Assert.Equal("EXCHANGE|BSE|GAMMA FIXED MATURITY PLAN SERIES 1|01 Dec 2026|31 Dec 2036,EXCHANGE|NSE|GAMMA FLEXI CAP FUND NFO|01 Dec 2026|31 Dec 2036",
                        string.Join(",", Enumerable.Range(0, 2).Select(r => string.Join("|", new[] { 0, 1, 3, 5, 6 }.Select(c => sheet.Cells[r, c].Text)))));
                }
                finally
                {
                    if (form != null) form.Close();
                    mdi.gobjfrmNFOFMPListMF = null;
                    clsVariables.isNFOFMPLoaded = false;
                    Thread.CurrentThread.CurrentCulture = otherCulture;
                    Thread.CurrentThread.CurrentUICulture = otherUiCulture;
                }
            });
        }

        // View Details of the SIP/SWP book and Order Trail of the STP book: the stand-in's MF servlet answers an order's trail
        // (SipDetails: here a SIP and its modification, and an STP), which opens the Order Trail window on the trail's table
        // (the tables had no columns, so the trail's first line threw, and the servlet did not answer SipDetails).
        [Fact]
        public void TheBooksViewDetailsShowTheOrderTrailOfASipAndOfAnStp()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER");
                clsLogin.GetClientMaster();
                clsBALCommon.gobjclsFunction.setTableMFSIPSWPViewDetails();
                clsBALCommon.gobjclsFunction.setTableMFSTPViewDetails();
                string otherServlet = clsVariables.gsUnitHoldServlet;
                clsVariables.gsUnitHoldServlet = standIn.Server.Servlet("mf");
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                byte[] confirmation = null;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmation = confirmation ?? bytes;
                layer.OnInternalOrderConfReceived += confirmed;
                layer.OnMFESTPOrderEntryReceived += confirmed;
                try
                {
                    OE_MF_REQUEST order = (OE_MF_REQUEST)Server.New(typeof(OE_MF_REQUEST));
                    order.ClientId = Server.Text("C001", 12);
                    order.SecurityId = Server.Text("INF000A01AA1", 30);
                    order.PurchRedeem = 'P';
                    order.SIPSWPInd = 'I';
                    order.FreqType = 'M';
                    order.Amount = 1000;
                    order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY;
                    order.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                    order.IntReqHeader.Segment = new[] { 'M' };
                    order.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                    order.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(order);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                    Pump(() => confirmation != null);
                    order.OrderNum = ((OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(confirmation, typeof(OE_MF_REPLY))).Twiddle().OrderNum;
                    order.Amount = 1500;
                    order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY;
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                    typeof(frmMDI).GetMethod("sIPSWPQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    mdi.gobjfrmSIPSWPQueryMF.Controls.Find("txtClientID", true).Single().Text = "C001";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(mdi.gobjfrmSIPSWPQueryMF.Controls.Find("btnGo", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSIPSWPbookMF != null && mdi.gobjfrmSIPSWPbookMF.Visible);
                    typeof(frmSIPSWPbook).GetMethod("btnViewDetails_Click", Any).Invoke(mdi.gobjfrmSIPSWPbookMF, new object[] { null, EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSIPSWPViewDetailsMF != null && mdi.gobjfrmSIPSWPViewDetailsMF.Visible);
                    FarPoint.Win.Spread.SheetView trail = mdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet;
                    Assert.Equal(order.OrderNum + "|1000|1500|T", trail.Cells[0, 0].Text + "|" + trail.Cells[0, trail.Columns["Amount"].Index].Text + "|"
                        + trail.Cells[1, trail.Columns["Amount"].Index].Text + "|" + trail.Cells[1, trail.Columns["UserType"].Index].Text);

                    confirmation = null;
                    OE_STP_REQUEST stp = (OE_STP_REQUEST)Server.New(typeof(OE_STP_REQUEST));
                    stp.FromSecurityId = Server.Text("INF000A01AA1", 30);
                    stp.ToSecurityId = Server.Text("INF000A01AB9", 30);
                    stp.ClientId = Server.Text("C001", 12);
                    stp.Amount = 1000;
                    stp.FreqType = 'M';
                    stp.SessionType = 'N';
                    stp.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OE_REQ;
                    stp.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                    stp.IntReqHeader.Segment = new[] { 'M' };
                    stp.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                    stp.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(stp);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(stp));
                    Pump(() => confirmation != null);
                    typeof(frmMDI).GetMethod("STPOrderBookQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    mdi.gobjfrmSTPOrderQueryMF.Controls.Find("txtClient", true).Single().Text = "C001";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(mdi.gobjfrmSTPOrderQueryMF.Controls.Find("btnOk", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSTPOrderBookMF != null && mdi.gobjfrmSTPOrderBookMF.Visible);
                    typeof(frmSTPOrderBook).GetMethod("btnOrderTrail_Click", Any).Invoke(mdi.gobjfrmSTPOrderBookMF, new object[] { null, EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSTPViewDetailsMF != null && mdi.gobjfrmSTPViewDetailsMF.Visible);
                    Assert.Equal("STP|M|1000", string.Join("|", clsVariables.tblMFSTPViewDetails.Rows[0]["Type"], clsVariables.tblMFSTPViewDetails.Rows[0]["Frequency"],
                        clsVariables.tblMFSTPViewDetails.Rows[0]["Amount"]));
                }
                finally
                {
                    layer.OnInternalOrderConfReceived -= confirmed;
                    layer.OnMFESTPOrderEntryReceived -= confirmed;
                    clsVariables.gsUnitHoldServlet = otherServlet;
                    foreach (Form open in new Form[] { mdi.gobjfrmSIPSWPViewDetailsMF, mdi.gobjfrmSIPSWPQueryMF, mdi.gobjfrmSIPSWPbookMF, mdi.gobjfrmSTPViewDetailsMF,
                        mdi.gobjfrmSTPOrderQueryMF, mdi.gobjfrmSTPOrderBookMF }.Where(f => f != null && !f.IsDisposed)) open.Close();
                }
            });
        }

        // SIP/SWP book, two SIPs of C001: Modify opens the SIP entry on the row's scheme (its table held the fund house's name
        // where the entry reads the scheme's: "SchemeName cannot be blank") and frequency; Cancel of the other row goes out
        // as the SIP's cancellation, which the stand-in takes (it read the valid period at the start date, threw, and sent
        // a request with no transaction code) with the SIP's settlement type, whose name the book shows from the record's AccType
        // (the column stayed empty, so a non-resident client's SIP was cancelled as a resident's, 0).
        [Fact]
        public void TheSipSwpBooksModifyOpensTheSipEntryAndItsCancelIsTaken()
        {
            WithRelay(standIn =>
            {
                Database("ClientMaster", "CLIENT_MASTER", "ExchMaster", "EXCH_MASTER", "MfSchemeMaster", "MF_SCHEME_MASTER");
                clsLogin.GetClientMaster();
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                int confirmations = 0;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmations++;
                layer.OnInternalOrderConfReceived += confirmed;
                try
                {
                    foreach (double amount in new[] { 1000.0, 2000.0 })
                    {
                        OE_MF_REQUEST order = (OE_MF_REQUEST)Server.New(typeof(OE_MF_REQUEST));
                        order.ClientId = Server.Text("C001", 12);
                        order.SecurityId = Server.Text("INF000A01AA1", 30);
                        order.PurchRedeem = 'P';
                        order.SIPSWPInd = 'I';
                        order.FreqType = 'M';
                        order.Validperiod = 12;
                        order.TxnType = 'P';
                        order.Amount = amount;
                        order.Settlementtype = (short)clsBALCommon.gobjclsFunction.GetSettlementType(clsConstantsEnums.gsNROPIS);
                        order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY;
                        order.IntReqHeader.ExcgId = (amount == 1000 ? "NSE   " : "BSE   ").ToCharArray();
                        order.IntReqHeader.Segment = new[] { 'M' };
                        order.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                        order.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(order);
                        mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                    }
                    Pump(() => confirmations == 2);
                    typeof(frmMDI).GetMethod("sIPSWPQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    mdi.gobjfrmSIPSWPQueryMF.Controls.Find("txtClientID", true).Single().Text = "C001";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(mdi.gobjfrmSIPSWPQueryMF.Controls.Find("btnGo", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSIPSWPbookMF != null && mdi.gobjfrmSIPSWPbookMF.Visible);
                    frmSIPSWPbook book = mdi.gobjfrmSIPSWPbookMF;
                    typeof(frmSIPSWPbook).GetMethod("btnModify_Click", Any).Invoke(book, new object[] { null, EventArgs.Empty });
                    frmMFSIPSWPOrderEntry entry = mdi.gobfrmMFESIPSWPOrderEntry;
                    Assert.Equal("INF000A01AA1|ALPHA BLUECHIP FUND GROWTH|MONTHLY", entry.txtSchID.Text + "|" + entry.txtSchemeName.Text + "|" + entry.cmbFrequency.Text);
                    entry.Close();

                    clsVariables.gstrEntityID = "1001";
                    book.fpSprSIPSWPBookSheet.ActiveRowIndex = 1;
                    OE_MF_REQUEST cancel = book.cancelMFSIPSWPRequest(book.fpSprSIPSWPBook, book.fpSprSIPSWPBookSheet);
                    Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL, (short)cancel.IntReqHeader.InternalTransCode);
                    Assert.Equal(book.fpSprSIPSWPBookSheet.Cells[1, 1].Text + "|12|P|" + clsConstantsEnums.gsNROPIS + "|" + clsBALCommon.gobjclsFunction.GetSettlementType(clsConstantsEnums.gsNROPIS),
                        cancel.OrderNum + "|" + cancel.Validperiod + "|" + cancel.TxnType + "|" + book.fpSprSIPSWPBookSheet.Cells[1, 21].Text + "|" + cancel.Settlementtype);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(cancel));
                    MethodInfo orders = typeof(Server).GetMethod("MfOrders", Any);
                    Pump(() => ((System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>)orders.Invoke(standIn.Server, new object[] { 1001 }))
                        .Single(o => o["OrderNum"] == book.fpSprSIPSWPBookSheet.Cells[1, 1].Text)["status"] == "D");
                }
                finally
                {
                    layer.OnInternalOrderConfReceived -= confirmed;
                    foreach (Form open in new Form[] { mdi.gobfrmMFESIPSWPOrderEntry, mdi.gobjfrmSIPSWPQueryMF, mdi.gobjfrmSIPSWPbookMF }.Where(f => f != null && !f.IsDisposed)) open.Close();
                }
            });
        }

        // STP book, two STPs of C001: the book's table holds the source where Order Cancel checks it (column 3) and the
        // fields its cancellation reads; the second row's cancellation goes out with its order number and amount, the
        // stand-in takes it, and its reply reaches the book's handler (nothing raised the STP cancellation's event).
        [Fact]
        public void TheStpBooksOrderCancelIsTakenAndItsReplyReachesTheBook()
        {
            WithRelay(standIn =>
            {
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                int confirmations = 0;
                byte[] cancelled = null;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmations++;
                clsSocketLayer.DataReceivedEventHandler cancellation = bytes => cancelled = bytes;
                layer.OnMFESTPOrderEntryReceived += confirmed;
                layer.OnMFESTPOrderCancellationReceived += cancellation;
                try
                {
                    foreach (double amount in new[] { 1000.0, 2000.0 })
                    {
                        OE_STP_REQUEST stp = (OE_STP_REQUEST)Server.New(typeof(OE_STP_REQUEST));
                        stp.FromSecurityId = Server.Text("INF000A01AA1", 30);
                        stp.ToSecurityId = Server.Text("INF000A01AB9", 30);
                        stp.ClientId = Server.Text("C001", 12);
                        stp.Amount = amount;
                        stp.FreqType = 'M';
                        stp.SessionType = 'N';
                        stp.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OE_REQ;
                        stp.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                        stp.IntReqHeader.Segment = new[] { 'M' };
                        stp.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                        stp.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(stp);
                        mdi.SendDataToOrs(clsBALCommon.RawSerialize(stp));
                    }
                    Pump(() => confirmations == 2);
                    typeof(frmMDI).GetMethod("STPOrderBookQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    mdi.gobjfrmSTPOrderQueryMF.Controls.Find("txtClient", true).Single().Text = "C001";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(mdi.gobjfrmSTPOrderQueryMF.Controls.Find("btnOk", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSTPOrderBookMF != null && mdi.gobjfrmSTPOrderBookMF.Visible);
                    frmSTPOrderBook book = mdi.gobjfrmSTPOrderBookMF;
                    FarPoint.Win.Spread.SheetView sheet = book.fpSprSTPOrderBook_Sheet1;
                    Assert.Equal("EXCHANGE|C001|2000", sheet.Cells[1, 3].Text + "|" + sheet.Cells[1, 7].Text + "|" + sheet.Cells[1, 18].Text);
                    clsVariables.gstrEntityID = "1001";
                    sheet.ActiveRowIndex = 1;
                    OE_STP_REQUEST cancel = book.cancelRequest(book.objActiveSpread, book.objActiveSheet);
                    Assert.Equal(sheet.Cells[1, 1].Text + "|2000|" + (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OC_REQ,
                        cancel.OrderNum + "|" + cancel.Amount + "|" + cancel.IntReqHeader.InternalTransCode);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(cancel));
                    Pump(() => cancelled != null);
                    Assert.Equal(cancel.OrderNum, ((OE_STP_RESP)clsBALCommon.ConvertByteTOStructure(cancelled, typeof(OE_STP_RESP))).OrderNum);
                }
                finally
                {
                    layer.OnMFESTPOrderEntryReceived -= confirmed;
                    layer.OnMFESTPOrderCancellationReceived -= cancellation;
                    foreach (Form open in new Form[] { mdi.gobjfrmSTPOrderQueryMF, mdi.gobjfrmSTPOrderBookMF }.Where(f => f != null && !f.IsDisposed)) open.Close();
                }
            });
        }

        // The STP book's Refresh asks again with the query's values and the STP type (it only emptied the grid: nothing sent
        // its query, whose values had no source and whose type was the switch book's), and its reply refreshes the open book
        // (it checked the switch book's flag and built a second book): the STP taken since is listed, the switch is not.
        [Fact]
        public void TheStpBooksRefreshListsTheStpOrdersTakenSince()
        {
            WithRelay(standIn =>
            {
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                int confirmations = 0;
                clsSocketLayer.DataReceivedEventHandler confirmed = bytes => confirmations++;
                layer.OnMFESTPOrderEntryReceived += confirmed;
                Action<double> stp = amount =>
                {
                    OE_STP_REQUEST order = (OE_STP_REQUEST)Server.New(typeof(OE_STP_REQUEST));
                    order.FromSecurityId = Server.Text("INF000A01AA1", 30);
                    order.ToSecurityId = Server.Text("INF000A01AB9", 30);
                    order.ClientId = Server.Text("C001", 12);
                    order.Amount = amount;
                    order.Qty = 10;
                    order.SessionType = 'N';
                    order.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OE_REQ;
                    order.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                    order.IntReqHeader.Segment = new[] { 'M' };
                    order.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                    order.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(order);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                };
                try
                {
                    stp(1000);
                    Pump(() => confirmations == 1);
                    typeof(frmMDI).GetMethod("STPOrderBookQueryToolStripMenuItem_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                    mdi.gobjfrmSTPOrderQueryMF.Controls.Find("txtClient", true).Single().Text = "C001";
                    typeof(Control).GetMethod("OnClick", Any).Invoke(mdi.gobjfrmSTPOrderQueryMF.Controls.Find("btnOk", true).Single(), new object[] { EventArgs.Empty });
                    Pump(() => mdi.gobjfrmSTPOrderBookMF != null && mdi.gobjfrmSTPOrderBookMF.Visible);
                    frmSTPOrderBook book = mdi.gobjfrmSTPOrderBookMF;
                    OE_SWITCH_REQUEST switchOrder = (OE_SWITCH_REQUEST)Server.New(typeof(OE_SWITCH_REQUEST));
                    switchOrder.FromSecurityId = Server.Text("INF000A01AA1", 30);
                    switchOrder.ToSecurityId = Server.Text("INF000B01BB2", 30);
                    switchOrder.ClientId = Server.Text("C001", 12);
                    switchOrder.Qty = 10;
                    switchOrder.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OE_REQ;
                    switchOrder.IntReqHeader.ExcgId = "BSE   ".ToCharArray();
                    switchOrder.IntReqHeader.Segment = new[] { 'M' };
                    switchOrder.IntReqHeader.UserTypeOrLogInfoType = new[] { 'T' };
                    switchOrder.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(switchOrder);
                    mdi.SendDataToOrs(clsBALCommon.RawSerialize(switchOrder));
                    stp(1500);
                    Pump(() => confirmations == 2);
                    typeof(frmSTPOrderBook).GetMethod("btnRefresh_Click", Any).Invoke(book, new object[] { null, EventArgs.Empty });
                    Pump(() => book.btnRefresh.Enabled && clsVariables.tableExchangeSTP.Rows.Count == 2);
                    Assert.Same(book, mdi.gobjfrmSTPOrderBookMF);
                    Assert.Equal("STP 1000|STP 1500", string.Join("|", clsVariables.tableExchangeSTP.Rows.Cast<System.Data.DataRow>().Select(r => r["TransType"] + " " + r["Amount"])));
                }
                finally
                {
                    layer.OnMFESTPOrderEntryReceived -= confirmed;
                    foreach (Form open in new Form[] { mdi.gobjfrmSTPOrderQueryMF, mdi.gobjfrmSTPOrderBookMF }.Where(f => f != null && !f.IsDisposed)) open.Close();
                }
            });
        }
    }
}
