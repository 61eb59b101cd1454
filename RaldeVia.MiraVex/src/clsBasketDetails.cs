/*
 * Fetches one basket's BASKET_DETAILS rows through the shared clsBALCommon.gobjSqlLiteDB helper,
 * either in no set order or sorted by security id. The class keeps no state.
 */
using System.Data;

namespace RaldeVia.MiraVex
{
    public class clsBasketDetails
    {
        /// <summary>
        /// to get the details of the basket with basket ID.
        /// </summary>
        public string mstrBasketDetailsFromID = "select * from BASKET_DETAILS where BD_BASKET_ID = @dBasketId";
        /// <summary>
        /// Same filter as mstrBasketDetailsFromID with ORDER BY BD_SECURITY_ID added.
        /// </summary>
        public string mstrBasketDetailsOrdered = "select * from BASKET_DETAILS where BD_BASKET_ID = @dBasketId order by BD_SECURITY_ID";
        public DataTable GetBasketDetailsOrdered(double dBasketId)
        {
            object[] objParam = { dBasketId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketDetailsOrdered", mstrBasketDetailsOrdered, ref objParam);
        }

        public DataTable GetBasketDetails(double dBasketId)
        {
            object[] objParam = { dBasketId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketDetailsFromID", mstrBasketDetailsFromID, ref objParam);
        }
    }
}
