/*
 * Creates, reads and deletes saved baskets in BASKET_MASTER and BASKET_DETAILS, and runs a few
 * related lookups. The insert methods take one '|'-separated record string, pick fields by
 * position, quote-escape text, convert numeric fields through clsBALCommon.gobjclsFunction and run
 * the statement with ExecuteNRowsAffected. Any exception there is shown in a message box and
 * reported as 0 rows. Id-based reads and deletes append the basket id straight to a prefix query,
 * while GetReverseBasket and GetMkLotSecExchMap use named queries with parameter arrays.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

#endregion

namespace RaldeVia.MiraVex
{
    public class clsBasketOrder
    {
        #region Public Variables

        /// <summary>
        /// The column list ends with VALUES, and InsertIntoBasketMaster appends a single
        /// parenthesised row after it.
        /// </summary>
        public string mstrBasketMasterInsert = "insert into BASKET_MASTER (BM_BASKET_ID, BM_BASKET_NAME, BM_BASKET_DESC, BM_BASKET_TYPE, BM_MULTILEG, BM_FORUSER, " +
        "BM_CLIENT_SPEC, BM_CLIENT_ID, BM_PRICE_TYPE, BM_CREATED_BY, BM_CREATED_DATE, BM_UPDATED_BY, BM_UPDATED_DATE," +
        "BM_STATUS, BM_ORIGIN) VALUES";
        /// <summary>
        /// Thirteen columns, which InsertIntoBasketDetails fills from the record fields in a
        /// non-sequential order.
        /// </summary>
        public string mstrBasketDetailsInsert = "insert into BASKET_DETAILS (BD_BASKET_ID, BD_SERIAL_NO, BD_SECURITY_ID, BD_INSTRUMENT, BD_SYMBOL, BD_EXPIRY_DATE, " +
        "BD_STRIKE_PRICE, BD_OPTION_TYPE, BD_BUY_SELL, BD_BOOK_TYPE, BD_QTY_PCT, BD_PRICE, BD_EXCH_ID) VALUES";
        /// <summary>
        /// The deletion prefixes end with "= " so the basket id can be appended as a number.
        /// </summary>
        public string mstrBasketMasterDeletion = "delete from BASKET_MASTER where BM_BASKET_ID = ";
        public string mstrBasketDetailsDeletion = "delete from BASKET_DETAILS where BD_BASKET_ID = ";
        public string mstrReverseBasket = "select BM_BASKET_NAME, BM_MULTILEG from BASKET_MASTER where BM_BASKET_ID = @dBasketId";
        /// <summary>
        /// sSegment is compared with SEM_DERIVATIVE_FLG, so the market lot is read for one security
        /// within one segment.
        /// </summary>
        public string mstrMkLotSecExchMap = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = @sSecurityId and SEM_DERIVATIVE_FLG = @sSegment";

        #endregion

        #region Common Query Strings

        /// <summary>
        /// To get the list of previously created baskets
        /// </summary>
        public const string mstrBasketList = "select BM_BASKET_ID, BM_BASKET_NAME, BM_BASKET_DESC, BM_ORIGIN from BASKET_MASTER order by BM_BASKET_NAME";
        /// <summary>
        /// To get the details of the baskets with selected BasketID.
        /// </summary>
        public const string mstrBasketDetails = "select * from BASKET_DETAILS where BD_BASKET_ID = ";
        /// <summary>
        /// To get the master details of the baskets with selected BasketID.
        /// </summary>
        public const string mstrBasketMaster = "select * from BASKET_MASTER where BM_BASKET_ID = ";
        public const string mstrBasketNameList = "select distinct BM_BASKET_NAME from BASKET_MASTER";

        #endregion

        #region Public Properties

        public DataView QryView { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// required to display the Basket List
        /// </summary>
        public DataTable PopulateBasketList()
        {
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(mstrBasketList);
        }

        /// <summary>
        /// Used to insert the basket into basket master.
        /// </summary>
        /// <param name="dBasketId"></param>
        /// <param name="sData"></param>
        /// <returns></returns>
        public int InsertIntoBasketMaster(double dBasketId, string sData)
        {
            int rowAffected = 0;
            try
            {
                string[] arrStrBasketMaster;
                string strBasketMaster = string.Empty;

                // Fields map by index to columns: 0 BM_BASKET_NAME, 1 BM_BASKET_DESC, 2
                // BM_BASKET_TYPE, 5 BM_MULTILEG, 6 BM_FORUSER, 7 BM_CLIENT_SPEC, 8 BM_CLIENT_ID, 9
                // BM_PRICE_TYPE, 10 BM_CREATED_BY, 11 BM_CREATED_DATE, 12 BM_UPDATED_BY, 13
                // BM_UPDATED_DATE, 14 BM_STATUS, 15 BM_ORIGIN. Fields 3 and 4 are skipped.
                arrStrBasketMaster = sData.Split(System.Convert.ToChar("|"));
                // Fields 5, 6 and 14 go through Convert.ToChar, which throws unless the text is
                // exactly one character. Fields 10 and 12 are written unquoted as numbers. Any
                // such failure, or a record with fewer than 16 fields, lands in the catch.
                strBasketMaster = "(" + dBasketId.ToString() + ",'" +
                            EscapeSqlValue(arrStrBasketMaster[0]) + "','" + EscapeSqlValue(arrStrBasketMaster[1]) + "','" + EscapeSqlValue(arrStrBasketMaster[2]) + "','" +
                            System.Convert.ToChar(arrStrBasketMaster[5]).ToString() + "','" + System.Convert.ToChar(arrStrBasketMaster[6]).ToString() + "','" + EscapeSqlValue(arrStrBasketMaster[7]) + "','" + EscapeSqlValue(arrStrBasketMaster[8]) + "','" + EscapeSqlValue(arrStrBasketMaster[9]) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(arrStrBasketMaster[10]).ToString() + ",'" +
                            EscapeSqlValue(arrStrBasketMaster[11]) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(arrStrBasketMaster[12]).ToString() + ",'" + EscapeSqlValue(arrStrBasketMaster[13]) +
                            "','" + System.Convert.ToChar(arrStrBasketMaster[14]).ToString() + "','" + EscapeSqlValue(arrStrBasketMaster[15]) + "'" + ")";

                strBasketMaster = mstrBasketMasterInsert + strBasketMaster;
                rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strBasketMaster);
            }
            catch (Exception Ex)
            {
                // Failures are shown to the user here and turned into a 0 return, so callers see 0
                // rows rather than an exception.
                System.Windows.Forms.MessageBox.Show(Ex.ToString());
                rowAffected = 0;
            }
            return rowAffected;
        }

        /// <summary>
        /// Used to insert the basket into basket details.
        /// </summary>
        /// <param name="dBasketId"></param>
        /// <param name="sData"></param>
        /// <returns></returns>
        public int InsertIntoBasketDetails(double dBasketId, string sData)
        {
            int rowAffected = 0;
            try
            {
                string[] arrStrBasketDetails;
                string strBasketDetails = string.Empty;
                // Fields map by index: 0 BD_SERIAL_NO (int), 1 BD_SECURITY_ID, 2 BD_INSTRUMENT, 3
                // BD_EXCH_ID, 4 BD_SYMBOL, 5 BD_EXPIRY_DATE, 6 BD_STRIKE_PRICE, 7 BD_OPTION_TYPE,
                // 8 BD_BOOK_TYPE, 10 BD_QTY_PCT, 11 BD_BUY_SELL (one character), 12 BD_PRICE.
                // Field 9 is skipped, and the record needs at least 13 fields.
                arrStrBasketDetails = sData.Split(System.Convert.ToChar("|"));
                // The three double fields use InvariantCulture, so a strike of 102.5 is written as
                // 102.5 even under a culture whose decimal separator is a comma, which would
                // otherwise split the value list.
                strBasketDetails = mstrBasketDetailsInsert + "(" + dBasketId.ToString() + "," +
                            clsBALCommon.gobjclsFunction.ConvertToInt(arrStrBasketDetails[0]).ToString() + ",'" + EscapeSqlValue(arrStrBasketDetails[1]) + "','" + EscapeSqlValue(arrStrBasketDetails[2]) +
                            "','" + EscapeSqlValue(arrStrBasketDetails[4]) + "','" + EscapeSqlValue(arrStrBasketDetails[5]) +
                            "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(arrStrBasketDetails[6]).ToString(CultureInfo.InvariantCulture) +
                            ",'" + EscapeSqlValue(arrStrBasketDetails[7]) + "','" + System.Convert.ToChar(arrStrBasketDetails[11]).ToString() + "','" + EscapeSqlValue(arrStrBasketDetails[8]) +
                            "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(arrStrBasketDetails[10]).ToString(CultureInfo.InvariantCulture) +
                            "," + clsBALCommon.gobjclsFunction.ConvertToDouble(arrStrBasketDetails[12]).ToString(CultureInfo.InvariantCulture) +
                            ",'" + EscapeSqlValue(arrStrBasketDetails[3]) + "')";

                rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strBasketDetails);
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.ToString());
                rowAffected = 0;
            }
            return rowAffected;
        }

        public DataTable GetBasketDetails(double dBasketId)
        {
            string strQuery = "";
            // The id is appended as number text, so an id of 12 gives "...where BD_BASKET_ID =
            // 12".
            strQuery = mstrBasketDetails + dBasketId.ToString();
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
        }

        public int DeleteBasketFromBasketMaster(double dBasketId)
        {
            string strQuery = "";
            strQuery = mstrBasketMasterDeletion + dBasketId.ToString();
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
        }

        public int DeleteBasketFromBasketDetails(double dBasketId)
        {
            string strQuery = "";
            strQuery = mstrBasketDetailsDeletion + dBasketId.ToString();
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);

        }

        public DataTable GetReverseBasket(double dBasketId)
        {
            object[] objParam ={ dBasketId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrReverseBasket", mstrReverseBasket, ref objParam);
        }

        /// <summary>
        /// Runs whatever SQL the caller passes, unchanged, and GetDataFromQuery does the same. The
        /// caller is responsible for building and escaping the query.
        /// </summary>
        public DataTable GetReverseBasketQty(string sQuery)
        {
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery);
        }

        public DataTable GetDataFromQuery(string sQuery)
        {
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery);
        }

        public DataTable GetMkLotSecExchMap(string sSecurityId, string sSegment)
        {
            object[] objParam = { sSecurityId, sSegment };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrMkLotSecExchMap", mstrMkLotSecExchMap, ref objParam);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Doubles single quotes. Null stays null and concatenates as empty text.
        /// </summary>
        private static string EscapeSqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #endregion
    }
}
