/*
 * Opens the main window's access and utility screens the way its menu handlers do, and checks what
 * each screen shows, stores and sends. WithTheMainWindow builds a main window around each test and
 * clears the shared statics afterwards; Call and Handler invoke private handlers by reflection,
 * Find looks up controls by name, and Modal drives a modal dialog from a timer inside that
 * dialog's own message loop. WithTheOrderServer connects the window's socket layer to a loopback
 * listener and gives the test a reader that returns each request the program sends, while
 * WithTheStandIn logs on to a StandIn relay with masters loaded into a temporary SQLite database.
 * The tests save the static settings they change in locals and put them back in finally blocks,
 * since every test shares them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The access and utility screens of 011, each opened as the main window opens it.
    [Collection("Part011")]
    public class Part011_AccessUtilityForms_Tests
    {
        // The main window as the start builds it (its Load, the logon's work, does not run), in a
        // per-user folder that is removed again when the test made it.
        static void WithTheMainWindow(Action<frmMDI> check)
        {
            // The per-user folder that building the window may create; it is removed afterwards
            // only if it did not exist before this call, so a folder that was already there
            // survives.
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DTWS035000");
            bool existed = Directory.Exists(user);
            // SetApplicationValues sets the log directory, so the previous value is saved here and
            // restored in finally.
            string logs = clsMain.gobjclsVariable.ApplicationLogDirectory;
            try
            {
                // Sets the application paths from the test's bin folder and must succeed before
                // any window is built.
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                using (frmMDI mdi = new frmMDI())
                {
                    // Handlers reach the main window through this static field, so it is set for
                    // the length of check and cleared in finally, even when check throws.
                    clsMain.gobjFrmMdi = mdi;
                    check(mdi);
                }
            }
            finally
            {
                clsMain.gobjFrmMdi = null;
                clsMain.gobjclsVariable.ApplicationLogDirectory = logs;
                if (!existed && Directory.Exists(user)) Directory.Delete(user, true);
            }
        }

        // A handler or opener of the main window by name; a menu handler gets no sender and empty arguments.
        static void Call(frmMDI mdi, string name, params object[] args)
        {
            // Looks up public and private instance methods; an unknown name gives null, and Invoke
            // then throws a NullReferenceException.
            MethodInfo method = typeof(frmMDI).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            // A method with two parameters called with no arguments is treated as an event handler
            // and gets (null, EventArgs.Empty); otherwise args are passed unchanged, so a
            // two-parameter opener must be given both of its arguments.
            method.Invoke(mdi, method.GetParameters().Length == 2 && args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested containers and takes the first match; an absent name throws
            // IndexOutOfRangeException, and the cast throws if the control has another type.
            return (T)form.Controls.Find(name, true)[0];
        }

        // Runs act on a modal window from its own message loop once it is up; what act throws comes
        // out of Modal, after the window has been taken down.
        static void Modal(Func<Form> window, Action<Form> act, Action open)
        {
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the message
            // loop that the modal dialog opened by open runs.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = window();
                // Until the window exists and is visible the tick just returns, and the timer
                // polls again 50 ms later.
                if (form == null || !form.Visible) return;
                // Stopped before act runs, so act is called once and a later tick cannot re-enter
                // while act works the dialog.
                timer.Stop();
                // When act throws, the exception is kept and the form disposed, which ends the
                // modal loop; the exception is rethrown once open returns.
                try { act(form); }
                catch (Exception e) { failure = e; form.Dispose(); }
            };
            timer.Start();
            // Blocks for as long as the modal window is up; if act neither closes the window nor
            // throws, the test hangs here.
            open();
            timer.Dispose();
            if (failure != null) throw failure;
        }

        // The main window's order connection to a server on this machine; the server's end hands
        // back each request the program sends.
        static void WithTheOrderServer(frmMDI mdi, Action<Func<byte[]>> check)
        {
            // The twiddle flag is turned on while the connection is in use and set back to its
            // previous value in finally.
            bool twiddle = ConstantVariables.InteractiveTwiddle;
            // Port 0 lets the system pick a free loopback port; the layer is later told to connect
            // to whichever port was chosen.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // Installed before the socket layer is created and disposed in finally only after the
            // listener has stopped.
            ThreadContext context = ThreadContext.Install();
            try
            {
                ConstantVariables.InteractiveTwiddle = true;
                clsSocketLayer socket = new clsSocketLayer();
                // Replaces the window's private socket layer, so everything the window sends goes
                // to this listener.
                typeof(frmMDI).GetField("mobjSocketLayer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mdi, socket);
                // Connects with an empty byte array as the first argument to the listener's chosen
                // port.
                socket.MatrixOrsProxyConnect(new byte[0], "127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
                // Accepting blocks until the layer connects; the loop then waits up to 100 × 20 ms
                // (2 s) for the layer's own state to report Connected.
                using (TcpClient client = server.AcceptTcpClient())
                {
                    for (int i = 0; i < 100 && socket.mobjMartixSock.State != RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected; i++) System.Threading.Thread.Sleep(20);
                    NetworkStream stream = client.GetStream();
                    // With a 5 s read timeout a request that never arrives makes Read throw
                    // instead of hanging the test.
                    stream.ReadTimeout = 5000;
                    check(() =>
                    {
                        // MsgLength at 4 counts the whole message.
                        byte[] head = new byte[8];
                        // Read may return fewer bytes than asked for, so it loops until all 8
                        // header bytes have arrived.
                        for (int got = 0; got < 8; ) got += stream.Read(head, got, 8 - got);
                        // MsgLength is the big-endian short at offset 4 and counts the header too;
                        // for example bytes 0x00 0x40 give a 64-byte message, of which 56 bytes
                        // follow the header.
                        byte[] message = new byte[IPAddress.NetworkToHostOrder(BitConverter.ToInt16(head, 4))];
                        head.CopyTo(message, 0);
                        // Reads only the bytes after the header, which has already been copied to
                        // the front of the message.
                        for (int got = 8; got < message.Length; ) got += stream.Read(message, got, message.Length - got);
                        return message;
                    });
                    // The layer's socket is closed while the client is still open, before the
                    // listener stops in finally.
                    socket.mobjMartixSock.Close();
                }
            }
            finally
            {
                server.Stop();
                context.Dispose();
                ConstantVariables.InteractiveTwiddle = twiddle;
            }
        }

        static short TransCode(byte[] request)
        {
            // The transcode is the big-endian short at offset 6 of the header, converted to host
            // order before comparing.
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt16(request, 6));
        }

        [Fact]
        public void SystemLockStaysUpUntilTheLoginPasswordIsGivenAndOpensAgainAfterwards()
        {
            WithTheMainWindow(mdi =>
            {
                // The password the lock screen compares with what is typed.
                clsBALCommon.gobjclsVariable.LoginPassword = "pw-7";
                string wrong = null;
                Modal(() => mdi.gobjfrmSysLock, form =>
                {
                    // Close is tried first: the lock window must refuse to close and stay visible.
                    form.Close();
                    Assert.True(form.Visible);
                    Find<TextBox>(form, "txtPassword").Text = "pw-8";
                    Find<Button>(form, "btnUnlock").PerformClick();
                    // The message after a wrong password is kept and compared with the resource
                    // text once the dialog is gone.
                    wrong = Find<Label>(form, "lblErrorMsg").Text;
                    Assert.True(form.Visible);
                    Find<TextBox>(form, "txtPassword").Text = "pw-7";
                    // The correct password closes the dialog, after which the window's reference
                    // to it must be null.
                    Find<Button>(form, "btnUnlock").PerformClick();
                }, () => Call(mdi, "mnuSystemLock_Click"));
                Assert.Equal(clsBALCommon.gobjclsFunction.GetResourceString("frmsysLock_CorrectPwd"), wrong);
                Assert.Null(mdi.gobjfrmSysLock);

                // The toolbar button must open a new lock window, and shown proves the second
                // dialog really came up.
                bool shown = false;
                Modal(() => mdi.gobjfrmSysLock, form =>
                {
                    shown = true;
                    Find<TextBox>(form, "txtPassword").Text = "pw-7";
                    Find<Button>(form, "btnUnlock").PerformClick();
                }, () => Call(mdi, "tsbSysLock_Click"));
                Assert.True(shown);
            });
        }

        [Fact]
        public void FinancialCalculatorGivesTheProfitOfATradeOrTheSellPriceOfAProfitAndOpensAgain()
        {
            WithTheMainWindow(mdi =>
            {
                // Calculate with every box empty runs into the quantity check first.
                Call(mdi, "mnuFinancialCalculator_Click");
                Form form = mdi.gobjfrmFinancialCalculator;
                Func<string, TextBox> box = name => Find<TextBox>(form, "txt" + name);
                Find<Button>(form, "btnCalculate").PerformClick();
                Assert.Equal("Enter the Quantity", Find<Label>(form, "lblErrMsg").Text);

                box("Qty").Text = "100";
                box("BuyPrice").Text = "250";
                box("SellPrice").Text = "262.5";
                // Commission rate 0.5%, stamp duty 0.01% and service tax 18% of the commission, on
                // 100 shares bought at 250 and sold at 262.5.
                box("BuyCommissionRate").Text = box("SellCommissionRate").Text = "0.5";
                box("StampDuty").Text = "0.01";
                box("Servicetax").Text = "18";
                Find<Button>(form, "btnCalculate").PerformClick();
                // 25000 bought with 125 commission, 22.50 service tax and 2.50 stamp duty; 26250 sold
                // less 131.25, 23.63 and 2.63.
                Assert.Equal("25150.00", box("PayableAmount").Text);
                // Receivable is 26250 − 131.25 − 23.625 − 2.625 = 26092.50; profit is 26092.50 −
                // 25150 = 942.50.
                Assert.Equal("26092.50", box("ReceivableAmount").Text);
                Assert.Equal("942.50", box("ProfitLoss").Text);
                // Percentage is profit over payable: 942.50 / 25150 × 100 = 3.7475, shown as 3.75.
                Assert.Equal("3.75", box("Percentage").Text);

                // In this mode the target profit gives the sell price: the receivable must be
                // 25150 + 1000 = 26150, and the charges take 0.5% + 0.09% + 0.01% = 0.6%, so 100 ×
                // price × 0.994 = 26150 and the price is 263.078, shown as 263.08.
                Find<RadioButton>(form, "rdoCalcBuySellPrice").Checked = true;
                box("ProfitLoss").Text = "1000";
                Find<Button>(form, "btnCalculate").PerformClick();
                Assert.Equal("263.08", box("SellPrice").Text);
                Assert.Equal("26150.00", box("ReceivableAmount").Text);

                // Exit clears the window's reference, so the next menu call builds a new
                // calculator, which must be visible.
                Find<Button>(form, "btnExit").PerformClick();
                Assert.Null(mdi.gobjfrmFinancialCalculator);
                Call(mdi, "mnuFinancialCalculator_Click");
                Assert.True(mdi.gobjfrmFinancialCalculator.Visible);
                mdi.gobjfrmFinancialCalculator.Close();
            });
        }

        // SIP Stock List and the Quick SIP templates: their Load turns ShowInTaskbar off (GetFormSettings); with the flag on
        // from the designer Mono recreates the window inside that setter and raises Load again, joining everything twice and
        // leaving a stale first window whose next pointer move throws and ends the program.
        [Fact]
        public void TheSipListAndTheQuickSipTemplatesRunTheirLoadOnce()
        {
            WithTheMainWindow(mdi =>
            {
                // ReadUserThemeSetting replaces the active theme, so the previous one is saved
                // here and restored in finally.
                clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
                typeof(clsLogin).GetMethod("ReadUserThemeSetting", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Invoke(clsBALCommon.gobjclsLogin, new object[] { clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath }); // as the logon reads it
                try
                {
                    // Each form is shown and closed in turn, and its Load handler must have run
                    // exactly once.
                    foreach (Form form in new Form[] { new frmSIPList("ALL", string.Empty), new frmQuickSIPTemplate() })
                    {
                        int loads = 0;
                        form.Load += (s, e) => loads++;
                        form.Show();
                        form.Close();
                        // The form's name is part of both strings so that a failure tells which
                        // form loaded more than once.
                        Assert.Equal(form.Name + " 1", form.Name + " " + loads);
                    }
                }
                finally
                {
                    clsBALCommon.gobjclsVariable.ActiveTheme = theme;
                }
            });
        }

        [Fact]
        public void ViewLimitsOffersTheAvailableStockOnlyForAClient()
        {
            WithTheMainWindow(mdi =>
            {
                Call(mdi, "mnuViewLimits_Click");
                frmViewLimits form = mdi.gobjfrmViewLimits;
                Button stock = Find<Button>(form, "btnAvailStock");
                // With no client id the available-stock button is disabled; a client id with
                // spaces around it enables it, and GetClientID returns it trimmed.
                Assert.False(stock.Enabled);
                Find<TextBox>(form, "txtClientId").Text = " C1 ";
                Assert.True(stock.Enabled);
                Assert.Equal("C1", form.GetClientID());
                // Clearing the client id disables the button again.
                Find<TextBox>(form, "txtClientId").Text = "";
                Assert.False(stock.Enabled);
                form.Close();
                // Closing the window clears the main window's reference to it.
                Assert.Null(mdi.gobjfrmViewLimits);
            });
        }

        [Fact]
        public void SecurityInfoShowsEachSecuritysOwnDatesAndLetsGoOfTheLayerOnEscape()
        {
            WithTheMainWindow(mdi =>
            {
                clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
                Form active = clsBALCommon.gobjclsVariable.ActiveForm;
                string login = clsBALCommon.gobjclsVariable.LoginID;
                clsBALCommon.gobjclsVariable.ActiveForm = mdi; // the main window, which the window is placed beside
                // The login id the request is sent with.
                clsBALCommon.gobjclsVariable.LoginID = "1001";
                typeof(clsLogin).GetMethod("ReadUserThemeSetting", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Invoke(clsBALCommon.gobjclsLogin, new object[] { clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath }); // as the logon reads it
                try
                {
                    WithTheOrderServer(mdi, request =>
                    {
                        // The socket layer WithTheOrderServer put into the window, kept so its
                        // event can be checked after Escape.
                        clsSocketLayer layer = (clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mdi);
                        // the request for a security and its answer; the window is reused for the next one
                        Action<string, double, string> show = (security, netChange, recordDate) =>
                        {
                            // OpenSecInfo sends the info request for the snapshot; the first call
                            // opens the window and later calls reuse the same one.
                            mdi.OpenSecInfo(new RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot { ExchID = "NSE", SecurityName = security, MktType = "NL", InstrumentType = "EQUITY", NetChange = netChange });
                            Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_SEC_INFO_REQ, TransCode(request()));
                            // An all-zero response of the struct's marshalled size, whose security
                            // id and record date are padded with spaces to their fixed widths of
                            // 30 and 11.
                            INT_SECINFO_RESP answer = StructureFactory<INT_SECINFO_RESP>.GetStructure(new byte[Marshal.SizeOf(typeof(INT_SECINFO_RESP))]);
                            answer.SecurityId = security.PadRight(30).ToCharArray();
                            answer.RecordDate = recordDate.PadRight(11).ToCharArray();
                            // The response is twiddled to wire order, serialised and passed
                            // straight to the window's private handler, as if the layer had
                            // received it.
                            typeof(frmSecInfo).GetMethod("mobjSocketLayer_TC_INT_EQU_SEC_INFO_RESP_Received", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi.gobjfrmSecInfo, new object[] { clsBALCommon.RawSerialize(answer.Twiddle()) });
                        };
                        show("ACME", 12.5, "15-Dec-2026");
                        // The net change is shown from the snapshot passed in and the record date
                        // from the answer, with its dashes replaced by spaces.
                        Assert.Equal("12.5|15 Dec 2026", Find<Label>(mdi.gobjfrmSecInfo, "lblNetChangeValue").Text + "|" + Find<Label>(mdi.gobjfrmSecInfo, "lblRDValue").Text);
                        show("BOLT", 0, "");
                        // A zero net change and an empty record date are both shown as ---.
                        Assert.Equal("---|---", Find<Label>(mdi.gobjfrmSecInfo, "lblNetChangeValue").Text + "|" + Find<Label>(mdi.gobjfrmSecInfo, "lblRDValue").Text);
                        // Escape must unhook the window's handler, so afterwards the layer's
                        // private event field holds no delegate.
                        typeof(frmSecInfo).GetMethod("frmSecInfo_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi.gobjfrmSecInfo, new object[] { null, new KeyEventArgs(Keys.Escape) });
                        Assert.Null(typeof(clsSocketLayer).GetField("TC_INT_EQU_SEC_INFO_RESP_Received", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(layer));
                    });
                }
                finally
                {
                    clsBALCommon.gobjclsVariable.ActiveTheme = theme;
                    clsBALCommon.gobjclsVariable.ActiveForm = active;
                    clsBALCommon.gobjclsVariable.LoginID = login;
                }
            });
        }

        [Fact]
        public void CustodianListOpensForTheChosenExchangeAndInstrument()
        {
            WithTheMainWindow(mdi =>
            {
                // The instrument master is a shared static, so it is saved and restored in
                // finally.
                DataTable instruments = clsVariables.gdtInstrmstr;
                clsVariables.gblnNSE = clsVariables.gblnBSE = true;
                clsVariables.gdtInstrmstr = new DataTable();
                clsVariables.gdtInstrmstr.Columns.Add("INS_EXCH_ID");
                clsVariables.gdtInstrmstr.Columns.Add("INS_INSTRUMENT_ID");
                clsVariables.gdtInstrmstr.Columns.Add("INS_INSTRUMENT_KEY");
                // Two instruments keyed by exchange: BSE has only EQUITY, so picking BSE offers
                // ALL and EQUITY as segments.
                clsVariables.gdtInstrmstr.Rows.Add("NSE", "FUTIDX", "2");
                clsVariables.gdtInstrmstr.Rows.Add("BSE", "EQUITY", "1");
                try
                {
                    Call(mdi, "mnuCustodianList_Click");
                    Form form = mdi.gobjfrmSegmentSelection;
                    ComboBox exchange = Find<ComboBox>(form, "cboExch");
                    exchange.SelectedIndex = exchange.FindStringExact("BSE");
                    ComboBox segment = Find<ComboBox>(form, "cboSegment");
                    Assert.Equal(new[] { "ALL", "EQUITY" }, segment.Items.Cast<object>().Select(segment.GetItemText).ToArray());
                    // Index 1 is EQUITY, the entry after ALL.
                    segment.SelectedIndex = 1;
                    Find<Button>(form, "btnOk").PerformClick();

                    // OK closes the selection window and opens the custodian list with the chosen
                    // exchange and instrument.
                    Assert.Null(mdi.gobjfrmSegmentSelection);
                    Assert.Equal("BSE", mdi.gobjfrmCustodianList.Exchange);
                    Assert.Equal("EQUITY", mdi.gobjfrmCustodianList.InstrumentType);
                    mdi.gobjfrmCustodianList.Close();
                    // After the list is closed the menu opens the selection window again, and
                    // Cancel clears its reference.
                    Call(mdi, "mnuCustodianList_Click");
                    Assert.True(mdi.gobjfrmSegmentSelection.Visible);
                    Find<Button>(mdi.gobjfrmSegmentSelection, "btnCancel").PerformClick();
                    Assert.Null(mdi.gobjfrmSegmentSelection);
                }
                finally
                {
                    clsVariables.gdtInstrmstr = instruments;
                }
            });
        }

        [Fact]
        public void RenameScreenRetitlesTheActiveMarketWatchAndItsKeyButNotOntoAnother()
        {
            WithTheMainWindow(mdi =>
            {
                // The window up without its Load, with two market watches.
                mdi.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), mdi, "frmMDI_Load");
                mdi.Show();
                var watches = clsBALCommon.gobjclsVariable.gobjMarketWatchCollection;
                Form first = new Form { Text = "Watch A", MdiParent = mdi }, second = new Form { Text = "Watch B", MdiParent = mdi };
                try
                {
                    foreach (Form watch in new[] { first, second })
                    {
                        watch.Show();
                        // Each watch is registered under its caption, the key that the rename
                        // screen must keep in step with the caption.
                        watches.Add(watch.Text, watch);
                    }
                    second.Activate();
                    // DoEvents lets the activation take effect so that the second watch is the
                    // active child when the rename screen opens.
                    Application.DoEvents();

                    Call(mdi, "mnuRenameScreen_Click");
                    Form form = mdi.gobjfrmCaption;
                    Assert.Equal("Watch B", Find<TextBox>(form, "txtCaption").Text);
                    // A caption another watch already has is refused with a message, and the first
                    // watch keeps its key.
                    Find<TextBox>(form, "txtCaption").Text = "Watch A";
                    Find<Button>(form, "btnOk").PerformClick();
                    Assert.NotEqual("", Find<Label>(form, "lblErrorMsg").Text);
                    Assert.Same(first, watches["Watch A"]);

                    // The trailing space is trimmed; the active watch and its key both move to
                    // Banks and the old key is removed.
                    Find<TextBox>(form, "txtCaption").Text = "Banks ";
                    Find<Button>(form, "btnOk").PerformClick();
                    Assert.Equal("Banks", second.Text);
                    Assert.Same(second, watches["Banks"]);
                    Assert.False(watches.ContainsKey("Watch B"));
                    Assert.Null(mdi.gobjfrmCaption);
                }
                finally
                {
                    // The watch collection is shared between tests, so it is emptied even when an
                    // assert fails.
                    watches.Clear();
                }
            });
        }

        // Delete Market Watch chosen while no window is open asks nothing and deletes nothing (it threw, unhandled).
        [Fact]
        public void DeleteMarketWatchWithNoWindowOpenDoesNothing()
        {
            WithTheMainWindow(mdi =>
            {
                mdi.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), mdi, "frmMDI_Load");
                mdi.Show();
                // No child window is active; the test passes if the menu handler returns without
                // throwing.
                Assert.Null(mdi.ActiveMdiChild);
                Call(mdi, "mnuDeleteMarketWatch_Click");
            });
        }

        // Exit (SaveOpenMktWatch) keeps the market watches open then in the user's TWS/OpenMktWatches/<user>/, whence the next
        // logon reopens them (ReloadMktWatch, as the main window's load does in the BCAST modes).
        [Fact]
        public void AWatchOpenAtExitIsKeptInTheUsersFolderAndComesBackAtTheNextLogon()
        {
            WithTheMainWindow(mdi =>
            {
                mdi.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), mdi, "frmMDI_Load");
                mdi.Show();
                clsVariables v = clsBALCommon.gobjclsVariable;
                var watches = v.gobjMarketWatchCollection;
                // Where SaveOpenMktWatch is expected to write this watch: the user's folder, with
                // the watch's caption as the file name.
                string id = v.LoginID, saved = Path.Combine(v.DefaultDirectory, "TWS", "OpenMktWatches", "1001", "mywatch.xml");
                bool loaded = clsVariables.gbMarketWatchLoaded, streamer = clsVariables.gbStreamerResponse;
                v.LoginID = "1001";
                v.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" }; // the watch's menus take its colour
                // Shown as a child of the main window and added to the watch collection below,
                // since the save goes through the open watches.
                frmMarketWatch watch = new frmMarketWatch(null, string.Empty) { Text = "mywatch", MdiParent = mdi };
                try
                {
                    watch.Show();
                    watches.Add(watch.Text, watch);
                    // SaveOpenMktWatch must write the file for the open watch before it is
                    // disposed.
                    Call(mdi, "SaveOpenMktWatch");
                    Assert.True(File.Exists(saved));
                    watch.Dispose();
                    // Both flags are set so that ReloadMktWatch runs as after a logon; it must
                    // open a new watch with the same caption from the saved file.
                    clsVariables.gbMarketWatchLoaded = clsVariables.gbStreamerResponse = true;
                    Call(mdi, "ReloadMktWatch");
                    Assert.Contains(mdi.MdiChildren, f => f is frmMarketWatch && f != watch && f.Text == "mywatch");
                }
                finally
                {
                    // Closes every child the reload opened, empties the shared collection and
                    // removes the saved file so that later tests start clean.
                    foreach (Form form in mdi.MdiChildren) form.Close();
                    watches.Clear();
                    File.Delete(saved);
                    v.LoginID = id;
                    clsVariables.gbMarketWatchLoaded = loaded;
                    clsVariables.gbStreamerResponse = streamer;
                }
            });
        }

        [Fact]
        public void ChangeLogShowsTheTextOfTheFileBesideTheProgramOrThatItIsNotFound()
        {
            WithTheMainWindow(mdi =>
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChangeLog.htm");
                // HTML with a heading, a list item and an entity: the window must show the text of
                // each block on its own line, with &amp; turned into &.
                File.WriteAllText(file, "<html><body><h2>Version 3.5</h2><ul><li>Rates &amp; charges</li></ul></body></html>");
                try
                {
                    Call(mdi, "mnuChangeLog_Click");
                    Assert.Equal("Version 3.5" + Environment.NewLine + "Rates & charges", Find<TextBox>(mdi.gobjfrmChangeLog, "txtChangeLog").Text);
                    mdi.gobjfrmChangeLog.Close();
                    Assert.Null(mdi.gobjfrmChangeLog);
                }
                finally
                {
                    File.Delete(file);
                }
                // Once the file is deleted the window shows the expected path followed by not
                // found.
                Call(mdi, "mnuChangeLog_Click");
                Assert.Equal(file + " not found.", Find<TextBox>(mdi.gobjfrmChangeLog, "txtChangeLog").Text);
                mdi.gobjfrmChangeLog.Close();
            });
        }

        [Fact]
        public void MarketStatusListsTheBookTypesAndGetStatusStoresAndShowsTheServersAnswer()
        {
            WithTheMainWindow(mdi =>
            {
                clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
                // The SQL scripts are copied into a new folder, and the manager builds a new
                // database there from TWS_DB.sql, leaving the shared database alone.
                string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mktstatus" + Path.GetRandomFileName())).FullName;
                foreach (string script in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.sql"))
                    File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
                clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U7.db"), "", Path.Combine(dir, "TWS_DB.sql"));
                try
                {
                    clsVariables.gblnNSE = true;
                    clsBALCommon.gobjclsVariable.LoginID = "7";
                    object[] none = null;
                    // One book type per segment: the equity row has status '0' and the derivatives
                    // row '1', which the list shows as PreOpen and Open.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("", "insert into EQUITY_BOOK_TYPE_MASTER values ('RL','NSE','NL','0')", ref none);
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("", "insert into DRV_BOOK_TYPE_MASTER values ('RL','NSE','NL','1')", ref none);
                    Call(mdi, "mnuUpdateMktStatus_Click");
                    Form form = mdi.gobjfrmMarketStatus;
                    ListView list = Find<ListView>(form, "lvStatus");
                    Func<int, string> row = i => string.Join(" ", new[] { 0, 1, 2, 3 }.Select(c => list.Items[i].SubItems[c].Text));
                    // Before any answer, the list shows both segments from the database.
                    Assert.Equal(new[] { "NSE EQUITY NL PreOpen", "NSE DERIVATIVE NL Open" }, new[] { row(0), row(1) });

                    WithTheOrderServer(mdi, request =>
                    {
                        // Get Status sends its request through the order connection, read back
                        // here by its transcode.
                        Find<Button>(form, "btnGetStatus").PerformClick();
                        Assert.Equal(-20125, TransCode(request()));
                    });
                    // The answer: NSE equity's NL market open.
                    INT_EXCH_MARKET_STATUS_RESP answer = new INT_EXCH_MARKET_STATUS_RESP { iNoOfPackets = 1, sSUB_EXCH_SCA_MARKET_STATUS_RESP = new SUB_EXCH_SCA_MARKET_STATUS_RESP[11] };
                    // Every array is filled to the length the struct's layout expects, 11 exchange
                    // entries with 6 market types each, so that RawSerialize can marshal it.
                    for (int i = 0; i < 11; i++) answer.sSUB_EXCH_SCA_MARKET_STATUS_RESP[i].sSUB_SCA_MKT_TYPE = new SUB_SCA_MKT_TYPE[6];
                    // Ids are char arrays padded with NUL; segment 'E' is equity.
                    answer.sSUB_EXCH_SCA_MARKET_STATUS_RESP[0].c_aExchid = "NSE\0\0\0".ToCharArray();
                    answer.sSUB_EXCH_SCA_MARKET_STATUS_RESP[0].c_Segment = 'E';
                    answer.sSUB_EXCH_SCA_MARKET_STATUS_RESP[0].sSUB_SCA_MKT_TYPE[0].c_aMktType = "NL\0\0\0".ToCharArray();
                    // Market status 1 turns the equity row from PreOpen into Open.
                    answer.sSUB_EXCH_SCA_MARKET_STATUS_RESP[0].sSUB_SCA_MKT_TYPE[0].iMktStatus = 1;
                    Call(mdi, "mobjSocketLayer_TC_INT_EXCH_MARKET_STATUS_RESP", clsBALCommon.RawSerialize(answer));
                    Assert.Equal("NSE EQUITY NL Open", row(0));

                    // Choosing DERIVATIVE filters the list down to that segment's single row.
                    Find<ComboBox>(form, "cboSegment").SelectedItem = "DERIVATIVE";
                    Assert.Equal("NSE DERIVATIVE NL Open", row(0));
                    Assert.Equal(1, list.Items.Count);
                    // Exit clears the main window's reference to the status window.
                    Find<Button>(form, "btnExit").PerformClick();
                    Assert.Null(mdi.gobjfrmMarketStatus);
                }
                finally
                {
                    clsBALCommon.gobjSqlLiteDB = database;
                }
            });
        }

        [Fact]
        public void UnreadMessagesListsTheMessagesKeptAndOpensAgainOnceClosed()
        {
            WithTheMainWindow(mdi =>
            {
                // Messages are kept in a shared collection, so the newest one is checked as the
                // last item of the list.
                clsBALCommon.gobjclsUnreadMessages.AddToUnreadMessages("09:15 NSE market open");
                mdi.ShowUnreadMessages(frmMDI.EnumLoadUnload.Load);
                ListBox list = Find<ListBox>(mdi.gobjfrmUnreadMessages, "lstMessages");
                Assert.Equal("09:15 NSE market open", list.Items[list.Items.Count - 1]);
                mdi.gobjfrmUnreadMessages.Close();
                Assert.Null(mdi.gobjfrmUnreadMessages);

                clsBALCommon.gobjclsUnreadMessages.AddToUnreadMessages("10:30 pre-open ends");
                mdi.ShowUnreadMessages(frmMDI.EnumLoadUnload.Load);
                list = Find<ListBox>(mdi.gobjfrmUnreadMessages, "lstMessages");
                // The reopened window lists every kept message, as many as UnreadMessagesCount,
                // with the newest last.
                Assert.Equal(clsBALCommon.gobjclsUnreadMessages.UnreadMessagesCount, list.Items.Count);
                Assert.Equal("10:30 pre-open ends", list.Items[list.Items.Count - 1]);
                // Unload closes the window, leaving no list open for later tests.
                mdi.ShowUnreadMessages(frmMDI.EnumLoadUnload.Unload);
            });
        }

        [Fact]
        public void DateOfBirthIsSentForTheClientAndTheWindowWaitsForTheServersAnswer()
        {
            WithTheMainWindow(mdi =>
            {
                clsBALCommon.gobjclsVariable.LoginID = "7";
                // The client id that the request must carry.
                clsVariables.gstrClientId = "C1";
                byte[] sent = null;
                bool waiting = false;
                // Load_Dob shows the dialog modally; act picks a date, submits, reads the request
                // from the server side, records whether the dialog is still waiting, then feeds it
                // the answer.
                WithTheOrderServer(mdi, request => Modal(() => mdi.gobjfrmDOB, form =>
                {
                    frmDOB dob = (frmDOB)form;
                    dob.dtpDOB.Value = new DateTime(1980, 1, 31);
                    dob.btnSubmit.PerformClick();
                    sent = request();
                    // Still visible with Submit disabled means the dialog is waiting for the
                    // server's answer.
                    waiting = dob.Visible && !dob.btnSubmit.Enabled;
                    // The server's answer: the date is right.
                    INT_DOWNLOAD_ERROR_RESP answer = new INT_DOWNLOAD_ERROR_RESP();
                    // An all-default response is taken as success; it marks the check as done and
                    // closes the dialog.
                    Call(mdi, "mobjSocketLayer_TC_SPEEDEX_DOB_VAL_RESP_Received", clsBALCommon.RawSerialize(answer));
                }, () => Call(mdi, "Load_Dob")));

                Assert.Equal(-7981, TransCode(sent));
                // The client id is padded with spaces to 12 characters at the offset that the
                // struct's layout gives.
                Assert.Equal("C1".PadRight(12), Encoding.ASCII.GetString(sent, Marshal.OffsetOf(typeof(INT_SPEEDEX_DOB_VAL_REQ), "ClientId").ToInt32(), 12));
                // The date is sent as day/month/year with two-digit day and month, padded with
                // spaces to 20 characters.
                Assert.Equal("31/01/1980".PadRight(20), Encoding.ASCII.GetString(sent, Marshal.OffsetOf(typeof(INT_SPEEDEX_DOB_VAL_REQ), "c_aDateOfBirth").ToInt32(), 20));
                Assert.True(waiting);
                Assert.True(clsVariables.gblnSpeedexDOBValDone);
                Assert.Null(mdi.gobjfrmDOB);
            });
        }

        [Fact]
        public void FillDetailsShowsTheFillAndOnlyYesLetsItBeSent()
        {
            WithTheMainWindow(mdi =>
            {
                // An owning fills window without a socket layer; the details window sets its
                // SendFill flag according to the button pressed.
                mdi.gobjfrmManualFills = new frmManualFills(null, new BlotterSnapShot());
                ManualFills fill = new ManualFills { NseQuantityPrevious = 100, NsePricePrevious = 250.5, NseQuantity = 40, NsePrice = 251.25, BseQuantity = 10, BsePrice = 251 };
                string[] shown = null;
                Modal(() => mdi.gobjfrmFillDetails, form =>
                {
                    shown = new[] { "lblPrevFilledQtyNSE", "lblPrevAveragePriceNSE", "lblCurrentFilledQtyBSE", "lblCurrentFilledPriceNSE" }.Select(name => Find<Label>(form, name).Text).ToArray();
                    Find<Button>(form, "btnNo").PerformClick();
                }, () => mdi.OpenFillDetails(fill));
                // Quantities are shown as plain integers and prices with two decimals, so 250.5
                // becomes 250.50.
                Assert.Equal(new[] { "100", "250.50", "10", "251.25" }, shown);
                Assert.False(mdi.gobjfrmManualFills.SendFill);
                Assert.Null(mdi.gobjfrmFillDetails);

                // Yes is the only button that sets SendFill.
                Modal(() => mdi.gobjfrmFillDetails, form => Find<Button>(form, "btnYes").PerformClick(), () => mdi.OpenFillDetails(fill));
                Assert.True(mdi.gobjfrmManualFills.SendFill);
                mdi.gobjfrmManualFills.Dispose();
            });
        }

        // Manual Fills on a BSE future of lot 500 (in a database of its own): a BSE quantity of 300 is refused as no multiple
        // of the lot, as on NSE.
        [Fact]
        public void ManualFillsRefusesABseQuantityThatIsNoMultipleOfTheLot()
        {
            WithTheMainWindow(mdi =>
            {
                clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
                string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fills" + Path.GetRandomFileName())).FullName;
                foreach (string script in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.sql"))
                    File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
                clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_F40.db"), "", Path.Combine(dir, "TWS_DB.sql"));
                try
                {
                    // A BSE future with a lot of 500; 300 is not a multiple of 500, so the fill is
                    // refused.
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SEM_EXM_EXCH_ID, MKT_LOT) values ('BFUT', 'FUTSTK', 'BSE', 500)");
                    using (frmManualFills form = new frmManualFills(new clsSocketLayer(), new BlotterSnapShot { Exchange = "BSE", InstrumentType = "FUTSTK", SecurityId = "BFUT" }))
                    {
                        form.Show();
                        Find<TextBox>(form, "txtBSEQuantity").Text = "300";
                        Find<TextBox>(form, "txtBSEPrice").Text = "2400";
                        Find<Button>(form, "btnFills").PerformClick();
                        Assert.Equal("Quantity Not a multiple of lot size", Find<Label>(form, "lblErrMsg").Text);
                    }
                }
                finally
                {
                    clsBALCommon.gobjSqlLiteDB = database;
                    // An IOException while deleting the folder is ignored and the folder is left
                    // behind.
                    try { Directory.Delete(dir, true); } catch (IOException) { }
                }
            });
        }

        [Fact]
        public void OptionCalculatorShowsTheGreeksAndTheImpliedVolatilityOfAPremium()
        {
            WithTheMainWindow(mdi =>
            {
                Call(mdi, "mnuOptionCalculator_Click");
                Form form = mdi.gobjfrmOptionCalculator;
                Find<TextBox>(form, "txtSpot").Text = Find<TextBox>(form, "txtStrike").Text = "100";
                Find<TextBox>(form, "txtVolatility").Text = "20";
                Find<TextBox>(form, "txtRate").Text = "6";
                Find<DateTimePicker>(form, "dtpExpDate").Value = DateTime.Today.AddDays(365);
                Find<TextBox>(form, "txtPremium").Text = "12.5";
                // Gamma = n(0.4) / (100 × 0.2) = 0.3683 / 20 = 0.0184; Vega = 100 × n(0.4) / 100 =
                // 0.3683; Rho = 100 × e^−0.06 × N(0.2) / 100 = 0.9418 × 0.5793 = 0.5455; Theta =
                // (−100 × 0.3683 × 0.2 / 2 − 6 × 0.9418 × 0.5793) / 365 = −0.0191 per day.
                Find<Button>(form, "btnCalculate").PerformClick();
                // A year at the money: d1 = 0.4, d2 = 0.2.
                Assert.Equal(new[] { "0.6554", "0.0184", "-0.0191", "0.3683", "0.5455", "24.07" },
                    new[] { "Delta", "Gamma", "Theta", "Vega", "Rho", "ImpVol" }.Select(name => Find<TextBox>(form, "txt" + name).Text).ToArray());

                // A put's delta is N(d1) − 1 = 0.6554 − 1 = −0.3446.
                Find<ComboBox>(form, "cboOption").SelectedItem = "PE";
                // More than any volatility gives.
                Find<TextBox>(form, "txtPremium").Text = "200";
                Find<Button>(form, "btnCalculate").PerformClick();
                Assert.Equal("-0.3446", Find<TextBox>(form, "txtDelta").Text);
                // No volatility gives a put with a strike of 100 a premium of 200, so the implied
                // volatility box is left empty.
                Assert.Equal("", Find<TextBox>(form, "txtImpVol").Text);
                form.Close();
                // Closing the window clears the main window's reference.
                Assert.Null(mdi.gobjfrmOptionCalculator);
            });
        }

        [Fact]
        public void PutCallParityOpensAgainAfterItsWindowIsClosed()
        {
            WithTheMainWindow(mdi =>
            {
                Call(mdi, "OpenPutCallParity");
                Form first = mdi.gobjfrmPutCallParity;
                first.Close();
                Assert.Null(mdi.gobjfrmPutCallParity);
                Call(mdi, "OpenPutCallParity");
                // A new window must be built after the first one was closed, and it must be
                // visible.
                Assert.NotSame(first, mdi.gobjfrmPutCallParity);
                Assert.True(mdi.gobjfrmPutCallParity.Visible);
                mdi.gobjfrmPutCallParity.Close();
            });
        }

        // Closed otherwise than by its Close button (Alt+F4), the upload window still opens again from its menu.
        [Fact]
        public void UploadLogsOrDbOpensAgainAfterItsWindowIsClosed()
        {
            WithTheMainWindow(mdi =>
            {
                Call(mdi, "mnuUploadOrLogs_Click");
                Form first = mdi.gobjfrmUploadLogsDB;
                // Closed directly rather than through its button; the menu must still build a new
                // window.
                first.Close();
                Call(mdi, "mnuUploadOrLogs_Click");
                Assert.NotSame(first, mdi.gobjfrmUploadLogsDB);
                Assert.True(mdi.gobjfrmUploadLogsDB.Visible);
                mdi.gobjfrmUploadLogsDB.Close();
            });
        }

        [Fact]
        public void ShareProjectionAsksForTheClientThatATraderNames()
        {
            WithTheMainWindow(mdi =>
            {
                // The client id, login id, exchange flag and active form are shared statics, saved
                // here and restored in finally.
                string client = clsVariables.gstrClientId, login = clsBALCommon.gobjclsVariable.LoginID;
                bool nse = clsVariables.gblnNSE;
                Form active = clsBALCommon.gobjclsVariable.ActiveForm;
                try
                {
                    // a trader (user type T) has no client of his own; the window is placed beside the main window
                    clsVariables.gstrClientId = null;
                    clsBALCommon.gobjclsVariable.ActiveForm = mdi;
                    clsVariables.gblnNSE = true;
                    clsBALCommon.gobjclsVariable.LoginID = "1001";
                    WithTheOrderServer(mdi, request =>
                    {
                        Call(mdi, "mnuShareProjection_Click");
                        Form form = mdi.gobjfrmShareProjection;
                        TextBox id = Find<TextBox>(form, "txtClientId");
                        // For a trader with no client of his own the client id box is visible, so
                        // a client can be typed in.
                        Assert.True(id.Visible);
                        id.Text = "C002";
                        Find<Button>(form, "btngo").PerformClick();
                        byte[] sent = request();
                        Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_SHARE_PROJECTION_REQ, TransCode(sent));
                        // The client id lies at the field's offset in the struct layout and is 12
                        // characters wide, padded; it is trimmed before comparing.
                        int at = Marshal.OffsetOf(typeof(INT_SHARE_PROJECTION_REQ), "ClientId").ToInt32();
                        Assert.Equal("C002", Encoding.ASCII.GetString(sent, at, 12).Trim());
                        form.Close();
                    });
                }
                finally
                {
                    clsVariables.gstrClientId = client;
                    clsVariables.gblnNSE = nse;
                    clsBALCommon.gobjclsVariable.LoginID = login;
                    clsBALCommon.gobjclsVariable.ActiveForm = active;
                }
            });
        }
    

        [Fact]
        public void UploadOrderInstructionsSendsTheLinesThatPassAndLogsWhyTheOthersFail()
        {
            WithTheMainWindow(mdi =>
            {
                // Every static the upload reads is saved here and restored in finally, because the
                // masters below replace them.
                clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
                DataTable clients = clsVariables.gdtClientMaster, securities = clsVariables.gdtSEMMaster;
                bool drv = clsVariables.gblnNSEDrv, nse = clsVariables.gblnNSE;
                string login = clsBALCommon.gobjclsVariable.LoginID, user = clsBALCommon.gobjclsLogin.UserId;
                char type = clsBALCommon.gobjclsLogin.UserType;
                Form active = clsBALCommon.gobjclsVariable.ActiveForm;
                string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "oiupload" + Path.GetRandomFileName())).FullName;
                string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
                foreach (string script in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.sql"))
                    File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
                clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U40.db"), "", Path.Combine(dir, "TWS_DB.sql"));
                try
                {
                    // the stand-in's instruments and clients (C002 has an NSE derivatives custodian, C001 none), and its future
                    foreach (string master in new[] { "InstrumentMaster|INSTRUMENT_MASTER", "ClientMaster|CLIENT_MASTER" })
                    {
                        // Lines containing "(end of" are dropped before each master is loaded into
                        // its table.
                        string[] lines = File.ReadAllLines(Path.Combine(ftp, master.Split('|')[0] + ".txt"));
                        File.WriteAllLines(Path.Combine(dir, "master.txt"), lines.Where(l => !l.Contains("(end of")));
                        clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "master.txt"), master.Split('|')[1]);
                    }
                    // Parameters are initialised before the client master is read from the new
                    // database.
                    clsMain.gobjclsFunction.InitializeParameters();
                    clsLogin.GetClientMaster();
                    // its equity securities with their ISINs (an equity line names the ISIN of the NSE series EQ)
                    clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, "EquSecurityMaster.txt"), "SECURITY_EXCH_MAP");
                    object[] future = { "ACME27JANFUT", "FUTSTK", "ACME", "28/01/2027", "NSE", "46387" };
                    // A derivative with a lot of 500 added beside the loaded equities; the SEM
                    // master is read again afterwards so that it includes this row.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("future", "insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, " +
                        "SEM_EXM_EXCH_ID, SEM_EXCH_SECURITY_ID, MKT_LOT) values (@id, @instrument, @symbol, @expiry, 0, 'XX', @exchange, @token, 500)", ref future);
                    clsLogin.GetSemMasterData();
                    clsVariables.gblnNSEDrv = clsVariables.gblnNSE = true;
                    clsBALCommon.gobjclsVariable.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
                    clsBALCommon.gobjclsLogin.UserType = 'T';
                    // the upload window is placed beside the form in front, as the main window is when its menu is used
                    clsBALCommon.gobjclsVariable.ActiveForm = mdi;
                    string file = Path.Combine(dir, "instructions.csv");
                    // A header and five lines, each giving one log line in order: 500 passes, 300
                    // is no multiple of the lot, C001 has no NSE derivatives custodian, 300 by
                    // contract id fails the lot as well, and the equity line named by its ISIN
                    // passes.
                    File.WriteAllLines(file, new[] { "SECURITY ID,SEGMENT,EXPIRY,STRIKE,OPTION TYPE,SECURITY TYPE,BUY SELL,QUANTITY,PRICE,OI TYPE,DEALING INSTRUCTION,CLIENT ID,VWAP TYPE,CARRY FORWARD,EXCHANGE",
                        "ACME,3,28-01-2027,0,,1,1,500,2400,2,buy,C002,1,1,NSE", "ACME,3,28-01-2027,0,,1,1,300,2400,2,not a lot,C002,1,1,NSE", "ACME,3,28-01-2027,0,,1,1,500,2400,2,no custodian,C001,1,1,NSE",
                        "ACME27JANFUT,3,28-01-2027,0,,2,1,300,2400,2,not a lot by id,C002,1,1,NSE", "INE000B01012,1,,0,,1,2,5,800,2,equity,C002,1,1,NSE" });
                    WithTheOrderServer(mdi, request =>
                    {
                        Call(mdi, "mnuUploadOrderInstructions_Click");
                        Form form = mdi.gobjfrmUploadOrders;
                        // the summary box is closed once it is up
                        Modal(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"), box => box.Close(),
                            () => typeof(frmUploadOrders).GetMethod("UploadOrderInstructions", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file }));
                        // The first request is the local instruction for the future; the second
                        // must carry the equity's security name.
                        Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REQ, TransCode(request()));
                        // the equity line goes out with the security its ISIN names
                        Assert.Contains("BOLT", Encoding.ASCII.GetString(request()));
                        form.Close();
                    });
                    // The log is written beside the instructions file, with the same name and a
                    // .log extension.
                    string[] log = File.ReadAllLines(Path.Combine(dir, "instructions.log"));
                    Assert.EndsWith("Upload Successfull", log[0]);
                    Assert.EndsWith("Quantity not proper, ", log[1]);
                    Assert.EndsWith("NSEDRV Custodian not found for Client C001, ", log[2]);
                    // a line naming the contract by its id (security type 2) is held to the contract's lot too
                    Assert.EndsWith("Quantity not proper, ", log[3]);
                    Assert.EndsWith("Upload Successfull", log[4]);
                }
                finally
                {
                    clsBALCommon.gobjSqlLiteDB = database;
                    clsVariables.gdtClientMaster = clients;
                    clsVariables.gdtSEMMaster = securities;
                    clsVariables.gblnNSEDrv = drv;
                    clsVariables.gblnNSE = nse;
                    clsBALCommon.gobjclsVariable.LoginID = login;
                    clsBALCommon.gobjclsLogin.UserId = user;
                    clsBALCommon.gobjclsLogin.UserType = type;
                    clsBALCommon.gobjclsVariable.ActiveForm = active;
                    try { Directory.Delete(dir, true); } catch (IOException) { }
                }
            });
        }

        // The main window logged on to the stand-in's relay as user 1001 (a trader), with the masters of the logon's
        // download in a database of its own; pump runs the window loop until its condition holds.
        static void WithTheStandIn(Action<frmMDI, Action<Func<bool>>> check)
        {
            // Every static the logon and the masters change is saved here and restored in the
            // outer finally, after the relay has been disconnected.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "relay" + Path.GetRandomFileName())).FullName;
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
            System.Data.DataTable clients = clsVariables.gdtClientMaster;
            Form active = clsBALCommon.gobjclsVariable.ActiveForm;
            string login = clsBALCommon.gobjclsVariable.LoginID, user = clsBALCommon.gobjclsLogin.UserId, userType = clsVariables.gstrUserType, client = clsVariables.gstrClientId;
            string password = clsBALCommon.gobjclsVariable.LoginEncryptPassword;
            byte[] keys = clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc;
            char type = clsBALCommon.gobjclsLogin.UserType;
            bool nse = clsVariables.gblnNSE;
            // Forms open before the test, kept so that cleanup closes only the ones this test
            // opened.
            Form[] others = Application.OpenForms.Cast<Form>().ToArray();
            string payout = clsVariables.gsPayoutServlet, hold = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows;
            using (StandIn standIn = new StandIn(false, "HttpPort=0"))
            {
                // Made outside WithTheMainWindow so the outer finally can still disconnect it
                // after the window is gone.
                clsSocketLayer layer = new clsSocketLayer();
                try
                {
                    // the servlets' addresses, as the logon reply names them
                    clsVariables.gsPayoutServlet = standIn.Server.Servlet("payout");
                    clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows = standIn.Server.Servlet("hold");
                    WithTheMainWindow(mdi =>
                    {
                        // Reading Handle creates the window's handle before any reply can arrive.
                        IntPtr window = mdi.Handle;
                        clsBALCommon.gobjclsVariable.ActiveForm = mdi;
                        foreach (string script in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.sql"))
                            File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
                        clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
                        foreach (string master in new[] { "ClientMaster|CLIENT_MASTER", "BankMaster|BANK_MASTER", "DpMaster|DP_MASTER" })
                        {
                            string[] lines = File.ReadAllLines(Path.Combine(ftp, master.Split('|')[0] + ".txt"));
                            // The last line of each master file is left out before it is saved
                            // into its table.
                            File.WriteAllLines(Path.Combine(dir, "master.txt"), lines.Take(lines.Length - 1));
                            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "master.txt"), master.Split('|')[1]);
                        }
                        // The client master and the bank names are read back from the new
                        // database.
                        clsLogin.GetClientMaster();
                        clsBALCommon.gobjclsFunction.Refresh_Bank_Name_Collection();
                        clsBALCommon.gobjclsVariable.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
                        clsBALCommon.gobjclsVariable.LoginEncryptPassword = OrderServer.Server.Password("1001", "secret1");
                        clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = new byte[256];
                        clsBALCommon.gobjclsLogin.UserType = 'T';
                        clsVariables.gstrUserType = "T";
                        clsVariables.gblnNSE = true;
                        clsVariables.loginParameters = clsVariables.loginParameters ?? new System.Collections.Generic.Dictionary<string, clsVariables.LoginParameters>();
                        typeof(frmMDI).GetField("mobjSocketLayer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mdi, layer);
                        // the client's bank, DP and UPI details go to the main window's handlers, as its Load joins them
                        foreach (string reply in new[] { "BANK", "DP", "UPI" }.SelectMany(k => new[] { "TC_INT_OWS_CLIENT_" + k + "_DETAILS_RESP_HDR_Received", "TC_INT_OWS_CLIENT_" + k + "_DETAILS_RESP_Received" }))
                        {
                            EventInfo e = typeof(clsSocketLayer).GetEvent(reply);
                            e.AddEventHandler(layer, Delegate.CreateDelegate(e.EventHandlerType, mdi, "mobjSocketLayer_" + reply));
                        }
                        byte[] relayReply = null;
                        // The relay's logon reply sets relayReply, and the pump below waits for
                        // it.
                        layer.TC_INT_LOGON_RSP += bytes => relayReply = bytes;
                        // Connects to the relay with the login request data built from the login
                        // state set above.
                        layer.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
                        Action<Func<bool>> pump = done =>
                        {
                            // Up to 1000 rounds of DoEvents and a 10 ms sleep (about 10 s) so that
                            // work queued to the window's loop runs; fails if done still does not
                            // hold.
                            for (int i = 0; i < 1000 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                            Assert.True(done());
                        };
                        pump(() => relayReply != null);
                        try { check(mdi, pump); }
                        finally
                        {
                            // Closes only the forms this test opened, then pumps the loop briefly
                            // so their closing work finishes inside the main window's lifetime.
                            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != mdi && !others.Contains(f)).ToList()) form.Close();
                            for (int i = 0; i < 50; i++, System.Threading.Thread.Sleep(10)) Application.DoEvents();
                        }
                    });
                }
                finally
                {
                    layer.MatrixOrsRelayDisconnect();
                    clsVariables.gsPayoutServlet = payout;
                    clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows = hold;
                    clsBALCommon.gobjSqlLiteDB = database;
                    clsVariables.gdtClientMaster = clients;
                    clsBALCommon.gobjclsVariable.ActiveForm = active;
                    clsBALCommon.gobjclsVariable.LoginID = login;
                    clsBALCommon.gobjclsVariable.LoginEncryptPassword = password;
                    clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = keys;
                    clsBALCommon.gobjclsLogin.UserId = user;
                    clsBALCommon.gobjclsLogin.UserType = type;
                    clsVariables.gstrUserType = userType;
                    clsVariables.gstrClientId = client;
                    clsVariables.gblnNSE = nse;
                    try { Directory.Delete(dir, true); } catch (IOException) { }
                }
            }
        }

        // The client C001's bank details through the fund transfer window's request, whose wait ends with the details stored.
        static void BankDetails(frmMDI mdi, Action<Func<bool>> pump)
        {
            // Reset first so that the pump below waits for the reply to this request, not for an
            // earlier one.
            clsVariables.gblnOWSCliBankDone = false;
            INT_OWS_CLIENT_BANK_DP_REQ request = new INT_OWS_CLIENT_BANK_DP_REQ();
            // MsgLength is the whole struct's marshalled size; Twiddle below turns the header into
            // wire order before serialising.
            request.IntReqHeader.MsgLength = (short)Marshal.SizeOf(request);
            request.IntReqHeader.InternalTransCode = (int)clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_REQ;
            request.IntReqHeader.UserIdOrLogPktId = 1001;
            request.IntReqHeader.UserTypeOrLogInfoType = "T".ToCharArray();
            request.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
            request.IntReqHeader.Segment = "E".ToCharArray();
            request.ClientId = "C001".PadRight(12).ToCharArray();
            request.Twiddle();
            mdi.SendDataToOrs(clsBALCommon.RawSerialize(request));
            // Pumps until the bank details reply has been handled and stored.
            pump(() => clsVariables.gblnOWSCliBankDone);
        }

        [Fact]
        public void TheClientsBankDetailsFromTheStandInGiveItsEnabledAccountsTheirTransferModeAndAnInstantPayout()
        {
            WithTheStandIn((mdi, pump) =>
            {
                BankDetails(mdi, pump);
                // both accounts enabled, as the screens take them; the second bank's account allows a bank transfer only
                Assert.Equal(2, clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_ACC_NUMBER FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = 'C001' AND EBD_STATUS = 'E'").Rows.Count);
                // The second account's bank allows only bank transfers.
                Assert.Equal(new[] { "Bank Transfer" }, clsFunctions.GetBankTransactionPriv("C001", "", "ICICI BANK", "667788990011"));
                // the first account's bank pays out at once (POA, instant payout, hold)
                Assert.Equal((int)clsFundPayout.payoutType.Instant, new clsFundPayout().validateEligibility("C001", ""));
            });
        }

        [Fact]
        public void CollateralsListTheClientsHoldingsUnderItsLimitStrategy()
        {
            WithTheStandIn((mdi, pump) =>
            {
                Call(mdi, "mnuCollateral_Click");
                Form form = mdi.gobjfrmCollaterals;
                Find<Button>(form, "btnCollaterals").PerformClick();
                // An empty client id is refused before anything is sent.
                Assert.Equal("Client Id cannot be blank", Find<Label>(form, "lblErrorMsg").Text);
                Find<TextBox>(form, "txtClientId").Text = "C001";
                Find<Button>(form, "btnCollaterals").PerformClick();
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsCollDetails").ActiveSheet;
                // The holdings arrive asynchronously, so the pump waits until the third row reads
                // CRUX before the first row is checked.
                pump(() => sheet.Cells[2, 0].Text == "CRUX");
                Assert.Equal("ACME", sheet.Cells[0, 0].Text);
                Assert.Equal("100", sheet.Cells[0, 1].Text);
                // A release of 0 of ACME (some of it releasable) is refused before it is sent.
                Find<Button>(form, "btnCollRelease").PerformClick();
                FarPoint.Win.Spread.SheetView release = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsCollReleaseDetails").ActiveSheet;
                // The release sheet fills asynchronously too; the first row is selected and given
                // a quantity of 0.
                pump(() => release.NonEmptyRowCount > 0);
                release.Cells[0, release.Columns["Selection"].Index].Value = true;
                release.Cells[0, release.Columns["QuantityToRelease"].Index].Text = "0";
                Find<Button>(form, "btnCollReleaseSubmit").PerformClick();
                Assert.Equal("The Quantity to be released cannot be Zero", Find<Label>(form, "lblCollReleaseErrorMsg").Text);
                // UnloadForm disposes the window, and the pump waits until it has.
                mdi.gobjfrmCollaterals.UnloadForm();
                pump(() => form.IsDisposed);
            });
        }

        // A handler of a window by name, with no sender and empty arguments.
        static void Handler(Form form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void PayoutsOfAClientAreRequestedWithinItsMaximumAndListedInItsPayoutBook()
        {
            WithTheStandIn((mdi, pump) =>
            {
                BankDetails(mdi, pump);
                Call(mdi, "mnuRequestPayout_Click");
                Form payout = mdi.gobjfrmFundPayout;
                Find<TextBox>(payout, "txtClientId").Text = "C001";
                Handler(payout, "txtClientId_Leave");
                // The transferable amount the server reports for C001; after payouts of 1000 and
                // 2500 it must read 246500.00.
                Assert.Equal("250000.00", Find<TextBox>(payout, "txtTransferableAmt").Text);
                foreach (string amount in new[] { "1000", "2500" })
                {
                    Find<TextBox>(payout, "txtAmtToTransfer").Text = amount;
                    Handler(payout, "btnSubmit_Click");
                    Assert.Equal("Payout of Rs. " + amount + " requested for client C001", Find<Label>(payout, "lblErrorMessage").Text);
                }
                Assert.Equal("246500.00", Find<TextBox>(payout, "txtTransferableAmt").Text);
                Call(mdi, "mnuPayoutBook_Click");
                Form book = mdi.gobjfrmFundPayoutBook;
                Find<TextBox>(book, "txtClientId").Text = "C001";
                Handler(book, "btnShow_Click");
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpsFundPayoutBook").ActiveSheet;
                // Both requests are listed in the order they were made, so the 2500 request is the
                // second row.
                Assert.Equal(2, sheet.RowCount);
                Assert.Equal("2500", sheet.Cells[1, 1].Text);
                // with no client id the server finds no client
                Find<TextBox>(book, "txtClientId").Text = "";
                Handler(book, "btnShow_Click");
                Assert.Equal("Invalid client id", Find<Label>(book, "lblErrorMessage").Text);
            });
        }

        [Fact]
        public void APayoutBookOfOneRequestListsThatRequest()
        {
            WithTheStandIn((mdi, pump) =>
            {
                BankDetails(mdi, pump);
                Call(mdi, "mnuRequestPayout_Click");
                Form payout = mdi.gobjfrmFundPayout;
                Find<TextBox>(payout, "txtClientId").Text = "C001";
                Handler(payout, "txtClientId_Leave");
                Find<TextBox>(payout, "txtAmtToTransfer").Text = "1000";
                Handler(payout, "btnSubmit_Click");
                Call(mdi, "mnuPayoutBook_Click");
                Form book = mdi.gobjfrmFundPayoutBook;
                Find<TextBox>(book, "txtClientId").Text = "C001";
                Handler(book, "btnShow_Click");
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(book, "fpsFundPayoutBook").ActiveSheet;
                // A book with one request has exactly one row.
                Assert.Equal(1, sheet.RowCount);
                Assert.Equal("1000", sheet.Cells[0, 1].Text);
            });
        }

        [Fact]
        public void TheBankBalanceOfEachAccountOfTheClientComesFromTheServer()
        {
            WithTheStandIn((mdi, pump) =>
            {
                BankDetails(mdi, pump);
                Call(mdi, "mnuGetBankBalance_Click");
                Form form = mdi.gobjfrmGetBankBalance;
                Find<TextBox>(form, "txtClientIDBank").Text = "C001";
                Handler(form, "txtClientIDBank_Leave");
                ComboBox bank = Find<ComboBox>(form, "cboBankName");
                // The bank names arrive from the server, so the pump waits until both of the
                // client's banks are listed.
                pump(() => bank.Items.Count == 2);
                string[] balances = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    bank.SelectedIndex = i;
                    Handler(form, "btnGetBalance_Click");
                    // Each balance is requested for the selected bank and paired with its name.
                    balances[i] = bank.Text + " " + Find<TextBox>(form, "txtAccBalance").Text;
                }
                Assert.Equal(new[] { "HDFC BANK 180000.00", "ICICI BANK 70000.00" }, balances);
            });
        }

        // The main window's Change Password checks the new password's length against the login's limits, which only the
        // logon form's own change set (8 to 15): after a plain logon they were 0 and 0 and refused every password.
        [Fact]
        public void ChangePasswordAfterAPlainLogonTakesANewPasswordOfTheLogonsLength()
        {
            clsLogin login = clsBALCommon.gobjclsLogin;
            clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
            clsChangePassword change = clsBALCommon.gobjclsChangePassword;
            string id = clsBALCommon.gobjclsVariable.LoginID, password = clsBALCommon.gobjclsVariable.LoginPassword;
            string[] typed = { change.OldPassword, change.NewPassword, change.ConfirmPassword };
            string refused = null;
            // Only this test hears the length rule: a window of another test may have left its message box on the event.
            FieldInfo length = typeof(clsChangePassword).GetField("invalidPasswordLengthSent", BindingFlags.NonPublic | BindingFlags.Instance);
            object heard = length.GetValue(change);
            length.SetValue(change, (clsChangePassword.InvalidPassword)(message => refused = message));
            try
            {
                // A new clsLogin carries only what a plain logon leaves, and no database is set
                // during the check.
                clsBALCommon.gobjclsLogin = new clsLogin();
                clsBALCommon.gobjSqlLiteDB = null;
                clsBALCommon.gobjclsVariable.LoginID = "1001";
                clsBALCommon.gobjclsVariable.LoginPassword = change.OldPassword = "secret1";
                change.NewPassword = change.ConfirmPassword = "Newpass9x";
                // 9 characters lie within 8 to 15 and pass; any message recorded becomes the
                // assertion's text.
                Assert.True(change.Formvalidation(), refused);
                // 7 characters are below the minimum of 8, so validation fails and the length
                // delegate receives a message.
                change.NewPassword = change.ConfirmPassword = "Npass9x";
                Assert.False(change.Formvalidation());
                Assert.NotNull(refused);
            }
            finally
            {
                length.SetValue(change, heard);
                clsBALCommon.gobjclsLogin = login;
                clsBALCommon.gobjSqlLiteDB = database;
                clsBALCommon.gobjclsVariable.LoginID = id;
                clsBALCommon.gobjclsVariable.LoginPassword = password;
                change.OldPassword = typed[0];
                change.NewPassword = typed[1];
                change.ConfirmPassword = typed[2];
            }
        }

        // Access > Reconnect Streamer shows in the MULTICAST broadcast mode; its dialog restores the streamer in the mode it
        // reads as Multicast (one mode): the streamer of the logon reply goes back on the re-logon list.
        [Fact]
        public void ReconnectStreamerInTheMulticastModePutsTheStreamerBackOnTheReLogonList()
        {
            WithTheMainWindow(mdi => WithTheOrderServer(mdi, request =>
            {
                // Every static the reconnect changes is saved here and restored in finally.
                clsConstantsEnums.EnumBCastMode mode = clsVariables.RegistryBCastMode;
                var logins = clsVariables.loginParameters;
                string ip = clsVariables.StreamerIP, id = clsBALCommon.gobjclsVariable.LoginID, encrypted = clsBALCommon.gobjclsVariable.LoginEncryptPassword;
                int port = clsVariables.StreamerPort;
                bool again = clsVariables.gbStreamerReconnect, encrypt = clsVariables.gblnEncrypt;
                byte[] keys = clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc;
                try
                {
                    clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.MULTICAST;
                    clsVariables.loginParameters = new System.Collections.Generic.Dictionary<string, clsVariables.LoginParameters>();
                    clsVariables.StreamerIP = "127.0.0.1";
                    // The re-logon list is keyed by the streamer's address written directly before
                    // its port, here the loopback address followed by 9.
                    clsVariables.StreamerPort = 9;
                    clsVariables.gbStreamerReconnect = clsVariables.gblnEncrypt = true;
                    clsBALCommon.gobjclsVariable.LoginID = "1001";
                    clsBALCommon.gobjclsVariable.LoginEncryptPassword = clsBALCommon.gobjclsFunction.EncryptPassword("1001", "secret1");
                    clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = new byte[256];
                    using (frmReconnect form = new frmReconnect((clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mdi), null))
                    {
                        Find<TextBox>(form, "txtPassword").Text = "secret1";
                        // The reconnect handler is called directly with the password typed into
                        // the form.
                        typeof(frmReconnect).GetMethod("btnReconnect_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    }
                    // Stops the auto re-logon timer the reconnect starts before the list is
                    // inspected; it is stopped again in finally in case an assertion fails first.
                    clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                    Assert.Equal(clsConstantsEnums.LoginType.STREAMER, clsVariables.loginParameters["127.0.0.19"].logType);
                }
                finally
                {
                    clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                    clsVariables.RegistryBCastMode = mode;
                    clsVariables.loginParameters = logins;
                    clsVariables.StreamerIP = ip;
                    clsVariables.StreamerPort = port;
                    clsVariables.gbStreamerReconnect = again;
                    clsVariables.gblnEncrypt = encrypt;
                    clsBALCommon.gobjclsVariable.LoginID = id;
                    clsBALCommon.gobjclsVariable.LoginEncryptPassword = encrypted;
                    clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = keys;
                }
            }));
        }
    }
}
