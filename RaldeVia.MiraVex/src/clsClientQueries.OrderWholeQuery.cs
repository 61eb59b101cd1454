/*
 * Builds the text of one SQL SELECT that lists orders on one side of the market, either for a
 * single segment or for all segments combined with UNION. The Segment member picks the branch:
 * equity, derivatives, currency, commodity, or the four-part union. Each branch first calls
 * GetSelectNWhereCond to refill the statusCond and whereCond members for its segment. It then
 * splices those and the other stored text members (rmks, otherWhereCond, secCond, lAlgoWhereCond,
 * bookTypeCond, sortlist, sortlistSell) into a fixed select list and WHERE clause. The global
 * Queries setting decides whether the traded or the pending order tables are read, and the caller
 * has to fill the other text members before calling, because the method only reads them.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Returns the command text without running it. buysell is used twice: once as a quoted
        /// literal in every WHERE clause, and once in an exact, case-sensitive comparison with "B"
        /// that chooses the sort list. For example, buysell "S" with Segment "E" and the traded
        /// view gives a WHERE clause that starts with ord_buy_sell_ind ='S' on the orders table.
        /// After the call, statusCond and whereCond keep whatever the last GetSelectNWhereCond call
        /// made here wrote into them.
        /// </summary>
        public string GetOrderWholeQuery(string buysell)
        {
            // Each call starts a new builder, so no text from an earlier call carries over. Every
            // branch appends strictly from left to right and never inserts or removes text
            // afterwards, so the order of the Append calls is exactly the order of the SQL text.
            StringBuilder sCommand = new StringBuilder();
            // Doubling each single quote keeps a quote inside the side value from ending the SQL
            // literal early. A null side becomes an empty string, so it matches no 'B' or 'S' rows
            // and takes the sell sort list below.
            string buySellValue = (buysell ?? string.Empty).Replace("'", "''");
            // Segment is compared by ordinal, case-sensitive equality, so values such as "e" or "
            // E" match no branch. The tests run in the order E, D, F, G, ALL, and at most one
            // branch runs.
            if (Segment == "E")
            {
                // Both flags are passed as false, with segment "E". The call writes through out
                // straight into the statusCond and whereCond members and replaces whatever an
                // earlier call left there. It has to run before either member is appended below,
                // or the select list and WHERE clause would carry another segment's text.
                this.GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);
                // Orders whose client id is 'Dealer' are shown as 'PRO'. Every other client id
                // passes through unchanged.
                sCommand.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                // Product codes map to display names. An unknown or NULL code falls to the ELSE
                // branch and shows as an empty string.
                sCommand.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                // Equity rows have no instrument, option, expiry or strike data, so fixed
                // placeholders fill those columns. This keeps the shape the same as the derivative
                // selects it is unioned with in the combined view.
                sCommand.Append(" ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                // rmks is inserted as raw select-list text between ORD_TRIGGER_PRICE and
                // ORD_QTY_DISC_REMAINING. The literals around it supply a comma on each side, so
                // rmks must be one or more column expressions with no leading or trailing comma.
                // An empty rmks would leave two commas in a row and break the select list.
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                // EXCH_ORD_ORDER_NO joins the internal number and the exchange number into one
                // display string, for example 1024 and 55 give '1024  (55)'. If either part is
                // NULL, the result follows the database's rules for NULL in concatenation.
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                // statusCond is spliced in as a select-list expression between ORD_ORDER_NO and
                // ORD_SERIAL_NO, with the commas again supplied by the surrounding literals. Its
                // text is the "E" version written by the call at the top of this branch.
                sCommand.Append(statusCond);
                sCommand.Append(" ,ORD_SERIAL_NO, ");
                // In equity rows ORD_OPEN_CLOSE and ORD_COVER_UNCOVER are blank constants. The
                // other segments read real columns in these two positions, so the column count and
                // order stay the same in every branch.
                sCommand.Append(" ORD_QTY_DISC,' '  ORD_OPEN_CLOSE, ' '  ORD_COVER_UNCOVER, ORD_MKT_FLG,a.ord_acc_code  ORD_ACC_CODE,  ");
                // Settlement type 0 and any value outside 1 to 4 both show as an empty string.
                sCommand.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                // ORD_Reserved 7 is shown as 'Algo' and 8 as 'SOR'. Every other value, including
                // NULL, is labelled 'Manual'.
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                sCommand.Append(" when 8 then 'SOR'");
                sCommand.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                // ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT and ORD_BOOK_PROFIT pass
                // through unchanged. ORD_BOOK_PROFIT is also read again by the order-type CASE
                // just below, so renaming it here means changing that CASE too.
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                // The trailing-order label depends on both the order type and ORD_BOOK_PROFIT. For
                // types 1 and 2, a book profit of exactly 0 gives the plain trailing label and any
                // other non-NULL value adds 'with Book Profit'.
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                // Example: type 1 with book profit 0 gives 'Trail SL Lmt', and type 1 with book
                // profit 25 gives 'TSL Lmt with Book Profit'. A NULL book profit does not equal 0
                // in a simple CASE, so it also goes to the ELSE branch and gets the 'with Book
                // Profit' label.
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                // Only order types 1 to 4 get a named label. Type 0, NULL and any other value fall
                // to ELSE and show as 'NA'.
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                // A 'Y' flag is passed through as it is. Any value other than 'Y' or 'N',
                // including NULL, shows as 'NA'.
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                // A flag of 'N' is shown only when the order type is 4 or 0. For example, 'N' with
                // type 4 shows 'N', and 'N' with type 1 shows 'NA'. A NULL order type fails the IN
                // test and also gives 'NA'.
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // Only equity rows carry a real auction number. The other segments select a
                // constant 0 in this column so the union columns still line up.
                sCommand.Append(" ,ORD_AUCTION_NO ");

                // Only EnumQueries.TRADED selects the orders table. Every other Queries value, not
                // just a pending one, takes the pending_orders path and later the
                // remaining-quantity filter.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // The traded view reads the full orders table. The pending view reads
                    // pending_orders and is further limited below to rows that still have quantity
                    // left.
                    sCommand.Append(" from orders a where ord_buy_sell_ind =" +  "'" + buySellValue + "'");
                }
                else
                {
                    // buySellValue is wrapped in single quotes by string concatenation. Its quotes
                    // are already doubled, so "B" becomes 'B' and a value O'X becomes 'O''X',
                    // which the database reads back as O'X.
                    sCommand.Append(" from pending_orders a where ord_buy_sell_ind =" + "'" + buySellValue + "' " );
                }
               
                // The filter fragments are appended straight after the side condition. Each one
                // must therefore be empty or begin with its own leading " and ...", or the WHERE
                // clause breaks.
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                sCommand.Append(lAlgoWhereCond);                
                // Pending rows with zero remaining quantity are dropped so that fully filled
                // orders do not appear. The traded view keeps them.
                if (clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.TRADED)
                {
                    // Only a remaining quantity of exactly 0 is excluded, so a negative value
                    // still passes. A NULL remaining quantity is also dropped, because a <> test
                    // against NULL is never true.
                    sCommand.Append(" and a.ord_qty_remaining <> 0 ");
                }
                // whereCond is the value refreshed by the segment call at the top of this branch.
                // Without that call, text left over from an earlier call for another segment would
                // land here.
                sCommand.Append(whereCond);
                // bookTypeCond must come after whereCond and before ORDER BY, since every fragment
                // here belongs to the same WHERE clause.
                sCommand.Append(bookTypeCond);
                // Only the literal "B" picks the buy sort list. Any other value, including "S",
                // empty or null, sorts with sortlistSell.
                if (buysell == "B")
                {
                    // sortlist is inserted raw after ORDER BY, so it must be a non-empty column
                    // list. An empty sortlist leaves " order by " with nothing after it, and the
                    // query fails.
                    sCommand.Append(" order by " + sortlist);
                }
                else
                {
                    // sortlistSell follows the same rule as sortlist: it must be a non-empty list
                    // naming columns that the running branch outputs.
                    sCommand.Append(" order by " + sortlistSell);
                }
            }
            else if (Segment == "D")
            {
                // This is the derivatives-only view. Its status and filter text are built for
                // segment "D".
                this.GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                // Unlike equity, this select reads real INSTRUMENT, SYMBOL, OPTION_TYPE,
                // EXPIRY_DATE and STRIKE_PRICE columns. It prefixes order columns with the alias a
                // and selects a constant 0 for ORD_AUCTION_NO, while keeping the equity column
                // order.
                sCommand.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                sCommand.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                // INSTRUMENT is read unqualified from drv_orders or pending_drv_orders, the only
                // table in this FROM clause.
                sCommand.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // A strike of 0 or -0.01 shows as a blank. Any other strike is cast to text so
                // that both CASE results share one type, for example 150.5 becomes '150.5'.
                sCommand.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE  ,EXPIRY_DATE, CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO , ORD_ORDER_NO,");
                // statusCond now holds the "D" text written by the segment call at the top of this
                // branch, not the equity text.
                sCommand.Append(statusCond);
                sCommand.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                // a.ORD_OPEN_CLOSE and a.ORD_COVER_UNCOVER are real columns here and keep their
                // own names as output names, because no alias is given.
                sCommand.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sCommand.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                // This view has no 'SOR' case. ORD_Reserved 7 gives 'Algo', and every other value,
                // 8 included, gives 'Manual'. The derivatives part of the combined view does map 8
                // to 'SOR', so the same order can get a different label in the two views.
                sCommand.Append(" else 'Manual' END ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // The constant 0 keeps an ORD_AUCTION_NO column in the output, so callers that
                // read this column by name find it in every segment.
                sCommand.Append(" ,0 as ORD_AUCTION_NO ");

                // As in equity, only TRADED reads drv_orders. Any other Queries value reads
                // pending_drv_orders and later adds the remaining-quantity test.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // The WHERE keyword is written here with nothing after it. The side condition
                    // appended next completes the clause, so that append has to stay first.
                    sCommand.Append(" from drv_orders a where ");
                }
                else
                {
                    sCommand.Append(" from pending_drv_orders a where ");
                }

                sCommand.Append(" a.ord_buy_sell_ind =" + "'" + buySellValue + "' ");
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                // lAlgoWhereCond is the last stored filter appended before this segment's own '1L'
                // test, so it must also leave the clause ready for another AND.
                sCommand.Append(lAlgoWhereCond);

                // Derivative, commodity and currency queries keep only ORD_ORDER_TYPE '1L' rows in
                // both views. The equity query has no such filter.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // '1L' is compared as a string literal, so a NULL ORD_ORDER_TYPE is dropped
                    // here as well as any other type.
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' ");
                }
                else
                {
                    // In the pending view both conditions must hold. For example, a '1L' order
                    // with remaining quantity 0 is dropped, and so is a '2L' order with quantity
                    // left.
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }

                sCommand.Append(whereCond);
                sCommand.Append(bookTypeCond);
                // sortlist and sortlistSell are the same members in every branch, so any column
                // they name must exist in whichever branch runs.
                if (buysell == "B")
                {
                    sCommand.Append(" order by " + sortlist);
                }
                else
                {
                    sCommand.Append(" order by " + sortlistSell);
                }
            }
            else if (Segment == "F")
            {
                // This is the currency-only view, built for segment "F".
                this.GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                // The currency select uses the derivatives column list but joins SECURITY_EXCH_MAP
                // as b. That is why SYMBOL, OPTION_TYPE, EXPIRY_DATE and STRIKE_PRICE are
                // qualified with a on the line below.
                sCommand.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                sCommand.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                sCommand.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // These four columns are taken explicitly from the order table a, so a column of
                // the same name in SECURITY_EXCH_MAP is never used for them.
                sCommand.Append(" a.SYMBOL SYMBOL,CASE WHEN a.OPTION_TYPE = 'XX' then ' ' else a.OPTION_TYPE END as  OPTION_TYPE  ,a.EXPIRY_DATE, CASE WHEN  a.STRIKE_PRICE = -0.01 or a.STRIKE_PRICE = 0 then ' ' else  cast(a.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO , ORD_ORDER_NO,");
                sCommand.Append(statusCond);
                sCommand.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                sCommand.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sCommand.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                // MULTIPLIER_FACTOR is not qualified with a table alias here. The query then
                // depends on only one of the two joined tables having a column by that name.
                sCommand.Append(" else 'Manual' END ORD_ALGO_FLAG,MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                sCommand.Append(" ,0 as ORD_AUCTION_NO ");

                // This is a comma join. The only link between a and b is the security-id test in
                // the WHERE text appended next. If that test were missing, every order row would
                // pair with every mapping row.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" from cdx_orders a,SECURITY_EXCH_MAP b where ");
                }
                else
                {
                    sCommand.Append(" from pending_cdx_orders a ,SECURITY_EXCH_MAP b where ");
                }

                // Currency orders are joined to SECURITY_EXCH_MAP by security id. Orders without a
                // mapping row are therefore left out, and MULTIPLIER_FACTOR comes from the joined
                // data instead of the fixed '1' used elsewhere.
                sCommand.Append(" a.ord_buy_sell_ind =" + "'" + buySellValue + "' and a.ord_sem_smst_security_id = b.SEM_SMST_SECURITY_ID ");
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                sCommand.Append(lAlgoWhereCond);

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' ");
                }
                else
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }

                sCommand.Append(whereCond);
                sCommand.Append(bookTypeCond);
                if (buysell == "B")
                {
                    sCommand.Append(" order by " + sortlist);
                }
                else
                {
                    sCommand.Append(" order by " + sortlistSell);
                }

            }
            else if (Segment == "G")
            {
                // This is the commodity-only view, built for segment "G".
                this.GetSelectNWhereCond(false, false, "G", out statusCond, out whereCond);
                // The commodity select uses the derivatives column list and reads cmd_orders or
                // pending_cmd_orders alone, with no join.
                sCommand.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                sCommand.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                sCommand.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // Here SYMBOL, OPTION_TYPE, EXPIRY_DATE and STRIKE_PRICE are read without a table
                // alias, from the only table in the FROM clause.
                sCommand.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE  ,EXPIRY_DATE, CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO , ORD_ORDER_NO,");
                sCommand.Append(statusCond);
                sCommand.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                sCommand.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sCommand.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                // As in the derivatives-only view, only 7 is labelled 'Algo' here. ORD_Reserved 8
                // falls to 'Manual', while the commodity part of the combined view maps 8 to
                // 'SOR'.
                sCommand.Append(" else 'Manual' END ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                sCommand.Append(" ,0 as ORD_AUCTION_NO ");

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // Only TRADED reads cmd_orders. Any other Queries value reads
                    // pending_cmd_orders and adds the remaining-quantity test below.
                    sCommand.Append(" from cmd_orders a where ");
                }
                else
                {
                    sCommand.Append(" from pending_cmd_orders a where ");
                }

                sCommand.Append(" a.ord_buy_sell_ind =" + "'" + buySellValue + "' ");
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                sCommand.Append(lAlgoWhereCond);
                
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' ");
                }
                else
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }

                sCommand.Append(whereCond);
                sCommand.Append(bookTypeCond);
                if (buysell == "B")
                {
                    sCommand.Append(" order by " + sortlist);
                }
                else
                {
                    sCommand.Append(" order by " + sortlistSell);
                }

            }
            else if (Segment == "ALL")
            {
                // In the combined view the union order is equity, derivatives, commodity, then
                // currency. Each part calls GetSelectNWhereCond again for its own segment before
                // its text is added, because statusCond and whereCond are overwritten on every
                // call. Moving a part without its call would give it another segment's status and
                // filter text.
                this.GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);
                // This equity part is the first select of the union, so its column aliases become
                // the column names of the whole combined result. The later parts' aliases do not
                // rename anything.
                sCommand.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                sCommand.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                // These placeholder columns line up position for position with INSTRUMENT, SYMBOL,
                // OPTION_TYPE, EXPIRY_DATE and STRIKE_PRICE in the later union parts.
                sCommand.Append(" ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                // rmks is inserted unchanged into all four union parts. Any column it names must
                // therefore exist in each part's table, for example both orders and cdx_orders in
                // the traded view.
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                // statusCond here is the "E" text. It is replaced before the derivatives part is
                // appended, so this Append must stay before the next GetSelectNWhereCond call.
                sCommand.Append(statusCond);
                sCommand.Append(" ,ORD_SERIAL_NO, ");
                sCommand.Append(" ORD_QTY_DISC,' '  ORD_OPEN_CLOSE, ' '  ORD_COVER_UNCOVER, ORD_MKT_FLG,a.ord_acc_code  ORD_ACC_CODE,  ");
                sCommand.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                sCommand.Append(" when 8 then 'SOR'");
                sCommand.Append(" else 'Manual' END ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                sCommand.Append(" ,ORD_AUCTION_NO ");

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" from orders a  where ord_buy_sell_ind =" +  "'" + buySellValue + "' ");
                }
                else
                {
                    sCommand.Append(" from pending_orders a  where ord_buy_sell_ind =" + "'" + buySellValue + "' ");
                }
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                sCommand.Append(lAlgoWhereCond);
                // This negative test gives the same split as the other parts: only TRADED keeps
                // rows whose remaining quantity is 0.
                if (clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" and a.ord_qty_remaining <> 0 ");
                }
                sCommand.Append(whereCond);
                sCommand.Append(bookTypeCond);
                // UNION needs every branch to return the same number of columns in the same order
                // with compatible types. Any column added to one select must be added at the same
                // position in all four. UNION also drops rows that are identical across every
                // selected column.
                sCommand.Append(" UNION ");
                // The derivatives part of the union, with status and filter text rebuilt for
                // segment "D".
                this.GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                sCommand.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                sCommand.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                sCommand.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                sCommand.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE ,EXPIRY_DATE,CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                sCommand.Append(statusCond);
                sCommand.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                sCommand.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sCommand.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                sCommand.Append(" when 8 then 'SOR'");
                sCommand.Append(" else 'Manual' END ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                sCommand.Append(" ,0 as ORD_AUCTION_NO ");

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" from drv_orders a where ");
                }
                else
                {
                    sCommand.Append(" from pending_drv_orders a where ");
                }

                sCommand.Append(" a.ord_buy_sell_ind =" + "'" + buySellValue + "' ");
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                sCommand.Append(lAlgoWhereCond);
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' ");
                }
                else
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }
                // whereCond now holds the "D" text from the segment call made just before this
                // part.
                sCommand.Append(whereCond);
                sCommand.Append(bookTypeCond);
                sCommand.Append(" UNION ");

                // The commodity part of the union, with status and filter text rebuilt for segment
                // "G".
                this.GetSelectNWhereCond(false, false, "G", out statusCond, out whereCond);
                // The commodity part comes third in the union, after derivatives, and uses the
                // same column list and order as the derivatives part.
                sCommand.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                sCommand.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                sCommand.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                sCommand.Append(" SYMBOL,CASE WHEN OPTION_TYPE = 'XX' then ' ' else OPTION_TYPE END as  OPTION_TYPE ,EXPIRY_DATE,CASE WHEN  STRIKE_PRICE = -0.01 or STRIKE_PRICE = 0 then ' ' else  cast(STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                // statusCond here is the "G" text written by the call just above. The equity and
                // derivatives values it held earlier are already in the builder.
                sCommand.Append(statusCond);
                sCommand.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                sCommand.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sCommand.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                sCommand.Append(" when 8 then 'SOR'");
                sCommand.Append(" else 'Manual' END ORD_ALGO_FLAG,'1' MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                sCommand.Append(" ,0 as ORD_AUCTION_NO ");

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" from cmd_orders a where ");
                }
                else
                {
                    sCommand.Append(" from pending_cmd_orders a where ");
                }

                sCommand.Append(" a.ord_buy_sell_ind =" + "'" + buySellValue + "' ");
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                sCommand.Append(lAlgoWhereCond);

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' ");
                }
                else
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }

                sCommand.Append(whereCond);
                sCommand.Append(bookTypeCond);
                sCommand.Append(" UNION ");
                // The currency part of the union, with status and filter text rebuilt for segment
                // "F". It is the last part, so the single ORDER BY follows it.
                this.GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                // The currency part comes last and is the only union part with two tables in its
                // FROM clause.
                sCommand.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                sCommand.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sCommand.Append(" when 'C' then 'CASH'");
                sCommand.Append(" when 'L' then 'ML'");
                sCommand.Append(" when 'P' then 'PMS'");
                sCommand.Append(" when 'S' then 'C-SELL'");
                sCommand.Append(" when 'E' then 'E-MARGIN'");
                sCommand.Append(" when 'T' then 'ENCASH'");
                sCommand.Append(" when 'V' then 'COVER'");
                sCommand.Append(" when 'F' then 'SIP'");
                sCommand.Append(" when 'I' then 'INTRADAY'");
                sCommand.Append(" else ''");
                sCommand.Append(" end  ORD_PRODUCTID ,");
                sCommand.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                // Columns are qualified with "a." because this part also joins SECURITY_EXCH_MAP.
                sCommand.Append(" a.SYMBOL SYMBOL,CASE WHEN a.OPTION_TYPE = 'XX' then ' ' else a.OPTION_TYPE END as  OPTION_TYPE ,a.EXPIRY_DATE,CASE WHEN  a.STRIKE_PRICE = -0.01 or a.STRIKE_PRICE = 0 then ' ' else  cast(a.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE  ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sCommand.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sCommand.Append(rmks);
                sCommand.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sCommand.Append(" ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                // statusCond here is the "F" text. This is the last of the four overwrites, and it
                // is the value the member keeps after the method returns.
                sCommand.Append(statusCond);
                sCommand.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                sCommand.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sCommand.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sCommand.Append(" when 1 then 'NRO PIS'");
                sCommand.Append(" when 2 then 'NRO NON-PIS'");
                sCommand.Append(" when 3 then 'NRE PIS'");
                sCommand.Append(" when 4 then 'NRE NON-PIS'");
                sCommand.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sCommand.Append(" ,LAST_UPDT_TIME ");
                sCommand.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                sCommand.Append(" when 8 then 'SOR'");
                // MULTIPLIER_FACTOR sits in the same position as the quoted '1' in the other three
                // parts. Its type must be compatible with that text constant, or the union fails.
                sCommand.Append(" else 'Manual' END ORD_ALGO_FLAG,MULTIPLIER_FACTOR");
                sCommand.Append(", ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sCommand.Append(", ORD_LEG2_PRICE");
                sCommand.Append(", ORD_TRAIL_PRICE");
                sCommand.Append(", ORD_TRAIL_AMOUNT");
                sCommand.Append(", ORD_BOOK_PROFIT");
                sCommand.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sCommand.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sCommand.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sCommand.Append(" when 3 then 'Bracket'");
                sCommand.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                sCommand.Append(", ORD_TRL_ORD_REFID");
                sCommand.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sCommand.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sCommand.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                sCommand.Append(" ,0 as ORD_AUCTION_NO ");
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    // The pending and traded currency parts both join the same SECURITY_EXCH_MAP
                    // table. Only the order table changes with Queries.
                    sCommand.Append(" from cdx_orders a ,SECURITY_EXCH_MAP b where ");
                }
                else
                {
                    sCommand.Append(" from pending_cdx_orders a,SECURITY_EXCH_MAP b where ");
                }

                // The side condition and the join condition come first. Every appended fragment
                // after them then extends the same WHERE clause with AND.
                sCommand.Append(" a.ord_buy_sell_ind =" + "'" + buySellValue + "' and a.ord_sem_smst_security_id = b.SEM_SMST_SECURITY_ID ");
                sCommand.Append(otherWhereCond);
                sCommand.Append(secCond);
                sCommand.Append(lAlgoWhereCond);

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' ");
                }
                else
                {
                    sCommand.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }

                sCommand.Append(whereCond);
                sCommand.Append(bookTypeCond);
                // One ORDER BY at the end sorts the whole union. The parts before this point must
                // not add their own ORDER BY.
                if (buysell == "B")
                {
                    // ORDER BY after a UNION sorts the combined output, so the names in sortlist
                    // have to match the output column names, which come from the equity part's
                    // aliases.
                    sCommand.Append(" order by " + sortlist);
                }
                else
                {
                    // sortlistSell is bound by the same rule: it must use the combined output's
                    // column names.
                    sCommand.Append(" order by " + sortlistSell);
                }
            }
            // Any Segment value other than E, D, F, G or ALL adds nothing to the builder, so the
            // method returns an empty string.
            return sCommand.ToString();
        }
    }
}
