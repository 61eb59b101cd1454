/*
 * Builds SQL text that lists buy or sell orders and trades from three order tables: ORDERS, and
 * DRV_ORDERS and CDX_ORDERS, each of the last two joined to SECURITY_EXCH_MAP for instrument
 * details. Each builder unions two SELECTs. The first covers rows whose ORD_STATUS is not 'T' and
 * shows remaining quantity, order price and order time. The second covers status 'T' rows and
 * shows traded quantity, price and time. Before each SELECT a builder calls GetSelectNWhereCond,
 * which overwrites the shared statusCond and whereCond fields; it then appends those fields plus
 * otherWhereCond, secCond and lAlgoWhereCond, which must already hold their filters.
 */
using System;
using System.Text; 
using System.Data.SqlClient;
using System.Security.AccessControl;
using System.Security.Principal;
using RaldeVia.DrataVex.BcastLib;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {         
        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal; for
        /// example a'b is written as 'a''b', and the quote cannot end the literal early. Null comes
        /// back as null, and C# string concatenation treats it as empty text, so the predicate is
        /// then written with an empty literal.
        /// </summary>
        static string EscapeQuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the equity activity query over ORDERS for one buy/sell indicator. The first
        /// SELECT lists non-'T' rows with remaining quantity, order price, order time and exchange
        /// order number. The second lists 'T' rows with trade quantity, price, time and exchange
        /// trade number under the same aliases, so a caller reads both kinds of row through one
        /// column set.
        /// </summary>
        string ActivityLogEqQuery(string buysell)
        {
            StringBuilder strQuery = new StringBuilder();
            // Must run before statusCond is appended below. With false as its first argument it
            // fills statusCond and whereCond for the order branch. The later call with true
            // overwrites both fields for the trade branch, so reordering the calls would put the
            // trade-branch text into this SELECT.
            GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);
            // Rows whose client id is 'Dealer' are shown as 'PRO'; every other client id passes
            // through unchanged.
            strQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
            // Single-letter product codes become display names. Any code not listed, null
            // included, becomes an empty string rather than null: 'I' gives 'INTRADAY' and 'Z'
            // gives ''.
            strQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            strQuery.Append(" when 'C' then 'CASH'");
            strQuery.Append(" when 'L' then 'ML'");
            strQuery.Append(" when 'P' then 'PMS'");
            strQuery.Append(" when 'S' then 'C-SELL'");
            strQuery.Append(" when 'E' then 'E-MARGIN'");
            strQuery.Append(" when 'T' then 'ENCASH'");
            strQuery.Append(" when 'V' then 'COVER'");
            strQuery.Append(" when 'F' then 'SIP'");
            strQuery.Append(" when 'I' then 'INTRADAY'");
            strQuery.Append(" else '' end  ORD_PRODUCTID ,");
            // With no instrument join here, INSTRUMENT is the constant 'EQUITY', SYMBOL repeats
            // the security id, and option type, expiry and strike are single-space strings. These
            // placeholders keep the column count and order equal to the trade branch below.
            // ORD_BTM_BOOK_TYPE comes before ORD_BTM_EMM_MKT_TYPE here, while the derivative and
            // CDX builders list them the other way round.
            strQuery.Append(" ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
            // Order-branch values: ORD_QTY_REMAINING, ORD_ORDER_PRICE and ORD_ORDER_TIME fill the
            // QTY, PRICE and DATETIME aliases, and the exchange order number fills EXCHTRDORDERNO.
            strQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_QTY_REMAINING QTY,ORD_ORDER_PRICE PRICE,ORD_ORDER_TIME DATETIME ,ORD_InternalRefId,ORD_ORDER_NO,ORD_EXCH_ORDER_NO EXCHTRDORDERNO, ");
            // statusCond is select-list text supplied by GetSelectNWhereCond and placed between
            // EXCHTRDORDERNO and ORD_SETTLER. It must therefore form complete column expressions
            // with no trailing comma.
            strQuery.Append(statusCond + " ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code, ");
            // Settlement types 1 to 4 map to the NRO/NRE PIS labels. Type 0, any other number and
            // null all become an empty string.
            strQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            strQuery.Append(" when 1 then 'NRO PIS'");
            strQuery.Append(" when 2 then 'NRO NON-PIS'");
            strQuery.Append(" when 3 then 'NRE PIS'");
            strQuery.Append(" when 4 then 'NRE NON-PIS'");
            strQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
            // ORD_Reserved 7 shows 'Algo' and 8 shows 'SOR'; every other value, null included,
            // shows 'Manual'.
            strQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            strQuery.Append(" when 8 then 'SOR'");
            // MULTIPLIER_FACTOR is the constant string '1' in both equity branches, while the
            // derivative and CDX builders read a MULTIPLIER_FACTOR column.
            strQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
            strQuery.Append(", ORD_LEG2_PRICE");
            strQuery.Append(", ORD_TRAIL_PRICE");
            strQuery.Append(", ORD_TRAIL_AMOUNT");
            strQuery.Append(", ORD_BOOK_PROFIT");
            // Advanced order type 4 is 'Cover' and 3 is 'Bracket'. Types 1 and 2 split on
            // ORD_BOOK_PROFIT: type 1 with book profit 0 gives 'Trail SL Lmt', and with 25 gives
            // 'TSL Lmt with Book Profit'. A null book profit does not equal 0, so it also takes
            // the 'with Book Profit' label. Any other type, null included, gives 'NA'.
            strQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            strQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            strQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            strQuery.Append(" when 3 then 'Bracket'");
            strQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
            strQuery.Append(", ORD_TRL_ORD_REFID");
            // 'Y' always passes through. 'N' passes through only when ORD_AT_ORDER_TYPE is 4 or 0,
            // and anything else becomes 'NA'. For example, flag 'N' with type 1 shows 'NA', and
            // with type 0 shows 'N'.
            strQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            strQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            strQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            // ORD_AUCTION_NO is read from ORDERS here; the derivative and CDX builders put a
            // constant 0 in this position.
            strQuery.Append(" ,ORD_AUCTION_NO ");
            // The indicator is quoted only after EscapeQuoteLiteral. The four fragments appended
            // next follow it with no separator, so each must be empty or start with a space and
            // its own 'and' clause.
            strQuery.Append("  FROM ORDERS a WHERE ORD_BUY_SELL_IND ='" + EscapeQuoteLiteral(buysell) + "' ");
            strQuery.Append(whereCond);
            strQuery.Append(otherWhereCond);
            strQuery.Append(secCond);
            strQuery.Append(lAlgoWhereCond); 

            // This branch takes every row not in status 'T', and the second branch takes exactly
            // the 'T' rows, so a row lands in one branch. Rows with a null ORD_STATUS satisfy
            // neither <> 'T' nor = 'T' and appear in neither.
            strQuery.Append(" and a.ORD_STATUS <>'T' ");
            // Keeps transaction code 2073 rows only at serial number 1, drops code 2222 entirely
            // and passes all other codes. For example, code 2073 rows with serials 1, 2 and 3
            // yield only serial 1. A null ord_trans_Code makes both parts unknown, so that row is
            // dropped too.
            strQuery.Append(" and ((a.ord_trans_Code = 2073 and a.ORD_SERIAL_NO = 1) OR (a.ord_trans_Code not in (2073,2222))) ");
            
            // UNION, unlike UNION ALL, folds rows that are identical in every selected column. It
            // also matches columns by position, so both SELECTs must keep the same number, order
            // and compatible types of columns.
            strQuery.Append(" UNION ");

            // Switches statusCond and whereCond to their trade-branch text (first argument true);
            // both fields still hold these values after the method returns.
            GetSelectNWhereCond(true, false, "E", out statusCond, out whereCond);
            strQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
            strQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            strQuery.Append(" when 'C' then 'CASH'");
            strQuery.Append(" when 'L' then 'ML'");
            strQuery.Append(" when 'P' then 'PMS'");
            strQuery.Append(" when 'S' then 'C-SELL'");
            strQuery.Append(" when 'E' then 'E-MARGIN'");
            strQuery.Append(" when 'T' then 'ENCASH'");
            strQuery.Append(" when 'V' then 'COVER'");
            strQuery.Append(" when 'F' then 'SIP'");
            strQuery.Append(" when 'I' then 'INTRADAY'");
            strQuery.Append(" else '' end  ORD_PRODUCTID ,");
            strQuery.Append(" ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
            // Trade-branch values go into the same aliases: ORD_TRADE_QTY, ORD_TRADE_PRICE,
            // ORD_TRADE_TIME and the exchange trade number. The derivative and CDX builders read
            // ORD_TRD_TRADE_* columns here instead.
            strQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_TRADE_QTY QTY,ORD_TRADE_PRICE PRICE,ORD_TRADE_TIME DATETIME,ORD_InternalRefId,ORD_ORDER_NO,ORD_TRD_EXCH_TRADE_NO EXCHTRDORDERNO, ");
            strQuery.Append(statusCond + " ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code, ");
            strQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            strQuery.Append(" when 1 then 'NRO PIS'");
            strQuery.Append(" when 2 then 'NRO NON-PIS'");
            strQuery.Append(" when 3 then 'NRE PIS'");
            strQuery.Append(" when 4 then 'NRE NON-PIS'");
            strQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
            strQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            strQuery.Append(" when 8 then 'SOR'");
            strQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
            strQuery.Append(", ORD_LEG2_PRICE");
            strQuery.Append(", ORD_TRAIL_PRICE");
            strQuery.Append(", ORD_TRAIL_AMOUNT");
            strQuery.Append(", ORD_BOOK_PROFIT");
            strQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            strQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            strQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            strQuery.Append(" when 3 then 'Bracket'");
            strQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
            strQuery.Append(", ORD_TRL_ORD_REFID");
            strQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            strQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            strQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            strQuery.Append(" ,ORD_AUCTION_NO ");
            strQuery.Append("  FROM ORDERS a WHERE ORD_BUY_SELL_IND ='" + EscapeQuoteLiteral(buysell) + "' ");
            strQuery.Append(whereCond);
            strQuery.Append(otherWhereCond);
            strQuery.Append(secCond);
            strQuery.Append(lAlgoWhereCond); 
            // Only 'T' rows, and without the transaction-code filter the first branch applies.
            strQuery.Append(" and a.ORD_STATUS ='T' ");

            // No ORDER BY is added, so the row order of the union is not fixed by this text.
            return strQuery.ToString();
        }

        /// <summary>
        /// Builds the derivative activity query over DRV_ORDERS. It uses the same two-branch union
        /// as the equity builder, but limits both branches to ORD_ORDER_TYPE '1L' and takes
        /// instrument columns from SECURITY_EXCH_MAP.
        /// </summary>
        string ActivityLogDerQuery(string buysell)
        {
            StringBuilder strQuery = new StringBuilder();
            // The same ordering rule as the equity builder applies: this call with false and "D"
            // must come before the statusCond append, and the later call with true overwrites both
            // fields.
            GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
            strQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
            strQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            strQuery.Append(" when 'C' then 'CASH'");
            strQuery.Append(" when 'L' then 'ML'");
            strQuery.Append(" when 'P' then 'PMS'");
            strQuery.Append(" when 'S' then 'C-SELL'");
            strQuery.Append(" when 'E' then 'E-MARGIN'");
            strQuery.Append(" when 'T' then 'ENCASH'");
            strQuery.Append(" when 'V' then 'COVER'");
            strQuery.Append(" when 'F' then 'SIP'");
            strQuery.Append(" when 'I' then 'INTRADAY'");
            strQuery.Append(" else '' end  ORD_PRODUCTID ,");
            // Instrument columns come from the joined map row. An option type of 'XX' is shown as
            // a single space. A strike of 0 or -0.01 is also shown as a single space, and any
            // other strike is cast to nvarchar, so STRIKE_PRICE is text in both branches.
            strQuery.Append(" ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as  OPTION_TYPE,b.EXPIRY_DATE EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
            // ORD_BTM_EMM_MKT_TYPE comes before ORD_BTM_BOOK_TYPE here. The trade branch below
            // keeps this same order because UNION matches columns by position.
            strQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_QTY_REMAINING QTY,ORD_ORDER_PRICE PRICE,ORD_ORDER_TIME DATETIME,");
            strQuery.Append(" ORD_INTERNALREFID,ORD_ORDER_NO,ORD_EXCH_ORDER_NO EXCHTRDORDERNO, ");
            strQuery.Append(statusCond + " ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code,");
            strQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            strQuery.Append(" when 1 then 'NRO PIS'");
            strQuery.Append(" when 2 then 'NRO NON-PIS'");
            strQuery.Append(" when 3 then 'NRE PIS'");
            strQuery.Append(" when 4 then 'NRE NON-PIS'");
            strQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
            strQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            strQuery.Append(" when 8 then 'SOR'");
            // MULTIPLIER_FACTOR is read as a column here, not the equity builder's constant '1'.
            strQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
            strQuery.Append(", ORD_LEG2_PRICE");
            strQuery.Append(", ORD_TRAIL_PRICE");
            strQuery.Append(", ORD_TRAIL_AMOUNT");
            strQuery.Append(", ORD_BOOK_PROFIT");
            strQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            strQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            strQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            strQuery.Append(" when 3 then 'Bracket'");
            strQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
            strQuery.Append(", ORD_TRL_ORD_REFID");
            strQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            strQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            strQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            // A constant 0 fills the ORD_AUCTION_NO position in both derivative branches.
            strQuery.Append(" ,0 as ORD_AUCTION_NO ");
            // The comma join with its match in WHERE acts as an inner join, so an order whose
            // security id has no SECURITY_EXCH_MAP row is left out. Several map rows for one id
            // would repeat the order once per map row, and UNION then folds only exact duplicates.
            strQuery.Append(" FROM DRV_ORDERS a,SECURITY_EXCH_MAP b");
            strQuery.Append(" WHERE b.SEM_SMST_SECURITY_ID  = a.ORD_SEM_SMST_SECURITY_ID AND ORD_BUY_SELL_IND ='" + EscapeQuoteLiteral(buysell) + "' ");
            strQuery.Append(whereCond);
            strQuery.Append(otherWhereCond);
            strQuery.Append(secCond);
            strQuery.Append(lAlgoWhereCond); 
            // The order branch keeps non-'T' rows of order type '1L' only; 'T' rows of that type
            // come from the branch below.
            strQuery.Append(" and a.ORD_STATUS !='T' and ORD_ORDER_TYPE='1L'");

            strQuery.Append(" UNION ");

            // Overwrites statusCond and whereCond with trade-branch text for "D"; they keep these
            // values after the method returns.
            GetSelectNWhereCond(true, false, "D", out statusCond, out whereCond);
            strQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
            strQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            strQuery.Append(" when 'C' then 'CASH'");
            strQuery.Append(" when 'L' then 'ML'");
            strQuery.Append(" when 'P' then 'PMS'");
            strQuery.Append(" when 'S' then 'C-SELL'");
            strQuery.Append(" when 'E' then 'E-MARGIN'");
            strQuery.Append(" when 'T' then 'ENCASH'");
            strQuery.Append(" when 'V' then 'COVER'");
            strQuery.Append(" when 'F' then 'SIP'");
            strQuery.Append(" when 'I' then 'INTRADAY'");
            strQuery.Append(" else '' end  ORD_PRODUCTID ,");
            strQuery.Append(" ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.EXPIRY_DATE EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE,");
            // Trade values come from ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE and ORD_TRD_TRADE_TIME
            // under the same QTY, PRICE and DATETIME aliases as the order branch.
            strQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_TRD_TRADE_QTY QTY,ORD_TRD_TRADE_PRICE PRICE,ORD_TRD_TRADE_TIME DATETIME,");
            strQuery.Append(" ORD_INTERNALREFID,ORD_ORDER_NO,ORD_TRD_EXCH_TRADE_NO EXCHTRDORDERNO, ");
            strQuery.Append(statusCond + " ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code,");
            strQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            strQuery.Append(" when 1 then 'NRO PIS'");
            strQuery.Append(" when 2 then 'NRO NON-PIS'");
            strQuery.Append(" when 3 then 'NRE PIS'");
            strQuery.Append(" when 4 then 'NRE NON-PIS'");
            strQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
            strQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            strQuery.Append(" when 8 then 'SOR'");
            strQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
            strQuery.Append(", ORD_LEG2_PRICE");
            strQuery.Append(", ORD_TRAIL_PRICE");
            strQuery.Append(", ORD_TRAIL_AMOUNT");
            strQuery.Append(", ORD_BOOK_PROFIT");
            strQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            strQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            strQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            strQuery.Append(" when 3 then 'Bracket'");
            strQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
            strQuery.Append(", ORD_TRL_ORD_REFID");
            strQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            strQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            strQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            strQuery.Append(" ,0 as ORD_AUCTION_NO ");
            strQuery.Append(" FROM DRV_ORDERS a,SECURITY_EXCH_MAP b");
            strQuery.Append(" WHERE b.SEM_SMST_SECURITY_ID  = a.ORD_SEM_SMST_SECURITY_ID AND ORD_BUY_SELL_IND ='" + EscapeQuoteLiteral(buysell) + "' ");
            strQuery.Append(whereCond);
            strQuery.Append(otherWhereCond);
            strQuery.Append(secCond);
            strQuery.Append(lAlgoWhereCond); 
            // The same '1L' limit as the order branch, so both halves cover the same order type.
            strQuery.Append(" and a.ORD_STATUS='T' and ORD_ORDER_TYPE='1L'");

            return strQuery.ToString();
        }

        /// <summary>
        /// Builds the CDX_ORDERS activity query. Apart from the table name and the "F" code passed
        /// to GetSelectNWhereCond, its text matches the derivative builder, so a column added to
        /// one and not the other makes their result sets differ.
        /// </summary>
        string ActivityLogCdxQuery(string buysell)
        {
            StringBuilder strQuery = new StringBuilder();
            // Order-branch conditions for code "F"; this call must run before statusCond is
            // appended below.
            GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
            strQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
            strQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            strQuery.Append(" when 'C' then 'CASH'");
            strQuery.Append(" when 'L' then 'ML'");
            strQuery.Append(" when 'P' then 'PMS'");
            strQuery.Append(" when 'S' then 'C-SELL'");
            strQuery.Append(" when 'E' then 'E-MARGIN'");
            strQuery.Append(" when 'T' then 'ENCASH'");
            strQuery.Append(" when 'V' then 'COVER'");
            strQuery.Append(" when 'F' then 'SIP'");
            strQuery.Append(" when 'I' then 'INTRADAY'");
            strQuery.Append(" else '' end  ORD_PRODUCTID ,");
            // As in the derivative builder, an option type of 'XX' and a strike of 0 or -0.01
            // become single spaces, and other strikes become nvarchar text.
            strQuery.Append(" ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as  OPTION_TYPE,b.EXPIRY_DATE EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
            strQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_QTY_REMAINING QTY,ORD_ORDER_PRICE PRICE,ORD_ORDER_TIME DATETIME,");
            strQuery.Append(" ORD_INTERNALREFID,ORD_ORDER_NO,ORD_EXCH_ORDER_NO EXCHTRDORDERNO, ");
            strQuery.Append(statusCond + " ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code,");
            strQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            strQuery.Append(" when 1 then 'NRO PIS'");
            strQuery.Append(" when 2 then 'NRO NON-PIS'");
            strQuery.Append(" when 3 then 'NRE PIS'");
            strQuery.Append(" when 4 then 'NRE NON-PIS'");
            strQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
            strQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            strQuery.Append(" when 8 then 'SOR'");
            strQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
            strQuery.Append(", ORD_LEG2_PRICE");
            strQuery.Append(", ORD_TRAIL_PRICE");
            strQuery.Append(", ORD_TRAIL_AMOUNT");
            strQuery.Append(", ORD_BOOK_PROFIT");
            strQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            strQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            strQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            strQuery.Append(" when 3 then 'Bracket'");
            strQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
            strQuery.Append(", ORD_TRL_ORD_REFID");
            strQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            strQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            strQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            strQuery.Append(" ,0 as ORD_AUCTION_NO ");
            // An inner join to SECURITY_EXCH_MAP, as in the derivative builder: CDX orders with no
            // map row for their security id are left out.
            strQuery.Append(" FROM CDX_ORDERS a,SECURITY_EXCH_MAP b");
            strQuery.Append(" WHERE b.SEM_SMST_SECURITY_ID  = a.ORD_SEM_SMST_SECURITY_ID AND ORD_BUY_SELL_IND ='" + EscapeQuoteLiteral(buysell) + "' ");
            strQuery.Append(whereCond);
            strQuery.Append(otherWhereCond);
            strQuery.Append(secCond);
            strQuery.Append(lAlgoWhereCond); 
            // Non-'T' rows of order type '1L'. Rows with a null status fall into neither branch.
            strQuery.Append(" and a.ORD_STATUS !='T' and ORD_ORDER_TYPE='1L'");

            strQuery.Append(" UNION ");

            // Overwrites statusCond and whereCond with trade-branch text for "F" before the second
            // SELECT uses them.
            GetSelectNWhereCond(true, false, "F", out statusCond, out whereCond);
            strQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
            strQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            strQuery.Append(" when 'C' then 'CASH'");
            strQuery.Append(" when 'L' then 'ML'");
            strQuery.Append(" when 'P' then 'PMS'");
            strQuery.Append(" when 'S' then 'C-SELL'");
            strQuery.Append(" when 'E' then 'E-MARGIN'");
            strQuery.Append(" when 'T' then 'ENCASH'");
            strQuery.Append(" when 'V' then 'COVER'");
            strQuery.Append(" when 'F' then 'SIP'");
            strQuery.Append(" when 'I' then 'INTRADAY'");
            strQuery.Append(" else '' end  ORD_PRODUCTID ,");
            strQuery.Append(" ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.EXPIRY_DATE EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
            // Trade quantity, price, time and exchange trade number fill the same aliases the
            // order branch used for its order values.
            strQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_TRD_TRADE_QTY QTY,ORD_TRD_TRADE_PRICE PRICE,ORD_TRD_TRADE_TIME DATETIME,");
            strQuery.Append(" ORD_INTERNALREFID,ORD_ORDER_NO,ORD_TRD_EXCH_TRADE_NO EXCHTRDORDERNO, ");
            strQuery.Append(statusCond + " ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code,");
            strQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            strQuery.Append(" when 1 then 'NRO PIS'");
            strQuery.Append(" when 2 then 'NRO NON-PIS'");
            strQuery.Append(" when 3 then 'NRE PIS'");
            strQuery.Append(" when 4 then 'NRE NON-PIS'");
            strQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
            strQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            strQuery.Append(" when 8 then 'SOR'");
            strQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
            strQuery.Append(", ORD_LEG2_PRICE");
            strQuery.Append(", ORD_TRAIL_PRICE");
            strQuery.Append(", ORD_TRAIL_AMOUNT");
            strQuery.Append(", ORD_BOOK_PROFIT");
            strQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            strQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            strQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            strQuery.Append(" when 3 then 'Bracket'");
            strQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
            strQuery.Append(", ORD_TRL_ORD_REFID");
            strQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            strQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            strQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            strQuery.Append(" ,0 as ORD_AUCTION_NO ");
            strQuery.Append(" FROM CDX_ORDERS a,SECURITY_EXCH_MAP b");
            strQuery.Append(" WHERE b.SEM_SMST_SECURITY_ID  = a.ORD_SEM_SMST_SECURITY_ID AND ORD_BUY_SELL_IND ='" + EscapeQuoteLiteral(buysell) + "' ");
            strQuery.Append(whereCond);
            strQuery.Append(otherWhereCond);
            strQuery.Append(secCond);
            strQuery.Append(lAlgoWhereCond); 
            strQuery.Append(" and a.ORD_STATUS='T' and ORD_ORDER_TYPE='1L'");

            // Returns the finished union text only; nothing here opens a connection or runs it.
            return strQuery.ToString();
        }
    }
}
