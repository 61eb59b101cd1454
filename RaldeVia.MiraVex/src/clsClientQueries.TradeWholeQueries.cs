/*
 * Builds SQL text for order and trade grids as strings, choosing tables and column shapes from the
 * Segment field ('E', 'D', 'F', 'G' or 'ALL') and from the buy/sell indicator passed in. The
 * public Get...WholeQuery methods dispatch per segment to builder methods. For 'ALL' they join
 * several segment queries with UNION or UNION ALL, so the joined SELECTs must give matching column
 * lists. Builders read filter fragments held on the class (otherWhereCond, secCond, bookCond,
 * bookTypeCond, rmks, sortlist and others), and they refresh statusCond and whereCond through
 * GetSelectNWhereCond before appending them. The buy/sell value is the only argument spliced into
 * a SQL literal, after EscapeSqlLiteral doubles its quotes.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// B'x becomes B''x. A null input returns null, and when that is concatenated in C# it adds
        /// nothing, so the side test compares against an empty literal ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region PreviousTradeCdxQueryString
        /// <summary>
        /// Builds the SELECT for CDX trades of one side from CDX_ORDERS joined to
        /// SECURITY_EXCH_MAP. When count_cdx_records is above zero it adds a correlated subquery
        /// that keeps one row per trade; otherwise every matching row is returned. Both branches
        /// emit the same output column names in the same order.
        /// </summary>
        private string PreviousTradeCdxQueryString(string buysell)
        {
            var sbr = new StringBuilder();

            // A positive count selects the latest-serial form below; zero or a negative count uses
            // the plain form in the else branch.
            if (count_cdx_records > 0)
            {
                // Fills the statusCond and whereCond fields for segment "F" before either is
                // appended further down.
                GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);

                // Dealer orders display the client id PRO; every other client id passes through
                // unchanged.
                sbr.Append("SELECT ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");

                //ord_productid
                sbr.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sbr.Append(" when 'C' then 'CASH'");
                sbr.Append(" when 'L' then 'ML'");
                sbr.Append(" when 'P' then 'PMS'");
                sbr.Append(" when 'S' then 'C-SELL'");
                sbr.Append(" when 'E' then 'E-MARGIN'");
                sbr.Append(" when 'T' then 'ENCASH'");
                sbr.Append(" when 'V' then 'COVER'");
                sbr.Append(" when 'F' then 'SIP'");
                sbr.Append(" when 'I' then 'INTRADAY'");
                // Product codes outside the ten listed letters, and NULL, fall to the else arm and
                // show as an empty string; for example 'I' shows as INTRADAY.
                sbr.Append(" else '' end ord_productid ,");


                // Security details come from the joined SECURITY_EXCH_MAP row aliased b; in this
                // branch INSTRUMENT is taken from b.INSTRUMENT_NAME.
                sbr.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,");
                // OPTION_TYPE 'XX' and a strike of 0 or -0.01 are shown as a single space, so
                // those rows get blank option columns. Other strikes are cast to nvarchar so both
                // CASE arms yield text.
                sbr.Append(" b.SYMBOL SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE, " +
                           " CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else " +
                           " cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                // Trade-level ORD_TRD_* columns are exposed under the ORD_TRADE_* names the result
                // set uses.
                sbr.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_TRD_TRADE_QTY  ORD_TRADE_QTY, ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE, ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
                // The || operator joins text, giving the internal order number and then the
                // exchange order number in brackets; order 42 with exchange number 9001 reads '42
                // (9001)', with two spaces before the bracket.
                sbr.Append(" ORD_INTERNALREFID, ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,ORD_ORDER_NO,");
                // statusCond is placed inside the select list, so it must be a column expression;
                // the commas on either side keep the list well formed.
                sbr.Append(statusCond);
                // ORD_CA_CLIENT_TYPE is a blank literal column in this query.
                sbr.Append(" ,ORD_OPEN_CLOSE TRD_OPEN_CLOSE,ORD_COVER_UNCOVER TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO, ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE ,");


                // Settlement codes 1 to 4 map to the NRO/NRE PIS labels; 0, any other code and
                // NULL give an empty string.
                sbr.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sbr.Append(" when 1 then 'NRO PIS'");
                sbr.Append(" when 2 then 'NRO NON-PIS'");
                sbr.Append(" when 3 then 'NRE PIS'");
                sbr.Append(" when 4 then 'NRE NON-PIS'");
                sbr.Append(" else '' end ");
                sbr.Append(" as ORD_CLIENT_SETTLEMENT_TYPE, LAST_UPDT_TIME ");

                // ORD_Reserved 7 reads Algo, 8 reads SOR and any other value reads Manual.
                sbr.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                sbr.Append(" when 8 then 'SOR'");
                sbr.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                // The auction number is always an empty literal here.
                sbr.Append(", '' as ORD_AUCTION_NO");

                sbr.Append(", ORD_LEG2_PRICE");

                sbr.Append(", ORD_TRAIL_PRICE");

                sbr.Append(", ORD_TRAIL_AMOUNT");

                sbr.Append(", ORD_BOOK_PROFIT");

                // Types 1 and 2 split on ORD_BOOK_PROFIT: 0 gives the plain trailing-stop label
                // and any other value gives the Book Profit label. For example, type 2 with book
                // profit 5 reads 'TSL Mkt with Book Profit'. Types not listed read NA.
                sbr.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sbr.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sbr.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sbr.Append(" when 3 then 'Bracket'");
                sbr.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");

                sbr.Append(", ORD_TRL_ORD_REFID");

                // A 'Y' flag is kept. 'N' is kept only when the stored ORD_AT_ORDER_TYPE is 4 or 0
                // and otherwise becomes NA. Any other flag, including NULL, gives NA.
                sbr.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sbr.Append(" when 'N' then CASE when ORD_AT_ORDER_TYPE in (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sbr.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");

                // This is a comma join with the pairing condition in the WHERE clause, so orders
                // without a matching SECURITY_EXCH_MAP row drop out.
                sbr.Append(" from CDX_ORDERS a,SECURITY_EXCH_MAP b ");

                sbr.Append("where a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                sbr.Append("and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID ");
                // Keeps only the row whose ORD_TRD_SERIAL_NO is highest for the same order number
                // and exchange trade number; serials 3 and 5 for one trade leave just the row with
                // 5.
                sbr.Append("AND ORD_TRD_SERIAL_NO =  ");

                sbr.Append("(select max(ORD_TRD_SERIAL_NO) from CDX_ORDERS  c ");
                sbr.Append(" where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");


                // These shared fragments follow a complete condition, so any non-empty one must
                // open with its own connector such as AND. The order matches the else branch, so
                // both forms filter alike apart from the serial subquery.
                sbr.Append(whereCond);
                sbr.Append(otherWhereCond);
                sbr.Append(secCond);
                sbr.Append(lAlgoWhereCond);
                sbr.Append(lswhrconddrv_time);
                sbr.Append(bookCond);

                // The buy side 'B' sorts by sortlist; every other value, not only 'S', sorts by
                // sortlistSell.
                if (buysell == "B")
                {
                    sbr.Append(" order by " + sortlist);
                }
                else
                {
                    sbr.Append(" order by " + sortlistSell);
                }
            }
            else
            {
                // Same status and where refresh as the first branch. This form has no
                // latest-serial filter, so every trade row for the side is returned.
                GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);

                sbr.Append("select ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");

                //ord_productid
                sbr.Append("CASE ord_productid when 'M' then 'MARGIN'");
                sbr.Append(" when 'C' then 'CASH'");
                sbr.Append(" when 'L' then 'ML'");
                sbr.Append(" when 'P' then 'PMS'");
                sbr.Append(" when 'S' then 'C-SELL'");
                sbr.Append(" when 'E' then 'E-MARGIN'");
                sbr.Append(" when 'T' then 'ENCASH'");
                sbr.Append(" when 'V' then 'COVER'");
                sbr.Append(" when 'F' then 'SIP'");
                sbr.Append(" when 'I' then 'INTRADAY'");
                sbr.Append(" else '' end ord_productid ,");

                // INSTRUMENT is unqualified here, unlike b.INSTRUMENT_NAME in the first branch,
                // but it keeps the same output name.
                sbr.Append(" ORD_SEM_SMST_SECURITY_ID,INSTRUMENT,");
                sbr.Append(" b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE," +
                           "CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else " +
                           " cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                sbr.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE,ORD_TRD_TRADE_QTY  ORD_TRADE_QTY,ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE,ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
                sbr.Append(" ORD_INTERNALREFID,ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO,");
                sbr.Append(statusCond);
                sbr.Append(", ORD_OPEN_CLOSE TRD_OPEN_CLOSE,ORD_COVER_UNCOVER TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,");

                sbr.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sbr.Append(" when 1 then 'NRO PIS'");
                sbr.Append(" when 2 then 'NRO NON-PIS'");
                sbr.Append(" when 3 then 'NRE PIS'");
                sbr.Append(" when 4 then 'NRE NON-PIS'");
                sbr.Append(" else '' end ");
                sbr.Append(" as ORD_CLIENT_SETTLEMENT_TYPE, LAST_UPDT_TIME ");

                sbr.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                sbr.Append(" when 8 then 'SOR'");
                sbr.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                sbr.Append(", '' as ORD_AUCTION_NO");

                sbr.Append(", ORD_LEG2_PRICE");

                sbr.Append(", ORD_TRAIL_PRICE");

                sbr.Append(", ORD_TRAIL_AMOUNT");

                sbr.Append(", ORD_BOOK_PROFIT");

                sbr.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                sbr.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                sbr.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                sbr.Append(" when 3 then 'Bracket'");
                sbr.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");

                sbr.Append(", ORD_TRL_ORD_REFID");

                sbr.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                sbr.Append(" when 'N' then CASE when ORD_AT_ORDER_TYPE in (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                sbr.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");

                sbr.Append(" from CDX_ORDERS a,SECURITY_EXCH_MAP b ");
                // Same escaped side filter and join pairing as the first branch, here with leading
                // spaces.
                sbr.Append(" where a.ORD_BUY_SELL_IND = '" + EscapeSqlLiteral(buysell) + "'");
                sbr.Append(" and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID ");

                sbr.Append(whereCond);
                sbr.Append(otherWhereCond);
                sbr.Append(secCond);
                sbr.Append(lAlgoWhereCond);
                sbr.Append(lswhrconddrv_time);
                sbr.Append(bookCond);

                if (buysell == "B")
                {
                    sbr.Append(" order by " + sortlist);
                }
                else
                {
                    sbr.Append(" order by " + sortlistSell);
                }
            }

            return sbr.ToString();
        }
        #endregion

        #region GetPendingTradeTradesWholeQuery        
        /// <summary>
        /// Resets the shared finalQuery field, runs getCountQuery for the side, then builds the
        /// pending trade query for Segment 'E', for 'D', or for both joined by UNION, which removes
        /// duplicate rows across the two halves. Any other Segment, including 'F' and 'G', returns
        /// an empty string because of the reset.
        /// </summary>
        public string GetPendingTradeTradesWholeQuery(string buysell)
        {
            finalQuery = string.Empty;
            // Runs before any builder, so any state it sets for this side is in place when the
            // builders read the shared fields.
            getCountQuery(buysell);

            if (Segment == "E")
            {
                finalQuery = PendingTradeTradesEqQueryString(buysell);
            }
            else if (Segment == "D")
            {
                finalQuery = PendingTradeTradesDrvQueryString(buysell);
            }
            else if (Segment == "ALL")
            {
                finalQuery = PendingTradeTradesEqQueryString(buysell);
                // UNION needs the equity and derivative SELECTs to return the same number of
                // columns in a matching order.
                finalQuery += " UNION ";
                finalQuery += PendingTradeTradesDrvQueryString(buysell);
            }
            return finalQuery;
        }
        #endregion

        #region GetPreviousTradeWholeQuery
        /// <summary>
        /// Runs getCountQuery, then picks one builder per Segment code: 'E' the Eq builder, 'D' the
        /// Drv builder, 'F' the CDX builder above and 'G' the Cmd builder. 'ALL' chains all four in
        /// that fixed order.
        /// </summary>
        public string GetPreviousTradeWholeQuery(string buysell)
        {
            getCountQuery(buysell);

            if (Segment == "E")
            {
                finalQuery = PreviousTradeEqQueryString(buysell);
            }
            else if (Segment == "D")
            {
                finalQuery = PreviousTradeDrvQueryString(buysell);
            }
            else if (Segment == "F")
            {
                finalQuery = PreviousTradeCdxQueryString(buysell);
            }
            else if (Segment == "G")
            {
                finalQuery = PreviousTradeCmdQueryString(buysell);
            }
            else if (Segment == "ALL")
            {
                // UNION ALL keeps duplicate rows instead of removing them. The CDX part is
                // appended last, so its trailing ORDER BY ends the combined text.
                finalQuery = PreviousTradeEqQueryString(buysell);
                finalQuery += " UNION ALL ";
                finalQuery += PreviousTradeDrvQueryString(buysell);
                finalQuery += " UNION ALL ";
                finalQuery += PreviousTradeCmdQueryString(buysell);
                finalQuery += " UNION  ALL ";
                finalQuery += PreviousTradeCdxQueryString(buysell);
            }
            return finalQuery;
        }
        #endregion

        #region GetPendingTradeWholeQyery
        /// <summary>
        /// Builds the order grid query for Segment 'E', 'D' or 'ALL' in one StringBuilder; any
        /// other Segment yields an empty string. The global clsBALCommon.gobjclsVariable.Queries
        /// setting picks the source. TRADED reads orders/drv_orders and keeps rows with nothing
        /// remaining; any other value reads pending_orders/pending_drv_orders and keeps rows with
        /// quantity left.
        /// </summary>
        public string GetPendingTradeWholeQyery(string buysell)
        {
            StringBuilder sbr = new StringBuilder();

            if (Segment == "E")
            {
                // Fills statusCond and whereCond for equity before either is appended.
                GetSelectNWhereCond(false, true, "E", out statusCond, out whereCond);
                sbr.Append(
                    "select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");

                //ord_productid
                sbr.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                sbr.Append(" when 'C' then 'CASH'");
                sbr.Append(" when 'L' then 'ML'");
                sbr.Append(" when 'P' then 'PMS'");
                sbr.Append(" when 'S' then 'C-SELL'");
                sbr.Append(" when 'E' then 'E-MARGIN'");
                sbr.Append(" when 'T' then 'ENCASH'");
                sbr.Append(" when 'V' then 'COVER'");
                sbr.Append(" when 'F' then 'SIP'");
                sbr.Append(" when 'I' then 'INTRADAY'");
                // Unknown product codes and NULL map to an empty string.
                sbr.Append(" else '' end  ORD_PRODUCTID ,");

                // Equity rows carry fixed values in the derivative columns: INSTRUMENT is
                // 'EQUITY', SYMBOL repeats the security id, and option type, expiry and strike are
                // single spaces. This lines the column list up with the derivative SELECT it is
                // joined to in the ALL branch.
                sbr.Append(
                    " ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
                sbr.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                // rmks is a shared column fragment placed between the trigger price and the
                // disclosed quantity; the following append supplies the comma after it.
                sbr.Append(rmks);
                sbr.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sbr.Append(
                    " ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                sbr.Append(statusCond);
                sbr.Append(" ,ORD_SERIAL_NO, ");
                // Open/close and cover/uncover are blank literals for equity.
                sbr.Append(
                    " ORD_QTY_DISC,' '  ORD_OPEN_CLOSE, ' '  ORD_COVER_UNCOVER, ORD_MKT_FLG,a.ord_acc_code  ORD_ACC_CODE,  ");
                sbr.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sbr.Append(" when 1 then 'NRO PIS'");
                sbr.Append(" when 2 then 'NRO NON-PIS'");
                sbr.Append(" when 3 then 'NRE PIS'");
                sbr.Append(" when 4 then 'NRE NON-PIS'");
                sbr.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                // Only code 7 maps to Algo here; every other ORD_Reserved value, including 8,
                // reads Manual.
                sbr.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                sbr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");

                // TRADED reads the orders table; any other Queries value reads pending_orders.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" from orders a  where ord_buy_sell_ind ='" + EscapeSqlLiteral(buysell) + "' ");
                }
                else
                {
                    sbr.Append(" from pending_orders a  where ord_buy_sell_ind ='" + EscapeSqlLiteral(buysell) + "' ");
                }
                // These fragments follow a complete side condition, so any non-empty one must
                // begin with its own connector.
                sbr.Append(otherWhereCond);
                sbr.Append(secCond);

                // The traded view keeps fully filled rows with 0 remaining. Otherwise rows with
                // any quantity left are kept, such as 100 ordered with 40 remaining.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    sbr.Append(" and a.ord_qty_remaining <> 0 ");
                }

                // whereCond and bookTypeCond close the equity query; no ORDER BY is added in this
                // method.
                sbr.Append(whereCond);
                sbr.Append(bookTypeCond);

            }
            else if (Segment == "D")
            {
                // Overwrites the shared statusCond and whereCond with derivative values.
                GetSelectNWhereCond(false, true, "D", out statusCond, out whereCond);

                sbr.Append(
                    " select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");

                //ord_productid
                sbr.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sbr.Append(" when 'C' then 'CASH'");
                sbr.Append(" when 'L' then 'ML'");
                sbr.Append(" when 'P' then 'PMS'");
                sbr.Append(" when 'S' then 'C-SELL'");
                sbr.Append(" when 'E' then 'E-MARGIN'");
                sbr.Append(" when 'T' then 'ENCASH'");
                sbr.Append(" when 'V' then 'COVER'");
                sbr.Append(" when 'F' then 'SIP'");
                sbr.Append(" when 'I' then 'INTRADAY'");
                sbr.Append(" else '' end  ORD_PRODUCTID ,");

                // INSTRUMENT, SYMBOL, OPTION_TYPE, EXPIRY_DATE and STRIKE_PRICE are unqualified
                // and come from the derivative order table a, the only table in the FROM.
                sbr.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                sbr.Append(
                    " SYMBOL,OPTION_TYPE,EXPIRY_DATE,STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sbr.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sbr.Append(rmks);
                sbr.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sbr.Append(
                    " ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO , ORD_ORDER_NO,");
                sbr.Append(statusCond);
                sbr.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                sbr.Append(
                    " a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sbr.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sbr.Append(" when 1 then 'NRO PIS'");
                sbr.Append(" when 2 then 'NRO NON-PIS'");
                sbr.Append(" when 3 then 'NRE PIS'");
                sbr.Append(" when 4 then 'NRE NON-PIS'");
                sbr.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sbr.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                sbr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                // TRADED reads drv_orders; any other Queries value reads pending_drv_orders.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" from drv_orders a where ");
                }
                else
                {
                    sbr.Append(" from pending_drv_orders a where ");
                }

                sbr.Append(" a.ord_buy_sell_ind ='" + EscapeSqlLiteral(buysell) + "' ");
                sbr.Append(otherWhereCond);
                sbr.Append(secCond);

                // Besides the remaining-quantity test, derivatives keep only rows whose
                // ORD_ORDER_TYPE is '1L'.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    sbr.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }

                sbr.Append(whereCond);
                sbr.Append(bookTypeCond);

            }
            else if (Segment == "ALL")
            {
                // The ALL branch repeats the equity SELECT and then the derivative SELECT, passing
                // false as the second argument each time.
                GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);

                sbr.Append(
                    "select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");

                //ord_productid
                sbr.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
                sbr.Append(" when 'C' then 'CASH'");
                sbr.Append(" when 'L' then 'ML'");
                sbr.Append(" when 'P' then 'PMS'");
                sbr.Append(" when 'S' then 'C-SELL'");
                sbr.Append(" when 'E' then 'E-MARGIN'");
                sbr.Append(" when 'T' then 'ENCASH'");
                sbr.Append(" when 'V' then 'COVER'");
                sbr.Append(" when 'F' then 'SIP'");
                sbr.Append(" when 'I' then 'INTRADAY'");
                sbr.Append(" else '' end  ORD_PRODUCTID ,");

                sbr.Append(
                    " ORD_SEM_SMST_SECURITY_ID, 'EQUITY'  INSTRUMENT,ord_sem_smst_security_id  SYMBOL,' '  OPTION_TYPE,' '  EXPIRY_DATE,' '  STRIKE_PRICE,  ORD_BTM_BOOK_TYPE, ");
                sbr.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sbr.Append(rmks);
                sbr.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sbr.Append(
                    " ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                sbr.Append(statusCond);
                sbr.Append(" ,ORD_SERIAL_NO, ");
                sbr.Append(
                    " ORD_QTY_DISC,' '  ORD_OPEN_CLOSE, ' '  ORD_COVER_UNCOVER, ORD_MKT_FLG,a.ord_acc_code  ORD_ACC_CODE,  ");
                sbr.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sbr.Append(" when 1 then 'NRO PIS'");
                sbr.Append(" when 2 then 'NRO NON-PIS'");
                sbr.Append(" when 3 then 'NRE PIS'");
                sbr.Append(" when 4 then 'NRE NON-PIS'");
                sbr.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                sbr.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                sbr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" from orders a  where ord_buy_sell_ind ='" + EscapeSqlLiteral(buysell) + "' ");
                }
                else
                {
                    sbr.Append(" from pending_orders a  where ord_buy_sell_ind ='" + EscapeSqlLiteral(buysell) + "' ");
                }
                sbr.Append(otherWhereCond);
                sbr.Append(secCond);

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    sbr.Append(" and a.ord_qty_remaining <> 0 ");
                }

                sbr.Append(whereCond);
                sbr.Append(bookTypeCond);


                // UNION joins the equity half to the derivative half and removes duplicate rows;
                // both halves give the same column count and order.
                sbr.Append(" UNION ");

                // Called again before the second half so that statusCond and whereCond hold
                // derivative values. A single call up front would reuse the equity fragments in
                // both halves.
                GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);

                sbr.Append(
                    " select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");

                //ord_productid
                sbr.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                sbr.Append(" when 'C' then 'CASH'");
                sbr.Append(" when 'L' then 'ML'");
                sbr.Append(" when 'P' then 'PMS'");
                sbr.Append(" when 'S' then 'C-SELL'");
                sbr.Append(" when 'E' then 'E-MARGIN'");
                sbr.Append(" when 'T' then 'ENCASH'");
                sbr.Append(" when 'V' then 'COVER'");
                sbr.Append(" when 'F' then 'SIP'");
                sbr.Append(" when 'I' then 'INTRADAY'");
                sbr.Append(" else '' end  ORD_PRODUCTID ,");

                sbr.Append("a.ord_sem_smst_security_id  ORD_SEM_SMST_SECURITY_ID, INSTRUMENT,");
                sbr.Append(
                    " SYMBOL,OPTION_TYPE,EXPIRY_DATE,STRIKE_PRICE ,a.ord_btm_book_type  ORD_BTM_BOOK_TYPE, ");
                sbr.Append(" ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE, ");
                sbr.Append(rmks);
                sbr.Append(" , ORD_QTY_DISC_REMAINING, ORD_ORDER_TIME, ");
                sbr.Append(
                    " ORD_INTERNALREFID, cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO, ");
                sbr.Append(statusCond);
                sbr.Append(" ,a.ord_serial_no  ORD_SERIAL_NO, ");
                sbr.Append(
                    " a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code  ORD_ACC_CODE, ");
                sbr.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sbr.Append(" when 1 then 'NRO PIS'");
                sbr.Append(" when 2 then 'NRO NON-PIS'");
                sbr.Append(" when 3 then 'NRE PIS'");
                sbr.Append(" when 4 then 'NRE NON-PIS'");
                sbr.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE");
                sbr.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                sbr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" from drv_orders a where ");
                }
                else
                {
                    sbr.Append(" from pending_drv_orders a where ");
                }

                sbr.Append(" a.ord_buy_sell_ind ='" + EscapeSqlLiteral(buysell) + "' ");
                sbr.Append(otherWhereCond);
                sbr.Append(secCond);

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED)
                {
                    sbr.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining = 0 ");
                }
                else
                {
                    sbr.Append(" and ORD_ORDER_TYPE='1L' and a.ord_qty_remaining <> 0 ");
                }

                sbr.Append(whereCond);
                sbr.Append(bookTypeCond);


                }
            // Returns an empty string when Segment matched none of the branches.
            return sbr.ToString();
        }
        #endregion
    }
}
