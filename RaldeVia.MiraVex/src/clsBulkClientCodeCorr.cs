using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The trades offered for bulk client code correction: the clients, securities and OMS ids
    /// that have trades on an exchange, and the trades themselves (equity from ORDERS, the other
    /// instruments from DRV_ORDERS). A trade row is one with a trade serial number.
    /// </summary>
    public class clsBulkClientCodeCorr
    {
        private const string ALL = "ALL";

        private static bool IsEquity(bool pblnOmsMode, string pstrOmsInst, string pstrInstrument)
        {
            return pblnOmsMode ? pstrOmsInst == "EQU" : (pstrInstrument == "EQUITY" || pstrInstrument == string.Empty);
        }

        private static bool Given(string pstrValue)
        {
            return !string.IsNullOrEmpty(pstrValue) && pstrValue != ALL;
        }

        /// <summary>
        /// The distinct clients ("CLI"), securities ("SEC") or OMS ids (any other name, e.g.
        /// ORD_INTERNALREFID) that have trades on the exchange.
        /// </summary>
        public DataTable ResOMSId(string pstrWhat, string pstrExch, bool pblnOmsMode, string pstrOmsInst, string pstrInstrument)
        {
            string lstrColumn = pstrWhat == "CLI" ? "ORD_CLIENT_ID" : pstrWhat == "SEC" ? "ORD_SEM_SMST_SECURITY_ID" : "ORD_INTERNALREFID";
            // the window lists BSE equity trades only (its instrument list, hidden then, keeps the NSE choice)
            string lstrTable = pstrExch != "NSE" || IsEquity(pblnOmsMode, pstrOmsInst, pstrInstrument) ? "ORDERS" : "DRV_ORDERS";
            object[] lobjValues = new object[] { pstrExch };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("BulkCCC_" + lstrTable + lstrColumn,
                "SELECT DISTINCT " + lstrColumn + " FROM " + lstrTable + " WHERE ORD_EXCH_ID = @EXCH AND ORD_TRD_SERIAL_NO > 0 ORDER BY " + lstrColumn, ref lobjValues);
        }

        public DataTable GetBulkTrades(string pstrExch, string pstrClientId, string pstrSecurityId, string pstrOmsId, bool pblnOmsMode)
        {
            return GetTrades("ORDERS", pstrExch, pstrClientId, pstrSecurityId, pstrOmsId, pblnOmsMode, null);
        }

        public DataTable GetBulkTradesDrv(string pstrExch, string pstrClientId, string pstrSecurityId, string pstrOmsId, bool pblnOmsMode, string pstrInstrument, string pstrExpiryDate, string pstrStrikePrice, string pstrOptionType)
        {
            return GetTrades("DRV_ORDERS", pstrExch, pstrClientId, pstrSecurityId, pstrOmsId, pblnOmsMode, new string[] { pstrInstrument, pstrExpiryDate, pstrStrikePrice, pstrOptionType });
        }

        /// <summary>
        /// The trades of the exchange with their client name and contract details; a filter left
        /// empty or "ALL" is not applied, and the OMS id only counts in OMS id mode.
        /// </summary>
        private DataTable GetTrades(string pstrTable, string pstrExch, string pstrClientId, string pstrSecurityId, string pstrOmsId, bool pblnOmsMode, string[] pstrContract)
        {
            List<object> lobjValues = new List<object> { pstrExch };
            StringBuilder sb = new StringBuilder();
            // The columns of the grid's BulkClientCodeCorr list (AppSettings.xml), in its order: the grid keeps a bound
            // row's values by position. The tick box first; the last four as each table holds them.
            sb.Append("SELECT 0 AS SELECTBOX, a.ORD_EXCH_ID, a.ORD_CLIENT_ID, c.cm_name, a.ORD_SETTLER, a.ORD_PRODUCTID, a.ORD_SEM_SMST_SECURITY_ID, ");
            sb.Append("b.INSTRUMENT_NAME, b.SYMBOL, b.EXPIRY_DATE, b.STRIKE_PRICE, b.OPTION_TYPE, a.ORD_BUY_SELL_IND, a.ORD_TRADE_QTY AS TRADE_QTY, ");
            sb.Append("a.ORD_TRADE_PRICE AS TRADE_PRICE, a.ORD_TRADE_TIME, a.ORD_ORDER_NO, a.ORD_TRD_EXCH_TRADE_NO, a.ORD_TRD_SERIAL_NO, a.ORD_SERIAL_NO, ");
            sb.Append("a.ORD_EXCH_ORDER_NO, a.ORD_QTY_REMAINING, a.ORD_INTERNALREFID, a.ORD_BTM_BOOK_TYPE, a.ORD_BTM_EMM_MKT_TYPE, a.ORD_COUNTER_BROKER_CODE, ");
            sb.Append("a.ORD_EPM_EM_ENTITY_ID, a.ORD_ORIGIN, ");
            sb.Append(pstrTable == "ORDERS" ? "a.ORD_CA_CLIENT_TYPE, a.TRD_OPEN_CLOSE AS ORD_OPEN_CLOSE, a.TRD_COVER_UNCOVER AS ORD_COVER_UNCOVER, a.ORD_BUY_BACK_FLG "
                : "NULL AS ORD_CA_CLIENT_TYPE, a.ORD_OPEN_CLOSE, a.ORD_COVER_UNCOVER, NULL AS ORD_BUY_BACK_FLG ");
            sb.Append("FROM " + pstrTable + " a LEFT JOIN SECURITY_EXCH_MAP b ON b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID AND b.SEM_EXM_EXCH_ID = a.ORD_EXCH_ID ");
            sb.Append("LEFT JOIN CLIENT_MASTER c ON c.CM_ENTITY_ID = a.ORD_CLIENT_ID ");
            sb.Append("WHERE a.ORD_EXCH_ID = @EXCH AND a.ORD_TRD_SERIAL_NO > 0");
            // each trade as it stands: a correction adds the trade's next version (its trade serial number one more)
            sb.Append(" AND a.ORD_TRD_SERIAL_NO = (SELECT MAX(t.ORD_TRD_SERIAL_NO) FROM " + pstrTable + " t WHERE t.ORD_ORDER_NO = a.ORD_ORDER_NO AND t.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO)");
            if (Given(pstrClientId)) { sb.Append(" AND a.ORD_CLIENT_ID = @CLIENT"); lobjValues.Add(pstrClientId); }
            if (Given(pstrSecurityId)) { sb.Append(" AND a.ORD_SEM_SMST_SECURITY_ID = @SECID"); lobjValues.Add(pstrSecurityId); }
            if (pblnOmsMode && Given(pstrOmsId)) { sb.Append(" AND a.ORD_INTERNALREFID = @OMSID"); lobjValues.Add(pstrOmsId); }
            if (pstrContract != null)
            {
                string[] lstrColumns = { "INSTRUMENT_NAME", "EXPIRY_DATE", "STRIKE_PRICE", "OPTION_TYPE" };
                for (int i = 0; i < lstrColumns.Length; i++)
                {
                    if (Given(pstrContract[i])) { sb.Append(" AND b." + lstrColumns[i] + " = @P" + i); lobjValues.Add(pstrContract[i]); }
                }
            }
            sb.Append(" ORDER BY a.ORD_ORDER_NO, a.ORD_TRD_SERIAL_NO");
            object[] lobjParams = lobjValues.ToArray();
            string lstrSql = sb.ToString();
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("BulkCCC_" + lstrSql.GetHashCode(), lstrSql, ref lobjParams);
        }
    }
}
