/*
 * Builds one SQL SELECT string listing a single side's orders for the bulk modify/cancel grid,
 * chosen by the class-level Segment value. Each segment branch first calls GetSelectNWhereCond
 * with a segment letter, which fills the shared statusCond and whereCond fields. It then appends a
 * fixed column list, the class's other filter fragments (otherWhereCond, secCond, bookTypeCond)
 * and an ORDER BY from sortlist or sortlistSell. The global Queries setting picks either the full
 * order tables with fully filled orders, or the pending tables with orders that still have
 * quantity left. "ALL" joins the four segment selects with UNION and sorts the combined result
 * once.
 */
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using System;
using System.Text;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Returns the query text for one side, where buysell is compared with "B" to pick the buy
        /// sort list and otherwise the sell sort list. If Segment is none of "E", "D", "G", "F" or
        /// "ALL" (the comparisons are case-sensitive), no branch runs and an empty string is
        /// returned, so callers get no query rather than an exception. Each branch needs the
        /// fragment fields (rmks, otherWhereCond, secCond, bookTypeCond, sortlist, sortlistSell) to
        /// be set before the call. Their text is pasted in as it stands.
        /// </summary>
        public string GetOrderBulkModCan(string buysell)
        {
            // All branches append to this single builder, and the "ALL" branch keeps appending
            // through its UNION parts, so order of appends is the order of the final SQL text.
            System.Text.StringBuilder buildQuery = new System.Text.StringBuilder();
            // Doubling each apostrophe keeps the side value inside its quoted SQL literal, for
            // example B'X becomes B''X. A null buysell stays null here, and C# string
            // concatenation then writes nothing, so the filter becomes ord_buy_sell_ind ='' and
            // matches only rows with an empty side value.
            string buySellValue = buysell == null ? null : buysell.Replace("'", "''");
            // Equity branch: reads the equity order tables, which have no option or expiry
            // columns, so those output columns are filled with blanks to keep the same column
            // layout as the other segments.
            if (Segment == "E")
            {
                // Must run before statusCond and whereCond are appended below, because it
                // overwrites both shared fields for segment "E". Reusing values left from an
                // earlier call for another segment would mix that segment's conditions into this
                // query.
                GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);

                // A client id of 'Dealer' is shown as 'PRO'; every other client id passes through
                // unchanged.
                buildQuery.Append("select ORD_BOB_BASKET_TYPE,ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                // Maps the single-letter product code to its display label, for example 'I'
                // becomes 'INTRADAY'. Any code not listed falls to the else and shows as an empty
                // string rather than NULL.
                buildQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                // Quantities and prices are returned raw; only codes, flags and the order number
                // column below are reshaped for display.
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                // Equity rows have no separate instrument or symbol data here, so INSTRUMENT is
                // the constant 'EQUITY' and SYMBOL repeats the security id. OPTION_TYPE,
                // EXPIRY_DATE and STRIKE_PRICE are single spaces so this select keeps the same
                // columns as the derivative selects.
                buildQuery.Append(" ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
                // rmks is placed between two commas in the column list, so it must be exactly one
                // column expression with no leading or trailing comma.
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                // Builds a display column from the order number cast to integer, two spaces and
                // the exchange order number in parentheses. For example, order number 00045 with
                // exchange number 7788 gives 45  (7788); the integer cast drops leading zeros. The
                // raw ORD_ORDER_NO is still returned next to it.
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                // statusCond is a column expression in the select list, not a WHERE filter, and it
                // must fit between ORD_ORDER_NO and the comma that follows.
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,ORD_SERIAL_NO, ");
                // Equity orders return blanks for open/close and cover/uncover, where the other
                // segments read real columns, so all branches give the same number of columns.
                buildQuery.Append(" ORD_QTY_DISC,' '  ORD_OPEN_CLOSE, ' '  ORD_COVER_UNCOVER, ORD_MKT_FLG,a.ord_acc_code  ORD_ACC_CODE,  ");
                // Settlement type 0 and any value outside 1 to 4 show as an empty string; 1 to 4
                // map to the four fixed labels.
                buildQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME");
                // ORD_Reserved value 7 shows as 'Algo' and 8 as 'SOR'; every other value, NULL
                // included, shows as 'Manual'.
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                // Equity rows get a constant multiplier of '1' as text, rather than a value read
                // from the order row.
                buildQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                // Turns the advanced order type number into a label. Types 1 and 2 also look at
                // ORD_BOOK_PROFIT: a zero book profit gives the plain trailing label and any other
                // value gives the 'with Book Profit' label. For example, type 2 with book profit 5
                // gives 'TSL Mkt with Book Profit'.
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                // In this equity-only branch an unknown or zero advanced order type shows as an
                // empty string, while the derivative branches and the equity part of "ALL" show
                // 'NA'.
                buildQuery.Append(" else '' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                // 'Y' is always kept. 'N' is kept only when the advanced order type is 4 or 0, so
                // 'N' on a bracket order (type 3) shows 'NA'. Any other flag value, NULL included,
                // also shows 'NA'.
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // The equity tables carry a real auction number; the other segment selects return
                // the constant 0 in this position.
                buildQuery.Append(" ,ORD_AUCTION_NO ");
                // TRADED reads the full order table and, below, keeps only fully filled rows. Any
                // other Queries value reads the pending table and keeps only rows with quantity
                // still open.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // The side filter is the first WHERE condition, so every fragment appended
                    // after it must start with its own connecting word such as and, or be empty.
                    buildQuery.Append(" from orders a  where ord_buy_sell_ind ='" + buySellValue + "' ");
                }
                else
                {
                    buildQuery.Append(" from pending_orders a  where ord_buy_sell_ind ='" + buySellValue + "' ");
                }
                // otherWhereCond, secCond, whereCond and bookTypeCond are appended back to back
                // with no separator added, so each needs a leading space and connective of its
                // own.
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                // The same Queries check is made a second time to add the matching quantity filter
                // for the table chosen above.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // Remaining quantity 0 keeps only orders with nothing left to fill, for
                    // example 100 ordered and 0 remaining.
                    buildQuery.Append(" and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    buildQuery.Append(" and a.ord_qty_remaining <> 0 ");
                }
                // whereCond was set by the GetSelectNWhereCond call at the start of this branch
                // for segment "E".
                buildQuery.Append(whereCond);
                // bookTypeCond is the last filter before the sort, so it must not add its own
                // ORDER BY.
                buildQuery.Append(bookTypeCond);
                // Only the exact value "B" uses the buy sort list; "S", lowercase "b", null or
                // anything else uses sortlistSell.
                if (buysell == "B")
                {
                    // sortlist is appended as it stands after ORDER BY, so it must be a non-empty
                    // list of columns that exist in this select.
                    buildQuery.Append(" order by " + sortlist);
                }
                else
                {
                    // sortlistSell follows the same rule as sortlist and must also name columns of
                    // this select.
                    buildQuery.Append(" order by " + sortlistSell);
                }

            }
            else if (Segment == "D")
            {
                // Derivative branch: fills statusCond and whereCond for segment "D" before they
                // are used below.
                GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                // Exchange id and client id are read through the a alias; the output columns and
                // their order match the equity branch.
                buildQuery.Append(" select ORD_BOB_BASKET_TYPE,a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                buildQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                // INSTRUMENT is read from the row here instead of the equity constant.
                buildQuery.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // An option type of 'XX' shows as a blank. A strike price of 0 or -0.01 shows as a
                // blank, and any other strike is cast to text, so a strike of 250 shows as its
                // text form, not as a number.
                buildQuery.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE  ,EXPIRY_DATE, CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,  ORD_ORDER_NO, ");
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                // Derivative rows return their real open/close and cover/uncover values where the
                // equity branch returns blanks.
                buildQuery.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                buildQuery.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME");
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                buildQuery.Append(" else 'Manual' END ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                // Derivative segments show 'NA' for an unknown or zero advanced order type.
                buildQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // Derivative tables return the constant 0 as auction number so the column stays
                // aligned with the equity select.
                buildQuery.Append(" ,0 as ORD_AUCTION_NO ");
                // TRADED reads drv_orders and any other setting reads pending_drv_orders; the
                // WHERE keyword is written here and the conditions follow on the next line.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    buildQuery.Append(" from drv_orders a where ");
                }
                else
                {
                    buildQuery.Append(" from pending_drv_orders a where ");
                }
                // The escaped side value is the first condition after WHERE, as in the equity
                // branch.
                buildQuery.Append(" a.ord_buy_sell_ind ='" + buySellValue + "' ");
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // Derivative rows are also limited to order type '1L', on top of the
                    // filled-quantity filter used for TRADED.
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    // The pending variant keeps the '1L' limit and keeps only rows with quantity
                    // still remaining.
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }
                buildQuery.Append(whereCond);
                buildQuery.Append(bookTypeCond);
                // The sort choice follows the same "B" rule as the equity branch.
                if (buysell == "B")
                {
                    buildQuery.Append(" order by " + sortlist);
                }
                else
                {
                    buildQuery.Append(" order by " + sortlistSell);
                }

            }
            else if (Segment == "G")
            {
                // Third segment branch: same column layout as the derivative branch, with
                // statusCond and whereCond filled for segment "G".
                GetSelectNWhereCond(false, false, "G", out statusCond, out whereCond);
                // The column list from here to the auction number matches the derivative branch
                // column for column, so a change in one should be made in the other.
                buildQuery.Append(" select ORD_BOB_BASKET_TYPE,a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                buildQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                buildQuery.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                buildQuery.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE  ,EXPIRY_DATE, CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,  ORD_ORDER_NO, ");
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                buildQuery.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                buildQuery.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME");
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                buildQuery.Append(" else 'Manual' END ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                buildQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                buildQuery.Append(" ,0 as ORD_AUCTION_NO ");
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // TRADED reads cmd_orders and any other setting reads pending_cmd_orders.
                    buildQuery.Append(" from cmd_orders a where ");
                }
                else
                {
                    buildQuery.Append(" from pending_cmd_orders a where ");
                }
                // Side filter first, then the shared fragments, in the same order as the other
                // branches.
                buildQuery.Append(" a.ord_buy_sell_ind ='" + buySellValue + "' ");
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // This segment also keeps only order type '1L', with the same quantity rule as
                    // the derivative branch.
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }
                buildQuery.Append(whereCond);
                buildQuery.Append(bookTypeCond);
                // Sorting again depends only on whether buysell equals "B".
                if (buysell == "B")
                {
                    buildQuery.Append(" order by " + sortlist);
                }
                else
                {
                    buildQuery.Append(" order by " + sortlistSell);
                }

            }
            else if (Segment == "F")
            {
                // Fourth segment branch: fills statusCond and whereCond for segment "F", and its
                // FROM clause joins the order table with SECURITY_EXCH_MAP.
                GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                buildQuery.Append(" select ORD_BOB_BASKET_TYPE,a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                buildQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                buildQuery.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // SYMBOL, OPTION_TYPE, EXPIRY_DATE and STRIKE_PRICE are prefixed with a so they
                // are read from the order table alias, not the joined b table. The blanking rules
                // for 'XX' and a strike of 0 or -0.01 are the same as in the derivative branch.
                buildQuery.Append(" a.SYMBOL SYMBOL,CASE WHEN a.OPTION_TYPE = 'XX' then ' ' else a.OPTION_TYPE END as  OPTION_TYPE  ,a.EXPIRY_DATE, CASE WHEN  a.STRIKE_PRICE = -0.01 or a.STRIKE_PRICE = 0 then ' ' else  cast(a.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,  ORD_ORDER_NO, ");
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                buildQuery.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                buildQuery.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME");
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                // This segment returns the MULTIPLIER_FACTOR column from the query's tables
                // instead of the constant '1' used by the other segments.
                buildQuery.Append(" else 'Manual' END ORD_ALGO_FLAG,MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                buildQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                buildQuery.Append(" ,0 as ORD_AUCTION_NO ");

                // TRADED reads cdx_orders and any other setting reads pending_cdx_orders, each
                // listed with SECURITY_EXCH_MAP as a comma join.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    buildQuery.Append(" from cdx_orders a,SECURITY_EXCH_MAP b where ");
                }
                else
                {
                    buildQuery.Append(" from pending_cdx_orders a,SECURITY_EXCH_MAP b where ");
                }
                // The join condition sits in the WHERE clause next to the side filter. Dropping it
                // would pair every order row with every map row.
                buildQuery.Append(" a.ord_buy_sell_ind ='" + buySellValue + "' and a.ord_sem_smst_security_id = b.SEM_SMST_SECURITY_ID ");
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // Same '1L' order type and quantity rule as the derivative branch.
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }
                buildQuery.Append(whereCond);
                buildQuery.Append(bookTypeCond);
                // Sort list choice matches the other branches.
                if (buysell == "B")
                {
                    buildQuery.Append(" order by " + sortlist);
                }
                else
                {
                    buildQuery.Append(" order by " + sortlistSell);
                }
            }
            else if (Segment == "ALL")
            {
                // "ALL" builds four selects in a row and joins them with UNION. The select list
                // must keep the same number and order of columns in all four parts, or the
                // database rejects the UNION. This first part calls GetSelectNWhereCond for "E"
                // right before the equity select uses statusCond and whereCond.
                GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);

                // Equity part of the union; it matches the equity branch above except for the
                // advanced order type label.
                buildQuery.Append("select ORD_BOB_BASKET_TYPE,ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                buildQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                // The blank option, expiry and strike columns keep this part lined up with the
                // three derivative-style parts that follow.
                buildQuery.Append(" ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,  ORD_ORDER_NO, ");
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,ORD_SERIAL_NO, ");
                buildQuery.Append(" ORD_QTY_DISC,' '  ORD_OPEN_CLOSE, ' '  ORD_COVER_UNCOVER, ORD_MKT_FLG,a.ord_acc_code  ORD_ACC_CODE,  ");
                buildQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME ");
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                buildQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                // Unlike the equity-only branch, this equity part shows 'NA' for an unknown
                // advanced order type, matching the other union parts.
                buildQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // The real auction number is kept here, while the later union parts return 0 in
                // this position.
                buildQuery.Append(" ,ORD_AUCTION_NO ");
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // TRADED and pending use the same tables and side filter as the equity branch.
                    buildQuery.Append(" from orders a  where ord_buy_sell_ind ='" + buySellValue + "' ");
                }
                else
                {
                    buildQuery.Append(" from pending_orders a  where ord_buy_sell_ind ='" + buySellValue + "' ");
                }
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    buildQuery.Append(" and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    buildQuery.Append(" and a.ord_qty_remaining <> 0 ");
                }
                buildQuery.Append(whereCond);
                buildQuery.Append(bookTypeCond);
                // UNION merges the parts and also drops rows that are identical across all
                // columns. No ORDER BY comes before it, because a single sort is added only after
                // the last part.
                buildQuery.Append(" UNION ");
                // Overwrites statusCond and whereCond with the "D" values. It has to come after
                // the equity part has used the "E" values and before the derivative text below.
                GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                // Derivative part of the union, the same as the derivative branch up to the
                // missing ORDER BY.
                buildQuery.Append(" select ORD_BOB_BASKET_TYPE,a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                buildQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                buildQuery.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // The same 'XX' and zero or -0.01 strike blanking as the derivative branch.
                buildQuery.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE  ,EXPIRY_DATE, CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO , ORD_ORDER_NO, ");
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                buildQuery.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                buildQuery.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME ");
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                buildQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                buildQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // The constant 0 auction number keeps this union part aligned with the equity
                // part's real auction number column.
                buildQuery.Append(" ,0 as ORD_AUCTION_NO ");
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // drv_orders or pending_drv_orders, picked by the same Queries setting as
                    // every other part, so all parts read either full or pending tables together.
                    buildQuery.Append(" from drv_orders a where ");
                }
                else
                {
                    buildQuery.Append(" from pending_drv_orders a where ");
                }
                // Each union part repeats the side filter and the shared fragments, so the
                // fragments must be valid for every segment's table.
                buildQuery.Append(" a.ord_buy_sell_ind ='" + buySellValue + "' ");
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }
                buildQuery.Append(whereCond);
                buildQuery.Append(bookTypeCond);
                // Second UNION, joining the next segment's rows.
                buildQuery.Append(" UNION ");
                // Switches statusCond and whereCond to the "G" values just before the next select
                // uses them.
                GetSelectNWhereCond(false, false, "G", out statusCond, out whereCond);
                // Same column list as the "G" branch, in the same position order as the other
                // union parts.
                buildQuery.Append(" select ORD_BOB_BASKET_TYPE,a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                buildQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                buildQuery.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                buildQuery.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE  ,EXPIRY_DATE, CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO , ORD_ORDER_NO, ");
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                buildQuery.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                buildQuery.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME ");
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                buildQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                buildQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                buildQuery.Append(" ,0 as ORD_AUCTION_NO ");
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    buildQuery.Append(" from cmd_orders a where ");
                }
                else
                {
                    buildQuery.Append(" from pending_cmd_orders a where ");
                }
                // Side filter and shared fragments are appended again for this part.
                buildQuery.Append(" a.ord_buy_sell_ind ='" + buySellValue + "' ");
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }
                buildQuery.Append(whereCond);
                buildQuery.Append(bookTypeCond);

                // Third UNION, adding the rows from the joined segment.
                buildQuery.Append(" UNION ");
                // Switches statusCond and whereCond to the "F" values; after this call the fields
                // hold the "F" values once the method returns.
                GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                buildQuery.Append(" select ORD_BOB_BASKET_TYPE,a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                buildQuery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                buildQuery.Append(" when 'C' then 'CASH'");
                buildQuery.Append(" when 'L' then 'ML'");
                buildQuery.Append(" when 'P' then 'PMS'");
                buildQuery.Append(" when 'S' then 'C-SELL'");
                buildQuery.Append(" when 'E' then 'E-MARGIN'");
                buildQuery.Append(" when 'T' then 'ENCASH'");
                buildQuery.Append(" when 'V' then 'COVER'");
                buildQuery.Append(" when 'F' then 'SIP'");
                buildQuery.Append(" when 'I' then 'INTRADAY'");
                buildQuery.Append(" else '' end  ORD_PRODUCTID ,");
                buildQuery.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                buildQuery.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // Columns are read from the order alias a, as in the "F" branch, so that the
                // joined SECURITY_EXCH_MAP table is not read for them.
                buildQuery.Append(" a.SYMBOL SYMBOL,CASE WHEN a.OPTION_TYPE = 'XX' then ' ' else a.OPTION_TYPE END as  OPTION_TYPE  ,a.EXPIRY_DATE, CASE WHEN  a.STRIKE_PRICE = -0.01 or a.STRIKE_PRICE = 0 then ' ' else  cast(a.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                buildQuery.Append(rmks);
                buildQuery.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                buildQuery.Append(" ORD_INTERNALREFID,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO , ORD_ORDER_NO, ");
                buildQuery.Append(statusCond);
                buildQuery.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                buildQuery.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                buildQuery.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                buildQuery.Append(" when 1 then 'NRO PIS'");
                buildQuery.Append(" when 2 then 'NRO NON-PIS'");
                buildQuery.Append(" when 3 then 'NRE PIS'");
                buildQuery.Append(" when 4 then 'NRE NON-PIS'");
                buildQuery.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                buildQuery.Append(" ,LAST_UPDT_TIME ");
                buildQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                buildQuery.Append(" when 8 then 'SOR'");
                // MULTIPLIER_FACTOR is read from the tables here, while the other three parts
                // return the text '1' in this column.
                buildQuery.Append(" else 'Manual' END ORD_ALGO_FLAG,MULTIPLIER_FACTOR");
                buildQuery.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                buildQuery.Append(", ORD_LEG2_PRICE");
                buildQuery.Append(", ORD_TRAIL_PRICE");
                buildQuery.Append(", ORD_TRAIL_AMOUNT");
                buildQuery.Append(", ORD_BOOK_PROFIT");
                buildQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                buildQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                buildQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                buildQuery.Append(" when 3 then 'Bracket'");
                buildQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                buildQuery.Append(", ORD_TRL_ORD_REFID");
                buildQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                buildQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                buildQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                buildQuery.Append(" ,0 as ORD_AUCTION_NO ");
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // The comma join with SECURITY_EXCH_MAP is the only join in the union; the
                    // join condition is on the next line.
                    buildQuery.Append(" from cdx_orders a ,SECURITY_EXCH_MAP b where ");
                }
                else
                {
                    buildQuery.Append(" from pending_cdx_orders a , SECURITY_EXCH_MAP b where ");
                }
                // Without the security id match this part would repeat every order once per map
                // row.
                buildQuery.Append(" a.ord_buy_sell_ind ='" + buySellValue + "' and a.ord_sem_smst_security_id = b.SEM_SMST_SECURITY_ID ");
                buildQuery.Append(otherWhereCond);
                buildQuery.Append(secCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    buildQuery.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }
                buildQuery.Append(whereCond);
                buildQuery.Append(bookTypeCond);
                // This single ORDER BY sorts the whole union result, so the names in sortlist and
                // sortlistSell must be output column names shared by all four parts.
                if (buysell == "B")
                {
                    buildQuery.Append(" order by " + sortlist);
                }
                else
                {
                    buildQuery.Append(" order by " + sortlistSell);
                }
            }
            // Returns the built text, which is empty when Segment matched no branch.
            return buildQuery.ToString();
        }
    }
}
