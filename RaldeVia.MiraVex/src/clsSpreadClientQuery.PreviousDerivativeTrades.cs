/*
 * Builds the SQL text that lists derivative trades for one buy/sell side, by joining DRV_ORDERS
 * rows to SECURITY_EXCH_MAP and turning coded columns into display labels. The result depends on
 * two inputs read from the class: whether count_drv_records is positive, and whether Segment or
 * SpreadType is "ALL". Those give four query shapes: a UNION of two SELECTs or a single SELECT,
 * each with or without a filter that keeps only the latest serial row per order and trade. The
 * WHERE and ORDER BY fragments (whereCond, otherWhereCond, secCond, bookCond, sortlist and others)
 * are instance fields set elsewhere and pasted in as raw text. statusCond and whereCond are
 * refreshed by GetSelectNWhereCond before each SELECT.
 */
using System;
using System.Linq;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery
    {
        /// <summary>
        /// Returns the finished query text and does not run it. The four branches share the same
        /// column list, so a column added in one SELECT must be added in the same position in the
        /// other SELECTs of that branch. The UNION branches need this to keep matching column
        /// counts. Fragment fields are read at call time, so they must already be set when this
        /// runs.
        /// </summary>
        private string PreviousTradeDrvQueryString(string buysell)
        {
            // Declared outside the try so the catch block can still return whatever text had been
            // built before a failure.
            StringBuilder strqueryFinal = new StringBuilder();
            try
            {
                // Doubles each single quote so the value stays inside the quoted SQL literal it is
                // pasted into; for example O'X becomes O''X. A null stays null and, when
                // concatenated, adds nothing, which leaves the literal as ''.
                buysell = buysell == null ? null : buysell.Replace("'", "''");
                // A positive count selects the branches that add the latest-serial subquery. Zero
                // or a negative count selects the plain branches, which return every serial row.
                if (count_drv_records > 0)
                {
                    // When either Segment or SpreadType is "ALL", two SELECTs are joined by UNION,
                    // and they differ only in the expiry-date fragment. Otherwise a single SELECT
                    // is built.
                    if (this.Segment == "ALL" || this.SpreadType == "ALL")
                    {
                        // Fills statusCond and whereCond through out parameters, overwriting the
                        // values from any earlier call. It runs before each SELECT, always with
                        // the same false, false, "D" arguments.
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                        // The client id 'Dealer' is shown as 'PRO', and any other id passes
                        // through unchanged.
                        strqueryFinal.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        // Decodes the one-letter product code into a label; for example 'M' gives
                        // MARGIN and 'I' gives INTRADAY. Any code not listed gives an empty
                        // string.
                        strqueryFinal.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        strqueryFinal.Append(" when 'C' then 'CASH'");
                        strqueryFinal.Append(" when 'L' then 'ML'");
                        strqueryFinal.Append(" when 'P' then 'PMS'");
                        strqueryFinal.Append(" when 'S' then 'C-SELL'");
                        strqueryFinal.Append(" when 'I' then 'INTRADAY'");
                        strqueryFinal.Append(" else '' end ord_productid ,");
                        // The raw ord_productid is selected again right after the decoded one, so
                        // the row carries both the label and the code under that name.
                        strqueryFinal.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        // Hides placeholder values: OPTION_TYPE 'XX' shows as a single space, and
                        // a strike of -0.01 or 0 shows as a space. Any other strike, such as
                        // 150.5, is cast to nvarchar so the column stays text in every row.
                        strqueryFinal.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        strqueryFinal.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        // Uses || concatenation to build a combined display id. Order number 1052
                        // with exchange order number E77 gives "1052  (E77)", with two spaces
                        // before the parenthesis.
                        strqueryFinal.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO,  cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        // statusCond is inserted as a piece of the column list between
                        // ORD_ORDER_NO and the columns that follow. It must therefore be a column
                        // expression with no trailing comma, because the next fragment begins with
                        // a comma.
                        strqueryFinal.Append(statusCond);
                        // ORD_CA_CLIENT_TYPE is always a single space in this query, and
                        // LAST_UPDT_TIME is selected without a table alias.
                        strqueryFinal.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        // Maps the numeric settlement type to a label, for example 3 gives NRE PIS
                        // and 0 gives a single space. Values outside 0 to 4 give an empty string.
                        strqueryFinal.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        strqueryFinal.Append(" when 1 then 'NRO PIS'");
                        strqueryFinal.Append(" when 2 then 'NRO NON-PIS'");
                        strqueryFinal.Append(" when 3 then 'NRE PIS'");
                        strqueryFinal.Append(" when 4 then 'NRE NON-PIS'");
                        strqueryFinal.Append(" else '' end ");
                        strqueryFinal.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        // This is an inner join expressed through the WHERE equality on the next
                        // line, so orders with no matching security row drop out.
                        strqueryFinal.Append("from DRV_ORDERS a, SECURITY_EXCH_MAP b ");
                        strqueryFinal.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        // Restricts rows to the escaped buy/sell indicator from the caller.
                        strqueryFinal.Append("and a.ORD_BUY_SELL_IND = '" + buysell + "'");
                        // Keeps only the row with the highest ORD_TRD_SERIAL_NO for each pair of
                        // order number and exchange trade number. If order 500 and trade T1 have
                        // serials 1, 2 and 3, only serial 3 is returned.
                        strqueryFinal.Append("AND ORD_TRD_SERIAL_NO =  ");
                        strqueryFinal.Append("(select max(ORD_TRD_SERIAL_NO) from DRV_ORDERS  c ");
                        strqueryFinal.Append("where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                        // The WHERE fragments are appended verbatim in this order, so each one
                        // must bring its own leading connector and spacing to join onto the clause
                        // before it.
                        strqueryFinal.Append(whereCond);
                        strqueryFinal.Append(otherWhereCond);
                        // The first half of the UNION uses lsWhrcond_exprdate, while the second
                        // half uses lsWhrcond_exprdate2 at the same position.
                        strqueryFinal.Append(lsWhrcond_exprdate);
                        strqueryFinal.Append(secCond);
                        strqueryFinal.Append(lswhrconddrv_time);
                        strqueryFinal.Append(bookCond);
                        strqueryFinal.Append(bookTypeCond);
                        // UNION merges both halves and drops rows that are identical in every
                        // column. A trade matched by both expiry fragments therefore appears once.
                        strqueryFinal.Append(" UNION ");
                        // statusCond and whereCond are fetched again for the second SELECT, with
                        // the same arguments as the first call.
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                        // In a UNION, the result column names come from the first SELECT. The
                        // aliases in this half only need to match the first half in column count
                        // and position.
                        strqueryFinal.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        strqueryFinal.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        strqueryFinal.Append(" when 'C' then 'CASH'");
                        strqueryFinal.Append(" when 'L' then 'ML'");
                        strqueryFinal.Append(" when 'P' then 'PMS'");
                        strqueryFinal.Append(" when 'S' then 'C-SELL'");
                        strqueryFinal.Append(" when 'I' then 'INTRADAY'");
                        strqueryFinal.Append(" else '' end ord_productid ,");
                        strqueryFinal.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        strqueryFinal.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        strqueryFinal.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        strqueryFinal.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO,   cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        strqueryFinal.Append(statusCond);
                        strqueryFinal.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        strqueryFinal.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        strqueryFinal.Append(" when 1 then 'NRO PIS'");
                        strqueryFinal.Append(" when 2 then 'NRO NON-PIS'");
                        strqueryFinal.Append(" when 3 then 'NRE PIS'");
                        strqueryFinal.Append(" when 4 then 'NRE NON-PIS'");
                        strqueryFinal.Append(" else '' end ");
                        strqueryFinal.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        strqueryFinal.Append("from DRV_ORDERS a, SECURITY_EXCH_MAP b ");
                        strqueryFinal.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        strqueryFinal.Append("and a.ORD_BUY_SELL_IND = '" + buysell + "'");
                        strqueryFinal.Append("AND ORD_TRD_SERIAL_NO =  ");
                        strqueryFinal.Append("(select max(ORD_TRD_SERIAL_NO) from DRV_ORDERS  c ");
                        strqueryFinal.Append("where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                        strqueryFinal.Append(whereCond);
                        strqueryFinal.Append(otherWhereCond);
                        // This expiry fragment is the only filter that differs from the first
                        // half.
                        strqueryFinal.Append(lsWhrcond_exprdate2);
                        strqueryFinal.Append(secCond);
                        strqueryFinal.Append(lswhrconddrv_time);
                        strqueryFinal.Append(bookCond);
                        strqueryFinal.Append(bookTypeCond);
                        // In the UNION branch, ORDER BY is added only when Segment is not "ALL",
                        // which means this branch was reached through SpreadType "ALL", and only
                        // when the pending-trades flag is false. Placed after the last SELECT,
                        // ORDER BY sorts the whole UNION result.
                        if (this.Segment != "ALL" && clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == false)
                            strqueryFinal.Append(" order by " + sortlist);
                    }
                    else
                    {
                        // Single-SELECT branch for a specific Segment and SpreadType, still
                        // limited to the latest serial row per order and trade.
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                        strqueryFinal.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER,");
                        strqueryFinal.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        strqueryFinal.Append(" when 'C' then 'CASH'");
                        strqueryFinal.Append(" when 'L' then 'ML'");
                        strqueryFinal.Append(" when 'P' then 'PMS'");
                        strqueryFinal.Append(" when 'S' then 'C-SELL'");
                        strqueryFinal.Append(" when 'I' then 'INTRADAY'");
                        strqueryFinal.Append(" else '' end ord_productid ,");
                        strqueryFinal.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        strqueryFinal.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        strqueryFinal.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        strqueryFinal.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        strqueryFinal.Append(statusCond);
                        strqueryFinal.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        strqueryFinal.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        strqueryFinal.Append(" when 1 then 'NRO PIS'");
                        strqueryFinal.Append(" when 2 then 'NRO NON-PIS'");
                        strqueryFinal.Append(" when 3 then 'NRE PIS'");
                        strqueryFinal.Append(" when 4 then 'NRE NON-PIS'");
                        strqueryFinal.Append(" else '' end ");
                        strqueryFinal.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        // This is the only shape that adds ORD_ALGO_FLAG. ORD_Reserved 7 gives
                        // 'Algo', and any other value, including null, gives 'Manual'.
                        strqueryFinal.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                        strqueryFinal.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                        strqueryFinal.Append("from DRV_ORDERS a, SECURITY_EXCH_MAP b ");
                        strqueryFinal.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        strqueryFinal.Append("and a.ORD_BUY_SELL_IND = '" + buysell + "'");
                        strqueryFinal.Append("AND ORD_TRD_SERIAL_NO =  ");
                        strqueryFinal.Append("(select max(ORD_TRD_SERIAL_NO) from DRV_ORDERS  c ");
                        strqueryFinal.Append("where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                        strqueryFinal.Append(whereCond);
                        strqueryFinal.Append(otherWhereCond);
                        // lsCondForCountQuery and lsWhrcond_exprdate1 are used only by the
                        // single-SELECT shapes, in place of the two expiry fragments used by the
                        // UNION.
                        strqueryFinal.Append(lsCondForCountQuery);
                        strqueryFinal.Append(lsWhrcond_exprdate1);
                        strqueryFinal.Append(secCond);
                        strqueryFinal.Append(lswhrconddrv_time);
                        strqueryFinal.Append(bookCond);
                        strqueryFinal.Append(bookTypeCond);
                        // Sorting by sortlist is skipped whenever the global pending-trades flag
                        // is true.
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == false)
                            strqueryFinal.Append(" order by " + sortlist);
                    }
                }
                else
                {
                    // Same two shapes as above but without the latest-serial subquery, so every
                    // serial row of a trade that passes the filters is returned.
                    if (this.Segment == "ALL" || this.SpreadType == "ALL")
                    {
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                        strqueryFinal.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        strqueryFinal.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        strqueryFinal.Append(" when 'C' then 'CASH'");
                        strqueryFinal.Append(" when 'L' then 'ML'");
                        strqueryFinal.Append(" when 'P' then 'PMS'");
                        strqueryFinal.Append(" when 'S' then 'C-SELL'");
                        strqueryFinal.Append(" when 'I' then 'INTRADAY'");
                        strqueryFinal.Append(" else '' end ord_productid ,");
                        strqueryFinal.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        strqueryFinal.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        strqueryFinal.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        strqueryFinal.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        strqueryFinal.Append(statusCond);
                        strqueryFinal.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        strqueryFinal.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        strqueryFinal.Append(" when 1 then 'NRO PIS'");
                        strqueryFinal.Append(" when 2 then 'NRO NON-PIS'");
                        strqueryFinal.Append(" when 3 then 'NRE PIS'");
                        strqueryFinal.Append(" when 4 then 'NRE NON-PIS'");
                        strqueryFinal.Append(" else '' end ");
                        strqueryFinal.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        strqueryFinal.Append("from DRV_ORDERS a, SECURITY_EXCH_MAP b ");
                        strqueryFinal.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        // No max-serial restriction follows here. Rows for the same order and
                        // trade with different serial numbers all come back as separate rows.
                        strqueryFinal.Append("and a.ORD_BUY_SELL_IND = '" + buysell + "'");
                        strqueryFinal.Append(whereCond);
                        strqueryFinal.Append(otherWhereCond);
                        strqueryFinal.Append(lsWhrcond_exprdate);
                        strqueryFinal.Append(secCond);
                        strqueryFinal.Append(lswhrconddrv_time);
                        strqueryFinal.Append(bookCond);
                        strqueryFinal.Append(bookTypeCond);
                        strqueryFinal.Append(" UNION ");
                        // statusCond and whereCond are refreshed again before the second half of
                        // this UNION.
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                        // ORD_CLIENT_ID is referenced without the a. alias in this SELECT only.
                        // The database resolves it by name across both joined tables.
                        strqueryFinal.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER ORD_SETTLER,");
                        strqueryFinal.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        strqueryFinal.Append(" when 'C' then 'CASH'");
                        strqueryFinal.Append(" when 'L' then 'ML'");
                        strqueryFinal.Append(" when 'P' then 'PMS'");
                        strqueryFinal.Append(" when 'S' then 'C-SELL'");
                        strqueryFinal.Append(" when 'I' then 'INTRADAY'");
                        strqueryFinal.Append(" else '' end ord_productid ,");
                        strqueryFinal.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        strqueryFinal.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        strqueryFinal.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        strqueryFinal.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        strqueryFinal.Append(statusCond);
                        strqueryFinal.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        strqueryFinal.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        strqueryFinal.Append(" when 1 then 'NRO PIS'");
                        strqueryFinal.Append(" when 2 then 'NRO NON-PIS'");
                        strqueryFinal.Append(" when 3 then 'NRE PIS'");
                        strqueryFinal.Append(" when 4 then 'NRE NON-PIS'");
                        strqueryFinal.Append(" else '' end ");
                        strqueryFinal.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        strqueryFinal.Append("from DRV_ORDERS a, SECURITY_EXCH_MAP b ");
                        strqueryFinal.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        strqueryFinal.Append("and a.ORD_BUY_SELL_IND = '" + buysell + "'");
                        strqueryFinal.Append(whereCond);
                        strqueryFinal.Append(otherWhereCond);
                        // The second half again swaps in lsWhrcond_exprdate2 for the expiry
                        // filter.
                        strqueryFinal.Append(lsWhrcond_exprdate2);
                        strqueryFinal.Append(secCond);
                        strqueryFinal.Append(lswhrconddrv_time);
                        strqueryFinal.Append(bookCond);
                        strqueryFinal.Append(bookTypeCond);
                        // Same ORDER BY rule as the other UNION branch: it is added only when
                        // Segment is not "ALL" and the pending-trades flag is false.
                        if (this.Segment != "ALL" && clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == false)
                            strqueryFinal.Append(" order by " + sortlist);
                    }
                    else
                    {
                        // Single SELECT without the latest-serial subquery and without the
                        // ORD_ALGO_FLAG column.
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                        strqueryFinal.Append("SELECT a.ORD_EXCH_ID as ORD_EXCH_ID, case when a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END ORD_CLIENT_ID,a.ORD_SETTLER as ORD_SETTLER,");
                        strqueryFinal.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                        strqueryFinal.Append(" when 'C' then 'CASH'");
                        strqueryFinal.Append(" when 'L' then 'ML'");
                        strqueryFinal.Append(" when 'P' then 'PMS'");
                        strqueryFinal.Append(" when 'S' then 'C-SELL'");
                        strqueryFinal.Append(" when 'I' then 'INTRADAY'");
                        strqueryFinal.Append(" else '' end ord_productid ,");
                        strqueryFinal.Append(" ord_productid, a.ORD_SEM_SMST_SECURITY_ID as ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME as INSTRUMENT,");
                        strqueryFinal.Append(" b.SYMBOL as SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE as EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                        strqueryFinal.Append(" a.ORD_BTM_EMM_MKT_TYPE as ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE as ORD_BTM_BOOK_TYPE, a.ORD_TRD_TRADE_QTY as ORD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE as ORD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME as ORD_TRADE_TIME,a.ORD_GIVE_UP_FLG as ORD_GIVE_UP_FLG,");
                        strqueryFinal.Append(" a.ORD_INTERNALREFID as ORD_INTERNALREFID, a.ORD_TRD_EXCH_TRADE_NO as ORD_TRD_EXCH_TRADE_NO, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,a.ORD_ORDER_NO as ORD_ORDER_NO,");
                        strqueryFinal.Append(statusCond);
                        strqueryFinal.Append(" ,a.ORD_OPEN_CLOSE as TRD_OPEN_CLOSE,a.ORD_COVER_UNCOVER as TRD_COVER_UNCOVER,a.ORD_TRD_SERIAL_NO as ORD_SERIAL_NO,a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO, a.ORD_ACC_CODE as ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,LAST_UPDT_TIME ");
                        strqueryFinal.Append(" ,CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                        strqueryFinal.Append(" when 1 then 'NRO PIS'");
                        strqueryFinal.Append(" when 2 then 'NRO NON-PIS'");
                        strqueryFinal.Append(" when 3 then 'NRE PIS'");
                        strqueryFinal.Append(" when 4 then 'NRE NON-PIS'");
                        strqueryFinal.Append(" else '' end ");
                        strqueryFinal.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");
                        strqueryFinal.Append("from DRV_ORDERS a, SECURITY_EXCH_MAP b ");
                        strqueryFinal.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
                        strqueryFinal.Append("and a.ORD_BUY_SELL_IND = '" + buysell + "'");
                        strqueryFinal.Append(whereCond);
                        strqueryFinal.Append(otherWhereCond);
                        // Adds the count-query condition and the single-SELECT expiry fragment, in
                        // the same order as the branch with a positive count.
                        strqueryFinal.Append(lsCondForCountQuery);
                        strqueryFinal.Append(lsWhrcond_exprdate1);
                        strqueryFinal.Append(secCond);
                        strqueryFinal.Append(lswhrconddrv_time);
                        strqueryFinal.Append(bookCond);
                        strqueryFinal.Append(bookTypeCond);
                        // The pending-trades flag alone decides whether this shape is sorted.
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == false)
                            strqueryFinal.Append(" order by " + sortlist);
                    }
                }
                // Returns the completed text. The query is executed elsewhere.
                return strqueryFinal.ToString();
            }
            catch (Exception ex)
            {
                // Any exception while building the text, such as from GetSelectNWhereCond, is
                // logged under the LOGTWS category instead of propagating.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                // After a failure, the caller receives the partial text built so far, possibly an
                // empty string, with no signal that it is incomplete.
                return strqueryFinal.ToString();
            }
        }
    }
}
