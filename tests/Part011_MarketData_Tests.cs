using System;
using System.Collections.Generic;
using System.Reflection;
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
    }
}
