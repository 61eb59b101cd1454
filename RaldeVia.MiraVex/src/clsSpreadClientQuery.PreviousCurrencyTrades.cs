/*
 * Builds the SQL text that lists earlier trades from CDX_ORDERS, joined to SECURITY_EXCH_MAP, for
 * one buy/sell side, and builds the last-update-time filter that this query appends.
 * PreviousTradeCDXQueryString chooses one of four statement shapes from count_cdx_records, Segment
 * and SpreadType. It then joins a fixed column list to condition fragments held in class fields
 * such as whereCond, otherWhereCond, secCond, bookCond, the expiry-date fragments and sortlist.
 * getTimeFormat fills lswhrconddrv_time (and lswhrcondeq_time), so it has to run before the query
 * is built for the time bound to reach the SQL. Both methods only read or append to shared fields
 * and hold no state of their own.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null is passed through as null rather than turned into an empty
        /// string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one SELECT, or a UNION of two SELECTs, as plain text. When count_cdx_records is
        /// positive, each row is kept only if it carries the highest trade serial for its order and
        /// exchange trade. When Segment or SpreadType is "ALL", two arms are built that differ only
        /// in their expiry-date fragment. The other branches build a single arm that also applies
        /// lsCondForCountQuery.
        /// </summary>
        private string PreviousTradeCDXQueryString(string buysell)
        {
            // The builder is declared outside the try so the catch can still return whatever text
            // was assembled before a failure.
            StringBuilder SQLQuery = new StringBuilder();
            try
            {
                // A positive record count selects the shapes that add the max-serial subquery.
                // Zero or a negative count selects the shapes without it, which return every
                // matching row.
                if (count_cdx_records > 0)
                {
                    // The "ALL" shape. UNION also drops rows that come out identical from both
                    // arms, so a trade that matches both expiry fragments appears once.
                    if (Segment == "ALL" || SpreadType == "ALL")
                    {
                        // The statusCond and whereCond fields are refilled through out before each
                        // arm, so every arm gets freshly computed values rather than ones left
                        // over from an earlier call.
                        GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                        // A client id of exactly 'Dealer' is shown as 'PRO', and every other id
                        // passes through unchanged.
                        SQLQuery.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        // Maps the one-letter product code to a label, and any other code gives an
                        // empty string. The label is aliased ord_productid and the raw code
                        // follows as a second column, so a reader of the result must tell the two
                        // apart by position.
                        SQLQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        SQLQuery.Append(" when 'C' then 'CASH'");
                        SQLQuery.Append(" when 'L' then 'ML'");
                        SQLQuery.Append(" when 'P' then 'PMS'");
                        SQLQuery.Append(" when 'S' then 'C-SELL'");
                        SQLQuery.Append(" when 'I' then 'INTRADAY'");
                        SQLQuery.Append(" else '' end ord_productid ,");
                        SQLQuery.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        // An option type of 'XX' is shown as a single space. A strike of 0 or
                        // -0.01 is also shown as a space, and any other strike is cast to text, so
                        // STRIKE_PRICE is always a string column.
                        SQLQuery.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        SQLQuery.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        // Builds a display order number as the integer order number, two spaces,
                        // then the exchange order number in parentheses. For example, order
                        // '00125' with exchange order 7781 gives "125  (7781)".
                        SQLQuery.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO,  cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        // statusCond is placed between two columns. The text before it ends with a
                        // comma and the text after it starts with one, so it must be one or more
                        // column expressions with no comma at either end.
                        SQLQuery.Append(statusCond);
                        SQLQuery.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        // Settlement type 0 becomes a single space and 1 to 4 become the four
                        // NRO/NRE labels. Any other value becomes an empty string.
                        SQLQuery.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        SQLQuery.Append(" when 1 then 'NRO PIS'");
                        SQLQuery.Append(" when 2 then 'NRO NON-PIS'");
                        SQLQuery.Append(" when 3 then 'NRE PIS'");
                        SQLQuery.Append(" when 4 then 'NRE NON-PIS'");
                        SQLQuery.Append(" else '' end ");
                        SQLQuery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        // The tables are joined by comma, and the WHERE clause below matches the
                        // security ids. Without that line every order would pair with every
                        // security row.
                        SQLQuery.Append("from CDX_ORDERS a, SECURITY_EXCH_MAP b ");
                        SQLQuery.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        // The side is escaped before quoting. A null buysell concatenates as
                        // nothing, which gives the literal '' and matches only an empty indicator.
                        SQLQuery.Append("and a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                        // Keeps the row only when its serial equals the largest serial for the
                        // same order number and exchange trade number. For instance, if serials 1,
                        // 2 and 3 exist for one trade, only serial 3 is returned.
                        SQLQuery.Append("AND ORD_TRD_SERIAL_NO =  ");
                        SQLQuery.Append("(select max(ORD_TRD_SERIAL_NO) from CDX_ORDERS  c ");
                        SQLQuery.Append("where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                        // The condition fragments are appended back to back with no separator.
                        // Each one must therefore bring its own leading space and connecting
                        // keyword, or be empty.
                        SQLQuery.Append(whereCond);
                        SQLQuery.Append(otherWhereCond);
                        // The first arm uses lsWhrcond_exprdate, and the second arm below uses
                        // lsWhrcond_exprdate2. This is the only condition that differs between the
                        // two arms of this UNION.
                        SQLQuery.Append(lsWhrcond_exprdate);
                        SQLQuery.Append(secCond);
                        SQLQuery.Append(lswhrconddrv_time);
                        SQLQuery.Append(bookCond);
                        // UNION pairs columns by position and takes result names from the first
                        // arm. Both arms must therefore keep the same column count and order, and
                        // an alias changed in only the second arm does not rename anything.
                        SQLQuery.Append(" UNION ");

                        // Recomputed so the second arm does not depend on what the first call left
                        // in statusCond and whereCond.
                        GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                        SQLQuery.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        SQLQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        SQLQuery.Append(" when 'C' then 'CASH'");
                        SQLQuery.Append(" when 'L' then 'ML'");
                        SQLQuery.Append(" when 'P' then 'PMS'");
                        SQLQuery.Append(" when 'S' then 'C-SELL'");
                        SQLQuery.Append(" when 'I' then 'INTRADAY'");
                        SQLQuery.Append(" else '' end ord_productid ,");
                        SQLQuery.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        SQLQuery.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        SQLQuery.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        SQLQuery.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO,   cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        SQLQuery.Append(statusCond);
                        SQLQuery.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        SQLQuery.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        SQLQuery.Append(" when 1 then 'NRO PIS'");
                        SQLQuery.Append(" when 2 then 'NRO NON-PIS'");
                        SQLQuery.Append(" when 3 then 'NRE PIS'");
                        SQLQuery.Append(" when 4 then 'NRE NON-PIS'");
                        SQLQuery.Append(" else '' end ");
                        SQLQuery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        SQLQuery.Append("from CDX_ORDERS a, SECURITY_EXCH_MAP b ");
                        SQLQuery.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        SQLQuery.Append("and a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                        SQLQuery.Append("AND ORD_TRD_SERIAL_NO =  ");
                        SQLQuery.Append("(select max(ORD_TRD_SERIAL_NO) from CDX_ORDERS  c ");
                        SQLQuery.Append("where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                        SQLQuery.Append(whereCond);
                        SQLQuery.Append(otherWhereCond);
                        // The second expiry fragment; everything else in this arm repeats the
                        // first.
                        SQLQuery.Append(lsWhrcond_exprdate2);
                        SQLQuery.Append(secCond);
                        SQLQuery.Append(lswhrconddrv_time);
                        SQLQuery.Append(bookCond);
                        // Placed after the second arm, ORDER BY sorts the whole UNION result.
                        // Inside this branch Segment != "ALL" means SpreadType was the "ALL"
                        // value, so a segment-wide request stays unsorted. Pending-trade mode also
                        // skips sorting.
                        if (Segment != "ALL" && !clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                        {
                            SQLQuery.Append(" order by " + sortlist);
                        }                     
                    }
                    else
                    {
                        // Single-arm shape used when a specific segment and spread type are
                        // chosen. It uses lsWhrcond_exprdate1 and adds lsCondForCountQuery after
                        // the general conditions.
                        GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                        SQLQuery.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER,");
                        SQLQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        SQLQuery.Append(" when 'C' then 'CASH'");
                        SQLQuery.Append(" when 'L' then 'ML'");
                        SQLQuery.Append(" when 'P' then 'PMS'");
                        SQLQuery.Append(" when 'S' then 'C-SELL'");
                        SQLQuery.Append(" when 'I' then 'INTRADAY'");
                        SQLQuery.Append(" else '' end ord_productid ,");
                        SQLQuery.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        SQLQuery.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        SQLQuery.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        SQLQuery.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        SQLQuery.Append(statusCond);
                        SQLQuery.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        SQLQuery.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        SQLQuery.Append(" when 1 then 'NRO PIS'");
                        SQLQuery.Append(" when 2 then 'NRO NON-PIS'");
                        SQLQuery.Append(" when 3 then 'NRE PIS'");
                        SQLQuery.Append(" when 4 then 'NRE NON-PIS'");
                        SQLQuery.Append(" else '' end ");
                        SQLQuery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        SQLQuery.Append("from CDX_ORDERS a, SECURITY_EXCH_MAP b ");
                        SQLQuery.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        SQLQuery.Append("and a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                        SQLQuery.Append("AND ORD_TRD_SERIAL_NO =  ");
                        SQLQuery.Append("(select max(ORD_TRD_SERIAL_NO) from CDX_ORDERS  c ");
                        SQLQuery.Append("where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                        SQLQuery.Append(whereCond);
                        SQLQuery.Append(otherWhereCond);
                        SQLQuery.Append(lsCondForCountQuery);
                        SQLQuery.Append(lsWhrcond_exprdate1);
                        SQLQuery.Append(secCond);
                        SQLQuery.Append(lswhrconddrv_time);
                        SQLQuery.Append(bookCond);
                        // In this branch Segment can never be "ALL", because the outer test would
                        // have taken the other path. Only the pending-trades flag decides whether
                        // sortlist is applied.
                        if (Segment != "ALL" && !clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                        {
                            SQLQuery.Append(" order by " + sortlist);
                        }
                    }
                }
                else
                {
                    // Shapes used when the record count is not positive. They have the same
                    // columns and joins but no max-serial subquery, so every serial of a trade
                    // that passes the filters is listed.
                    if (Segment == "ALL" || SpreadType == "ALL")
                    {
                        GetSelectNWhereCond(false, false,"F", out statusCond, out whereCond);
                        SQLQuery.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        SQLQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        SQLQuery.Append(" when 'C' then 'CASH'");
                        SQLQuery.Append(" when 'L' then 'ML'");
                        SQLQuery.Append(" when 'P' then 'PMS'");
                        SQLQuery.Append(" when 'S' then 'C-SELL'");
                        SQLQuery.Append(" when 'I' then 'INTRADAY'");
                        SQLQuery.Append(" else '' end ord_productid ,");
                        SQLQuery.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        SQLQuery.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        SQLQuery.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        SQLQuery.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        SQLQuery.Append(statusCond);
                        SQLQuery.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        SQLQuery.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        SQLQuery.Append(" when 1 then 'NRO PIS'");
                        SQLQuery.Append(" when 2 then 'NRO NON-PIS'");
                        SQLQuery.Append(" when 3 then 'NRE PIS'");
                        SQLQuery.Append(" when 4 then 'NRE NON-PIS'");
                        SQLQuery.Append(" else '' end ");
                        SQLQuery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        SQLQuery.Append("from CDX_ORDERS a, SECURITY_EXCH_MAP b ");
                        SQLQuery.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        // Unlike the counted shapes, the general conditions come directly after
                        // the side test, because no serial subquery sits between them.
                        SQLQuery.Append("and a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                        SQLQuery.Append(whereCond);
                        SQLQuery.Append(otherWhereCond);
                        // These arms use the CDX-specific expiry fragments, lsCDXWhrcond_exprdate
                        // here and lsCDXWhrcond_exprdate2 in the second arm, not the ones used
                        // when records were counted.
                        SQLQuery.Append(lsCDXWhrcond_exprdate);
                        SQLQuery.Append(secCond);
                        SQLQuery.Append(lswhrconddrv_time);
                        SQLQuery.Append(bookCond);
                        SQLQuery.Append(" UNION ");
                        GetSelectNWhereCond(false,false ,"F", out statusCond, out whereCond);
                        // The client-id expression here is written without the a. prefix, and it
                        // still resolves to the orders table when SECURITY_EXCH_MAP has no column
                        // of that name.
                        SQLQuery.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER ORD_SETTLER,");
                        SQLQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        SQLQuery.Append(" when 'C' then 'CASH'");
                        SQLQuery.Append(" when 'L' then 'ML'");
                        SQLQuery.Append(" when 'P' then 'PMS'");
                        SQLQuery.Append(" when 'S' then 'C-SELL'");
                        SQLQuery.Append(" when 'I' then 'INTRADAY'");
                        SQLQuery.Append(" else '' end ord_productid ,");
                        SQLQuery.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        SQLQuery.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        SQLQuery.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        SQLQuery.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        SQLQuery.Append(statusCond);
                        SQLQuery.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        SQLQuery.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        SQLQuery.Append(" when 1 then 'NRO PIS'");
                        SQLQuery.Append(" when 2 then 'NRO NON-PIS'");
                        SQLQuery.Append(" when 3 then 'NRE PIS'");
                        SQLQuery.Append(" when 4 then 'NRE NON-PIS'");
                        SQLQuery.Append(" else '' end ");
                        SQLQuery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        SQLQuery.Append("from CDX_ORDERS a, SECURITY_EXCH_MAP b ");
                        SQLQuery.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        SQLQuery.Append("and a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                        SQLQuery.Append(whereCond);
                        SQLQuery.Append(otherWhereCond);
                        SQLQuery.Append(lsCDXWhrcond_exprdate2);
                        SQLQuery.Append(secCond);
                        SQLQuery.Append(lswhrconddrv_time);
                        SQLQuery.Append(bookCond);
                        // Same sorting rule as the counted "ALL" shape: sorted only when
                        // SpreadType rather than Segment was "ALL", and not in pending-trade mode.
                        if (Segment != "ALL" && !clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                        {
                            SQLQuery.Append(" order by " + sortlist);
                        }
                    }
                    else
                    {
                        // Single-arm shape with no records counted. It uses lsWhrcond_exprdate1
                        // like the counted single arm, not a CDX-specific fragment.
                        GetSelectNWhereCond(false ,false, "F", out statusCond, out whereCond);
                        SQLQuery.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        SQLQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        SQLQuery.Append(" when 'C' then 'CASH'");
                        SQLQuery.Append(" when 'L' then 'ML'");
                        SQLQuery.Append(" when 'P' then 'PMS'");
                        SQLQuery.Append(" when 'S' then 'C-SELL'");
                        SQLQuery.Append(" when 'I' then 'INTRADAY'");
                        SQLQuery.Append(" else '' end ord_productid ,");
                        SQLQuery.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        SQLQuery.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        SQLQuery.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        SQLQuery.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        SQLQuery.Append(statusCond);
                        SQLQuery.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        SQLQuery.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        SQLQuery.Append(" when 1 then 'NRO PIS'");
                        SQLQuery.Append(" when 2 then 'NRO NON-PIS'");
                        SQLQuery.Append(" when 3 then 'NRE PIS'");
                        SQLQuery.Append(" when 4 then 'NRE NON-PIS'");
                        SQLQuery.Append(" else '' end ");
                        SQLQuery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        SQLQuery.Append("from CDX_ORDERS a, SECURITY_EXCH_MAP b ");
                        SQLQuery.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        SQLQuery.Append("and a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                        SQLQuery.Append(whereCond);
                        // Here lsCondForCountQuery is appended before otherWhereCond, the opposite
                        // of the counted single arm. Because fragments are only concatenated, the
                        // resulting text differs even when the filters are the same.
                        SQLQuery.Append(lsCondForCountQuery);
                        SQLQuery.Append(otherWhereCond);
                        SQLQuery.Append(lsWhrcond_exprdate1);
                        SQLQuery.Append(secCond);
                        SQLQuery.Append(lswhrconddrv_time);
                        SQLQuery.Append(bookCond);
                        // The Segment test is left out here. Segment is never "ALL" in this
                        // branch, so the outcome matches the other single-arm shape.
                        if (!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                        {
                            SQLQuery.Append(" order by " + sortlist);
                        }
                    }
                }
                // The caller receives the SQL as plain text. Nothing here runs it or checks that
                // it parses.
                return SQLQuery.ToString();
            }
            catch (Exception e)
            {
                // Failures are logged under the LOGTWS category and then swallowed. The caller
                // gets whatever the builder held at that moment, which can be an empty or partial
                // statement.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, e);
                return SQLQuery.ToString();
            }
        }

        /// <summary>
        /// Turns the FromTime/ToTime strings into Unix-time bounds on a.LAST_UPDT_TIME and appends
        /// the same bound to two condition builders. A time of "00.00.00" means that side is
        /// unbounded. It only appends and never clears, so calling it twice repeats the condition.
        /// </summary>
        private void getTimeFormat()
        {
            // An empty FromTime adds no condition, so nothing is converted. Otherwise both times
            // are converted before the bound checks, so this conversion runs even when the
            // bound turns out to be unset.
            if (FromTime == "")
            {
                return;
            }
            // Convert.ToDateTime throws when the text cannot be parsed. Nothing here catches that,
            // so a bad time string ends this method and the exception reaches the caller before
            // any condition is appended.
            long strTime = clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(FromTime));
            long endTime = clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ToTime));

            // Example: FromTime "09:15:00" with ToTime "00.00.00" takes the second case and
            // appends " and a.LAST_UPDT_TIME >= " followed by the Unix value of 09:15. If both
            // times are "00.00.00", none of the three cases matches and nothing is added.
            if (FromTime != "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrcondeq_time.Append(" and a.LAST_UPDT_TIME between " + strTime.ToString() + " and " + endTime.ToString());
            }
            else if (FromTime != "00.00.00" && ToTime == "00.00.00" && FromTime != "")
            {
                lswhrcondeq_time.Append(" and a.LAST_UPDT_TIME >= " + strTime.ToString());
            }
            else if (FromTime == "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrcondeq_time.Append(" and a.LAST_UPDT_TIME <= " + endTime.ToString());
            }

            // lswhrconddrv_time receives exactly the same condition. It is the builder that
            // PreviousTradeCDXQueryString appends to every arm, so the time bound reaches the
            // query only through this copy.
            if (FromTime != "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrconddrv_time.Append(" and a.LAST_UPDT_TIME between " + strTime.ToString() + " and " + endTime.ToString());
            }
            else if (FromTime != "00.00.00" && ToTime == "00.00.00" && FromTime != "")
            {
                lswhrconddrv_time.Append(" and a.LAST_UPDT_TIME >= " + strTime.ToString());
            }
            else if (FromTime == "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrconddrv_time.Append(" and a.LAST_UPDT_TIME <= " + endTime.ToString());
            }
        }
    }
}
