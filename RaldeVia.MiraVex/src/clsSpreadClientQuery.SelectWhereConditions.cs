/*
 * Builds SQL text fragments for querying spread client orders and trades. GetSecCond turns the
 * instance's filter members (Symbol, Segment, ExpDt1, ExpDt2, CombExpDt, Instrument, StrikePrice,
 * OptType) into extra WHERE conditions. GetSelectNWhereCond reads the global query kind in
 * clsBALCommon.gobjclsVariable.Queries and produces a CASE column that labels each row's status,
 * plus a WHERE filter; the seg argument picks which segment's pair is handed back. Both methods
 * return fragments that begin with "and", so a caller appends them to a WHERE clause that already
 * has at least one condition. Text that comes from filter values goes through EscapeSqlValue
 * before it is placed inside quotes, and numeric codes come from the Orders enum or from literals.
 */
using System.Text;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Provides a class to get the Select and where condition based on the various query condition
    /// criteria such as order status confirmed, order status pending etc
    /// </summary>
    public partial class clsSpreadClientQuery
    {
        /// <summary>
        /// Get the Security condition to show ORders the Selected Symbol 
        /// from the right side Symbol Search List
        /// </summary>
        /// <param name="secCond"> security condition</param>
        public string GetSecCond(out string secCond)
        {
            // The out value starts empty and is overwritten near the end with the same text the
            // method returns. If no branch below appends anything, the caller gets an empty
            // string, which adds no filter.
            secCond = string.Empty;
            // Conditions are appended in a fixed order: security or symbol first, then expiry,
            // strike, option type and instrument. Each one carries its own leading "and", so any
            // subset can be concatenated without further joining logic.
            StringBuilder whereSec = new StringBuilder();

            try
            {
                // The symbol filter applies only when Symbol is non-empty. Symbol must not be
                // null, because reading Length on null throws, and the catch below passes that
                // exception on to the caller.
                if (Symbol.Length > 0)
                {
                    // Segment "E" filters on the security id column of the order table "a". The
                    // filter is a prefix match: Symbol "AB" produces " and
                    // a.ord_sem_smst_security_id like  'AB%'", which matches every security id
                    // that starts with AB.
                    if (Segment == "E")
                    {
                        // EscapeSqlValue doubles any quote in Symbol so the literal stays closed.
                        // For example, O'K becomes O''K, and the fragment reads like 'O''K%'.
                        whereSec.Append(" and a.ord_sem_smst_security_id like "  + " '" + EscapeSqlValue(Symbol) + "%'");
                    }
                    else if (Segment == "D" || Segment == "F" || Segment=="ALL")
                    {
                        // For the D, F and ALL segments the prefix match runs against the symbol
                        // column of the "scb1" join instead of the order table. The expiry, option
                        // and instrument filters are then added below, in the same way as the
                        // branch that handles no symbol.
                        whereSec.Append(" and  scb1.SCM_SYMBOL1 like " + "'" + EscapeSqlValue(Symbol) + "%' ");

                        // Both ExpDt1 and ExpDt2 must be non-empty for an expiry filter to be
                        // added, but the value compared is CombExpDt, not either of the two dates.
                        // When either date is empty, no expiry condition is written at all.
                        if (ExpDt1 != "" && ExpDt2 != "")
                        {
                            whereSec.Append(" and scb1.SCM_COMB_EXP = '" + EscapeSqlValue(CombExpDt) + "'");
                        }

                        // The strike and option-type filters apply only when the trimmed
                        // Instrument maps to true in coll_OPTIONS. Instrument must not be null,
                        // since Trim is called on it. An instrument that maps to false skips both
                        // filters.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                        {
                            //Determine Strike Price only if selected
                            if (StrikePrice.ToString() != "" && StrikePrice != 0)
                            {
                                // StrikePrice is written unquoted, as a number. A zero strike adds
                                // no filter, so for example 0 leaves strikes open, while 1500 adds
                                // " and scb1.SCM_STRIKE_PRICE1 = 1500".
                                whereSec.Append(" and scb1.SCM_STRIKE_PRICE1 = " + StrikePrice.ToString());
                            }
                            //Determine Option Type = if selected
                            if (OptType != "" && OptType != "ALL")
                            {
                                // An empty OptType, "ALL" and "XX" all leave the option type open.
                                // Any other value, such as "CE", adds an equality test on
                                // SCM_OPTION_TYPE1.
                                if (OptType != "XX")
                                {
                                    whereSec.Append(" and scb1.SCM_OPTION_TYPE1 = " + "'" + EscapeSqlValue(OptType) + "'");
                                }
                            }
                        }
                        // "ALL" means no instrument filter. Any other value adds an exact match on
                        // SCM_INSTRUMENT_NAME1.
                        if (Instrument != "ALL")
                        {
                            whereSec.Append("and scb1.SCM_INSTRUMENT_NAME1 = " + "'" + EscapeSqlValue(Instrument) + "'");
                        }
                    }
                }
                //The condition will be Applied when user selects FUTURE or OPTIONS and a Symbol is not Selected
                else if (Segment == "D" || Segment == "F")
                {
                    // This branch is reached only when Symbol is empty and Segment is D or F. It
                    // adds the same expiry, option and instrument filters as the symbol branch,
                    // without the symbol prefix. Segment "ALL" with an empty Symbol does not come
                    // here; it falls through to the last branch.
                    if (ExpDt1 != "" && ExpDt2 != "")
                    {
                        whereSec.Append(" and scb1.SCM_COMB_EXP = '" + EscapeSqlValue(CombExpDt) + "'");
                    }

                    // This is the same coll_OPTIONS gate as in the symbol branch. Only instruments
                    // that map to true get strike and option-type conditions.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                    {
                        //Determine Strike Price only if selected
                        if (StrikePrice.ToString() != "" && StrikePrice != 0)
                        {
                            // A zero strike means no strike filter. A non-zero strike is compared
                            // as an unquoted number.
                            whereSec.Append(" and scb1.SCM_STRIKE_PRICE1 = " + StrikePrice.ToString());
                        }
                        //Determine Option Type = if selected
                        if (OptType != "" && OptType != "ALL")
                        {
                            // "XX", like "ALL" and empty, adds no option-type condition.
                            if (OptType != "XX")
                            {
                                whereSec.Append(" and scb1.SCM_OPTION_TYPE1 = " + "'" + EscapeSqlValue(OptType) + "'");
                            }
                        }
                    }
                    // "ALL" skips the instrument filter. Any other instrument is matched exactly
                    // on the scb1 column.
                    if (Instrument != "ALL")
                    {
                        whereSec.Append("and scb1.SCM_INSTRUMENT_NAME1 = " + "'" + EscapeSqlValue(Instrument) + "'");
                    }
                }
                //When the user has selected Instruemnt other than the normal Instruments
                else if (Instrument != "ALL")
                {
                        // This branch runs when Symbol is empty and Segment is neither D nor F,
                        // for example "E" or "ALL". It filters an unqualified INSTRUMENT column
                        // with LIKE but adds no wildcard, so the value must match the whole
                        // column, apart from any % or _ characters inside Instrument itself.
                        whereSec.Append("and INSTRUMENT like " + "'" + EscapeSqlValue(Instrument) + "'");
                }
            }
            catch
            {
                // The exception is passed on unchanged. Nothing is logged or recovered, so secCond
                // is not assigned on this path.
                throw;
            }
            // The out parameter and the return value carry identical text, so a caller can use
            // whichever form suits it.
            secCond = whereSec.ToString();
            return whereSec.ToString();
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Only single quotes are changed; each one is doubled, so ab'c becomes ab''c. A null
            // value is returned as null, and when C# concatenates null into a string it adds
            // nothing, so the resulting literal is empty quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Get the Select and Where Conditions based upon the Order Status
        /// </summary>
        /// <param name="trdFlg">Flag to indicate if the query is to be run on Trg or Non-Trg Tables</param>
        /// <param name="oiPendTrdFlg">Flag to indicate if the query is to be run for OI Pending Tarde</param>
        /// <param name="seg">Segment</param>
        /// <param name="selectClause">Select  CLause string</param>
        /// <param name="whereClause">Where  CLause string</param>
        public void GetSelectNWhereCond(bool trdFlg, bool oiPendTrdFlg, string seg, out string selectClause, out string whereClause)
        {
            // Both outputs default to empty. They stay empty when Queries matches no case below,
            // or when seg is not "E", "D" or "F".
            selectClause = string.Empty;
            whereClause = string.Empty;

            // The D and F builders are filled in parallel. Most cases write identical text into
            // both, but ACTIVITY_LOG can rebuild one of them independently, depending on Segment.
            StringBuilder sqlSelectClauseD = new StringBuilder();
            StringBuilder sqlSelectClauseF = new StringBuilder();

            StringBuilder sqlWhereClauseD = new StringBuilder();
            // sqlWhereClauseTrade and sqlSelectClauseTradeF form the pair returned for seg "E".
            // Only the non-OI PENDING_TRADE branch and the previous-trade cases fill them; every
            // other query leaves them empty.
            StringBuilder sqlWhereClauseTrade = new StringBuilder();

            StringBuilder sqlWhereClauseF = new StringBuilder();
            StringBuilder sqlSelectClauseTradeF = new StringBuilder();

            try
            {
                // The query kind is read from global state, not from a parameter. The caller must
                // set clsBALCommon.gobjclsVariable.Queries before calling, and a later change to
                // it alters what the next call builds.
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    //Show Confirmed Orders New & Modified Orders
                    case clsConstantsEnums.EnumQueries.CONFIRM:
                    // Five query kinds share this case, so confirmed, pending, net-position and
                    // both bulk modify or cancel screens all filter and label rows the same way.
                    case clsConstantsEnums.EnumQueries.PENDING:
                    case clsConstantsEnums.EnumQueries.NET_POSITION:
                    case clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL:
                    case clsConstantsEnums.EnumQueries.OIQUERY_BULK_CANCEL:
                        // The spread confirmations' codes, new (2124) and modified (2136), as the
                        // exchange's spread confirmation writes them.
                        sqlWhereClauseD.Append("and a.ord_status in ('C') " +
                                    "And a.ord_trans_code in " +
                                    " (" + 2124 + "," + 2136 + ")");

                        // The CASE uses the same status and code pairs as the WHERE clause above.
                        // Every row that passes the filter is therefore labelled either NEW or
                        // MOD.
                        sqlSelectClauseD.Append(" " +
                                    " case when a.ord_status in ('C') And a.ord_trans_Code = " + 2124 + " then 'NEW'  " +
                                    " when a.ord_status in ('C') And a.ord_trans_Code = " + 2136 + " then  'MOD' " +
                                    " else '' end  AS ORD_STATUS");

                        // The F segment receives text identical to the D segment for this query.
                        sqlWhereClauseF.Append("and a.ord_status in ('C') " +
                                    "And a.ord_trans_code in " +
                                    " (" + 2124 + "," + 2136 + ")");

                        sqlSelectClauseF.Append(" " +
                                    " case when a.ord_status in ('C') And a.ord_trans_Code = " + 2124 + " then 'NEW'  " +
                                    " when a.ord_status in ('C') And a.ord_trans_Code = " + 2136 + " then  'MOD' " +
                                    " else '' end  AS ORD_STATUS");

                        // No trade builders are filled here, so seg "E" returns empty strings for
                        // these query kinds.
                        break;

                    //Show Pending Orders-- Trans, CXL_TRANS, MODTRANS
                    case clsConstantsEnums.EnumQueries.TRANSIT:
                        // Transit rows have status 'E' and one of three transit codes.
                        sqlWhereClauseD.Append(" and a.ord_status in ('E') " +
                                    "and a.ord_trans_code in  " +
                                    " (" + (int)clsBALCommon.Orders.TRANS + " , " + (int)clsBALCommon.Orders.CXLTRANS + ", " + (int)clsBALCommon.Orders.MODTRANS + ")");

                        // The CASE also labels CXLTRANS1 and MODTRANS1 rows, giving them the same
                        // text as CXLTRANS and MODTRANS. A row with status 'E' and code TRANS
                        // becomes 'TRANS'.
                        sqlSelectClauseD.Append(" " +
                            "case when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.TRANS + " then 'TRANS'  " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXLTRANS + " then  'CXLTRANS' " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXLTRANS1 + " then  'CXLTRANS' " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS + " then  'MODTRANS' " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS1 + " then  'MODTRANS' " +
                            " else '' end AS ORD_STATUS");


                        // The F text is identical to D for this query.
                        sqlWhereClauseF.Append(" and a.ord_status in ('E') " +
                                    "and a.ord_trans_code in  " +
                                    " (" + (int)clsBALCommon.Orders.TRANS + " , " + (int)clsBALCommon.Orders.CXLTRANS + ", " + (int)clsBALCommon.Orders.MODTRANS + ")");

                        sqlSelectClauseF.Append(" " +
                            "case when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.TRANS + " then 'TRANS'  " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXLTRANS + " then  'CXLTRANS' " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXLTRANS1 + " then  'CXLTRANS' " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS + " then  'MODTRANS' " +
                            " when a.ord_status in ('E') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS1 + " then  'MODTRANS' " +
                            " else '' end AS ORD_STATUS");
                        break;

                    //Show Modified Order--New Modified & Pending Modified
                    case clsConstantsEnums.EnumQueries.MODIFIED:
                        // Both the 'E' and 'C' statuses are allowed, together with either the
                        // MODIFIED or the MODTRANS code. Because the two lists are independent, a
                        // row with status 'C' and code MODTRANS also passes this filter.
                        sqlWhereClauseD.Append("and " +
                            "  a.ord_status in ('E','C') " +
                            "and " +
                            "  a.ord_trans_code in " +
                            " (" + (int)clsBALCommon.Orders.MODIFIED + "," + (int)clsBALCommon.Orders.MODTRANS + ")");

                        // Labels depend on the exact pairing: 'C' with MODIFIED gives 'MOD', and
                        // 'E' with MODTRANS gives 'MODTRANS'. A row that passes the filter with
                        // any other pairing, such as 'E' with MODIFIED, falls to the else branch
                        // and shows an empty label.
                        sqlSelectClauseD.Append(" " +
                            "case when a.ord_status = 'C' and a.ord_trans_Code  = " + (int)clsBALCommon.Orders.MODIFIED + " then 'MOD'" +
                            " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS + " then 'MODTRANS' " +
                            " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS1 + " then 'MODTRANS' " +
                            " else '' end AS ORD_STATUS");

                        // The F text is identical to D for this query.
                        sqlWhereClauseF.Append("and " +
                            "  a.ord_status in ('E','C') " +
                            "and " +
                            "  a.ord_trans_code in " +
                            " (" + (int)clsBALCommon.Orders.MODIFIED + "," + (int)clsBALCommon.Orders.MODTRANS + ")");

                        sqlSelectClauseF.Append(" " +
                            "case when a.ord_status = 'C' and a.ord_trans_Code  = " + (int)clsBALCommon.Orders.MODIFIED + " then 'MOD'" +
                            " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS + " then 'MODTRANS' " +
                            " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS1 + " then 'MODTRANS' " +
                            " else '' end AS ORD_STATUS");
                        break;

                    //Show Cancelled Orders-- CXL
                    case clsConstantsEnums.EnumQueries.CANCELLED:
                        // Cancelled rows need status 'D' and the CXL code.
                        sqlWhereClauseD.Append(" and a.ord_status in ('D') " +
                                    "and a.ord_trans_code in " +
                                    " (" + (int)clsBALCommon.Orders.CXL + ")");

                        // Every row this filter admits is labelled 'CXL'.
                        sqlSelectClauseD.Append(" " +
                                "case when  a.ord_status in ('D') and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXL + " then 'CXL' " +
                                " else '' end AS ORD_STATUS");

                        sqlWhereClauseF.Append(" and a.ord_status in ('D') " +
                                    "and a.ord_trans_code in " +
                                    " (" + (int)clsBALCommon.Orders.CXL + ")");

                        sqlSelectClauseF.Append(" " +
                                "case when  a.ord_status in ('D') and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXL + " then 'CXL' " +
                                " else '' end AS ORD_STATUS");
                        break;

                    //Show Expired Orders
                    case clsConstantsEnums.EnumQueries.EXPIRED:
                        // Expired rows need status 'W' and the EXPIRE code.
                        sqlWhereClauseD.Append(" and a.ord_status in ('W') " +
                                    "and a.ord_trans_code in " +
                                    " (" + (int)clsBALCommon.Orders.EXPIRE + ")");

                        sqlSelectClauseD.Append(" " +
                            "case when a.ord_status in ('W') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.EXPIRE + " then 'EXPIRED' " +
                            " else '' end AS ORD_STATUS");

                        sqlWhereClauseF.Append(" and a.ord_status in ('W') " +
                                   "and a.ord_trans_code in " +
                                   " (" + (int)clsBALCommon.Orders.EXPIRE + ")");

                        sqlSelectClauseF.Append(" " +
                            "case when a.ord_status in ('W') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.EXPIRE + " then 'EXPIRED' " +
                            " else '' end AS ORD_STATUS");
                        break;

                    //Show Returned Orders--RET
                    case clsConstantsEnums.EnumQueries.RETURNED:
                        // Returned rows need status 'R' and one of three codes. RET, RET_EXCH and
                        // EXPIRE_EXCH are all accepted.
                        sqlWhereClauseD.Append(" and a.ord_status in ('R') " +
                                    "and a.ord_trans_code in " +
                                    " (" + (int)clsBALCommon.Orders.RET + "," + (int)clsBALCommon.Orders.RET_EXCH + ", " +
                                     " " + (int)clsBALCommon.Orders.EXPIRE_EXCH + ")");

                        // All three return codes collapse to the single label 'RET', so the screen
                        // cannot tell them apart from this column.
                        sqlSelectClauseD.Append(" " +
                            "case when a.ord_status in ('R') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET + " then 'RET'" +
                            " when a.ord_status in ('R') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET_EXCH + " then 'RET'" +
                            " when a.ord_status in ('R') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.EXPIRE_EXCH + " then 'RET'" +
                            " else '' end AS ORD_STATUS ");

                        sqlWhereClauseF.Append(" and a.ord_status in ('R') " +
                                    "and a.ord_trans_code in " +
                                    " (" + (int)clsBALCommon.Orders.RET + "," + (int)clsBALCommon.Orders.RET_EXCH + ", " +
                                     " " + (int)clsBALCommon.Orders.EXPIRE_EXCH + ")");

                        sqlSelectClauseF.Append(" " +
                            "case when a.ord_status in ('R') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET + " then 'RET'" +
                            " when a.ord_status in ('R') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET_EXCH + " then 'RET'" +
                            " when a.ord_status in ('R') and a.ord_trans_Code = " + (int)clsBALCommon.Orders.EXPIRE_EXCH + " then 'RET'" +
                            " else '' end AS ORD_STATUS ");
                        break;

                    //Show All Orders
                    case clsConstantsEnums.EnumQueries.ALL:
                    // ALL and ACTIVITY_LOG add no WHERE condition, so every row of the base query
                    // is kept. Each select CASE is deliberately left open, with no ELSE or END, so
                    // that further WHEN branches can be appended before it is closed below.
                    case clsConstantsEnums.EnumQueries.ACTIVITY_LOG:

                        // WHEN branches are tested in order and the first match wins. A row with
                        // status 'D' is labelled 'CXL' for any of its three cancel codes, and a
                        // row with status 'R' is labelled 'RET' for any of its five return codes.
                        sqlSelectClauseD.Append(" " +
                        " case when a.ord_status = 'C' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.NEW + " then 'NEW'  " +
                        " when a.ord_status = 'C' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODIFIED + " then 'MOD' " +
                        " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.TRANS + " then 'TRANS'  " +
                        " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXLTRANS + " then  'CXLTRANS' " +
                        " when a.ord_status = 'E' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS + " then  'MODTRANS' " +
                        " when a.ord_status = 'C' and  a.ord_trans_Code  = " + (int)clsBALCommon.Orders.MODIFIED + " then 'MOD' " +
                        " when a.ord_status = 'D' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXL + " then 'CXL'" +
                        " when a.ord_status = 'D' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.ORD_REJ_DEL + " then 'CXL'" +
                        " when a.ord_status = 'D' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.DEL_ORD_REJ_ORD + " then 'CXL'" +
                        " when a.ord_status = 'W' and a.ord_trans_Code  = " + (int)clsBALCommon.Orders.EXPIRE + " then 'EXPIRED' " +
                        " when a.ord_status = 'R' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.ORD_ADD_ODR_PROC + " then 'RET' " +
                        " when a.ord_status = 'R' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MOD_ORD_REJ + " then 'RET' " +
                        " when a.ord_status = 'R' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET + " then 'RET' " +
                        " when a.ord_status = 'R' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET_EXCH + " then 'RET' " +
                        " when a.ord_status = 'R' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.EXPIRE_EXCH + " then 'RET' ");

                        // The F CASE is built identically and is also left open.
                        sqlSelectClauseF.Append(" " +
                        " case when a.ord_status = 'C' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.NEW + " then 'NEW'  " +
                        " when a.ord_status = 'C' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODIFIED + " then 'MOD' " +
                        " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.TRANS + " then 'TRANS'  " +
                        " when a.ord_status = 'E' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXLTRANS + " then  'CXLTRANS' " +
                        " when a.ord_status = 'E' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODTRANS + " then  'MODTRANS' " +
                        " when a.ord_status = 'C' and  a.ord_trans_Code  = " + (int)clsBALCommon.Orders.MODIFIED + " then 'MOD' " +
                        " when a.ord_status = 'D' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.CXL + " then 'CXL'" +
                        " when a.ord_status = 'D' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.ORD_REJ_DEL + " then 'CXL'" +
                        " when a.ord_status = 'D' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.DEL_ORD_REJ_ORD + " then 'CXL'" +
                        " when a.ord_status = 'W' and a.ord_trans_Code  = " + (int)clsBALCommon.Orders.EXPIRE + " then 'EXPIRED' " +
                        " when a.ord_status = 'R' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.ORD_ADD_ODR_PROC + " then 'RET' " +
                        " when a.ord_status = 'R' and a.ord_trans_Code = " + (int)clsBALCommon.Orders.MOD_ORD_REJ + " then 'RET' " +
                        " when a.ord_status = 'R' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET + " then 'RET' " +
                        " when a.ord_status = 'R' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.RET_EXCH + " then 'RET' " +
                        " when a.ord_status = 'R' and  a.ord_trans_Code = " + (int)clsBALCommon.Orders.EXPIRE_EXCH + " then 'RET' ");

                        // Only ACTIVITY_LOG adds the trade branch. Rows with status 'T' get 'TRD'
                        // whatever their trans code.
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ACTIVITY_LOG)
                        {
                            sqlSelectClauseD.Append(" when a.ord_status = 'T'  then 'TRD' ");
                            sqlSelectClauseF.Append(" when a.ord_status = 'T'  then 'TRD' ");

                            //show D orders in D , F order in F 
                            if (trdFlg && Segment.Contains("D"))
                            {
                                // When trdFlg is set and the Segment member contains "D", the
                                // whole open D CASE is discarded and replaced by one keyed on
                                // ORD_TRD_TRANS_CODE. Segment is the instance member, not the seg
                                // argument, so for Segment "D" only the D text changes and the F
                                // text keeps its order-status CASE.
                                sqlSelectClauseD.Remove(0, sqlSelectClauseD.Length);
                                // The replacement CASE is also left open, so the FROZ branch and
                                // END appended below still complete it. The trade codes are tested
                                // before status 'T', so a 'T' row with code RET_TRD is labelled
                                // 'RET_TRD'.
                                sqlSelectClauseD.Append(" case when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD' " +
                                                       " when  a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MODTRANS_TRD + " then 'MODTRANS_TRD'  " +
                                                       " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD'" +
                                                       " when a.ord_status = 'T' then  'TRD' ");
                            }
                            if (trdFlg && Segment.Contains("F"))
                            {
                                // This is the same replacement for the F text, triggered when
                                // Segment contains "F".
                                sqlSelectClauseF.Remove(0, sqlSelectClauseF.Length);
                                sqlSelectClauseF.Append(" case when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD' " +
                                                        " when  a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MODTRANS_TRD + " then 'MODTRANS_TRD'  " +
                                                        " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD'" +
                                                        " when a.ord_status = 'T' then  'TRD' ");
                            }
                        }

                        // This closing step must come after every WHEN that the ALL, ACTIVITY_LOG
                        // and trdFlg paths add, because it supplies the final ELSE and END for
                        // both builders. A replaced CASE would otherwise be left unterminated.
                        sqlSelectClauseD.Append(" when a.ord_status ='Z' and a.ord_trans_code = " + (int)clsBALCommon.Orders.FREEZE + " then 'FROZ'  " +
                                              " else '' end AS ORD_STATUS");

                        // The F CASE is closed the same way, so both outputs end with "AS
                        // ORD_STATUS" whichever path built them.
                        sqlSelectClauseF.Append(" when a.ord_status ='Z' and a.ord_trans_code = " + (int)clsBALCommon.Orders.FREEZE + " then 'FROZ'  " +
                                              " else '' end AS ORD_STATUS");


                        break;
                    //Show Frozen Orders
                    case clsConstantsEnums.EnumQueries.FROZEN:
                        // Frozen rows need status 'Z' and the FREEZE code.
                        sqlWhereClauseD.Append("and a.ord_status in ('Z') " +
                                      "and a.ord_trans_code = " + (int)clsBALCommon.Orders.FREEZE + "");

                        // Every row this filter admits is labelled 'FROZ'.
                        sqlSelectClauseD.Append(" " +
                            "case when ( a.ord_status in ('Z') and a.ord_trans_code = " + (int)clsBALCommon.Orders.FREEZE + ") then 'FROZ' " +
                            " else '' end AS ORD_STATUS");

                        sqlWhereClauseF.Append("and a.ord_status in ('Z') " +
                                     "and a.ord_trans_code = " + (int)clsBALCommon.Orders.FREEZE + "");

                        sqlSelectClauseF.Append(" " +
                            "case when ( a.ord_status in ('Z') and a.ord_trans_code = " + (int)clsBALCommon.Orders.FREEZE + ") then 'FROZ' " +
                            " else '' end AS ORD_STATUS");
                        break;

                    //Show Floppy Orders
                    case clsConstantsEnums.EnumQueries.FLOPPY:
                        // The floppy query adds no WHERE condition. Its label comes from
                        // ordO_status instead of ord_status: 'O' gives 'OFFLINE', and every other
                        // value gives an empty label.
                        sqlSelectClauseD.Append(" " +
                           "case when a.ordO_status = 'O' then 'OFFLINE' " +
                           " else '' end AS ORD_STATUS");

                        sqlSelectClauseF.Append(" " +
                           "case when a.ordO_status = 'O' then 'OFFLINE' " +
                           " else '' end AS ORD_STATUS");
                        break;

                    //Show Pending Trades 
                    case clsConstantsEnums.EnumQueries.PENDING_TRADE:
                        // With oiPendTrdFlg set, pending trades are filtered and labelled from the
                        // order's own status and codes, just like the confirmed case, but using
                        // the NEW and MODIFIED enum values. The trade builders stay empty here, so
                        // seg "E" returns empty strings.
                        if (oiPendTrdFlg)
                        {
                            //alter the sql to take order status from sos_order table
                            //Get the where clause for cleint order between TradeTrg Tables
                            sqlWhereClauseD.Append("and a.ord_status in ('C') " +
                                       "And a.ord_trans_code in " +
                                       " (" + (int)clsBALCommon.Orders.NEW + "," + (int)clsBALCommon.Orders.MODIFIED + ")");

                            // Every row admitted by the filter above is labelled either NEW or
                            // MOD.
                            sqlSelectClauseD.Append(" " +
                                        " case when a.ord_status in ('C') And a.ord_trans_Code = " + (int)clsBALCommon.Orders.NEW + " then 'NEW'  " +
                                        " when a.ord_status in ('C') And a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODIFIED + " then  'MOD' " +
                                        " else '' end  AS ORD_STATUS");


                            sqlWhereClauseF.Append("and a.ord_status in ('C') " +
                                        "And a.ord_trans_code in " +
                                        " (" + (int)clsBALCommon.Orders.NEW + "," + (int)clsBALCommon.Orders.MODIFIED + ")");

                            // The F text is identical to D in this branch.
                            sqlSelectClauseF.Append(" " +
                                        " case when a.ord_status in ('C') And a.ord_trans_Code = " + (int)clsBALCommon.Orders.NEW + " then 'NEW'  " +
                                        " when a.ord_status in ('C') And a.ord_trans_Code = " + (int)clsBALCommon.Orders.MODIFIED + " then  'MOD' " +
                                        " else '' end  AS ORD_STATUS");
                        }
                        else
                        {//Get Status from Trade Queries Tables Sos_ORder_Queries
                            //Get the where clause for cleint order between TradeTrg and Live Tables
                            sqlWhereClauseD.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X') " +
                                                  " and a.ORD_TRD_TRANS_CODE in(" + (int)clsBALCommon.Orders.NEW_TRD +
                                                  "," + (int)clsBALCommon.Orders.MOD_TRD + "," + (int)clsBALCommon.Orders.CXLTRANS_TRD +
                                                  "," + (int)clsBALCommon.Orders.MODTRANS_TRD + "," + (int)clsBALCommon.Orders.RET_TRD + ")");


                            // Trans codes are tested before statuses, so the code wins over the
                            // status. For example, a row with code MOD_TRD and status 'E' is
                            // labelled 'MOD', not 'TRANS'. The column is aliased ORD_TRADE_STATUS,
                            // without AS, instead of ORD_STATUS.
                            sqlSelectClauseD.Append("  case when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.NEW_TRD + " then 'NEW' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MOD_TRD + " then 'MOD' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MODTRANS_TRD + " then 'MODTRANS_TRD' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD' " +
                                                    " when a.ORD_TRD_STATUS = 'E'  then  'TRANS' " +
                                                    " when a.ORD_TRD_STATUS = 'D' then  'CXL' " +
                                                    " when a.ORD_TRD_STATUS = 'R'  then  'RET' " +
                                                    " when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' " +
                                                    " else '' end ORD_TRADE_STATUS");

                            //This is for NonTrg Tables
                            sqlWhereClauseTrade.Append("and a.ORD_TRADE_STATUS in('C','E','D','R','X') " +
                                                      " and a.ORD_TRADE_TRANSCODE in(" + (int)clsBALCommon.Orders.NEW_TRD +
                                                      "," + (int)clsBALCommon.Orders.MOD_TRD + "," + (int)clsBALCommon.Orders.CXLTRANS_TRD +
                                                      "," + (int)clsBALCommon.Orders.MODTRANS_TRD + "," + (int)clsBALCommon.Orders.CLI_MOD_TRD +
                                                      "," + (int)clsBALCommon.Orders.MODTRANS_TRADE + "," + (int)clsBALCommon.Orders.RET_TRD + " )");


                            // Order is what makes this CASE work. A CLI_MOD_TRD row with status
                            // 'E' fails the first CLI test, which excludes 'E', 'D' and 'R', and
                            // reaches 'CLI_MODTRANS_TRD' before the generic 'E' then 'TRANS'
                            // branch. With status 'C' it gets 'CLI_MOD_TRD'. MODTRANS_TRADE is
                            // labelled 'MODTRANS_TRD'. Moving a generic status branch higher would
                            // hide the CLI-specific labels.
                            sqlSelectClauseTradeF.Append(" case when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.NEW_TRD + " then 'NEW' " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.MOD_TRD + " then 'MOD' " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS not in ('E','D','R') then 'CLI_MOD_TRD' " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD' " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD'  " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.MODTRANS_TRADE + " then 'MODTRANS_TRD'  " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS = 'E' then 'CLI_MODTRANS_TRD' " +
                                                    " when a.ORD_TRADE_STATUS = 'E' then 'TRANS'  " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS = 'D' then 'CLI_MODCXL_TRD' " +
                                                    " when a.ORD_TRADE_STATUS = 'D' then 'CXL'   " +
                                                    " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS = 'R' then 'CLI_MODRETURNED_TRD' " +
                                                    " when a.ORD_TRADE_STATUS = 'R'  then  'RET' " +
                                                    " when a.ORD_TRADE_STATUS  ='X'  then 'RET_TRD'" +
                                                    " else '' end ORD_TRADE_STATUS");

                            //Get Status from Trade Queries Tables Sos_ORder_Queries
                            //Get the where clause for cleint order between TradeTrg and Live Tables
                            sqlWhereClauseF.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X') " +
                                                  " and a.ORD_TRD_TRANS_CODE in(" + (int)clsBALCommon.Orders.NEW_TRD +
                                                  "," + (int)clsBALCommon.Orders.MOD_TRD + "," + (int)clsBALCommon.Orders.CXLTRANS_TRD +
                                                  "," + (int)clsBALCommon.Orders.MODTRANS_TRD + "," + (int)clsBALCommon.Orders.RET_TRD + ")");


                            // The F text repeats the D trade CASE, so D and F label pending trades
                            // alike.
                            sqlSelectClauseF.Append("  case when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.NEW_TRD + " then 'NEW' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MOD_TRD + " then 'MOD' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MODTRANS_TRD + " then 'MODTRANS_TRD' " +
                                                    " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD' " +
                                                    " when a.ORD_TRD_STATUS = 'E'  then  'TRANS' " +
                                                    " when a.ORD_TRD_STATUS = 'D' then  'CXL' " +
                                                    " when a.ORD_TRD_STATUS = 'R'  then  'RET' " +
                                                    " when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' " +
                                                    " else '' end ORD_TRADE_STATUS");
                        }
                        break;

                    //Show Previous Trades 
                    case clsConstantsEnums.EnumQueries.PREVIOUS_TRADES:
                    // Both previous-trade kinds build exactly the text of the non-OI pending-trade
                    // branch. They ignore oiPendTrdFlg and always fill the trade builders used for
                    // seg "E".
                    case clsConstantsEnums.EnumQueries.OIQUERY_PREVIOUS_TRADES:
                        //Get Status from Trade Queries Tables Sos_ORder_Queries
                        //Get the where clause for cleint order between TradeTrg and Live Tables
                        sqlWhereClauseD.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X') " +
                                              " and a.ORD_TRD_TRANS_CODE in(" + (int)clsBALCommon.Orders.NEW_TRD +
                                              "," + (int)clsBALCommon.Orders.MOD_TRD + "," + (int)clsBALCommon.Orders.CXLTRANS_TRD +
                                              "," + (int)clsBALCommon.Orders.MODTRANS_TRD + "," + (int)clsBALCommon.Orders.RET_TRD + ")");


                        // As in the pending-trade branch, trans codes take priority over statuses.
                        // A row with code NEW_TRD is labelled 'NEW' whatever ORD_TRD_STATUS holds.
                        sqlSelectClauseD.Append("  case when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.NEW_TRD + " then 'NEW' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MOD_TRD + " then 'MOD' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MODTRANS_TRD + " then 'MODTRANS_TRD' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD' " +
                                                " when a.ORD_TRD_STATUS = 'E'  then  'TRANS' " +
                                                " when a.ORD_TRD_STATUS = 'D' then  'CXL' " +
                                                " when a.ORD_TRD_STATUS = 'R'  then  'RET' " +
                                                " when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' " +
                                                " else '' end ORD_TRADE_STATUS");

                        //This is for NonTrg Tables
                        sqlWhereClauseTrade.Append("and a.ORD_TRADE_STATUS in('C','E','D','R','X') " +
                                                  " and a.ORD_TRADE_TRANSCODE in(" + (int)clsBALCommon.Orders.NEW_TRD +
                                                  "," + (int)clsBALCommon.Orders.MOD_TRD + "," + (int)clsBALCommon.Orders.CXLTRANS_TRD +
                                                  "," + (int)clsBALCommon.Orders.MODTRANS_TRD + "," + (int)clsBALCommon.Orders.CLI_MOD_TRD +
                                                  "," + (int)clsBALCommon.Orders.MODTRANS_TRADE + "," + (int)clsBALCommon.Orders.RET_TRD + " )");


                        // The interleaved CLI_MOD_TRD branches rely on their order, as in the
                        // pending-trade version. For example, a CLI_MOD_TRD row with status 'D' is
                        // labelled 'CLI_MODCXL_TRD' because that test comes before the generic 'D'
                        // then 'CXL' branch.
                        sqlSelectClauseTradeF.Append(" case when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.NEW_TRD + " then 'NEW' " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.MOD_TRD + " then 'MOD' " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS not in ('E','D','R') then 'CLI_MOD_TRD' " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD' " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD'  " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.MODTRANS_TRADE + " then 'MODTRANS_TRD'  " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS = 'E' then 'CLI_MODTRANS_TRD' " +
                                                " when a.ORD_TRADE_STATUS = 'E' then 'TRANS'  " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS = 'D' then 'CLI_MODCXL_TRD' " +
                                                " when a.ORD_TRADE_STATUS = 'D' then 'CXL'   " +
                                                " when a.ORD_TRADE_TRANSCODE = " + (int)clsBALCommon.Orders.CLI_MOD_TRD + " and a.ORD_TRADE_STATUS = 'R' then 'CLI_MODRETURNED_TRD' " +
                                                " when a.ORD_TRADE_STATUS = 'R'  then  'RET' " +
                                                " when a.ORD_TRADE_STATUS  ='X'  then 'RET_TRD'" +
                                                " else '' end ORD_TRADE_STATUS");

                        //Get Status from Trade Queries Tables Sos_ORder_Queries
                        //Get the where clause for cleint order between TradeTrg and Live Tables
                        sqlWhereClauseF.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X') " +
                                              " and a.ORD_TRD_TRANS_CODE in(" + (int)clsBALCommon.Orders.NEW_TRD +
                                              "," + (int)clsBALCommon.Orders.MOD_TRD + "," + (int)clsBALCommon.Orders.CXLTRANS_TRD +
                                              "," + (int)clsBALCommon.Orders.MODTRANS_TRD + "," + (int)clsBALCommon.Orders.RET_TRD + ")");


                        // The F text is identical to D for previous trades.
                        sqlSelectClauseF.Append("  case when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.NEW_TRD + " then 'NEW' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MOD_TRD + " then 'MOD' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.CXLTRANS_TRD + " then 'CXLTRANS_TRD' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.MODTRANS_TRD + " then 'MODTRANS_TRD' " +
                                                " when a.ORD_TRD_TRANS_CODE = " + (int)clsBALCommon.Orders.RET_TRD + " then 'RET_TRD' " +
                                                " when a.ORD_TRD_STATUS = 'E'  then  'TRANS' " +
                                                " when a.ORD_TRD_STATUS = 'D' then  'CXL' " +
                                                " when a.ORD_TRD_STATUS = 'R'  then  'RET' " +
                                                " when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' " +
                                                " else '' end ORD_TRADE_STATUS");
                        break;
                }

                // seg chooses which builder pair is returned: "E" takes the trade pair, "D" the D
                // pair and "F" the F pair. Any other value leaves both outputs empty. seg is
                // independent of the Segment member, which only affects the ACTIVITY_LOG rebuild
                // above.
                if (seg == "E")
                {
                    selectClause = sqlSelectClauseTradeF.ToString();
                    whereClause = sqlWhereClauseTrade.ToString();
                }
                else if (seg == "D")
                {
                    selectClause = sqlSelectClauseD.ToString();
                    whereClause = sqlWhereClauseD.ToString();
                }
                else if (seg == "F")
                {
                    selectClause = sqlSelectClauseF.ToString();
                    whereClause = sqlWhereClauseF.ToString();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception raised while building is passed on to the caller, and the outputs
                // keep their empty defaults.
                throw ex;
            }
        }
    }
}
