/*
 * Tests that drive the workstation's order, basket, SIP, allocation, query and report windows as
 * their menus and clicks would, reaching private handlers and fields through reflection. The first
 * class connects the main window's socket layer to a loopback TcpListener that the test owns.
 * Request and RawRequest read the bytes a window sends, and Reply writes answers that the layer
 * passes back to the window. The second class logs the layer on to a StandIn server through its
 * relay port and checks what the windows make of that server's answers. Each test builds a new
 * SQLite database from the repository's scripts, and both classes save the globals they change and
 * put them back in Dispose or in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The order, book and query windows as the main window opens them: their fields, what they send
    // to the order server (read off a socket the main window's socket layer is connected to) and what
    // they make of the server's replies (written back on it, through the socket layer's own dispatch).
    [Collection("Part011")]
    public class Part011_OrderQueryForms_Tests : IDisposable
    {
        /// <summary>
        /// Public and non-public instance members, so the private menu handlers, event handlers and
        /// fields of the windows can be reached by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        // One window a thread: xunit runs the tests on pool threads, and the window's Invoke waits for the thread that made it.
        [ThreadStatic]
        static frmMDI mdi;
        /// <summary>
        /// Port 0 lets the system pick a free port. The constructor reads the chosen port back from
        /// LocalEndpoint and gives it to the socket, so tests running side by side never share a
        /// listener.
        /// </summary>
        readonly TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// The accepted end of the main window's connection. Request and RawRequest read the
        /// windows' requests from its stream, and Reply writes the server's answers to the same
        /// stream.
        /// </summary>
        readonly TcpClient client;
        /// <summary>
        /// Message box texts noted by Click, in the order the boxes were found. Tests assert
        /// boxes.Single(), so a test that expects one message fails if a second one appears.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        readonly HashSet<Form> closed = new HashSet<Form>(); // a box is noted once, though it is still open at the next tick
        /// <summary>
        /// The forms open before this test started. Dispose closes only the forms opened since
        /// then, apart from the main window, so other test classes keep their own windows.
        /// </summary>
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
        // The main window the other test classes find (a window of another thread would take every Invoke): put back.
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        // The main window's socket raises its events on this test's thread.
        readonly ThreadContext context = ThreadContext.Install();

        /// <summary>
        /// CallerFilePath gives this source file's path at compile time. The two GetDirectoryName
        /// calls climb from the file to its folder and then to that folder's parent, which is the
        /// repository root holding EvtaNo\Database: ...\repo\tests\x.cs gives ...\repo.
        /// </summary>
        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_OrderQueryForms_Tests()
        {
            // Application values are set and the main window is built only the first time on a
            // thread. A later test only points clsMain.gobjFrmMdi back at this thread's window,
            // because another test class may have pointed it at a window of its own.
            if (mdi == null)
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                mdi = clsMain.gobjFrmMdi = new frmMDI();
            }
            clsMain.gobjFrmMdi = mdi;
            // Each test gets a new temporary folder holding copies of every SQL script. The
            // database manager is then pointed at a database file in that folder, so the inserts
            // made by this test never reach another test's tables.
            string dir = Path.Combine(Path.GetTempPath(), "p011f" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U1.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            // The user the logon leaves behind.
            clsBALCommon.gobjclsLogin.UserId = "7";
            clsVariables.gstrEntityID = "DLR7";
            clsVariables.gstrUserType = "T";
            clsVariables.gblnNSE = true;
            // The client row must exist before Masters reads the client master into memory,
            // because the windows check client ids against what is held in memory. Tests that
            // insert more master rows call Masters again for the same reason.
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME) values ('C1', 'Client One')");
            Masters();
            // The main window's socket layer, connected to this test as the order server.
            server.Start();
            Winsock socket = new Winsock(false, false) { RemoteHost = "127.0.0.1", RemotePort = ((IPEndPoint)server.LocalEndpoint).Port, Protocol = WinsockProtocol.Tcp, LegacySupport = true };
            // As the main window's Load makes it (the window itself is not shown: its Load ends the
            // machine's clock processes).
            clsSocketLayer layer = new clsSocketLayer();
            // The layer's private receive handler is bound to the socket's DataArrival by name.
            // Bytes that Reply writes therefore enter the layer through its own receive path
            // rather than through a path built for the test.
            socket.DataArrival += (IWinsock.DataArrivalEventHandler)Delegate.CreateDelegate(typeof(IWinsock.DataArrivalEventHandler), layer, "mobjMartixSock_DataArrival");
            layer.mobjMartixSock = socket;
            socket.Connect();
            // AcceptTcpClient blocks until the socket's Connect reaches the listener. The socket's
            // own state changes only while the window loop runs, which is why Pump waits on it
            // next.
            client = server.AcceptTcpClient();
            Pump(() => socket.State == WinsockStates.Connected);
            // The window's layer only once it is connected: the program's relay re-logon timer (a main window's load starts it)
            // connects the layer of each loaded window on the window's thread, in the pump above, and drops a connection in progress.
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
        }

        /// <summary>
        /// Forms opened by the test are closed before the connection and the listener are shut. The
        /// main window global is then pointed back at the other class's window, and the thread
        /// context is restored last.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != mdi && !otherForms.Contains(f)).ToList()) form.Close();
            client.Close();
            server.Stop();
            clsMain.gobjFrmMdi = otherMdi;
            context.Dispose();
        }

        // The masters the logon keeps in memory, read again.
        static void Masters()
        {
            // These calls reload the client, security and instrument masters from the database
            // into memory. They must run after any insert into those tables, or the windows will
            // not see the new rows.
            clsLogin.GetClientMaster();
            clsLogin.GetSemMasterData();
            clsLogin.GetInstrMasterData();
        }

        /// <summary>
        /// The statement runs against whatever database gobjSqlLiteDB points at when it is called.
        /// In this class that is the test's own database, which the constructor sets before any
        /// test body runs.
        /// </summary>
        static void Sql(string sql)
        {
            object[] none = null;
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("", sql, ref none);
        }

        // Runs the window loop until the condition holds (five seconds at most); message boxes shown
        // meanwhile are noted and closed.
        void Pump(Func<bool> done)
        {
            // 500 passes of 10 ms make the five seconds. The loop stops as soon as the condition
            // holds. The condition is checked once more after the loop, so a timeout fails the
            // test instead of returning quietly.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(done());
        }

        // Calls what a click on the control calls, with message boxes noted and closed.
        void Click(Control button)
        {
            // A WinForms Timer ticks only while this thread pumps messages. A message box runs its
            // own modal loop while OnClick is still executing, so the timer fires inside that
            // loop, and the box is read and closed before the click handler continues.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += delegate
            {
                // Boxes are found by the type name MessageBoxForm. HashSet.Add returns false for a
                // box already recorded, so a box that is still closing at the next tick is not
                // noted a second time.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && closed.Add(f)).ToList())
                {
                    // The box's text is read from its private msgbox_text field before the box is
                    // closed.
                    boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            // OnClick raises the control's Click handlers directly, the same ones a mouse click
            // would run, without the control needing to be on screen.
            typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });
            // The timer stops once the handler returns. Any box shown later, for example while a
            // server reply is dispatched during Pump, is left open by this class.
            closer.Stop();
        }

        /// <summary>
        /// The handler is called with a null sender and empty event arguments, as the main window's
        /// menu items would call it.
        /// </summary>
        static void Menu(string handler) => typeof(frmMDI).GetMethod(handler, Any).Invoke(mdi, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Controls.Find with true searches every nested container. Single throws when the name is
        /// missing or appears on more than one control, which fails the test at the lookup.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// The field is looked up on the object's runtime type. A wrong name makes GetField return
        /// null, and the GetValue call on that null then throws.
        /// </summary>
        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        // The next request the server receives: its bytes as the structure.
        T Request<T>() where T : struct
        {
            NetworkStream stream = client.GetStream();
            // After five seconds without data the read throws, so a window that sends nothing
            // fails the test instead of hanging it.
            stream.ReadTimeout = 5000;
            byte[] head = ReadFully(stream, 8);
            short length = BitConverter.ToInt16(head, 4);
            byte[] message = new byte[length];
            head.CopyTo(message, 0);
            ReadFully(stream, length - 8).CopyTo(message, 8);
            Assert.Equal(Marshal.SizeOf(typeof(T)), length);
            return RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<T>.GetStructure(message);
        }

        static byte[] ReadFully(NetworkStream stream, int count)
        {
            byte[] bytes = new byte[count];
            // Read may return fewer bytes than asked for, so the loop keeps reading from the
            // offset reached until count bytes have arrived.
            for (int at = 0; at < count;) at += stream.Read(bytes, at, count - at);
            return bytes;
        }

        // A reply as the server sends it: a blank structure of the right size whose header names the
        // reply and counts the bytes, filled by the caller; text fields end with NULs.
        void Reply<T>(clsConstantsEnums.EnumInternalTranscode code, Func<T, T> fill) where T : struct
        {
            // The structure starts as zeroed bytes of its marshalled size, so every field the
            // caller leaves alone stays zero. After fill and RawSerialize, the length at offset 4
            // and the transaction code at offset 6 are written over the header: a 200-byte reply
            // carries 200 in bytes 4–5.
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            T reply = fill(RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<T>.GetStructure(bytes));
            bytes = clsBALCommon.RawSerialize(reply);
            BitConverter.GetBytes((short)bytes.Length).CopyTo(bytes, 4);
            BitConverter.GetBytes((short)code).CopyTo(bytes, 6);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Pads the value with NULs to the field's fixed length: Text("NSE", 6) gives N, S, E and
        /// three NULs. A value longer than length is returned whole, without being cut.
        /// </summary>
        static char[] Text(string value, int length) => value.PadRight(length, '\0').ToCharArray();

        // The next request's bytes, and its transaction code.
        byte[] RawRequest(out short code)
        {
            NetworkStream stream = client.GetStream();
            stream.ReadTimeout = 5000;
            byte[] head = ReadFully(stream, 8);
            // Unlike Request, nothing is checked against a structure's size, so requests of
            // unknown or mixed types can be read back to back. The transaction code comes from
            // bytes 6–7 of the header.
            byte[] message = new byte[BitConverter.ToInt16(head, 4)];
            head.CopyTo(message, 0);
            ReadFully(stream, message.Length - 8).CopyTo(message, 8);
            code = BitConverter.ToInt16(head, 6);
            return message;
        }

        /// <summary>
        /// Each byte becomes the char with the same code, so the text can be searched for a
        /// security id and then turned back into the same bytes with (byte)c, as the basket test
        /// does.
        /// </summary>
        static string Ascii(byte[] bytes) => new string(bytes.Select(b => (char)b).ToArray());

        /// <summary>
        /// Reads the cell's display text on the grid's active sheet, so formatting such as two
        /// decimals is part of what the tests compare.
        /// </summary>
        static string Cell(Form form, string grid, int row, int col) => Find<FarPoint.Win.Spread.FpSpread>(form, grid).ActiveSheet.Cells[row, col].Text;

        [Fact]
        public void PortfolioOrderEntryOpensThePortfolioBulkOrderEntryForItsExchangeAndSideAndOpensAgainOnceClosed()
        {
            // One portfolio row on NSE, so the window's portfolio list shows GROWTH and the bulk
            // entry it opens takes NSE as its exchange.
            Sql("insert into PORTFOLIO_MASTER (PM_PORTFOLIO_NAME, PM_EXCHANGE_ID, PM_SEM_SMST_SECURITY_ID) values ('GROWTH', 'NSE', 'ACME')");
            Menu("mnuPortfolioOrderEntry_Click");
            frmPortfolioOrderEntry form = mdi.gobjfrmPortfolioOrderEntry;
            Assert.Equal("GROWTH", Find<ComboBox>(form, "cboPortfolio").Text);
            Find<ComboBox>(form, "cboBuySell").SelectedItem = "SELL";
            Find<TextBox>(form, "txtClientId").Text = "NOSUCH";
            // With an unknown client the click shows a message and creates no bulk entry window.
            // The assertion on gobjfrmBulkOrderEntry checks exactly that.
            Click(Find<Button>(form, "btnCalView"));
            Assert.Contains("Invalid client id NOSUCH", boxes.Single());
            Assert.Null(mdi.gobjfrmBulkOrderEntry);

            Find<TextBox>(form, "txtClientId").Text = "C1";
            Click(Find<Button>(form, "btnCalView"));
            // The second click opens the bulk entry with the side chosen in the combo and the
            // exchange taken from the portfolio row.
            Assert.Equal("SELL", mdi.gobjfrmBulkOrderEntry.BuySell);
            Assert.Equal("NSE", mdi.gobjfrmBulkOrderEntry.Exchange);
            Assert.Equal("C1", form.ClientId);
            mdi.gobjfrmBulkOrderEntry.Close();

            // Closing the window clears the main window's field, so the menu handler builds a new
            // window instead of showing the disposed one. NotSame checks that a new window was
            // built.
            form.Close();
            Assert.Null(mdi.gobjfrmPortfolioOrderEntry);
            Menu("mnuPortfolioOrderEntry_Click");
            Assert.NotSame(form, mdi.gobjfrmPortfolioOrderEntry);
        }

        [Fact]
        public void BasketOrderEntrySendsAnOrderPerBasketRowAndRecordsTheBasketOrder()
        {
            // Basket 5 has two NSE rows: ACME at 101.5 with a BD_QTY_PCT of 2, and BETA at price 0
            // with 3.
            Sql("insert into BASKET_MASTER (BM_BASKET_ID, BM_BASKET_NAME, BM_BASKET_TYPE, BM_PRICE_TYPE) values ('5', 'TWO', 'Q', 'L')");
            Sql("insert into BASKET_DETAILS (BD_BASKET_ID, BD_SERIAL_NO, BD_EXCH_ID, BD_INSTRUMENT, BD_SECURITY_ID, BD_QTY_PCT, BD_PRICE) values ('5', 1, 'NSE', 'EQUITY', 'ACME', 2, 101.5)");
            Sql("insert into BASKET_DETAILS (BD_BASKET_ID, BD_SERIAL_NO, BD_EXCH_ID, BD_INSTRUMENT, BD_SECURITY_ID, BD_QTY_PCT, BD_PRICE) values ('5', 2, 'NSE', 'EQUITY', 'BETA', 3, 0)");
            Sql("insert into INSTRUMENT_MASTER (INS_INSTRUMENT_ID, INS_EXCH_ID, INS_BUY_PRODUCT_PRIV, INS_SELL_PRODUCT_PRIV) values ('EQUITY', 'NSE', 'YY', 'YY')");
            // The product list is rebuilt from the instrument row just inserted, before the basket
            // window reads it.
            clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
            // The product codes and the user's settlors come with the logon.
            if (clsConstantsEnums.ProductValues == null) clsConstantsEnums.ProductValues = new Dictionary<string, string> { { "MARGIN", "M" }, { "CASH", "C" } };
            clsVariables.ExchUserDetail = Enumerable.Range(0, 8).Select(i => new ExchUserDetails { Settlor = "SET" + i }).ToArray();
            Menu("mnuBasketOrderEntry_Click");
            frmBasketOrdEntry form = mdi.gobjfrmBasketOrdEntry;
            Find<ComboBox>(form, "cboBasketName").Text = "NONE";
            Click(Find<Button>(form, "btnSend"));
            Assert.Equal("Please select a valid Basket", Find<Label>(form, "lblErrMsg").Text);

            Find<ComboBox>(form, "cboBasketName").Text = "TWO";
            Find<TextBox>(form, "txtClientId").Text = "C1";
            // OnLeave runs the client box's Leave handlers, as tabbing out of the box would, so
            // the client is checked before Send.
            typeof(Control).GetMethod("OnLeave", Any).Invoke(Find<TextBox>(form, "txtClientId"), new object[] { EventArgs.Empty });
            Find<ComboBox>(form, "cboBuySell").SelectedItem = "SELL";
            Find<TextBox>(form, "txtQtyVal").Text = "10";
            // One order request goes out for each basket row, in row order, so the first raw
            // request holds ACME and the second holds BETA.
            Click(Find<Button>(form, "btnSend"));
            short code;
            string first = Ascii(RawRequest(out code)), second = Ascii(RawRequest(out code));
            Assert.Contains("ACME", first);
            Assert.Contains("BETA", second);
            // The basket order is recorded locally with the basket id, the side stored as S for
            // the SELL chosen, and the client.
            DataTable basketOrder = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select BO_BASKET_ID, BO_SIDE, BO_CLIENT_ID from BASKET_ORDERS");
            Assert.Equal("5|S|C1", string.Join("|", basketOrder.Rows[0].ItemArray));
            // The first request's bytes are parsed back into OE_REQUEST. Its quantity of 20 pairs
            // the 10 typed in txtQtyVal with that row's BD_QTY_PCT of 2.
            OE_REQUEST order = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<OE_REQUEST>.GetStructure(first.Select(c => (byte)c).ToArray());
            Assert.Equal(20, order.TotalQty);
        }

        [Fact]
        public void SipRequestSendsTheBasketAndShowsTheServersRefusal()
        {
            // The menu handler and the form read the DIY SIP flag and the user type. Both are set
            // before the menu is invoked.
            clsVariables.gblnDIYSIPAllow = true;
            clsBALCommon.gobjclsLogin.UserType = 'T';
            Sql("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID, SMST_SECURITY_NAME, SEM_SIP_FLAG, SEM_DERIVATIVE_FLG) values ('ACME', 'NSE', 'Acme Ltd', 'Y', 'N')");
            Menu("mnuCreateSIP_Click");
            frmSIPRequest form = mdi.gobjfrmSipRequest;
            Find<TextBox>(form, "txtSIPName").Text = "MONTHLY ACME";
            Find<TextBox>(form, "txtClientId").Text = "C1";
            Find<TextBox>(form, "txtPeriod").Text = "12";
            Click(Find<Button>(form, "btnSubmit"));
            // Submitting with an empty scrip grid is refused on the form itself, so the next
            // request the server reads is the one from the second submit.
            Assert.Equal("A basket holds 1 to 20 scrips", Find<Label>(form, "lblErrMsg").Text);

            // NewScrip opens the SIP list. The test waits until the list is visible, then calls
            // its private Add handler, which puts the SIP-flagged security into row 0 of the
            // request grid.
            Click(Find<Button>(form, "NewScrip"));
            frmSIPList list = mdi.gobjfrmSiplist;
            Pump(() => list.Visible);
            typeof(frmSIPList).GetMethod("btnAdd_Click", Any).Invoke(list, new object[] { null, EventArgs.Empty });
            Assert.Equal("Acme Ltd", Cell(form, "fpsSIPScrips", 0, 1));
            // Column 4 of the scrip row is the value that the request carries as
            // SecDetails[0].Value.
            Find<FarPoint.Win.Spread.FpSpread>(form, "fpsSIPScrips").ActiveSheet.Cells[0, 4].Text = "5";
            Click(Find<Button>(form, "btnSubmit"));
            EQU_BASKET_SIP_REQ request = Request<EQU_BASKET_SIP_REQ>();
            Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_EQU_BASKET_SIP, request.IntReqHeader.InternalTransCode);
            Assert.Equal("MONTHLY ACME", new string(request.BasketName).Trim());
            Assert.Equal("ACME", new string(request.SecDetails[0].SecurityId).Trim());
            Assert.Equal(5, request.SecDetails[0].Value);
            // The test never sets the frequency, so the 'M' comes from the form's own default.
            Assert.Equal('M', request.Frequency);

            // ErrorId 1 with a message. The form shows the message at the end of its error label,
            // and Pump waits because the reply is dispatched only as the window loop runs.
            Reply<INT_ERRORRESPONCESEND>(clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_EQU_BASKET_SIP_RESP, r => { r.IntRespHeader.ErrorId = 1; r.ErrorMessage = "Client not mapped"; return r; });
            Pump(() => Find<Label>(form, "lblErrMsg").Text.EndsWith("Client not mapped"));
            // UnloadForm clears the main window's field as well as closing the form.
            form.UnloadForm();
            Assert.Null(mdi.gobjfrmSipRequest);
        }

        [Fact]
        public void QuickSipOrderEntryKeepsTheTemplatesMinimumAndSendsTheRequest()
        {
            clsBALCommon.gobjclsLogin.UserType = 'T';
            // The template's Amount of 500 is below its MinimumAmount of 1000, and the rest of the
            // template fills the form as a new request.
            QuickSIPParameters template = new QuickSIPParameters { TemplateName = "GOLD", SecurityId = "GOLDBEES", Exchange = "NSE", SIPType = "Fixed Amount", Frequency = "Monthly", Amount = 500, MinimumAmount = 1000, Period = 12, MinimumTenure = 6, StartDate = "01-Jan-2027" };
            mdi.LoadQuickSIPOrderEntry(template, clsConstantsEnums.EnumSIPRequestType.NewRequest);
            frmQuickSIPOrderEntry form = mdi.gobjfrmQuickSIPOrderEntry;
            Find<TextBox>(form, "txtNameRequest").Text = "MY GOLD";
            Find<TextBox>(form, "txtClientId").Text = "C1";
            Click(Find<Button>(form, "btnSubmit"));
            // 500 is refused against the template's 1000 without sending anything. If the first
            // submit had sent a request, the Request read after the second submit would get that
            // one, and the 1500 assertion would fail.
            Assert.Equal("Amount cannot be less than 1000", Find<Label>(form, "lblErrMsg").Text);

            Find<TextBox>(form, "txtAmount").Text = "1500";
            Click(Find<Button>(form, "btnSubmit"));
            EQU_QUICK_SIP_REQ request = Request<EQU_QUICK_SIP_REQ>();
            Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_EQU_QUICK_SIP, request.IntReqHeader.InternalTransCode);
            Assert.Equal(1500, request.SecDetails[0].Value);
            Assert.Equal("GOLD", new string(request.TemplateName).Trim());
            // The error reply uses the quick SIP response code, and its message reaches the error
            // label the same way as in the basket SIP test.
            Reply<INT_ERRORRESPONCESEND>(clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_EQU_QUICK_SIP_RESP, r => { r.IntRespHeader.ErrorId = 2; r.ErrorMessage = "Market closed"; return r; });
            Pump(() => Find<Label>(form, "lblErrMsg").Text.EndsWith("Market closed"));
        }

        // The dealer's client C003 and another, C2, NSE ACME, equity and instruction 9000001, as the logon and the
        // instruction leave them.
        static void InstructionMasters()
        {
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE) values ('C003', 'Client Three', 'NC'), ('C2', 'Client Two', 'NC')");
            Sql("insert into SECURITY_EXCH_MAP (SEM_EXM_EXCH_ID, SEM_SMST_SECURITY_ID, SEM_EXCH_SECURITY_ID, INSTRUMENT_NAME) values ('NSE', 'ACME', '101', 'EQUITY')");
            // Instruction 9000001 belongs to C003, which the allocation windows look up when they
            // load the instruction.
            Sql("insert into ORDER_INSTRUCTION (OIB_INT_ORDINSTRUCT_ID, OIB_CLIENT_ID) values (9000001, 'C003')");
            Sql("insert into INSTRUMENT_MASTER (INS_INSTRUMENT_ID, INS_EXCH_ID, INS_BUY_PRODUCT_PRIV, INS_SELL_PRODUCT_PRIV) values ('EQUITY', 'NSE', 'YY', 'YY')");
            Masters();
        }

        [Fact]
        public void OmsTradeAllocationListsTheUnallocatedTradesOfEachOrderInstruction()
        {
            // two trades of an order placed for instruction 9000001, as the order server's trade confirmations leave them
            Sql("insert into ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_CLIENT_ID, ORD_SEM_SMST_SECURITY_ID, ORD_INTERNALREFID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRADE_STATUS, ORD_TRD_SERIAL_NO, ORD_TRD_EXCH_TRADE_NO, ORD_TRADE_QTY, ORD_TRADE_PRICE) "
                + "values (1100000000001, 2, 'NSE', 'C003', 'ACME', 9000001, 'B', 'T', 'C', 1, 5001, 6, 2450), (1100000000001, 3, 'NSE', 'C003', 'ACME', 9000001, 'B', 'T', 'C', 1, 5002, 4, 2460)");
            // The masters are read after the two trades are inserted, so the windows find the
            // client and the security when listing the trades.
            InstructionMasters();
            Form otherActive = clsBALCommon.gobjclsVariable.ActiveForm;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi; // the main window, which the window is placed beside
            clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
            // The private theme reader fills ActiveTheme from the settings file. The previous
            // theme, saved above, is put back in finally because ActiveTheme is global.
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath }); // as the logon reads it
            try
            {
                frmOITradeAllocation form = new frmOITradeAllocation((clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi)) { Owner = mdi };
                form.Show();
                // as the menu opens it from the order blotter's equity instruction, then the status chosen: the unallocated trades
                form.SetData(new BlotterSnapShot { InstrumentType = "EQUITY" });
                ComboBox status = Find<ComboBox>(form, "cboAllocStatus");
                // The index is moved to 2 and then to 0 because setting SelectedIndex to the value
                // it already holds raises no change event. This sequence makes the window list the
                // rows for index 0.
                status.SelectedIndex = 2;
                status.SelectedIndex = 0;
                Assert.Equal("EQU|OI-NO|UN-ALLOC", Find<ComboBox>(form, "cboSegment").Text + "|" + Find<ComboBox>(form, "cboOINo").Text + "|" + status.Text);
                // 10 is the two trades' 6 + 4, and 24540 is 6 × 2450 + 4 × 2460 = 14700 + 9840,
                // both on instruction 9000001 for C003 buying ACME on NSE.
                Assert.Equal("9000001|NSE|ACME|C003|B|10|24540", string.Join("|", new[] { 0, 1, 2, 4, 5, 7, 13 }.Select(c => Cell(form, "fpOITradeAllocation", 0, c))));
                // Allocate on the row: Trade Allocation lists the instruction's equity trades
                Click(Find<Button>(form, "btnAllocate"));
                // Allocate opens Trade Allocation for the row's instruction, and its traded
                // quantity is the same 10.
                Assert.Equal("10", Find<Label>(mdi.gobjfrmTradeAllocation, "lbltxtTradedQty").Text.Trim());
            }
            finally
            {
                clsBALCommon.gobjclsVariable.ActiveForm = otherActive;
                clsBALCommon.gobjclsVariable.ActiveTheme = theme;
                // The field is cleared so a later test on this thread does not reach a disposed
                // window. Dispose closes the window itself.
                mdi.gobjfrmTradeAllocation = null;
            }
        }

        // Trade Allocation as the menu opens it on the blotter's instruction 9000001, whose orders for C003 have two trades of
        // 50 @ 2451.5 (C2 is a client to allocate to)
        void InTradeAllocationOfAnInstructionsTrades(Action<frmTradeAllocation> body)
        {
            InstructionMasters();
            // Two orders of the instruction, each with one trade of 50 at 2451.5, both for C003
            // with product N.
            Sql("insert into ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_CLIENT_ID, ORD_SEM_SMST_SECURITY_ID, ORD_INTERNALREFID, ORD_BUY_SELL_IND, ORD_PRODUCTID, ORD_STATUS, ORD_TRADE_STATUS, ORD_TRD_SERIAL_NO, ORD_TRD_EXCH_TRADE_NO, ORD_TRADE_QTY, ORD_TRADE_PRICE) "
                + "values (1100000000001, 2, 'NSE', 'C003', 'ACME', 9000001, 'B', 'N', 'T', 'C', 1, 5001, 50, 2451.5), (1100000000002, 2, 'NSE', 'C003', 'ACME', 9000001, 'B', 'N', 'T', 'C', 1, 5002, 50, 2451.5)");
            Form otherActive = clsBALCommon.gobjclsVariable.ActiveForm;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            clsVariables.UISettings theme = clsBALCommon.gobjclsVariable.ActiveTheme;
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath }); // as the logon reads it
            string login = clsBALCommon.gobjclsVariable.LoginID;
            // The allocation windows work under login 7, the user set in the constructor. The
            // previous login is put back in finally.
            clsBALCommon.gobjclsVariable.LoginID = "7";
            try
            {
                frmTradeAllocation form = mdi.gobjfrmTradeAllocation = new frmTradeAllocation((clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi)) { Owner = mdi };
                form.Show();
                // Exchange, side, security, client, instruction and instrument are passed as the
                // blotter row would hand them, with a null sender.
                form.LoadData("NSE", "B", "ACME", 0, "C003", "9000001", "EQUITY", "0", "", "", null, EventArgs.Empty);
                // The body runs inside try, so the globals are put back even when one of its
                // assertions fails.
                body(form);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.ActiveForm = otherActive;
                mdi.gobjfrmTradeAllocation = null;
                mdi.gobjfrmClientWiseAllocation = null; // closed by Dispose, its closing stops (saving the settings) before it clears this
                clsBALCommon.gobjclsVariable.ActiveTheme = theme;
                clsBALCommon.gobjclsVariable.LoginID = login;
            }
        }

        [Fact]
        public void TradeAllocationSplitsAnInstructionsTradesToAClientAndReportsIt()
        {
            InTradeAllocationOfAnInstructionsTrades(form =>
            {
                // 100 is the two trades of 50 taken together.
                Assert.Equal("100", Find<Label>(form, "lbltxtTradedQty").Text.Trim());
                Click(Find<Button>(form, "btnAllocate"));
                frmClientWiseAllocation alloc = mdi.gobjfrmClientWiseAllocation;
                Assert.NotNull(alloc);
                // 60 % of the trades to C2: the percentage's quantity is worked out by the grid's formula
                Find<TextBox>(alloc, "txtAddClient").Text = "C2";
                // C2 is added from the text box to the lower grid, where it becomes row 1.
                Click(Find<Button>(alloc, "btnAddClient"));
                FarPoint.Win.Spread.SheetView lower = Find<FarPoint.Win.Spread.FpSpread>(alloc, "fpsLowerAlloc").ActiveSheet;
                // A value set from code is followed by a direct call to the grid's change handler
                // for row 1, column 1. That handler works the row's quantity out from the
                // percentage.
                lower.Cells[1, 1].Value = 60;
                typeof(frmClientWiseAllocation).GetMethod("fpsLowerAlloc_Change", Any).Invoke(alloc, new object[] { null, new FarPoint.Win.Spread.ChangeEventArgs(new FarPoint.Win.Spread.SpreadView(), 1, 1) });
                // 60 % of the 100 traded is 60, shown in column 2 of C2's row.
                Assert.Equal("C2|60", lower.Cells[1, 0].Text + "|" + lower.Cells[1, 2].Text);
                Click(Find<Button>(alloc, "btnDone"));
                // Report: the order server reports the 60 (the first order's 50, 10 of the second) to C2
                System.Threading.Tasks.Task<TRADE_ALLOCATION_REPORT_REQ> served = System.Threading.Tasks.Task.Run(() =>
                {
                    TRADE_ALLOCATION_REPORT_REQ request = Request<TRADE_ALLOCATION_REPORT_REQ>();
                    Reply<TRADE_ALLOCATION_REPORT_RESP>(clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ALLOCATION_RESP, r =>
                    {
                        r.noOfRec = request.noOfRec;
                        // The response array is given two slots, the number of allocations this
                        // test expects. Each slot echoes an order and serial number from the
                        // request with status 'R'.
                        r.allocationResp = new SUB_TRADE_ALLOCATION_RESP[2];
                        for (int i = 0; i < request.noOfRec; i++)
                            r.allocationResp[i] = new SUB_TRADE_ALLOCATION_RESP { TRD_ALLOC_ORDER_NO = request.allocation[i].TRD_ALLOC_ORDER_NO, TRD_ALLOC_SERIAL_NO = request.allocation[i].TRD_ALLOC_SERIAL_NO, TRD_ALLOC_STATUS = 'R' };
                        return r;
                    });
                    return request;
                });
                Click(Find<Button>(alloc, "btnReport"));
                TRADE_ALLOCATION_REPORT_REQ sent = served.Result;
                // The 60 is split across the orders in order: all 50 of the first order and 10 of
                // the second, both to C2, as two allocation records.
                Assert.Equal("2|C2|50|C2|10", sent.noOfRec + "|" + new string(sent.allocation[0].TRD_ALLOC_NEW_CLIENT_ID).Trim() + "|" + sent.allocation[0].TRD_ALLOC_QTY + "|" + new string(sent.allocation[1].TRD_ALLOC_NEW_CLIENT_ID).Trim() + "|" + sent.allocation[1].TRD_ALLOC_QTY);
                // The reported quantity is filled in from the reply, which arrives only through
                // the window loop.
                Pump(() => Find<TextBox>(alloc, "txtReportedQty").Text == "60");
            });
        }

        [Fact]
        public void TradeAllocationDoneAgainKeepsAClientThatFillsTheFirstOrderAndTheNextClientOnTheSecond()
        {
            InTradeAllocationOfAnInstructionsTrades(form =>
            {
                Click(Find<Button>(form, "btnAllocate"));
                frmClientWiseAllocation alloc = mdi.gobjfrmClientWiseAllocation;
                Find<TextBox>(alloc, "txtAddClient").Text = "C2";
                Click(Find<Button>(alloc, "btnAddClient"));
                // 50 % to C2, the first order's 50 exactly, and 30 % to C003 from the second order
                FarPoint.Win.Spread.SheetView lower = Find<FarPoint.Win.Spread.FpSpread>(alloc, "fpsLowerAlloc").ActiveSheet;
                // Row 1 is C2, added above C003, and row 2 is C003. C2 gets 50 % and C003 gets 30
                // % of the 100.
                foreach (int row in new[] { 1, 2 })
                {
                    lower.Cells[row, 1].Value = row == 1 ? 50 : 30;
                    typeof(frmClientWiseAllocation).GetMethod("fpsLowerAlloc_Change", Any).Invoke(alloc, new object[] { null, new FarPoint.Win.Spread.ChangeEventArgs(new FarPoint.Win.Spread.SpreadView(), row, 1) });
                }
                // Done twice: the second run saves the same allocations again
                Click(Find<Button>(alloc, "btnDone"));
                Click(Find<Button>(alloc, "btnDone"));
                // Only saved rows with status 'S' are read, ordered by order number. The second
                // Done leaves one row per client: C2 takes order 1's 50 and C003 takes 30 of order
                // 2.
                Assert.Equal("1100000000001,C2,50|1100000000002,C003,30", string.Join("|", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select TRD_ALLOC_ORDER_NO, TRD_ALLOC_NEW_CLIENT_ID, TRD_ALLOC_QTY from TRD_ALLOC where TRD_ALLOC_STATUS = 'S' order by TRD_ALLOC_ORDER_NO").Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
            });
        }

        [Fact]
        public void TradeAllocationChecksAQuantitySplitAgainstTheTradesAsItIsTyped()
        {
            InTradeAllocationOfAnInstructionsTrades(form =>
            {
                Click(Find<Button>(form, "btnAllocate"));
                frmClientWiseAllocation alloc = mdi.gobjfrmClientWiseAllocation;
                Find<RadioButton>(alloc, "rdoQuantity").Checked = true;
                // a quantity typed into the client's row of the grid, ended with Enter
                FarPoint.Win.Spread.FpSpread grid = Find<FarPoint.Win.Spread.FpSpread>(alloc, "fpsLowerAlloc");
                // Activating column 2 and sending one key press opens the cell's text editor. The
                // editor then takes the whole quantity, and Enter ends the edit as a user would.
                void TypeQuantity(int row, string quantity)
                {
                    grid.ActiveSheet.SetActiveCell(row, 2);
                    typeof(Control).GetMethod("OnKeyPress", Any).Invoke(grid, new object[] { new KeyPressEventArgs(quantity[0]) });
                    TextBox editor = grid.Controls.OfType<TextBox>().Single();
                    editor.Text = quantity;
                    typeof(Control).GetMethod("OnKeyDown", Any).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
                }
                // C003 0, then C2 added above it with the 100: the value column's formulas stay with their rows
                TypeQuantity(1, "0");
                Find<TextBox>(alloc, "txtAddClient").Text = "C2";
                Click(Find<Button>(alloc, "btnAddClient"));
                // After C2 is added, C2 is row 1, the allocated quantity is the 100 of the trades,
                // and Done is enabled.
                Assert.Equal("C2|100|2452|True", grid.ActiveSheet.Cells[1, 0].Text + "|" + Find<TextBox>(alloc, "txtAllocQty").Text + "|" + Find<TextBox>(alloc, "txtVWAP").Text + "|" + Find<Button>(alloc, "btnDone").Enabled);
                // 150 for C2 is past the 100 traded
                TypeQuantity(1, "150");
                // 150 against the 100 available is refused as soon as it is typed, and Done is
                // disabled until the quantity is corrected.
                Assert.Equal("Allocated Quantity (150)  greater than Total Available quantity (100)|False", Find<Label>(alloc, "lblErrMsg").Text + "|" + Find<Button>(alloc, "btnDone").Enabled);
            });
        }

        // Basket orders (BO) sent as is while 60 of the second order's trades are in transit: the first order's client takes
        // the 40 left, less than its 50, at its order's price (nothing saved yet; in the preferences' decimals), not at a price
        // never worked out.
        [Fact]
        public void TradeAllocationSendsBasketOrdersAsIsAtTheOrdersPriceWhenTheClientTakesLessThanItsTrades()
        {
            InTradeAllocationOfAnInstructionsTrades(form =>
            {
                // 60 of the second order's trade is already in the table with status 'E', moved
                // from C003, so only 40 of the 100 remain to send.
                Sql("insert into TRD_ALLOC (TRD_ALLOC_ORDER_NO, TRD_ALLOC_SERIAL_NO, TRD_ALLOC_OLD_CLIENT_ID, TRD_ALLOC_BS_IND, TRD_ALLOC_QTY, TRD_ALLOC_WAP, TRD_ALLOC_STATUS) values (1100000000002, 1, 'C003', 'B', 60, 2451.5, 'E')");
                Find<ComboBox>(form, "cboOms").Text = "BO";
                Click(Find<Button>(form, "btnAllocate"));
                Click(Find<Button>(mdi.gobjfrmClientWiseAllocation, "btnSendAsIs"));
                // Only one row is sent: 100 − 60 = 40 go to C003 on the first order, whose own
                // trade was 50, at a WAP of 2452.
                Assert.Equal("1100000000001,C003,40,2452", string.Join("|", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select TRD_ALLOC_ORDER_NO, TRD_ALLOC_NEW_CLIENT_ID, TRD_ALLOC_QTY, TRD_ALLOC_WAP from TRD_ALLOC where TRD_ALLOC_STATUS = 'S'").Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
            });
        }

        [Fact]
        public void EtfBuyCallsEquityOrderEntryForTheChosenFund()
        {
            Sql("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID, SMST_SECURITY_NAME, SEM_ETF_FLAG, SEM_DERIVATIVE_FLG) values ('NIFTYBEES', 'NSE', 'Nifty ETF', 'Y', 'N')");
            Sql("insert into INSTRUMENT_MASTER (INS_INSTRUMENT_ID, INS_EXCH_ID, INS_BUY_PRODUCT_PRIV, INS_SELL_PRODUCT_PRIV) values ('EQUITY', 'NSE', 'YY', 'YY')");
            Masters();
            Menu("eTFToolStripMenuItem_Click");
            frmETF form = mdi.gobjfrmETF;
            // The ETF grid fills while the window loop runs, so the test waits for NIFTYBEES in
            // row 0 before selecting the row.
            Pump(() => Cell(form, "fpsETF", 0, 0) == "NIFTYBEES");
            Find<FarPoint.Win.Spread.FpSpread>(form, "fpsETF").ActiveSheet.SetActiveCell(0, 0);
            Click(Find<Button>(form, "btnBuy"));
            // Order entry is built for it (its own filling of the instruments is order entry's job).
            Assert.NotNull(mdi.gobjfrmOrderEntry);
            // Order entry is disposed here and its field cleared, so the main window shared by
            // this thread does not hand it to a later test.
            mdi.gobjfrmOrderEntry.Dispose();
            mdi.gobjfrmOrderEntry = null;
            form.Close();
            // Closing the ETF window clears its field on the main window.
            Assert.Null(mdi.gobjfrmETF);
        }

        [Fact]
        public void DealerClientDetailsAsksForTheClientsLimitsAndListsTheReply()
        {
            Menu("mnuDealerClientDetails_Click");
            frmdlrClientInfo form = mdi.gobjfrmDlrClientInfo;
            Find<TextBox>(form, "txtClientId").Text = "C1";
            Click(Find<Button>(form, "btnGo"));
            // Go sends one limit request carrying the typed client id.
            INT_ENTITY_LIMIT_DETAILS_REQ request = Request<INT_ENTITY_LIMIT_DETAILS_REQ>();
            Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_REQ, request.IntReqHeader.InternalTransCode);
            Assert.Equal("C1", new string(request.EntityId).Trim());
            Reply<INT_LIMIT_DETAILS_RESP>(clsConstantsEnums.EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_RESP, r =>
            {
                // One record with a 60-character entity name, NSE segment E, a total limit of
                // 100000 and 75000 available.
                r.NoofRecs = 1;
                r.EntityName = Text("Client One", 60);
                r.EntityResp[0].exchange = Text("NSE", 6);
                r.EntityResp[0].segment = Text("E", 1);
                r.EntityResp[0].TotLmt = 100000;
                r.EntityResp[0].LmtAvl = 75000;
                return r;
            });
            Pump(() => Cell(form, "fpsLimits", 0, 0) == "NSE");
            // Limits are shown with two decimals, so 100000 appears as 100000.00 and 75000 as
            // 75000.00.
            Assert.Equal("100000.00", Cell(form, "fpsLimits", 0, 3));
            Assert.Equal("75000.00", Cell(form, "fpsLimits", 0, 4));
            Assert.Equal("Client One", Find<Label>(form, "lblEntity").Text);
            form.Close();
            Assert.Null(mdi.gobjfrmDlrClientInfo);
        }

        [Fact]
        public void PortfolioInterfacePricesEachSecurityOfThePortfolio()
        {
            // ACME in portfolio GROWTH with an issue size of 10, which the window multiplies by
            // the price the server returns.
            Sql("insert into PORTFOLIO_MASTER (PM_PORTFOLIO_NAME, PM_EXCHANGE_ID, PM_SEM_SMST_SECURITY_ID, PM_ISSUE_SIZE) values ('GROWTH', 'NSE', 'ACME', 10)");
            Menu("mnuPortfolioSummary_Click");
            frmPortfolioInterface form = mdi.gobjfrmPortfolioInterface;
            Pump(() => Find<ComboBox>(form, "cboPortfolio").Text == "GROWTH");
            Click(Find<Button>(form, "btnGo"));
            PORTFOLIO_SECURITY_REQ request = Request<PORTFOLIO_SECURITY_REQ>();
            Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_PORTFOLIO_SECURITY_REQ, request.IntReqHeader.InternalTransCode);
            Assert.Equal("ACME", new string(request.SecurityId).Trim());
            Reply<PORTFOLIO_SECURITY_RESP>(clsConstantsEnums.EnumInternalTranscode.TC_INT_PORTFOLIO_SECURITY_RESP, r => { r.SecurityId = "ACME"; r.LTP = 12.5; r.IssueSize = 10; return r; });
            // The reply's LTP of 12.5 is shown as 12.50, and its value of 12.5 × 10 = 125 as
            // 125.00.
            Pump(() => Cell(form, "fpsHoldings", 0, 3) == "12.50");
            Assert.Equal("125.00", Cell(form, "fpsHoldings", 0, 4));
        }

        [Fact]
        public void QueryWindowsShowWhatTheirCallersHandThem()
        {
            DataTable orders = new DataTable();
            orders.Columns.Add("ORD_ORDER_NO");
            orders.Rows.Add("1100000000001");
            DataTable sliced = new DataTable();
            sliced.Columns.Add("OS_SYMBOL");
            sliced.Rows.Add("ACME");
            // The query window shows the two tables it is handed, pending orders and sliced
            // orders, and the other arguments are passed through.
            mdi.ShowOIQuery(orders, sliced, 42, "NL", "RL");
            Assert.Equal("1100000000001", Cell(mdi.gobjFrmOIQuery, "fpsPending", 0, 0));
            Assert.Equal("ACME", Cell(mdi.gobjFrmOIQuery, "fpsSliced", 0, 0));

            // One position record with an obligation date, the exchange, a net quantity of 40, an
            // average price of 9.5 and 3 days.
            INT_PREV_DAY_EMAR_POS_DATA_RESP position = new INT_PREV_DAY_EMAR_POS_DATA_RESP { NoOfRecords = 1, SubOPRespRecs = new[] { new SUB_PREV_DAY_EMAR_POS_RESP { ObligationDate = Text("02-Jan-2027", 11), exchange = Text("NSE", 6), NetQuantity = 40, AvgTradePrice = 9.5, NoofDays = 3 } } };
            // The details window is built directly from the list and disposed by using. The grid
            // shows the record's quantity in column 2 and its price with two decimals in column 3.
            using (frmPreviousOpenPositionDetails details = new frmPreviousOpenPositionDetails(new List<INT_PREV_DAY_EMAR_POS_DATA_RESP> { position }, "40", "0", "0", "0", "C1", "ACME", "0"))
            {
                Assert.Equal("40", Cell(details, "fpsPositions", 0, 2));
                Assert.Equal("9.50", Cell(details, "fpsPositions", 0, 3));
            }

            // The security details window shows the arguments it is given: the instrument in
            // lblValue0 and the option type in lblValue3.
            mdi.ShowSecDtlForm("NIFTY", "30-Jan-2027", "20000", "CE", "OPTIDX");
            Assert.Equal("OPTIDX", Find<Label>(mdi.gobjfrmSecDtl, "lblValue0").Text);
            Assert.Equal("CE", Find<Label>(mdi.gobjfrmSecDtl, "lblValue3").Text);
            mdi.gobjfrmSecDtl.Close();
            Assert.Null(mdi.gobjfrmSecDtl);
            // Shift+F8 on the active market watch's row hands nothing: the window shows the row's security
            clsBALCommon.gobjclsVariable.GetSegment["EQUITY"] = "E";
            clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings { SpreadAlternateColor = "White" }; // the watch's menus take its colour
            // The main window is shown so the watch can become its active MDI child, which the key
            // handler reads. The window is hidden again in finally.
            mdi.Show();
            frmMarketWatch watch = new frmMarketWatch(null, string.Empty) { Text = "Details" };
            // The watch is registered under its Text in the global collection the main window
            // searches. It is removed in finally so later tests do not find it.
            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[watch.Text] = watch;
            try
            {
                watch.Show();
                watch.mwControl1.AddDetails("NSE", "11536", "ACME", string.Empty, string.Empty, string.Empty, "EQUITY", "NL");
                Pump(() => mdi.ActiveMdiChild == watch);
                // The private key handler is called with Shift+F8, as the watch would raise it on
                // a key release.
                typeof(frmMarketWatch).GetMethod("frmMarketWatch_KeyUp", Any).Invoke(watch, new object[] { watch, new KeyEventArgs(Keys.F8 | Keys.Shift) });
                Assert.Equal("EQUITY", Find<Label>(mdi.gobjfrmSecDtl, "lblValue0").Text);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(watch.Text);
                watch.Dispose();
                mdi.Hide();
            }
        }

        // The MF order query's book reads its grids by position (status 27, amount 18): the reply's purchases fill them
        // in that order, and the total counts the ordered ones alone.
        [Fact]
        public void MfOrderQueryOpensTheBookWithTheTotalOfTheOrderedPurchases()
        {
            char otherUserType = clsBALCommon.gobjclsLogin.UserType;
            bool otherNseMf = clsVariables.gblnNSEMF;
            Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
            // the window the query opens beside
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gblnNSEMF = true;
            // One exchange row, which the MF query window reads when it fills its exchange list.
            Sql("insert into EXCH_MASTER (EXM_EXCH_ID) values ('NSE')");
            try
            {
                Menu("orderQueryToolStripMenuItem_Click");
                Find<TextBox>(mdi.gobjfrmQueryMF, "txtClient").Text = "C1";
                Click(Find<Button>(mdi.gobjfrmQueryMF, "btnoK"));
                Assert.Equal("C1", new string(Request<INT_MFD_QRY_REQ>().ClientId).Trim());
                // a record a reply, 'D' until the last
                for (int i = 0; i < 3; i++)
                    Reply<INT_MFD_ORDER_QRY_RESP>(clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_ORDER_QRY_RESP, r =>
                    {
                        r.IntRespHeader.Segment = 'M';
                        r.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_ORDER_QRY_RESP;
                        r.MsgType = "DDT"[i];
                        r.TotRecords = 3;
                        r.SubRespRecords[0].ClientId = Text("C1", 12);
                        r.SubRespRecords[0].OrderNum = 2600000001 + i;
                        r.SubRespRecords[0].PurchRedeem = 'P';
                        r.SubRespRecords[0].Amount = new[] { 1000, 2500, 500 }[i];
                        r.SubRespRecords[0].status = "CCD"[i];
                        return r;
                    });
                // 3500 is 1000 + 2500, the two rows with status C. The third row's 500 is shown as
                // Cancelled and left out of the total.
                Pump(() => mdi.gobjfrmPendingOrdersMF != null && !mdi.gobjfrmPendingOrdersMF.IsDisposed && Find<TextBox>(mdi.gobjfrmPendingOrdersMF, "txtPurAmt").Text == "3500");
                // Rows keep the order the replies arrived in: row 0 is the first record and row 2
                // the last.
                Assert.Equal("Ordered", Cell(mdi.gobjfrmPendingOrdersMF, "fpSprPendingPur", 0, 27));
                Assert.Equal("Cancelled", Cell(mdi.gobjfrmPendingOrdersMF, "fpSprPendingPur", 2, 27));
                Assert.Equal("PURCHASE", Cell(mdi.gobjfrmPendingOrdersMF, "fpSprPendingPur", 1, 15));
                // Cancel of an ordered row whose serial number cell is empty: the book says so and sends nothing (the request
                // built up to that cell went out as a cancel).
                frmPendingOrdersMF book = mdi.gobjfrmPendingOrdersMF;
                // With row 0 active and its column 14 emptied, SendCancelRequest returns null and
                // shows the error instead of sending.
                book.objActiveSheet.SetActiveCell(0, 0);
                book.objActiveSheet.Cells[0, 14].Text = string.Empty;
                Assert.Null(book.SendCancelRequest());
                Assert.Equal("Invalid Data/No rows selected", Find<Label>(book, "lblErrMsg").Text);
            }
            finally
            {
                clsBALCommon.gobjclsLogin.UserType = otherUserType;
                clsVariables.gblnNSEMF = otherNseMf;
                clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
                // Both load flags are cleared so the next MF query opens its windows again rather
                // than treating them as already loaded.
                clsVariables.isQueryLoaded = clsVariables.isPendingOrdersLoaded = false;
            }
        }

        // Create Basket fills its basket list and order grids by position, under the columns the settings ship.
        [Fact]
        public void CreateBasketListsTheBasketsUnderTheirColumns()
        {
            // A basket with origin T, which the Basket List button lists.
            Sql("insert into BASKET_MASTER (BM_BASKET_ID, BM_BASKET_NAME, BM_BASKET_DESC, BM_ORIGIN) values (7, 'GROWTH', 'Growth stocks', 'T')");
            Menu("mnuCreateBasket_Click");
            Form form = mdi.gobjfrmCreateBasket;
            Click(Find<Button>(form, "btnBasketList"));
            Assert.Equal("GROWTH", Cell(form, "fpBasketList", 0, 1));
            FarPoint.Win.Spread.SheetView list = Find<FarPoint.Win.Spread.FpSpread>(form, "fpBasketList").ActiveSheet;
            // Column headers come from the resource manager's strings, so the test compares
            // against the same resource keys the window uses.
            Assert.Equal(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCreateBasket_BasketName"), list.ColumnHeader.Cells[0, 1].Value);
            FarPoint.Win.Spread.SheetView orders = Find<FarPoint.Win.Spread.FpSpread>(form, "fpBasketOrder").ActiveSheet;
            Assert.Equal(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCreateBasket_SecurityId"), orders.ColumnHeader.Cells[0, 10].Value);
            form.Close();
        }

        [Fact]
        public void DirectSendListsADmaInstructionAndAcceptsIt()
        {
            Menu("mnuExpiditedOrderEntry_Click");
            frmDirectSend form = mdi.gobjfrmDirectSend;
            // The instruction starts as zeroed bytes of its marshalled size, and only the fields
            // the grid shows are filled.
            FIX_OI_REQUEST oi = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_OI_REQUEST>.GetStructure(new byte[Marshal.SizeOf(typeof(FIX_OI_REQUEST))]);
            oi.subOIRequest.ExchangeId = Text("NSE", 6);
            oi.subOIRequest.SubOIData.InternalOINumber = 77;
            oi.subOIRequest.SubOIData.SecurityId = Text("ACME", 12);
            oi.subOIRequest.SubOIData.AccountID = Text("C1", 30);
            oi.subOIRequest.SubOIData.OrderQuantity = 25;
            // InsertNewOI adds the instruction as a grid row with the given status in column 22.
            form.InsertNewOI(oi, "Assigned");
            Assert.Equal("77", Cell(form, "fpsOrders", 0, 0));
            Assert.Equal("25", Cell(form, "fpsOrders", 0, 10));
            Assert.Equal("Assigned", Cell(form, "fpsOrders", 0, 22));
            Find<FarPoint.Win.Spread.FpSpread>(form, "fpsOrders").ActiveSheet.SetActiveCell(0, 0);
            Click(Find<Button>(form, "btnAccept"));
            // Accept sends one acknowledgement carrying the instruction's number, 77.
            FIX_OI_REQ_ACK_REJ accept = Request<FIX_OI_REQ_ACK_REJ>();
            Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_RESP_ACCEPT, accept.IntReqHeader.InternalTransCode);
            Assert.Equal(77, accept.InternalOINumber);
            // The row's status changes to Accepted as soon as the acknowledgement is sent. This
            // test never writes a reply.
            Assert.Equal("Accepted", Cell(form, "fpsOrders", 0, 22));
        }

        [Fact]
        public void ObligationListsTheClientsObligationsForTheSecurity()
        {
            // One obligation of C1 in ACME: buys of 30 for 3000 and sells of 10 for 1100.
            Sql("insert into OBLIGATIONS (OBG_DT, OBG_ENTITY_ID, OBG_EXM_EXCH_ID, OBG_SMST_SECURITY_ID, OBG_PRODUCT_TYPE, OBG_CUM_BUY_QTY, OBG_CUM_SELL_QTY, OBG_CUM_BUY_AMT, OBG_CUM_SELL_AMT) values ('02-Jan-2027', 'C1', 'NSE', 'ACME', 'E', 30, 10, 3000, 1100)");
            mdi.OpenObligations();
            frmObligation form = mdi.gobjfrmObligation;
            Find<TextBox>(form, "txtClientId").Text = "NOSUCH";
            Click(Find<Button>(form, "btnShow"));
            // An unknown client is refused with one message box, which Click closes and notes.
            Assert.Equal("Invalid client id NOSUCH", boxes.Single());

            Find<TextBox>(form, "txtClientId").Text = "C1";
            form.txtSecurityID.Text = "ACME";
            Click(Find<Button>(form, "btnShow"));
            Assert.Equal("NSE", Cell(form, "fpsObligation", 0, 0));
            // The net quantity 20 is 30 − 10, and the net amount −1900.00 is 1100 − 3000.
            Assert.Equal("20", Cell(form, "fpsObligation", 0, 6));
            Assert.Equal("-1900.00", Cell(form, "fpsObligation", 0, 7));
            form.UnloadForm();
            Assert.Null(mdi.gobjfrmObligation);
        }

        [Fact]
        public void MarketByOrderQueryHandsOnlyAContractOfTheMasterToTheMainWindow()
        {
            Sql("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID, INSTRUMENT_NAME, SYMBOL) values ('ACME', 'NSE', 'EQUITY', 'ACME')");
            Sql("insert into INSTRUMENT_MASTER (INS_INSTRUMENT_ID, INS_EXCH_ID, INS_BUY_PRODUCT_PRIV, INS_SELL_PRODUCT_PRIV) values ('EQUITY', 'NSE', 'YY', 'YY')");
            Masters();
            mdi.OpenMBOQuery();
            frmMktByOrderQuery form = mdi.gobjfrmMktByOrderQuery;
            Find<TextBox>(form, "txtSymbol").Text = "NOSUCH";
            Click(Find<Button>(form, "btnShow"));
            // An unknown symbol is refused with a single message box.
            Assert.Equal("Invalid Security", boxes.Single());

            Find<TextBox>(form, "txtSymbol").Text = "ACME";
            Click(Find<Button>(form, "btnShow"));
            // Valid: the query hands the contract to the main window (whose market by order window
            // needs the broadcast service) and closes.
            Assert.Single(boxes);
            Assert.Null(mdi.gobjfrmMktByOrderQuery);
        }

        [Fact]
        public void OiInboxDetailsShowTheInstructionAndAcceptOnlyANewOne()
        {
            // An inbox instruction 91 for C1 in ACME, which the details window reads by OINum.
            Sql("insert into GRAB_OI (OIB_INT_ORDINSTRUCT_ID, OIB_CLIENT_ID, OIB_SECURITY_ID) values ('91', 'C1', 'ACME')");
            frmOIInboxShowDetails form = mdi.gobjfrmOIInboxShowDetails = new frmOIInboxShowDetails { OINum = 91, Accept = false, Owner = mdi };
            form.Show();
            FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsDetails").ActiveSheet;
            // The details grid lists column name and value pairs, so the test looks for the row
            // naming OIB_CLIENT_ID rather than reading a fixed position.
            Assert.Contains(Enumerable.Range(0, sheet.RowCount), row => sheet.Cells[row, 0].Text == "OIB_CLIENT_ID" && sheet.Cells[row, 1].Text == "C1");
            // With Accept false the window disables its accept button.
            Assert.False(Find<Button>(form, "btnAccept").Enabled);
            form.Close();
            Assert.Null(mdi.gobjfrmOIInboxShowDetails);
        }

        [Fact]
        public void AddMultipleSchemesHandsTheTickedSchemesToTheNavWatch()
        {
            Sql("insert into AMC_MASTER (AMC_ID, AMC_NAME) values ('A1', 'First Fund House')");
            Sql("insert into MF_SCHEME_MASTER (MSM_SCHEME_ID, MSM_SCHEME_DESC, MSM_AMC_ID) values ('S1', 'Equity Growth', 'A1')");
            Sql("insert into MF_SCHEME_MASTER (MSM_SCHEME_ID, MSM_SCHEME_DESC, MSM_AMC_ID) values ('S2', 'Liquid', 'A1')");
            // The market watch reads its settings from this path when it is built, so it is set
            // before the watch is created.
            clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath;
            mdi.gobjfrmMKTWatch = new frmMKTWatch((clsSocketLayer)typeof(frmMDI).GetField("mobjSocketLayer", Any).GetValue(mdi));
            FarPoint.Win.Spread.SheetView watch = mdi.gobjfrmMKTWatch.fpsMktWatchSheet;
            int before = watch.RowCount;
            frmAddMultipleSchemes form = mdi.gobjfrmAddMultipleSchemesMF = new frmAddMultipleSchemes { Owner = mdi };
            form.Show();
            FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsSchemes").ActiveSheet;
            Assert.Equal("Liquid", sheet.Cells[1, 2].Text);
            // Row 1 is the second scheme, Liquid, S2. Ticking column 0 selects it for Add.
            sheet.Cells[1, 0].Value = true;
            Click(Find<Button>(form, "btnAdd"));
            // Add puts one row into the NAV watch, and the S2 assertion reads it at index before −
            // 1 in column 33. Add also closes the schemes window, clearing its field.
            Assert.Equal(before + 1, watch.RowCount);
            Assert.Equal("S2", watch.Cells[before - 1, 33].Text);
            Assert.Null(mdi.gobjfrmAddMultipleSchemesMF);
            // The watch is disposed and its field cleared, because it was never shown and so is
            // not among the forms Dispose closes.
            mdi.gobjfrmMKTWatch.Dispose();
            mdi.gobjfrmMKTWatch = null;
        }

        // Net Position's selection hides its sort group and narrows itself by the group's width, as the main window opens
        // it: its client id stays inside the window, and a client that is not local is refused there.
        [Fact]
        public void NetPositionSelectionKeepsItsClientIdInTheNarrowedWindow()
        {
            clsConstantsEnums.EnumQueries before = clsBALCommon.gobjclsVariable.Queries;
            Form otherActive = clsBALCommon.gobjclsVariable.ActiveForm;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi; // the main window, which the window is placed beside
            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.NetPosition;
            // Queries is set to NetPosition before the client query window is built, and the main
            // window's socket layer is passed to it. The previous value is restored in finally.
            frmClientQuery selection = mdi._objfrmClientQuery = new frmClientQuery(Field<clsSocketLayer>(mdi, "mobjSocketLayer")) { ShowInTaskbar = false, Text = "Net Position Query" };
            try
            {
                selection.Show();
                Pump(() => selection.Visible);
                Assert.False(Find<GroupBox>(selection, "gbSortBy").Visible);
                foreach (string field in new[] { "txtClientId", "cboProductId" })
                    Assert.True(Find<Control>(selection, field).Right <= selection.ClientSize.Width, field + " lies outside the window");
                Find<TextBox>(selection, "txtClientId").Text = "ZZ9";
                Click(Find<Button>(selection, "btnOk"));
                // A client that is not in the local master is refused in the window's own error
                // label.
                Assert.StartsWith("ZZ9 is not a valid Local Client", Find<Label>(selection, "lblError").Text);
            }
            finally
            {
                selection.Close();
                mdi._objfrmClientQuery = null;
                clsBALCommon.gobjclsVariable.Queries = before;
                clsBALCommon.gobjclsVariable.ActiveForm = otherActive;
            }
        }

        // Research Calls lists the calls the logon loads (the stand-in's file, as the logon's download loads it) under the
        // tab they belong to: its tabs are the call types by index (Fundamental first), as the call list's filter takes them.
        // Filtered on its first tab, then its second tab opened for the first time: that tab's calls are listed (it counted
        // as loaded, and the filter ran on no calls).
        [Fact]
        public void ResearchCallsListTheFundamentalCallsUnderTheirTabAndTheTechnicalOnesAfterAFilter()
        {
            string file = Path.Combine(Path.GetTempPath(), "ResearchCall" + Path.GetRandomFileName());
            File.Copy(Path.Combine(Repo(), "stubs", "OrderServer", "ftp", "ResearchCall.txt"), file);
            // BulkInsert loads a copy of the repository's research call file into RESEARCH_CALLS.
            // The copy is deleted once it has been loaded.
            Assert.True(clsBALCommon.gobjclsLogin.BulkInsert(file, "RESEARCH_CALLS"));
            File.Delete(file);
            Form otherActive = clsBALCommon.gobjclsVariable.ActiveForm;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi; // the main window, which the window is placed beside
            frmResearchCalls form = new frmResearchCalls(Field<clsSocketLayer>(mdi, "mobjSocketLayer"));
            try
            {
                form.Show();
                FarPoint.Win.Spread.SheetView sheet = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsFundamentalCalls").ActiveSheet;
                // Two fundamental calls are listed; the test reads the side in column 7 and the
                // security in column 9 of each.
                Pump(() => sheet.NonEmptyRowCount == 2);
                Assert.Equal("BUY BOLT, BUY ACME", Cell(form, "fpsFundamentalCalls", 0, 7) + " " + Cell(form, "fpsFundamentalCalls", 0, 9) + ", "
                    + Cell(form, "fpsFundamentalCalls", 1, 7) + " " + Cell(form, "fpsFundamentalCalls", 1, 9));
                Find<ComboBox>(form, "cboInstrument").Text = "EQUITY";
                Click(Find<Button>(form, "btnFilter"));
                // Selecting index 1 opens the technical calls tab, which lists one call after the
                // filter.
                Find<TabControl>(form, "tbResearchCalls").SelectedIndex = 1;
                Pump(() => Find<FarPoint.Win.Spread.FpSpread>(form, "fpsTechnicalCalls").ActiveSheet.NonEmptyRowCount == 1);
            }
            finally
            {
                form.Close();
                clsBALCommon.gobjclsVariable.ActiveForm = otherActive;
            }
        }

        // Two research calls broadcast one after the other, the second while the first is still being stored: both are
        // stored (the second was dropped while the worker was busy).
        [Fact]
        public void ResearchCallsArrivingTogetherAreAllStored()
        {
            foreach (string symbol in new[] { "BOLT", "ACME" })
            {
                object call = new RaldeVia.DrataVex.BcastLib.BroadcastStructures.TC_INT_RESEARCH_CALL_DATA();
                // Every char[] field gets an array of its MarshalAs SizeConst, so converting the
                // structure to bytes gives fields of the fixed lengths.
                foreach (FieldInfo field in call.GetType().GetFields().Where(f => f.FieldType == typeof(char[])))
                    field.SetValue(call, new char[field.GetCustomAttribute<MarshalAsAttribute>().SizeConst]);
                // The symbol is copied into the front of SecuritySymbol, and the remaining chars
                // stay NUL.
                symbol.CopyTo(0, (char[])call.GetType().GetField("SecuritySymbol").GetValue(call), 0, symbol.Length);
                // The main window's private handler is called twice in a row with each call's
                // bytes, as two broadcasts arriving together would call it.
                typeof(frmMDI).GetMethod("mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received", Any).Invoke(mdi, new object[] {
                    RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.DrataVex.BcastLib.BroadcastStructures.TC_INT_RESEARCH_CALL_DATA>
                        .ConvertStructureTOByte((RaldeVia.DrataVex.BcastLib.BroadcastStructures.TC_INT_RESEARCH_CALL_DATA)call) });
            }
            // Both rows must appear in RESEARCH_CALLS within the wait.
            Pump(() => clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from RESEARCH_CALLS").Rows.Count == 2);
        }

        // Update Mkt Status reads each currency market type's status from the currency book type master, as the order
        // windows look the segment up (F): BSE's currency market, which the derivative master does not hold, shows its own.
        [Fact]
        public void MarketStatusReadsTheCurrencyMarketsFromTheCurrencyBookTypes()
        {
            // Currency book types for NSE and BSE with different statuses. Only NSE also has a
            // derivative book type row, which carries a third status.
            Sql("insert into CDX_BOOK_TYPE_MASTER values ('RL', 'NSE', 'NL', '1')");
            Sql("insert into CDX_BOOK_TYPE_MASTER values ('RL', 'BSE', 'NL', '2')");
            Sql("insert into DRV_BOOK_TYPE_MASTER (BTM_BOOK_TYPE, BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS) values ('RL', 'NSE', 'NL', '0')");
            frmMarketStatus form = new frmMarketStatus(Field<clsSocketLayer>(mdi, "mobjSocketLayer"));
            try
            {
                form.Show();
                ListView list = Find<ListView>(form, "lvStatus");
                Pump(() => list.Items.Count > 0);
                // Only the rows whose second column is CURRENCY are compared. Each is shown as
                // exchange, market type and the status text.
                Assert.Equal("NSE NL Open,BSE NL Close", string.Join(",", list.Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text == "CURRENCY")
                    .Select(i => i.SubItems[0].Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text)));
            }
            finally
            {
                form.Close();
            }
        }

        // Upload Orders' portfolio rows (flag P, each with its market cap, last price and the portfolio's value in lakhs),
        // View Portfolio, then Ord Cancel on one of them: the value is shared again over the rest by market cap.
        [Fact]
        public void PortfolioOrdersFromAnUploadShareTheirValueOverTheRowsLeftAfterOneIsCancelled()
        {
            Sql("insert into SECURITY_EXCH_MAP (SEM_EXM_EXCH_ID, SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SYMBOL) values ('NSE', 'ACME', 'EQUITY', 'ACME')");
            Sql("insert into SECURITY_EXCH_MAP (SEM_EXM_EXCH_ID, SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SYMBOL) values ('NSE', 'BOLT', 'EQUITY', 'BOLT')");
            string file = Path.Combine(Path.GetTempPath(), "p011p" + Path.GetRandomFileName() + ".csv");
            // Builds one upload line from 13 leading fields, 14 zeros and 20 trailing fields. The
            // trailing fields include the flag P, the last price, the market cap and the portfolio
            // value of 1.
            Func<string, string, string, string> line = (security, ltp, cap) => string.Join(",", new[] { security, "", "EQUITY", "", "", "0", "", "NL", "RL", "NSE", "C1", "B", "1" }
                .Concat(Enumerable.Repeat("0", 14)).Concat(new[] { "2", "", "", "pf", "", "", "", "", "C", "N", "EQ", "", "0", "P", ltp, cap, "1", "0", "", "" }));
            // The first line is a header. ACME has a market cap of 200 at 2451.5, and BOLT has 100
            // at 812.25.
            File.WriteAllLines(file, new[] { "header", line("ACME", "2451.5", "200"), line("BOLT", "812.25", "100") });
            clsVariables v = clsBALCommon.gobjclsVariable;
            // The portfolio flags and the login are saved here because the upload and view steps
            // change them.
            bool view = v.viewPortfolioOrders, reverse = v.reverseportfolio, add = v.addmodifyportfolio;
            string login = v.LoginID;
            Form otherActive = v.ActiveForm;
            v.LoginID = "7";
            v.ActiveForm = mdi; // the main window, which the upload window is placed beside
            // This timer presses OK on every open message box, where Click would only close it, so
            // the cancel's question is answered yes.
            Timer ok = new Timer { Interval = 50 };
            ok.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick();
            };
            try
            {
                Menu("mnuUploadOrders_Click");
                // UploadOrder reads the file directly, in place of the window's file dialog.
                typeof(frmUploadOrders).GetMethod("UploadOrder", Any).Invoke(mdi.gobjfrmUploadOrders, new object[] { file });
                Click(Field<Button>(mdi.gobjfrmUploadOrders, "btnViewPortfolio"));
                frmBulkOrderEntry bulk = mdi.gobjfrmBulkOrderEntry;
                FarPoint.Win.Spread.SheetView grid = Field<FarPoint.Win.Spread.FpSpread>(bulk, "fpsBulkOrder").ActiveSheet;
                Pump(() => grid.Cells[1, 6].Text != "");
                // Column 6 holds the security, so only BOLT's row is ticked for Ord Cancel.
                for (int row = 0; row < 2; row++) grid.Cells[row, 0].Value = grid.Cells[row, 6].Text == "BOLT";
                ok.Start();
                // (a moment of the window loop first: a box asked at once came back Cancel here)
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                // The private cancel handler is called directly while the OK timer runs.
                typeof(frmBulkOrderEntry).GetMethod("btnOrdCancel_Click", Any).Invoke(bulk, new object[] { null, EventArgs.Empty });
                ok.Stop();
                // ACME alone holds the value: 1 lakh / 2451.5 = 41 shares, for the row and its reverse.
                DataTable rows = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORDO_SEM_SMST_SECURITY_ID, ORDO_BUY_SELL_IND, ORDO_QTY_ORIGINAL from EQUITY_ORDERS_OFFLINE order by ORDO_SERIAL_NO");
                // The offline table keeps ACME's buy row and its reverse sell row, each with the
                // new quantity.
                Assert.Equal(new[] { "ACME B 41", "ACME S 41" }, rows.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + Convert.ToInt32(r[2])));
                // The bulk grid's quantity column for ACME's row shows the same 41.
                Assert.Equal("41", grid.Cells[0, 11].Text);
            }
            finally
            {
                // The OK timer is disposed here so it cannot answer boxes in later tests on this
                // thread.
                ok.Dispose();
                v.viewPortfolioOrders = view; v.reverseportfolio = reverse; v.addmodifyportfolio = add; v.LoginID = login; v.ActiveForm = otherActive;
                File.Delete(file);
            }
        }

        // Upload Orders, View Log, and Show All in the log once Upload Orders is closed (Close): the log lists the file's order (with Upload
        // Orders closed it came up empty).
        [Fact]
        public void TheOfflineOrderLogListsTheUploadedOrderAfterUploadOrdersIsClosed()
        {
            Sql("insert into SECURITY_EXCH_MAP (SEM_EXM_EXCH_ID, SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SYMBOL) values ('NSE', 'ACME', 'EQUITY', 'ACME')");
            string file = Path.Combine(Path.GetTempPath(), "p011l" + Path.GetRandomFileName() + ".csv");
            // A single order of 7 ACME for C1 on NSE with the flag N, so no portfolio value is
            // involved.
            File.WriteAllLines(file, new[] { "header", string.Join(",", new[] { "ACME", "", "EQUITY", "", "", "0", "", "NL", "RL", "NSE", "C1", "B", "7" }
                .Concat(Enumerable.Repeat("0", 14)).Concat(new[] { "2", "", "", "", "", "", "", "", "C", "N", "EQ", "", "0", "N", "", "", "1", "0", "", "" })) });
            clsVariables v = clsBALCommon.gobjclsVariable;
            string login = v.LoginID;
            Form otherActive = v.ActiveForm;
            v.LoginID = "7";
            v.ActiveForm = mdi; // the main window, which the upload window is placed beside
            try
            {
                Menu("mnuUploadOrders_Click");
                Form upload = mdi.gobjfrmUploadOrders;
                typeof(frmUploadOrders).GetMethod("UploadOrder", Any).Invoke(upload, new object[] { file });
                Click(Field<Button>(upload, "btnViewLog"));
                frmOfflineOrderLog log = mdi.gobjfrmOfflineOrderLog;
                FarPoint.Win.Spread.SheetView sheet = Field<FarPoint.Win.Spread.SheetView>(log, "fpsOfflineOrderLog_Sheet");
                // Lists each log row as its security (column 2) and quantity (column 11), so the
                // order shows as "ACME 7".
                Func<List<string>> listed = () => Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, 2].Text + " " + sheet.Cells[r, 11].Text).ToList();
                Assert.Contains("ACME 7", listed());
                // Upload Orders is closed first, and then Show is pressed in the log. The log must
                // still list the order afterwards.
                Click(Field<Button>(upload, "btnClose"));
                Click(Field<Button>(log, "btnShow"));
                Assert.Contains("ACME 7", listed());
            }
            finally
            {
                v.LoginID = login; v.ActiveForm = otherActive;
                File.Delete(file);
            }
        }

        // Generate Multiple Orders' price tab by number of orders: the price strategy spreads the instruction's quantity over
        // the orders (100 in 2: 50 each); its list was never filled, so every row went out without a quantity.
        // A disclosed percentage of 28 discloses 14 of each 50 (28 * 0.01 * 50 came out a hair above 14 and was rounded up to 15).
        // A future's 1050 (lot 75) in 3 orders gives whole lots, 300 each (350 was no lot multiple).
        [Fact]
        public void GenerateMultipleOrdersByNumberOfOrdersGivesEachOrderItsShareOfTheQuantity()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            string settings = v.ApplicationSettingsXMLPath;
            clsVariables.UISettings theme = v.ActiveTheme;
            // The window reads its theme from the AppSettings.xml beside the test binaries. The
            // path and theme saved above are restored in finally.
            v.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { v.ApplicationSettingsXMLPath });
            // A blotter registered on the main window, which the multiple order window reads.
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            ExchUserDetails[] exchUsers = clsVariables.ExchUserDetail;
            clsVariables.ExchUserDetail = exchUsers ?? Enumerable.Repeat(new ExchUserDetails { Settlor = "P7" }, 8).ToArray(); // as the logon fills them
            try
            {
                BlotterSnapShot instruction = new BlotterSnapShot { OIB_ID = 9000001, Exchange = "NSE", InstrumentType = "EQUITY", SecurityId = "ACME", Side = "B", MktType = "NL", OIB_CLIENT_ID = "C1" };
                // Instruction 9000001 buying ACME with 100 outstanding, which the window shows in
                // txtOutQuantity.
                mdi.ShowMultiOrdCreate(instruction, new BlotterQuantity { OIB_ID = 9000001, OutStandingQuantity = 100 });
                frmMultiOrdCreate slicer = mdi.gobjfmMultiOrdCreate;
                Pump(() => slicer.Visible);
                Assert.Equal("100", Find<TextBox>(slicer, "txtOutQuantity").Text);
                Find<RadioButton>(slicer, "rdbNoOfOrders").Checked = true;
                Find<TextBox>(slicer, "txtNoOfOrders").Text = "2";
                Find<TextBox>(slicer, "txtOrdQty").Text = "50";
                Find<TextBox>(slicer, "txtDQPerP").Text = "28";
                Find<ComboBox>(slicer, "cboPrice").SelectedItem = "MYPRICE";
                Find<TextBox>(slicer, "txtPrice").Text = "2400";
                // The private slicing method is called directly for NSE after every field has been
                // filled, as the window's own step would call it.
                typeof(frmMultiOrdCreate).GetMethod("CreatePriceSlices", Any).Invoke(slicer, new object[] { "NSE" });
                FarPoint.Win.Spread.SheetView grid = Field<FarPoint.Win.Spread.SheetView>(slicer, "fpsMainSheet");
                // Columns are read by name, so each row checks exchange, price, quantity and
                // disclosed quantity: 2400, 50 and 14.
                Assert.Equal(new[] { "NSE 2400 50 14", "NSE 2400 50 14" }, Enumerable.Range(0, 2).Select(r => grid.Cells[r, grid.Columns["EXCHANGE"].Index].Text + " "
                    + grid.Cells[r, grid.Columns["PRICE"].Index].Text + " " + grid.Cells[r, grid.Columns["QUANTITY"].Index].Text
                    + " " + grid.Cells[r, grid.Columns["DISCLOSED_QTY"].Index].Text));
                instruction.InstrumentType = "FUTSTK";
                // The same instruction as a stock future with 1050 outstanding and a lot size of
                // 75, opened again through the main window.
                mdi.ShowMultiOrdCreate(instruction, new BlotterQuantity { OIB_ID = 9000001, OutStandingQuantity = 1050, LotSize = 75 });
                slicer = mdi.gobjfmMultiOrdCreate;
                Pump(() => slicer.Visible);
                Find<TextBox>(slicer, "txtNoOfOrders").Text = "3";
                // The count's Leave handler recomputes the order quantity. 1050 / 3 is 350, and
                // the result is 300, four lots of 75.
                typeof(frmMultiOrdCreate).GetMethod("txtNoOfOrders_Leave", Any).Invoke(slicer, new object[] { null, EventArgs.Empty });
                Assert.Equal("300", Find<TextBox>(slicer, "txtOrdQty").Text);
            }
            finally
            {
                // Both slicer windows close through the main window's field. The blotter is
                // unhooked and disposed because it was never shown.
                mdi.gobjfmMultiOrdCreate?.Close();
                mdi.gobjfmMultiOrdCreate = null;
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
                clsVariables.ExchUserDetail = exchUsers;
                v.ApplicationSettingsXMLPath = settings;
                v.ActiveTheme = theme;
            }
        }

        // The blotter's update of an instruction's orders and trades runs on a thread of its own, which keeps the
        // system's culture: on a month-first one its fixed last update time (31 December 1889) failed to parse before
        // the try, and the exception ended the program.
        [Fact]
        public void UpdatingAnInstructionsOrdersUnderAMonthFirstCultureEndsWithoutAnException()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            string settings = v.ApplicationSettingsXMLPath;
            clsVariables.UISettings theme = v.ActiveTheme;
            v.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { v.ApplicationSettingsXMLPath });
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            bool single = clsVariables.isSingleOIOrdersUpdate, avoid = v.avoidupdatefordelegation;
            // en-US reads dates month first. The culture saved above is restored in finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                // A default OIWiseStruct with no exchange set, so the update takes the path that
                // downloads nothing.
                object request = Activator.CreateInstance(typeof(frmBlotter).GetNestedType("OIWiseStruct", Any)); // no exchange: nothing is downloaded
                // The test passes when the call returns without an exception.
                typeof(frmBlotter).GetMethod("UpdateOrdersTradesOIWise", Any).Invoke(blotter, new[] { request });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                clsVariables.isSingleOIOrdersUpdate = single;
                v.avoidupdatefordelegation = avoid;
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
                v.ApplicationSettingsXMLPath = settings;
                v.ActiveTheme = theme;
            }
        }

        // The same update for a BSE derivatives login, of an instruction's BSE future (the blotter's F12 on its row): its rows
        // are deleted and the instruction's derivative orders are asked for, as for NSE (nothing was asked, and the orders
        // were gone from the tables).
        [Fact]
        public void UpdatingAnInstructionsBseDerivativeOrdersAsksForThem()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            string settings = v.ApplicationSettingsXMLPath;
            clsVariables.UISettings theme = v.ActiveTheme;
            v.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { v.ApplicationSettingsXMLPath });
            frmBlotter blotter = mdi.gobjfrmBlotter = new frmBlotter(null);
            // The two derivative flags are switched so the login counts as BSE derivatives only.
            // All four saved values are restored in finally.
            bool single = clsVariables.isSingleOIOrdersUpdate, avoid = v.avoidupdatefordelegation, nseDrv = clsVariables.gblnNSEDrv, bseDrv = clsVariables.gblnBSEDrv;
            clsVariables.gblnNSEDrv = false;
            clsVariables.gblnBSEDrv = true;
            frmMDI main = mdi;
            // Set on the server thread and read only after that thread is joined.
            INT_DOWNLOAD_ORDEROIWISE_REQ? sent = null;
            // The order server: takes the request, and its reply's download ends the wait.
            System.Threading.Thread server = new System.Threading.Thread(() =>
            {
                // A read that times out is ignored, so the thread still sets the done flag that
                // ends the blotter's wait. The assertion below then reports the missing request.
                try { sent = Request<INT_DOWNLOAD_ORDEROIWISE_REQ>(); } catch (Exception) { }
                main.mblnNseDrvOrdFTPDone = EvtaNo.BNCSUI.DownladStatus.DONE;
            });
            try
            {
                object request = Activator.CreateInstance(typeof(frmBlotter).GetNestedType("OIWiseStruct", Any));
                // The struct's public bseDrv and internalOINumber fields name the BSE future row
                // and instruction 9000001, stored as a double.
                request.GetType().GetField("bseDrv").SetValue(request, true);
                request.GetType().GetField("internalOINumber").SetValue(request, 9000001d);
                server.Start();
                typeof(frmBlotter).GetMethod("UpdateOrdersTradesOIWise", Any).Invoke(blotter, new[] { request });
                // The server thread is joined before sent is read.
                server.Join();
                Assert.True(sent.HasValue, "no download request");
                // The download request carries the instruction number and the D segment.
                Assert.Equal("9000001 D", sent.Value.OINo + " " + new string(sent.Value.IntReqHeader.Segment));
            }
            finally
            {
                server.Join();
                clsVariables.gblnNSEDrv = nseDrv;
                clsVariables.gblnBSEDrv = bseDrv;
                clsVariables.isSingleOIOrdersUpdate = single;
                v.avoidupdatefordelegation = avoid;
                mdi.gobjfrmBlotter = null;
                blotter.Dispose();
                v.ApplicationSettingsXMLPath = settings;
                v.ActiveTheme = theme;
            }
        }
    }

    // The queries and reports of the main window's menus against the stand-in order server, through the main window's
    // socket layer logged on to it as user 1001: the bhav copy of a security and the operator reports.
    [Collection("Part011")]
    public class Part011_OrderQueryForms_StandIn_Tests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly frmMDI mdi;
        readonly string dir = Path.Combine(Path.GetTempPath(), "p011q" + Path.GetRandomFileName());
        /// <summary>
        /// The StandIn server that the layer logs on to. Dispose disposes it after the layer
        /// disconnects.
        /// </summary>
        readonly StandIn standIn = new StandIn(false);
        readonly clsSocketLayer layer = new clsSocketLayer();
        /// <summary>
        /// This timer answers boxes and dialogs for the whole test, including those shown during
        /// setup and inside handlers called directly.
        /// </summary>
        readonly Timer closer = new Timer { Interval = 50 };
        readonly List<string> boxes = new List<string>();
        // What the other test classes find and keep: put back when a test ends.
        readonly frmMDI otherMdi = clsMain.gobjFrmMdi;
        readonly Form otherActiveForm = clsBALCommon.gobjclsVariable.ActiveForm;
        readonly Form[] otherForms = Application.OpenForms.Cast<Form>().ToArray();
        /// <summary>
        /// The user, company and exchange flags that the constructor changes, restored by Dispose.
        /// </summary>
        readonly string otherUser = clsBALCommon.gobjclsLogin.UserId, otherCompany = clsBALCommon.gobjclsLogin.CompanyName;
        readonly bool otherNse = clsVariables.gblnNSE, otherBse = clsVariables.gblnBSE;

        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));

        public Part011_OrderQueryForms_StandIn_Tests()
        {
            Directory.CreateDirectory(dir);
            // message boxes are noted and answered OK, file dialogs cancelled (in their own loops too)
            closer.Tick += delegate
            {
                // Message boxes are found by type name, and so are file dialogs under the name
                // DialogForm.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm").ToList())
                {
                    bool message = box.GetType().Name == "MessageBoxForm";
                    if (message) boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    // Buttons are searched among all descendants because they can sit inside
                    // panels. A message box gets OK and a dialog gets Cancel.
                    foreach (Button button in Descendants(box).OfType<Button>().Where(b => b.Text == (message ? "OK" : "Cancel")).ToList()) button.PerformClick();
                    // Closed directly if pressing the button did not dispose it.
                    if (!box.IsDisposed) box.Close();
                }
            };
            // Started before the main window exists, so boxes shown during setup are answered too.
            closer.Start();
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            mdi = new frmMDI();
            // Reading Handle creates the window's handle without showing it. Calls marshalled to
            // the window need that handle.
            IntPtr window = mdi.Handle;
            clsMain.gobjFrmMdi = mdi;
            clsBALCommon.gobjclsVariable.ActiveForm = mdi;
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_1001.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            clsBALCommon.gobjSqlLiteDB.StartTranscations();
            // the masters the logon downloads: the securities, the exchanges and the instruments
            string ftp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp");
            // Securities are loaded from the ftp folder beside the test binaries through the
            // logon's own reader.
            clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(ftp, "EquSecurityMaster.txt"), "SECURITY_EXCH_MAP");
            foreach (string[] master in new[] { new[] { "ClientMaster", "CLIENT_MASTER" }, new[] { "StockExchMaster", "STOCK_EXCH_MASTER" }, new[] { "InstrumentMaster", "INSTRUMENT_MASTER" },
                new[] { "EquBookTypeMaster", "EQUITY_BOOK_TYPE_MASTER" }, new[] { "DrvBookTypeMaster", "DRV_BOOK_TYPE_MASTER" } })
            {
                string[] lines = File.ReadAllLines(Path.Combine(ftp, master[0] + ".txt"));
                // Every master except InstrumentMaster is copied without its last line before
                // SaveToDb loads it.
                File.WriteAllLines(Path.Combine(dir, master[0] + ".txt"), master[0] == "InstrumentMaster" ? lines : lines.Take(lines.Length - 1));
                clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, master[0] + ".txt"), master[1]);
            }
            // The masters are read into memory only after all the tables are loaded.
            clsLogin.GetClientMaster();
            clsLogin.GetExchMasterData();
            clsLogin.GetSemMasterData();
            clsLogin.GetInstrMasterData();
            clsBALCommon.gobjclsFunction.InitializeParameters();
            clsVariables v = clsBALCommon.gobjclsVariable;
            v.LoginID = clsBALCommon.gobjclsLogin.UserId = "1001";
            // The password is made by OrderServer.Server.Password from the user id and the
            // password, as the server side builds it.
            v.LoginEncryptPassword = OrderServer.Server.Password("1001", "secret1");
            v.GlobalSessionKeysEnc = new byte[256];
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsVariables.gblnNSE = clsVariables.gblnBSE = true;
            clsBALCommon.gobjclsLogin.CompanyName = standIn.Server.Setting("Company");
            clsVariables.loginParameters = clsVariables.loginParameters ?? new Dictionary<string, clsVariables.LoginParameters>();
            clsBALCommon.gobjclsLogin.FTPServer = standIn.Server.Setting("FtpHost");
            clsBALCommon.gobjclsLogin.FTPLoginId = clsBALCommon.gobjclsLogin.FTPPassword = "tws";
            clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
            byte[] relayReply = null;
            // The logon reply is captured so the constructor can wait for it before any test
            // starts.
            layer.TC_INT_LOGON_RSP += bytes => relayReply = bytes;
            // The layer connects to the server's relay port with the logon's own request bytes.
            layer.MatrixOrsRelayConnect(clsBALCommon.gobjclsLogin.SendRelayLoginRequestData(), "127.0.0.1", standIn.Server.RelayPort);
            Pump(() => relayReply != null);
            // The window's layer only once it is connected: the program's relay re-logon timer (a main window's load starts it)
            // connects the layer of each loaded window on the window's thread, in the pump above, and drops a connection in progress.
            typeof(frmMDI).GetField("mobjSocketLayer", Any).SetValue(mdi, layer);
        }

        public void Dispose()
        {
            // Forms opened during the test are closed first. Then the globals are restored, and
            // the layer is disconnected before the server is disposed.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != mdi && !otherForms.Contains(f)).ToList()) form.Close();
            clsMain.gobjFrmMdi = otherMdi;
            clsBALCommon.gobjclsVariable.ActiveForm = otherActiveForm;
            clsBALCommon.gobjclsLogin.UserId = otherUser;
            clsBALCommon.gobjclsLogin.CompanyName = otherCompany;
            clsVariables.gblnNSE = otherNse;
            clsVariables.gblnBSE = otherBse;
            layer.MatrixOrsRelayDisconnect();
            standIn.Dispose();
            closer.Dispose();
            mdi.Dispose();
            // The folder may still be locked by the database, so an IOException leaves it in place
            // rather than failing the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Walks the control tree depth first: each child, then that child's descendants.
        /// </summary>
        static IEnumerable<Control> Descendants(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        // Runs the window loop until the condition holds (ten seconds at most).
        static void Pump(Func<bool> done)
        {
            // 1000 passes of 10 ms give the ten seconds.
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(done());
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// No box handling happens here, because the constructor's timer answers boxes for the
        /// whole test.
        /// </summary>
        static void Click(Control button) => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });

        [Fact]
        public void BhavCopyShowsTheLastWorkingDaysCloseAndRefusesAnEmptySecurity()
        {
            frmBhavCopyDetails form = new frmBhavCopyDetails(layer) { Owner = mdi };
            form.Show();
            Click(Find<Button>(form, "btnShow"));
            Assert.Equal("Please enter the security ID!", Find<Label>(form, "lblErrMsg").Text);
            // Steps back from yesterday past Saturday and Sunday to the last weekday.
            DateTime day = DateTime.Today.AddDays(-1);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday) day = day.AddDays(-1);
            Find<DateTimePicker>(form, "dtpDate").Value = day;
            Find<ComboBox>(form, "cboExch").Text = "NSE";
            Find<TextBox>(form, "txtSecurityId").Text = "ACME";
            Click(Find<Button>(form, "btnShow"));
            Pump(() => Find<Label>(form, "lblClosingPriceValue").Text.Length > 0 || Find<Label>(form, "lblErrMsg").Text.Length > 0);
            Assert.Equal("", Find<Label>(form, "lblErrMsg").Text);
            // NSE's close of ACME (the stand-in's prices) and the 52-week range of its stock details
            Assert.Equal(":2451.5", Find<Label>(form, "lblClosingPriceValue").Text);
            Assert.Equal(":2890", Find<Label>(form, "lbl52WeekHighValue").Text);
            // a day the stand-in keeps no close of
            Find<DateTimePicker>(form, "dtpDate").Value = day.AddDays(-7);
            Click(Find<Button>(form, "btnShow"));
            Pump(() => Find<Label>(form, "lblErrMsg").Text == "No Data Found");
        }

        [Fact]
        public void IntradayChartDrawsTheTradesOfTheDayOfTheSecurity()
        {
            // The trade list is changed under its lock.
            lock (standIn.Server.Trades)
            {
                standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = 9001, OrderNo = 1100000000011, User = 1001, Exchange = "NSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'B', Quantity = 10, Price = 2500, Time = DateTime.Today.AddHours(10) });
            }
            typeof(frmMDI).GetMethod("mnuIntraday_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            frmGraph form = mdi.gobjfrmGraph;
            Assert.Equal(clsConstantsEnums.IntraDayChart, form.graphType);
            Find<ComboBox>(form, "cboExch").Text = "NSE";
            // An unknown security is refused in the error label before anything is asked.
            form.setSecurityfromList("ZZZZ");
            Click(Find<Button>(form, "btnShow"));
            Assert.Equal("Invalid Security", Find<Label>(form, "lblErrMsg").Text);
            form.setSecurityfromList("ACME");
            Click(Find<Button>(form, "btnShow"));
            // The tick list is read once through reflection. The window fills that same list
            // object, so the Pump below sees its count change.
            List<KeyValuePair<int, double>> ticks = (List<KeyValuePair<int, double>>)typeof(frmGraph).GetField("mlstTicks", Any).GetValue(form);
            Pump(() => ticks.Count > 0);
            // the stand-in's tick of the trade: 10:00:00 at 2500
            Assert.Equal(new KeyValuePair<int, double>(36000, 2500), ticks.Single());
            Panel chart = Find<Panel>(form, "pnlChart");
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(chart.Width, chart.Height))
            {
                chart.DrawToBitmap(picture, new System.Drawing.Rectangle(System.Drawing.Point.Empty, chart.Size));
                // a single tick is a level line across the plot: the middle column is blue halfway up
                int x = 60 + (chart.ClientSize.Width - 70) / 2, y = 10 + (chart.ClientSize.Height - 40) / 2;
                // Five rows around the middle, y − 2 to y + 2, are checked so a line drawn a pixel
                // off centre still counts.
                Assert.Contains(Enumerable.Range(y - 2, 5), row => picture.GetPixel(x, row).ToArgb() == System.Drawing.Color.Blue.ToArgb());
            }
            form.Close();
            Assert.Null(mdi.gobjfrmGraph);
        }

        [Fact]
        public void FatcaTermsDownloadTheCountriesAndSendTheClientsDeclaration()
        {
            string otherServlet = clsVariables.gsUnitHoldServlet;
            // The MF servlet address points at the server's mf servlet. The previous address is
            // put back in finally.
            clsVariables.gsUnitHoldServlet = standIn.Server.Servlet("mf");
            try
            {
                // the country master is empty: the question, OK, and the download
                typeof(frmMDI).GetMethod("mnuFATCATerms_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmFATCA form = mdi.gobjfrmFATCA;
                Assert.Contains("Updation Successful", boxes);
                Assert.Equal("INDIA", Find<ComboBox>(form, "cboBirthCountry").Text);
                Find<TextBox>(form, "txtIdentification").Text = "ABCPR1234K";
                Click(Find<Button>(form, "btnSubmit"));
                // A submit with no client id is refused on the form.
                Assert.Equal("Please enter a valid client Id.", Find<Label>(form, "lblError").Text);
                Find<TextBox>(form, "txtClientId").Text = "C001";
                Click(Find<Button>(form, "btnSubmit"));
                Assert.Contains("FATCA Status has been updated successfully", boxes);
            }
            finally
            {
                clsVariables.gsUnitHoldServlet = otherServlet;
            }
        }

        // An operator report as the main window asks for it: the stand-in's reply, then what the reply's handler starts (on a
        // thread of its own) with the report type it names: the download, the report's file and its save dialog (cancelled).
        string[] OperatorReport(string menu, clsConstantsEnums.ReportType type)
        {
            byte[] reply = null;
            // One handler is attached to both report events, so either report's reply ends the
            // wait.
            clsSocketLayer.DataReceivedEventHandler replied = bytes => reply = bytes;
            layer.TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Recieved += replied;
            layer.TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Recieved += replied;
            typeof(frmMDI).GetMethod(menu, Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
            Pump(() => reply != null);
            // The download runs here on the test's thread, with the report type that the reply's
            // handler would pass.
            typeof(frmMDI).GetMethod("DownloadReport", Any).Invoke(mdi, new object[] { type });
            Assert.DoesNotContain("File Download Failed from Server", boxes);
            // The downloaded report's path is read from the main window's field. The file is
            // deleted after its lines are read.
            string report = (string)typeof(frmMDI).GetField("mstrFilename", Any).GetValue(mdi);
            string[] lines = File.ReadAllLines(report);
            File.Delete(report);
            return lines;
        }

        [Fact]
        public void OperatorReportsListTheDaysOrdersAndPositionsOfEachClient()
        {
            // One open buy of 5 for C001, and one traded sell of 2 at 2400 for C002 with its
            // trade.
            lock (standIn.Server.Orders)
            {
                standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = 1100000000011, User = 1001, Exchange = "BSE", Security = "ACME", Client = "C001", Segment = 'E', Side = 'B', Quantity = 5, Remaining = 5, Price = 2400, Status = 'O', Time = DateTime.Now });
                standIn.Server.Orders.Add(new OrderServer.Order { OrderNo = 1100000000012, User = 1001, Exchange = "BSE", Security = "ACME", Client = "C002", Segment = 'E', Side = 'S', Quantity = 2, Price = 2400, Status = 'T', Time = DateTime.Now });
            }
            lock (standIn.Server.Trades)
            {
                standIn.Server.Trades.Add(new OrderServer.Trade { TradeNo = 9001, OrderNo = 1100000000012, User = 1001, Exchange = "BSE", Security = "ACME", Client = "C002", Segment = 'E', Side = 'S', Quantity = 2, Price = 2400, Time = DateTime.Now });
            }
            string[] lines = OperatorReport("mnuOptrOrdConfirmation_Click", clsConstantsEnums.ReportType.ORDERLOG);
            Assert.Contains("Client ID :C001 : ANITA RAO : IC", lines);
            // Order 12's line shows its value 4800, which is 2 × 2400, with status T and product
            // CASH. Order 11's line shows status C.
            Assert.Contains(lines, l => l.StartsWith("1100000000012") && l.Contains("ACME") && l.Contains("4800") && l.Contains("\tT \tCASH"));
            Assert.Contains(lines, l => l.StartsWith("1100000000011") && l.Contains("\tC \tCASH"));
            // each client's position in its own row under the client, not only the client's totals
            lines = OperatorReport("mnuOptrNetPosition_Click", clsConstantsEnums.ReportType.DAYBOOK);
            int client = Array.FindIndex(lines, l => l.StartsWith("Client ID :C002 : VIKRAM SHAH"));
            // Two lines below C002's header is its ACME row: the sold 2, its 4800 value and the
            // 2400 price, with a net of −2 and −4800.
            Assert.Matches(@"^EQUITY\tACME\s.*\s2\s+4800\s+2400\s+-2\s+-4800\s", lines[client + 2]);
        }

        [Fact]
        public void SipRequestBookListsTheClientsSipsAndShowsTheDetailsOfOne()
        {
            bool otherDiy = clsVariables.gblnDIYSIPAllow;
            clsVariables.gblnDIYSIPAllow = true;
            try
            {
                typeof(frmMDI).GetMethod("mnuSIPReqBook_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmSIPRequestBook book = mdi.gobjfrmSipRequestBook;
                Click(Find<Button>(book, "btnGo"));
                // Go with an empty client id is refused in the error label.
                Assert.Equal("Please enter the Client Id", Find<Label>(book, "lblErrMsg").Text);
                Find<TextBox>(book, "txtClientId").Text = "C001";
                Click(Find<Button>(book, "btnGo"));
                // the request names the typed client's controller, not the one of the empty box at load ("0")
                Assert.Equal("1001", typeof(frmSIPRequestBook).GetField("ControllerId", Any).GetValue(book));
                FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(book, "fpsSIPReqBook").ActiveSheet;
                // Column 2 fills only once the server's reply is shown.
                Pump(() => rows.Cells[0, 2].Text != "");
                Assert.Equal("BLUE CHIPS|1001", rows.Cells[0, 1].Text + "|" + rows.Cells[0, 2].Text);
                // View Details: the server's details of the SIP, then its window
                Click(Find<Button>(book, "btnViewDet"));
                // View Details waits for the server's details reply before opening the details
                // window.
                Assert.True(clsBALCommon.gobjclsSipOrders.PropSIPDetailsQueryRespRecieved);
                ListView details = (ListView)typeof(frmSIPRequestDetails).GetField("lvDetails", Any).GetValue(mdi.gobjfrmSipRequestDetails);
                Assert.Contains(details.Items.Cast<ListViewItem>(), i => i.Text == "BasketName" && i.SubItems[1].Text == "BLUE CHIPS");
                Assert.Contains(details.Items.Cast<ListViewItem>(), i => i.Text == "ClientId" && i.SubItems[1].Text == "C001");
            }
            finally
            {
                clsVariables.gblnDIYSIPAllow = otherDiy;
            }
        }

        [Fact]
        public void OfferToBuyDematHoldsTheClientsSharesForTheBuyBack()
        {
            string otherDemat = clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet, otherDp = clsBALCommon.gobjclsLogin.ITS_DP_URL, otherType = clsVariables.gstrUserType;
            Dictionary<string, string> otherDps = clsVariables.DP_Name_Colcn;
            clsVariables.gstrUserType = "T";
            clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet = standIn.Server.Servlet("demat");
            clsBALCommon.gobjclsLogin.ITS_DP_URL = standIn.Server.Servlet("dp");
            // the depositories the logon downloads, as it keeps them in memory
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftp", "DpMaster.txt"));
            // As with the other masters, the DP file is loaded without its last line.
            File.WriteAllLines(Path.Combine(dir, "DpMaster.txt"), lines.Take(lines.Length - 1));
            clsBALCommon.gobjclsLogin.SaveToDb(Path.Combine(dir, "DpMaster.txt"), "DP_MASTER");
            // The DP names held in memory are rebuilt from DP_MASTER. The previous collection is
            // put back in finally.
            clsBALCommon.gobjclsFunction.Refresh_DP_Name_Collection();
            try
            {
                typeof(frmMDI).GetMethod("mnuOtbDemat_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmDematBalance form = mdi.gobjfrmDematBalance;
                TextBox client = Find<TextBox>(form, "txtClientId");
                client.Text = "C001";
                // Leaving the client box asks the server for the client's DP accounts, and the
                // Pump below waits for the two accounts to arrive.
                typeof(Control).GetMethod("OnLeave", Any).Invoke(client, new object[] { EventArgs.Empty });
                ComboBox accounts = Find<ComboBox>(form, "CboDpName");
                Pump(() => accounts.Items.Count == 2);
                Click(Find<Button>(form, "cmdHold"));
                FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(form, "fpsDematBlnc").ActiveSheet;
                Pump(() => rows.RowCount == 2);
                // each security of the first DP account is held for the buy back; 20 ACME ticked and sent
                Assert.Equal("ACME INE000A01011 BUYBACK|BOLT INE000B01012 BUYBACK", string.Join("|", Enumerable.Range(0, 2).Select(r => rows.Cells[r, 1].Text + " " + rows.Cells[r, 2].Text + " " + rows.Cells[r, 9].Text)));
                // Row 0 (ACME) is ticked with a quantity of 20 in column 10 before Submit.
                rows.Cells[0, 0].Value = true;
                rows.Cells[0, 10].Text = "20";
                Click(Find<Button>(form, "cmdSubmit"));
                Pump(() => boxes.Count > 0);
                Assert.Equal("The transaction has been successful.", boxes.Single());
            }
            finally
            {
                clsBALCommon.gobjclsLogin.Its_Demat_Bal_Servlet = otherDemat;
                clsBALCommon.gobjclsLogin.ITS_DP_URL = otherDp;
                clsVariables.gstrUserType = otherType;
                // The buy back flag is cleared here because the form sets it.
                clsVariables.gblnDematFromBuyBack = false;
                clsVariables.DP_Name_Colcn = otherDps;
            }
        }

        [Fact]
        public void QuickSipTemplatesComeWithTheUpdateRequestAndARequestFromOneIsCreatedByTheServer()
        {
            bool otherDiy = clsVariables.gblnDIYSIPAllow;
            clsVariables.gblnDIYSIPAllow = true;
            try
            {
                // Settings > Update Request: Quick SIP Master and Details ticked (the stand-in's QuickSipTemplate* files)
                using (frmUpdateRequest update = new frmUpdateRequest())
                {
                    FarPoint.Win.Spread.SheetView sheet = (FarPoint.Win.Spread.SheetView)typeof(frmUpdateRequest).GetField("fpsUpdateRequest_Sheet1", Any).GetValue(update);
                    // Both rows are ticked before Update is clicked.
                    sheet.Cells[40, 1].Value = sheet.Cells[41, 1].Value = true;
                    Button button = Find<Button>(update, "btnUpdate");
                    Click(button);
                    // The update disables its button while it runs and enables it again when it
                    // ends, so the Pump waits for that.
                    Pump(() => button.Enabled);
                }
                typeof(frmMDI).GetMethod("mnuCreateQuickSIPRequest_Click", Any).Invoke(mdi, new object[] { null, EventArgs.Empty });
                frmQuickSIPTemplate templates = mdi.gobjfrmQuickSIPTemplate;
                FarPoint.Win.Spread.SheetView rows = Find<FarPoint.Win.Spread.FpSpread>(templates, "fpsQuickSIPTemplate").ActiveSheet;
                Assert.Equal("ACME MONTHLY|ACME|Amount|NSE", string.Join("|", new[] { 1, 2, 3, 9 }.Select(c => rows.Cells[0, c].Text)));
                Assert.Equal("BOLT QUARTERLY|BOLT|Quantity|BSE", string.Join("|", new[] { 1, 2, 3, 9 }.Select(c => rows.Cells[1, c].Text)));
                // The Quick SIP control is looked up by name as a plain Control and clicked.
                Click(templates.Controls.Find("btnQuickSIP", true).Single());
                frmQuickSIPOrderEntry entry = mdi.gobjfrmQuickSIPOrderEntry;
                Find<TextBox>(entry, "txtNameRequest").Text = "MY ACME";
                Find<TextBox>(entry, "txtClientId").Text = "C001";
                Click(Find<Button>(entry, "btnSubmit"));
                Pump(() => boxes.Any(b => b.StartsWith("Quick SIP Request created successfully.")));
            }
            finally
            {
                clsVariables.gblnDIYSIPAllow = otherDiy;
            }
        }
    }
}
