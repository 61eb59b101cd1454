using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using OrderServer;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using Xunit;
using DESSTRUCT = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.DESSTRUCT;

namespace TraderWorkstation.Tests
{
    /// <summary>
    /// Market data: the stand-in's exchange broadcast through the broadcast filter service (006, on its fixed
    /// control port, as Part005 starts it) into the program's broadcast layer and market watch.
    /// </summary>
    [Collection("Part005")]
    public class Part011_MarketData_Tests
    {
        static int FreeUdpPort()
        {
            using (UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)socket.Client.LocalEndPoint).Port;
        }

        [Fact]
        public void ABroadcastFromTheStandInReachesTheMarketWatch()
        {
            // The logon reply's broadcast ports, free ones; the market watch's broadcast arrives on its own free port.
            int nseEquity = FreeUdpPort(), incoming = FreeUdpPort();
            using (StandIn standIn = new StandIn(true, "NseEquityPort=" + nseEquity, "NseDerivativePort=" + FreeUdpPort(), "BseEquityPort=" + FreeUdpPort(),
                "CurrencyPort=" + FreeUdpPort(), "CommonPort=" + FreeUdpPort(), "McxPort=" + FreeUdpPort(), "NcdexPort=" + FreeUdpPort(), "BroadcastInterval=100"))
            {
                // The program's start, and what the logon leaves for the broadcast layer: the mode, the reply's ports,
                // the instruments' segments.
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                clsConstantsEnums.EnumBCastMode mode = clsVariables.RegistryBCastMode;
                clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.Streamer;
                clsVariables.NseEquPort = nseEquity;
                clsVariables.NseDrvPort = int.Parse(standIn.Server.Setting("NseDerivativePort"));
                clsVariables.BseEquPort = int.Parse(standIn.Server.Setting("BseEquityPort"));
                clsVariables.CdxPort = int.Parse(standIn.Server.Setting("CurrencyPort"));
                clsVariables.CommonPort = int.Parse(standIn.Server.Setting("CommonPort"));
                clsVariables.McxPort = int.Parse(standIn.Server.Setting("McxPort"));
                clsVariables.NcdexPort = int.Parse(standIn.Server.Setting("NcdexPort"));
                clsBALCommon.gobjclsVariable.GetSegment["EQUITY"] = "E";
                clsBALCommon.gobjclsVariable.DecimalPrecision = 2;
                clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" };
                clsBcastHandlerLayer._RecevingPortNo = incoming;
                try
                {
                    // As the main window starts them: the broadcast layer (006's ports, its filters, the listener) and
                    // the queue that carries the market watches' subscriptions to 006.
                    clsBcastHandlerLayer layer = new clsBcastHandlerLayer();
                    new BCastQ(layer);
                    using (frmMarketWatch watch = new frmMarketWatch(layer, string.Empty))
                    {
                        watch.Show();
                        // ACME of the stand-in's NSE equity master (token 11536), as the add-security mask hands it on.
                        watch.PopulateMKTWatch("NSE", "11536", "ACME", string.Empty, string.Empty, string.Empty, "EQUITY", "NL");
                        watch.mwControl1.MWBcastHandling();
                        FarPoint.Win.Spread.SheetView sheet = watch.mwControl1.fpMainSheet;
                        Func<object> ltp = () => sheet.Cells[0, sheet.Columns[HeaderTags.LTP.ToString()].Index].Value;
                        for (int i = 0; i < 150 && Convert.ToDouble(ltp() ?? 0) == 0; i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        // The price of the stand-in's prices file, ACME's close while it has no trade.
                        Assert.Equal(2451.5, Convert.ToDouble(ltp()));
                        Assert.Equal("11536", sheet.Cells[0, sheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Text);
                    }
                }
                finally
                {
                    ServiceInteractionClass.RemoveInstance(1);
                    clsBcastHandlerLayer._RecevingPortNo = 6455;
                    clsVariables.RegistryBCastMode = mode;
                }
            }
        }

        // The preferences' general messages (Broad Cast tab, OK) with the NSE derivatives' off and the MCX commodities' on:
        // each is recorded as set (the MCX one overwrote the derivatives' flag). In VSAT mode the service has no connection.
        [Fact]
        public void GeneralMessagesRecordTheDerivativesAndCommodityFlagsApart()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            clsConstantsEnums.EnumBCastMode mode = clsVariables.RegistryBCastMode;
            ServiceInteractionClass service = clsBcastHandlerLayer._BcastIteraction;
            bool nse = clsVariables.gblnNSE;
            string drvGen = v.NseDrvGen, mcxGen = v.McxCmdGen;
            clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.VSAT;
            try
            {
                clsBcastHandlerLayer._BcastIteraction = ServiceInteractionClass.GetInstance(9);
                clsVariables.gblnNSE = true;
                v.NseDrvGen = "N";
                v.McxCmdGen = "Y";
                ((clsBcastHandlerLayer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer))).GeneralMsgMessageBCast();
                Assert.Equal("False True", clsVariables.NseDrvGenMsgBool + " " + clsVariables.McxCmdGenMsgBool);
            }
            finally
            {
                ServiceInteractionClass.RemoveInstance(9);
                clsBcastHandlerLayer._BcastIteraction = service;
                clsVariables.gblnNSE = nse;
                v.NseDrvGen = drvGen;
                v.McxCmdGen = mcxGen;
                clsVariables.RegistryBCastMode = mode;
            }
        }
    }

    /// <summary>
    /// The streamer: the main window dials the streamer of the logon reply (the stand-in's) through the re-logon timer
    /// and logs on there.
    /// </summary>
    [Collection("Part011")]
    public class Part011_Streamer_Tests
    {
        [Fact]
        public void TheMainWindowConnectsToTheStreamerOfTheLogonReply()
        {
            using (StandIn standIn = new StandIn())
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                clsVariables v = clsBALCommon.gobjclsVariable;
                Dictionary<string, clsVariables.LoginParameters> logins = clsVariables.loginParameters;
                string ip = clsVariables.StreamerIP, id = v.LoginID, password = v.LoginEncryptPassword;
                int port = clsVariables.StreamerPort;
                bool reconnect = clsVariables.gbStreamerReconnect;
                byte[] keys = v.GlobalSessionKeysEnc;
                // What the logon leaves: the user, the session key, the streamer of the reply.
                clsVariables.loginParameters = new Dictionary<string, clsVariables.LoginParameters>();
                clsVariables.StreamerIP = "127.0.0.1";
                clsVariables.StreamerPort = int.Parse(standIn.Server.Setting("StreamerPort"));
                clsVariables.gbStreamerReconnect = true;
                v.LoginID = "1001";
                v.LoginEncryptPassword = Server.Password("1001", "secret1");
                v.GlobalSessionKeysEnc = new byte[256];
                clsSelectiveBcast streamer = new clsSelectiveBcast();
                clsFunctions.Login login = null;
                // The main windows and logon forms of other tests hold the streamer login and connect events too (each
                // twice connecting the streamer again): only this main window answers them, as in the program.
                FieldInfo loginEvent = typeof(clsFunctions).GetField("StartStreamerLogin", BindingFlags.NonPublic | BindingFlags.Static);
                FieldInfo connectEvent = typeof(clsFunctions).GetField("ConnectingServer", BindingFlags.NonPublic | BindingFlags.Static);
                object otherLogins = loginEvent.GetValue(null), otherConnects = connectEvent.GetValue(null);
                loginEvent.SetValue(null, null);
                connectEvent.SetValue(null, null);
                try
                {
                    using (frmMDI mdi = new frmMDI())
                    {
                        // As the main window's load sets them up: its streamer socket, its streamer login handler.
                        typeof(frmMDI).GetField("mobjSelectiveBcast", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mdi, streamer);
                        login = mdi.ConnectToStreamer;
                        clsFunctions.StartStreamerLogin += login;
                        mdi.ConnectToStreamer();
                        for (int i = 0; i < 200 && (streamer.mobjSelectiveSock == null || streamer.mobjSelectiveSock.State != WinsockStates.sckConnected); i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        Assert.Equal(WinsockStates.sckConnected, streamer.mobjSelectiveSock?.State);
                    }
                }
                finally
                {
                    loginEvent.SetValue(null, otherLogins);
                    connectEvent.SetValue(null, otherConnects);
                    clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                    streamer.mobjSelectiveSock?.Close();
                    clsVariables.loginParameters = logins;
                    clsVariables.StreamerIP = ip;
                    clsVariables.StreamerPort = port;
                    clsVariables.gbStreamerReconnect = reconnect;
                    v.LoginID = id;
                    v.LoginEncryptPassword = password;
                    v.GlobalSessionKeysEnc = keys;
                }
            }
        }

        [Fact]
        public void TheStreamerStreamsARegisteredTokenEncryptedWithTheSessionKeysOfTheLogon()
        {
            // The session keys travel as text of the default encoding, which is a lossless single-byte one only under a
            // locale such as en_US.ISO-8859-1 (README); the test gives the program that encoding (Windows-1252, what Mono
            // takes for that locale) as the run's locale would.
            FieldInfo defaultEncoding = typeof(Encoding).GetField("defaultEncoding", BindingFlags.NonPublic | BindingFlags.Static);
            object encoding = defaultEncoding.GetValue(null);
            defaultEncoding.SetValue(null, Encoding.GetEncoding(1252));
            clsVariables v = clsBALCommon.gobjclsVariable;
            DESSTRUCT sessionKeys = clsBALCommon.gobjStructureDesstruct;
            string ip = clsVariables.StreamerIP, id = v.LoginID, password = v.LoginEncryptPassword;
            int port = clsVariables.StreamerPort;
            byte[] keys = v.GlobalSessionKeysEnc;
            bool reconnect = v.StreamerReconnect, reconnectStreamer = clsVariables.gbStreamerReconnect, response = clsVariables.gbStreamerResponse;
            Dictionary<string, clsVariables.LoginParameters> logins = clsVariables.loginParameters;
            clsVariables.loginParameters = new Dictionary<string, clsVariables.LoginParameters>();
            clsVariables.gbStreamerReconnect = false;
            clsSelectiveBcast streamer = new clsSelectiveBcast();
            try
            {
                using (StandIn standIn = new StandIn())
                {
                    Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                    // What the logon leaves (clsLogin.SendProxyLoginData): new session keys, RSA-encrypted with the
                    // public key. Under Mono the marshaller ends a character field at its first NUL, so keys whose RSA
                    // text holds a zero byte would not reach the server whole: such keys are made again.
                    do
                    {
                        clsFunctions.DES3_Gen_Keys(ref clsBALCommon.gobjStructureDesstruct);
                        DESSTRUCT k = clsBALCommon.gobjStructureDesstruct;
                        v.GlobalSessionKeysEnc = clsBALCommon.gobjclsFunction.RsaEncrypt(new string(k.Key1) + new string(k.Key2) + new string(k.Key3),
                            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicKey.pem"), string.Empty);
                    }
                    while (v.GlobalSessionKeysEnc.Contains((byte)0));
                    v.LoginID = "1001";
                    v.LoginEncryptPassword = Server.Password("1001", "secret1");
                    v.StreamerReconnect = false;
                    clsVariables.StreamerIP = "127.0.0.1";
                    clsVariables.StreamerPort = int.Parse(standIn.Server.Setting("StreamerPort"));
                    List<byte[]> packets = new List<byte[]>();
                    streamer.CallEventBcastFunction += packets.Add;
                    clsVariables.gbStreamerResponse = false;
                    streamer.MatrixSelectiveConnect(clsBALCommon.gobjclsLogin.ValidateStreamer());
                    for (int i = 0; i < 100 && !clsVariables.gbStreamerResponse; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    // The connect response, decrypted.
                    Assert.True(clsVariables.gbStreamerResponse);
                    clsBALCommon.gobjclsVariable.GetSegment["EQUITY"] = "E";
                    streamer.SendData(new clsStreamerBCast().StreamerRegUnRegRequest("NSE", "E", "11536", "R"));
                    for (int i = 0; i < 100 && packets.Count == 0; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    // ACME's broadcast packet as the stand-in broadcasts it, whole, out of the encrypted stream.
                    byte[] packet = standIn.Server.Packet(standIn.Server.Quote(standIn.Server.Find("NSE", "11536")));
                    Assert.NotEmpty(packets);
                    Assert.Equal(packet, packets[0].Take(packet.Length));
                }
            }
            finally
            {
                clsVariables.gbStreamerResponse = response; // no reconnect as the test's socket closes
                streamer.mobjSelectiveSock?.Close();
                clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                clsVariables.loginParameters = logins;
                clsVariables.gbStreamerReconnect = reconnectStreamer;
                defaultEncoding.SetValue(null, encoding);
                clsBALCommon.gobjStructureDesstruct = sessionKeys;
                clsVariables.StreamerIP = ip;
                clsVariables.StreamerPort = port;
                v.LoginID = id;
                v.LoginEncryptPassword = password;
                v.GlobalSessionKeysEnc = keys;
                v.StreamerReconnect = reconnect;
            }
        }

        // The alerts preference, read at the logon or saved in Preferences, hooks the main window's alert checks to the
        // broadcast layer (once, however often it is applied): a trade that crosses an alert's price then opens its popup.
        [Fact]
        public void AnAlertSetInTheAlertWindowFiresWhenTheBroadcastPriceCrossesIt()
        {
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            bool enabled = clsBALCommon.gobjclsVariable.EnableAlerts;
            using (frmMDI mdi = new frmMDI())
            try
            {
                // The main window's broadcast layer (its receivers, which need 006, not started) and the preference on.
                clsBcastHandlerLayer layer = (clsBcastHandlerLayer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer));
                typeof(frmMDI).GetField("mobjBcastSocketLayer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mdi, layer);
                clsBALCommon.gobjclsVariable.EnableAlerts = true;
                mdi.EnableDisableAlerts();
                mdi.EnableDisableAlerts();
                FieldInfo arrival = typeof(clsBcastHandlerLayer).GetField("OnMBPBcastArrival", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Single(((Delegate)arrival.GetValue(layer)).GetInvocationList());
                // As the alert window sets it (frmAlerts: the type and value choices by their index): ACME's reference
                // price alert, 10 rupees up.
                mdi.gobjdicUserAlerts["1"] = new clsUserAlert
                {
                    ID = "1", AlertType = (clsConstantsEnums.AlertType)0, DeltaTypeValue = (clsConstantsEnums.DeltaTypeValue)0, ReferencePrice = 2451.5,
                    Increment = 10, SecurityID = 11536, ExchangeName = "NSE", InstrumentName = "EQUITY", RepeatAlert = "Yes"
                };
                // The NSE market by price broadcast of a trade at 2475, as the broadcast layer raises it.
                RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST mbp = new RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST
                {
                    bHeader = new RaldeVia.DrataVex.BcastLib.BroadcastStructures.BCAST_HEADER { ExchID = "NSE" }, NoOfRecords = 1,
                    MboMbpData = new RaldeVia.DrataVex.BcastLib.BroadcastStructures.SUB_MBO_MBP_BCAST[28]
                };
                mbp.MboMbpData[0].Token_Id = 11536;
                mbp.MboMbpData[0].LastTradedPrice = 2475;
                ((Delegate)arrival.GetValue(layer)).DynamicInvoke(mbp);
                Assert.True(mdi.gobjfrmAlertPopup?.IsAlertAdded("1"));
                mdi.gobjfrmAlertPopup.Close();
                // Turned off: unhooked.
                clsBALCommon.gobjclsVariable.EnableAlerts = false;
                mdi.EnableDisableAlerts();
                Assert.Null(arrival.GetValue(layer));
            }
            finally
            {
                clsBALCommon.gobjclsVariable.EnableAlerts = enabled;
            }
        }

        // Two broadcast packets that reach the streamer client in one read each go on as their own bytes (each was handed on
        // from byte 8 of the whole read, the second message's header and all).
        [Fact]
        public void EachStreamedPacketOfOneReadGoesOnAsItsOwnBytes()
        {
            byte[][] packets = { Enumerable.Range(1, 40).Select(i => (byte)i).ToArray(), Enumerable.Range(101, 60).Select(i => (byte)i).ToArray() };
            // each behind its 8-byte header (sequence number, length, match movement code), as the streamer frames them
            byte[] read = packets.SelectMany((p, i) => clsBALCommon.RawSerialize(new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TCP_UDP_RESP_HEADER
            {
                SeqNo = i + 1, MsgLength = (short)(8 + p.Length), MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.MtchMvmnt
            }.Twiddle()).Concat(p)).ToArray();
            clsSelectiveBcast streamer = new clsSelectiveBcast();
            List<byte[]> handed = new List<byte[]>();
            streamer.CallEventBcastFunction += handed.Add;
            typeof(clsSelectiveBcast).GetMethod("ProcessStreamerData", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(streamer, new object[] { clsBALCommon.gobjclsFunction.AES_Encrypt(read) });
            Assert.Equal(packets, handed);
        }

        [Fact]
        public void TheLastDepthWindowOfATokenUnregistersItInTheBroadcastModeTheLogonSaves()
        {
            clsConstantsEnums.EnumBCastMode mode = clsVariables.RegistryBCastMode;
            clsStreamerBCast streamer = new clsStreamerBCast();
            clsBALCommon.gobjclsVariable.GetSegment["EQUITY"] = "E";
            try
            {
                // Two depth windows of one token, in the mode the logon form saves for Selective.
                clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.SELECTIVE;
                streamer.AddTokenToMBPColl("NSE", "E", "11536");
                streamer.AddTokenToMBPColl("NSE", "E", "11536");
                Assert.Null(streamer.UnRegTokenIdFromStreamer("NSE", "11536", "EQUITY", "NL"));
                Assert.NotNull(streamer.UnRegTokenIdFromStreamer("NSE", "11536", "EQUITY", "NL"));
            }
            finally
            {
                clsVariables.Streamer_MBP_RegUnReg_Coll.Remove("NSEE11536");
                clsVariables.RegistryBCastMode = mode;
            }
        }
    }

    /// <summary>
    /// The market view windows that ask the relay, as the main window opens them, its socket layer logged on to the
    /// stand-in: what they show of the stand-in's quotes and indices.
    /// </summary>
    [Collection("Part011")]
    public class Part011_MarketView_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        readonly StandIn standIn = new StandIn();
        readonly frmMDI mdi;
        readonly clsSocketLayer layer = new clsSocketLayer();
        // What the other test classes find and keep: put back when a test ends.
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
        readonly string otherId = clsBALCommon.gobjclsVariable.LoginID, otherPassword = clsBALCommon.gobjclsVariable.LoginEncryptPassword;
        readonly byte[] otherKeys = clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc;
        readonly bool otherNse = clsVariables.gblnNSE, otherBse = clsVariables.gblnBSE;

        public Part011_MarketView_Tests()
        {
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            mdi = new frmMDI();
            IntPtr window = mdi.Handle;
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            // The user the logon leaves behind, logged on to the stand-in's relay by the main window's socket layer.
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = "1001";
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gblnNSE = clsVariables.gblnBSE = true;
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
            foreach (Form form in mdi.OwnedForms) form.Close();
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
            clsBALCommon.gobjclsVariable.LoginID = otherId;
            clsBALCommon.gobjclsVariable.LoginEncryptPassword = otherPassword;
            clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = otherKeys;
            clsVariables.gblnNSE = otherNse;
            clsVariables.gblnBSE = otherBse;
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
        }

        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        static string Cell(Form form, string grid, int row, int col) => ((FarPoint.Win.Spread.FpSpread)form.Controls.Find(grid, true).Single()).ActiveSheet.Cells[row, col].Text;
        static string Repo([System.Runtime.CompilerServices.CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        void Menu(string handler) => typeof(frmMDI).GetMethod(handler, Any).Invoke(mdi, new object[] { null, EventArgs.Empty });

        [Fact]
        public void TheIndexInquiryListsTheIndicesOfTheExchangesWithTheirValues()
        {
            Menu("mnuMultipleIndexInquiry_Click");
            frmIndInq form = mdi.gobjfrmIndInq;
            try
            {
                // NSE's indices of the stand-in's index master first, then BSE's; untraded, each at 1000.
                Pump(() => Cell(form, "fpsIndInq", 2, 0) != string.Empty);
                Assert.Equal("STANDIN NSE|NSE|1,000.00", Cell(form, "fpsIndInq", 0, 0) + "|" + Cell(form, "fpsIndInq", 0, 1) + "|" + Cell(form, "fpsIndInq", 0, 2));
                Assert.Equal("STANDIN BSE|BSE", Cell(form, "fpsIndInq", 2, 0) + "|" + Cell(form, "fpsIndInq", 2, 1));
            }
            finally
            {
                mdi.gobjfrmIndInq = null;
                form.Close();
            }
        }

        // After the equity request (which hides the open interest column), a BSE currency request by traded value lists
        // BSE's USDINR future: its master lookup read the security under NSE (not found: "Data Not Found in LDB" and the
        // bare security id), and the open interest column stayed hidden.
        [Fact]
        public void TopGainersByTradedValueListTheExchangesEquities()
        {
            bool bseCdx = clsVariables.gblnBSECdx;
            bool known = clsBALCommon.gobjclsVariable.coll_FUTURES.TryGetValue("FUTCUR", out bool futcur);
            RaldeVia.FenreNor.clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 50 };
            close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                .ForEach(box => { boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box)); box.Close(); });
            try
            {
                Menu("mnuTopGainersLosers_Click");
                frmTopGainersLosers form = mdi.gobjfrmTopGainersLosers;
                ComboBox exchange = (ComboBox)form.Controls.Find("cboExch", true).Single(), criteria = (ComboBox)form.Controls.Find("cboCriteria", true).Single();
                Control show = form.Controls.Find("btnShow", true).Single();
                exchange.SelectedItem = "NSE";
                criteria.SelectedIndex = 2;
                typeof(Control).GetMethod("OnClick", Any).Invoke(show, new object[] { EventArgs.Empty });
                Pump(() => Cell(form, "fpTopGainers", 0, 1) != string.Empty);
                Assert.Equal("ACME|2451.50", Cell(form, "fpTopGainers", 0, 1) + "|" + Cell(form, "fpTopGainers", 0, 5));
                string dir = Path.Combine(Path.GetTempPath(), "p011g" + Path.GetRandomFileName());
                Directory.CreateDirectory(dir);
                foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                    File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
                clsBALCommon.gobjSqlLiteDB = new RaldeVia.FenreNor.clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
                clsBALCommon.gobjSqlLiteDB.StartTranscations();
                clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "CDXSecurityMaster.txt"), "SECURITY_EXCH_MAP");
                clsBALCommon.gobjclsVariable.coll_FUTURES["FUTCUR"] = true; // as the logon's instrument master gives it
                clsVariables.gblnBSECdx = true;
                ((RadioButton)form.Controls.Find("rdoCurrency", true).Single()).Checked = true;
                exchange.SelectedItem = "BSE";
                criteria.SelectedIndex = 2;
                close.Start();
                typeof(Control).GetMethod("OnClick", Any).Invoke(show, new object[] { EventArgs.Empty });
                Pump(() => Cell(form, "fpTopGainers", 0, 1) != "ACME" && show.Enabled);
                Assert.Equal("USDINR", Cell(form, "fpTopGainers", 0, 1));
                Assert.Empty(boxes);
                Assert.True(((FarPoint.Win.Spread.FpSpread)form.Controls.Find("fpTopGainers", true).Single()).ActiveSheet.Columns[12].Visible);
            }
            finally
            {
                close.Dispose();
                clsVariables.gblnBSECdx = bseCdx;
                if (known) clsBALCommon.gobjclsVariable.coll_FUTURES["FUTCUR"] = futcur; else clsBALCommon.gobjclsVariable.coll_FUTURES.Remove("FUTCUR");
                clsBALCommon.gobjSqlLiteDB = database;
            }
        }

        // The commodity segment's third instrument, AUCSO, asked by traded value, lists MCX's commodities (it had no code of
        // its own: the request took no instrument and was not sent).
        [Fact]
        public void TopGainersOfTheCommodityAuctionInstrumentListTheExchangesCommodities()
        {
            bool mcx = clsVariables.gblnMCXCmd;
            bool known = clsBALCommon.gobjclsVariable.coll_FUTURES.TryGetValue("FUTCOM", out bool futcom);
            RaldeVia.FenreNor.clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
            try
            {
                string dir = Path.Combine(Path.GetTempPath(), "p011a" + Path.GetRandomFileName());
                Directory.CreateDirectory(dir);
                foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                    File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
                clsBALCommon.gobjSqlLiteDB = new RaldeVia.FenreNor.clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
                clsBALCommon.gobjSqlLiteDB.StartTranscations();
                clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "CmdSecurityMaster.txt"), "SECURITY_EXCH_MAP");
                clsBALCommon.gobjclsVariable.coll_FUTURES["FUTCOM"] = true; // as the logon's instrument master gives it
                clsVariables.gblnMCXCmd = true;
                Menu("mnuTopGainersLosers_Click");
                frmTopGainersLosers form = mdi.gobjfrmTopGainersLosers;
                ((RadioButton)form.Controls.Find("rdoCmd", true).Single()).Checked = true;
                ((ComboBox)form.Controls.Find("cboExch", true).Single()).SelectedItem = "MCX";
                ((ComboBox)form.Controls.Find("cboInst", true).Single()).SelectedItem = "AUCSO";
                ((ComboBox)form.Controls.Find("cboCriteria", true).Single()).SelectedIndex = 2;
                typeof(Control).GetMethod("OnClick", Any).Invoke(form.Controls.Find("btnShow", true).Single(), new object[] { EventArgs.Empty });
                Pump(() => Cell(form, "fpTopGainers", 0, 0) != string.Empty);
                Assert.Equal("FUTCOM|GOLD", Cell(form, "fpTopGainers", 0, 0) + "|" + Cell(form, "fpTopGainers", 0, 1));
            }
            finally
            {
                clsVariables.gblnMCXCmd = mcx;
                if (known) clsBALCommon.gobjclsVariable.coll_FUTURES["FUTCOM"] = futcom; else clsBALCommon.gobjclsVariable.coll_FUTURES.Remove("FUTCOM");
                clsBALCommon.gobjSqlLiteDB = database;
            }
        }
    }
}
