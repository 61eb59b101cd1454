/*
 * Builds SQL SELECT text for a previous-trades listing, one method for the DRV_ORDERS table and
 * one for CMD_ORDERS, both joined to SECURITY_EXCH_MAP. Each method first calls
 * GetSelectNWhereCond, which writes the class fields statusCond and whereCond. It then inlines
 * those fields into the column list and filter, followed by the fragments otherWhereCond, secCond,
 * lAlgoWhereCond, lswhrconddrv_time and bookCond that the class already holds. A record-count
 * field picks between a query that keeps only the highest trade serial row per order and trade
 * number, and a query without that filter. Unless Segment is "ALL", an ORDER BY taken from
 * sortlist or sortlistSell is appended, and the finished string is returned to the caller.
 */
#region NameSpaces
using System;
using System.Linq;
using System.Text;



#endregion


namespace RaldeVia.MiraVex
{
    #region clsClientQueries Class
    public partial class clsClientQueries
    {
        #region PreviousTradeDrvQueryString
        /// <summary>
        /// Returns the DRV_ORDERS query for one side. buysell goes into the SQL as a quoted
        /// literal, and it also chooses the sort list. Every fragment field it reads must already
        /// hold valid SQL text, or an empty string, before the call.
        /// </summary>
        private string PreviousTradeDrvQueryString(string buysell)
        {

            StringBuilder lsbport = new StringBuilder();
            // A positive count_drv_records selects the branch with the correlated max-serial
            // subquery. Zero or a negative count selects the branch without it, which returns
            // every trade serial row that matches.
            if (count_drv_records > 0)
            {
                // The "D" argument picks the condition set for this table. statusCond and
                // whereCond are fields rather than locals, so each call here overwrites the values
                // left by any earlier call, including one from the CMD method.
                GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);

                // Client ids equal to 'Dealer' appear as 'PRO' in the result, and every other id
                // passes through unchanged.
                lsbport.Append("SELECT ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
                // Maps the single-letter product code to a display label. For example, 'I' becomes
                // 'INTRADAY', and any code not listed becomes an empty string.
                lsbport.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                lsbport.Append(" when 'C' then 'CASH'");
                lsbport.Append(" when 'L' then 'ML'");
                lsbport.Append(" when 'P' then 'PMS'");
                lsbport.Append(" when 'S' then 'C-SELL'");
                lsbport.Append(" when 'E' then 'E-MARGIN'");
                lsbport.Append(" when 'T' then 'ENCASH'");
                lsbport.Append(" when 'V' then 'COVER'");
                lsbport.Append(" when 'F' then 'SIP'");
                lsbport.Append(" when 'I' then 'INTRADAY'");
                lsbport.Append(" else '' end ord_productid ,");
                lsbport.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,");
                // OPTION_TYPE 'XX' is shown as a blank. A strike of 0 or -0.01 is also blanked,
                // and any other strike is cast to nvarchar, so the STRIKE_PRICE column is always
                // text.
                lsbport.Append(" b.SYMBOL SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                lsbport.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_TRD_TRADE_QTY  ORD_TRADE_QTY, ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE, ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
                // EXCH_ORD_ORDER_NO joins the integer-cast internal order number with the exchange
                // order number in parentheses. For example, ORD_ORDER_NO 123 and ORD_EXCH_ORDER_NO
                // 9876 give "123  (9876)", with two spaces before the parenthesis.
                lsbport.Append(" ORD_INTERNALREFID, ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,ORD_ORDER_NO,");
                // statusCond sits between two select-list items: a trailing comma comes before it
                // and a leading comma comes after it. It must therefore be exactly one column
                // expression, with no commas of its own at either end.
                lsbport.Append(statusCond);
                // ORD_CA_CLIENT_TYPE is a constant single space, so the result has that column
                // even though it carries no data from the table.
                lsbport.Append(" ,ORD_OPEN_CLOSE TRD_OPEN_CLOSE,ORD_COVER_UNCOVER TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO, ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE ,");
                // Settlement type codes 1 to 4 map to resident-account labels. Code 0, and any
                // other value, map to an empty string.
                lsbport.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                lsbport.Append(" when 1 then 'NRO PIS'");
                lsbport.Append(" when 2 then 'NRO NON-PIS'");
                lsbport.Append(" when 3 then 'NRE PIS'");
                lsbport.Append(" when 4 then 'NRE NON-PIS'");
                lsbport.Append(" else '' end ");
                lsbport.Append(" as ORD_CLIENT_SETTLEMENT_TYPE, LAST_UPDT_TIME ");
                // ORD_Reserved 7 is shown as 'Algo' and 8 as 'SOR'. Every other value, including
                // NULL, falls to 'Manual'.
                lsbport.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                lsbport.Append(" when 8 then 'SOR'");
                lsbport.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                // ORD_AUCTION_NO is always an empty string in this query. The column is kept so
                // the column list matches the other queries built here.
                lsbport.Append(", '' as ORD_AUCTION_NO");
                lsbport.Append(", ORD_LEG2_PRICE");
                lsbport.Append(", ORD_TRAIL_PRICE");
                lsbport.Append(", ORD_TRAIL_AMOUNT");
                lsbport.Append(", ORD_BOOK_PROFIT");
                // For ORD_AT_ORDER_TYPE codes 1 and 2, ORD_BOOK_PROFIT chooses the label. For
                // example, type 1 with book profit 0 gives 'Trail SL Lmt', and type 1 with book
                // profit 5 gives 'TSL Lmt with Book Profit'. Unlisted codes give 'NA'.
                lsbport.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                lsbport.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                lsbport.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                lsbport.Append(" when 3 then 'Bracket'");
                lsbport.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                lsbport.Append(", ORD_TRL_ORD_REFID");
                // 'Y' is passed through as is. 'N' survives only when the stored ORD_AT_ORDER_TYPE
                // code is 4 or 0, and otherwise becomes 'NA', as does any other flag value.
                lsbport.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                lsbport.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                lsbport.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // This is a comma join, and the join condition is in the WHERE clause. A trade row
                // with no matching SECURITY_EXCH_MAP security id is therefore dropped from the
                // result.
                lsbport.Append(" from DRV_ORDERS a,SECURITY_EXCH_MAP b ");
                // A null buysell becomes an empty literal, and single quotes are doubled so the
                // value stays inside the SQL string. For example, "B" yields ORD_BUY_SELL_IND =
                // 'B', and null yields ORD_BUY_SELL_IND = ''.
                lsbport.Append("where a.ORD_BUY_SELL_IND = '" + (buysell ?? "").Replace("'", "''") + "'");
                lsbport.Append("and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID ");
                // For each pair of order number and exchange trade number, only the row with the
                // largest ORD_TRD_SERIAL_NO is kept. For example, if serials 1, 2 and 3 exist for
                // order 101, trade 5, only the serial-3 row is returned.
                lsbport.Append("AND ORD_TRD_SERIAL_NO =  ");
                lsbport.Append("(select max(ORD_TRD_SERIAL_NO) from DRV_ORDERS  c ");
                lsbport.Append(" where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                // The fragments are appended directly after the last join or serial condition with
                // no connective added here. Each one must therefore be empty or begin with its own
                // space and a connective such as AND.
                lsbport.Append(whereCond);

                lsbport.Append(otherWhereCond);
                lsbport.Append(secCond);
                lsbport.Append(lAlgoWhereCond);
                lsbport.Append(lswhrconddrv_time);
                lsbport.Append(bookCond);
                // When Segment is "ALL", no ORDER BY is added, and the string ends with the last
                // filter fragment.
                if (Segment != "ALL")
                {
                    // Only the exact string "B" uses sortlist. Every other value, including null
                    // or lower-case "b", uses sortlistSell.
                    if (buysell == "B")
                    {
                        lsbport.Append(" order by " + sortlist);

                    }
                    else
                    {
                        lsbport.Append(" order by " + sortlistSell);
                    }
                }
            }

            else
            {

                // Uses the same "D" condition set as the other branch, so statusCond and whereCond
                // are overwritten in the same way.
                GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                lsbport.Append("select ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
                lsbport.Append("CASE ord_productid when 'M' then 'MARGIN'");
                lsbport.Append(" when 'C' then 'CASH'");
                lsbport.Append(" when 'L' then 'ML'");
                lsbport.Append(" when 'P' then 'PMS'");
                lsbport.Append(" when 'S' then 'C-SELL'");
                lsbport.Append(" when 'E' then 'E-MARGIN'");
                lsbport.Append(" when 'T' then 'ENCASH'");
                lsbport.Append(" when 'V' then 'COVER'");
                lsbport.Append(" when 'F' then 'SIP'");
                lsbport.Append(" when 'I' then 'INTRADAY'");
                lsbport.Append(" else '' end ord_productid ,");
                // In this branch the security id and INSTRUMENT columns are unqualified. The
                // product code CASE is also unqualified, whereas the other branch reads
                // a.ord_productid and b.INSTRUMENT_NAME. The alias names and their order stay the
                // same in both branches.
                lsbport.Append(" ORD_SEM_SMST_SECURITY_ID,INSTRUMENT,");
                lsbport.Append(" b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                lsbport.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE,ORD_TRD_TRADE_QTY  ORD_TRADE_QTY,ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE,ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
                lsbport.Append(" ORD_INTERNALREFID,ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO,");
                lsbport.Append(statusCond);

                lsbport.Append(", ORD_OPEN_CLOSE TRD_OPEN_CLOSE,ORD_COVER_UNCOVER TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,");
                lsbport.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                lsbport.Append(" when 1 then 'NRO PIS'");
                lsbport.Append(" when 2 then 'NRO NON-PIS'");
                lsbport.Append(" when 3 then 'NRE PIS'");
                lsbport.Append(" when 4 then 'NRE NON-PIS'");
                lsbport.Append(" else '' end ");
                lsbport.Append(" as ORD_CLIENT_SETTLEMENT_TYPE, LAST_UPDT_TIME ");
                lsbport.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                lsbport.Append(" when 8 then 'SOR'");
                lsbport.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                lsbport.Append(", '' as ORD_AUCTION_NO");
                lsbport.Append(", ORD_LEG2_PRICE");
                lsbport.Append(", ORD_TRAIL_PRICE");
                lsbport.Append(", ORD_TRAIL_AMOUNT");
                lsbport.Append(", ORD_BOOK_PROFIT");
                lsbport.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                lsbport.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                lsbport.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                lsbport.Append(" when 3 then 'Bracket'");
                lsbport.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                lsbport.Append(", ORD_TRL_ORD_REFID");
                lsbport.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                lsbport.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                lsbport.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                lsbport.Append(" from DRV_ORDERS a,SECURITY_EXCH_MAP b ");
                lsbport.Append(" where a.ORD_BUY_SELL_IND = '" + (buysell ?? "").Replace("'", "''") + "'");
                lsbport.Append(" and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID ");
                // The filter chain is the same as in the other branch, but it has no max-serial
                // subquery. Every matching trade serial row for an order is therefore returned.
                lsbport.Append(whereCond);
                lsbport.Append(otherWhereCond);
                lsbport.Append(secCond);
                lsbport.Append(lAlgoWhereCond);
                lsbport.Append(lswhrconddrv_time);
                lsbport.Append(bookCond);
                if (Segment != "ALL")
                {
                    if (buysell == "B")
                    {
                        lsbport.Append(" order by " + sortlist);

                    }
                    else
                    {
                        lsbport.Append(" order by " + sortlistSell);
                    }
                }
            }
            // The returned string is only SQL text. Running it, and any use of the count fields,
            // is left to the caller.
            return lsbport.ToString();

        }
        #endregion
        #region PreviousTradeCmdQueryString
        /// <summary>
        /// Returns the CMD_ORDERS query for one side. It has the same column list, literal
        /// handling, filter fragments and sort rules as the DRV_ORDERS method, and it also appends
        /// lswhrconddrv_time to this table's query.
        /// </summary>
        private string PreviousTradeCmdQueryString(string buysell)
        {
            StringBuilder lsbport = new StringBuilder();

            // count_cmd_records picks the branch here in the same way count_drv_records does for
            // the DRV method. A positive value adds the max-serial filter.
            if (count_cmd_records > 0)
            {

                // The "G" argument selects this table's condition set. It writes into the same
                // shared statusCond and whereCond fields that the DRV method uses.
                GetSelectNWhereCond(false, false, "G", out statusCond, out whereCond);

                lsbport.Append("SELECT ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
                lsbport.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                lsbport.Append(" when 'C' then 'CASH'");
                lsbport.Append(" when 'L' then 'ML'");
                lsbport.Append(" when 'P' then 'PMS'");
                lsbport.Append(" when 'S' then 'C-SELL'");
                lsbport.Append(" when 'E' then 'E-MARGIN'");
                lsbport.Append(" when 'T' then 'ENCASH'");
                lsbport.Append(" when 'V' then 'COVER'");
                lsbport.Append(" when 'F' then 'SIP'");
                lsbport.Append(" when 'I' then 'INTRADAY'");
                lsbport.Append(" else '' end ord_productid ,");
                lsbport.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,");
                lsbport.Append(" b.SYMBOL SYMBOL,  CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                lsbport.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_TRD_TRADE_QTY  ORD_TRADE_QTY, ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE, ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
                lsbport.Append(" ORD_INTERNALREFID, ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,ORD_ORDER_NO,");
                lsbport.Append(statusCond);
                lsbport.Append(" ,ORD_OPEN_CLOSE TRD_OPEN_CLOSE,ORD_COVER_UNCOVER TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO, ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE ,");
                lsbport.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                lsbport.Append(" when 1 then 'NRO PIS'");
                lsbport.Append(" when 2 then 'NRO NON-PIS'");
                lsbport.Append(" when 3 then 'NRE PIS'");
                lsbport.Append(" when 4 then 'NRE NON-PIS'");
                lsbport.Append(" else '' end ");
                lsbport.Append(" as ORD_CLIENT_SETTLEMENT_TYPE, LAST_UPDT_TIME ");
                lsbport.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                lsbport.Append(" when 8 then 'SOR'");
                lsbport.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                lsbport.Append(", '' as ORD_AUCTION_NO");
                lsbport.Append(", ORD_LEG2_PRICE");
                lsbport.Append(", ORD_TRAIL_PRICE");
                lsbport.Append(", ORD_TRAIL_AMOUNT");
                lsbport.Append(", ORD_BOOK_PROFIT");
                lsbport.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                lsbport.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                lsbport.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                lsbport.Append(" when 3 then 'Bracket'");
                lsbport.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                lsbport.Append(", ORD_TRL_ORD_REFID");
                lsbport.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                lsbport.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                lsbport.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                // The main table is CMD_ORDERS. The correlated subquery below also reads
                // CMD_ORDERS, so serial numbers are compared only within this table.
                lsbport.Append(" from CMD_ORDERS a,SECURITY_EXCH_MAP b ");
                // The buy/sell literal is built the same way as in the DRV query: null becomes ''
                // and single quotes are doubled.
                lsbport.Append("where a.ORD_BUY_SELL_IND = '" + (buysell ?? "").Replace("'", "''") + "'");
                lsbport.Append("and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID ");
                lsbport.Append("AND ORD_TRD_SERIAL_NO =  ");
                // Keeps only the highest ORD_TRD_SERIAL_NO for each order number and exchange
                // trade number in CMD_ORDERS, with the same result as the DRV branch.
                lsbport.Append("(select max(ORD_TRD_SERIAL_NO) from CMD_ORDERS  c ");
                lsbport.Append(" where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
                lsbport.Append(whereCond);
                lsbport.Append(otherWhereCond);
                lsbport.Append(secCond);
                lsbport.Append(lAlgoWhereCond);
                lsbport.Append(lswhrconddrv_time);
                lsbport.Append(bookCond);
                if (Segment != "ALL")
                {
                    if (buysell == "B")
                    {
                        lsbport.Append(" order by " + sortlist);

                    }
                    else
                    {
                        lsbport.Append(" order by " + sortlistSell);
                    }
                }

            }
            else
            {
                // This is the fallback branch, taken when count_cmd_records is zero or negative.
                // It uses the same "G" condition set without the max-serial restriction.
                GetSelectNWhereCond(false, false, "G", out statusCond, out whereCond);

                lsbport.Append("select ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
                lsbport.Append("CASE ord_productid when 'M' then 'MARGIN'");
                lsbport.Append(" when 'C' then 'CASH'");
                lsbport.Append(" when 'L' then 'ML'");
                lsbport.Append(" when 'P' then 'PMS'");
                lsbport.Append(" when 'S' then 'C-SELL'");
                lsbport.Append(" when 'E' then 'E-MARGIN'");
                lsbport.Append(" when 'T' then 'ENCASH'");
                lsbport.Append(" when 'V' then 'COVER'");
                lsbport.Append(" when 'F' then 'SIP'");
                lsbport.Append(" when 'I' then 'INTRADAY'");
                lsbport.Append(" else '' end ord_productid ,");
                // The columns here are unqualified, as in the DRV fallback. The INSTRUMENT alias
                // still matches the name produced by the other branch.
                lsbport.Append(" ORD_SEM_SMST_SECURITY_ID,INSTRUMENT,");
                lsbport.Append(" b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE, b.EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
                lsbport.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE,ORD_TRD_TRADE_QTY  ORD_TRADE_QTY,ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE,ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
                lsbport.Append(" ORD_INTERNALREFID,ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO,");
                lsbport.Append(statusCond);
                lsbport.Append(", ORD_OPEN_CLOSE TRD_OPEN_CLOSE,ORD_COVER_UNCOVER TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,");
                lsbport.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                lsbport.Append(" when 1 then 'NRO PIS'");
                lsbport.Append(" when 2 then 'NRO NON-PIS'");
                lsbport.Append(" when 3 then 'NRE PIS'");
                lsbport.Append(" when 4 then 'NRE NON-PIS'");
                lsbport.Append(" else '' end ");
                lsbport.Append(" as ORD_CLIENT_SETTLEMENT_TYPE, LAST_UPDT_TIME ");
                lsbport.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                lsbport.Append(" when 8 then 'SOR'");
                lsbport.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                lsbport.Append(", '' as ORD_AUCTION_NO");
                lsbport.Append(", ORD_LEG2_PRICE");
                lsbport.Append(", ORD_TRAIL_PRICE");
                lsbport.Append(", ORD_TRAIL_AMOUNT");
                lsbport.Append(", ORD_BOOK_PROFIT");
                lsbport.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                lsbport.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                lsbport.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                lsbport.Append(" when 3 then 'Bracket'");
                lsbport.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                lsbport.Append(", ORD_TRL_ORD_REFID");
                lsbport.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                lsbport.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE IN (4, 0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                lsbport.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                lsbport.Append(" from CMD_ORDERS a,SECURITY_EXCH_MAP b ");
                lsbport.Append(" where a.ORD_BUY_SELL_IND = '" + (buysell ?? "").Replace("'", "''") + "'");
                lsbport.Append(" and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID ");
                // These fragments must be empty or carry their own leading space and connective,
                // because they follow the join condition directly.
                lsbport.Append(whereCond);

                lsbport.Append(otherWhereCond);
                lsbport.Append(secCond);
                lsbport.Append(lAlgoWhereCond);
                lsbport.Append(lswhrconddrv_time);
                lsbport.Append(bookCond);
                // The ordering rule is the same as in the other methods: no ORDER BY for "ALL",
                // sortlist for "B", and sortlistSell for any other side value.
                if (Segment != "ALL")
                {
                    if (buysell == "B")
                    {
                        lsbport.Append(" order by " + sortlist);

                    }
                    else
                    {
                        lsbport.Append(" order by " + sortlistSell);
                    }
                }
            }
            // Both branches return text with the same column names in the same order, so code that
            // reads the result can treat either one the same way.
            return lsbport.ToString();
        }
        #endregion
    }
    #endregion
}
