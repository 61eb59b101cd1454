/*
 * Drives the trading program's business layer against a fresh SQLite database built, for each
 * test, from the creation scripts in the checkout. Most tests build a reply structure with every
 * text blank and every number 0, set the few fields that matter, turn it into wire bytes and hand
 * it to the DbUpdate or system messages queue. They then poll the database until the expected rows
 * appear. Other tests call query, blotter, trade modification and login methods directly and read
 * the SQL they produce or the rows it writes. Every test works through shared statics on
 * clsBALCommon and clsVariables, so NewDatabase has to run before anything touches the database,
 * and any global a test changes for the program's later use is put back in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The C# compiler recognises this attribute by its full name, so declaring it here, with no
    /// members, is enough for the two methods marked with it below to run as module initializers
    /// when the test assembly loads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace TraderWorkstation.Tests
{
    /// <summary>
    /// Both initializers run before any test in the assembly, so every test finds the log folder
    /// and the user data folder already set, and the random folder names keep one run from picking
    /// up another run's files.
    /// </summary>
    static class TestRun
    {
        // The program's start gives the logs their folder (011 clsMain.SetApplicationValues); before
        // any test logs, the run gives them one of its own.
        [ModuleInitializer]
        internal static void GiveTheLogsAFolder()
        {
            // CreateDirectory returns the new folder's information, and its full path becomes the
            // log directory in one step.
            clsBALCommon.gobjclsVariable.ApplicationLogDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "twslogs" + Path.GetRandomFileName())).FullName;
        }

        // The program keeps its settings, database and downloads in the user's local application data (DTWS035000) and
        // goes on with the copies an earlier run left there, which an earlier build's settings may be: the run gives
        // it a fresh folder, before any test reads the path.
        [ModuleInitializer]
        internal static void GiveTheUserDataAFolder()
        {
            // On Unix the runtime takes the local application data folder from XDG_DATA_HOME, so
            // setting it here sends the program's settings, database and downloads into a fresh
            // folder. It has to be set before the program first reads that path, which is why it
            // is done in a module initializer and not in a test.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "twsdata" + Path.GetRandomFileName())).FullName);
        }
    }

    // The business layer's jobs on a database made from the creation scripts that ship with the
    // main program (EvtaNo/Database).
    [Collection("Part001")]
    public class Part001_Jobs_Tests
    {
        // The checkout: the folder above this file's folder.
        static string Repo([CallerFilePath] string pstrThisFile = "")
        {
            // The compiler fills pstrThisFile with this source file's path at build time; the
            // first GetDirectoryName gives the tests folder and the second the folder above it,
            // where EvtaNo/Database is looked for.
            return Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));
        }

        // A new client database (and its slice and system message databases) from the scripts.
        static void NewDatabase()
        {
            // A random folder per call means each test that calls NewDatabase starts with empty
            // tables and never sees rows another test wrote.
            string dir = Path.Combine(Path.GetTempPath(), "p001" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Every .sql script is copied beside the database file, not only TWS_DB.sql, so the
            // new folder holds the whole set of scripts the manager is given.
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
            {
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            }
            clsSQLLiteDBManager db = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U1.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            // As the main window does once the order server is connected (StartTranscation): DbUpdate
            // commits and restarts this transaction after every reply.
            db.StartTranscations();
            // Replacing the shared database object is what points every business-layer call, and
            // the queued DbUpdate work, at this test's database. Tests in one xUnit collection run
            // one at a time, so no two tests swap it under each other.
            clsBALCommon.gobjSqlLiteDB = db;
        }

        static void Sql(string sql)
        {
            // ExecuteNonQuery takes its parameter array by ref, so a null local is passed for a
            // statement with no parameters.
            object[] none = null;
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("", sql, ref none);
        }

        [Fact]
        public void OrderValidation_PassesAGoodOrder_RefusesEmptyQuantityAndPriceOutOfRange()
        {
            NewDatabase();
            // The order names client C1, so a CLIENT_MASTER row for it is written and loaded into
            // memory by GetClientMaster before any validation.
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE, EM_ACC_TYPE, EM_EXCH_CLIENT_ID) values ('C1', 'First Client', 'CC', 'N', 'X1')");
            clsLogin.GetClientMaster();
            // What the logon reply's per-exchange details give (clsLogin.SetGlobalValues).
            clsVariables.ExchUserDetail = new ExchUserDetails[16];
            // Every one of the 16 exchange entries gets an empty Settlor, so no slot is left
            // holding null when the validation reads them.
            for (int i = 0; i < clsVariables.ExchUserDetail.Length; i++)
            {
                clsVariables.ExchUserDetail[i].Settlor = "";
            }
            clsBALCommon.gobjclsVariable.viewPortfolioOrders = false; // an order window's order, not the portfolio view's
            clsOrderEntry order = new clsOrderEntry { Exchange = "BSE", Segment = "E", ClientID = "C1", ProCli = "CLI", ExchClientID = "X1", CustID = "", BookType = "RL", PriceType = "L", OrdQty = 10, OrdPrice = 101.5, MktLot = 1 };
            string msg;
            clsOrderEntry.EnumOrderValidation invalid;

            // msg is passed as the assert's message, so a refused order shows the reason the
            // validation gave.
            Assert.True(order.InitialValidation(out msg, out invalid), msg);

            // Quantity 0 counts as blank: the validation fails, and the enum value points at
            // OrdQty.
            order.OrdQty = 0;
            Assert.False(order.InitialValidation(out msg, out invalid));
            Assert.Equal(" Quantity can not be blank", msg);
            Assert.Equal(clsOrderEntry.EnumOrderValidation.OrdQty, invalid);

            order.OrdQty = 10;
            // 10000000 is just above the upper bound 9999999.99 given in the message, with
            // quantity back at 10 so the price is the only fault.
            order.OrdPrice = 10000000;
            Assert.False(order.InitialValidation(out msg, out invalid));
            Assert.Equal("Price should be between 0.01 and 9999999.99", msg);
            Assert.Equal(clsOrderEntry.EnumOrderValidation.OrdPrice, invalid);
        }
        // A PKCS#1 PEM of a new RSA public key, as the login reads from RegistryPublicKeyPath.
        static string NewPublicKeyFile()
        {
            // Only the public half is exported (false), giving the modulus and exponent as
            // unsigned big-endian byte arrays.
            System.Security.Cryptography.RSAParameters key = new System.Security.Cryptography.RSACryptoServiceProvider(1024).ExportParameters(false);
            // DER integers are signed, so a magnitude whose first byte is 0x80 or more gets a
            // leading zero byte: a 1024-bit modulus of 128 bytes starting 0xC3 is written as 129
            // bytes, 00 C3 and so on.
            Func<byte[], byte[]> integer = v => Der(0x02, v[0] >= 0x80 ? new byte[] { 0 }.Concat(v).ToArray() : v);
            // A 0x30 SEQUENCE holding the modulus and then the exponent is the PKCS#1 RSAPublicKey
            // layout the RSA PUBLIC KEY markers announce.
            byte[] der = Der(0x30, integer(key.Modulus).Concat(integer(key.Exponent)).ToArray());
            string path = Path.Combine(Path.GetTempPath(), "p001" + Path.GetRandomFileName() + ".pem");
            // The whole base64 text is written on one line between the markers, and the file's
            // path is what the test hands to the login.
            File.WriteAllText(path, "-----BEGIN RSA PUBLIC KEY-----\n" + Convert.ToBase64String(der) + "\n-----END RSA PUBLIC KEY-----\n");
            return path;
        }

        static byte[] Der(byte tag, byte[] content)
        {
            // Under 128 bytes the length is one byte; otherwise it is 0x82 followed by two
            // big-endian bytes, so the content must stay under 65536 bytes. The 129-byte modulus
            // integer gets 82 00 81, and the sequence holding it and the exponent gets 82 00 87 or
            // similar.
            byte[] length = content.Length < 0x80 ? new[] { (byte)content.Length } : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            // The result is the tag byte, then the length bytes, then the content.
            return new[] { tag }.Concat(length).Concat(content).ToArray();
        }

        [Fact]
        public void Login_BuildsALogonRequestWhoseFieldsReadBackAsSet()
        {
            // The login reads the public key from this path; the request's encrypted password is
            // later compared with the LoginEncryptPassword the call leaves in the globals.
            clsBALCommon.gobjclsVariable.RegistryPublicKeyPath = NewPublicKeyFile();
            clsBALCommon.gobjclsVariable.LoginID = "1234";
            clsBALCommon.gobjclsVariable.LoginPassword = "secret";
            clsBALCommon.gobjclsVariable.CurrentVersionNumber = "035000";
            clsVariables.gblnNSE = true;
            clsVariables.gblnBSE = false;
            clsVariables.gdtFTPTime = DateTime.Now; // as the logon window sets it

            // The returned bytes are what would go to the order server; they are parsed back into
            // LOGON_REQ and passed through Twiddle so each number reads in its set order again.
            byte[] sent = clsBALCommon.gobjclsLogin.SendProxyLoginData();

            LOGON_REQ req = ((LOGON_REQ)clsBALCommon.ConvertByteTOStructure(sent, typeof(LOGON_REQ))).Twiddle();
            // The numeric user id in the header comes from the same "1234" that fills the UserId
            // text.
            Assert.Equal(1234, req.IntReqHeader.UserIdOrLogPktId);
            Assert.Equal("1234", new string(req.UserId).Trim());
            Assert.Equal((short)'T', req.usertype);
            Assert.Equal("035000", new string(req.version_no).Trim());
            // The exchange field must be the start of gstrLoginAllExchange, cut to the field's
            // length.
            Assert.Equal(clsVariables.gstrLoginAllExchange.Substring(0, req.exchid.Length), new string(req.exchid));
            // a slot of 6 for each exchange and segment: BSE equity first, NSE equity third (the other flags are the earlier tests')
            Assert.Equal("      ", new string(req.exchid, 0, 6));
            Assert.Equal("NSE   ", new string(req.exchid, 12, 6));
            Assert.Equal(clsBALCommon.gobjclsVariable.LoginEncryptPassword, new string(req.encryp_pwd).Trim());
        }
        // A reply as the order server sends it: the structure put in wire order and made bytes,
        // its text fields ended by NULs. (The test sets text padded with spaces: Mono's marshaller
        // writes garbage after the first NUL of a char array.)
        static byte[] Wire<T>(T reply, Func<T, T> twiddle) where T : struct
        {
            // Only the copy that is serialized goes through twiddle; EndTexts reads the texts from
            // the untouched reply and writes them over the converted bytes, one byte per
            // character, at offsets taken from the same structure type.
            byte[] bytes = clsBALCommon.RawSerialize(twiddle(reply));
            // Offset 0 is the start of the outer structure; nested structures add their own
            // offsets on top.
            EndTexts(typeof(T), reply, bytes, 0);
            return bytes;
        }

        static void EndTexts(Type type, object value, byte[] bytes, int at)
        {
            // Walks the public fields in declaration order and finds each one's byte position with
            // Marshal.OffsetOf, so the result follows the marshalled layout and not the field
            // order.
            foreach (System.Reflection.FieldInfo f in type.GetFields())
            {
                // at carries the offset of the enclosing structure, so a field of a nested header
                // lands at its absolute position in the reply.
                int offset = at + (int)System.Runtime.InteropServices.Marshal.OffsetOf(type, f.Name);
                // A char field (single char) is primitive and is left as marshalled, and arrays of
                // other element types are not value types, so neither branch touches them.
                if (f.GetValue(value) is char[] text)
                {
                    string s = new string(text).TrimEnd(' ');
                    // Trailing spaces are dropped and the rest of the field filled with NULs: a
                    // 6-character exchange field holding "NSE   " at offset 4 becomes N, S, E, 0,
                    // 0, 0 at bytes 4 to 9.
                    for (int i = 0; i < text.Length; i++) bytes[offset + i] = i < s.Length ? (byte)s[i] : (byte)0;
                }
                else if (f.FieldType.IsValueType && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum && f.FieldType != typeof(decimal)) EndTexts(f.FieldType, f.GetValue(value), bytes, offset);
            }
        }

        // A reply whose numbers are 0 and whose text fields are blank (spaces), nested parts too.
        static object Blank(Type type)
        {
            // Activator gives a structure whose numbers are 0 and whose arrays are null; the loop
            // then fills each char with a space, each char array with SizeConst spaces and each
            // nested structure with its own Blank.
            object value = Activator.CreateInstance(type);
            foreach (System.Reflection.FieldInfo f in type.GetFields())
            {
                // The attribute is read for every field but used only for char arrays, so every
                // char[] field has to carry MarshalAs with SizeConst.
                System.Runtime.InteropServices.MarshalAsAttribute a = (System.Runtime.InteropServices.MarshalAsAttribute)Attribute.GetCustomAttribute(f, typeof(System.Runtime.InteropServices.MarshalAsAttribute));
                if (f.FieldType == typeof(char)) f.SetValue(value, ' ');
                else if (f.FieldType == typeof(char[])) f.SetValue(value, "".PadRight(a.SizeConst).ToCharArray());
                else if (f.FieldType.IsValueType && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum && f.FieldType != typeof(decimal)) f.SetValue(value, Blank(f.FieldType));
            }
            // value is a boxed copy, and SetValue changes that box in place; that is why it is
            // kept as object until returned. Arrays of structures are left null, which is why
            // callers create them, as SubNetPos is below.
            return value;
        }

        /// <summary>
        /// DbUpdate applies replies apart from the caller, so the query is repeated every 100 ms,
        /// up to 100 times, about ten seconds. The first read comes after the first sleep, and the
        /// last table read is returned even when done never held, so the asserts after it report
        /// the failure.
        /// </summary>
        static DataTable WaitFor(string sql, Func<DataTable, bool> done)
        {
            DataTable dt = null;
            for (int i = 0; i < 100 && (dt == null || !done(dt)); i++)
            {
                System.Threading.Thread.Sleep(100);
                dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
            }
            return dt;
        }

        static char[] Text(string value, int length)
        {
            // value must not be longer than length, since PadRight leaves a longer string as it
            // is.
            return value.PadRight(length).ToCharArray();
        }

        // An exchange confirmation of a buy order of 10 RELIANCE at 101.5 for client C1.
        static ORDER OrderReply()
        {
            // Starts from Blank so texts the tests never set are spaces and numbers are 0; then
            // sets the header (exchange, segment 'E', confirmation code), order number, serial 1,
            // exchange order number, security, client, buy side, settlor, quantity 10 of 10 and
            // price 101.5.
            ORDER reply = (ORDER)Blank(typeof(ORDER));
            reply.IntRespHeader.ExcgId = Text("NSE", 6);
            reply.IntRespHeader.Segment = 'E';
            reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CONFIRMATION;
            // 1100000000001 is the order number every reply-based test looks its rows up by.
            reply.OrderNum = 1100000000001;
            reply.OrdSerialNo = 1;
            reply.BseExchOrderNum = Text("1000000000000123", reply.BseExchOrderNum.Length);
            reply.SecurityId = Text("RELIANCE", reply.SecurityId.Length);
            reply.ClientId = Text("C1", reply.ClientId.Length);
            reply.BuyOrSell = 1;
            reply.Settlor = Text("S1", reply.Settlor.Length);
            // Total and remaining are both 10 because nothing of the order has traded at
            // confirmation.
            reply.TotalQty = reply.TotalQtyRemaining = 10;
            reply.Price = 101.5;
            return reply;
        }

        // The exchange's confirmation of a trade of 4 of that order at 101.25.
        static MS_TRADE_CONF_RESP TradeOn(ORDER reply)
        {
            // The header is copied from the order, so the trade follows the order's exchange and
            // segment, and only the message code changes.
            MS_TRADE_CONF_RESP trade = (MS_TRADE_CONF_RESP)Blank(typeof(MS_TRADE_CONF_RESP));
            trade.IntRespHeader = reply.IntRespHeader;
            trade.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_TRADE_CONFIRMATION;
            trade.OrderNumber = reply.OrderNum;
            // 5001 is the trade number the tests later find in ORD_TRD_EXCH_TRADE_NO or in the
            // message text.
            trade.TradeNumber = 5001;
            trade.BseExchOrderNum = reply.BseExchOrderNum;
            trade.SecurityId = reply.SecurityId;
            trade.ClientId = reply.ClientId;
            trade.BuyOrSell = 1;
            trade.OriginalQty = 10;
            // The quantities agree with each other: 4 traded out of 10 leaves 6, the remaining
            // quantity the tests expect in the order's open row and pending row.
            trade.QtyTraded = trade.QtyFilledToday = 4;
            trade.QtyRemaining = 6;
            trade.TradePrice = 101.25;
            return trade;
        }

        // Hands a reply to DbUpdate as the socket layer does (clsSocketLayer.MatrixOrsRespone).
        static void ToDbUpdate(short msgCode, byte[] wire)
        {
            // The result appears later, from DbUpdate's own processing of the entry, which is why
            // each caller waits with WaitFor before reading.
            DbUpdate.EnqueDBUpdate(new dbEntry { transcode = (clsConstantsEnums.EnumInternalTranscode)msgCode, pbyteReceived = wire });
        }

        // An equity and a currency order whose account code holds an apostrophe: the confirmation leaves each pending,
        // and a trade on it adds the trade row, a copy of the order's row.
        [Theory]
        [InlineData('E', "NSE", "ORDERS")]
        [InlineData('F', "BSE", "CDX_ORDERS")]
        public void OrderWhoseAccountCodeHoldsAnApostrophe_IsPendingAndTakesItsTrade(char segment, string exchange, string table)
        {
            NewDatabase();
            ORDER reply = OrderReply();
            // The theory's cases change exchange and segment together: segment 'E' is expected in
            // ORDERS and 'F' in CDX_ORDERS, each with its PENDING_ table.
            reply.IntRespHeader.ExcgId = Text(exchange, 6);
            reply.IntRespHeader.Segment = segment;
            reply.Acccode = Text("D'SOUZA", reply.Acccode.Length);
            // The order structure's converter is Twiddle, and the trade's, below, is twiddle; each
            // Wire call is given the one its type has.
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            // The pending row appearing means the confirmation was applied; its account code must
            // come back with the apostrophe as set.
            DataTable pending = WaitFor("select ORD_ACC_CODE from PENDING_" + table + " where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            Assert.Equal("D'SOUZA", pending.Rows[0][0]);
            MS_TRADE_CONF_RESP trade = TradeOn(reply);
            ToDbUpdate(trade.IntRespHeader.MsgCode, Wire(trade, t => t.twiddle()));

            // More than two rows means the confirmation's row, the trade row and the order's open
            // row are all there; exactly one of them has status 'T', and it must keep the account
            // code.
            DataTable rows = WaitFor("select * from " + table + " where ORD_ORDER_NO = 1100000000001 order by ORD_SERIAL_NO", dt => dt.Rows.Count > 2);
            Assert.Equal("D'SOUZA", rows.Select("ORD_STATUS = 'T'").Single()["ORD_ACC_CODE"]);
        }

        // A currency order's pending row written again from a copy of its row, then updated as a spread leg's and as the
        // order's, its account code, settler and remarks holding an apostrophe.
        [Fact]
        public void CurrencyPendingRow_FromARowAndAsASpreadLeg_KeepsApostrophesInItsText()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            reply.IntRespHeader.ExcgId = Text("BSE", 6);
            reply.IntRespHeader.Segment = 'F';
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));
            // Waiting for the pending row makes sure the confirmation's CDX_ORDERS row has been
            // written before it is read.
            WaitFor("select * from PENDING_CDX_ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            // The confirmed row is read with all its columns; the pending table is then emptied so
            // InsertCDXPendOrd writes the row anew from this copy.
            DataRow row = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from CDX_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0];
            Sql("delete from PENDING_CDX_ORDERS");
            // Leg "1" on the row and on cdx below gives the inserted row and the spread update the
            // same leg.
            row["ORD_LEG_NO"] = "1";
            row["ORD_ACC_CODE"] = "D'SOUZA";
            DbUpdate.CDX_ORDERS cdx = new DbUpdate.CDX_ORDERS();

            // InsertCDXPendOrd only builds the SQL; the test runs it.
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdx.InsertCDXPendOrd(row));
            Assert.Equal("D'SOUZA", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_ACC_CODE from PENDING_CDX_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
            cdx.ORD_ORDER_NO = 1100000000001;
            cdx.ORD_LEG_NO = "1";
            cdx.ORD_ACC_CODE = "D'SOUZA";
            cdx.ORD_REMARKS = "Ram's spread";
            cdx.ORD_QTY_REMAINING = 6;
            // ExecuteNRowsAffected must report exactly one changed row, so the update found the
            // pending row and touched nothing else.
            Assert.Equal(1, clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(cdx.UpdCDXSpreadPendOrd()));
            DataRow updated = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_CDX_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0];
            // Account code, remarks and remaining quantity are joined into one string so a single
            // assert shows all three values on failure.
            Assert.Equal("D'SOUZA Ram's spread 6", string.Join(" ", updated["ORD_ACC_CODE"], updated["ORD_REMARKS"], updated["ORD_QTY_REMAINING"]));
            // The order's own pending update takes its remarks as typed, as its callers give them.
            cdx.ORD_SETTLER = "O'BRIEN";
            cdx.ORD_REMARKS = "Ram's order";
            cdx.ORD_QTY_REMAINING = 4;
            // The order's own update is checked the same way, now with a settler holding an
            // apostrophe and remaining 4.
            Assert.Equal(1, clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(cdx.UpdCDXPendOrd()));
            updated = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_CDX_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0];
            Assert.Equal("D'SOUZA O'BRIEN Ram's order 4", string.Join(" ", updated["ORD_ACC_CODE"], updated["ORD_SETTLER"], updated["ORD_REMARKS"], updated["ORD_QTY_REMAINING"]));
        }

        // An equity order written from its fields with a user id of letters and an account code with an apostrophe; its
        // pending row then written again from a row, as for a rejection, as an update (remarks with an apostrophe) and anew.
        [Fact]
        public void EquityOrderRows_WithALettersUserIdAndApostrophesInTheirText_AreWritten()
        {
            NewDatabase();
            // A user id made of letters and digits, and an account code with an apostrophe, are
            // the two values the inserts must write as given.
            DbUpdate.EQ_ORDERS eq = new DbUpdate.EQ_ORDERS { ORD_ORDER_NO = 7, ORD_SERIAL_NO = 1, ORD_SEM_SMST_SECURITY_ID = "500325", ORD_EXCH_ID = "BSE", ORD_EXCH_ORDER_NO = "1000000000000123", ORD_STATUS = "C", ORD_UM_USER_ID = "DLR1", ORD_ACC_CODE = "D'SOUZA", ORD_QTY_REMAINING = 10, ORD_TRL_AT_MKT_FLAG = 'N' };

            // OrderInsert and InsertPendOrder without arguments build their SQL from the object's
            // fields; the InsertPendOrder overload below builds it from a row.
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(eq.OrderInsert());
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(eq.InsertPendOrder());
            DataRow order = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_ORDER_NO = 7").Rows[0];
            Assert.Equal("DLR1 D'SOUZA", order["ORD_UM_USER_ID"] + " " + order["ORD_ACC_CODE"]);
            Assert.Equal("DLR1 D'SOUZA", string.Join(" ", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_UM_USER_ID, ORD_ACC_CODE from PENDING_ORDERS where ORD_ORDER_NO = 7").Rows[0].ItemArray));
            // The remarks are set only on the in-memory row, so what reaches the pending row below
            // came from this row.
            order["ORD_REMARKS"] = "Ram's order";
            // Of the positional arguments, the result shows serial 2 and remaining quantity 6
            // taken from them, while account code and remarks come from the row.
            Assert.Equal(1, clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(eq.UpdatePendingEqOrdersForRej(order, 2073, 2, "T", 0, "", "", "C", "", "CB", "C", 0, 0, 6, "", "N")));
            DataRow pending = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_ORDERS where ORD_ORDER_NO = 7").Rows[0];
            Assert.Equal("2 D'SOUZA Ram's order 6", string.Join(" ", pending["ORD_SERIAL_NO"], pending["ORD_ACC_CODE"], pending["ORD_REMARKS"], pending["ORD_QTY_REMAINING"]));
            pending["ORD_SERIAL_NO"] = 3;
            pending["ORD_REMARKS"] = "Ram's own";
            // UpdPendOrd writes the pending row back from the row read just before, with its
            // serial changed to 3 and new remarks.
            Assert.Equal(1, clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(eq.UpdPendOrd(pending)));
            pending = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_ORDERS where ORD_ORDER_NO = 7").Rows[0];
            Assert.Equal("3 D'SOUZA Ram's own", string.Join(" ", pending["ORD_SERIAL_NO"], pending["ORD_ACC_CODE"], pending["ORD_REMARKS"]));
            // A trade's copy of the order's row (its account code plain) written as its pending row.
            Sql("delete from PENDING_ORDERS");
            order["ORD_ACC_CODE"] = "A1";
            // The order's row, as read before the updates, is written as a fresh pending row; the
            // user id must still come through.
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(eq.InsertPendOrder(order));
            Assert.Equal("DLR1", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_UM_USER_ID from PENDING_ORDERS where ORD_ORDER_NO = 7").Rows[0][0]);
        }

        [Fact]
        public void OrderReply_AppliedByDbUpdate_LandsInOrders()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            // Only one row is expected: a single confirmation writes one ORDERS row for the order.
            DataTable order = WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            Assert.Equal(1, order.Rows.Count);
            Assert.Equal("C", order.Rows[0]["ORD_STATUS"]);
            // SQLite integer columns come back as long and real columns as double, hence 10L and
            // 101.5.
            Assert.Equal(10L, order.Rows[0]["ORD_QTY_REMAINING"]);
            Assert.Equal(101.5, order.Rows[0]["ORD_ORDER_PRICE"]);
        }

        // A derivative order whose account code holds an apostrophe is stored.
        [Fact]
        public void DerivativeOrderReply_WhoseAccountCodeHoldsAnApostrophe_LandsInDrvOrders()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            // Segment 'D' sends the same confirmation to DRV_ORDERS instead of ORDERS.
            reply.IntRespHeader.Segment = 'D';
            reply.Acccode = Text("D'SOUZA", reply.Acccode.Length);
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            DataTable order = WaitFor("select * from DRV_ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            Assert.Equal("D'SOUZA", order.Rows.Cast<DataRow>().Single()["ORD_ACC_CODE"]);
        }

        // The exchange refuses the cancellation of an order (the request's row: trans code 2070, status 'E'): the order is
        // open again, its confirmed row copied under the next serial, in the order's own segment tables.
        [Fact]
        public void CancelRejection_OfADerivativeOrderWhoseRemarksHoldAnApostrophe_OpensTheOrderAgain()
        {
            NewDatabase();
            // Two rows for the order: serial 1, confirmed ('C', 2073), and serial 2, the
            // cancellation request. The remarks are quoted with a doubled apostrophe inside the
            // SQL literal.
            foreach (string row in new[] { "1, 'C', 2073", "2, 'E', 2070" })
                Sql("insert into DRV_ORDERS (ORD_ORDER_NO, ORD_EXCH_ID, ORD_SEM_SMST_SECURITY_ID, ORD_CLIENT_ID, ORD_REMARKS, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_SERIAL_NO, ORD_STATUS, ORD_TRANS_CODE) values (1100000000001, 'NSE', 'RELIANCE', 'C1', 'Ram''s order', 10, 10, " + row + ")");
            // The pending row mirrors the request row, serial 2 and status 'E', as the cancel
            // window would leave it.
            Sql("insert into PENDING_DRV_ORDERS (ORD_ORDER_NO, ORD_EXCH_ID, ORD_SEM_SMST_SECURITY_ID, ORD_CLIENT_ID, ORD_REMARKS, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_SERIAL_NO, ORD_STATUS, ORD_TRANS_CODE) values (1100000000001, 'NSE', 'RELIANCE', 'C1', 'Ram''s order', 10, 10, 2, 'E', 2070)");
            ORDER reply = OrderReply();
            reply.IntRespHeader.Segment = 'D';
            // An error reply naming serial 2, the request's, in derivative segment 'D'.
            reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP;
            reply.OrdSerialNo = 2;
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            // Serial 3 is one past the request's 2; its remarks must be copied from the confirmed
            // row with the apostrophe intact.
            DataTable open = WaitFor("select * from DRV_ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_SERIAL_NO = 3", dt => dt.Rows.Count > 0);
            Assert.Equal("Ram's order", open.Rows.Cast<DataRow>().Single()["ORD_REMARKS"]);
            DataRow pending = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from PENDING_DRV_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0];
            // The pending row moves to the new serial 3 as well, so the order shows as open at its
            // latest serial.
            Assert.Equal(3L, pending["ORD_SERIAL_NO"]);
            Assert.Equal("Ram's order", pending["ORD_REMARKS"]);
        }

        [Fact]
        public void CancelRejection_OfACommodityOrder_OpensTheOrderAgainInTheCommodityTables()
        {
            NewDatabase();
            foreach (string row in new[] { "1, 'C', 2073", "2, 'E', 2070" })
                Sql("insert into CMD_ORDERS (ORD_ORDER_NO, ORD_EXCH_ID, ORD_SEM_SMST_SECURITY_ID, ORD_CLIENT_ID, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_SERIAL_NO, ORD_STATUS, ORD_TRANS_CODE) values (1100000000001, 'NSE', 'RELIANCE', 'C1', 10, 10, " + row + ")");
            ORDER reply = OrderReply();
            // Segment 'G' is the commodity segment, so the same rejection has to act on
            // CMD_ORDERS.
            reply.IntRespHeader.Segment = 'G';
            reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP;
            reply.OrdSerialNo = 2;
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            DataTable open = WaitFor("select * from CMD_ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_SERIAL_NO = 3", dt => dt.Rows.Count > 0);
            Assert.Equal("C", open.Rows.Cast<DataRow>().Single()["ORD_STATUS"]);
            // count(*) comes back as long; 0 shows the rejection wrote nothing into the derivative
            // table.
            Assert.Equal(0L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select count(*) from DRV_ORDERS").Rows[0][0]);
        }

        // The rows a refused spread modification or cancellation writes for a leg (ExchModCanError2LSpreadOrder).
        [Fact]
        public void SpreadLegRowsForARejection_OfALegWhoseRemarksHoldAnApostrophe_AreStored()
        {
            NewDatabase();
            // The leg's fields as the rejection handler would fill them: serial 3, order type
            // "SSP", remarks with an apostrophe, and an empty reserved field.
            DbUpdate.DRV_ORDERS leg = new DbUpdate.DRV_ORDERS { ORD_ORDER_NO = 1100000000001, ORD_SERIAL_NO = 3, ORD_ORDER_TYPE = "SSP", ORD_SEM_SMST_SECURITY_ID = "RELIANCE", ORD_EXCH_ID = "NSE", ORD_CLIENT_ID = "C1", ORD_REMARKS = "Ram's order", ORD_Reserved = "", ORD_TRL_AT_MKT_FLAG = 'N' };

            // The two methods take status and trans code in opposite order; the asserts look for
            // status 'C' in the pending table and trans code 2124 in DRV_ORDERS.
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(leg.InsertPendingOrdForRej("C", 2124));
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(leg.InsertDrvOrdForRej(2124, "C"));

            Assert.Equal("Ram's order", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_REMARKS from PENDING_DRV_ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_STATUS = 'C'").Rows[0][0]);
            Assert.Equal("Ram's order", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_REMARKS from DRV_ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_TRANS_CODE = 2124").Rows[0][0]);
        }

        // Derivative, currency and commodity orders whose remarks hold an apostrophe: the exchange's confirmation and then
        // the order server's answer to a modification request (InsertOrders) keep the remarks as typed, in the order's two
        // rows and in its pending row after each.
        [Fact]
        public void OrderConfirmations_OfEachDerivativeSegment_KeepRemarksWithAnApostrophe()
        {
            NewDatabase();
            // stored gathers every remarks value read across the three segments, so one assert at
            // the end compares them all.
            string stored = "";
            // Each entry gives the segment letter, the table name part and the exchange id, split
            // on spaces below.
            foreach (string segment in new[] { "D DRV NSE", "F CDX BSE", "G CMD NSE" })
            {
                string[] s = segment.Split(' ');
                ORDER reply = OrderReply();
                reply.IntRespHeader.ExcgId = Text(s[2], 6);
                reply.IntRespHeader.Segment = s[0][0];
                reply.Remarks = Text("Ram's order", reply.Remarks.Length);
                // All three segments use the same order number in the one database, which works
                // because each segment has its own tables.
                ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));
                // This table is read right after the confirmation, before the modification reply,
                // so it keeps the pending row's remarks from the confirmation alone.
                DataTable confirmed = WaitFor("select ORD_REMARKS from PENDING_" + s[1] + "_ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
                OE_RESPONSE entry = (OE_RESPONSE)Blank(typeof(OE_RESPONSE));
                entry.IntRespHeader = reply.IntRespHeader;
                // The order server's answer to a modification request, for serial 2 and quantity 8
                // of 8, with the same remarks.
                entry.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MODIFY_ORDER_ENTRY_RESP;
                entry.OrderNum = reply.OrderNum;
                entry.SerialNum = 2;
                entry.SecurityId = Text("RELIANCE", entry.SecurityId.Length);
                entry.clientid = Text("C1", entry.clientid.Length);
                entry.TotalQty = entry.TotalQtyRemaining = 8;
                entry.Price = 101.5;
                entry.Remarks = Text("Ram's order", entry.Remarks.Length);
                ToDbUpdate(entry.IntRespHeader.MsgCode, Wire(entry, r => r.Twiddle()));

                // Waiting for the pending row at serial 2 means the modification reply has been
                // applied.
                DataTable pending = WaitFor("select ORD_REMARKS from PENDING_" + s[1] + "_ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_SERIAL_NO = 2", dt => dt.Rows.Count > 0);
                DataTable order = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_REMARKS from " + s[1] + "_ORDERS where ORD_ORDER_NO = 1100000000001 order by ORD_SERIAL_NO");
                // Four values per segment: the two order rows in serial order, the pending row
                // after the confirmation and the pending row after the modification.
                stored += s[1] + ": " + string.Join(", ", order.Rows.Cast<DataRow>().Concat(confirmed.Rows.Cast<DataRow>()).Concat(pending.Rows.Cast<DataRow>()).Select(row => row[0])) + "; ";
            }
            Assert.Equal("DRV: Ram's order, Ram's order, Ram's order, Ram's order; CDX: Ram's order, Ram's order, Ram's order, Ram's order; CMD: Ram's order, Ram's order, Ram's order, Ram's order; ", stored);
        }

        [Fact]
        public void TradeOnADerivativeOrder_AppliedByDbUpdate_StaysInTheDerivativeTables()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            reply.IntRespHeader.Segment = 'D';
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));
            WaitFor("select * from DRV_ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            MS_TRADE_CONF_RESP trade = TradeOn(reply);
            ToDbUpdate(trade.IntRespHeader.MsgCode, Wire(trade, t => t.twiddle()));

            DataTable rows = WaitFor("select * from DRV_ORDERS where ORD_ORDER_NO = 1100000000001 order by ORD_SERIAL_NO", dt => dt.Rows.Count > 2);
            // Only the trade row has status 'T', and it must carry the trade number in the
            // derivative table.
            Assert.Equal(5001L, rows.Select("ORD_STATUS = 'T'").Single()["ORD_TRD_EXCH_TRADE_NO"]);
            // The rows are ordered by serial, so the last one is the order's open row, left with 6
            // of 10.
            Assert.Equal(6L, rows.Rows[rows.Rows.Count - 1]["ORD_QTY_REMAINING"]);
            Assert.Equal(6L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_QTY_REMAINING from PENDING_DRV_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
            // Both counts are longs summed in SQL; 0 means neither the equity table nor the
            // commodity table received a row.
            Assert.Equal(0L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select (select count(*) from ORDERS) + (select count(*) from CMD_ORDERS)").Rows[0][0]);
        }

        // BSE's cancellation of a currency order: its text leads with the quantity cancelled, here the whole order.
        [Fact]
        public void BseCurrencyCancelConfirmation_OfTheWholeOrder_ClosesTheOrder()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            reply.IntRespHeader.ExcgId = Text("BSE", 6);
            reply.IntRespHeader.Segment = 'F';
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));
            WaitFor("select * from CDX_ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            // The row the cancel window writes for the request: trans code 2070, status 'E'.
            Sql("insert into CDX_ORDERS select * from CDX_ORDERS where ORD_ORDER_NO = 1100000000001");
            // The copy just inserted has the largest rowid, so max(rowid) turns the copy, not the
            // original, into the serial 2 request row.
            Sql("update CDX_ORDERS set ORD_SERIAL_NO = 2, ORD_TRANS_CODE = 2070, ORD_STATUS = 'E' where rowid = (select max(rowid) from CDX_ORDERS)");
            reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CANCEL_CONFIRMATION;
            // Serial 3 is the next after the request row's 2.
            reply.OrdSerialNo = 3;
            // The reply text begins with the cancelled quantity; 10 is the whole order of 10.
            reply.ReplyText = Text("10 cancelled", reply.ReplyText.Length);
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            // The pending row already exists from the confirmation with status 'C', so waiting for
            // any row would not be enough; the wait goes on until its status reads 'D'.
            DataTable pending = WaitFor("select ORD_STATUS from PENDING_CDX_ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0 && (string)dt.Rows[0][0] == "D");
            Assert.Equal("D", pending.Rows[0][0]);
            // Sorting by serial descending puts the newest row first, which must also show the
            // order as closed.
            Assert.Equal("D", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_STATUS from CDX_ORDERS where ORD_ORDER_NO = 1100000000001 order by ORD_SERIAL_NO desc").Rows[0][0]);
        }

        [Fact]
        public void TradeOnAConfirmedOrder_AppliedByDbUpdate_AddsTheTradeAndUpdatesTheOrder()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));
            WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            MS_TRADE_CONF_RESP trade = TradeOn(reply);
            ToDbUpdate(trade.IntRespHeader.MsgCode, Wire(trade, t => t.twiddle()));

            // The trade row, then the order row left open for the rest.
            DataTable rows = WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001 order by ORD_SERIAL_NO", dt => dt.Rows.Count > 2);
            // Exactly one row has status 'T'; its trade number, quantity 4 and price 101.25 come
            // from the trade reply.
            DataRow traded = rows.Select("ORD_STATUS = 'T'").Single();
            Assert.Equal(5001L, traded["ORD_TRD_EXCH_TRADE_NO"]);
            Assert.Equal(4L, traded["ORD_TRADE_QTY"]);
            Assert.Equal(101.25, traded["ORD_TRADE_PRICE"]);
            // Ordered by serial, the last row is the order left open for 6 of its 10.
            DataRow open = rows.Rows[rows.Rows.Count - 1];
            Assert.Equal("C", open["ORD_STATUS"]);
            Assert.Equal(6L, open["ORD_QTY_REMAINING"]);
            Assert.Equal(6L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_QTY_REMAINING from PENDING_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
        }

        // A BSE equity order of 10, cut to 4 after a market alert while 8 of it traded: the exchange's confirmation of
        // the modification leaves nothing, and the order's history closes it with a cancellation row (2075, 'D').
        [Fact]
        public void ModificationConfirmation_OfABseEquityOrderCutBelowItsTradesAfterAMarketAlert_ClosesTheOrder()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            reply.IntRespHeader.ExcgId = Text("BSE", 6);
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));
            WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            // the market alert of the modification to 4, then the order's row for the 2 left after the trade of 8
            Sql("insert into ORDERS select * from ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_SERIAL_NO = 1");
            // Serial 2 is the modification request of 4 (trans code 2040, status 'E'), made from a
            // copy of the confirmed row.
            Sql("update ORDERS set ORD_SERIAL_NO = 2, ORD_TRANS_CODE = 2040, ORD_STATUS = 'E', ORD_QTY_ORIGINAL = 4, ORD_QTY_REMAINING = 4 where rowid = (select max(rowid) from ORDERS)");
            Sql("insert into ORDERS select * from ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_SERIAL_NO = 1");
            // Serial 3 is the order's row after the trade of 8: 10 − 8 leaves 2.
            Sql("update ORDERS set ORD_SERIAL_NO = 3, ORD_QTY_REMAINING = 2 where rowid = (select max(rowid) from ORDERS)");
            // The confirmation of the serial 2 modification: total 4 and nothing remaining, since
            // 8 has already traded.
            reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP;
            reply.OrdSerialNo = 2;
            reply.TotalQty = 4;
            reply.TotalQtyRemaining = 0;
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            // Serial 4 is one past the highest stored serial, 3; it must be a cancellation row
            // (status 'D', trans code 2075), and the pending row must show 'D' too.
            DataTable closed = WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_SERIAL_NO = 4", dt => dt.Rows.Count > 0);
            Assert.Equal("D", closed.Rows[0]["ORD_STATUS"]);
            Assert.Equal(2075L, closed.Rows[0]["ORD_TRANS_CODE"]);
            Assert.Equal("D", clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_STATUS from PENDING_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
        }

        // A cover order's row and pending row written again from its stored row, one whose trail price was never set (NULL).
        [Fact]
        public void CoverOrderRow_CopiedFromAStoredRowWithoutATrailPrice_IsWritten()
        {
            NewDatabase();
            // ORD_TRAIL_PRICE is not named in the insert, so the stored row holds NULL there.
            Sql("insert into ORDERS (ORD_ORDER_NO, ORD_EXCH_ID, ORD_SERIAL_NO, ORD_STATUS, ORD_TRANS_CODE, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING) values (1100000000001, 'NSE', 1, 'C', 2073, 10, 10)");
            DataTable stored = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_ORDER_NO = 1100000000001");
            // NewRow with the stored ItemArray gives a detached copy, so setting serial 2 leaves
            // the stored table's row as it was.
            DataRow row = stored.NewRow();
            row.ItemArray = stored.Rows[0].ItemArray;
            row["ORD_SERIAL_NO"] = 2;

            // Both methods return SQL text; the copy is written to ORDERS and PENDING_ORDERS, as
            // the queries below read them.
            Sql(new DbUpdate.COV_ORDERS().InsertOrdDataRow(row));
            Sql(new DbUpdate.COV_ORDERS().InsertPendOrder(row));

            DataTable written = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_SERIAL_NO = 2");
            Assert.Equal(10L, written.Rows[0]["ORD_QTY_REMAINING"]);
            // The NULL trail price stays NULL in the new row and does not become 0 or an empty
            // string.
            Assert.Equal(DBNull.Value, written.Rows[0]["ORD_TRAIL_PRICE"]);
            Assert.Equal(10L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_QTY_REMAINING from PENDING_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
        }

        // A BSE derivative order of 100 cut to 50 while 40 of it traded: the exchange's confirmation of the modification
        // leaves 10 to trade, in the order's history and in its pending row (it left 110, and no pending row).
        [Fact]
        public void ModificationConfirmation_OfABseDerivativeOrderCutAfterATrade_LeavesTheRestOfTheNewQuantity()
        {
            NewDatabase();
            // the entry confirmed, the modification to 50 sent, then the trade of 40 and the order's row for the 60 left
            foreach (string row in new[] { "1, 'C', 2073, 100, 100", "2, 'E', 2040, 50, 100", "3, 'T', 2222, 100, 60", "4, 'C', 2073, 100, 60" })
                Sql("insert into DRV_ORDERS (ORD_ORDER_NO, ORD_EXCH_ID, ORD_SERIAL_NO, ORD_STATUS, ORD_TRANS_CODE, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING) values (1100000000001, 'BSE', " + row + ")");
            ORDER reply = OrderReply();
            reply.IntRespHeader.ExcgId = Text("BSE", 6);
            reply.IntRespHeader.Segment = 'D';
            reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP;
            reply.OrdSerialNo = 2;
            // Confirmation of the serial 2 modification: total 50, of which 40 already traded, so
            // 50 − 40 = 10 remain.
            reply.TotalQty = 50;
            reply.TotalQtyRemaining = 10;
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            // The row looked for is the one with status 'D'; its remaining quantity must be the
            // 10, and the pending row must hold the same.
            DataTable rest = WaitFor("select * from DRV_ORDERS where ORD_ORDER_NO = 1100000000001 and ORD_STATUS = 'D'", dt => dt.Rows.Count > 0);
            Assert.Equal(10L, rest.Rows[0]["ORD_QTY_REMAINING"]);
            Assert.Equal(10L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_QTY_REMAINING from PENDING_DRV_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
        }

        // An order whose remarks hold an apostrophe is stored, and its trade rows, copies of the stored row, too.
        [Fact]
        public void TradeOnAnOrderWhoseRemarksHoldAnApostrophe_AddsTheTradeRow()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            // Remarks with an apostrophe ride on the confirmation into the stored row; the trade
            // row, a copy of it, must keep them.
            reply.Remarks = Text("Ram's order", reply.Remarks.Length);
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));
            WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            MS_TRADE_CONF_RESP trade = TradeOn(reply);
            ToDbUpdate(trade.IntRespHeader.MsgCode, Wire(trade, t => t.twiddle()));

            DataTable rows = WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001 order by ORD_SERIAL_NO", dt => dt.Rows.Count > 2);
            DataRow traded = rows.Select("ORD_STATUS = 'T'").Single();
            Assert.Equal(5001L, traded["ORD_TRD_EXCH_TRADE_NO"]);
            Assert.Equal("Ram's order", traded["ORD_REMARKS"]);
        }

        // Net Position on a product: the selection window hands the product's name (CASH), the trades hold its code (C).
        [Fact]
        public void NetPosition_OnAProduct_SumsThatProductsTrades()
        {
            NewDatabase();
            // Three trades: orders 1 and 2 with product code 'C' on two exchanges, order 3 with
            // product 'M'.
            foreach (string trade in new[] { "1, 'NSE', 'C'", "2, 'BSE', 'C'", "3, 'NSE', 'M'" })
                Sql("insert into ORDERS (ORD_ORDER_NO, ORD_EXCH_ID, ORD_PRODUCTID, ORD_SEM_SMST_SECURITY_ID, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRADE_QTY, ORD_TRADE_PRICE, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO) values (" + trade + ", 'ACME', 'C003', 'B', 'T', 10, 100, " + trade.Substring(0, 1) + ", 1)");
            // Product is given by its name "CASH" and exchange "ALL", so both 'C' trades must
            // count and the 'M' trade must not.
            clsClientQueries query = new clsClientQueries { Segment = "E", Exchange = "ALL", Product = "CASH", ProCli = "CLI", ClientID = "C003", Symbol = "", BookID = "", AlgoNonalgo = "", OrderStatusNetPos = "Day", sortlist = "ord_exch_id" };

            // GetPartQueriesNetPosition must run before GetNetPositionWholeQuery, which builds the
            // full query from the parts.
            query.GetPartQueriesNetPosition();

            DataTable rows = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query.GetNetPositionWholeQuery());
            // Each trade is a buy of 10, so the two 'C' trades sum to 20.
            Assert.Equal(20L, rows.Rows.Cast<DataRow>().Sum(r => Convert.ToInt64(r["buy_qty"])));
        }

        // Pending Orders: a cover order (type 4) shows its trail-at-market flag N, as a plain order (type 0) does.
        [Fact]
        public void PendingOrders_ACoverOrder_ShowsItsTrailAtMarketFlag()
        {
            NewDatabase();
            // Order type 4 with trail-at-market flag 'N' is the cover order the query must show as
            // stored.
            Sql("insert into PENDING_ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_PRODUCTID, ORD_SEM_SMST_SECURITY_ID, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRANS_CODE, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_AT_ORDER_TYPE, ORD_TRL_AT_MKT_FLAG) values (1, 1, 'NSE', 'V', 'ACME', 'C003', 'B', 'C', 2073, 10, 10, 4, 'N')");
            // Queries is a global the query building reads, so it is set to PENDING before the
            // parts are made.
            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PENDING;
            clsClientQueries query = new clsClientQueries { Segment = "E", Exchange = "ALL", Instrument = "ALL", Product = "ALL", ProCli = "CLI", ClientID = "C003", Symbol = "", BookID = "", BookType = "ALL", AlgoNonalgo = "", OMSType = "ALL", orderTypeFilter = 2, sortlist = "ORD_ORDER_NO" };

            // The parts are built first, then the whole query for the buy side "B".
            query.GetPartQueriesPendingOrders();

            DataTable rows = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query.GetOrderWholeQuery("B"));
            Assert.Equal("N", rows.Rows.Cast<DataRow>().Single()["ORD_TRL_AT_MKT_FLAG"]);
        }

        // The MF holder details the order server sends (TC_INT_MFD_HOLDER_DETAILS_RESP), stored as the MF order windows
        // read them: the holder's name, type and relation for the signed-in client.
        [Fact]
        public void MutualFundHolderDetails_AreStoredAsTheClientsHolders()
        {
            NewDatabase();
            clsVariables.gstrClientId = "C1";
            MFD_HOLDER_DETAILS_RESP holder = (MFD_HOLDER_DETAILS_RESP)Blank(typeof(MFD_HOLDER_DETAILS_RESP));
            holder.MsgType = 'D';
            holder.NoofRecs = 1;
            // The holder's texts are padded with NULs, as the order server sends them; the stored
            // values must come back without the padding.
            holder.HolderName = "Ram Kumar".PadRight(60, '\0').ToCharArray();
            holder.HolderStatus = "A".ToCharArray();
            holder.HolderNomineeType = "HOLDER\0".ToCharArray();
            holder.NomineeRelation = "SELF".PadRight(50, '\0').ToCharArray();
            // The method takes a list by ref, so the one holder is wrapped in a list.
            System.Collections.Generic.List<MFD_HOLDER_DETAILS_RESP> holders = new System.Collections.Generic.List<MFD_HOLDER_DETAILS_RESP> { holder };

            clsBALCommon.gobjclsClientAuthentication.TcpUpdateMFHolderDetails(ref holders);

            // One row is expected for client C1 with nominee type HOLDER; the NUL at the end of
            // "HOLDER\0" must not reach the stored value.
            DataRow row = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from REGISTERED_HOLDERS_DETAILS where CLIENT_ID = 'C1' and HOLDER_NOMINEE_TYPE = 'HOLDER'").Rows.Cast<DataRow>().Single();
            Assert.Equal("Ram Kumar", row["HOLDERS_NAME"]);
            Assert.Equal("SELF", row["NOMINEE_RELATION"]);
        }

        // An exercise request of the day's download (FROM_TCP_DRV_EXERCISE), each field in its DRV_EXERCISE column.
        [Fact]
        public void ExerciseDownload_StoresEachFieldInItsColumn()
        {
            NewDatabase();
            INT_EXERCISE_UPD_RESP exercise = (INT_EXERCISE_UPD_RESP)Blank(typeof(INT_EXERCISE_UPD_RESP));
            exercise.SubExercise.ExchNo = 9001;
            exercise.SubExercise.SerialNo = 1;
            // Each text is padded to its field's size with spaces, and the stored columns must
            // come back trimmed.
            exercise.SubExercise.exchid = Text("NSE", 12);
            exercise.SubExercise.SmstSecurityId = Text("NIFTY24000CE", 12);
            exercise.SubExercise.ExplFlg = 'E';
            exercise.SubExercise.BtmEmmMktType = Text("NL", 5);
            exercise.SubExercise.ClientId = Text("C1", 12);
            exercise.SubExercise.ActualQty = 50;
            // Remarks with an apostrophe, which the insert must store as typed.
            exercise.SubExercise.Remarks = Text("Ram's exercise", 30);
            exercise.SubExercise.ReqQty = 75;
            System.Collections.Generic.List<INT_EXERCISE_UPD_RESP> exercises = new System.Collections.Generic.List<INT_EXERCISE_UPD_RESP> { exercise };

            clsBALCommon.gobjclsDownloads.TcpUpdateDrvExercise(ref exercises);

            DataRow row = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from DRV_EXERCISE").Rows.Cast<DataRow>().Single();
            Assert.Equal("NSE", row["EX_EXCH_ID"]);
            Assert.Equal("NL", row["EX_BTM_EMM_MKT_TYPE"]);
            Assert.Equal("C1", row["EX_CLIENT_ID"]);
            // The quantities land in separate columns: actual 50 and requested 75 must not trade
            // places.
            Assert.Equal(50L, row["EX_ACTUAL_QTY"]);
            Assert.Equal("Ram's exercise", row["EX_REMARKS"]);
            Assert.Equal(75L, row["EX_REQUESTED_QTY"]);
        }

        // A net position reply (INT_NET_POSITIONS_RESP) of one position: the position lands in MLB_POSITIONS, each field in its column.
        [Fact]
        public void NetPositionDownload_StoresEachPositionInItsColumns()
        {
            NewDatabase();
            INT_NET_POSITIONS_RESP reply = (INT_NET_POSITIONS_RESP)Blank(typeof(INT_NET_POSITIONS_RESP));
            reply.NumOfRecords = 1;
            // Blank leaves arrays of structures null, so the eight-entry array is made here and
            // its first entry blanked separately.
            reply.SubNetPos = new SUB_NET_POSITIONS_RESP[8];
            reply.SubNetPos[0] = (SUB_NET_POSITIONS_RESP)Blank(typeof(SUB_NET_POSITIONS_RESP));
            reply.SubNetPos[0].EntityId = Text("C1", 12);
            reply.SubNetPos[0].ContractId = Text("ACME", 30);
            reply.SubNetPos[0].ExchId = Text("NSE", 4);
            reply.SubNetPos[0].CumBuyQty = 10;
            reply.SubNetPos[0].CumSellQty = 4;
            reply.SubNetPos[0].CumBuyAmt = 24515.5;
            reply.SubNetPos[0].CumSellAmt = 9806;
            // Only entry 0 is filled, and NumOfRecords is 1; Single below expects exactly one row
            // in MLB_POSITIONS.
            reply.SubNetPos[0].iAccType = 1;
            System.Collections.Generic.List<INT_NET_POSITIONS_RESP> replies = new System.Collections.Generic.List<INT_NET_POSITIONS_RESP> { reply };

            clsBALCommon.gobjclsDownloads.TcpUpdateMlbPosition(ref replies);

            DataRow row = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from MLB_POSITIONS").Rows.Cast<DataRow>().Single();
            // The joined string checks entity, security, exchange, buy and sell quantities, buy
            // and sell values and account type in their columns at once.
            Assert.Equal("C1 ACME NSE 10 4 24515.5 9806 1", string.Join(" ", row["POS_ENTITY_ID"], row["POS_SEM_SMT_SECURITY_ID"], row["POS_EXCH_ID"], row["POS_CUM_BUY_QTY"], row["POS_CUM_SELL_QTY"], row["POS_CUM_BUY_VALUE"], row["POS_CUM_SELL_VALUE"], row["POS_ACC_TYPE"]));
        }

        // The pending derivative orders the order instructions' blotter lists (with and without its price filter)
        // carry the option's strike price and its expiry date, each under its own name.
        [Fact]
        public void TreeOrders_OfADerivativeOrder_CarryItsStrikePriceAndExpiry()
        {
            NewDatabase();
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE) values ('C1', 'First Client', 'NC')");
            // The security map row supplies the option's strike price and expiry that the blotter
            // must join onto the pending order.
            Sql("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID, INSTRUMENT_NAME, SYMBOL, OPTION_TYPE, EXPIRY_DATE, STRIKE_PRICE) values ('NIFTY24000CE', 'NSE', 'OPTIDX', 'NIFTY', 'CE', '26-Dec-2026', 24000)");
            Sql("insert into PENDING_DRV_ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_SEM_SMST_SECURITY_ID, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRANS_CODE, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_ORDER_TYPE, ORD_RESERVED, ORD_INTERNALREFID, ORD_BTM_BOOK_TYPE, ORD_PRODUCTID, ORD_AT_ORDER_TYPE) values (1, 1, 'NSE', 'NIFTY24000CE', 'C1', 'B', 'C', 2073, 50, 50, '1L', '0', 0, 'RL', 'M', 0)");
            // Both globals are read by Get_rs_TreeOrders, so they are set before the calls.
            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PENDING;
            clsVariables.isBlotterMultiselected = false;

            // The second call passes two more strings for the price filter; both forms must return
            // the order with the same two columns.
            foreach (DataTable orders in new[] {
                clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders("", "", "", "", "", "", "NON_OMS", 0, true, "", "DERIVATIVE", "", "NL", "B", false, false, false),
                clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders("", "", "", "", "", "", "NON_OMS", 0, true, "", "DERIVATIVE", "", "NL", "B", false, false, false, "0", "1") })
            {
                DataRow order = orders.Rows.Cast<DataRow>().Single();
                // The strike price comes back as double, the expiry as the text stored.
                Assert.Equal(24000.0, order["STRIKE_PRICE"]);
                Assert.Equal("26-Dec-2026", order["EXPIRY_DATE"]);
            }
        }

        // The blotter's orders of every instruction being dealt (the TCSID(OMSID) mode with no instruction number), with and
        // without its price filter: an order of a dealing instruction is listed.
        [Fact]
        public void TreeOrders_InTheOmsIdModeWithNoInstruction_ListsOrdersOfDealingInstructions()
        {
            NewDatabase();
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE) values ('C1', 'First Client', 'NC')");
            Sql("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID, INSTRUMENT_NAME, SYMBOL, OPTION_TYPE, EXPIRY_DATE, STRIKE_PRICE) values ('NIFTY24000CE', 'NSE', 'OPTIDX', 'NIFTY', 'CE', '26-Dec-2026', 24000)");
            // Instruction 5 has status 'Dealing'; the order below points at it through
            // ORD_INTERNALREFID 5.
            Sql("insert into ORDER_INSTRUCTION (OIB_INT_ORDINSTRUCT_ID, OIB_SL_NO, OIB_STATUS) values (5, 1, 'Dealing')");
            Sql("insert into PENDING_DRV_ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_SEM_SMST_SECURITY_ID, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_STATUS, ORD_TRANS_CODE, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_ORDER_TYPE, ORD_RESERVED, ORD_INTERNALREFID, ORD_BTM_BOOK_TYPE, ORD_PRODUCTID, ORD_AT_ORDER_TYPE) values (1, 1, 'NSE', 'NIFTY24000CE', 'C1', 'B', 'C', 2073, 50, 50, '1L', '0', 5, 'RL', 'M', 0)");
            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PENDING;
            clsVariables.isBlotterMultiselected = false;

            // The TCSID(OMSID) mode with an empty instruction number must list orders of every
            // dealing instruction, the one here included.
            foreach (DataTable orders in new[] {
                clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders("", "", "", "", "", "", "TCSID(OMSID)", 0, true, "", "DERIVATIVE", "", "NL", "B", false, false, false),
                clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders("", "", "", "", "", "", "TCSID(OMSID)", 0, true, "", "DERIVATIVE", "", "NL", "B", false, false, false, "0", "1") })
            {
                Assert.Equal(5L, orders.Rows.Cast<DataRow>().Single()["ORD_INTERNALREFID"]);
            }
        }

        // A research call broadcast (TC_INT_RESEARCH_CALL_DATA): its ISIN and the exchange's security id in their columns.
        [Fact]
        public void ResearchCallBroadcast_StoresItsIsinAndExchangeSecurityId()
        {
            NewDatabase();
            RaldeVia.DrataVex.BcastLib.BroadcastStructures.TC_INT_RESEARCH_CALL_DATA call = (RaldeVia.DrataVex.BcastLib.BroadcastStructures.TC_INT_RESEARCH_CALL_DATA)Blank(typeof(RaldeVia.DrataVex.BcastLib.BroadcastStructures.TC_INT_RESEARCH_CALL_DATA));
            // The ISIN text is padded with NULs to the field's 30 characters; the stored value
            // must carry none of them.
            call.SecurityId = "INE002A01018".PadRight(30, '\0').ToCharArray();
            call.SecuritySymbol = "RELIANCE".PadRight(10, '\0').ToCharArray();
            call.ExchSecurityId = 500325;
            call.SequenceNo = 1;

            // insertData reports with a boolean whether the call succeeded, and must report true.
            Assert.True(new clsResearchCalls().insertData(call));

            DataRow row = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select * from RESEARCH_CALLS").Rows.Cast<DataRow>().Single();
            Assert.Equal("INE002A01018", row["RCM_ISIN"]);
            // The numeric exchange security id 500325 is stored as text.
            Assert.Equal("500325", row["RCM_EXCH_SECURITY_ID"]);
        }

        // An MF order's modification, and its cancellation, that the order server could not send: each row shows its own state.
        [Fact]
        public void MutualFundRepliesNotSent_ShowTheirOwnState()
        {
            NewDatabase();
            clsBALCommon.gobjclsLogin.UserType = 'T';
            clsBALCommon.gobjclsVariable.UserInternalSysMsg = true;
            OE_MF_REPLY reply = (OE_MF_REPLY)Blank(typeof(OE_MF_REPLY));
            reply.IntRespHeader.ExcgId = Text("BSE", 6);
            reply.IntRespHeader.Segment = 'M';
            reply.SecurityId = Text("MF001", reply.SecurityId.Length);
            reply.ClientId = Text("C1", reply.ClientId.Length);
            reply.PurchRedeem = 'P';
            // The queued message is shown by the queue's own processing while this thread polls,
            // so the dictionary has to be safe for both.
            System.Collections.Concurrent.ConcurrentDictionary<int, string> shown = new System.Collections.Concurrent.ConcurrentDictionary<int, string>();
            // Keyed by trans code, so each of the two replies fills its own entry with the status
            // shown.
            clsSystemMessages.SystemMessages show = m => shown[m.transcode] = m.status;
            clsSystemMessages.ShowSysMsgs += show;
            try
            {
                // The modification as the socket layer queues it; the cancellation straight to the MF replies, as the
                // system messages' dispatch does not pass it on.
                reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND;
                // MsgCode is set before Wire each time because the bytes are made at that moment;
                // the same reply then serves for the cancellation.
                clsSystemMessages.EnqueSysMessages(new SysMsgEntry { transcode = clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND, pbyteReceived = Wire(reply, r => r.Twiddle()), Segment = 'M' });
                reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_NOT_SEND;
                clsBALCommon.gobjclsSystemMessages.OEMFReply(new SysMsgEntry { transcode = clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_NOT_SEND, pbyteReceived = Wire(reply, r => r.Twiddle()), Segment = 'M' });
                // Waits up to ten seconds for both statuses; the indexers below throw if either
                // never arrived.
                for (int i = 0; i < 100 && shown.Count < 2; i++) System.Threading.Thread.Sleep(100);
            }
            finally
            {
                // Unsubscribed in finally, so later tests' messages do not land in this
                // dictionary.
                clsSystemMessages.ShowSysMsgs -= show;
            }
            Assert.Equal("MODIFIED NOT SENT", shown[(int)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND]);
            Assert.Equal("CANCELLED NOT SENT", shown[(int)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_NOT_SEND]);
        }

        [Fact]
        public void SystemMessages_OfAnOrderConfirmationAndATrade_AreStoredAsTheirText()
        {
            NewDatabase();
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE) values ('C1', 'First Client', 'NC')");
            clsLogin.GetClientMaster();
            // A trader, the user type the logon request names (nothing in the code stores it yet).
            clsBALCommon.gobjclsLogin.UserType = 'T';
            ORDER reply = OrderReply();
            MS_TRADE_CONF_RESP trade = TradeOn(reply);
            // As the socket layer queues every order and trade reply for the system messages.
            clsSystemMessages.EnqueSysMessages(new SysMsgEntry { transcode = (clsConstantsEnums.EnumInternalTranscode)reply.IntRespHeader.MsgCode, pbyteReceived = Wire(reply, r => r.Twiddle()), Segment = 'E' });
            clsSystemMessages.EnqueSysMessages(new SysMsgEntry { transcode = (clsConstantsEnums.EnumInternalTranscode)trade.IntRespHeader.MsgCode, pbyteReceived = Wire(trade, t => t.twiddle()), Segment = 'E' });

            DataTable messages = null;
            // System messages go to their own database, read with ExecuteReaderSysMsg, and the
            // rows are compared in the order written.
            for (int i = 0; i < 100 && (messages == null || messages.Rows.Count < 2); i++)
            {
                System.Threading.Thread.Sleep(100);
                messages = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg("select * from SYSTEM_MESSAGES order by rowid");
            }
            Assert.Equal(2, messages.Rows.Count);
            // Amount 1015 is 10 × 101.5.
            Assert.StartsWith("EXCH ORDER CONFIRMATION BUY Exch: NSE Order number :1000000000000123(1100000000001) : Security: RELIANCE : Price: 101.50 : Quantity : 10 :Amount Rs:1015", (string)messages.Rows[0]["SM_GENERAL_MESG"]);
            // The stored trans code is the reply's message code: 2073 for the order confirmation,
            // 2222 for the trade below.
            Assert.Equal(2073L, messages.Rows[0]["SM_TRANS_CODE"]);
            // Amount 405 is 4 × 101.25, and "4/10 of 10" is traded over original over total.
            Assert.Equal("EXCH TRADE CONFIRMATION BOUGHT Exch: NSE :TRADE NO: 5001 : Security: RELIANCE : Price: 101.25 : Quantity : 4/10 of 10 :Amount :405 : For Exch Order number :1000000000000123(1100000000001) CLI : C1", messages.Rows[1]["SM_GENERAL_MESG"]);
            Assert.Equal(2222L, messages.Rows[1]["SM_TRANS_CODE"]);
        }

        // BSE's trades carry their number in BseTradeNumber; the cancellation of a cash trade names it.
        [Fact]
        public void SystemMessages_OfABseCashTradeCancellation_NameItsBseTradeNumber()
        {
            NewDatabase();
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE) values ('C1', 'First Client', 'NC')");
            clsLogin.GetClientMaster();
            clsBALCommon.gobjclsLogin.UserType = 'T';
            ORDER reply = OrderReply();
            reply.IntRespHeader.ExcgId = Text("BSE", 6);
            MS_TRADE_CONF_RESP trade = TradeOn(reply);
            trade.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CAN_CONF_RESP;
            // TradeNumber is 0, so the 5001 in the message can only come from BseTradeNumber.
            trade.TradeNumber = 0;
            trade.BseTradeNumber = 5001;
            clsSystemMessages.EnqueSysMessages(new SysMsgEntry { transcode = (clsConstantsEnums.EnumInternalTranscode)trade.IntRespHeader.MsgCode, pbyteReceived = Wire(trade, t => t.twiddle()), Segment = 'E' });

            DataTable messages = null;
            for (int i = 0; i < 100 && (messages == null || messages.Rows.Count < 1); i++)
            {
                System.Threading.Thread.Sleep(100);
                messages = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg("select * from SYSTEM_MESSAGES order by rowid");
            }
            Assert.StartsWith("EXCH TRADE CANCELLATION CONFIRMATION Exch : BSE Exchange Trade Number :5001 ", (string)messages.Rows[0]["SM_GENERAL_MESG"]);
        }

        [Fact]
        public void TradeModifyConfirmation_OfOwnModification_ConfirmsItsTradeRow()
        {
            NewDatabase();
            // The row the trade modification window wrote for the request: trade status 'E'.
            Sql("insert into DRV_ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_STATUS) values (7, 3, 'NSE', 'B', 'OLD', 900, 2, 'E')");
            clsTrdModify trd = clsBALCommon.gobjclsTrdModify;
            // The row with trade status 'E' is found by trade number, side and exchange before the
            // update, and not after it.
            Assert.Equal(1, trd.GetTrdSerNoDrvOrders(900, "B", "NSE").Rows.Count);
            // The trade serial, 2, is read from the stored row and handed to the update.
            int tradeSerial = Convert.ToInt32(trd.GetDrvOrdersTraded("NSE", 900, "B").Rows[0]["ORD_TRD_SERIAL_NO"]);

            // UpdateDrvOrd reports one changed row; with status "C" the row no longer matches
            // GetTrdSerNoDrvOrders, and its client is NEW.
            Assert.Equal(1, trd.UpdateDrvOrd("S1", "NEW", "A1", "C", "13/12/2026 10:00:00", 2222, 4, 900, "NSE", tradeSerial, "B"));
            Assert.Equal(0, trd.GetTrdSerNoDrvOrders(900, "B", "NSE").Rows.Count);
            Assert.Equal("NEW", trd.GetDrvOrders(900, "B", "NSE").Rows[0]["ORD_CLIENT_ID"]);
        }

        [Fact]
        public void ClientCodeCorrection_CopiesTheOrderUnderTheNextSerial()
        {
            NewDatabase();
            Sql("insert into ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_SEM_SMST_SECURITY_ID, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_STATUS, ORD_QTY_REMAINING) values (8, 5, '500325', 'BSE', 'S', 'C1', 'C', 6)");
            // The order is found by number, exchange, side and security.
            DataTable order = clsBALCommon.gobjclsTrdModify.getOrdDet(8, "BSE", "S", "500325");

            // Serial 6 is one past the stored 5; the copy must carry status 'T' with client and
            // remaining quantity kept.
            Assert.Equal(1, clsBALCommon.gobjclsTrdModify.InsertIntoOrdersTrdModifyBseEq(order, 6));
            DataRow copy = clsBALCommon.gobjclsTrdModify.GetEqOrders(8, "BSE", "S").Rows[0];
            Assert.Equal(6L, copy["ORD_SERIAL_NO"]);
            Assert.Equal("T", copy["ORD_STATUS"]);
            Assert.Equal("C1", copy["ORD_CLIENT_ID"]);
            Assert.Equal(6L, copy["ORD_QTY_REMAINING"]);
        }

        // The MF order sequence number where its registry key is not there yet: the key is made and the numbers count up.
        [Fact]
        public void OrderSequenceNo_WithoutItsRegistryKey_CountsUp()
        {
            // Deleting the key (false: no error when it is absent) makes the first call start at 1
            // and the second count on to 2.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\VB and VBA Program Settings\\DTWS" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + "\\MFOrderSequenceNo", false);
            Assert.Equal(1, clsVariables.GetOrderSequenceNo());
            Assert.Equal(2, clsVariables.GetOrderSequenceNo());
        }

        // An unsolicited trade modification of a part-traded derivative or commodity order (as the main window takes the
        // exchange's confirmation) writes the trade again under the new client, then the open order again, still open.
        [Fact]
        public void UnsolicitedTradeModification_OfAPartTradedOrder_WritesTheTradeAndTheOpenOrderAgain()
        {
            NewDatabase();
            clsTrdModify trd = clsBALCommon.gobjclsTrdModify;
            foreach (string table in new[] { "DRV_ORDERS", "CMD_ORDERS" })
            {
                // Serial 3 is the trade row (trade 77, trade serial 1), with remarks quoted with a
                // doubled apostrophe.
                Sql("insert into " + table + " (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_STATUS, ORD_QTY_REMAINING, ORD_ORDER_TIME, ORD_REMARKS, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_STATUS) values (9, 3, 'NSE', 'B', 'C1', 'T', 6, '10/12/2026 10:00:00', 'client''s hedge', 77, 1, 'C')");
                // Serial 4 is the order's open row for the 6 left.
                Sql("insert into " + table + " (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_STATUS, ORD_QTY_REMAINING, ORD_ORDER_TIME, ORD_REMARKS) values (9, 4, 'NSE', 'B', 'C1', 'C', 6, '10/12/2026 10:00:00', 'client''s hedge')");
            }

            // the open order is read before the trade is written, as the window does
            DataTable drvOrder = trd.GetDrvOrdersDetails(9, "NSE", "B"), cmdOrder = trd.GetCmdOrdersDetails(9, "NSE", "B");
            // The trade is written again at serial 5 under client C2 with trade serial 2; each
            // call must report one row.
            Assert.Equal(1, trd.InsertDrvOrdPartialTrds(trd.GetDrvOrders(77, "B", "NSE"), 5, "C2", "A2", "CB", "S2", "N", "N", "P", "O", 77, 2, 5445, "4"));
            // The open order, read before the trade was written, is written again at serial 6 and
            // stays open.
            Assert.Equal(1, trd.InsertDrvOrdersUnsolicitedTrdModify(drvOrder, 6, "CB", "N", "N", "P", "O"));
            Assert.Equal(1, trd.InsertCmdOrdPartialTrds(trd.GetCmdOrders(77, "B", "NSE"), 5, "C2", "A2", "CB", "S2", "N", "N", "P", "O", 77, 2, 5445, "4"));
            Assert.Equal(1, trd.InsertCmdOrdersUnsolicitedTrdModify(cmdOrder, 6, "CB", "N", "N", "P", "O"));
            foreach (DataTable trade in new[] { trd.GetDrvOrders(77, "B", "NSE"), trd.GetCmdOrders(77, "B", "NSE") })
            {
                // Rows[0] is the newest row for trade 77, serial 5, as the assert shows.
                DataRow row = trade.Rows[0];
                // The joined string checks serial, new client, status, trade status, trade serial
                // and remarks.
                Assert.Equal("5 C2 T C 2 client's hedge", string.Join(" ", row["ORD_SERIAL_NO"], row["ORD_CLIENT_ID"], row["ORD_STATUS"], row["ORD_TRD_STATUS"], row["ORD_TRD_SERIAL_NO"], row["ORD_REMARKS"]));
            }
            foreach (DataTable order in new[] { trd.GetDrvOrdersDetails(9, "NSE", "B"), trd.GetCmdOrdersDetails(9, "NSE", "B") })
            {
                DataRow row = order.Rows[0];
                // The open row keeps the original client C1 and stays 'C'.
                Assert.Equal("6 C1 C client's hedge", string.Join(" ", row["ORD_SERIAL_NO"], row["ORD_CLIENT_ID"], row["ORD_STATUS"], row["ORD_REMARKS"]));
            }

            // The same modification with the contract named (as the trade modification confirmation writes it).
            Assert.Equal(1, trd.InsertIntoDrvOrdPartialTrades(trd.GetDrvOrders(77, "B", "NSE"), 7, "C3", "A3", "CB", "S3", "N", "N", "P", "O", 77, 3, 5445, "4", "NIFTY", "FUTIDX", "26FEB2027", 0, "XX"));
            // Serial 7, client C3 and trade serial 3, this time with the contract's symbol,
            // instrument and expiry named.
            Assert.Equal(1, trd.InsertIntoCmdOrdPartialTrades(trd.GetCmdOrders(77, "B", "NSE"), 7, "C3", "A3", "CB", "S3", "N", "N", "P", "O", 77, 3, 5445, "4", "GOLD", "FUTCOM", "05FEB2027", 0, "XX"));
            // Only the commodity table's symbol is checked, from its newest row for trade 77.
            Assert.Equal("GOLD C3", string.Join(" ", trd.GetCmdOrders(77, "B", "NSE").Rows[0]["SYMBOL"], trd.GetCmdOrders(77, "B", "NSE").Rows[0]["ORD_CLIENT_ID"]));
        }

        // After a trade modification the window looks up the open order's row by its serial number: that row, not another.
        [Fact]
        public void TradeModificationStatusLookup_FindsTheOrderRowOfTheSerialGiven()
        {
            NewDatabase();
            clsTrdModify trd = clsBALCommon.gobjclsTrdModify;
            foreach (string table in new[] { "DRV_ORDERS", "CMD_ORDERS" })
            {
                Sql("insert into " + table + " (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_STATUS) values (9, 3, 'NSE', 'B', 'C1', 'T')");
                Sql("insert into " + table + " (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_STATUS) values (9, 4, 'NSE', 'B', 'C1', 'C')");
            }

            // Serial 4 must return only the order's row with that serial and not the trade row at
            // serial 3.
            foreach (DataTable found in new[] { trd.GetAfterIntModRespDrvOrdStat(9, "NSE", "B", 4), trd.GetAfterIntModRespCmdOrdStat(9, "NSE", "B", 4) })
            {
                Assert.Equal(1, found.Rows.Count);
                Assert.Equal("4 C", found.Rows[0]["ORD_SERIAL_NO"] + " " + found.Rows[0]["ORD_STATUS"]);
            }
        }

        // The update of one download group loads the file each settings entry names, under the local name it gives.
        [Fact]
        public void Update_TakesEachDownloadsFileAndLocalNameFromTheSettings()
        {
            // The current settings path is kept so the finally block can put it back for later
            // tests.
            string settings = clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath;
            string path = Path.Combine(Path.GetTempPath(), "p001" + Path.GetRandomFileName() + ".xml");
            // One Download entry whose Name and LocalName are the values the test looks for.
            File.WriteAllText(path, "<AppConfig><DOWNLOAD><Download UpdateName=\"Client master\" DisplayName=\"Client master\" DownloadMode=\"FTP\" Name=\"CM_\" LocalName=\"CLIENT|BRANCHID\" Type=\"txt\" Mode=\"1\" Table=\"CLIENT_MASTER\" TransCode=\"BRANCHID\" Flag=\"0\" NSE=\"True\" NSEDrv=\"False\" BSE=\"False\" BSEDrv=\"False\" NSECDX=\"False\" BSECDX=\"False\" MCX=\"False\" NCDEX=\"False\" IsNecessary=\"Y\" HTable=\"CLIENT_MASTER\" DateCheck=\"N\" /></DOWNLOAD></AppConfig>");
            try
            {
                clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath = path;
                // clsUpdate is made after the path is switched, so its download table is built
                // from this file.
                DataRow row = new clsUpdate().gdtDownloadFiles.Select("UpdateName = 'Client master'")[0];
                Assert.Equal("CM_ CLIENT|BRANCHID", row["Name"] + " " + row["LocalName"]);
            }
            finally
            {
                clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath = settings;
            }
        }

        // A trade modification writes the equity order's rows again under the new client (as its window does: the traded
        // quantity, then the status), remarks and trade kept.
        [Fact]
        public void TradeModification_OfAnEquityTrade_WritesTheOrderRowAgain()
        {
            NewDatabase();
            Sql("insert into ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_BTM_EMM_MKT_TYPE, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_TRANS_CODE, ORD_STATUS, ORD_REMARKS) values (8, 5, 'NL', 'NSE', 'S', 'C1', 2073, 'C', 'client''s hedge')");
            clsTrdModify trd = clsBALCommon.gobjclsTrdModify;

            // InsertIntoOrdersQty writes serial 6 and InsertIntoOrdersStatus serial 7, each from
            // the newest row read just before.
            Assert.Equal(1, trd.InsertIntoOrdersQty(trd.GetEqOrders(8, "NSE", "S"), 6, "C2", "A2", "S2", "3", 4));
            Assert.Equal(1, trd.InsertIntoOrdersStatus(trd.GetEqOrders(8, "NSE", "S"), 7, "C2", "A2", "S2", "3", 4));
            DataRow copy = trd.GetEqOrders(8, "NSE", "S").Rows[0];
            // The newest row must hold serial 7, client C2, market type NL, the remarks as typed,
            // trade status 'E' and trade serial 7.
            Assert.Equal("7 C2 NL client's hedge E 7", string.Join(" ", copy["ORD_SERIAL_NO"], copy["ORD_CLIENT_ID"], copy["ORD_BTM_EMM_MKT_TYPE"], copy["ORD_REMARKS"], copy["ORD_TRADE_STATUS"], copy["ORD_TRD_SERIAL_NO"]));
        }

        // A trade modification on a part-traded derivative order writes its open rest again, remarks and all.
        [Fact]
        public void TradeModification_OfAPartTradedOrder_CopiesItsRemarksWithAnApostrophe()
        {
            NewDatabase();
            Sql("insert into DRV_ORDERS (ORD_ORDER_NO, ORD_SERIAL_NO, ORD_EXCH_ID, ORD_BUY_SELL_IND, ORD_CLIENT_ID, ORD_STATUS, ORD_QTY_REMAINING, ORD_ORDER_TIME, ORD_REMARKS) values (9, 3, 'NSE', 'B', 'C1', 'C', 6, '10/12/2026 10:00:00', 'client''s hedge')");
            clsTrdModify trd = clsBALCommon.gobjclsTrdModify;

            // The copy of the open row is written at serial 4 and must report one row.
            Assert.Equal(1, trd.InsertIntoDrvOrdPartial(0, trd.GetDrvOrdersDetails(9, "NSE", "B"), 4, "S", "N", "N", "N", ""));
            DataRow copy = trd.GetDrvOrdersDetails(9, "NSE", "B").Rows[0];
            Assert.Equal(4L, copy["ORD_SERIAL_NO"]);
            Assert.Equal("client's hedge", copy["ORD_REMARKS"]);
        }

        [Fact]
        public void StreamerLogon_CarriesTheSignedInUser_AndAProxyPortOfZeroStopsTheLogon()
        {
            // what the test sets is put back: a later main window's reconnect dials the proxy port
            clsVariables v = clsBALCommon.gobjclsVariable;
            // Every global the test changes is kept here and put back in finally, since later
            // code, such as a reconnect, reads the proxy port.
            string id = v.LoginID, password = v.LoginEncryptPassword, address = v.ProxyServerAddress;
            byte[] keys = v.GlobalSessionKeysEnc;
            char type = clsBALCommon.gobjclsLogin.UserType;
            int port = v.ProxyPort;
            try
            {
                clsBALCommon.gobjclsVariable.LoginID = "1234";
                clsBALCommon.gobjclsVariable.LoginEncryptPassword = "pw";
                clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = new byte[] { 65, 66 };
                clsBALCommon.gobjclsLogin.UserType = 'T';
                // ValidateStreamer returns the request bytes, parsed back and twiddled so the
                // numbers read as set.
                BROADCAST_STREAMER_LOGIN req = ((BROADCAST_STREAMER_LOGIN)clsBALCommon.ConvertByteTOStructure(clsBALCommon.gobjclsLogin.ValidateStreamer(), typeof(BROADCAST_STREAMER_LOGIN))).Twiddle();
                Assert.Equal((short)clsConstantsEnums.EnumInternalTranscode.TC_INT_BROADCAST_STREAMER_LOGIN, req.IntReqHeader.InternalTransCode);
                // The text login id "1234" arrives as the number 1234.
                Assert.Equal(1234, req.UserId);

                clsBALCommon.gobjclsVariable.ProxyServerAddress = "127.0.0.1";
                // Port 0 stops the check and leaves INVALID_PORT_NO as the logon message.
                clsBALCommon.gobjclsVariable.ProxyPort = 0;
                Assert.False(clsBALCommon.gobjclsLogin.CheckTWSComponents());
                Assert.Equal("INVALID_PORT_NO", clsBALCommon.gobjclsVariable.LogonMessage);
                // With port 9000 the same check passes and the proxy address stays as set.
                clsBALCommon.gobjclsVariable.ProxyPort = 9000;
                Assert.True(clsBALCommon.gobjclsLogin.CheckTWSComponents());
                Assert.Equal("127.0.0.1", clsBALCommon.gobjclsVariable.ProxyServerAddress);
            }
            finally
            {
                v.LoginID = id;
                v.LoginEncryptPassword = password;
                v.GlobalSessionKeysEnc = keys;
                v.ProxyServerAddress = address;
                v.ProxyPort = port;
                clsBALCommon.gobjclsLogin.UserType = type;
            }
        }

        [Fact]
        public void SchemeDetails_ForAnExchange_ComeFromThatExchangesRowAndColumns()
        {
            NewDatabase();
            // Two rows of one scheme, one per exchange, with separate columns for each exchange's
            // minimum purchase and cut-off time, and different SWP flags.
            Sql("insert into MF_SCHEME_MASTER (MSM_SCHEME_ID, MSM_EXCH_ID, MSM_SCHEME_DESC, MSM_MIN_PUR_AMT, MSM_MIN_PUR_AMT_BSE, MSM_PUR_CUT_OFF, MSM_BSE_PUR_CUT_OFF, MSM_SWP_YN) values ('S1', 'NSE', 'Growth Fund', 500, 1000, '14:00', '15:00', 'N')");
            Sql("insert into MF_SCHEME_MASTER (MSM_SCHEME_ID, MSM_EXCH_ID, MSM_SCHEME_DESC, MSM_MIN_PUR_AMT, MSM_MIN_PUR_AMT_BSE, MSM_PUR_CUT_OFF, MSM_BSE_PUR_CUT_OFF, MSM_SWP_YN) values ('S1', 'BSE', 'Growth Fund', 500, 1000, '14:00', '15:00', 'Y')");
            // s and d only take the values the test does not check; their contents do not matter.
            string name = "", cutOff = "", swp = "", s = "";
            double minPurchase = 0, d = 0;
            DateTime t = DateTime.Now;

            // With BSE named, the minimum purchase and cut-off must come from the BSE columns
            // (1000, "15:00") and the SWP flag from the BSE row.
            clsBALCommon.gobjclsFunction.FetchSchemeDistributorData("S1", ref name, ref s, ref s, ref s, ref minPurchase, ref d, ref d, ref d, ref d, ref d, ref d, ref cutOff, ref s, ref d, ref t,
                ref s, ref s, ref s, ref s, ref s, ref s, ref s, ref s, ref swp, ref d, "BSE", ref d, ref d, ref d, ref s, ref s, ref s, ref s, ref s, ref s);
            Assert.Equal("Growth Fund", name);
            Assert.Equal(1000, minPurchase);
            Assert.Equal("15:00", cutOff);
            Assert.Equal("Y", swp);

            // The MF form takes out parameters and the exchange in another place; with NSE it
            // gives 500, "14:00" and "N".
            clsBALCommon.gobjclsFunction.FetchSchemeDistributorDataMF("S1", out name, out s, out s, out s, out minPurchase, out d, out d, out d, out d, out d, out d, out cutOff, out s, out d, out t,
                out s, out s, out s, out s, out s, out s, out s, out s, out swp, out d, out s, "NSE", out s, out s);
            Assert.Equal(500, minPurchase);
            Assert.Equal("14:00", cutOff);
            Assert.Equal("N", swp);
        }

        [Fact]
        public void LogonWithoutNseDerivatives_DropsNseDerivativesOnly_AndKeepsBseDerivatives()
        {
            NewDatabase();
            // One NSE and one BSE derivative security; only the NSE one must be dropped.
            Sql("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID, INSTRUMENT_NAME, SEM_DERIVATIVE_FLG) values ('NFUT', 'NSE', 'FUTSTK', 'Y')");
            Sql("insert into SECURITY_EXCH_MAP (SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID, INSTRUMENT_NAME, SEM_DERIVATIVE_FLG) values ('BFUT', 'BSE', 'FUTSTK', 'Y')");
            bool nseDrv = clsVariables.gblnNSEDrv, bseDrv = clsVariables.gblnBSEDrv;
            clsVariables.gblnNSEDrv = false;
            clsVariables.gblnBSEDrv = true;
            try
            {
                // The flags are global, so they are restored in finally even if FilterOutLDB
                // throws.
                clsLogin.FilterOutLDB();
            }
            finally
            {
                clsVariables.gblnNSEDrv = nseDrv;
                clsVariables.gblnBSEDrv = bseDrv;
            }

            DataTable left = clsBALCommon.gobjSqlLiteDB.ExecuteReader("select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP");
            Assert.Equal(new[] { "BFUT" }, left.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        [Fact]
        public void ActingDealer_OfAnInstructionNotYetDealt_IsItsAssignedDealer()
        {
            NewDatabase();
            // The login id differs from the assigned dealer, so the answer shows which of the two
            // is returned.
            clsBALCommon.gobjclsVariable.LoginID = "1234";
            Sql("insert into ORDER_INSTRUCTION (OIB_INT_ORDINSTRUCT_ID, OIB_SL_NO, OIB_STATUS, OIB_DEALER_ID) values (31, 1, 'Assigned', '5678')");

            Assert.Equal("5678", clsBALCommon.gobjclsorderBlotter.GetActingDealerId(31));
        }

        [Fact]
        public void OrderInstructionsFromOrders_GiveEachInstructionItsOwnLegs()
        {
            NewDatabase();
            // a spread instruction, its legs' trades sharing trade number 7, then an equity instruction with no trades
            Sql("insert into ORDER_INSTRUCTION (OIB_INT_ORDINSTRUCT_ID, OIB_SL_NO, OIB_STATUS, OIB_INSTRUMENT, OIB_SPREAD_IND) values (41, 1, 'Dealing', 'FUTSTK', '1'), (42, 1, 'Dealing', 'EQUITY', '0')");
            // Leg 1 has one trade of 10 at 100; leg 2 has two trades of 10, at 105 and at 107, the
            // first sharing trade number 7 with leg 1.
            Sql("insert into DRV_ORDERS (ORD_ORDER_NO, ORD_INTERNALREFID, ORD_EXCH_ID, ORD_LEG_NO, ORD_TRD_STATUS, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_TRADE_PRICE, ORD_TRD_TRADE_QTY) values "
                + "(2100000000001, 41, 'NSE', '1', 'C', 7, 1, 100, 10), (2100000000001, 41, 'NSE', '2', 'C', 7, 1, 105, 10), (2100000000001, 41, 'NSE', '2', 'C', 8, 1, 107, 10)");

            clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_From_Orders();

            object[] none = null;
            // This ExecuteReader overload takes its parameters by ref, so a null local is passed.
            DataTable rows = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", "select OIB_INT_ORDINSTRUCT_ID, OIB_TOT_EXEC_QTY, OIB_TOT_EXEC_QTY1, OIB_AVG_PRICE1, OIB_AVG_PRICE2 from ORDER_INSTRUCTION order by OIB_INT_ORDINSTRUCT_ID", ref none);
            // Leg 1: 10 at an average of 100; leg 2: 10 + 10 = 20 at (105 × 10 + 107 × 10) / 20 =
            // 106.
            Assert.Equal("41|10|20|100|106", string.Join("|", rows.Rows[0].ItemArray));
            // The instruction with no trades gets zeros in all four columns.
            Assert.Equal("42|0|0|0|0", string.Join("|", rows.Rows[1].ItemArray));
        }

        // A corporate action record's date in the yyyyMMdd layout reads as day, month name and year.
        [Fact]
        public void CorporateActionDate_OfEightDigits_ReadsAsDayMonthYear()
        {
            // The eight digits are read as year, month and day, and given back as day, upper-case
            // month abbreviation and year, joined by dashes.
            Assert.Equal("15-MAR-2024", new clsCARecord().readMonth("20240315"));
        }
    }
}
