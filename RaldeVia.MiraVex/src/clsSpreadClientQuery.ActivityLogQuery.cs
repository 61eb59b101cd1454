/*
 * Builds the SQL text for the spread activity log and computes net-position totals, both as
 * members of the partial class clsSpreadClientQuery. GetActivityLogWholeQuery picks order tables
 * from Segment and, for each table, emits a SELECT for status 'T' rows and a SELECT for all other
 * statuses, joined with UNION. Before each SELECT, a GetSelectNWhereCond call refreshes statusCond
 * for that half. The filter fields otherWhereCond, secCond, bookTypeCond and lsWhrcond_exprdate
 * are shared by every half. ShowResultsNetPosition runs the net-position query into
 * _dtNetPosition, sums its buy and sell columns, and publishes the totals in the Tot members.
 */
using System;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery
    {
        /// <summary>
        /// Returns one SQL statement of spread orders for a single order type, chosen by Segment:
        /// "D" reads DRV_ORDERS, "F" reads CDX_ORDERS, "ALL" reads both, and any other value
        /// returns an empty string. Every SELECT lists the same columns in the same order so UNION
        /// can stack them, and a change to any column must be repeated in every copy.
        /// </summary>
        public string GetActivityLogWholeQuery(string buysell)
        {
            // Null becomes empty and each single quote is doubled so the value stays inside the
            // quoted literal it is pasted into; for example O'X becomes O''X.
            buysell = (buysell ?? string.Empty).Replace("'", "''");
            StringBuilder fullQueryString = new StringBuilder();
            // Segment is matched with exact, case-sensitive string equality, so "d" or " D" falls
            // through every branch and yields an empty query.
            if (Segment == "D")
            {
                // The first argument is true for this status 'T' half and false for the other half
                // below. Each call overwrites statusCond, which is appended into the column list,
                // so the call must stay just before the SELECT that uses it. whereCond is also
                // written but is not appended anywhere in this method.
                GetSelectNWhereCond(true, false, "D", out statusCond, out whereCond);
                // A client id of 'Dealer' is shown as 'PRO'; every other client id passes through
                // unchanged.
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                // Single-letter product codes become labels; any code not listed, NULL included,
                // falls to ELSE and yields an empty string rather than NULL.
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                // Option type 'XX' and a strike of exactly -0.01 or 0 are replaced by a single
                // space. These columns come from the combination row b, matched on
                // SCM_SECURITY_ID1.
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                // In the 'T' half, QTY is the trade quantity, the time column is the trade time,
                // and EXCHTRDORDERNO is the exchange trade number cast to TEXT. The other half
                // fills the same aliases from remaining quantity, order time and exchange order
                // number, which keeps the positions aligned for UNION.
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_TRD_TRADE_QTY QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_TRD_TRADE_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,cast(a.ORD_TRD_EXCH_TRADE_NO as TEXT) as EXCHTRDORDERNO , ");
                // statusCond sits between the comma before it and the comma that opens the next
                // fragment, so an empty value would leave two commas in a row and invalid SQL.
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                // ORD_Reserved equal to 7 is labelled 'Algo'; any other value, NULL included,
                // becomes 'Manual'.
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                // Four aliases in a comma join. a is the order whose columns are listed, and b is
                // its combination row. c is a second order row matched through d on
                // SCM_SECURITY_ID2, and b and d must carry the same id pair. c and d add no
                // columns; they only restrict which a rows appear, and several matching c rows
                // produce repeated rows that UNION then collapses.
                fullQueryString.Append("  FROM DRV_ORDERS a,spread_cmb_master b,DRV_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                // These shared fields are pasted straight after the join conditions with no
                // separator, so each must be empty or start with its own leading space and
                // connector.
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                // 'T' selects one half and != 'T' the other, so every non-NULL status is covered
                // exactly once.
                fullQueryString.Append(" and a.ORD_STATUS ='T' ");
                // buysell was escaped at the top of the method; nothing else is escaped here.
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");

                // UNION, not UNION ALL, drops identical rows both within and across the halves,
                // and it requires both SELECTs to have the same number of columns.
                fullQueryString.Append(" UNION ");

                // Calling again with false overwrites statusCond with the variant for this second
                // half before it is appended.
                GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                // Here QTY is ORD_QTY_REMAINING and the time alias takes ORD_ORDER_TIME.
                // EXCHTRDORDERNO is ORD_EXCH_ORDER_NO without a cast, in the same position the 'T'
                // half fills with its cast trade number.
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_QTY_REMAINING QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_ORDER_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,a.ORD_EXCH_ORDER_NO EXCHTRDORDERNO , ");
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                fullQueryString.Append("  FROM DRV_ORDERS a,spread_cmb_master b,DRV_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                // Rows with a NULL status match neither this test nor = 'T', because comparing
                // NULL yields unknown, so they appear in neither half.
                fullQueryString.Append(" and a.ORD_STATUS !='T' ");
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");
            }
            else if (Segment == "F")
            {
                // Same two halves as the D branch, with CDX_ORDERS in place of DRV_ORDERS and "F"
                // passed to GetSelectNWhereCond; spread_cmb_master is used by both segments.
                GetSelectNWhereCond(true, false, "F", out statusCond, out whereCond);
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_TRD_TRADE_QTY QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_TRD_TRADE_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,cast(a.ORD_TRD_EXCH_TRADE_NO as TEXT) as EXCHTRDORDERNO , ");
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                // Only the order table differs from the D branch, and aliases a and c must name
                // the same table.
                fullQueryString.Append("  FROM CDX_ORDERS a,spread_cmb_master b,CDX_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                fullQueryString.Append(" and a.ORD_STATUS ='T' ");
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");

                fullQueryString.Append(" UNION ");

                GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_QTY_REMAINING QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_ORDER_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,a.ORD_EXCH_ORDER_NO EXCHTRDORDERNO , ");
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                fullQueryString.Append("  FROM CDX_ORDERS a,spread_cmb_master b,CDX_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                fullQueryString.Append(" and a.ORD_STATUS !='T' ");
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");

            }
            else if (Segment == "ALL")
            {
                // ALL stacks four SELECTs in this order: the D 'T' and non-'T' halves, then the F
                // 'T' and non-'T' halves. Each is preceded by its own GetSelectNWhereCond call
                // with the matching segment code, and the shared filter fields are reused
                // unchanged in all four.
                GetSelectNWhereCond(true, false, "D", out statusCond, out whereCond);
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_TRD_TRADE_QTY QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_TRD_TRADE_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,cast(a.ORD_TRD_EXCH_TRADE_NO as TEXT) as EXCHTRDORDERNO , ");
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                fullQueryString.Append("  FROM DRV_ORDERS a,spread_cmb_master b,DRV_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                fullQueryString.Append(" and a.ORD_STATUS ='T' ");
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");

                fullQueryString.Append(" UNION ");

                GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_QTY_REMAINING QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_ORDER_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,a.ORD_EXCH_ORDER_NO EXCHTRDORDERNO , ");
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                fullQueryString.Append("  FROM DRV_ORDERS a,spread_cmb_master b,DRV_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                fullQueryString.Append(" and a.ORD_STATUS !='T' ");
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");

                // This UNION joins the DRV_ORDERS halves to the CDX_ORDERS halves; the column
                // lists of all four SELECTs must stay identical in count and order.
                fullQueryString.Append(" UNION ");

                // The segment argument switches to "F" here, so statusCond is regenerated for the
                // CDX_ORDERS halves.
                GetSelectNWhereCond(true, false, "F", out statusCond, out whereCond);
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_TRD_TRADE_QTY QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_TRD_TRADE_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,cast(a.ORD_TRD_EXCH_TRADE_NO as TEXT) as EXCHTRDORDERNO , ");
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                fullQueryString.Append("  FROM CDX_ORDERS a,spread_cmb_master b,CDX_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                fullQueryString.Append(" and a.ORD_STATUS ='T' ");
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");

                fullQueryString.Append(" UNION ");

                GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                fullQueryString.Append("select a.ORD_EXCH_ID ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                fullQueryString.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                fullQueryString.Append(" when 'C' then 'CASH'");
                fullQueryString.Append(" when 'L' then 'ML'");
                fullQueryString.Append(" when 'P' then 'PMS'");
                fullQueryString.Append(" when 'S' then 'C-SELL'");
                fullQueryString.Append(" when 'I' then 'INTRADAY'");
                fullQueryString.Append(" else '' end  ORD_PRODUCTID ,");
                fullQueryString.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID, b.SCM_INSTRUMENT_NAME1 INSTRUMENT,b.SCM_SYMBOL1 SYMBOL,CASE WHEN b.SCM_OPTION_TYPE1 = 'XX' then ' ' else b.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1 ,b.SCM_COMB_EXP SCM_COMB_EXP,CASE WHEN b.SCM_STRIKE_PRICE1 = -0.01 or b.SCM_STRIKE_PRICE1 = 0 then ' ' else b.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1,a.ORD_BTM_BOOK_TYPE ORD_BTM_BOOK_TYPE, ");
                fullQueryString.Append(" a.ORD_BTM_EMM_MKT_TYPE ORD_BTM_EMM_MKT_TYPE,a.ORD_QTY_REMAINING QTY,a.ORD_SPREAD_PRICE_DIFF PRICE,a.ORD_ORDER_TIME ORD_TRD_TRADE_TIME,a.ORD_INTERNALREFID ORD_INTERNALREFID,a.ORD_ORDER_NO ORD_ORDER_NO,a.ORD_EXCH_ORDER_NO EXCHTRDORDERNO , ");
                fullQueryString.Append(statusCond);
                fullQueryString.Append(" ,a.ORD_SETTLER ORD_SETTLER,a.ORD_SERIAL_NO ORD_SERIAL_NO,a.ORD_TRD_SERIAL_NO ORD_TRD_SERIAL_NO,a.ord_acc_code ord_acc_code,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                fullQueryString.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                fullQueryString.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                fullQueryString.Append("  FROM CDX_ORDERS a,spread_cmb_master b,CDX_ORDERS  c,spread_cmb_master d ");
                fullQueryString.Append(" WHERE b.SCM_SECURITY_ID1  = a.ORD_SEM_SMST_SECURITY_ID and d.SCM_SECURITY_ID2  = c.ORD_SEM_SMST_SECURITY_ID  ");
                fullQueryString.Append(" and b.SCM_SECURITY_ID1 = d.SCM_SECURITY_ID1 and b.SCM_SECURITY_ID2 = d.SCM_SECURITY_ID2 ");
                fullQueryString.Append(otherWhereCond);
                fullQueryString.Append(secCond);
                fullQueryString.Append(bookTypeCond);
                fullQueryString.Append(lsWhrcond_exprdate);
                fullQueryString.Append(" and a.ORD_STATUS !='T' ");
                fullQueryString.Append(" and a.ORD_ORDER_TYPE='" + buysell + "'");
            }
            // If Segment matched no branch, the builder is still empty and an empty string is
            // returned.
            return fullQueryString.ToString();

        }

        /// <summary>
        /// Sums buy and sell quantity and value over the net-position rows, then stores the totals
        /// along with net (buy minus sell) and gross (buy plus sell) figures in the Tot members.
        /// Returns true on success. Any exception is logged and false is returned, and one thrown
        /// before the totals are assigned leaves the Tot members with their earlier values.
        /// </summary>
        public bool ShowResultsNetPosition()
        {
            try
            {
                string netPosQry = "";
                // The SQL comes from GetNetPositionWholeQuery. The loop reads cells 9, 10, 13 and
                // 14 by position, so reordering that query's select list changes what is summed.
                netPosQry = GetNetPositionWholeQuery();
                // The table is emptied first so no rows from an earlier call remain when the query
                // fills it, even if the query later fails.
                _dtNetPosition.Rows.Clear();
                // _dtNetPosition is passed by reference, so the helper fills, or may replace, the
                // table that the loop reads.
                clsBALCommon.gobjSqlLiteDB.ExecuteReader(ref _dtNetPosition, "GetNetPositionWholeQuery", netPosQry);
                // The per-row holders are overwritten on every row by TryParse, which sets its out
                // value to 0 when parsing fails. A blank or non-numeric cell therefore counts as
                // zero rather than repeating the previous row's value.
                long buyQty = 0;
                double buyVal = 0;
                long sellQty = 0;
                double sellVal = 0;
                long totalBuyQty = 0;
                double TotalBuyVal = 0;
                long totalSellQty = 0;
                double TotalSellVal = 0;
                long grossQty = 0;
                double grossVal = 0;
                long netQty = 0;
                double netVal = 0;
                // An empty result skips the loop, leaving every total at 0, and the method still
                // returns true.
                for (int i=0;i<=_dtNetPosition.Rows.Count-1;i=i+1)
                {
                    // Buy quantity is at index 10 and buy value at index 9. ToString on a DBNull
                    // cell gives an empty string, which TryParse turns into 0, and the double is
                    // parsed with the current culture's number format.
                    long.TryParse(_dtNetPosition.Rows[i][10].ToString(), out buyQty);
                    double.TryParse(_dtNetPosition.Rows[i][9].ToString(), out buyVal);
                    
                    totalBuyQty += buyQty;
                    TotalBuyVal += buyVal;
                    
                    // Sell quantity is at index 13 and sell value at 14, so only on the buy side
                    // does value come before quantity.
                    long.TryParse(_dtNetPosition.Rows[i][13].ToString(), out sellQty);
                    double.TryParse(_dtNetPosition.Rows[i][14].ToString(), out sellVal);

                    totalSellQty += sellQty;
                    TotalSellVal += sellVal;
                                        
                }

                // Totals are assigned only after the whole table has been summed, so the Tot
                // members never hold a partial sum from this call.
                TotBuyQty = totalBuyQty;
                TotBuyVal = TotalBuyVal;
                TotSellQty = totalSellQty;
                TotSellVal = TotalSellVal;
				// Net is buy minus sell. With a total buy of 100 for 5000.0 and a total sell of 40
				// for 2100.0, net quantity is 60 and net value 2900.0; a larger sell side gives
				// negative values.
				netQty = totalBuyQty - totalSellQty;
				netVal = TotalBuyVal - TotalSellVal;
				
                // Gross adds both sides, so the same figures give a gross quantity of 140 and a
                // gross value of 7100.0.
                grossQty = totalBuyQty + totalSellQty;
				grossVal = TotalBuyVal + TotalSellVal;
				TotGrossQty = grossQty;
				TotGrossValue = grossVal;
				TotNetQuantity = netQty;
				TotNetValue = netVal;
				return true;
            }
            catch(Exception exp)
            {
                // The exception is logged with EnumLogFOR.LOGTWS and not rethrown, so callers
                // learn of a failure only from the false return.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, exp);
                return false;
            }
            

        }

    }
}
