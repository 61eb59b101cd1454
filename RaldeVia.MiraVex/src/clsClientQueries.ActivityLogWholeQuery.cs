/*
 * Builds SQL text for the activity log of one order side. The commodity builder reads CMD_ORDERS
 * joined to SECURITY_EXCH_MAP and returns two SELECTs joined by UNION: rows not in status 'T' show
 * order values, and rows in status 'T' show trade values under the same aliases.
 * GetActivityLogWholeQuery picks a segment builder from Segment, or joins all four builders with
 * UNION for "ALL". Each builder calls GetSelectNWhereCond, which overwrites the shared statusCond
 * and whereCond fields. The otherWhereCond, secCond and lAlgoWhereCond fields are pasted in as
 * they are. GetSecCond builds the security filter from Symbol, Instrument, ExpDt, StrikePrice and
 * OptType.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        #region EquityClientActLog
        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal; for example
        /// O'B becomes O''B. A null input stays null, and concatenating null in C# adds nothing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Has no ORDER BY, so the result can be embedded as one part of the larger UNION built for
        /// "ALL".
        /// </summary>
        private string ActivityLogCmdQuery(string buysell)
        {
            StringBuilder sbQuery = new StringBuilder();

            // These flags give the conditions for the not-traded half. The call at the second half
            // overwrites both fields, so this call must come before the first half's appends.
            GetSelectNWhereCond(false, false, "G", out statusCond, out whereCond);

            // Orders under the client id 'Dealer' are shown as PRO; other ids pass through
            // unchanged.
            sbQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");

            // Unknown or null product codes fall to ELSE and show an empty string.
            sbQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            sbQuery.Append(" when 'C' then 'CASH'");
            sbQuery.Append(" when 'L' then 'ML'");
            sbQuery.Append(" when 'P' then 'PMS'");
            sbQuery.Append(" when 'S' then 'C-SELL'");
            sbQuery.Append(" when 'E' then 'E-MARGIN'");
            sbQuery.Append(" when 'T' then 'ENCASH'");
            sbQuery.Append(" when 'V' then 'COVER'");
            sbQuery.Append(" when 'F' then 'SIP'");
            sbQuery.Append(" when 'I' then 'INTRADAY'");
            sbQuery.Append(" else '' end  ORD_PRODUCTID ,");

            // Option type 'XX' and strikes of -0.01 or 0 show as ' '. The strike is cast to
            // nvarchar, so every row in the column is text.
            sbQuery.Append(" ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as  OPTION_TYPE,b.EXPIRY_DATE EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
            // The aliases QTY, PRICE and DATETIME are shared with the traded half, which fills
            // them from trade columns. The UNION therefore lines up by position.
            sbQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_QTY_REMAINING QTY,ORD_ORDER_PRICE PRICE,ORD_ORDER_TIME DATETIME,");
            sbQuery.Append(" ORD_INTERNALREFID,ORD_ORDER_NO,ORD_EXCH_ORDER_NO EXCHTRDORDERNO, ");
            // statusCond must be a single select-list item with no leading or trailing comma.
            sbQuery.Append(statusCond);
            sbQuery.Append(" ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code,");

            // Type 0 and any unlisted value both show an empty string; only 1 through 4 get
            // labels.
            sbQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            sbQuery.Append(" when 1 then 'NRO PIS'");
            sbQuery.Append(" when 2 then 'NRO NON-PIS'");
            sbQuery.Append(" when 3 then 'NRE PIS'");
            sbQuery.Append(" when 4 then 'NRE NON-PIS'");
            sbQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");

            // Reserved value 7 shows Algo and 8 shows SOR; every other value, including null,
            // shows Manual.
            sbQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            sbQuery.Append(" when 8 then 'SOR'");
            sbQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");           
            sbQuery.Append(", ORD_LEG2_PRICE");
            sbQuery.Append(", ORD_TRAIL_PRICE");
            sbQuery.Append(", ORD_TRAIL_AMOUNT");
            sbQuery.Append(", ORD_BOOK_PROFIT");
            // For types 1 and 2, a book profit of 0 gives the plain trailing-stop label and any
            // other value adds "with Book Profit"; unlisted types show 'NA'.
            sbQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            sbQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            sbQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            sbQuery.Append(" when 3 then 'Bracket'");
            sbQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");

            sbQuery.Append(", ORD_TRL_ORD_REFID");
            // A 'Y' flag is shown as is. An 'N' flag is shown only for order types 4 or 0, and
            // otherwise becomes 'NA'.
            sbQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            sbQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            sbQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            // A constant 0 keeps the column count equal to the other segment queries in the
            // combined UNION.
            sbQuery.Append(" ,0 as ORD_AUCTION_NO ");
          

            // In this comma join, the security id equality below pairs each order with its map
            // row. Orders with no map row are dropped.
            sbQuery.Append(" FROM CMD_ORDERS a,SECURITY_EXCH_MAP b");

            // The appended fragments follow this predicate with no connective added, so each must
            // start with its own " and" or be empty.
            sbQuery.Append(" WHERE b.SEM_SMST_SECURITY_ID  = a.ORD_SEM_SMST_SECURITY_ID AND ORD_BUY_SELL_IND ='" + EscapeSqlText(buysell) + "' ");
            sbQuery.Append(whereCond);
            sbQuery.Append(otherWhereCond);
            sbQuery.Append(secCond);
            sbQuery.Append(lAlgoWhereCond);
            // A null ORD_STATUS fails both != 'T' and = 'T', so such rows appear in neither half.
            sbQuery.Append(" and a.ORD_STATUS !='T' and ORD_ORDER_TYPE='1L'");
            // UNION also removes rows that match in every selected column across the two halves.
            sbQuery.Append(" UNION ");


            // Passing true as the first flag fetches the traded-half status and conditions; this
            // must run before the statusCond and whereCond appends below.
            GetSelectNWhereCond(true, false, "G", out statusCond, out whereCond);

            sbQuery.Append("select ORD_EXCH_ID, case when (a.ORD_CLIENT_ID = 'Dealer') then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");

            sbQuery.Append(" CASE a.ord_productid when 'M' then 'MARGIN'");
            sbQuery.Append(" when 'C' then 'CASH'");
            sbQuery.Append(" when 'L' then 'ML'");
            sbQuery.Append(" when 'P' then 'PMS'");
            sbQuery.Append(" when 'S' then 'C-SELL'");
            sbQuery.Append(" when 'E' then 'E-MARGIN'");
            sbQuery.Append(" when 'T' then 'ENCASH'");
            sbQuery.Append(" when 'V' then 'COVER'");
            sbQuery.Append(" when 'F' then 'SIP'");
            sbQuery.Append(" when 'I' then 'INTRADAY'");
            sbQuery.Append(" else '' end  ORD_PRODUCTID ,");

            sbQuery.Append(" ORD_SEM_SMST_SECURITY_ID,b.INSTRUMENT_NAME INSTRUMENT,b.SYMBOL SYMBOL,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.EXPIRY_DATE EXPIRY_DATE, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,");
            // Trade quantity, price, time and exchange trade number fill the same positions that
            // hold order values in the first half.
            sbQuery.Append(" ORD_BTM_EMM_MKT_TYPE,ORD_BTM_BOOK_TYPE,ORD_TRD_TRADE_QTY QTY,ORD_TRD_TRADE_PRICE PRICE,ORD_TRD_TRADE_TIME DATETIME,");
            sbQuery.Append(" ORD_INTERNALREFID,ORD_ORDER_NO,ORD_TRD_EXCH_TRADE_NO EXCHTRDORDERNO, ");
            sbQuery.Append(statusCond);
            sbQuery.Append(" ,ORD_SETTLER,ORD_SERIAL_NO,ORD_TRD_SERIAL_NO,ord_acc_code,");
            sbQuery.Append(" CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
            sbQuery.Append(" when 1 then 'NRO PIS'");
            sbQuery.Append(" when 2 then 'NRO NON-PIS'");
            sbQuery.Append(" when 3 then 'NRE PIS'");
            sbQuery.Append(" when 4 then 'NRE NON-PIS'");
            sbQuery.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,LAST_UPDT_TIME ");


            sbQuery.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
            sbQuery.Append(" when 8 then 'SOR'");
            sbQuery.Append(" else 'Manual' END  ORD_ALGO_FLAG,MULTIPLIER_FACTOR,ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
            sbQuery.Append(", ORD_LEG2_PRICE");
            sbQuery.Append(", ORD_TRAIL_PRICE");
            sbQuery.Append(", ORD_TRAIL_AMOUNT");
            sbQuery.Append(", ORD_BOOK_PROFIT");
            sbQuery.Append(", CASE ORD_AT_ORDER_TYPE when 4 then 'Cover'");
            sbQuery.Append(" when 1 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Lmt' else 'TSL Lmt with Book Profit' END ");
            sbQuery.Append(" when 2 then CASE ORD_BOOK_PROFIT when 0 then 'Trail SL Mkt' else 'TSL Mkt with Book Profit' END ");
            sbQuery.Append(" when 3 then 'Bracket'");
            sbQuery.Append(" else 'NA' END  ORD_AT_ORDER_TYPE");

            sbQuery.Append(", ORD_TRL_ORD_REFID");
            sbQuery.Append(", CASE ORD_TRL_AT_MKT_FLAG when 'Y' then ORD_TRL_AT_MKT_FLAG ");
            sbQuery.Append(" when 'N' then CASE WHEN ORD_AT_ORDER_TYPE in (4,0) then ORD_TRL_AT_MKT_FLAG else 'NA' END");
            sbQuery.Append(" else 'NA' END  ORD_TRL_AT_MKT_FLAG");
            sbQuery.Append(" ,0 as ORD_AUCTION_NO ");

            sbQuery.Append(" FROM CMD_ORDERS a,SECURITY_EXCH_MAP b");

            sbQuery.Append(" WHERE b.SEM_SMST_SECURITY_ID  = a.ORD_SEM_SMST_SECURITY_ID AND ORD_BUY_SELL_IND ='" + EscapeSqlText(buysell) + "' ");
            sbQuery.Append(whereCond);
            sbQuery.Append(otherWhereCond);
            sbQuery.Append(secCond);
            sbQuery.Append(lAlgoWhereCond);
            // This is the complement of the first half's status test, so a row with status 'T'
            // appears only here.
            sbQuery.Append(" and a.ORD_STATUS='T' and ORD_ORDER_TYPE='1L'");


            return sbQuery.ToString();
        }
        /// <summary>
        /// An unmatched Segment returns an empty string. For "ALL", each builder's SELECT must have
        /// the same column count and compatible types for the UNION to work. The shared fields keep
        /// the values from the last builder called.
        /// </summary>
        public string GetActivityLogWholeQuery(string buysell)
        {

            string SqlWholeQuery = string.Empty;

            if (Segment == "E")
            {
                SqlWholeQuery = ActivityLogEqQuery(buysell);
            }
            else if (Segment == "D")
            {
                SqlWholeQuery = ActivityLogDerQuery(buysell);
            }
            else if (Segment == "F")
            {
                SqlWholeQuery = ActivityLogCdxQuery(buysell);
            }
            else if (Segment == "G")
            {
                SqlWholeQuery = ActivityLogCmdQuery(buysell);
            }
            else if (Segment == "ALL")
            {
                SqlWholeQuery = ActivityLogEqQuery(buysell);
                SqlWholeQuery = SqlWholeQuery + " UNION ";
                SqlWholeQuery = SqlWholeQuery + ActivityLogDerQuery(buysell);
                SqlWholeQuery = SqlWholeQuery + " UNION ";
                SqlWholeQuery = SqlWholeQuery + ActivityLogCmdQuery(buysell);
                SqlWholeQuery = SqlWholeQuery + " UNION ";
                SqlWholeQuery = SqlWholeQuery + ActivityLogCdxQuery(buysell);

            }
            return SqlWholeQuery;
        }

        /// <summary>
        /// Remarks that are exactly ';' are shown as ' '. The expression carries its own alias and
        /// no commas, and it expects the order table to be aliased a.
        /// </summary>
        public string GetRemarkCond()
        {
            return "  case when (a.ord_remarks = ';')  then ' ' else a.ord_remarks END AS ORD_REMARKS ";
        }

        /// <summary>
        /// Writes the same fragment to secCond and returns it. When no filter applies, both are
        /// empty. Every appended piece starts with "and", so the fragment can follow an existing
        /// predicate.
        /// </summary>
        public string GetSecCond(out string secCond)
        {
            secCond = "";
            StringBuilder qsecond = new StringBuilder();
            DateTime expDt;

            // A null Symbol would throw here; an empty Symbol takes the branches below.
            if (Symbol.Length != 0)
            {
                // LIKE is used, so '%' or '_' inside Symbol act as wildcards.
                if (Segment == "E" || Segment == "ALL")
                {
                    qsecond.Append(" and ord_sem_smst_security_id like  '" + EscapeSqlText(Symbol) + "'");

                    if (Instrument != "ALL")
                    {
                        qsecond.Append("and INSTRUMENT like '" + EscapeSqlText(Instrument) + "'");
                    }
                }
                else if (Instrument == "ALL")
                {
                    // When Instrument is ALL outside equity, only the security id is matched, and
                    // no expiry, strike or option filter is added.
                    qsecond.Append(" and ord_sem_smst_security_id like  '" + EscapeSqlText(Symbol) + "'");

                    if (Instrument != "ALL")
                    {
                        qsecond.Append("and INSTRUMENT like '" + EscapeSqlText(Instrument) + "'");
                    }
                }
                else if (Segment == "D" || Segment == "F" || Segment == "G" || Segment == "ALL")
                {
                    // A specific instrument in segment D, F or G matches on the map table's
                    // symbol, so the query must join SECURITY_EXCH_MAP as b.
                    qsecond.Append(" and  b.symbol like '" + EscapeSqlText(Symbol) + "' ");

                    if (ExpDt != "")
                    {
                        // Convert.ToDateTime parses with the current culture and throws on text it
                        // cannot read. The time is dropped, and the expiry is compared as
                        // dd/MM/yyyy text; for example, day 5 of month 3 becomes '05/03/' followed
                        // by the year.
                        expDt = Convert.ToDateTime(ExpDt);
                        DateTime expDtNew = expDt.Date;
                        expDt = expDtNew;
                        expDt = expDtNew;
                        qsecond.Append(" and b.EXPIRY_DATE = '" + expDt.Day.ToString("00") + "/" + expDt.Month.ToString("00") + "/" + expDt.Year + "'");
                    }


                    // The strike and option filters are added only when the options entry for the
                    // trimmed Instrument is not false.
                    if (!(clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()] == false))
                    {
                        // A strike of 0 adds no filter. A nonzero strike is formatted with the
                        // current culture and compared as a quoted literal.
                        if (StrikePrice.ToString() != "" && StrikePrice != 0)
                        {
                            qsecond.Append(" and b.STRIKE_PRICE = '" + StrikePrice.ToString() + "'");
                        }

                        // An empty OptType or "ALL" leaves the option type unfiltered.
                        if (OptType != "" && OptType != "ALL")
                        {
                            qsecond.Append(" and b.OPTION_TYPE like '" + EscapeSqlText(OptType) + "'");
                        }
                    }
                    if (Instrument != "ALL")
                    {
                        qsecond.Append("and b.INSTRUMENT_NAME like '" + EscapeSqlText(Instrument) + "'");
                    }
                }
            }
            else if (Segment == "D" || Segment == "F" || Segment == "G")
            {
                if (ExpDt != "")
                {
                    expDt = Convert.ToDateTime(ExpDt);
                    DateTime expDtNew = expDt.Date;
                    qsecond.Append(" and b.EXPIRY_DATE = '" + expDtNew.Day.ToString("00") + "/" + expDtNew.Month.ToString("00") + "/" + expDtNew.Year + "'");

                }

                if (!(clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()] == false))
                {
                    if (StrikePrice.ToString() != "" && StrikePrice != 0)
                    {
                        qsecond.Append(" and b.STRIKE_PRICE = '" + StrikePrice.ToString() + "'");
                    }

                    if (OptType != "" && OptType != "ALL")
                    {
                        qsecond.Append(" and b.OPTION_TYPE like '" + EscapeSqlText(OptType) + "'");
                    }
                }
                if (Instrument != "ALL")
                {
                    qsecond.Append("and b.INSTRUMENT_NAME like '" + EscapeSqlText(Instrument) + "'");
                }
            }
            else if (Instrument != "ALL")
            {
                qsecond.Append("and INSTRUMENT like '" + EscapeSqlText(Instrument) + "'");
            }

            secCond = qsecond.ToString();

            return qsecond.ToString();


        }
    }
#endregion
}
