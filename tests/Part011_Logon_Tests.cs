using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using Microsoft.Win32;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    /// <summary>
    /// The logon through the program's own forms and classes against the stand-in login and order server.
    /// </summary>
    [Collection("Part011")]
    public class Part011_Logon_Tests
    {
        const string LogonKey = @"Software\VB and VBA Program Settings\DTWS035000\Logon";

        /// <summary>
        /// The logon form after OK with the user and password, until it closes or the logon fails (then after runs)
        /// or 40 s pass; message boxes are answered (their texts in boxes). The Logon key points at the stand-in for
        /// the time of the call; the user's databases are new before and removed after it (the user folder too, when
        /// the call made it). With retry, a failed logon gives the form its fields back and the user types that password and
        /// presses OK once more.
        /// </summary>
        static frmLogon Logon(StandIn standIn, string user, string password, List<string> boxes, Action<frmLogon> after = null, string retry = null)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Dictionary<string, object> saved = new Dictionary<string, object>();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LogonKey))
            {
                foreach (string name in key.GetValueNames()) saved[name] = key.GetValue(name);
                foreach (string[] value in new[] { new[] { "MCAddr", "127.0.0.1" }, new[] { "ProxyPort", standIn.Server.LoginPort.ToString() },
                    new[] { "PublicKeyPath", Path.Combine(dir, "PublicKey.pem") }, new[] { "NetworkMode", "BROADCAST" }, new[] { "DisplayMode", "SINGLE" },
                    new[] { "FtpMode", "FTP" }, new[] { "BCastMode", "SELECTIVE" }, new[] { "Protocol", "TCP" } })
                    key.SetValue(value[0], value[1]);
            }
            string logs = clsMain.gobjclsVariable.ApplicationLogDirectory;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DTWS035000");
            bool existed = Directory.Exists(folder);
            Assert.True(clsMain.SetApplicationValues(dir));
            string databases = Path.Combine(clsMain.gobjclsVariable.DefaultDirectory, "TWS", "Database");
            Action clean = () => { foreach (string file in Directory.GetFiles(databases, "*_" + user + "*")) File.Delete(file); };
            clean();
            clsVariables variables = clsMain.gobjclsVariable;
            variables.IsTWSLogon = variables.IsLogonComplete = variables.TWSLogonFailed = false;
            clsMain.gobjFrmScreen = new frmScreen();
            // As at the start, no main window yet (another class's, of another thread, would take every Invoke).
            frmMDI otherMdi = clsMain.gobjFrmMdi;
            clsMain.gobjFrmMdi = null;
            Unsubscribe();
            // The re-logon timer that another class's main window started gives up on its server with "No Connection" to
            // whichever logon form listens: it stops, and its entries go, as the logon's OK clears them anyway.
            clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
            clsVariables.loginParameters?.Clear();
            frmLogon form = new frmLogon(0, 0);
            HashSet<Form> answered = new HashSet<Form>();
            ExceptionDispatchInfo failure = null;
            try
            {
                form.Show();
                Application.DoEvents();
                ((Button)form.Controls.Find("btnAgree", true)[0]).PerformClick();
                form.Controls.Find("txtLoginid", true)[0].Text = user;
                form.Controls.Find("txtPassword", true)[0].Text = password;
                ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
                // The window loop (not Application.Run: Mono posts ExitThread's quit to the hidden window of the thread
                // that started its X11 driver, another test's thread); a timer answers the message boxes (Mono's box
                // keeps its text in msgbox_text; a box of another thread closes through its queue) and ends the loop once
                // the form has closed or the logon has failed, or after 40 s.
                DateTime end = DateTime.Now.AddSeconds(40);
                bool done = false;
                System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer { Interval = 50 };
                poll.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && answered.Add(f)).ToArray())
                    {
                        boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.BeginInvoke((MethodInvoker)box.Close);
                    }
                    if (retry != null && variables.TWSLogonFailed && form.Controls.Find("txtLoginid", true)[0].Enabled)
                    {
                        form.Controls.Find("txtPassword", true)[0].Text = retry;
                        retry = null;
                        ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
                    }
                    if (form.IsDisposed || variables.TWSLogonFailed && form.Controls.Find("txtLoginid", true)[0].Enabled || DateTime.Now > end)
                    {
                        poll.Stop();
                        try { after?.Invoke(form); } catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); }
                        done = true;
                    }
                };
                poll.Start();
                while (!done) { Application.DoEvents(); Thread.Sleep(10); }
                poll.Dispose();
                failure?.Throw();
                return form;
            }
            finally
            {
                // and its own entries go too: its main window's socket, closed with the stand-in, would start the timer again
                clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                clsVariables.loginParameters?.Clear();
                clsMain.gobjFrmMdi = otherMdi;
                if (!form.IsDisposed) form.Dispose();
                Unsubscribe();
                clsMain.gobjclsVariable.ApplicationLogDirectory = logs;
                clean();
                if (!existed) Directory.Delete(folder, true);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LogonKey))
                {
                    foreach (string name in key.GetValueNames()) key.DeleteValue(name);
                    foreach (KeyValuePair<string, object> value in saved) key.SetValue(value.Key, value.Value);
                }
            }
        }

        // The handlers of earlier logon forms and main windows on the logon's events go (the program makes one logon form a run).
        internal static void Unsubscribe()
        {
            foreach (string name in new[] { "StartProxyLogin", "ConnectingServer", "UpdateMessage", "StartStreamerLogin", "StartRelayLogin" })
                typeof(clsFunctions).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(clsFunctions).GetField("InvalidCredential", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(clsBALCommon.gobjclsFunction, null);
        }

        static int Count(string table)
        {
            return clsBALCommon.gobjclsFunction.ExecuteReaderMasters("select * from " + table).Rows.Count;
        }

        [Fact]
        public void LogonThroughTheStandInLoadsTheMastersAndTheRelayAnswers()
        {
            using (StandIn standIn = new StandIn())
            {
                List<string> boxes = new List<string>();
                byte[] relayReply = null;
                Logon(standIn, "1001", "secret1", boxes, f =>
                {
                    Assert.True(f.IsDisposed);
                    Assert.Equal(20, Count("SECURITY_EXCH_MAP")); // equity (an ETF and two IL series among them), derivative, currency and commodity
                    Assert.Equal(3, Count("EXCH_REASON_MASTER"));
                    Assert.Equal(4, Count("CLIENT_MASTER"));
                    // the segment masters' files load into SECURITY_EXCH_MAP alone (SaveToDb found no EQU_/DRV_SECURITY_EXCH_MAP)
                    Assert.DoesNotContain("no such table: EQU_SECURITY_EXCH_MAP", string.Concat(Directory.GetFiles(clsMain.gobjclsVariable.ApplicationLogDirectory, "*.txt").Select(File.ReadAllText)));
                    // The relay logon of the main window: the reply reaches the socket layer's listeners.
                    clsSocketLayer socket = new clsSocketLayer();
                    socket.TC_INT_LOGON_RSP += bytes => relayReply = bytes;
                    socket.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), clsBALCommon.gobjclsLogin.IPAddr, clsBALCommon.gobjclsLogin.RmiPort);
                    for (int i = 0; i < 250 && relayReply == null; i++, Thread.Sleep(20)) Application.DoEvents();
                    socket.MatrixOrsRelayDisconnect();
                });
                Assert.Empty(boxes);
                Assert.True(clsMain.gobjclsVariable.IsTWSLogon && clsMain.gobjclsVariable.IsLogonComplete);
                Assert.Equal(standIn.Server.RelayPort, clsBALCommon.gobjclsLogin.RmiPort);
                Assert.Equal(DateTime.Today, clsBALCommon.gobjclsLogin.CurrentCmDate);
                Assert.Equal("P1001", clsVariables.ExchUserDetail[0].Settlor); // the participant the orders name
                Assert.NotNull(relayReply);
                Assert.Equal(-1201, BitConverter.ToInt16(relayReply, 6));
            }
        }

        [Fact]
        public void ARefusedLogonShowsTheServersTextAndKeepsTheLogonFormWhoseNextOKLogsOn()
        {
            using (StandIn standIn = new StandIn())
            {
                List<string> boxes = new List<string>();
                Logon(standIn, "1002", "wrong", boxes, f => Assert.True(f.IsDisposed), "secret2");
                Assert.Contains(boxes, b => b.Contains("Invalid password"));
                Assert.True(clsMain.gobjclsVariable.IsTWSLogon && clsMain.gobjclsVariable.IsLogonComplete);
            }
        }

        [Fact]
        public void APasswordChangedLongerAgoThanTheDaysAllowedHasExpired()
        {
            using (StandIn standIn = new StandIn(true))
            {
                List<string> boxes = new List<string>();
                string title = null;
                clsMain.gobjclsVariable.ForceChangePWDExpiry = false;
                Logon(standIn, "1003", "secret3", boxes, f =>
                {
                    Assert.True(clsMain.gobjclsVariable.ForceChangePWDExpiry);
                    Assert.Single(boxes);
                    // The start goes on as the program's: the main window, whose load (with the broadcast service up) logs on
                    // to the relay and asks for the day's files (this user has no system messages); once all are in, its logon
                    // timer loads the workstation: the privileges box, then the Change Password dialog for the expiry (its title
                    // once the server allows the change), then the first start's preferences. A timer answers the boxes and
                    // closes the two dialogs.
                    Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
                    // A first logon, not a reconnect (another class's main window whose relay dropped leaves that set); put back
                    // after, with what the preferences window's load sets when no exchange is chosen.
                    clsVariables variables = clsMain.gobjclsVariable;
                    bool reconnect = variables.RelayReConnect;
                    var autoLock = variables.UserChkAutoLock;
                    var autoRefresh = variables.UserAutoRefOrdersTrd;
                    variables.RelayReConnect = false;
                    frmMDI mdi = clsMain.gobjFrmMdi = new frmMDI();
                    HashSet<Form> answered = new HashSet<Form>();
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm" && answered.Add(b)).ToArray())
                        {
                            boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                            box.BeginInvoke((MethodInvoker)box.Close);
                        }
                        frmChangePassword change = mdi.gobjfrmChangePassword;
                        if (title == null && change != null && change.Text.Contains("Expiration"))
                        {
                            title = change.Text;
                            change.BeginInvoke((MethodInvoker)change.Close);
                        }
                        frmPreferences preferences = mdi.gobjfrmPreferences;
                        if (preferences != null && preferences.Visible) preferences.BeginInvoke((MethodInvoker)preferences.Close);
                    };
                    answer.Start();
                    try
                    {
                        mdi.Show();
                        // The dialogs are modal within the timer's tick: this loop goes on once that tick has ended.
                        for (int i = 0; i < 3000 && title == null; i++, Thread.Sleep(10)) Application.DoEvents();
                    }
                    finally
                    {
                        ((clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mdi))?.MatrixOrsRelayDisconnect();
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(o => o != mdi && !otherForms.Contains(o)).ToList()) form.Close();
                        mdi.Dispose();
                        answer.Dispose();
                        // The broadcast layer's link to this stand-in's 006 goes, as the market data test's does.
                        RaldeVia.DrataVex.MarketWatch.ServiceInteractionClass.RemoveInstance(1);
                        variables.RelayReConnect = reconnect;
                        variables.UserChkAutoLock = autoLock;
                        variables.UserAutoRefOrdersTrd = autoRefresh;
                    }
                });
                Assert.True(clsMain.gobjclsVariable.DaysToPasswordExpiry <= 0);
                Assert.Contains(boxes, b => b.Contains("Last Login Time"));
                Assert.Equal("Change Password For Password Expiration", title);
            }
        }

        // The logon form's Change Password panel: its OK sends the password change it builds to the login server.
        [Fact]
        public void TheLogonsChangePasswordSendsItsRequestToTheLoginServer()
        {
            clsVariables variables = clsMain.gobjclsVariable;
            string address = variables.ProxyServerAddress, key = variables.RegistryPublicKeyPath, password = variables.LoginPassword, user = clsBALCommon.gobjclsLogin.UserId;
            int port = variables.ProxyPort;
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DTWS035000"), logs = variables.ApplicationLogDirectory;
            bool existed = Directory.Exists(folder);
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            ThreadContext context = ThreadContext.Install();
            frmLogon form = new frmLogon(0, 0);
            try
            {
                form.Show();
                variables.ProxyServerAddress = "127.0.0.1";
                variables.ProxyPort = ((IPEndPoint)server.LocalEndpoint).Port;
                variables.RegistryPublicKeyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicKey.pem");
                variables.LoginPassword = "secret1";
                clsBALCommon.gobjclsLogin.UserId = "1001";
                typeof(frmLogon).GetMethod("toggleLogOn", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { false });
                form.Controls.Find("txtChangePwdLogin", true)[0].Text = "1001";
                form.Controls.Find("txtOldPassword", true)[0].Text = "secret1";
                form.Controls.Find("txtNewPassword", true)[0].Text = form.Controls.Find("txtConfirmPassword", true)[0].Text = "Newpass9x#";
                ((Button)form.Controls.Find("btnChangePwdOk", true)[0]).PerformClick();
                // The socket's Connected event, which sends, is posted to this thread: it is pumped until the bytes are there.
                var accept = server.AcceptTcpClientAsync();
                for (int i = 0; i < 250 && !(accept.IsCompleted && accept.Result.Available >= 8); i++, Thread.Sleep(20)) Application.DoEvents();
                Assert.True(accept.IsCompleted && accept.Result.Available >= 8);
                using (TcpClient client = accept.Result)
                {
                    byte[] head = new byte[8];
                    client.GetStream().Read(head, 0, 8);
                    Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_SPEEDEX_PASSWD_CHANGE_REQ, BitConverter.ToInt16(head, 6));
                    ((clsSocketLayer)typeof(frmLogon).GetField("mobjSocketLayer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).mobjMartixSock.Close();
                }
            }
            finally
            {
                form.Dispose();
                Unsubscribe();
                context.Dispose();
                server.Stop();
                variables.ProxyServerAddress = address;
                variables.ProxyPort = port;
                variables.RegistryPublicKeyPath = key;
                variables.LoginPassword = password;
                clsBALCommon.gobjclsLogin.UserId = user;
                variables.ApplicationLogDirectory = logs;
                if (!existed) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheLogonsFileWiseDownloadOfABookWithOrdersEndsSoTheMainWindowLoadsWithEachOrderOnce()
        {
            // A second logon of the day: the main window on the stand-in's relay (the fixture of the update tests), an open
            // order in the user's book, then the logon's download of the equity orders (AppConfig's -8965 row).
            const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            using (Part011_Updates_Tests fixture = new Part011_Updates_Tests())
            {
                frmMDI mdi = clsMain.gobjFrmMdi;
                clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi);
                foreach (string name in new[] { "TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP", "TC_INT_EQU_ORDERS_UPD_RESP" })
                    typeof(clsSocketLayer).GetEvent(name + "_Received").AddEventHandler(layer, Delegate.CreateDelegate(
                        typeof(clsSocketLayer.DataReceivedEventHandler), mdi, "mobjSocketLayer_" + name + "_Received"));
                // The push's thread writes the order's time into HISTORY, which the window's thread reads back: both in the
                // program's day-first culture, as under the start command's LANG.
                System.Globalization.CultureInfo otherDefault = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture;
                typeof(Part011_Updates_Tests).GetMethod("Order", Any).Invoke(null, new object[] { "E", "EQUITY", "2400", "5", null });
                Func<bool> pending = () => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_ORDERS").Rows.Count == 1;
                for (int i = 0; i < 1000 && !pending(); i++, Thread.Sleep(10)) Application.DoEvents();
                clsUpdate update = mdi.mclsUpdate;
                mdi.mclsUpdate = new clsUpdate();
                try
                {
                    typeof(frmMDI).GetMethod("RequestToDownload", Any).Invoke(mdi, new object[] { "ORDERS" });
                    // The logon's timer loads the main window only once both exchanges' file-wise downloads have ended.
                    Func<bool> ended = () => mdi.mblnNseFileEqOrdDone == DownladStatus.DONE && mdi.mblnBseFileEqOrdDone == DownladStatus.DONE;
                    for (int i = 0; i < 1000 && !ended(); i++, Thread.Sleep(10)) Application.DoEvents();
                    Assert.True(ended());
                    // It asks for what changed after the last order the book has seen: the open order stands once (the
                    // rows of a download are saved after it has ended: a while is given them).
                    for (int i = 0; i < 300 && pending(); i++, Thread.Sleep(10)) Application.DoEvents();
                    Assert.True(pending());
                }
                finally
                {
                    mdi.mclsUpdate = update;
                    System.Globalization.CultureInfo.DefaultThreadCurrentCulture = otherDefault;
                }
            }
        }
    }
}
