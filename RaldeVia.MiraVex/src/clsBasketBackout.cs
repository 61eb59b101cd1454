/*
 * Reads basket order data used to back out baskets: the baskets that have orders, their clients,
 * each client's orders, and then order rows, traded-quantity sums and security details. Order
 * queries run against the equity table ORDERS or the derivative table DRV_ORDERS, chosen either by
 * a bEquity flag or by a separate Equity/Derivative method pair. Fixed lookups are public query
 * strings run through clsBALCommon.gobjSqlLiteDB with a parameter array. The other methods build
 * SQL text at call time, quote-escaping string values with EscapeSqlValue. The class keeps no
 * state beyond its query strings, and every public method returns the helper's DataTable directly.
 */
#region Using Directives

using System;
using System.Text;
using System.Data;

#endregion

namespace RaldeVia.MiraVex
{
    public class clsBasketBackout
    {
        //Table : BASKET_ORDERS, BASKET_MASTER

        #region Common Selection Query Strings

        public string mstrBasketBackoutList = "select distinct bo.BO_BASKET_ID as BASKET_ID, bm.BM_BASKET_NAME as BASKET_NAME from BASKET_ORDERS bo, BASKET_MASTER bm where bo.BO_BASKET_ID = bm.BM_BASKET_ID";
        public string mstrBasketBackoutClientList = "select distinct BO_CLIENT_ID from BASKET_ORDERS where BO_BASKET_ID = @dBasketId";
        /// <summary>
        /// GetOrdersList supplies the client id first and the basket id second, the same order in
        /// which the two placeholders appear here.
        /// </summary>
        public string mstrBasketBackoutOrdersList = "select BO_ORDER_NO, BO_SIDE from BASKET_ORDERS where BO_CLIENT_ID = @sClientId and BO_BASKET_ID = @dBasketId";
        /// <summary>
        /// Looks up one basket order's basket, side and client by BO_ORDER_NO. GetOrderDetails
        /// passes that number as a double.
        /// </summary>
        public string mstrBasketBackoutOrderDetails = "select BO_BASKET_ID, BO_SIDE, BO_CLIENT_ID from BASKET_ORDERS where BO_ORDER_NO = @dBasketOrderNo ";
        public string mstrBasketBackoutBasketName = "select BM_BASKET_NAME from BASKET_MASTER where BM_BASKET_ID = @dBasketId";
        /// <summary>
        /// Reads instrument, symbol, expiry, strike and option type for one security from
        /// SECURITY_EXCH_MAP.
        /// </summary>
        public string mstrBasketBackoutSecurityDetails = "select INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = @sSecurityId";
        /// <summary>
        /// Keeps only the latest row of each order. The correlated subquery picks the highest
        /// ORD_SERIAL_NO per ORD_ORDER_NO, so an order stored with serials 1, 2 and 3 contributes
        /// only its serial 3 row. That row must also match the security, basket order number and
        /// side, and have ORD_STATUS 'C'.
        /// </summary>
        public string mstrOrdersDetailsCancelPendingEquity = "select ORD_ORDER_NO, ORD_ORDER_PRICE, ORD_SERIAL_NO, ORD_QTY_ORIGINAL,ORD_QTY_REMAINING, ORD_SETTLER, " +
            "ORD_DAY_FLG, ORD_RESERVED from ORDERS a where ORD_SEM_SMST_SECURITY_ID = @sSecurityId and ORD_SERIAL_NO = " +
            "(select max(b.ORD_SERIAL_NO) from ORDERS b where b.ORD_ORDER_NO = a.ORD_ORDER_NO) and " +
            "ORD_BOB_BASKET_ORD_NO = @dBasketOrderNo and ORD_BUY_SELL_IND = @sBuySell and ORD_STATUS = 'C'";
        /// <summary>
        /// Same filter as the equity query above, run against DRV_ORDERS, and it selects the same
        /// columns so callers can read either result the same way.
        /// </summary>
        public string mstrOrdersDetailsCancelPendingDrv = "select ORD_ORDER_NO, ORD_ORDER_PRICE, ORD_SERIAL_NO, ORD_QTY_ORIGINAL,ORD_QTY_REMAINING, ORD_SETTLER, " +
            "ORD_DAY_FLG, ORD_RESERVED from DRV_ORDERS a where ORD_SEM_SMST_SECURITY_ID = @sSecurityId and ORD_SERIAL_NO = " +
            "(select max(b.ORD_SERIAL_NO) from DRV_ORDERS b where b.ORD_ORDER_NO = a.ORD_ORDER_NO) and " +
            "ORD_BOB_BASKET_ORD_NO = @dBasketOrderNo and ORD_BUY_SELL_IND = @sBuySell and ORD_STATUS = 'C'";

        #endregion

        #region Public Methods

        /// <summary>
        /// The join yields one row per basket order, and DISTINCT collapses these to one row per
        /// basket. Baskets with no rows in BASKET_ORDERS are left out because the join is an inner
        /// join.
        /// </summary>
        public DataTable GetBasketBackoutList()
        {
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(mstrBasketBackoutList);
        }

        public DataTable GetClientList(double dBasketId)
        {
            object[] objParam ={ dBasketId };
            // The first argument is this query's field name as text, and the values go by
            // reference in an array. Every parameterized lookup in the class uses this same name,
            // query and array pattern.
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketBackoutClientList", mstrBasketBackoutClientList, ref objParam);
        }

        public DataTable GetOrdersList(string sClientId, double dBasketId)
        {
            object[] objParam ={ sClientId, dBasketId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketBackoutOrdersList", mstrBasketBackoutOrdersList, ref objParam);
        }

        public DataTable GetOrderDetails(double dBasketOrderNo)
        {
            object[] objParam ={ dBasketOrderNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketBackoutOrderDetails", mstrBasketBackoutOrderDetails, ref objParam);
        }

        public DataTable GetBasketName(double dBasketId)
        {
            object[] objParam ={ dBasketId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketBackoutBasketName", mstrBasketBackoutBasketName, ref objParam);
        }

        public DataTable GetBasketOrdersForSelectedBasket(string sBuySell, string sWhereCondition, bool bEquity)
        {
            string sQuery;
            // sWhereCondition is pasted into the SQL unchanged, so the caller must pass a complete
            // predicate over the columns of ORDERS or DRV_ORDERS (alias a); only sBuySell is
            // quote-escaped. Both branches keep just each order's highest ORD_SERIAL_NO row and
            // drop rows whose ORD_STATUS is 'R'.
            if (bEquity)
                sQuery = "select * from ORDERS a where a.ORD_SERIAL_NO = (select max(b.ORD_SERIAL_NO) from ORDERS b where b.ORD_ORDER_NO = a.ORD_ORDER_NO) and " +
                        sWhereCondition + " and ORD_BUY_SELL_IND = '" + EscapeSqlValue(sBuySell) + "' and ORD_STATUS != 'R'";
            else
                sQuery = "select * from DRV_ORDERS a where a.ORD_SERIAL_NO = (select max(b.ORD_SERIAL_NO) from DRV_ORDERS b where b.ORD_ORDER_NO = a.ORD_ORDER_NO) and " +
                        sWhereCondition + " and ORD_BUY_SELL_IND = '" + EscapeSqlValue(sBuySell) + "'and ORD_STATUS != 'R'";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery);
        }
        public DataTable GetBasketBackoutOrdersForSelectedBasket(string sBuySell, string sWhereCondition, string sSecurityId, bool bEquity)
        {
            string sQuery = string.Empty;
            // This method matches the other side (ORD_BUY_SELL_IND differs from sBuySell) for one
            // security, and it groups by order instead of filtering to the latest row. For
            // example, with sBuySell 'B', an order 205 with indicator 'S' stored with serials 1
            // and 2 comes back as the single row 205, 2. Results are sorted by order number.
            if (bEquity)
                sQuery = "select ORD_ORDER_NO, max(ORD_SERIAL_NO) as MAX_ORD_SERIAL_NO from ORDERS where " +
                    sWhereCondition + " and ORD_BUY_SELL_IND != '" + EscapeSqlValue(sBuySell) + "' and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(sSecurityId) + "' group by ORD_ORDER_NO order by 1";
            else
                sQuery = "select ORD_ORDER_NO, max(ORD_SERIAL_NO) as MAX_ORD_SERIAL_NO from DRV_ORDERS where " +
                    sWhereCondition + " and ORD_BUY_SELL_IND != '" + EscapeSqlValue(sBuySell) + "' and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(sSecurityId) + "' group by ORD_ORDER_NO order by 1";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery);
        }
        public DataTable GetEquityBackoutOrders(double dOrderNo, double dBackoutOrderNo, int iSerialNo, int iBackoutSerialNo, string sBuySell, bool bBackout)
        {
            StringBuilder sQuery = new StringBuilder();
            // With bBackout set, ORDERS is read twice: ord_a is the row at dOrderNo/iSerialNo and
            // ord_b is the row at dBackoutOrderNo/iBackoutSerialNo, and ord_b must be on a side
            // other than sBuySell. ord_b's quantities and status come back as BackOutOrderQty,
            // BackOutPendingQty and OrderStatus. If either row is missing, or ord_b's side equals
            // sBuySell, the query returns no rows.
            if (bBackout)
            {
                sQuery.Append("select ord_a.ORD_ORDER_NO, ord_a.ORD_EXCH_ID as Exch, ord_a.ORD_SEM_SMST_SECURITY_ID as SecId, ord_a.ORD_CLIENT_ID as ClientId, ");
                sQuery.Append("ord_a.ORD_QTY_ORIGINAL as OrderQty, ord_a.ORD_QTY_REMAINING as PendingQty, ord_a.ORD_ORDER_PRICE as OrderPrice, ord_a.ORD_BUY_SELL_IND as BuySell, ");
                sQuery.Append("ord_b.ORD_QTY_ORIGINAL as BackOutOrderQty, ord_b.ORD_QTY_REMAINING as BackOutPendingQty, ord_b.ORD_STATUS as OrderStatus from ORDERS ord_a, ");
                sQuery.Append("ORDERS ord_b where ord_a.ORD_ORDER_NO = '" + dOrderNo.ToString() + "' and ord_a.ORD_SERIAL_NO = '" + iSerialNo.ToString() + "' and ord_b.ORD_ORDER_NO = '" + dBackoutOrderNo.ToString() + "' and ");
                sQuery.Append("ord_b.ORD_SERIAL_NO = '" + iBackoutSerialNo.ToString() + "' and ord_b.ORD_BUY_SELL_IND != '" + EscapeSqlValue(sBuySell) + "'");
            }
            else
            {
                // Without bBackout only ord_a is read, so the result has no BackOutOrderQty,
                // BackOutPendingQty or OrderStatus columns and callers must not read them in this
                // case.
                sQuery.Append("select ord_a.ORD_ORDER_NO, ord_a.ORD_EXCH_ID as Exch, ord_a.ORD_SEM_SMST_SECURITY_ID as SecId, ord_a.ORD_CLIENT_ID as ClientId, ");
                sQuery.Append("ord_a.ORD_QTY_ORIGINAL as OrderQty, ord_a.ORD_QTY_REMAINING as PendingQty, ord_a.ORD_ORDER_PRICE as OrderPrice, ");
                sQuery.Append("ord_a.ORD_BUY_SELL_IND as BuySell from ORDERS ord_a where ord_a.ORD_ORDER_NO = '" + dOrderNo.ToString() + "' and ord_a.ORD_SERIAL_NO = '" + iSerialNo.ToString() + "'");
            }
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery.ToString());
        }
        public DataTable GetDerivativeBackoutOrders(double dOrderNo, double dBackoutOrderNo, int iSerialNo, int iBackoutSerialNo, string sBuySell, bool bBackout)
        {
            StringBuilder sQuery = new StringBuilder();
            // Mirrors the equity version against DRV_ORDERS, with identical column aliases so both
            // results can be read by the same code.
            if (bBackout)
            {
                sQuery.Append("select ord_a.ORD_ORDER_NO, ord_a.ORD_EXCH_ID as Exch, ord_a.ORD_SEM_SMST_SECURITY_ID as SecId, ord_a.ORD_CLIENT_ID as ClientId, ");
                sQuery.Append("ord_a.ORD_QTY_ORIGINAL as OrderQty, ord_a.ORD_QTY_REMAINING as PendingQty, ord_a.ORD_ORDER_PRICE as OrderPrice, ord_a.ORD_BUY_SELL_IND as BuySell, ");
                sQuery.Append("ord_b.ORD_QTY_ORIGINAL as BackOutOrderQty, ord_b.ORD_QTY_REMAINING as BackOutPendingQty, ord_b.ORD_STATUS as OrderStatus from DRV_ORDERS ord_a, ");
                sQuery.Append("DRV_ORDERS ord_b where ord_a.ORD_ORDER_NO = '" + dOrderNo.ToString() + "' and ord_a.ORD_SERIAL_NO = '" + iSerialNo.ToString() + "' and ord_b.ORD_ORDER_NO = '" + dBackoutOrderNo.ToString() + "' and ");
                sQuery.Append("ord_b.ORD_SERIAL_NO = '" + iBackoutSerialNo.ToString() + "' and ord_b.ORD_BUY_SELL_IND != '" + EscapeSqlValue(sBuySell) + "'");
            }
            else
            {
                sQuery.Append("select ord_a.ORD_ORDER_NO, ord_a.ORD_EXCH_ID as Exch, ord_a.ORD_SEM_SMST_SECURITY_ID as SecId, ord_a.ORD_CLIENT_ID as ClientId, ");
                sQuery.Append("ord_a.ORD_QTY_ORIGINAL as OrderQty, ord_a.ORD_QTY_REMAINING as PendingQty, ord_a.ORD_ORDER_PRICE as OrderPrice, ");
                sQuery.Append("ord_a.ORD_BUY_SELL_IND as BuySell from DRV_ORDERS ord_a where ord_a.ORD_ORDER_NO = '" + dOrderNo.ToString() + "' and ord_a.ORD_SERIAL_NO = '" + iSerialNo.ToString() + "'");
            }
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery.ToString());
        }
        public DataTable GetSumOfTradedQty(double dBasketOrderNo, string sSecurityId, string sBuySell, bool bEquity)
        {
            string sQuery = string.Empty;
            // Sums traded quantity over every row of the basket order for that security and side,
            // across all serial numbers and not just the latest. The equity table names the column
            // ORD_TRADE_QTY and the derivative table names it ORD_TRD_TRADE_QTY. With no matching
            // rows, SQL SUM yields NULL, so OriginalTradedQty arrives as a null value rather than
            // 0.
            if (bEquity)
                sQuery = "select sum(ORD_TRADE_QTY) as OriginalTradedQty from ORDERS where ORD_BOB_BASKET_ORD_NO = '" + dBasketOrderNo.ToString() + "' and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(sSecurityId) + "' and ORD_BUY_SELL_IND = '" + EscapeSqlValue(sBuySell) + "'";
            else
                sQuery = "select sum(ORD_TRD_TRADE_QTY) as OriginalTradedQty from DRV_ORDERS where ORD_BOB_BASKET_ORD_NO = '" + dBasketOrderNo.ToString() + "' and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(sSecurityId) + "' and ORD_BUY_SELL_IND = '" + EscapeSqlValue(sBuySell) + "'";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery);
        }

        public DataTable GetSumOfTradedQtyBackout(double dBasketOrderNo, string sSecurityId, string sBuySell, bool bEquity)
        {
            string sQuery = string.Empty;
            // Same sum taken over the other side. For sBuySell 'B', rows with traded quantities 40
            // and 60 under any other indicator give a BackoutTradedQty of 100, and no matching
            // rows again gives NULL.
            if (bEquity)
                sQuery = "select sum(ORD_TRADE_QTY) as BackoutTradedQty from ORDERS where ORD_BOB_BASKET_ORD_NO = '" + dBasketOrderNo.ToString() + "' and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(sSecurityId) + "' and ORD_BUY_SELL_IND != '" + EscapeSqlValue(sBuySell) + "'";
            else
                sQuery = "select sum(ORD_TRD_TRADE_QTY) as BackoutTradedQty from DRV_ORDERS where ORD_BOB_BASKET_ORD_NO = '" + dBasketOrderNo.ToString() + "' and ORD_SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(sSecurityId) + "' and ORD_BUY_SELL_IND != '" + EscapeSqlValue(sBuySell) + "'";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery);
        }

        public DataTable GetSecurityDetails(string sSecurityId)
        {
            object[] objParam ={ sSecurityId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrBasketBackoutSecurityDetails", mstrBasketBackoutSecurityDetails, ref objParam);
        }

        public DataTable GetOrdersDetailsCancelPendingEquity(string sSecurityId, double dBasketOrderNo, string sBuySell)
        {
            // The array order (security id, basket order number, side) matches the placeholder
            // order in mstrOrdersDetailsCancelPendingEquity, and the derivative method below uses
            // the same order.
            object[] objParam ={ sSecurityId, dBasketOrderNo, sBuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrdersDetailsCancelPendingEquity", mstrOrdersDetailsCancelPendingEquity, ref objParam);
        }

        public DataTable GetOrdersDetailsCancelPendingDrv(string sSecurityId, double dBasketOrderNo, string sBuySell)
        {
            object[] objParam ={ sSecurityId, dBasketOrderNo, sBuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrdersDetailsCancelPendingDrv", mstrOrdersDetailsCancelPendingDrv, ref objParam);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, so a'b becomes
        /// a''b. Null returns null, which C# concatenation turns into empty text, giving ''.
        /// </summary>
        private static string EscapeSqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #endregion
    }
}
