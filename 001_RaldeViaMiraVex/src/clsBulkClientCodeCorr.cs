using System.Data;
using System.Text;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Look-ups of the bulk client code correction screen: the trades of the day by client,
    /// security or OMS id (the order's internal reference), equity from ORDERS and derivatives
    /// from DRV_ORDERS, with the client name and the contract of each trade.
    /// </summary>
    public class clsBulkClientCodeCorr
    {
        private static string TradeTable(string pstrInstrument)
        {
            return pstrInstrument == "EQU" || pstrInstrument == "EQUITY" || string.IsNullOrEmpty(pstrInstrument) ? "ORDERS" : "DRV_ORDERS";
        }

        /// <summary>
        /// The distinct securities ("SEC"), clients ("CLI") or values of the named column of the
        /// traded orders of an exchange.
        /// </summary>
        public DataTable ResOMSId(string pstrKind, string pstrExch, bool pblnByOms, string pstrOmsInstrument, string pstrInstrument)
        {
            string strColumn = pstrKind == "SEC" ? "ORD_SEM_SMST_SECURITY_ID" : pstrKind == "CLI" ? "ORD_CLIENT_ID" : pstrKind;
            string strTable = TradeTable(pblnByOms ? pstrOmsInstrument : pstrInstrument);
            object[] objValues = { pstrExch };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("BulkCCC_ResOMSId:" + strTable + strColumn,
                "select distinct " + strColumn + " from " + strTable + " where ORD_EXCH_ID = @exch and ORD_TRADE_QTY > 0 order by " + strColumn, ref objValues);
        }

        public DataTable GetBulkTrades(string pstrExch, string pstrClientId, string pstrSecurityId, string pstrOmsId, bool pblnByOms)
        {
            return Trades("ORDERS", pstrExch, pstrClientId, pstrSecurityId, pstrOmsId, pblnByOms, null, null, null, null);
        }

        public DataTable GetBulkTradesDrv(string pstrExch, string pstrClientId, string pstrSecurityId, string pstrOmsId, bool pblnByOms,
            string pstrInstrument, string pstrExpiry, string pstrStrikePrice, string pstrOptionType)
        {
            return Trades("DRV_ORDERS", pstrExch, pstrClientId, pstrSecurityId, pstrOmsId, pblnByOms, pstrInstrument, pstrExpiry, pstrStrikePrice, pstrOptionType);
        }

        /// <summary>
        /// "ALL" or an empty choice leaves a filter out.
        /// </summary>
        private static DataTable Trades(string pstrTable, string pstrExch, string pstrClientId, string pstrSecurityId, string pstrOmsId, bool pblnByOms,
            string pstrInstrument, string pstrExpiry, string pstrStrikePrice, string pstrOptionType)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select 'N' as SELECTBOX, o.*, c.CM_NAME as cm_name, s.INSTRUMENT_NAME, s.SYMBOL, s.OPTION_TYPE, s.EXPIRY_DATE, s.STRIKE_PRICE,");
            sbSql.Append(" o.ORD_TRADE_QTY as TRADE_QTY, o.ORD_TRADE_PRICE as TRADE_PRICE from " + pstrTable + " o");
            sbSql.Append(" left join CLIENT_MASTER c on c.CM_ENTITY_ID = o.ORD_CLIENT_ID");
            sbSql.Append(" left join SECURITY_EXCH_MAP s on s.SEM_SMST_SECURITY_ID = o.ORD_SEM_SMST_SECURITY_ID and s.SEM_EXM_EXCH_ID = o.ORD_EXCH_ID");
            sbSql.Append(" where o.ORD_EXCH_ID = @exch and o.ORD_TRADE_QTY > 0 and ( @client = 'ALL' or o.ORD_CLIENT_ID = @client )");
            sbSql.Append(" and ( @security = 'ALL' or o.ORD_SEM_SMST_SECURITY_ID = @security )");
            sbSql.Append(pblnByOms ? " and ( @oms = 'ALL' or o.ORD_INTERNALREFID = @oms )" : " and @oms = @oms");
            object[] objValues;
            if (pstrInstrument == null)
            {
                objValues = new object[] { pstrExch, AllIfEmpty(pstrClientId), AllIfEmpty(pstrSecurityId), AllIfEmpty(pstrOmsId) };
            }
            else
            {
                sbSql.Append(" and ( @instr = 'ALL' or s.INSTRUMENT_NAME = @instr ) and ( @expiry = 'ALL' or s.EXPIRY_DATE = @expiry )");
                sbSql.Append(" and ( @strike = 'ALL' or s.STRIKE_PRICE = @strike ) and ( @opt = 'ALL' or s.OPTION_TYPE = @opt )");
                objValues = new object[] { pstrExch, AllIfEmpty(pstrClientId), AllIfEmpty(pstrSecurityId), AllIfEmpty(pstrOmsId),
                    AllIfEmpty(pstrInstrument), AllIfEmpty(pstrExpiry), AllIfEmpty(pstrStrikePrice), AllIfEmpty(pstrOptionType) };
            }
            sbSql.Append(" order by o.ORD_TRD_EXCH_TRADE_NO ");
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("BulkCCC_Trades:" + pstrTable + pblnByOms + (pstrInstrument == null), sbSql.ToString(), ref objValues);
        }

        private static string AllIfEmpty(string pstrValue)
        {
            return string.IsNullOrEmpty(pstrValue) ? "ALL" : pstrValue.Trim();
        }
    }
}
