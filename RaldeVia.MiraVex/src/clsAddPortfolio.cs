/*
 * Reads the basket id, name and type of every basket from BASKET_MASTER, sorted by name, and
 * returns them as a data view.
 */
using System.Data;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public class clsAddPortfolio
    {

        public const string mstrBasketMaster = "select BM_BASKET_ID, BM_BASKET_NAME,BM_BASKET_TYPE from BASKET_MASTER order by BM_BASKET_NAME";

        public DataView GetBasketMaster()
        {

            // Returns the default view of the table the reader produces, so callers can sort or
            // filter it without querying again.
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(mstrBasketMaster).DefaultView;
        }

        public DataView GetBasketMaster(string whereClause)
        {
            return null;
        }

    }
}
