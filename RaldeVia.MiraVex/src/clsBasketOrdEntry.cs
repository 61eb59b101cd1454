/*
 * Supports basket order entry with lookups and one insert. It looks up basket master settings by
 * name, basket names and types, client master and custodian rows, the bank and DP account columns,
 * and the NRI settlement type, and it writes new BASKET_ORDERS rows. Fixed lookups are const query
 * strings run with a parameter array, while GetClientSettlementType and InsertIntoBasketOrder
 * build SQL text, quote-escaping string values through EscapeSqlValue. The bank, DP and custodian
 * queries go through the helper's Masters methods, and the rest use ExecuteReader or
 * ExecuteNRowsAffected.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public class clsBasketOrdEntry
    {
        /// <summary>
        /// Finds a basket's stored settings by its name, not its id. If a name occurs more than
        /// once, every match comes back.
        /// </summary>
        public const string mstrBasketDetailsFromName = "select BM_BASKET_ID, BM_BASKET_TYPE, BM_MULTILEG, BM_FORUSER, BM_CLIENT_SPEC, BM_CLIENT_ID, BM_PRICE_TYPE, BM_STATUS from BASKET_MASTER where BM_BASKET_NAME = @sBasketName";
        public const string mstrClientSettlementType = "select CLIENT_SETTLEMENT_TYPE from NRI_SETTLEMENT_DETAILS where";
        public const string mstrBankSet = "Select CM_BANK_SET_ACCOUNT from CLIENT_MASTER where CM_ENTITY_ID = @sClientId";
        public const string mstrDPSet = "Select CM_DP_SET_ACCOUNT from CLIENT_MASTER where CM_ENTITY_ID = @sClientId";
        public const string mstrClientCustodianMaster = "select NSE_EQ_CUSTODIAN_ID, NSE_DRV_CUSTODIAN_ID, BSE_EQ_CUSTODIAN_ID, BSE_DRV_CUSTODIAN_ID from CLIENT_MASTER where CM_ENTITY_ID = @sClientId";
        public const string mstrClientMaster = "select * from CLIENT_MASTER where CM_ENTITY_ID = @sClientId";
        public const string mstrRemoteClientMaster = "select * from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = @sClientId";
        public const string mstrBasketName = "select BM_BASKET_NAME from BASKET_MASTER Order by BM_BASKET_NAME";
        public const string mstrBasketType = "Select BM_BASKET_TYPE from BASKET_MASTER where BM_BASKET_ID = @dBasketId";
        public const string mstrBasketValidate = "Select BM_BASKET_NAME from BASKET_MASTER where BM_BASKET_NAME = @sBasketName";
        /// <summary>
        /// Ends with "values (" so InsertIntoBasketOrder can append the six values and the closing
        /// parenthesis.
        /// </summary>
        public const string mstrInsertIntoBasketOrders = "Insert into BASKET_ORDERS (BO_ORDER_NO, BO_BASKET_ID, BO_SIDE, BO_CLIENT_ID, BO_TCODE, BO_STATUS) values (";

        public DataTable GetBasketDetails(string sBasketName)
        {
            DataTable dt = null;
            object[] objParam = { sBasketName };
            dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketDetailsFromName", mstrBasketDetailsFromName, ref objParam);
            return dt;
        }

        public DataTable GetClientSettlementType(string sBuySell,string sProduct)
        {
            string strQuery = "";
            // Only the side is quote-escaped. The product is first mapped through
            // clsConstantsEnums.ProductValues, and that mapped value is placed in the literal.
            strQuery = "select CLIENT_SETTLEMENT_TYPE from NRI_SETTLEMENT_DETAILS where BUYSELL = '" + EscapeSqlValue(sBuySell) + "' and PRODUCT = '" + clsConstantsEnums.ProductValues[sProduct] + "'";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
        }

        public object GetBankSet(string sClientId)
        {
            object[] objParam ={ sClientId };
            // Returns the object ExecuteScalarMasters gives back for this one-column query, not a
            // table. GetDPSet works the same way.
            return clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrBankSet", mstrBankSet, ref objParam);
        }

        public object GetDPSet(string sClientId)
        {
            object[] objParam ={ sClientId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrDPSet", mstrDPSet, ref objParam);
        }

        public DataTable GetClientCustodianMaster(string sClientId)
        {
            object[] objParam = { sClientId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrClientCustodianMaster", mstrClientCustodianMaster, ref objParam);

        }

        public DataTable GetRemoteClientMaster(string sClientId)
        {
            object[] objParam = { sClientId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrRemoteClientMaster", mstrRemoteClientMaster, ref objParam);

        }

        public int InsertIntoBasketOrder(double dBasketOrderNo, double dBasketId, string sBuySell, string sClientId, double dMsgCode, string sBasketOrderStatus)
        {
            // Numbers go in unquoted and strings go in quoted after escaping, in the order
            // BO_ORDER_NO, BO_BASKET_ID, BO_SIDE, BO_CLIENT_ID, BO_TCODE, BO_STATUS. dMsgCode
            // fills BO_TCODE. For example, 5001, 7, "B", "C1", 2, "O" gives values
            // (5001,7,'B','C1',2,'O').
            string sQuerry = mstrInsertIntoBasketOrders + dBasketOrderNo.ToString() + "," + dBasketId.ToString() + ",'" + EscapeSqlValue(sBuySell) + "','" + EscapeSqlValue(sClientId) +
                        "'," + dMsgCode.ToString() + ",'" + EscapeSqlValue(sBasketOrderStatus) + "')";
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sQuerry);
        }

        public DataTable GetBasketType(double dBasketId)
        {
            object[] objParam ={ dBasketId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketType", mstrBasketType, ref objParam);
        }

        public DataTable GetBasketName()
        {
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(mstrBasketName);
        }

        public bool ValidateBasket(string sBasketName)
        {
            DataTable dtbl;
            object[] objParam ={ sBasketName };
            dtbl = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketValidate", mstrBasketValidate, ref objParam);
            // True means a basket with this exact name already exists. A null table or zero rows
            // gives false.
            if (dtbl != null && dtbl.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Doubles single quotes for use inside a '...' literal. Null stays null.
        /// </summary>
        private static string EscapeSqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

    }
}
