using System;
using System.Data;
using System.IO;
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
            Sql("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE, EM_ACC_TYPE) values ('C1', 'First Client', 'CC', 'N')");
            clsLogin.GetClientMaster();
            clsOrderEntry order = new clsOrderEntry { Exchange = "BSE", Segment = "E", ClientID = "C1", ProCli = "CLI", BookType = "RL", PriceType = "L", OrdQty = 10, OrdPrice = 101.5, MktLot = 1 };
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
    }
}
