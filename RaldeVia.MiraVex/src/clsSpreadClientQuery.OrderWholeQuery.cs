/*
 * Builds raw SQL text for the spread order status and activity log views by joining string
 * fragments. GetPartQueries or GetPartQueriesForActivity runs first and stores filter fragments in
 * shared fields (otherWhereCond, bookCond, bookTypeCond, rmks, secCond). GetOrderWholeQuery then
 * splices those fragments into a select over pending_drv_orders or pending_cdx_orders, self-joined
 * through spread_cmb_master. It adds the status column and where clause that GetSelectNWhereCond
 * supplies. For Segment ALL it emits two selects joined by UNION and rewrites the a. alias in each
 * fragment to c. for the second half. Free-text values pass through SqlText before they are placed
 * inside quotes.
 */
using System;
using System.Linq;
using System.Text;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// This class is used to bind the activity log details for different Product
    /// </summary>
    public partial class clsSpreadClientQuery
    {
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each apostrophe, so ab'c
        /// becomes ab''c and the quote no longer ends the literal. A null input comes back as null,
        /// and string concatenation turns that into nothing, which yields the literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #region uploadFuturesPendigTrans
        /// <summary>
        /// Rebuilds the filter fragments for the activity log view and stores them in the shared
        /// fields that GetOrderWholeQuery reads. It differs from GetPartQueries only in two ways:
        /// it adds an order-number filter for the ACTIVITY_LOG query, and it takes the security
        /// filter from GetSecCondForActivity.
        /// </summary>
        public void GetPartQueriesForActivity()
        {
            try
            {
                // A new builder is made on each call so that conditions from an earlier search do
                // not carry over. The query appends it right after the fixed join conditions,
                // which is why every fragment here starts with " and".
                otherWhereCond = new System.Text.StringBuilder();
                // With OMS and InternalRefID 0, the filter keeps every order whose reference is
                // not 0. With OMS and a nonzero InternalRefID, it keeps only that reference.
                // Non-OMS keeps only reference 0. Any other OMSType adds no reference filter.
                if (OMSType == "OMS")
                {
                    if (InternalRefID == 0)
                    {
                        otherWhereCond.Append(" and a.ORD_InternalRefId <>  " + InternalRefID.ToString());
                    }
                    else
                    {
                        otherWhereCond.Append(" and a.ORD_InternalRefId = " + InternalRefID.ToString());
                    }
                }
                else if (OMSType == "Non-OMS")
                {
                    otherWhereCond.Append(" and a.ORD_InternalRefId = 0 ");
                }
                // This filter applies only when the global query kind is ACTIVITY_LOG and
                // IsActivityLogFromPreviousTrades is non-empty. OrderNumber1 is appended without
                // quotes, so its text must be numeric for the SQL to parse.
                if ((clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ACTIVITY_LOG) &&
                    !(clsVariables.IsActivityLogFromPreviousTrades == String.Empty))
                {
                    otherWhereCond.Append("and a.ORD_ORDER_NO =" + OrderNumber1);
                }

                // As written, this condition is true for every Product other than ALL, including
                // the empty string.
                if ((Product != "ALL") || (Product == ""))
                {
                    string ProductVal;
                    // ProductValues must map Product to a one-character string. If the key is
                    // missing, ProductVal stays null. Convert.ToChar(string) throws on null and on
                    // any string whose length is not exactly one, and the catch rethrows that
                    // exception to the caller.
                    clsConstantsEnums.ProductValues.TryGetValue(Product, out ProductVal);
                    ProdID = Convert.ToChar(ProductVal);
                    otherWhereCond.Append(" and a.ORD_PRODUCTID = '" + ProdID + "'");
                }
                if (Exchange != "ALL")
                {
                    otherWhereCond.Append(" and a.ord_exch_id = '" + SqlText(Exchange) + "' ");
                }

                // ProCli decides how the client and book filters apply, and a value that matches
                // no case adds neither. PRO keeps only rows whose client is the literal Dealer,
                // and it matches BookID against ORD_ACC_CODE only when BookID is non-blank.
                switch (ProCli)
                {
                    case "PRO":
                        otherWhereCond.Append(" and a.ord_client_id = 'Dealer' ");
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_ACC_CODE= '" + SqlText(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }

                        break;
                    // OWN puts no limit on the client column and adds only the optional book match
                    // on ORD_ACC_CODE.
                    case "OWN":
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_ACC_CODE= '" + SqlText(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }

                        break;
                    // CLI and FI share this branch. Dealer rows are excluded first. A given
                    // ClientID must then match exactly; when ClientID is blank, the client must
                    // exist in client_master with a non-empty client type and account type N.
                    case "CLI":
                    case "FI":
                        otherWhereCond.Append(" and a.ord_client_id <> 'Dealer' ");
                        if (ClientID != "")
                        {
                            otherWhereCond.Append(" and a.ord_client_id ='" + SqlText(ClientID) + "' ");
                        }
                        else
                        {
                            otherWhereCond.Append(
                                " and EXISTS(select cm_entity_id from client_master where  A.ORD_CLIENT_ID=CM_ENTITY_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='N') ");
                        }
                        break;
                    // CLI-PRO swaps the columns compared with PRO: ClientID is checked against
                    // ORD_ACC_CODE and BookID against ORD_CLIENT_ID. When either value is blank,
                    // an EXISTS test on client_master with account type B takes its place.
                    case "CLI-PRO":
                        otherWhereCond.Append(" and a.ord_client_id <> 'Dealer' ");
                        if (ClientID != "")
                        {
                            otherWhereCond.Append(" and a.ORD_ACC_CODE ='" + SqlText(ClientID) + "' ");
                        }
                        else
                        {
                            otherWhereCond.Append(
                                " and EXISTS(select EM_EXCH_CLIENT_ID from client_master where  A.ord_acc_code=EM_EXCH_CLIENT_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='B') ");
                        }
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_CLIENT_ID= '" + SqlText(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }
                        else
                        {
                            // Here bookCond is also assigned when BookID is blank. PRO and OWN
                            // leave the bookCond field untouched in that case.
                            bookCond =
                                " and exists(select cm_entity_id from client_master where a.ORD_CLIENT_ID=cm_entity_id and CM_CLIENT_TYPE <>'' and em_acc_type='B') ";
                            otherWhereCond.Append(bookCond);
                        }
                        break;
                }

                // bookTypeCond goes into its own field rather than otherWhereCond, and
                // GetOrderWholeQuery appends it last in each select.
                if (BookType != "ALL")
                {
                    bookTypeCond = " and a.ord_btm_book_type = '" + SqlText(BookType) + "' ";
                }
                // rmks is an expression for the select list, not a filter, so the query builder
                // puts it among the columns.
                rmks = GetRemarkCond();
                // The security filter arrives through the out parameter into the secCond field,
                // and the return value is discarded.
                GetSecCondForActivity(out secCond);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the same fragments as GetPartQueriesForActivity for the order status view. It has
        /// no order-number filter and takes its security filter from GetSecCond.
        /// </summary>
        public void GetPartQueries()
        {
            try
            {
                otherWhereCond = new System.Text.StringBuilder();
                if (OMSType == "OMS")
                {
                    if (InternalRefID == 0)
                    {
                        otherWhereCond.Append(" and a.ORD_InternalRefId <>  " + InternalRefID.ToString());
                    }
                    else
                    {
                        otherWhereCond.Append(" and a.ORD_InternalRefId = " + InternalRefID.ToString());
                    }
                }
                else if (OMSType == "Non-OMS")
                {
                    otherWhereCond.Append(" and a.ORD_InternalRefId = 0 ");
                }

                // Product ALL skips the product filter. Any other value needs a one-character
                // entry in ProductValues, or Convert.ToChar throws.
                if ((Product != "ALL") || (Product == ""))
                {
                    string ProductVal;
                    clsConstantsEnums.ProductValues.TryGetValue(Product, out ProductVal);
                    ProdID = Convert.ToChar(ProductVal);
                    otherWhereCond.Append(" and a.ORD_PRODUCTID = '" + ProdID + "'");
                }
                if (Exchange != "ALL")
                {
                    otherWhereCond.Append(" and a.ord_exch_id = '" + SqlText(Exchange) + "' ");
                }

                // The client and book rules match the activity version case for case. A change to
                // one switch usually needs the same change in the other so the two views stay
                // consistent.
                switch (ProCli)
                {
                    case "PRO":
                        otherWhereCond.Append(" and a.ord_client_id = 'Dealer' ");
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_ACC_CODE= '" + SqlText(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }

                        break;
                    case "OWN":
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_ACC_CODE= '" + SqlText(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }

                        break;
                    case "CLI":
                    case "FI":
                        otherWhereCond.Append(" and a.ord_client_id <> 'Dealer' ");
                        if (ClientID != "")
                        {
                            otherWhereCond.Append(" and a.ord_client_id ='" + SqlText(ClientID) + "' ");
                        }
                        else
                        {
                            otherWhereCond.Append(
                                " and EXISTS(select cm_entity_id from client_master where  a.ord_client_id=CM_ENTITY_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='N') ");
                        }
                        break;
                    case "CLI-PRO":
                        otherWhereCond.Append(" and a.ord_client_id <> 'Dealer' ");
                        if (ClientID != "")
                        {
                            otherWhereCond.Append(" and a.ORD_ACC_CODE ='" + SqlText(ClientID) + "' ");
                        }
                        else
                        {
                            otherWhereCond.Append(
                                " and EXISTS(select EM_EXCH_CLIENT_ID from client_master where  A.ord_acc_code=EM_EXCH_CLIENT_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='B') ");
                        }
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_CLIENT_ID= '" + SqlText(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }
                        else
                        {
                            bookCond =
                                " and exists(select cm_entity_id from client_master where a.ORD_CLIENT_ID=cm_entity_id and CM_CLIENT_TYPE <>'' and em_acc_type='B') ";
                            otherWhereCond.Append(bookCond);
                        }
                        break;
                }

                if (BookType != "ALL")
                {
                    bookTypeCond = " and a.ord_btm_book_type = '" + SqlText(BookType) + "' ";
                }
                rmks = GetRemarkCond();
                // The same out-parameter pattern fills secCond. GetOrderWholeQuery appends secCond
                // directly, so it must be empty or begin with " and".
                GetSecCond( out secCond);
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region Spread Order Status
        /// <summary>
        /// Returns the full SQL for pending spread orders of order type spreadTyp whose remaining
        /// quantity is not zero. It relies on the fragment fields set by GetPartQueries or
        /// GetPartQueriesForActivity, so one of them should run first. Segment D reads
        /// pending_drv_orders, F reads pending_cdx_orders, and ALL unions both. Any other Segment
        /// returns an empty string.
        /// </summary>
        public string GetOrderWholeQuery(string spreadTyp)
        {
            System.Text.StringBuilder strBldr = new System.Text.StringBuilder();
            // These locals are used only by the ALL branch. They hold the fragments that get
            // rewritten from alias a. to alias c. for the second select.
            string rmks_drv = string.Empty;
            System.Text.StringBuilder otherWhereCond_drv = new System.Text.StringBuilder();
            string secCond_drv = string.Empty;
            string bookTypeCond_drv = string.Empty;
            try
            {
                // The D and F branches differ only in the order table they read. Keep them in step
                // when changing either one.
                if ((Segment == "D"))
                {
                    // The second argument to GetSelectNWhereCond follows IsSpreadPendingTrades.
                    // The call fills the statusCond field with a select column and the whereCond
                    // field with a filter, both for segment D.
                    if (!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                    {
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                    }
                    else
                    {
                        GetSelectNWhereCond(false, true, "D", out statusCond, out whereCond);
                    }
                    // A client id of Dealer is shown as PRO. Every other client id is passed
                    // through unchanged.
                    strBldr.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                    // Translates the one-letter product code into a display label. A code not
                    // listed here becomes an empty string.
                    strBldr.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                    strBldr.Append(" when 'C' then 'CASH'");
                    strBldr.Append(" when 'L' then 'ML'");
                    strBldr.Append(" when 'P' then 'PMS'");
                    strBldr.Append(" when 'S' then 'C-SELL'");
                    strBldr.Append(" when 'I' then 'INTRADAY'");
                    strBldr.Append(" else '' end  ORD_PRODUCTID ,");
                    strBldr.Append("a.ord_sem_smst_security_id , scb1.SCM_INSTRUMENT_NAME1," );
                    // An option type of XX is shown as a single space. A strike price of -0.01 or
                    // 0 is also shown as a single space.
                    strBldr.Append(" scb1.SCM_SYMBOL1,CASE WHEN scb1.SCM_OPTION_TYPE1 = 'XX' then ' ' else scb1.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1  ,scb1.SCM_COMB_EXP, CASE WHEN scb1.SCM_STRIKE_PRICE1 = -0.01 or scb1.SCM_STRIKE_PRICE1 = 0 then ' ' else scb1.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1 ,a.ord_btm_book_type, ");
                    strBldr.Append(" a.ord_qty_original,a.ord_qty_remaining,a.ORD_SPREAD_PRICE_DIFF,a.ORD_TRIGGER_PRICE, ");
                    strBldr.Append(rmks);
                    strBldr.Append(" , a.ORD_QTY_DISC_REMAINING, a.ORD_ORDER_TIME, ");
                    // Builds a combined order label. For example, order 1234 with exchange order
                    // 5678 yields the text 1234  (5678), with two spaces before the parenthesis.
                    strBldr.Append(" a.ORD_INTERNALREFID, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,a.ORD_ORDER_NO as ORD_ORDER_NO, ");
                    strBldr.Append(statusCond);
                    strBldr.Append(" ,a.ord_serial_no, ");
                    strBldr.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code, ");
                    // Settlement types 1 to 4 get a label. Type 0, or any other value, gives an
                    // empty string.
                    strBldr.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    strBldr.Append(" when 1 then 'NRO PIS'");
                    strBldr.Append(" when 2 then 'NRO NON-PIS'");
                    strBldr.Append(" when 3 then 'NRE PIS'");
                    strBldr.Append(" when 4 then 'NRE NON-PIS'");
                    strBldr.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE,a.LAST_UPDT_TIME");
                    // ORD_Reserved equal to 7 marks the order as Algo, and every other value as
                    // Manual.
                    strBldr.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                    strBldr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                    // The join pairs each order row a with a row b of the same order number. scb1
                    // is a combination whose first security is a's security, and scb2 is one whose
                    // second security is b's. scb1 and scb2 must name the same pair of ids, so a
                    // row appears only when the order's legs match one spread_cmb_master
                    // combination.
                    strBldr.Append(" from pending_drv_orders a, ");
                    strBldr.Append("  pending_drv_orders b, ");
                    strBldr.Append("  spread_cmb_master scb1, ");
                    strBldr.Append("  spread_cmb_master scb2 where ");
                    strBldr.Append("scb1.SCM_SECURITY_ID1=a.ord_sem_smst_security_id and ");
                    strBldr.Append("scb2.SCM_SECURITY_ID2=b.ord_sem_smst_security_id and ");
                    strBldr.Append("a.ORD_ORDER_NO=b.ORD_ORDER_NO and ");
                    strBldr.Append("scb1.SCM_SECURITY_ID1=scb2.SCM_SECURITY_ID1 and ");
                    strBldr.Append("scb1.SCM_SECURITY_ID2=scb2.SCM_SECURITY_ID2 ");
                   
                    // otherWhereCond and secCond follow the last join condition with no connecting
                    // word, so each must be empty or start with " and".
                    strBldr.Append(otherWhereCond);
                    strBldr.Append(secCond);
                    // spreadTyp goes through SqlText before it is quoted. Fully filled orders,
                    // whose remaining quantity is 0, are left out.
                    strBldr.Append(" and a.ORD_ORDER_TYPE='" + SqlText(spreadTyp) + "' and a.ord_qty_remaining <> 0 ");
                    strBldr.Append(whereCond);
                    strBldr.Append(bookTypeCond);
                    // The ORDER BY from sortlist is added only when IsSpreadPendingTrades is
                    // false. Otherwise the text ends after the filters.
                    if ((!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades))
                    {
                        strBldr.Append(" order by " + sortlist);
                    }
                }
                // This is a separate if rather than an else-if. Since D can never equal F or ALL,
                // at most one branch runs.
                if ((Segment == "F"))
                {
                    if (!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                    {
                        GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                    }
                    else
                    {
                        GetSelectNWhereCond(false, true, "F", out statusCond, out whereCond);
                    }
                    strBldr.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                    strBldr.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                    strBldr.Append(" when 'C' then 'CASH'");
                    strBldr.Append(" when 'L' then 'ML'");
                    strBldr.Append(" when 'P' then 'PMS'");
                    strBldr.Append(" when 'S' then 'C-SELL'");
                    strBldr.Append(" when 'I' then 'INTRADAY'");
                    strBldr.Append(" else '' end  ORD_PRODUCTID ,");
                    strBldr.Append("a.ord_sem_smst_security_id , scb1.SCM_INSTRUMENT_NAME1,");
                    strBldr.Append(" scb1.SCM_SYMBOL1,CASE WHEN scb1.SCM_OPTION_TYPE1 = 'XX' then ' ' else scb1.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1  ,scb1.SCM_COMB_EXP, CASE WHEN scb1.SCM_STRIKE_PRICE1 = -0.01 or scb1.SCM_STRIKE_PRICE1 = 0 then ' ' else scb1.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1 ,a.ord_btm_book_type, ");
                    strBldr.Append(" a.ord_qty_original,a.ord_qty_remaining,a.ORD_SPREAD_PRICE_DIFF,a.ORD_TRIGGER_PRICE, ");
                    strBldr.Append(rmks);
                    strBldr.Append(" , a.ORD_QTY_DISC_REMAINING, a.ORD_ORDER_TIME, ");
                    strBldr.Append(" a.ORD_INTERNALREFID, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,a.ORD_ORDER_NO as ORD_ORDER_NO, ");
                    strBldr.Append(statusCond);
                    strBldr.Append(" ,a.ord_serial_no, ");
                    strBldr.Append(" a.ORD_QTY_DISC,a.ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER, a.ORD_MKT_FLG ,a.ord_acc_code, ");
                    strBldr.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    strBldr.Append(" when 1 then 'NRO PIS'");
                    strBldr.Append(" when 2 then 'NRO NON-PIS'");
                    strBldr.Append(" when 3 then 'NRE PIS'");
                    strBldr.Append(" when 4 then 'NRE NON-PIS'");
                    strBldr.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE,a.LAST_UPDT_TIME");
                    strBldr.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                    strBldr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                    strBldr.Append(" from pending_cdx_orders a, ");
                    strBldr.Append("  pending_cdx_orders b, ");
                    strBldr.Append("  spread_cmb_master scb1, ");
                    strBldr.Append("  spread_cmb_master scb2 where ");
                    strBldr.Append("scb1.SCM_SECURITY_ID1=a.ord_sem_smst_security_id and ");
                    strBldr.Append("scb2.SCM_SECURITY_ID2=b.ord_sem_smst_security_id and ");
                    strBldr.Append("a.ORD_ORDER_NO=b.ORD_ORDER_NO and ");
                    strBldr.Append("scb1.SCM_SECURITY_ID1=scb2.SCM_SECURITY_ID1 and ");
                    strBldr.Append("scb1.SCM_SECURITY_ID2=scb2.SCM_SECURITY_ID2 ");
                    strBldr.Append(otherWhereCond);
                    strBldr.Append(secCond);
                    strBldr.Append(" and a.ORD_ORDER_TYPE='" + SqlText(spreadTyp) + "' and a.ord_qty_remaining <> 0 ");
                    strBldr.Append(whereCond);
                    strBldr.Append(bookTypeCond);
                    if ((!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades))
                    {
                        strBldr.Append(" order by " + sortlist);
                    }
                    
                }
                else if (Segment == "ALL")
                {
                    // Copies the fragments before the F call to GetSelectNWhereCond overwrites
                    // statusCond and whereCond. The second half can then be built from the copies.
                    rmks_drv = rmks;
                    otherWhereCond_drv = new System.Text.StringBuilder();
                    // After this assignment, otherWhereCond_drv refers to the same builder as the
                    // otherWhereCond field, not a copy. StringBuilder.Replace works in place, so
                    // every Replace on it also changes the field.
                    otherWhereCond_drv = otherWhereCond;
                    secCond_drv = secCond;
                    bookTypeCond_drv = bookTypeCond;
                    if (!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                    {
                        GetSelectNWhereCond(false, false, "D", out statusCond, out whereCond);
                    }
                    else
                    {
                        GetSelectNWhereCond(false, true, "D", out statusCond, out whereCond);
                    }
                   // In the ALL query every column has an explicit alias. Both halves of the UNION
                   // therefore expose the same names, and the final ORDER BY can refer to them.
                   strBldr.Append(" select a.ord_exch_id  ORD_EXCH_ID, CASE WHEN a.ORD_CLIENT_ID = 'Dealer' then 'PRO' else a.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                    strBldr.Append("CASE a.ord_productid when 'M' then 'MARGIN'");
                    strBldr.Append(" when 'C' then 'CASH'");
                    strBldr.Append(" when 'L' then 'ML'");
                    strBldr.Append(" when 'P' then 'PMS'");
                    strBldr.Append(" when 'S' then 'C-SELL'");
                    strBldr.Append(" when 'I' then 'INTRADAY'");
                    strBldr.Append(" else '' end  ORD_PRODUCTID ,");
                    strBldr.Append("a.ord_sem_smst_security_id ord_sem_smst_security_id, scb1.SCM_INSTRUMENT_NAME1 SCM_INSTRUMENT_NAME1,");
                    strBldr.Append(" scb1.SCM_SYMBOL1 SCM_SYMBOL1,CASE WHEN scb1.SCM_OPTION_TYPE1 = 'XX' then ' ' else scb1.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1  ,scb1.SCM_COMB_EXP SCM_COMB_EXP, CASE WHEN scb1.SCM_STRIKE_PRICE1 = -0.01 or scb1.SCM_STRIKE_PRICE1 = 0 then ' ' else scb1.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1 ,a.ord_btm_book_type ord_btm_book_type, ");
                    strBldr.Append(" a.ord_qty_original ord_qty_original,a.ord_qty_remaining ord_qty_remaining,a.ORD_SPREAD_PRICE_DIFF ORD_SPREAD_PRICE_DIFF,a.ORD_TRIGGER_PRICE ORD_TRIGGER_PRICE, ");
                    strBldr.Append(rmks);
                    strBldr.Append(" , a.ORD_QTY_DISC_REMAINING ORD_QTY_DISC_REMAINING, a.ORD_ORDER_TIME ORD_ORDER_TIME, ");
                    strBldr.Append(" a.ORD_INTERNALREFID ORD_INTERNALREFID, cast(a.ORD_ORDER_NO as integer) || '  (' || a.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,a.ORD_ORDER_NO as ORD_ORDER_NO, ");
                    strBldr.Append(statusCond);
                    strBldr.Append(" ,a.ord_serial_no ord_serial_no, ");
                    strBldr.Append(" a.ORD_QTY_DISC ORD_QTY_DISC,a.ORD_OPEN_CLOSE ORD_OPEN_CLOSE,a.ORD_COVER_UNCOVER ORD_COVER_UNCOVER, a.ORD_MKT_FLG ORD_MKT_FLG,a.ord_acc_code ord_acc_code, ");
                    strBldr.Append("CASE a.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    strBldr.Append(" when 1 then 'NRO PIS'");
                    strBldr.Append(" when 2 then 'NRO NON-PIS'");
                    strBldr.Append(" when 3 then 'NRE PIS'");
                    strBldr.Append(" when 4 then 'NRE NON-PIS'");
                    strBldr.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE,a.LAST_UPDT_TIME LAST_UPDT_TIME");
                    strBldr.Append(" ,CASE a.ORD_Reserved when 7 then 'Algo'");
                    strBldr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                    strBldr.Append(" from pending_drv_orders a, ");
                    strBldr.Append("  pending_drv_orders b, ");
                    strBldr.Append("  spread_cmb_master scb1, ");
                    strBldr.Append("  spread_cmb_master scb2 where ");
                    strBldr.Append("scb1.SCM_SECURITY_ID1=a.ord_sem_smst_security_id and ");
                    strBldr.Append("scb2.SCM_SECURITY_ID2=b.ord_sem_smst_security_id and ");
                    strBldr.Append("a.ORD_ORDER_NO=b.ORD_ORDER_NO and ");
                    strBldr.Append("scb1.SCM_SECURITY_ID1=scb2.SCM_SECURITY_ID1 and ");
                    strBldr.Append("scb1.SCM_SECURITY_ID2=scb2.SCM_SECURITY_ID2 ");
                    // This rewrite happens in place on the shared builder. It turns any c. left by
                    // an earlier ALL build back into a. before the first half appends it. It is a
                    // plain text substitution, so any c. substring is affected.
                    otherWhereCond_drv = otherWhereCond_drv.Replace("c.", "a.");
                    strBldr.Append(otherWhereCond);
                    strBldr.Append(secCond);
                    strBldr.Append(" and a.ORD_ORDER_TYPE='" + SqlText(spreadTyp) + "' and a.ord_qty_remaining <> 0 ");
                    strBldr.Append(whereCond);
                    strBldr.Append(bookTypeCond);
                    // UNION, unlike UNION ALL, drops rows that are identical in both halves.
                    strBldr.Append(" UNION  ");
                    // A second call for segment F overwrites the statusCond and whereCond fields.
                    // The second select below uses these F versions.
                    if (!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                    {
                        GetSelectNWhereCond(false, false, "F", out statusCond, out whereCond);
                    }
                    else
                    {
                        GetSelectNWhereCond(false, true, "F", out statusCond, out whereCond);
                    }
                    // The second half repeats the first over pending_cdx_orders, using aliases c,
                    // d, scb3 and scb4 in place of a, b, scb1 and scb2.
                    strBldr.Append(" select c.ord_exch_id  ORD_EXCH_ID, CASE WHEN c.ORD_CLIENT_ID = 'Dealer' then 'PRO' else c.ORD_CLIENT_ID END  ORD_CLIENT_ID, ");
                    strBldr.Append("CASE c.ord_productid when 'M' then 'MARGIN'");
                    strBldr.Append(" when 'C' then 'CASH'");
                    strBldr.Append(" when 'L' then 'ML'");
                    strBldr.Append(" when 'P' then 'PMS'");
                    strBldr.Append(" when 'S' then 'C-SELL'");
                    strBldr.Append(" when 'I' then 'INTRADAY'");
                    strBldr.Append(" else '' end  ORD_PRODUCTID ,");
                    strBldr.Append("c.ord_sem_smst_security_id ord_sem_smst_security_id , scb3.SCM_INSTRUMENT_NAME1 SCM_INSTRUMENT_NAME1,");
                    strBldr.Append(" scb3.SCM_SYMBOL1 SCM_SYMBOL1,CASE WHEN scb3.SCM_OPTION_TYPE1 = 'XX' then ' ' else scb3.SCM_OPTION_TYPE1 END as  SCM_OPTION_TYPE1  ,scb3.SCM_COMB_EXP SCM_COMB_EXP, CASE WHEN scb3.SCM_STRIKE_PRICE1 = -0.01 or scb3.SCM_STRIKE_PRICE1 = 0 then ' ' else scb3.SCM_STRIKE_PRICE1 END as SCM_STRIKE_PRICE1 ,c.ord_btm_book_type ord_btm_book_type, ");
                    strBldr.Append(" c.ord_qty_original ord_qty_original,c.ord_qty_remaining ord_qty_remaining,c.ORD_SPREAD_PRICE_DIFF ORD_SPREAD_PRICE_DIFF,c.ORD_TRIGGER_PRICE ORD_TRIGGER_PRICE, ");
                    // Only the local copy is rewritten to c., so the rmks field keeps its a. form.
                    rmks_drv = rmks_drv.Replace("a.", "c.");
                    strBldr.Append(rmks_drv);
                    strBldr.Append(" , c.ORD_QTY_DISC_REMAINING ORD_QTY_DISC_REMAINING, c.ORD_ORDER_TIME ORD_ORDER_TIME, ");
                    strBldr.Append(" c.ORD_INTERNALREFID ORD_INTERNALREFID, cast(c.ORD_ORDER_NO as integer) || '  (' || c.ORD_EXCH_ORDER_NO || ')' as EXCH_ORD_ORDER_NO,c.ORD_ORDER_NO as ORD_ORDER_NO, ");
                    // The statusCond field itself is overwritten with the c. version. The next
                    // GetSelectNWhereCond call regenerates it.
                    statusCond = statusCond.Replace("a.", "c.");
                    strBldr.Append(statusCond);
                    strBldr.Append(" ,c.ord_serial_no ord_serial_no, ");
                    strBldr.Append(" c.ORD_QTY_DISC ORD_QTY_DISC,c.ORD_OPEN_CLOSE ORD_OPEN_CLOSE,c.ORD_COVER_UNCOVER ORD_COVER_UNCOVER, c.ORD_MKT_FLG ORD_MKT_FLG,c.ord_acc_code ord_acc_code, ");
                    strBldr.Append("CASE c.ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    strBldr.Append(" when 1 then 'NRO PIS'");
                    strBldr.Append(" when 2 then 'NRO NON-PIS'");
                    strBldr.Append(" when 3 then 'NRE PIS'");
                    strBldr.Append(" when 4 then 'NRE NON-PIS'");
                    strBldr.Append(" else '' END ORD_CLIENT_SETTLEMENT_TYPE,c.LAST_UPDT_TIME LAST_UPDT_TIME");
                    strBldr.Append(" ,CASE c.ORD_Reserved when 7 then 'Algo'");
                    strBldr.Append(" else 'Manual' END  ORD_ALGO_FLAG ");
                    strBldr.Append(" from pending_cdx_orders c, ");
                    strBldr.Append("  pending_cdx_orders d, ");
                    strBldr.Append("  spread_cmb_master scb3, ");
                    strBldr.Append("  spread_cmb_master scb4 where ");
                    strBldr.Append("scb3.SCM_SECURITY_ID1=c.ord_sem_smst_security_id and ");
                    strBldr.Append("scb4.SCM_SECURITY_ID2=d.ord_sem_smst_security_id and ");
                    strBldr.Append("c.ORD_ORDER_NO=d.ORD_ORDER_NO and ");
                    strBldr.Append("scb3.SCM_SECURITY_ID1=scb4.SCM_SECURITY_ID1 and ");
                    strBldr.Append("scb3.SCM_SECURITY_ID2=scb4.SCM_SECURITY_ID2 ");
                    // This rewrites the shared builder again. The otherWhereCond field therefore
                    // still holds c. aliases when the method returns, until the next ALL build
                    // rewrites them back to a. before the first half.
                    otherWhereCond_drv = otherWhereCond_drv.Replace("a.", "c.");
                    strBldr.Append(otherWhereCond_drv);
                    // The security filter needs both rewrites: the order alias a. becomes c., and
                    // the combination alias scb1. becomes scb3.
                    secCond_drv = secCond_drv.Replace("a.", "c.");
                    secCond_drv = secCond_drv.Replace("scb1.", "scb3.");
                    strBldr.Append(secCond_drv);
                    strBldr.Append(" and c.ORD_ORDER_TYPE='" + SqlText(spreadTyp) + "' and c.ord_qty_remaining <> 0 ");
                    // The whereCond field is overwritten here with its c. form.
                    whereCond = whereCond.Replace("a.", "c.");
                    strBldr.Append(whereCond);
                    bookTypeCond_drv = bookTypeCond_drv.Replace("a.", "c.");
                    strBldr.Append(bookTypeCond_drv);
                    if ((!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades))
                    {
                        // An ORDER BY on a UNION sorts the combined result, so table prefixes are
                        // stripped. For example, a.ORD_ORDER_TIME becomes ORD_ORDER_TIME, the
                        // alias both halves expose.
                        string sortlist1 = " order by " + sortlist;
                        sortlist1 = sortlist1.Replace("a.", "");
                        sortlist1=sortlist1.Replace("scb1.", "");
                        strBldr.Append(sortlist1);
                    }
                }
            }
            catch
            {
                throw;
            }
            // Returns an empty string when Segment is none of D, F or ALL.
            return strBldr.ToString();
        }
        #endregion
        /// <summary>
        /// Builds the remarks column. A remark that is exactly a semicolon is shown as a single
        /// space, and any other remark is shown as stored. It uses alias a., which the ALL query
        /// rewrites to c. for its second half.
        /// </summary>
        public string GetRemarkCond()
        {
            return "  case when (a.ord_remarks = ';') " + " then ' ' else a.ord_remarks END AS ORD_REMARKS ";
        }
        /// <summary>
        /// Builds the security filter for the activity log from Symbol, Segment, Instrument, the
        /// expiry dates, StrikePrice and OptType. The result goes to both the out parameter and the
        /// return value. As side effects it may fill ExpDt1 and ExpDt2 from a lookup and it sets
        /// the lsWhrcond_exprdate field.
        /// </summary>
        public string GetSecCondForActivity(out string secCond)
        {
            secCond = "";
            System.Text.StringBuilder strBldr = new System.Text.StringBuilder();
            try
            {
                // With a Symbol, Segment E or ALL, or Instrument ALL, the filter is a prefix match
                // on the security id. For example, Symbol AB produces like 'AB%'.
                if (Symbol.Length != 0)
                {
                    if ((Segment == "E" || Segment == "ALL"))
                    {
                        strBldr.Append(" and a.ord_sem_smst_security_id like  '" + SqlText(Symbol) + "%'");
                    }
                    else if ((Instrument == "ALL"))
                    {
                        strBldr.Append(" and a.ord_sem_smst_security_id like  '" + SqlText(Symbol) + "%'");
                    }
                    else if ((Segment == "D" || Segment == "F" || Segment == "ALL"))
                    {
                        // Segment ALL has already been handled by the first branch, so here the
                        // symbol prefix match runs against b.SCM_SYMBOL1 for D or F with a
                        // specific instrument.
                        strBldr.Append(" and  b.SCM_SYMBOL1 like '" + SqlText(Symbol) + "%' ");
                        // Both dates must differ from the empty string. A null date passes this
                        // test, and the lookup inside handles that case.
                        if (ExpDt1 != "" && ExpDt2 != "")
                        {
                            if ((ExpDt1 == null || ExpDt2 == null))
                            {
                                // The lookup takes the first row's columns 0 and 1 as the two
                                // expiry dates and stores them in dd/MM/yyyy form. If the table
                                // has no rows, both dates stay as they were.
                                System.Data.DataTable dtbl = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(Symbol, Instrument, CombExpDt, true);
                                if (dtbl.Rows.Count > 0)
                                {   
                                    ExpDt1 = Convert.ToDateTime(dtbl.Rows[0][0].ToString()).ToString("dd/MM/yyyy");
                                    ExpDt2 = Convert.ToDateTime(dtbl.Rows[0][1].ToString()).ToString("dd/MM/yyyy");
                                }

                            }
                                
                            // This filter uses CombExpDt, not ExpDt1 or ExpDt2. The two separate
                            // dates are used only for lsWhrcond_exprdate below.
                            strBldr.Append(" and b.SCM_COMB_EXP = '" + SqlText(CombExpDt) + "'");
                                
                        }
                        // Strike and option-type filters apply only when the coll_OPTIONS entry
                        // for the trimmed Instrument is true. A strike of 0 adds no strike filter,
                        // and an OptType that is blank or ALL adds no type filter.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                        {
                            if (StrikePrice.ToString() != "" && StrikePrice != 0)
                            {
                                strBldr.Append(" and b.SCM_STRIKE_PRICE1 = " + StrikePrice.ToString());
                            }
                            if ((OptType != "" && OptType != "ALL"))
                            {
                                strBldr.Append(" and b.SCM_OPTION_TYPE1 = '" + SqlText(OptType) + "'");
                            }
                        }
                        if ((Instrument != "ALL"))
                        {
                            // Here like is used with no wildcard, so the instrument name must
                            // match the whole text.
                            strBldr.Append("and b.SCM_INSTRUMENT_NAME1 like '" + SqlText(Instrument) + "'");
                        }
                    }
                }
                else if ((Segment == "D" || Segment == "F"))
                {
                    if (ExpDt1 != "" && ExpDt2 != "")
                    {
                        strBldr.Append(" and b.SCM_COMB_EXP = '" + SqlText(CombExpDt) + "'");
                    }
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                    {
                        if ((StrikePrice.ToString() != "" && StrikePrice != 0))
                        {
                            strBldr.Append(" and b.SCM_STRIKE_PRICE1 = " + StrikePrice.ToString());
                        }
                        if ((OptType != "" && OptType != "ALL"))
                        {
                            strBldr.Append(" and b.SCM_OPTION_TYPE1 = '" + SqlText(OptType) + "'");
                        }
                    }
                    if ((Instrument != "ALL"))
                    {
                        strBldr.Append("and b.SCM_INSTRUMENT_NAME1 = '" + SqlText(Instrument) + "'");
                    }
                   
                }
                else
                {
                    // For every other case without a Symbol, only the instrument name filter is
                    // added.
                    if ((Instrument != "ALL"))
                    {
                        strBldr.Append("and b.SCM_INSTRUMENT_NAME1 like '" + SqlText(Instrument) + "'");
                    }
                }
                // lsWhrcond_exprdate is kept separate from the returned filter. Each date is
                // parsed with Convert.ToDateTime in the current culture and written back with a
                // two-digit day and month and a full year, so day 7 of month 3 gives 07/03/
                // followed by the year. The first expiry is tied to leg 1 through aliases b and a,
                // and the second to leg 2 through d and c.
                if (ExpDt1 != "" && ExpDt2 != "")
                {
                    DateTime dt = Convert.ToDateTime(ExpDt1).Date;
                    lsWhrcond_exprdate = "and b.SCM_EXPIRY_DATE1 = '" + dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString() + "' and a.ORD_LEG_NO='1'";
                    dt = Convert.ToDateTime(ExpDt2).Date;
                    lsWhrcond_exprdate = lsWhrcond_exprdate + "and d.SCM_EXPIRY_DATE2 = '" + dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString() + "' and c.ORD_LEG_NO='2'";
                }

            }
            catch
            {
                throw;
            }
            // The same text is assigned to the out parameter and returned. Callers here use only
            // the out value.
            secCond = strBldr.ToString();
            return strBldr.ToString();
        }
    }
}
