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
            clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U1.db"), "", Path.Combine(dir, "TWS_DB.sql"));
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
        // A reply as the order server sends it: the structure put in wire order and made bytes.
        static byte[] Wire<T>(T reply, Func<T, T> twiddle) where T : struct
        {
            return clsBALCommon.RawSerialize(twiddle(reply));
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

        [Fact]
        public void OrderReply_AppliedByDbUpdate_LandsInOrders()
        {
            NewDatabase();
            ORDER reply = (ORDER)Blank(typeof(ORDER));
            reply.IntRespHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
            reply.IntRespHeader.Segment = 'E';
            reply.OrderNum = 1100000000001;
            reply.OrdSerialNo = 1;
            reply.BseExchOrderNum = "1000000000000123".PadRight(reply.BseExchOrderNum.Length).ToCharArray();
            reply.SecurityId = "RELIANCE".PadRight(reply.SecurityId.Length).ToCharArray();
            reply.ClientId = "C1".PadRight(reply.ClientId.Length).ToCharArray();
            reply.BuyOrSell = 1;
            reply.Settlor = "S1".PadRight(reply.Settlor.Length).ToCharArray();
            reply.TotalQty = reply.TotalQtyRemaining = 10;
            reply.Price = 101.5;
            DbUpdate.EnqueDBUpdate(new dbEntry { transcode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, pbyteReceived = Wire(reply, r => r.Twiddle()) });

            DataTable order = WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001", dt => dt.Rows.Count > 0);
            Assert.Equal(1, order.Rows.Count);
            Assert.Equal("C", order.Rows[0]["ORD_STATUS"]);
            Assert.Equal(10L, order.Rows[0]["ORD_QTY_REMAINING"]);
            Assert.Equal(101.5, order.Rows[0]["ORD_ORDER_PRICE"]);

            // A trade of 4 on it, handed on as the socket layer hands on an exchange trade confirmation.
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
            DbUpdate.EnqueDBUpdate(new dbEntry { transcode = clsConstantsEnums.EnumInternalTranscode.TC_EXCH_TRADE_CONFIRMATION, pbyteReceived = Wire(trade, t => t.twiddle()) });

            DataTable rows = WaitFor("select * from ORDERS where ORD_ORDER_NO = 1100000000001 order by ORD_SERIAL_NO", dt => dt.Rows.Count > 1);
            DataRow traded = rows.Select("ORD_STATUS = 'T'").Single();
            Assert.Equal(5001L, traded["ORD_TRD_EXCH_TRADE_NO"]);
            Assert.Equal(4L, traded["ORD_TRADE_QTY"]);
            Assert.Equal(101.25, traded["ORD_TRADE_PRICE"]);
            DataRow open = rows.Rows[rows.Rows.Count - 1];
            Assert.Equal("C", open["ORD_STATUS"]);
            Assert.Equal(6L, open["ORD_QTY_REMAINING"]);
            Assert.Equal(6L, clsBALCommon.gobjSqlLiteDB.ExecuteReader("select ORD_QTY_REMAINING from PENDING_ORDERS where ORD_ORDER_NO = 1100000000001").Rows[0][0]);
        }
    }
}
