/*
 * Builds SQL text for trade listings: one query reads derivative trades from DRV_ORDERS joined to
 * SECURITY_EXCH_MAP, and two read equity trades from ORDERS. Each builder first calls
 * GetSelectNWhereCond to fill the shared statusCond and whereCond fields. It then writes a SELECT
 * that turns coded columns into display text and appends filter fragments held in other class
 * fields (otherWhereCond, secCond, bookCond and more). Every builder branches on a record-count
 * field: when the count is positive, a correlated subquery keeps only the latest serial row per
 * order and exchange trade number. EscapeSqlQuote protects the one caller-supplied value, the
 * buy/sell indicator.
 */
using System;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Returns the derivative trade query for one buy/sell side. The two branches select mostly
        /// the same columns; only the positive-count branch adds the latest-serial subquery.
        /// Nothing is executed here; the caller runs the returned text.
        /// </summary>
        string PendingTradeTradesDrvQueryString(string buysell)
        {
            StringBuilder lsquery = new StringBuilder(); 
             
        // A positive count_drv_records picks the branch that collapses repeated rows of one trade
        // down to a single row. Zero or a negative count returns every matching row.
        if(count_drv_records > 0)
        {
            // This must run before the SELECT is built, because statusCond is written into the
            // column list below. whereCond is appended further down. Both are class fields passed
            // as out arguments, so each call overwrites what an earlier builder left in them.
            GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);

            // The client column reports any 'Dealer' row as 'PRO' and passes every other client id
            // through unchanged.
            lsquery.Append("SELECT ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
            // Maps the one-letter product code to a label, for example 'I' gives 'INTRADAY'. Any
            // code not listed, including NULL, falls to the else branch and gives an empty string.
            lsquery.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
            lsquery.Append(" when 'C' then 'CASH'");
            lsquery.Append(" when 'L' then 'ML'");
            lsquery.Append(" when 'P' then 'PMS'");
            lsquery.Append(" when 'S' then 'C-SELL'");
            lsquery.Append(" when 'E' then 'E-MARGIN'");
            lsquery.Append(" when 'T' then 'ENCASH'");
            lsquery.Append(" when 'V' then 'COVER'");
            lsquery.Append(" when 'F' then 'SIP'");
            lsquery.Append(" when 'I' then 'INTRADAY'");
            lsquery.Append(" else '' end ord_productid ,");
            lsquery.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_TRD_TRADE_QTY  ORD_TRADE_QTY, ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE, ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
            // These instrument, symbol, option, expiry and strike columns come from
            // SECURITY_EXCH_MAP through alias b, so they rely on the join condition added after
            // FROM.
            lsquery.Append(" a.ORD_SEM_SMST_SECURITY_ID ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,");
            lsquery.Append(" b.SYMBOL SYMBOL, b.OPTION_TYPE, b.EXPIRY_DATE, b.STRIKE_PRICE ,");
            // Builds a display value of the form "order (exchange order)". Casting ORD_ORDER_NO to
            // integer before the || concatenation drops leading zeros: a stored 00123 with
            // exchange number 9876 renders as "123  (9876)".
            lsquery.Append(" ORD_INTERNALREFID, ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,ORD_ORDER_NO,");
            // The comma before and after this point mean statusCond must be one or more complete
            // column expressions, with no leading or trailing comma of its own.
            lsquery.Append(statusCond);
            lsquery.Append(" ,ORD_OPEN_CLOSE,ORD_COVER_UNCOVER,ORD_SERIAL_NO,ORD_EXCH_ORDER_NO, ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE ,");
            // Maps settlement types 1 to 4 to the four NRO/NRE labels; 0 and any other value give
            // an empty string.
            lsquery.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            lsquery.Append(" when 1 then 'NRO PIS'");
            lsquery.Append(" when 2 then 'NRO NON-PIS'");
            lsquery.Append(" when 3 then 'NRE PIS'");
            lsquery.Append(" when 4 then 'NRE NON-PIS'");
            lsquery.Append(" else '' end ");
            lsquery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE  ");

            // ORD_Reserved equal to 7 is shown as 'Algo'; every other value, including NULL, is
            // shown as 'Manual'.
            lsquery.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
            // Uses an old-style comma join; the WHERE line that follows supplies the join
            // predicate on the security id.
            lsquery.Append(" else 'Manual' END  ORD_ALGO_FLAG from DRV_ORDERS a,SECURITY_EXCH_MAP b ");
            lsquery.Append("where b.SEM_SMST_SECURITY_ID = a.ORD_SEM_SMST_SECURITY_ID ");
            // The side value is placed inside a quoted literal, so it goes through EscapeSqlQuote
            // first; a quote inside it is doubled and cannot end the literal early.
            lsquery.Append("and a.ORD_BUY_SELL_IND = '" + EscapeSqlQuote(buysell) + "'");
            // Correlated subquery on a second copy of DRV_ORDERS, aliased c: of all rows sharing
            // an order number and exchange trade number, only the one with the highest
            // ORD_TRD_SERIAL_NO survives. If trade T1 of order 5 is stored with serials 3 and 4,
            // only serial 4 is returned.
            lsquery.Append("AND ORD_TRD_SERIAL_NO =  ");
            lsquery.Append("(select max(ORD_TRD_SERIAL_NO) from DRV_ORDERS  c ");
            lsquery.Append(" where c.ord_order_no = a.ord_order_no and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO ) ");
            // These fragments are appended as raw text right after the previous condition. Each
            // must therefore carry its own leading space and connective such as AND, or be empty.
            lsquery.Append(whereCond);
            lsquery.Append(otherWhereCond);
            lsquery.Append(secCond);
            lsquery.Append(bookCond);

        }       
        else
        {            
            // Same setup as the other branch. This SELECT reads ORD_SEM_SMST_SECURITY_ID and
            // INSTRUMENT without a table alias, where the first branch reads them through a and b.
            GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);

            lsquery.Append("select ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
            lsquery.Append("CASE ord_productid when 'M' then 'MARGIN'");
            lsquery.Append(" when 'C' then 'CASH'");
            lsquery.Append(" when 'L' then 'ML'");
            lsquery.Append(" when 'P' then 'PMS'");
            lsquery.Append(" when 'S' then 'C-SELL'");
            lsquery.Append(" when 'E' then 'E-MARGIN'");
            lsquery.Append(" when 'T' then 'ENCASH'");
            lsquery.Append(" when 'V' then 'COVER'");
            lsquery.Append(" when 'F' then 'SIP'");
            lsquery.Append(" when 'I' then 'INTRADAY'");
            lsquery.Append(" else '' end ord_productid ,");
            lsquery.Append(" ORD_SEM_SMST_SECURITY_ID,INSTRUMENT,");
            lsquery.Append(" ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE,ORD_TRD_TRADE_QTY  ORD_TRADE_QTY,ORD_TRD_TRADE_PRICE  ORD_TRADE_PRICE,ORD_TRD_TRADE_TIME ORD_TRADE_TIME,ORD_GIVE_UP_FLG,");
            lsquery.Append(" b.SYMBOL SYMBOL, b.OPTION_TYPE, b.EXPIRY_DATE,b.STRIKE_PRICE ,");
            lsquery.Append(" ORD_INTERNALREFID, ORD_TRD_EXCH_TRADE_NO , cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO ,ORD_ORDER_NO,");
            lsquery.Append(statusCond);
            lsquery.Append(", ORD_OPEN_CLOSE,ORD_COVER_UNCOVER,ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ORD_ACC_CODE,' ' as ORD_CA_CLIENT_TYPE,");
            lsquery.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            lsquery.Append(" when 1 then 'NRO PIS'");
            lsquery.Append(" when 2 then 'NRO NON-PIS'");
            lsquery.Append(" when 3 then 'NRE PIS'");
            lsquery.Append(" when 4 then 'NRE NON-PIS'");
            lsquery.Append(" else '' end ");
            lsquery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE  ");
            lsquery.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
            lsquery.Append(" else 'Manual' END  ORD_ALGO_FLAG from DRV_ORDERS a,SECURITY_EXCH_MAP b ");
            lsquery.Append(" where b.SEM_SMST_SECURITY_ID  = a.ORD_SEM_SMST_SECURITY_ID  ");
            lsquery.Append(" and a.ORD_BUY_SELL_IND = '" + EscapeSqlQuote(buysell) + "'");
            lsquery.Append(whereCond);
            lsquery.Append(otherWhereCond);
            lsquery.Append(secCond);
            lsquery.Append(bookCond);

        }
        return lsquery.ToString();
        }

        /// <summary>
        /// Returns the equity trade query for one side, read from ORDERS alone with no security
        /// join. As with the derivative builder, a positive equity count adds the latest-serial
        /// subquery.
        /// </summary>
        string PendingTradeTradesEqQueryString(string buysell) 
        {
            StringBuilder lsquery = new StringBuilder();
                

            // count_equ_records goes through Convert.ToInt32 before the comparison, so a value
            // that cannot convert throws here, before any SQL is built.
            if (Convert.ToInt32(count_equ_records) > 0)
            {
                GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);
                
                lsquery.Append("SELECT  ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
                lsquery.Append("CASE ord_productid when 'M' then 'MARGIN'");
                lsquery.Append(" when 'C' then 'CASH'");
                lsquery.Append(" when 'L' then 'ML'");
                lsquery.Append(" when 'P' then 'PMS'");
                lsquery.Append(" when 'S' then 'C-SELL'");
                lsquery.Append(" when 'E' then 'E-MARGIN'");
                lsquery.Append(" when 'T' then 'ENCASH'");
                lsquery.Append(" when 'V' then 'COVER'");
                lsquery.Append(" when 'F' then 'SIP'");
                lsquery.Append(" when 'I' then 'INTRADAY'");
                lsquery.Append(" else '' end ord_productid ,");
                // Equity rows have no give-up flag, so a blank constant fills that column under
                // the same alias the derivative query uses.
                lsquery.Append("ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE, ORD_TRADE_QTY ,ORD_TRADE_PRICE, ORD_TRADE_TIME,' ' ORD_GIVE_UP_FLG ,");            
                // Constants fill INSTRUMENT, OPTION_TYPE, EXPIRY_DATE and STRIKE_PRICE, and the
                // security id stands in as SYMBOL. This gives these columns the same names the
                // derivative query reads from SECURITY_EXCH_MAP.
                lsquery.Append(" ORD_SEM_SMST_SECURITY_ID ,'EQUITY' INSTRUMENT,ORD_SEM_SMST_SECURITY_ID SYMBOL,' '  OPTION_TYPE,' ' EXPIRY_DATE,' '  STRIKE_PRICE, ");
                lsquery.Append(" ORD_INTERNALREFID,ORD_TRD_EXCH_TRADE_NO ,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO,");
                lsquery.Append(statusCond);
                // The open/close and cover flags are blank constants here, and their aliases
                // differ from the derivative query's ORD_OPEN_CLOSE and ORD_COVER_UNCOVER. Client
                // type comes from the row instead of the derivative query's blank.
                lsquery.Append(" ,' ' TRD_OPEN_CLOSE_FLG,' ' TRD_COVER_UNCOVER_FLG,ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ord_acc_code,ord_ca_client_type,");
                // In this branch settlement type 0 yields a single space rather than the empty
                // string used in the other equity branch.
                lsquery.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                lsquery.Append(" when 1 then 'NRO PIS'");
                lsquery.Append(" when 2 then 'NRO NON-PIS'");
                lsquery.Append(" when 3 then 'NRE PIS'");
                lsquery.Append(" when 4 then 'NRE NON-PIS'");
                lsquery.Append(" else '' end ");
                lsquery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");


                lsquery.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                lsquery.Append(" else 'Manual' END  ORD_ALGO_FLAG from ORDERS a  ");
                lsquery.Append("where a.ORD_BUY_SELL_IND = '"+ EscapeSqlQuote(buysell) +"' ");
                lsquery.Append(whereCond);
                lsquery.Append(otherWhereCond);
                lsquery.Append(secCond);
                lsquery.Append(bookCond);
                // This subquery follows the appended filters rather than preceding them, unlike
                // the derivative builder. Both end up ANDed in the WHERE clause, so the placement
                // does not change which rows match.
                lsquery.Append(" AND ORD_TRD_SERIAL_NO =  ");
                lsquery.Append("(select max(ORD_TRD_SERIAL_NO) from  ORDERS c ");
                lsquery.Append(" where c.ord_order_no=a.ord_order_no and  c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO)");

            }
            else
            {
				// No latest-serial subquery in this branch, so every stored serial row of a trade
				// that passes the filters is returned.
				GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);
               
                lsquery.Append("select ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END  ORD_CLIENT_ID,ORD_SETTLER,");
                lsquery.Append("CASE ord_productid when 'M' then 'MARGIN'");
                lsquery.Append(" when 'C' then 'CASH'");
                lsquery.Append(" when 'L' then 'ML'");
                lsquery.Append(" when 'P' then 'PMS'");
                lsquery.Append(" when 'S' then 'C-SELL'");
                lsquery.Append(" when 'E' then 'E-MARGIN'");
                lsquery.Append(" when 'T' then 'ENCASH'");
                lsquery.Append(" when 'V' then 'COVER'");
                lsquery.Append(" when 'F' then 'SIP'");
                lsquery.Append(" when 'I' then 'INTRADAY'");
                lsquery.Append(" else '' end ord_productid ,");
                lsquery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_TRADE_QTY ,ORD_TRADE_PRICE , ORD_TRADE_TIME,' ' as ORD_GIVE_UP_FLG ,");            
                // Unlike the positive-count branch, OPTION_TYPE and EXPIRY_DATE are empty strings
                // here rather than single spaces.
                lsquery.Append(" ord_sem_smst_security_id, 'EQUITY' INSTRUMENT,ord_sem_smst_security_id  SYMBOL,'' OPTION_TYPE,'' EXPIRY_DATE,' '  STRIKE_PRICE, ");
                lsquery.Append(" ORD_INTERNALREFID,ORD_TRD_EXCH_TRADE_NO ,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO,");
                lsquery.Append(statusCond);
                lsquery.Append(",' ' TRD_OPEN_CLOSE,' ' TRD_COVER_UNCOVER,ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ord_acc_code,ord_ca_client_type,");
                lsquery.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                lsquery.Append(" when 1 then 'NRO PIS'");
                lsquery.Append(" when 2 then 'NRO NON-PIS'");
                lsquery.Append(" when 3 then 'NRE PIS'");
                lsquery.Append(" when 4 then 'NRE NON-PIS'");
                lsquery.Append(" else '' end ");
                lsquery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE ");

                lsquery.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                lsquery.Append(" else 'Manual' END  ORD_ALGO_FLAG from ORDERS a  ");
                lsquery.Append(" where  a.ORD_BUY_SELL_IND = '" + EscapeSqlQuote(buysell) + "' ");
                lsquery.Append(whereCond);
                lsquery.Append(otherWhereCond);
                lsquery.Append(secCond);
                lsquery.Append(bookCond);
            }

            return lsquery.ToString();

        }

           /// <summary>
           /// Builds the equity query for previous trades. It has the same base shape as
           /// PendingTradeTradesEqQueryString, adds order-type, trailing and auction columns, and
           /// applies the algo and time filters plus an optional ORDER BY.
           /// </summary>
           string PreviousTradeEqQueryString(string buysell)
           {
               StringBuilder lsquery = new StringBuilder();

               // Same count test as the pending equity builder: a positive count_equ_records adds
               // the latest-serial subquery; otherwise every serial row is kept.
               if (Convert.ToInt32(count_equ_records) > 0)
               {
                   GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);
                   lsquery.Append("SELECT  ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END ORD_CLIENT_ID,ORD_SETTLER,");
                   lsquery.Append("CASE ord_productid when 'M' then 'MARGIN'");
                   lsquery.Append(" when 'C' then 'CASH'");
                   lsquery.Append(" when 'L' then 'ML'");
                   lsquery.Append(" when 'P' then 'PMS'");
                   lsquery.Append(" when 'S' then 'C-SELL'");
                   lsquery.Append(" when 'E' then 'E-MARGIN'");
                   lsquery.Append(" when 'T' then 'ENCASH'");
                   lsquery.Append(" when 'V' then 'COVER'");
                   lsquery.Append(" when 'F' then 'SIP'");
                   lsquery.Append(" when 'I' then 'INTRADAY'");
                   lsquery.Append(" else '' end ord_productid ,");
                   // The security and placeholder instrument columns come before the market and
                   // book type columns here, so column positions differ from
                   // PendingTradeTradesEqQueryString even where the names match.
                   lsquery.Append(" ORD_SEM_SMST_SECURITY_ID ,'EQUITY' INSTRUMENT,ORD_SEM_SMST_SECURITY_ID SYMBOL,' '  OPTION_TYPE,' ' EXPIRY_DATE,' '  STRIKE_PRICE, ");
                   lsquery.Append("ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE, ORD_TRADE_QTY ,ORD_TRADE_PRICE, ORD_TRADE_TIME,' ' ORD_GIVE_UP_FLG ,");            
                   lsquery.Append(" ORD_INTERNALREFID,ORD_TRD_EXCH_TRADE_NO ,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO,");
                   lsquery.Append(statusCond);
                   // ORD_TRD_SERIAL_NO is returned under the alias ORD_SERIAL_NO, and a client
                   // type of '0' is shown as a single space.
                   lsquery.Append(" ,' ' TRD_OPEN_CLOSE,' ' TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ord_acc_code,case ord_ca_client_type when '0' then ' ' else ord_ca_client_type end ord_ca_client_type,");
                   lsquery.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ' '");
                   lsquery.Append(" when 1 then 'NRO PIS'");
                   lsquery.Append(" when 2 then 'NRO NON-PIS'");
                   lsquery.Append(" when 3 then 'NRE PIS'");
                   lsquery.Append(" when 4 then 'NRE NON-PIS'");
                   lsquery.Append(" else '' end ");
                   lsquery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
                   lsquery.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                   // Adds a third label: ORD_Reserved 8 becomes 'SOR'. Seven is still 'Algo' and
                   // anything else is 'Manual'.
                   lsquery.Append(" when 8 then 'SOR'");
                   // MULTIPLIER_FACTOR is always the text '1' in this query.
                   lsquery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' as MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE,ORD_GTC_FLG,ORD_AUCTION_NO");
                   lsquery.Append(", ORD_LEG2_PRICE");
                   lsquery.Append(", ORD_TRAIL_PRICE");
                   lsquery.Append(", ORD_TRAIL_AMOUNT");
                   lsquery.Append(", ORD_BOOK_PROFIT");
                   // Labels the order type: 4 is Cover and 3 is Bracket. Types 1 and 2 split on
                   // ORD_BOOK_PROFIT, where 0 gives the plain trailing label and any other value
                   // gives the book-profit variant. Every other type gives 'NA'.
                   lsquery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                   lsquery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                   lsquery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                   lsquery.Append(" when 3 then 'Bracket'");
                   lsquery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                    lsquery.Append(", ORD_TRL_ORD_REFID ");
                   // 'Y' passes through. 'N' passes through only when the order type is 4 or 0;
                   // for example 'N' with type 1 becomes 'NA'. Any other flag value becomes 'NA'.
                   lsquery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                   lsquery.Append(" when 'N' then CASE ORD_AT_ORDER_TYPE when 4 then ORD_TRL_AT_MKT_FLAG when 0 then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                   lsquery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                   lsquery.Append(" from  ORDERS a ");
                   lsquery.Append("where a.ORD_BUY_SELL_IND = '" + EscapeSqlQuote(buysell) + "' ");
                   lsquery.Append(whereCond);
                   lsquery.Append(otherWhereCond);
                   lsquery.Append(secCond);
                   // lAlgoWhereCond is appended here, unlike in the pending builders, and follows
                   // the same raw-fragment rule as the other filters.
                   lsquery.Append(lAlgoWhereCond);
                   lsquery.Append(" AND ORD_TRD_SERIAL_NO =  ");
                   lsquery.Append("(select max(ORD_TRD_SERIAL_NO) from  ORDERS c ");
                   lsquery.Append(" where c.ord_order_no=a.ord_order_no and  c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO)");
                   // The time filter and book filter come after the subquery, and both must begin
                   // with their own connective.
                   lsquery.Append(lswhrcondeq_time);
                   lsquery.Append(bookCond);

                   // ORDER BY is added last because it has to follow every WHERE condition. When
                   // Segment is "ALL", no ordering is appended and row order is left to the
                   // database. sortlist is inserted unescaped.
                   if (Segment != "ALL")
                   {
                       lsquery.Append(" order by " + sortlist);
                   }

               }
               else
               {
                   // Same setup as the other branch. This path has no latest-serial subquery, and
                   // it uses empty strings where the other branch uses spaces for the option and
                   // expiry placeholders.
                   GetSelectNWhereCond(false, false, "E", out statusCond, out whereCond);
                   lsquery.Append("select ORD_EXCH_ID, case when ORD_CLIENT_ID = 'Dealer' then 'PRO' else ORD_CLIENT_ID END  ORD_CLIENT_ID,ORD_SETTLER,");
                   lsquery.Append("CASE ord_productid when 'M' then 'MARGIN'");
                   lsquery.Append(" when 'C' then 'CASH'");
                   lsquery.Append(" when 'L' then 'ML'");
                   lsquery.Append(" when 'P' then 'PMS'");
                   lsquery.Append(" when 'S' then 'C-SELL'");
                   lsquery.Append(" when 'E' then 'E-MARGIN'");
                   lsquery.Append(" when 'T' then 'ENCASH'");
                   lsquery.Append(" when 'V' then 'COVER'");
                   lsquery.Append(" when 'F' then 'SIP'");
                   lsquery.Append(" when 'I' then 'INTRADAY'");
                   lsquery.Append(" else '' end ord_productid ,");
                   lsquery.Append(" ord_sem_smst_security_id, 'EQUITY' INSTRUMENT,ord_sem_smst_security_id  SYMBOL,'' OPTION_TYPE,'' EXPIRY_DATE,' '  STRIKE_PRICE, ");
                   lsquery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_TRADE_QTY ,ORD_TRADE_PRICE , ORD_TRADE_TIME,' ' as ORD_GIVE_UP_FLG ,");
                   lsquery.Append(" ORD_INTERNALREFID,ORD_TRD_EXCH_TRADE_NO ,cast(ORD_ORDER_NO as integer) || '  (' || ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,ORD_ORDER_NO,");
                   lsquery.Append(statusCond);
                   lsquery.Append(" ,' ' TRD_OPEN_CLOSE,' ' TRD_COVER_UNCOVER,ORD_TRD_SERIAL_NO ORD_SERIAL_NO,ORD_EXCH_ORDER_NO,ord_acc_code,case ord_ca_client_type when '0' then ' ' else ord_ca_client_type end ord_ca_client_type,");
                   lsquery.Append("CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                   lsquery.Append(" when 1 then 'NRO PIS'");
                   lsquery.Append(" when 2 then 'NRO NON-PIS'");
                   lsquery.Append(" when 3 then 'NRE PIS'");
                   lsquery.Append(" when 4 then 'NRE NON-PIS'");
                   lsquery.Append(" else '' end ");
                   lsquery.Append(" as ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");
                   lsquery.Append(" ,CASE ORD_Reserved when 7 then 'Algo'");
                   lsquery.Append(" when 8 then 'SOR'");
                   lsquery.Append(" else 'Manual' END  ORD_ALGO_FLAG,'1' as MULTIPLIER_FACTOR, ORD_UM_USER_ID ORD_USER_ID, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                   // This branch returns ORD_AUCTION_NO as an empty constant instead of reading
                   // the column.
                   lsquery.Append(", '' as ORD_AUCTION_NO");
                   lsquery.Append(", ORD_LEG2_PRICE");
                   lsquery.Append(", ORD_TRAIL_PRICE");
                   lsquery.Append(", ORD_TRAIL_AMOUNT");
                   lsquery.Append(", ORD_BOOK_PROFIT");
                   lsquery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
                   lsquery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
                   lsquery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
                   lsquery.Append(" when 3 then 'Bracket'");
                   lsquery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");
                    lsquery.Append(", ORD_TRL_ORD_REFID");
                   lsquery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
                   lsquery.Append(" when 'N' then CASE ORD_AT_ORDER_TYPE when 4 then ORD_TRL_AT_MKT_FLAG when 0 then ORD_TRL_AT_MKT_FLAG else 'NA' END");
                   lsquery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
                   lsquery.Append(" from  ORDERS a ");
                   lsquery.Append(" where  a.ORD_BUY_SELL_IND = '" + EscapeSqlQuote(buysell) + "' ");
                   lsquery.Append(whereCond);
                   lsquery.Append(otherWhereCond);
                   lsquery.Append(secCond);
                   lsquery.Append(lAlgoWhereCond);
                   // The time and book filters follow the algo filter directly, since there is no
                   // subquery in this branch.
                   lsquery.Append(lswhrcondeq_time);
                   lsquery.Append(bookCond);
                  
                   if (Segment != "ALL")
                   {
                       lsquery.Append(" order by " + sortlist);
                   }
               }

               return lsquery.ToString();

           }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Neil becomes O''Neil. A null input returns null, and concatenating null in C# adds
        /// nothing, so the caller's condition becomes = ''.
        /// </summary>
        static string EscapeSqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
