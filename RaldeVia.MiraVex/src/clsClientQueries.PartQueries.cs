/*
 * Builds SQL filter fragments for order, trade and position queries from the filter fields set on
 * this object, such as segment, symbol, product, exchange, the PRO/OWN/CLI/FI/CLI-PRO client
 * choice, book and OMS type. Each GetPartQueries* method first replaces the builders it owns, then
 * appends clauses that each begin with " and ", so the caller can join the fragments after its own
 * leading condition. Results come back only through shared fields (otherWhereCond, lAlgoWhereCond,
 * PositionCond, Mlbpositioncond, bookCond, bookTypeCond, rmks, secCond), so the filter fields must
 * be set before a call and the fields read after it. The order and trade methods finish by calling
 * a security-condition helper that adds symbol, expiry, strike and option-type filters.
 */
using System;
using System.Globalization;
using System.Text;
using RaldeVia.DrataVex.BcastLib;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between the single quotes of a SQL
        /// literal, e.g. O'B becomes O''B. Null stays null, and string concatenation then inserts
        /// nothing, so the clause compares against an empty literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills otherWhereCond for the order side of a net-position query, and PositionCond and
        /// Mlbpositioncond for the two position tables (columns prefixed a.POS_). Security,
        /// exchange and client filters are written to all three builders when they apply, so the
        /// joined pieces select matching rows.
        /// </summary>
        public void GetPartQueriesNetPosition()
        {
            // Only these four builders are recreated; bookCond is a field that is assigned only in
            // some branches below, so when no branch sets it, it keeps whatever an earlier call
            // left there.
            otherWhereCond = new StringBuilder();
            PositionCond = new StringBuilder();
            Mlbpositioncond = new StringBuilder();
            lAlgoWhereCond = new StringBuilder();

            #region ALGO

            // An empty AlgoNonalgo adds no algo clause. ALGO keeps rows whose ord_reserved equals
            // '7', and NON_ALGO keeps the rest. Any other value also adds nothing.
            if (AlgoNonalgo != "")
            {
                if (AlgoNonalgo == "ALGO")
                {
                    lAlgoWhereCond.Append(" and ord_reserved = '7'");
                }
                else if (AlgoNonalgo == "NON_ALGO")
                {
                    lAlgoWhereCond.Append(" and ord_reserved != '7'");
                }
                else
                {
                    lAlgoWhereCond.Append("");
                }
            }
            #endregion

            // With a SecurityID the symbol clause goes only into PositionCond. Without one it goes
            // into otherWhereCond, and both position builders get wildcard clauses instead.
            if (SecurityID != "" && SecurityID != null)
            {

                StringBuilder lSecurityBuilder = new StringBuilder();
                if (Symbol != "")
                {
                    // Segments D, F and G match on the symbol column. E matches on the security id
                    // column. Any other segment uses the security id column too, but the clause
                    // has no leading " and ".
                    if ((Segment == "D") || (Segment == "F") || (Segment == "G"))
                    {
                        lSecurityBuilder.Append(" and symbol ='" + EscapeSqlValue(Symbol) + "'");
                    }
                    else if (Segment == "E")
                    {
                        lSecurityBuilder.Append(" and ord_sem_smst_security_id ='" + EscapeSqlValue(Symbol) + "'");
                    }
                    else
                    {
                        lSecurityBuilder.Append(" ord_sem_smst_security_id ='" + EscapeSqlValue(Symbol) + "'");
                    }
                }
                else
                {
                    // With no symbol, a like '%' clause matches every non-null security id, which
                    // keeps a clause in PositionCond.
                    lSecurityBuilder.Append(" ord_sem_smst_security_id like '%' ");
                }
                PositionCond.Append(lSecurityBuilder);
            }

            else
            {
                // Same segment choice as the SecurityID branch, but the clause is written to
                // otherWhereCond.
                if (Symbol != "")
                {
                    if ((Segment == "D" || Segment == "F" || Segment == "G"))
                    {
                        otherWhereCond.Append(" and symbol ='" + EscapeSqlValue(Symbol) + "'");
                    }
                    else if (Segment == "E")
                    {
                        otherWhereCond.Append(" and ord_sem_smst_security_id ='" + EscapeSqlValue(Symbol) + "'");
                    }
                    else
                    {
                        otherWhereCond.Append(" ord_sem_smst_security_id ='" + EscapeSqlValue(Symbol) + "'");
                    }
                }
                else
                {
                    // Every segment gets the same wildcard security-id clause; only the
                    // fallthrough case has no leading " and ".
                    if (Segment == "D")
                        otherWhereCond.Append(" and ord_sem_smst_security_id like '%' ");
                    else if (Segment == "F")
                        otherWhereCond.Append(" and ord_sem_smst_security_id like '%' ");
                    else if (Segment == "G")
                        otherWhereCond.Append(" and ord_sem_smst_security_id like '%' ");
                    else if (Segment == "E")
                        otherWhereCond.Append(" and ord_sem_smst_security_id like '%' ");
                    else
                        otherWhereCond.Append(" ord_sem_smst_security_id like '%' ");
                }

                // Wildcard contract and security clauses keep both position builders non-empty
                // when no SecurityID is set.
                PositionCond.Append(" and a.POS_CONTRACT_ID like '%' ");
                Mlbpositioncond.Append(" and a.POS_sem_smt_security_ID like '%' ");
            }


            // In this method the raw Product text is escaped and compared directly, while the
            // other GetPartQueries methods first map it through clsConstantsEnums.ProductValues.
            // An empty Product therefore produces ORD_PRODUCTID = ''.
            if (Product != "ALL" || Product == "")
            {
                otherWhereCond.Append(" and ORD_PRODUCTID = '" + EscapeSqlValue(Product) + "' ");
            }

            //Validating for the exchange
            if (Exchange != "ALL")
            {
                // A specific exchange is applied to the order filter and to both position filters,
                // so all three restrict to the same exchange.
                otherWhereCond.Append(" and ord_exch_id = '" + EscapeSqlValue(Exchange) + "' ");
                PositionCond.Append(" and  a.POS_EXCH_ID ='" + EscapeSqlValue(Exchange) + "' ");
                Mlbpositioncond.Append(" and a.POS_EXCH_ID ='" + EscapeSqlValue(Exchange) + "' ");

            }
            else
            {
                // For ALL, like '%' clauses still go into each builder, so every builder always
                // gets an exchange clause.
                otherWhereCond.Append(" and ord_exch_id like '%' ");
                PositionCond.Append(" and  a.POS_EXCH_ID like '%' ");
                Mlbpositioncond.Append(" and a.POS_EXCH_ID like '%' ");
            }

            // A ProCli value other than the five cases adds no client or book clause.
            switch (ProCli)
            {
                case "PRO":
                    // PRO keeps only rows whose client id is the literal 'PRO' in all three
                    // builders. The order and trade methods below use 'Dealer' instead.
                    otherWhereCond.Append(" and ord_client_id = 'PRO' ");
                    PositionCond.Append(" and a.ORD_CLIENT_ID = 'PRO' ");
                    Mlbpositioncond.Append(" and a.ORD_CLIENT_ID = 'PRO' ");

                    // A non-empty BookID is matched against ORD_ACC_CODE on the order side only;
                    // the position builders get no book clause.
                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }
                    break;
                case "OWN":

                    // OWN adds no client restriction at all, only the optional account-code clause
                    // on the order side.
                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }
                    break;

                // CLI and FI share one path that excludes 'PRO' rows from all three builders.
                case "CLI":
                case "FI":
                    otherWhereCond.Append(" and ord_client_id != 'PRO' ");
                    PositionCond.Append(" and ord_client_id != 'PRO' ");
                    Mlbpositioncond.Append(" and ord_client_id != 'PRO' ");

                    if (ClientID != "")
                    {
                        // A specific client is applied to all three builders, so orders and
                        // positions are narrowed to that one client.
                        otherWhereCond.Append(" and ord_client_id ='" + EscapeSqlValue(ClientID) + "' ");
                        PositionCond.Append(" and ord_client_id ='" + EscapeSqlValue(ClientID) + "' ");
                        Mlbpositioncond.Append(" and ord_client_id ='" + EscapeSqlValue(ClientID) + "' ");
                    }
                    else
                    {
                        // With no client chosen, order rows must belong to a client_master entity
                        // with a non-empty client type and em_acc_type 'N'. The position builders
                        // only get a wildcard client clause.
                        otherWhereCond.Append(" and EXISTS(select cm_entity_id from client_master where ord_client_id=cm_entity_id and CM_CLIENT_TYPE != '' and em_acc_type='N') ");
                        PositionCond.Append(" and a.ord_client_id like '%'");
                        Mlbpositioncond.Append(" and a.ord_client_id like '%'");
                    }
                    break;
                case "CLI-PRO":

                    // CLI-PRO excludes 'PRO' rows on the order side only; the book clause below is
                    // shared by all three builders.
                    otherWhereCond.Append(" and ord_client_id != 'PRO' ");

                    if (BookID != "")
                    {
                        // Here BookID is matched against ORD_CLIENT_ID, not ORD_ACC_CODE as in the
                        // PRO and OWN cases, and the clause is added to all three builders.
                        bookCond = " and ORD_CLIENT_ID= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                        PositionCond.Append(bookCond);
                        Mlbpositioncond.Append(bookCond);
                    }
                    else
                    {
                        // With no book, each builder keeps only client ids found in client_master
                        // with a non-empty client type and em_acc_type 'B'.
                        bookCond = " and exists(select cm_entity_id from client_master where ORD_CLIENT_ID=cm_entity_id and CM_CLIENT_TYPE != '' and em_acc_type='B') ";
                        otherWhereCond.Append(bookCond);
                        PositionCond.Append(bookCond);
                        Mlbpositioncond.Append(bookCond);
                    }
                    break;
            }

            // A second symbol clause, always added to otherWhereCond. With a SecurityID it stacks
            // on the segment clause above.
            if (SecurityID != "" && SecurityID != null)
            {
                if (Instrument == "ALL")
                {
                    // For Instrument ALL the symbol is a prefix match, e.g. AB matches AB and ABC.
                    // Otherwise it must equal the symbol exactly.
                    otherWhereCond.Append(" and  symbol like '" + EscapeSqlValue(Symbol) + "%' ");
                }
                else
                {
                    otherWhereCond.Append(" and symbol = '" + EscapeSqlValue(Symbol) + "'");
                }
            }
            else
            {
                // With no SecurityID a wildcard keeps the clause count stable.
                otherWhereCond.Append(" and symbol like '%'");

            }




        }

        /// <summary>
        /// Builds otherWhereCond and lAlgoWhereCond for pending orders, sets bookTypeCond and rmks,
        /// and finally fills secCond through GetSecCondPendingOrders. PositionCond and
        /// Mlbpositioncond are left untouched.
        /// </summary>
        public void GetPartQueriesPendingOrders()
        {
            // Both builders are recreated, so clauses from an earlier call are dropped; bookCond
            // and bookTypeCond are fields and are only overwritten when their branch runs.
            otherWhereCond = new StringBuilder();
            lAlgoWhereCond = new StringBuilder();

            #region ALGO
            if (AlgoNonalgo != "")
            {
                if (AlgoNonalgo == "ALGO")
                {
                    lAlgoWhereCond.Append(" and ord_reserved = '7'");
                }
                else if (AlgoNonalgo == "NON_ALGO")
                {
                    lAlgoWhereCond.Append(" and ord_reserved != '7'");
                }
                else
                {
                    lAlgoWhereCond.Append("");
                }
            }
            #endregion

            //Internal Reference id
            if (OMSType == "OMS")
            {
                // Under OMS, InternalRefID 0 selects every order with a non-zero reference. Any
                // other id selects that id only, e.g. 42 gives ORD_InternalRefId = 42. The value
                // is numeric, so it is concatenated without quotes.
                if (InternalRefID == 0)
                {
                    otherWhereCond.Append(" and ORD_InternalRefId !=  " + InternalRefID);
                }
                else
                {
                    otherWhereCond.Append(" and ORD_InternalRefId = " + InternalRefID);
                }
            }
            else if (OMSType == "Non-OMS")
            {
                // Non-OMS keeps only orders without a reference. Any other OMSType adds no
                // reference clause.
                otherWhereCond.Append(" and ORD_InternalRefId = 0 ");
            }

            //Validating  the product
            if (Product != "ALL" || Product == "")
            {
                // The product name is mapped to its stored code through
                // clsConstantsEnums.ProductValues. If the name is missing, updatedValue stays null
                // and Convert.ToChar throws, as it also does for any code that is not exactly one
                // character.
                clsConstantsEnums.ProductValues.TryGetValue(Product, out string updatedValue);
                // ProdID is a shared field, so the mapped code stays available after this method
                // returns.
                ProdID = Convert.ToChar(updatedValue);
                otherWhereCond.Append(" and ORD_PRODUCTID = '" + ProdID + "'");
            }

            //Validating for the exchange
            if (Exchange != "ALL")
            {
                // Unlike the net-position method, ALL adds no exchange clause here.
                otherWhereCond.Append(" and ord_exch_id = '" + EscapeSqlValue(Exchange) + "' ");
            }

            switch (ProCli)
            {
                case "PRO":
                    // In this query PRO means rows whose client id is the literal 'Dealer'.
                    otherWhereCond.Append(" and ord_client_id = 'Dealer' ");
                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }
                    break;
                case "OWN":

                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }

                    break;

                case "CLI":
                case "FI":
                    // CLI and FI drop 'Dealer' rows and then narrow to one client or to
                    // client_master clients with em_acc_type 'N'.
                    otherWhereCond.Append(" and ord_client_id != 'Dealer' ");
                    if (ClientID != "")
                    {
                        otherWhereCond.Append(" and ord_client_id ='" + EscapeSqlValue(ClientID) + "' ");
                    }
                    else
                    {
                        // The subquery names column A.ORD_CLIENT_ID, so the statement this
                        // fragment is joined into must use alias A for the order table.
                        otherWhereCond.Append(" and EXISTS(select cm_entity_id from client_master where  A.ORD_CLIENT_ID=CM_ENTITY_ID AND CM_CLIENT_TYPE != '' and em_acc_type='N') ");
                    }
                    break;
                case "CLI-PRO":
                    otherWhereCond.Append(" and ord_client_id != 'Dealer' ");
                    if (ClientID != "")
                    {
                        // In CLI-PRO the ClientID is compared with ORD_ACC_CODE, while BookID
                        // below is compared with ORD_CLIENT_ID.
                        otherWhereCond.Append(" and ORD_ACC_CODE ='" + EscapeSqlValue(ClientID) + "' ");
                    }
                    else
                    {
                        // With no client chosen, the account code must appear as EM_EXCH_CLIENT_ID
                        // of a client_master row with a non-empty client type and em_acc_type 'B'.
                        otherWhereCond.Append(" and EXISTS(select EM_EXCH_CLIENT_ID from client_master where  A.ord_acc_code=EM_EXCH_CLIENT_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='B') ");
                    }

                    if (BookID != "")
                    {
                        // Either branch sets bookCond, so CLI-PRO always appends exactly one book
                        // clause.
                        bookCond = " and ORD_CLIENT_ID= '" + EscapeSqlValue(BookID) + "'";
                    }
                    else
                    {
                        bookCond = " and exists(select cm_entity_id from client_master where a.ORD_CLIENT_ID=cm_entity_id and CM_CLIENT_TYPE != '' and em_acc_type='B') ";
                    }
                    otherWhereCond.Append(bookCond);
                    break;
            }

            if (BookType != "ALL")
            {
                // In this method the book-type clause is only stored in bookTypeCond and is not
                // appended to otherWhereCond, unlike GetPartQueries.
                bookTypeCond = " and ord_btm_book_type = '" + EscapeSqlValue(BookType) + "' ";
            }

            // rmks and secCond are computed last because they are separate fields the caller
            // combines with otherWhereCond.
            rmks = GetRemarkCond();
            GetSecCondPendingOrders(out secCond);
        }

        /// <summary>
        /// Builds the security filter for pending orders. It writes the same text to the out
        /// parameter and to the return value. Symbol must be non-null because its Length is read
        /// directly, and ExpDt, OptType and Instrument are read the same way.
        /// </summary>
        public string GetSecCondPendingOrders(out string secCond)
        {
            secCond = "";
            StringBuilder strSecCondStringBuilder = new StringBuilder();
            DateTime dt, datetime;
            int MM, DD, YY;
            double sp;

            // A non-empty Symbol picks one clause family by segment and instrument; an empty
            // Symbol only adds expiry and option filters for segments F, D and G.
            if (Symbol.Length != 0)
            {

                // For equity or all segments the symbol is a prefix of the security id, e.g. AB
                // becomes like 'AB%'.
                if (Segment == "E" || Segment == "ALL")
                {
                    strSecCondStringBuilder.Append(" and ord_sem_smst_security_id like  '" + EscapeSqlValue(Symbol) + "%'");
                }
                else if (Instrument == "ALL")
                {
                    // When any instrument is allowed, derivative segments also fall back to the
                    // security-id prefix match and skip the expiry and option filters.
                    strSecCondStringBuilder.Append(" and ord_sem_smst_security_id like  '" + EscapeSqlValue(Symbol) + "%'");
                }
                else if (Segment == "D" || Segment == "F" || Segment == "G" || Segment == "ALL")
                {
                    // Segment F qualifies its columns with a.; D and G use the same filters with
                    // unqualified column names.
                    if (Segment == "F")
                    {
                        strSecCondStringBuilder.Append(" and a.SYMBOL like '" + EscapeSqlValue(Symbol) + "%' ");
                        if (ExpDt != "")
                        {
                            // Convert.ToDateTime parses ExpDt with the current culture and throws
                            // FormatException on text it cannot read. Only the date part is kept.
                            datetime = Convert.ToDateTime(ExpDt);
                            dt = datetime.Date;
                            DD = dt.Day;
                            MM = dt.Month;
                            YY = dt.Year;
                            // The expiry is compared as a day/month/year text literal: day and
                            // month are zero-padded to two digits, and the year is printed as a
                            // plain integer.
                            strSecCondStringBuilder.Append(" and a.EXPIRY_DATE = '" + DD.ToString("00") + "/" + MM.ToString("00") + "/" + YY.ToString() + "'");
                        }
                        // Strike and option-type filters apply only when coll_OPTIONS marks the
                        // trimmed instrument as an options instrument; futures get only the symbol
                        // and expiry filters.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                        {
                            sp = StrikePrice;
                            // A strike of 0 means no strike filter. Otherwise the double is
                            // printed with default ToString formatting inside quotes.
                            if ((sp.ToString() != "") && (StrikePrice != 0))
                            {
                                sp = StrikePrice;
                                strSecCondStringBuilder.Append(" and a.STRIKE_PRICE = '" + sp.ToString() + "'");
                            }
                            // An empty or ALL option type adds no filter; any other value is
                            // matched with like, so a pattern in OptType is honoured.
                            if (OptType != "" && OptType != "ALL" && OptType != string.Empty)
                            {
                                strSecCondStringBuilder.Append(" and a.OPTION_TYPE like '" + EscapeSqlValue(OptType) + "'");
                            }

                        }

                    }
                    else
                    {

                        // Same symbol, expiry and option filters as segment F, but with
                        // unqualified column names.
                        strSecCondStringBuilder.Append(" and symbol like '" + EscapeSqlValue(Symbol) + "%' ");
                        if (ExpDt != "")
                        {
                            datetime = Convert.ToDateTime(ExpDt);
                            dt = datetime.Date;
                            DD = dt.Day;
                            MM = dt.Month;
                            YY = dt.Year;
                            strSecCondStringBuilder.Append(" and EXPIRY_DATE = '" + DD.ToString("00") + "/" + MM.ToString("00") + "/" + YY.ToString() + "'");
                        }
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                        {
                            sp = StrikePrice;
                            if ((sp.ToString() != "") && (StrikePrice != 0))
                            {
                                sp = StrikePrice;
                                strSecCondStringBuilder.Append(" and STRIKE_PRICE = '" + sp.ToString() + "'");
                            }
                            if (OptType != "" && OptType != "ALL" && OptType != string.Empty)
                            {
                                strSecCondStringBuilder.Append(" and OPTION_TYPE like '" + EscapeSqlValue(OptType) + "'");
                            }

                        }

                    }
                }
            }
            else
            {
                // With no symbol, each derivative segment still gets its expiry and option
                // filters. Segment E or ALL gets no security clause at all.
                if (Segment == "F")
                {
                    if (ExpDt != "")
                    {
                        datetime = Convert.ToDateTime(ExpDt);
                        dt = datetime.Date;
                        DD = dt.Day;
                        MM = dt.Month;
                        YY = dt.Year;
                        strSecCondStringBuilder.Append(" and a.EXPIRY_DATE = '" + DD.ToString("00") + "/" + MM.ToString("00") + "/" + YY.ToString() + "'");
                    }
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                    {
                        sp = StrikePrice;
                        if ((sp.ToString() != "") && (StrikePrice != 0))
                        {
                            sp = StrikePrice;
                            strSecCondStringBuilder.Append(" and a.STRIKE_PRICE = '" + sp.ToString() + "'");
                        }
                        if (OptType != "" && OptType != "ALL" && OptType != string.Empty)
                        {
                            strSecCondStringBuilder.Append(" and a.OPTION_TYPE like '" + EscapeSqlValue(OptType) + "'");
                        }

                    }
                }
                // Segment D repeats the F filters with unqualified columns.
                if (Segment == "D")
                {
                    if (ExpDt != "")
                    {
                        datetime = Convert.ToDateTime(ExpDt);
                        dt = datetime.Date;
                        DD = dt.Day;
                        MM = dt.Month;
                        YY = dt.Year;
                        strSecCondStringBuilder.Append(" and EXPIRY_DATE = '" + DD.ToString("00") + "/" + MM.ToString("00") + "/" + YY.ToString() + "'");
                    }
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                    {
                        sp = StrikePrice;
                        if (sp.ToString() != "" && StrikePrice != 0)
                        {
                            sp = StrikePrice;
                            strSecCondStringBuilder.Append(" and STRIKE_PRICE = '" + sp.ToString() + "'");
                        }
                        if (OptType != "" && OptType != "ALL" && OptType != string.Empty)
                        {
                            strSecCondStringBuilder.Append(" and OPTION_TYPE like '" + EscapeSqlValue(OptType) + "'");
                        }

                    }
                }
                // Segment G repeats the D filters.
                if (Segment == "G")
                {
                    if (ExpDt != "")
                    {
                        datetime = Convert.ToDateTime(ExpDt);
                        dt = datetime.Date;
                        DD = dt.Day;
                        MM = dt.Month;
                        YY = dt.Year;
                        strSecCondStringBuilder.Append(" and EXPIRY_DATE = '" + DD.ToString("00") + "/" + MM.ToString("00") + "/" + YY.ToString() + "'");
                    }
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                    {
                        sp = StrikePrice;
                        if ((sp.ToString() != "") && (StrikePrice != 0))
                        {
                            sp = StrikePrice;
                            strSecCondStringBuilder.Append(" and STRIKE_PRICE = '" + sp.ToString() + "'");
                        }
                        if (OptType != "" && OptType != "ALL" && OptType != string.Empty)
                        {
                            strSecCondStringBuilder.Append(" and OPTION_TYPE like '" + EscapeSqlValue(OptType) + "'");
                        }

                    }
                }
            }
            // A specific instrument is added for every path, including the ones above that matched
            // only on security id.
            if (Instrument != "ALL")
            {
                strSecCondStringBuilder.Append("and INSTRUMENT like '" + EscapeSqlValue(Instrument) + "'");
            }
            // The out parameter and the return value carry the same text, so callers may use
            // either.
            secCond = strSecCondStringBuilder.ToString();
            return strSecCondStringBuilder.ToString();



        }

        /// <summary>
        /// Builds the general order-book filters: algo, OMS reference, activity-log order number,
        /// product, exchange, client and book, and book type. It then sets rmks, fills secCond
        /// through GetSecCond, and ends with getTimeFormat.
        /// </summary>
        public void GetPartQueries()
        {
            otherWhereCond = new StringBuilder();
            lAlgoWhereCond = new StringBuilder();

            #region ALGO

            if (AlgoNonalgo != "")
            {
                if (AlgoNonalgo == "ALGO")
                {
                    lAlgoWhereCond.Append(" and ord_reserved = '7'");
                }
                else if (AlgoNonalgo == "NON_ALGO")
                {
                    lAlgoWhereCond.Append(" and ord_reserved != '7'");
                }
                else
                {
                    lAlgoWhereCond.Append("");
                }
            }
            #endregion




            //Internal Reference id
            if (OMSType == "OMS")
            {
                if (InternalRefID == 0)
                {
                    otherWhereCond.Append(" and ORD_InternalRefId !=  " + InternalRefID);
                }
                else
                {
                    otherWhereCond.Append(" and ORD_InternalRefId = " + InternalRefID);
                }
            }
            else if (OMSType == "Non-OMS")
            {
                otherWhereCond.Append(" and ORD_InternalRefId = 0 ");

            }

            // Only for the activity-log query, and only when IsActivityLogFromPreviousTrades is
            // non-empty, are rows narrowed to one order number.
            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ACTIVITY_LOG)
            {
                if (clsVariables.IsActivityLogFromPreviousTrades != String.Empty)
                {
                    // OrderNumberPending is parsed and printed with the invariant culture, so it
                    // must be plain digits; anything else throws before a clause is added.
                    otherWhereCond.Append("and ORD_ORDER_NO =" + Convert.ToInt64(OrderNumberPending, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));

                }
            }

            //Validating  the product
            if (Product != "ALL" || Product == "")
            {
                // Same product-code mapping as in GetPartQueriesPendingOrders, with the same
                // exception when the name is unknown.
                clsConstantsEnums.ProductValues.TryGetValue(Product, out string updatedValue);
                ProdID = Convert.ToChar(updatedValue);
                otherWhereCond.Append(" and ORD_PRODUCTID = '" + ProdID + "'");
            }

            //Validating for the exchange
            if (Exchange != "ALL")
            {
                otherWhereCond.Append(" and ord_exch_id = '" + EscapeSqlValue(Exchange) + "' ");
            }

            // The client and book cases match GetPartQueriesPendingOrders clause for clause.
            switch (ProCli)
            {
                    case "PRO":
                    otherWhereCond.Append(" and ord_client_id = 'Dealer' ");
                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }
                    break;
                case "OWN":

                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }

                    break;

                case "CLI":
                case "FI":
                    otherWhereCond.Append(" and ord_client_id != 'Dealer' ");
                    if (ClientID != "")
                    {
                        otherWhereCond.Append(" and ord_client_id ='" + EscapeSqlValue(ClientID) + "' ");
                    }
                    else
                    {
                        otherWhereCond.Append(" and EXISTS(select cm_entity_id from client_master where  A.ORD_CLIENT_ID=CM_ENTITY_ID AND CM_CLIENT_TYPE != '' and em_acc_type='N') ");
                    }
                    break;
                case "CLI-PRO":
                    otherWhereCond.Append(" and ord_client_id != 'Dealer' ");
                    if (ClientID != "")
                    {
                        otherWhereCond.Append(" and ORD_ACC_CODE ='" + EscapeSqlValue(ClientID) + "' ");
                    }
                    else
                    {
                        otherWhereCond.Append(" and EXISTS(select EM_EXCH_CLIENT_ID from client_master where  A.ord_acc_code=EM_EXCH_CLIENT_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='B') ");
                    }

                    if (BookID != "")
                    {
                        bookCond = " and ORD_CLIENT_ID= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }
                    else
                    {
                        bookCond = " and exists(select cm_entity_id from client_master where a.ORD_CLIENT_ID=cm_entity_id and CM_CLIENT_TYPE != '' and em_acc_type='B') ";
                        otherWhereCond.Append(bookCond);
                    }
                    break;
            }

            // Here the book-type clause is both stored in bookTypeCond and appended to
            // otherWhereCond.
            if (BookType != "ALL")
            {
                bookTypeCond = " and ord_btm_book_type = '" + EscapeSqlValue(BookType) + "' ";
                otherWhereCond.Append(bookTypeCond);
            }

            rmks = GetRemarkCond();

            // secCond comes from GetSecCond rather than the pending-order variant, so each query
            // type gets its own security filter.
            GetSecCond(out secCond);

            getTimeFormat();
        }


        /// <summary>
        /// Builds the filters for pending trades. It does not recreate lAlgoWhereCond, so that
        /// builder keeps whatever an earlier call left in it, and it fills secCond through
        /// GetSecCondpendingTradesTrades.
        /// </summary>
        public void GetPartQueriesPendingTradesTrades()
        {
            // Only otherWhereCond is recreated here.
            otherWhereCond = new StringBuilder();


            //Internal Reference id
            if (OMSType == "OMS")
            {
                if (InternalRefID == 0)
                {
                    otherWhereCond.Append(" and ORD_InternalRefId !=  " + InternalRefID);
                }
                else
                {
                    otherWhereCond.Append(" and ORD_InternalRefId = " + InternalRefID);
                }
            }
            else if (OMSType == "Non-OMS")
            {
                otherWhereCond.Append(" and ORD_InternalRefId = 0 ");

            }

            //Validating  the product
            if (Product != "ALL" || Product == "")
            {
                clsConstantsEnums.ProductValues.TryGetValue(Product, out string updatedValue);
                ProdID = Convert.ToChar(updatedValue);
                otherWhereCond.Append(" and ORD_PRODUCTID = '" + ProdID + "'");
            }

            //Validating for the exchange
            if (Exchange != "ALL")
            {
                otherWhereCond.Append(" and ord_exch_id = '" + EscapeSqlValue(Exchange) + "' ");
            }

            // Client and book handling matches GetPartQueriesPendingOrders, including the 'Dealer'
            // literal and the alias-A subqueries.
            switch (ProCli)
            {
                case "PRO":
                    otherWhereCond.Append(" and ord_client_id = 'Dealer' ");
                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }
                    break;
                case "OWN":

                    if (BookID != "")
                    {
                        bookCond = " and ORD_ACC_CODE= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }

                    break;

                case "CLI":
                case "FI":
                    otherWhereCond.Append(" and ord_client_id != 'Dealer' ");
                    if (ClientID != "")
                    {
                        otherWhereCond.Append(" and ord_client_id ='" + EscapeSqlValue(ClientID) + "' ");
                    }
                    else
                    {
                        otherWhereCond.Append(" and EXISTS(select cm_entity_id from client_master where  A.ORD_CLIENT_ID=CM_ENTITY_ID AND CM_CLIENT_TYPE != '' and em_acc_type='N') ");
                    }
                    break;
                case "CLI-PRO":
                    otherWhereCond.Append(" and ord_client_id != 'Dealer' ");
                    if (ClientID != "")
                    {
                        otherWhereCond.Append(" and ORD_ACC_CODE ='" + EscapeSqlValue(ClientID) + "' ");
                    }
                    else
                    {
                        otherWhereCond.Append(" and EXISTS(select EM_EXCH_CLIENT_ID from client_master where  A.ord_acc_code=EM_EXCH_CLIENT_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='B') ");
                    }

                    if (BookID != "")
                    {
                        bookCond = " and ORD_CLIENT_ID= '" + EscapeSqlValue(BookID) + "'";
                        otherWhereCond.Append(bookCond);
                    }
                    else
                    {
                        bookCond = " and exists(select cm_entity_id from client_master where a.ORD_CLIENT_ID=cm_entity_id and CM_CLIENT_TYPE != '' and em_acc_type='B') ";
                        otherWhereCond.Append(bookCond);
                    }
                    break;
            }

            if (BookType != "ALL")
            {
                // As in the pending-order method, the book-type clause stays in bookTypeCond only.
                bookTypeCond = " and ord_btm_book_type = '" + EscapeSqlValue(BookType) + "' ";

            }

            rmks = GetRemarkCond();


            // The out value replaces secCond; the return value is not used.
            GetSecCondpendingTradesTrades(out secCond);
        }

        /// <summary>
        /// Security filter for pending trades. Derivative columns are qualified with b., so the
        /// joined statement must expose alias b. With an empty Symbol nothing is added and secCond
        /// becomes an empty string.
        /// </summary>
        public string GetSecCondpendingTradesTrades(out string secCond)
        {
            secCond = "";
            StringBuilder strSecCondStringBuilder = new StringBuilder();

            if (Symbol.Length != 0)
            {

                // As in the pending-order helper, equity, all-segment and all-instrument cases use
                // a security-id prefix match and add nothing more.
                if (Segment == "E" || Segment == "ALL")
                {
                    strSecCondStringBuilder.Append(" and ord_sem_smst_security_id like  '" + EscapeSqlValue(Symbol) + "%'");
                }
                else if (Instrument == "ALL")
                {
                    strSecCondStringBuilder.Append(" and ord_sem_smst_security_id like  '" + EscapeSqlValue(Symbol) + "%'");
                }
                else if (Segment == "D" || Segment == "F" || Segment == "G" || Segment == "ALL")
                {
                    // Derivative segments match the symbol as a prefix on b.SYMBOL.
                    strSecCondStringBuilder.Append(" and  b.SYMBOL like '" + EscapeSqlValue(Symbol) + "%' ");
                    if (ExpDt != "")
                    {
                        DateTime dt;
                        int MM, DD, YY;

                        DateTime datetime;
                        datetime = Convert.ToDateTime(ExpDt);
                        dt = datetime.Date;
                        DD = dt.Day;
                        MM = dt.Month;
                        YY = dt.Year;
                        // The expiry becomes a day/month/year literal with two-digit day and
                        // month, parsed with the current culture as in the pending-order helper.
                        strSecCondStringBuilder.Append(" and b.EXPIRY_DATE = '" + DD.ToString("00") + "/" + MM.ToString("00") + "/" + YY.ToString() + "'");
                    }

                    double sp;
                    sp = StrikePrice;
                    // Strike and option type are applied without the coll_OPTIONS check used for
                    // pending orders; a strike of 0 or an empty or ALL option type adds nothing.
                    if ((sp.ToString() != "") && (StrikePrice != 0))
                    {
                        sp = StrikePrice;
                        strSecCondStringBuilder.Append(" and b.STRIKE_PRICE = '" + sp.ToString() + "'");
                    }
                    if (OptType != "" && OptType != "ALL")
                    {
                        strSecCondStringBuilder.Append(" and b.OPTION_TYPE like '" + EscapeSqlValue(OptType) + "'");
                    }
                    // Here the instrument filter is added only on this derivative path, not for
                    // every symbol as in GetSecCondPendingOrders.
                    if (Instrument != "ALL")
                    {
                        strSecCondStringBuilder.Append("and INSTRUMENT like '" + EscapeSqlValue(Instrument) + "'");
                    }
                }
            }
            // The out parameter and the return value carry the same text.
            secCond = strSecCondStringBuilder.ToString();
            return strSecCondStringBuilder.ToString();



        }
    }
}
