using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The business layer's jobs on a database made from the creation scripts that ship with the
    // main program (011_EvtaNo/Database).
    [Collection("Part001")]
    public class Part001_Jobs_Tests
    {
        // The checkout: the folder above this file's folder.
        static string Repo([CallerFilePath] string pstrThisFile = "")
        {
            return Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));
        }

        // A new client database (and its slice and system message databases) from the scripts.
        static void NewDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p001" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "011_EvtaNo", "Database"), "*.sql"))
            {
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            }
            clsSQLLiteDBManager db = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U1.db"), "", Path.Combine(dir, "TWS_DB.sql"));
            // As the main window does once the order server is connected (StartTranscation): DbUpdate
            // commits and restarts this transaction after every reply.
            db.StartTranscations();
            clsBALCommon.gobjSqlLiteDB = db;
        }

        static void Sql(string sql)
        {
            object[] none = null;
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("", sql, ref none);
        }

        [Fact]
        public void OrderValidation_PassesAGoodOrder_RefusesEmptyQuantityAndPriceOutOfRange()
        {
            NewDatabase();
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE, EM_ACC_TYPE, EM_EXCH_CLIENT_ID) values ('C1', 'First Client', 'CC', 'N', 'X1')");
            clsLogin.GetClientMaster();
            // What the logon reply's per-exchange details give (clsLogin.SetGlobalValues).
            clsVariables.ExchUserDetail = new EXCH_USER_DETAILS[16];
            for (int i = 0; i < clsVariables.ExchUserDetail.Length; i++)
            {
                clsVariables.ExchUserDetail[i].Settlor = "".PadRight(30).ToCharArray();
            }
            clsOrderEntry order = new clsOrderEntry { Exchange = "BSE", Segment = "E", ClientID = "C1", ProCli = "CLI", ExchClientID = "X1", CustID = "", BookType = "RL", PriceType = "L", OrdQty = 10, OrdPrice = 101.5, MktLot = 1 };
            string msg;
            clsOrderEntry.EnumOrderValidation invalid;

            Assert.True(order.InitialValidation(out msg, out invalid), msg);

            order.OrdQty = 0;
            Assert.False(order.InitialValidation(out msg, out invalid));
            Assert.Equal(" Quantity can not be blank", msg);
            Assert.Equal(clsOrderEntry.EnumOrderValidation.OrdQty, invalid);

            order.OrdQty = 10;
            order.OrdPrice = 10000000;
            Assert.False(order.InitialValidation(out msg, out invalid));
            Assert.Equal("Price should be between 0.01 and 9999999.99", msg);
            Assert.Equal(clsOrderEntry.EnumOrderValidation.OrdPrice, invalid);
        }
        // A PKCS#1 PEM of a new RSA public key, as the login reads from RegistryPublicKeyPath.
        static string NewPublicKeyFile()
        {
            System.Security.Cryptography.RSAParameters key = new System.Security.Cryptography.RSACryptoServiceProvider(1024).ExportParameters(false);
            Func<byte[], byte[]> integer = v => Der(0x02, v[0] >= 0x80 ? new byte[] { 0 }.Concat(v).ToArray() : v);
            byte[] der = Der(0x30, integer(key.Modulus).Concat(integer(key.Exponent)).ToArray());
            string path = Path.Combine(Path.GetTempPath(), "p001" + Path.GetRandomFileName() + ".pem");
            File.WriteAllText(path, "-----BEGIN RSA PUBLIC KEY-----\n" + Convert.ToBase64String(der) + "\n-----END RSA PUBLIC KEY-----\n");
            return path;
        }

        static byte[] Der(byte tag, byte[] content)
        {
            byte[] length = content.Length < 0x80 ? new[] { (byte)content.Length } : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return new[] { tag }.Concat(length).Concat(content).ToArray();
        }

        [Fact]
        public void Login_BuildsALogonRequestWhoseFieldsReadBackAsSet()
        {
            clsBALCommon.gobjclsVariable.RegistryPublicKeyPath = NewPublicKeyFile();
            clsBALCommon.gobjclsVariable.LoginID = "1234";
            clsBALCommon.gobjclsVariable.LoginPassword = "secret";
            clsBALCommon.gobjclsVariable.CurrentVersionNumber = "035000";
            clsVariables.gblnNSE = true;
            clsVariables.gblnBSE = false;
            clsVariables.gdtFTPTime = DateTime.Now; // as the logon window sets it

            byte[] sent = clsBALCommon.gobjclsLogin.SendProxyLoginData();

            LOGON_REQ req = ((LOGON_REQ)clsBALCommon.ConvertByteTOStructure(sent, typeof(LOGON_REQ))).Twiddle();
            Assert.Equal(1234, req.IntReqHeader.UserIdOrLogPktId);
            Assert.Equal("1234", new string(req.UserId).Trim());
            Assert.Equal((short)'T', req.usertype);
            Assert.Equal("035000", new string(req.version_no).Trim());
            Assert.Equal(clsVariables.gstrLoginAllExchange.Substring(0, req.exchid.Length), new string(req.exchid));
            Assert.Contains("NSE", new string(req.exchid));
            Assert.DoesNotContain("BSE", new string(req.exchid));
            Assert.Equal(clsBALCommon.gobjclsVariable.LoginEncryptPassword, new string(req.encryp_pwd).Trim());
        }
        // A reply as the order server sends it: the structure put in wire order and made bytes,
        // its text fields ended by NULs. (The test sets text padded with spaces: Mono's marshaller
        // writes garbage after the first NUL of a char array.)
        static byte[] Wire<T>(T reply, Func<T, T> twiddle) where T : struct
        {
            byte[] bytes = clsBALCommon.RawSerialize(twiddle(reply));
            EndTexts(typeof(T), reply, bytes, 0);
            return bytes;
        }

        static void EndTexts(Type type, object value, byte[] bytes, int at)
        {
            foreach (System.Reflection.FieldInfo f in type.GetFields())
            {
                int offset = at + (int)System.Runtime.InteropServices.Marshal.OffsetOf(type, f.Name);
                if (f.GetValue(value) is char[] text)
                {
                    string s = new string(text).TrimEnd(' ');
                    for (int i = 0; i < text.Length; i++) bytes[offset + i] = i < s.Length ? (byte)s[i] : (byte)0;
                }
                else if (f.FieldType.IsValueType && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum && f.FieldType != typeof(decimal)) EndTexts(f.FieldType, f.GetValue(value), bytes, offset);
            }
        }

        // A reply whose numbers are 0 and whose text fields are blank (spaces), nested parts too.
        static object Blank(Type type)
        {
            object value = Activator.CreateInstance(type);
            foreach (System.Reflection.FieldInfo f in type.GetFields())
            {
                System.Runtime.InteropServices.MarshalAsAttribute a = (System.Runtime.InteropServices.MarshalAsAttribute)Attribute.GetCustomAttribute(f, typeof(System.Runtime.InteropServices.MarshalAsAttribute));
                if (f.FieldType == typeof(char)) f.SetValue(value, ' ');
                else if (f.FieldType == typeof(char[])) f.SetValue(value, "".PadRight(a.SizeConst).ToCharArray());
                else if (f.FieldType.IsValueType && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum && f.FieldType != typeof(decimal)) f.SetValue(value, Blank(f.FieldType));
            }
            return value;
        }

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
            return value.PadRight(length).ToCharArray();
        }

        // An exchange confirmation of a buy order of 10 RELIANCE at 101.5 for client C1.
        static ORDER OrderReply()
        {
            ORDER reply = (ORDER)Blank(typeof(ORDER));
            reply.IntRespHeader.ExcgId = Text("NSE", 6);
            reply.IntRespHeader.Segment = 'E';
            reply.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CONFIRMATION;
            reply.OrderNum = 1100000000001;
            reply.OrdSerialNo = 1;
            reply.BseExchOrderNum = Text("1000000000000123", reply.BseExchOrderNum.Length);
            reply.SecurityId = Text("RELIANCE", reply.SecurityId.Length);
            reply.ClientId = Text("C1", reply.ClientId.Length);
            reply.BuyOrSell = 1;
            reply.Settlor = Text("S1", reply.Settlor.Length);
            reply.TotalQty = reply.TotalQtyRemaining = 10;
            reply.Price = 101.5;
            return reply;
        }

        // The exchange's confirmation of a trade of 4 of that order at 101.25.
        static MS_TRADE_CONF_RESP TradeOn(ORDER reply)
        {
            MS_TRADE_CONF_RESP trade = (MS_TRADE_CONF_RESP)Blank(typeof(MS_TRADE_CONF_RESP));
            trade.IntRespHeader = reply.IntRespHeader;
            trade.IntRespHeader.MsgCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_TRADE_CONFIRMATION;
            trade.OrderNumber = reply.OrderNum;
            trade.TradeNumber = 5001;
            trade.BseExchOrderNum = reply.BseExchOrderNum;
            trade.SecurityId = reply.SecurityId;
            trade.ClientId = reply.ClientId;
            trade.BuyOrSell = 1;
            trade.OriginalQty = 10;
            trade.QtyTraded = trade.QtyFilledToday = 4;
            trade.QtyRemaining = 6;
            trade.TradePrice = 101.25;
            return trade;
        }

        // Hands a reply to DbUpdate as the socket layer does (clsSocketLayer.MatrixOrsRespone).
        static void ToDbUpdate(short msgCode, byte[] wire)
        {
            DbUpdate.EnqueDBUpdate(new dbEntry { transcode = (clsConstantsEnums.EnumInternalTranscode)msgCode, pbyteReceived = wire });
        }

        [Fact]
        public void OrderReply_AppliedByDbUpdate_LandsInOrders()
        {
            NewDatabase();
            ORDER reply = OrderReply();
            ToDbUpdate(reply.IntRespHeader.MsgCode, Wire(reply, r => r.Twiddle()));

            DataTable order = WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            Assert.Equal(1, order.Rows.Count);
            Assert.Equal("C", order.Rows[0]["ORD_STATUS"]);
            Assert.Equal(10L, order.Rows[0]["ORD_QTY_REMAINING"]);
            Assert.Equal(101.5, order.Rows[0]["ORD_ORDER_PRICE"]);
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
            DataRow traded = rows.Select("ORD_STATUS = 'T'").Single();
            Assert.Equal(5001L, traded["ORD_TRD_EXCH_TRADE_NO"]);
            Assert.Equal(4L, traded["ORD_TRADE_QTY"]);
            Assert.Equal(101.25, traded["ORD_TRADE_PRICE"]);
            DataRow open = rows.Rows[rows.Rows.Count - 1];
            Assert.Equal("C", open["ORD_STATUS"]);
            Assert.Equal(6L, open["ORD_QTY_REMAINING"]);
            Assert.Equal(6L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_QTY_REMAINING from PENDING_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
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
            for (int i = 0; i < 100 && (messages == null || messages.Rows.Count < 2); i++)
            {
                System.Threading.Thread.Sleep(100);
                messages = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg("select * from SYSTEM_MESSAGES order by rowid");
            }
            Assert.Equal(2, messages.Rows.Count);
            Assert.StartsWith("EXCH ORDER CONFIRMATION BUY Exch: NSE Order number :1000000000000123(1100000000001) : Security: RELIANCE : Price: 101.50 : Quantity : 10 :Amount Rs:1015", (string)messages.Rows[0]["SM_GENERAL_MESG"]);
            Assert.Equal(2073L, messages.Rows[0]["SM_TRANS_CODE"]);
            Assert.Equal("EXCH TRADE CONFIRMATION BOUGHT Exch: NSE :TRADE NO: 5001 : Security: RELIANCE : Price: 101.25 : Quantity : 4/10 of 10 :Amount :405 : For Exch Order number :1000000000000123(1100000000001) CLI : C1", messages.Rows[1]["SM_GENERAL_MESG"]);
            Assert.Equal(2222L, messages.Rows[1]["SM_TRANS_CODE"]);
        }
    }
}
