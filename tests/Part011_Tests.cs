/*
 * Exercises the trading workstation against real sockets, real windows on the screen and real
 * files. It covers how the Winsock wrapper frames order-server responses and what state it is in
 * after a disconnect or a refused connect, how the extended controls paint and limit typed length,
 * and how start-up reads AppConfig.xml into global variables and creates folders. It also covers
 * the logon and main windows. All classes here sit in the Part011 collection with parallelisation
 * off, because clsMain.SetApplicationValues and the clsVariables and clsBALCommon statics are
 * process-wide and the windows need the real screen. Tests that change global state save it first
 * and restore it in finally or Dispose.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using OrderServer;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // Alone: windows, and the start sets the program's global state.
    [CollectionDefinition("Part011", DisableParallelization = true)]
    public class Part011Collection { }

    [Collection("Part011")]
    public class Part011_Tests
    {
        // A response message of the order server: MsgLength (offset 4, network order) counts the whole message.
        static byte[] Message(short length, byte fill)
        {
            byte[] message = new byte[length];
            for (int i = 0; i < length; i++) message[i] = fill;
            // GetBytes of a short yields two bytes, so only offsets 4 and 5 change and the rest
            // keep fill; for length 40 they become 0x00 then 0x28.
            BitConverter.GetBytes(IPAddress.HostToNetworkOrder(length)).CopyTo(message, 4);
            return message;
        }

        [Fact]
        public void WinsockHandsOnWholeMessagesAndTellsOfTheServerClosing()
        {
            // Port 0 lets the operating system choose a free port, which is read back from
            // LocalEndpoint on the next line.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Winsock socket = new Winsock(true, false) { RemoteHost = "localhost", RemotePort = ((IPEndPoint)server.LocalEndpoint).Port, Protocol = WinsockProtocol.Tcp, LegacySupport = true };
            BlockingCollection<string> events = new BlockingCollection<string>();
            socket.Connected += (s, e) => events.Add("connected");
            // Get is called inside the handler and the bytes are turned into Base64, so whole
            // messages can be compared as strings in arrival order.
            socket.DataArrival += (s, e) => events.Add(Convert.ToBase64String((byte[])socket.Get()));
            socket.Disconnected += (s, e) => events.Add("disconnected");
            // Each wait is capped at five seconds, so a missing event fails the test instead of
            // hanging it.
            string next() { string text; Assert.True(events.TryTake(out text, 5000)); return text; }

            socket.Connect();
            using (TcpClient client = server.AcceptTcpClient())
            {
                Assert.Equal("connected", next());
                Assert.Equal(WinsockStates.Connected, socket.State);
                NetworkStream stream = client.GetStream();
                // The first message is written in one piece. The second is split after 10 bytes,
                // which already include its length field at offsets 4 and 5.
                byte[] first = Message(40, 1), second = Message(50, 2);
                stream.Write(first, 0, first.Length);
                stream.Write(second, 0, 10);
                // Only the first message may arrive here; the 10 bytes of the second must be held
                // back until its remaining 40 bytes come.
                Assert.Equal(Convert.ToBase64String(first), next());
                stream.Write(second, 10, 40);
                Assert.Equal(Convert.ToBase64String(second), next());

                // The other direction: three bytes sent through Winsock must reach the server's
                // stream unchanged.
                socket.Send(new byte[] { 7, 8, 9 });
                byte[] request = new byte[3];
                Assert.Equal(3, stream.Read(request, 0, 3));
                Assert.Equal(9, request[2]);
            }
            // Leaving the using block closes the server side, which Winsock must report as a
            // Disconnected event.
            Assert.Equal("disconnected", next());
            // The relay connect starts a new connection only from this state.
            Assert.Equal(WinsockStates.Disconnected, socket.State);
            server.Stop();
        }

        [Fact]
        public void WinsockReportsARefusedConnectAndIsReadyAgainOnceClosedAndDisposed()
        {
            // The listener is started only to reserve a free port and is stopped at once, so the
            // connect on that port is refused.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            server.Stop();
            Winsock socket = new Winsock(true, false) { RemoteHost = "127.0.0.1", RemotePort = port };
            BlockingCollection<WinsockErrorReceivedEventArgs> errors = new BlockingCollection<WinsockErrorReceivedEventArgs>();
            int disconnected = 0;
            socket.ErrorReceived += (s, e) => errors.Add(e);
            socket.Disconnected += (s, e) => disconnected++;

            socket.Connect();
            WinsockErrorReceivedEventArgs error;
            Assert.True(errors.TryTake(out error, 5000));
            // The refusal arrives through ErrorReceived, not by an exception from Connect, and
            // leaves the state at Error.
            Assert.Equal("ConnectionRefused", error.Message);
            Assert.Equal(WinsockStates.Error, socket.State);

            // Close raises Disconnected exactly once and moves to sckClosed; Dispose then moves to
            // Disconnected, and a second Close raises no further event.
            socket.Close();
            Assert.Equal(1, disconnected);
            Assert.Equal(WinsockStates.sckClosed, socket.State);
            socket.Dispose();
            Assert.Equal(WinsockStates.Disconnected, socket.State);
            socket.Close();
            Assert.Equal(1, disconnected);
        }

        [Fact]
        public void ExtendedControlsPaintTheirDisabledColoursGradientAndLimitTheLength()
        {
            using (Form form = new Form { Width = 300, Height = 150 })
            {
                // The box is disabled, so its background should be BackColorDisabled instead of
                // the system's disabled colour.
                TextBoxEx text = new TextBoxEx { Text = "x", Width = 200, BackColorDisabled = Color.FromArgb(242, 250, 226), Enabled = false };
                ButtonEx button = new ButtonEx { Top = 40, Width = 100, Height = 30, StartColor = Color.Blue, EndColor = Color.Red, BorderStyle = Border3DStyle.Flat };
                NumericUpDownEx number = new NumericUpDownEx { Top = 80, CharLength = 2, Maximum = 100000 };
                form.Controls.AddRange(new Control[] { text, button, number });
                form.Show();
                // DoEvents lets the form paint before its pixels are read from the screen.
                Application.DoEvents();

                using (Bitmap screen = new Bitmap(text.Width, text.Height))
                {
                    using (Graphics g = Graphics.FromImage(screen)) g.CopyFromScreen(text.PointToScreen(Point.Empty), Point.Empty, text.Size);
                    // The sample point is 10 pixels from the right edge, clear of the single "x"
                    // drawn at the left.
                    Assert.Equal(Color.FromArgb(242, 250, 226).ToArgb(), screen.GetPixel(text.Width - 10, text.Height / 2).ToArgb());
                }
                using (Bitmap picture = new Bitmap(button.Width, button.Height))
                {
                    button.DrawToBitmap(picture, new Rectangle(Point.Empty, button.Size));
                    // With StartColor blue and EndColor red, a pixel near the top must be bluer
                    // and one near the bottom redder, which shows a top-to-bottom gradient.
                    Color top = picture.GetPixel(50, 3), bottom = picture.GetPixel(50, 26);
                    Assert.True(top.B > top.R && bottom.R > bottom.B);
                }
                // In a NumericUpDown, child 1 is the edit box and child 0 the up-down buttons.
                TextBox edit = (TextBox)number.Controls[1];
                edit.Text = "12";
                edit.SelectionStart = 2;
                KeyPressEventArgs third = new KeyPressEventArgs('3');
                // OnKeyPress is protected, so it is raised through reflection as a typed '3' would
                // be. With "12" already filling CharLength 2 and the caret at the end, the key
                // must come back Handled, meaning it is refused.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(edit, new object[] { third });
                Assert.True(third.Handled);
            }
        }

        [Fact]
        public void StartTakesVersionsAndFoldersFromAppConfigAndTheResourcesOfrsPelvaTec()
        {
            // Random folder and main-directory names keep runs apart, and they keep this test's
            // user folder from matching one that already exists.
            string dir = Path.Combine(Path.GetTempPath(), "tws" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string main = "Tws" + Path.GetRandomFileName();
            File.WriteAllText(Path.Combine(dir, "AppConfig.xml"),
                "<AppConfig CurrentVersion=\"035000\" SubVersion=\"3\" DisplayVersion=\"3.5\" AppSubVersion=\"7\" Organisation=\"AXIS\" EncryptFlag=\"True\">" +
                "<MainDirectory Name=\"" + main + "\"><Directory Name=\"TWS\"><SubDirectory Name=\"Database\" /></Directory></MainDirectory></AppConfig>");
            File.WriteAllText(Path.Combine(dir, "AppSettings.xml"), "<AppSettings />");
            // The expected user folder is LocalApplicationData plus the MainDirectory Name plus
            // CurrentVersion, and the configured tree is created under it.
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), main + "035000");
            // SetApplicationValues replaces the log directory, so the current one is kept and
            // restored in finally.
            string logs = clsMain.gobjclsVariable.ApplicationLogDirectory;
            try
            {
                Assert.True(clsMain.SetApplicationValues(dir));

                clsVariables variables = clsMain.gobjclsVariable;
                Assert.Equal("035000", variables.CurrentVersionNumber);
                Assert.Equal("7", variables.AppSubVersion);
                Assert.Equal("AXIS", clsVariables.gstrOrganisation);
                Assert.True(clsVariables.gblnEncrypt);
                Assert.Equal(user, variables.DefaultDirectory);
                Assert.True(Directory.Exists(Path.Combine(user, "TWS", "Database")));
                Assert.True(Directory.Exists(variables.ApplicationLogDirectory));
                Assert.Equal("<AppSettings />", File.ReadAllText(variables.ApplicationSettingsXMLPath));
                Assert.Equal("Problem persists", variables.TWSResMgr.GetString("PROBLEM_PERSISTS"));
                // A folder without AppConfig.xml makes the start return false instead of throwing.
                Assert.False(clsMain.SetApplicationValues(Path.Combine(dir, "none")));
            }
            finally
            {
                clsMain.gobjclsVariable.ApplicationLogDirectory = logs;
                Directory.Delete(dir, true);
                if (Directory.Exists(user)) Directory.Delete(user, true);
            }
        }

        // The colour on the screen at the middle of a control's window: what is on top there.
        internal static int ColourOnTopOf(Control control)
        {
            // One screen pixel is copied at the control's centre, converted to screen coordinates,
            // so the result is whatever window is topmost there.
            using (Bitmap screen = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(control.PointToScreen(new Point(control.Width / 2, control.Height / 2)), Point.Empty, new Size(1, 1));
                return screen.GetPixel(0, 0).ToArgb();
            }
        }

        // A window as large as the given one, over it, in one colour.
        internal static Form Cover(Form form)
        {
            // The cover is borderless, has the same bounds as the form and is solid magenta, so
            // any magenta pixel at the form's centre means the cover is on top.
            Form cover = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = form.Bounds, BackColor = Color.Magenta, ShowInTaskbar = false };
            cover.Show();
            // Ten rounds of DoEvents with 50 ms sleeps give the cover time to show. The assertion
            // confirms the form really is hidden before a test relies on it.
            for (int i = 0; i < 10; i++, System.Threading.Thread.Sleep(50)) Application.DoEvents();
            Assert.Equal(Color.Magenta.ToArgb(), ColourOnTopOf(form));
            return cover;
        }

        [Fact]
        public void AScreenIsBroughtToTheFrontThroughWin32Helper()
        {
            WithTheLogon(60, 60, screen =>
            {
                using (Form cover = Cover(screen))
                {
                    // The helper must report success, and after pumping, the centre pixel is no
                    // longer magenta, so the logon window came above the cover.
                    Assert.True(clsUICommon.Win32Helper.SetForegroundWindow(screen.Handle));
                    for (int i = 0; i < 10; i++, System.Threading.Thread.Sleep(50)) Application.DoEvents();
                    Assert.NotEqual(Color.Magenta.ToArgb(), ColourOnTopOf(screen));
                }
            });
        }

        // The logon window, after the start has taken the settings that ship beside the program.
        static void WithTheLogon(int x, int y, Action<frmLogon> check)
        {
            // The user folder is deleted in finally only if it did not exist before this call, so
            // folders from earlier use are kept.
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DTWS035000");
            bool existed = Directory.Exists(user);
            string logs = clsMain.gobjclsVariable.ApplicationLogDirectory;
            try
            {
                // The settings are the ones shipped beside the test binary.
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                using (frmLogon logon = new frmLogon(x, y))
                {
                    logon.Show();
                    Application.DoEvents();
                    check(logon);
                }
            }
            finally
            {
                // the closed logon's handlers go, or a later test's re-logon timer shows its "No Connection" box on a pool thread
                Part011_Logon_Tests.Unsubscribe();
                clsMain.gobjclsVariable.ApplicationLogDirectory = logs;
                if (!existed && Directory.Exists(user)) Directory.Delete(user, true);
            }
        }

        [Fact]
        public void StartWithTheShippedSettingsShowsTheLogonWithItsVersionAndExchanges()
        {
            WithTheLogon(40, 30, logon =>
            {
                // The two constructor numbers become the window's location.
                Assert.Equal(new Point(40, 30), logon.Location);
                Assert.Equal("Version : 3.5.0", logon.Controls.Find("lblVersionNo", true)[0].Text);
                Assert.True(((CheckBox)logon.Controls.Find("chkNSEEq", true)[0]).Checked);
                Assert.True(clsVariables.gblnNSEDrv && clsVariables.gblnBSE && !clsVariables.gblnBSEDrv);
            });
        }
    }

    // An offer to buy application modified from the offer book, through the main window's socket layer logged on to the
    // stand-in (as Part011_Orders_Tests does): the book row's DP is the depository's code, which the modify window takes
    // (it lists no DP for a name, and its Submit then says "DP Details are not available for this client").
    [Collection("Part011")]
    public class Part011_OfferModify_Tests : IDisposable
    {
        /// <summary>
        /// One set of flags reaches the public, private, instance and static members the tests call
        /// through reflection.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        // One window a thread: xunit runs the tests on pool threads, and the window's Invoke waits for the thread that made it.
        [ThreadStatic]
        static frmMDI mdi;
        /// <summary>
        /// Field initialisers run once per test because xunit builds a new instance for each one.
        /// The saved values are put back in Dispose.
        /// </summary>
        readonly StandIn standIn = new StandIn();
        readonly clsSocketLayer layer = new clsSocketLayer();
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
        readonly Dictionary<string, string> otherDps = clsVariables.DP_Name_Colcn;
        readonly DateTime cmDate = clsBALCommon.gobjclsLogin.CurrentCmDate;

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time. Two GetDirectoryName
        /// steps climb from the tests folder to the repository root, for example repo/tests/X.cs
        /// gives repo.
        /// </summary>
        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_OfferModify_Tests()
        {
            // Each pool thread builds its main window once and keeps it, since the window must be
            // used on the thread that made it.
            if (mdi == null)
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                mdi = new frmMDI();
            }
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            string dir = Path.Combine(Path.GetTempPath(), "p011m" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The database scripts are copied into a fresh temporary folder, so a new
            // ClientDB_1001.db is built there from TWS_DB.sql without touching the repository.
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            // The logon's masters (the stand-in's files, their closing line dropped, as the download leaves them).
            foreach (string master in new[] { "ClientMaster|CLIENT_MASTER", "StockExchMaster|STOCK_EXCH_MASTER", "OfbSecurityMaster|OFB_SECURITY_MASTER", "DpMaster|DP_MASTER" })
            {
                // The last line of each master file is dropped before it is saved to the table
                // named after the pipe.
                string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", master.Split('|')[0] + ".txt"));
                File.WriteAllLines(Path.Combine(dir, master.Split('|')[0] + ".txt"), lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, master.Split('|')[0] + ".txt"), master.Split('|')[1]);
            }
            // The client master and DP name collection are reloaded from the new database;
            // otherDps keeps the old collection for Dispose.
            clsLogin.GetClientMaster();
            clsBALCommon.gobjclsFunction.Refresh_DP_Name_Collection();
            clsBALCommon.gobjclsLogin.CurrentCmDate = new DateTime(2026, 12, 15); // within the offer's days
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            v.LoginEncryptPassword = Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gstrUserType = "T";
            clsVariables.gstrEntityID = "1001";
            clsVariables.gblnNSE = true;
            // An existing dictionary is kept; one is created only when none is set yet.
            clsVariables.loginParameters = clsVariables.loginParameters ?? new Dictionary<string, clsVariables.LoginParameters>();
            // Buy-back order responses go to the main window's handler, as in the program; Dispose
            // removes this subscription.
            layer.TC_INT_BUYBACK_ORDER_RESP_RespReceived += mdi.mobjSocketLayer_OfferQueryResponse;
            byte[] relayReply = null;
            layer.TC_INT_LOGON_RSP += bytes => relayReply = bytes;
            // The relay logon is sent to the local server's relay port, and the pump waits for its
            // logon reply.
            layer.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
            Pump(() => relayReply != null);
            // The window's layer only once it is connected: the program's relay re-logon timer (a main window's load starts it)
            // connects the layer of each loaded window on the window's thread, in the pump above, and drops a connection in progress.
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
        }

        public void Dispose()
        {
            // Only forms opened during this test are closed; the cached main window and forms open
            // before the test stay.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != mdi && !otherForms.Contains(f)).ToList()) form.Close();
            layer.TC_INT_BUYBACK_ORDER_RESP_RespReceived -= mdi.mobjSocketLayer_OfferQueryResponse;
            mdi.gobjfrmOfferToBuyOrderEntry = null;
            mdi.gobjfrmOfferToBuyQuery = null;
            mdi.gobjfrmOfferToBuyOrderBook = null;
            clsVariables.isOTBBookLoaded = clsVariables.isOTBQueryLoaded = false;
            // The relay is disconnected before the server it talks to is disposed.
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            clsBALCommon.gobjclsLogin.CurrentCmDate = cmDate;
            clsVariables.DP_Name_Colcn = otherDps;
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
        }

        /// <summary>
        /// Up to 1000 rounds of DoEvents with 10 ms sleeps, roughly ten seconds, then a final
        /// assertion so a timeout fails the test.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Single throws when a name matches no control or several, which catches a wrong name at
        /// once.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// OnClick is protected; invoking it raises the button's Click handlers directly.
        /// </summary>
        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        [Fact]
        public void AnOfferApplicationModifiedFromTheBookKeepsItsDematAccount()
        {
            // Otb Place Order: the offer, the client (its DP accounts come from the server), the quantity, sent.
            mdi.GetType().GetMethod("mnuOtbPlaceOrder_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            frmOfferToBuyOrderEntry entry = mdi.gobjfrmOfferToBuyOrderEntry;
            // Proceed chooses the offer, then the client id makes the window ask the server for
            // the client's DP accounts.
            Click(Find<Button>(entry, "btnProceed"));
            Find<TextBox>(entry, "txtClientId").Text = "C001";
            ComboBox dp = Find<ComboBox>(entry, "cboDPDetails");
            // The combo fills only when the server's reply arrives, so it is pumped for.
            Pump(() => dp.Items.Count > 0);
            Assert.Equal("NSDL HDFC DP-10001234", dp.Text);
            Find<TextBox>(entry, "txtOfferQty").Text = "20";
            // SendOfferRequest is private and is invoked directly. The test then waits until the
            // server has recorded exactly one order.
            typeof(frmOfferToBuyOrderEntry).GetMethod("SendOfferRequest", Any).Invoke(entry, null);
            Pump(() => standIn.Server.Orders.Count == 1);
            // Otb Order Book, the application's row, Modify: the window opens on the application, ready to submit.
            mdi.GetType().GetMethod("mnuOtbOrderBook_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            // The book query is filtered on the same client and confirmed, which opens the order
            // book once the query reply comes.
            Find<TextBox>(mdi.gobjfrmOfferToBuyQuery, "txtClient").Text = "C001";
            Click(Find<Button>(mdi.gobjfrmOfferToBuyQuery, "btnoK"));
            Pump(() => mdi.gobjfrmOfferToBuyOrderBook != null && mdi.gobjfrmOfferToBuyOrderBook.Visible);
            // Row 0 is selected so Modify acts on the application just placed.
            mdi.gobjfrmOfferToBuyOrderBook.fpSprOTBBook_Sheet1.SetActiveCell(0, 0);
            Click(Find<Button>(mdi.gobjfrmOfferToBuyOrderBook, "btnModify"));
            // Modify opens a new entry window and replaces the stored reference, so the wait
            // compares against the first window.
            Pump(() => mdi.gobjfrmOfferToBuyOrderEntry != null && mdi.gobjfrmOfferToBuyOrderEntry != entry);
            entry = mdi.gobjfrmOfferToBuyOrderEntry;
            // The DP combo must show the depository code and account from the book row, not an
            // empty choice.
            Assert.Equal("IN300001-10001234", Find<ComboBox>(entry, "cboDPDetails").Text);
            Find<TextBox>(entry, "txtOfferQty").Text = "30";
            // InitialValidations must pass with the new quantity; if it fails, the window's error
            // label becomes the assertion message.
            Assert.True((bool)typeof(frmOfferToBuyOrderEntry).GetMethod("InitialValidations", Any).Invoke(entry, null), Find<Label>(entry, "lblError").Text);
        }
    }
}
