/*
 * Builds and sends remote order and position queries for the client query form.
 * Initialize_Remote_ClientData turns the chosen exchange and segment into privilege flags. It
 * encodes those flags as a digit string, picks one exchange and segment pair, settles an
 * order-type filter, and calls ShowRemote_ClientData only if at least one privilege is granted.
 * ShowRemote_ClientData normalises its inputs and maps the shared query kind in
 * clsBALCommon.gobjclsVariable.Queries to an order-status code. It gets a transcode from
 * Find_Transcode and hands the request to the refresh and query methods of clsMain.gobjFrmMdi,
 * resetting counters and flags in clsVariables along the way. Every method except the mouse-hover
 * handler and Dispose catches its exceptions and logs them at low criticality without rethrowing.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Queries = RaldeVia.MiraVex.clsConstantsEnums.EnumQueries;

namespace EvtaNo.BNCSUI
{
    public partial class frmClientQuery : Form
    {
        #region variables


        #endregion variables

        #region Methods

        #region Populate Client Data


        /// <summary>
        /// Initialize_Remote_ClientData
        /// </summary>
        /// <param name="lsExchId">String</param>
        /// <param name="lsBookType">String</param>
        /// <param name="lsClientId">String</param>
        /// <param name="lssegment">String</param>
        public void Initialize_Remote_ClientData(string lsExchId, string lsBookType, string lsClientId, string lssegment, string lsProduct, string lsOMS_NonOMS, double lsOMSId, string lsordstatus, string lsOnOffMktStatus, string Instrument)
        {
            // lsexchseg starts as "9" and gets one '0' or '1' per privilege below, nine characters
            // in all; for example, exchange "NSE" with segment "ALL" and all three NSE privileges
            // granted gives "900111000".
            string lsexchseg = "9";
            string lsExch = string.Empty;
            string lsseg = string.Empty;
            // Each flag is set only for the exchange and segment combinations that were asked for,
            // and only to what returnPrivelege reports; a flag outside the request stays false.
            bool nseCashPrvl = false;
            bool mcxPrvl = false;
            bool ncdexPrvl = false;
            bool nseFutPrvl = false;
            bool bseCashPrvl = false;
            bool bseFutPrvl = false;
            bool nseCurrPrvl = false;
            bool bseCurrPrvl = false;

            try
            {
                //Request Message Counter for Net Positions or client data
                if (clsVariables.gnReqRespCounter < 0)
                    clsVariables.gnReqRespCounter = 0;
                clsVariables.gnNetReqRespCounter = 0;
                #region different msg for Cleint and net position
                // Only a client position query fills mobjQry with client, product, OMS type and
                // market status and fixes the filter at 2; the clsVariables.orderTypeFilter set
                // here is overwritten by OrderTypeNumber further down before any request goes out.
                if (clsBALCommon.gobjclsVariable.Queries == Queries.OrdersQueryClientPosition)
                {
                    mobjQry.ClientID = lsClientId;
                    mobjQry.Product = lsProduct;
                    mobjQry.OMSType = lsOMS_NonOMS;
                    mobjQry.offlineOnlineStatus = lsOnOffMktStatus;
                    mobjQry.orderTypeFilter = 2;
                    clsVariables.orderTypeFilter = mobjQry.orderTypeFilter;
                }
                #endregion

                #region ChkPrvl
                // The codes passed to returnPrivelege are "E" for EQU, "D" for DRV, "F" for CUR
                // and "G" for commodities; a segment value not matched in a branch leaves all
                // flags false, so nothing is sent later.
                if (lsExchId.Equals("NSE"))
                {
                    if (lssegment.Equals("EQU"))
                    {
                        nseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                    }
                    else if (lssegment.Equals("DRV"))
                    {
                        nseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                    }
                    else if (lssegment.Equals("CUR"))
                    {
                        nseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        nseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                        nseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        nseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                    }
                }
                else if (lsExchId.Equals("BSE"))
                {
                    if (lssegment.Equals("EQU"))
                    {
                        bseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                    }
                    else if (lssegment.Equals("DRV"))
                    {
                        bseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                    }
                    else if (lssegment.Equals("CUR"))
                    {
                        bseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        bseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                        bseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                        bseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                }
                // MCX and NCDEX are separate if statements rather than part of the NSE/BSE else-if
                // chain, and each accepts only the "CMD" or "ALL" segment.
                if (lsExchId.Equals("MCX"))
                {
                    if (lssegment.Equals("CMD"))
                    {
                        mcxPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("MCX", "G");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        mcxPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("MCX", "G");
                    }
                }
                if (lsExchId.Equals("NCDEX"))
                {
                    if (lssegment.Equals("CMD"))
                    {
                        ncdexPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NCDEX", "G");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        ncdexPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NCDEX", "G");
                    }
                }
                else if (lsExchId.Equals("ALL"))
                {
                    // With exchange "ALL", the segment decides which exchanges are checked
                    // together: "CMD" checks both commodity exchanges and "ALL" checks all eight
                    // privileges.
                    if (lssegment.Equals("EQU"))
                    {
                        nseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                        bseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                    }
                    else if (lssegment.Equals("DRV"))
                    {
                        nseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        bseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                    }
                    else if (lssegment.Equals("CUR"))
                    {
                        nseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        bseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                    else if (lssegment.Equals("CMD"))
                    {
                        mcxPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("MCX", "G");
                        ncdexPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NCDEX", "G");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        nseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                        bseCashPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                        nseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        bseFutPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                        nseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        bseCurrPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                        mcxPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("MCX", "G");
                        ncdexPrvl = clsBALCommon.gobjclsFunction.returnPrivelege("NCDEX", "G");
                    }
                }
                #endregion

                #region Setting exchangesegment based on privileges returned
                // The digit order after the leading "9" is MCX, NCDEX, NSE cash, NSE derivatives,
                // NSE currency, BSE cash, BSE derivatives, BSE currency; reordering these lines
                // changes which position each flag takes in the exchseg value sent with the
                // request.
                if (mcxPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                if (ncdexPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                if (nseCashPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                if (nseFutPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                if (nseCurrPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                if (bseCashPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                if (bseFutPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                if (bseCurrPrvl) { lsexchseg += "1"; } else { lsexchseg += "0"; }
                #endregion

                #region Exchange and Segment

                // Only one pair is chosen, by fixed priority: cash before derivatives before
                // currency, NSE before BSE within each, and commodities last. For example,
                // exchange ALL and segment ALL with only BSE cash and NSE derivatives granted
                // yields BSE/EQU; the other granted flags reach the request only through
                // lsexchseg.
                if (nseCashPrvl)
                {
                    lsExch = "NSE";
                    lsseg = "EQU";
                }
                else if (bseCashPrvl)
                {
                    lsExch = "BSE";
                    lsseg = "EQU";
                }
                else if (nseFutPrvl)
                {
                    lsExch = "NSE";
                    lsseg = "DRV";
                }
                else if (bseFutPrvl)
                {
                    lsExch = "BSE";
                    lsseg = "DRV";
                }
                else if (nseCurrPrvl)
                {
                    lsExch = "NSE";
                    lsseg = "CUR";
                }
                else if (bseCurrPrvl)
                {
                    lsExch = "BSE";
                    lsseg = "CUR";
                }
                else if (mcxPrvl)
                {
                    lsExch = "MCX";
                    lsseg = "CMD";
                }
                else if (ncdexPrvl)
                {
                    lsExch = "NCDEX";
                    lsseg = "CMD";
                }
                #endregion

                #region Order Type Filter

                // When the combo text is not a key in dictOrderTypeFilter, TryGetValue leaves
                // OrderTypeNumber at 0. The text is looked up if the combo is visible or oldORS is
                // 1; otherwise the filter is fixed at 2.
                int OrderTypeNumber = 0;
                if (cboOrderType.Visible)
                {
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out OrderTypeNumber);
                }
                else if (cboOrderType.Visible == false && clsVariables.oldORS == 1)
                {
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out OrderTypeNumber);
                }
                else
                {
                    OrderTypeNumber = 2;
                }

                clsVariables.orderTypeFilter = OrderTypeNumber;
                // If every privilege is false, for example because of an unmatched segment or no
                // grants, the method ends without sending anything and without a message.
                if (nseCashPrvl || bseCashPrvl || nseFutPrvl || bseFutPrvl || nseCurrPrvl || bseCurrPrvl || mcxPrvl || ncdexPrvl)
                {
                    // When all exchanges were requested, the exchange id is sent as "ALL", but the
                    // segment is still the one chosen by the priority chain above.
                    if (lsExchId == "ALL") { lsExch = "ALL"; }
                    ShowRemote_ClientData(lsExch, lsBookType, lsClientId, lsseg, lsProduct, lsordstatus, lsOnOffMktStatus, lsOMSId, lsexchseg, Instrument, OrderTypeNumber);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is only logged, so a failure here reaches the caller as a request
                // that was never sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGS, "frmClientQuery", "Initialize_Remote_ClientData", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.B, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        /// <summary>
        /// Callers pass non-null strings: a null exchange, book type, client id or segment makes
        /// Trim throw, which is caught and logged, and no request is sent.
        /// </summary>
        public void ShowRemote_ClientData(string lsExchId, string lsBookType, string lsClientId, string lssegment, string lsProduct, string lsordstatus, string lsOnOffMktStatus, double lsOMSId, string exchseg, string Instrument, int filter)
        {
            string lsSegment = string.Empty;
            string lsProductValue = string.Empty;
            string lsProductValue1 = string.Empty;
            string lsPro_Data = string.Empty;
            string vsPro_Data = string.Empty;
            string lsOrdStatus = string.Empty;
            // expiryDate is never changed here, so 0 is passed to both the refresh-values call and
            // the query call.
            double expiryDate = 0;
            clsConstantsEnums.EnumInternalTranscode transcode = 0;

            try
            {
                #region variables initialization
                // The shared buy index and both remote-data response flags are reset before a new
                // request is sent.
                clsVariables.gnNetBuyIndex = 0;
                clsVariables.gbReqRespRemoteData = false;
                clsVariables.gbNetReqRespRemoteData = false;
                lsExchId = lsExchId.Trim();
                lsBookType = lsBookType.Trim();
                lsClientId = lsClientId.Trim();
                // Only the first letter of the segment is kept ("EQU" gives "E", "DRV" gives "D",
                // "CUR" gives "C"); an empty segment makes Substring throw into the catch, and
                // "CMD" is replaced by "G" further down.
                lsSegment = lssegment.Trim().Substring(0, 1);
                lsProductValue = lsProduct;
                // A specific product is turned into its code through ProductValues. If the product
                // is not a key there, lsProductValue1 stays null and Trim throws, so nothing is
                // sent; "ALL" becomes the wildcard "%" instead.
                if (lsProduct != "ALL")
                {
                    clsConstantsEnums.ProductValues.TryGetValue(lsProductValue, out lsProductValue1);
                    vsPro_Data = lsProductValue1.Trim();
                }
                else
                {
                    vsPro_Data = "%";
                }

                // The book type "ALL", in any letter case, becomes the wildcard "%"; any other
                // book type is passed on trimmed.
                if (lsBookType.ToUpper().Equals("ALL"))
                {
                    lsBookType = "%";
                }
                #endregion

                #region Order Status
                // Maps the active query kind to a one-letter status code and a display label.
                // OrdersQuery takes the code from the cboOrderStatus text and leaves the label
                // empty, RejectedOrders uses "%" for both, and kinds not listed, such as
                // OrdersQueryClientPosition, leave both empty.
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    case Queries.PendingOrdersQuery:
                    case Queries.PendingOrdersQueryModify:
                        lsOrdStatus = "P";
                        lsPro_Data = "Pending";
                        break;
                    case Queries.RefreshOrders:
                    case Queries.RefreshOrders_Modify:
                        lsOrdStatus = "E";
                        lsPro_Data = "Transit";
                        break;
                    case Queries.ModifyOrdersQuery:
                        lsOrdStatus = "M";
                        lsPro_Data = "Modified";
                        break;
                    case Queries.CancelledOrdersQuery:
                        lsOrdStatus = "D";
                        lsPro_Data = "Cancelled";
                        break;
                    case Queries.ExpiredOrdersQuery:
                        lsOrdStatus = "W";
                        lsPro_Data = "Expired";
                        break;
                    case Queries.ReturnedOrdersQuery:
                        lsOrdStatus = "R";
                        lsPro_Data = "Returned";
                        break;
                    case Queries.RejectedOrders:
                        lsOrdStatus = "%";
                        lsPro_Data = "%";
                        break;
                    case Queries.FrozenOrdersQuery:
                        lsOrdStatus = "Z";
                        lsPro_Data = "Frozen";
                        break;
                    case Queries.TradedOrdersQuery:
                    case Queries.TradedOrdersQueryModify:
                        lsOrdStatus = "T";
                        lsPro_Data = "Traded";
                        break;
                    case Queries.QueuedOrders:
                        lsOrdStatus = "Q";
                        lsPro_Data = "Queued";
                        break;
                    case Queries.OrdersQuery:
                        lsOrdStatus = cboOrderStatus.Text.Trim();
                        break;
                    case Queries.GTDTOrdersQuery:
                        lsOrdStatus = "G";
                        lsPro_Data = "GTDt Blocked";
                        break;
                }
                #endregion

                // Commodities use the same letter "G" as the privilege checks, replacing the "C"
                // taken from the first letter of "CMD".
                if (lssegment == "CMD")
                {
                    lsSegment = "G";
                }

                // The general orders query, when gstrAFI is false, sends two queries. The first
                // uses the chosen status code, and the second uses the pending-orders transcode
                // with status "P", so pending orders are requested alongside it. The refresh
                // values take the exchange and segment text from the combos rather than from the
                // parameters.
                if (!clsVariables.gstrAFI && clsBALCommon.gobjclsVariable.Queries.Equals(Queries.OrdersQuery))
                {
                    clsVariables.pendingOrderNetPosition = true;
                    // For OrdersQuery the lsordstatus argument is what Find_Transcode checks as
                    // "Day" or "Cumm" for DRV and CMD.
                    transcode = Find_Transcode(lsExchId, lssegment, clsBALCommon.gobjclsVariable.Queries, lsordstatus, lsOnOffMktStatus);
                    PendingRefreshOrders = clsMain.gobjFrmMdi.SetPendingRefreshOrdersValues(transcode, cboExch.Text, lsBookType, lsClientId, cboSegment.Text, vsPro_Data, lsOrdStatus, lsOnOffMktStatus, lsOMSId, exchseg, expiryDate, Instrument, filter);
                    clsMain.gobjFrmMdi.SendRefreshOrders(PendingRefreshOrders);
                    clsMain.gobjFrmMdi.SendQueryRequest(transcode, lsExchId, lsBookType, lsClientId, lsOrdStatus, "1L", lsSegment, vsPro_Data, lsOMSId, exchseg, expiryDate, filter);

                    // Because the query kind here is PendingOrdersQuery, the transcode is
                    // TwoNinetyNine for "Online" market status and ThreeTenThree for any other
                    // status.
                    transcode = Find_Transcode(lsExchId, lssegment, Queries.PendingOrdersQuery, lsordstatus, lsOnOffMktStatus);
                    clsMain.gobjFrmMdi.SendQueryRequest(transcode, lsExchId, lsBookType, lsClientId, "P", "1L", lsSegment, vsPro_Data, lsOMSId, exchseg, expiryDate, filter);

                }
                else
                {
                    // Every other query kind, or OrdersQuery while gstrAFI is true, sends one
                    // refresh-values call and one query. Here the label lsPro_Data goes into the
                    // status slot of SetPendingRefreshOrdersValues, where the branch above passes
                    // the one-letter code.
                    clsVariables.pendingOrderNetPosition = false;
                    transcode = Find_Transcode(lsExchId, lssegment, clsBALCommon.gobjclsVariable.Queries, lsordstatus, lsOnOffMktStatus);
                    PendingRefreshOrders = clsMain.gobjFrmMdi.SetPendingRefreshOrdersValues(transcode, cboExch.Text, lsBookType, lsClientId, cboSegment.Text, vsPro_Data, lsPro_Data, lsOnOffMktStatus, lsOMSId, exchseg, expiryDate, Instrument, filter);
                    clsMain.gobjFrmMdi.SendRefreshOrders(PendingRefreshOrders);
                    clsMain.gobjFrmMdi.SendQueryRequest(transcode, lsExchId, lsBookType, lsClientId, lsOrdStatus, "1L", lsSegment, vsPro_Data, lsOMSId, exchseg, expiryDate, filter);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGS, "frmClientQuery", "ShowRemote_ClientData", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.B, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        /// <summary>
        /// Find_Transcode
        /// </summary>
        /// <param name="lsExchId">String</param>
        /// <param name="lssegment">String</param>
        /// <param name="liClOrdSel">Queries</param>
        /// <param name="lsDayCumm">String</param>
        /// <returns>EnumInternalTranscode</returns>
        public clsConstantsEnums.EnumInternalTranscode Find_Transcode(string lsExchId, string lssegment, clsConstantsEnums.EnumQueries liClOrdSel, string lsDayCumm, string lsOnOffMktStatus)
        {
            // The transcode starts at 0 and is returned unchanged when no case matches, so the
            // callers send 0 in that case.
            clsConstantsEnums.EnumInternalTranscode transcode = 0;
            try
            {
                // The result depends on query kind, market status and segment. Within each branch
                // the four known segments all give the same code, and any other segment gives 0;
                // for example PendingOrdersQuery, "Offline", "EQU" gives ThreeTenThree, while the
                // same with "XYZ" gives 0.
                switch (liClOrdSel)
                {
                    #region Online Orders
                    case Queries.PendingOrdersQuery:
                    case Queries.RefreshOrders:
                    case Queries.ModifyOrdersQuery:
                    case Queries.CancelledOrdersQuery:
                    case Queries.ReturnedOrdersQuery:
                    case Queries.RejectedOrders:
                    case Queries.FrozenOrdersQuery:
                    case Queries.PendingOrdersQueryModify:
                    case Queries.ExpiredOrdersQuery:
                    case Queries.QueuedOrders:
                    case Queries.RefreshOrders_Modify:
                    case Queries.TradedOrdersQueryModify:
                    case Queries.GTDTOrdersQuery:
                        // Any market status other than exactly "Online" after trimming, including
                        // an empty string, takes the else branch; a null status throws, is logged,
                        // and 0 is returned.
                        if (lsOnOffMktStatus.Trim().Equals("Online"))
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNine;
                                    break;
                                case "EQU":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNine;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNine;
                                    break;
                                case "CMD":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNine; ;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeTenThree;
                                    break;
                                case "EQU":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeTenThree;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeTenThree;
                                    break;
                                case "CMD":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeTenThree;
                                    break;
                            }
                        }

                        break;
                    #endregion

                    // Traded orders ignore the market status and get TwoNinetyNineDash for every
                    // known segment.
                    case Queries.TradedOrdersQuery:
                        switch (lssegment)
                        {
                            case "DRV":
                                transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDash;
                                break;
                            case "EQU":
                                transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDash;
                                break;
                            case "CUR":
                                transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDash;
                                break;
                            case "CMD":
                                transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDash;
                                break;
                        }
                        break;

                    // For DRV and CMD the day/cumulative argument must be exactly "Day" or "Cumm",
                    // or the transcode stays 0; EQU and CUR get TwoNinetyNineDashOne whatever that
                    // argument is.
                    case Queries.OrdersQuery:
                        switch (lssegment)
                        {
                            case "DRV":
                                if (lsDayCumm.Equals("Day"))
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDashOne;
                                }
                                else if (lsDayCumm.Equals("Cumm"))
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDashOne;
                                }
                                break;
                            case "EQU":
                                transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDashOne;
                                break;
                            case "CUR":
                                transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDashOne;
                                break;
                            case "CMD":
                                if (lsDayCumm.Equals("Day"))
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDashOne;
                                }
                                else if (lsDayCumm.Equals("Cumm"))
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyNineDashOne;
                                }
                                break;
                        }
                        break;

                    // Client positions use TwoNinetyFive when the market status is "Online" and
                    // ThreeFiveZero for any other status.
                    case Queries.OrdersQueryClientPosition:
                        if (lsOnOffMktStatus.Trim().Equals("Online"))
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyFive;
                                    break;
                                case "EQU":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyFive;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyFive;
                                    break;
                                case "CMD":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.TwoNinetyFive;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (lssegment)
                            {
                                case "DRV":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeFiveZero;
                                    break;
                                case "EQU":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeFiveZero;
                                    break;
                                case "CUR":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeFiveZero;
                                    break;
                                case "CMD":
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ThreeFiveZero;
                                    break;
                            }
                        }

                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure during the lookup is logged, and the method still returns whatever
                // transcode had been set, usually 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGS, "frmClientQuery", "Find_Transcode", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.B, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }
            return transcode;
        }

        #endregion

        #region populate Client Query Details

        /// <summary>
        /// Copies a saved query snapshot back into the form's controls. cboClientType and cboProCli
        /// both take clientType, and txtBookId is always cleared. A null snapshot throws into the
        /// catch, and fields already assigned before an exception keep their new values.
        /// </summary>
        public void PopulateClientQueryDetails(ClientQueryDetails QuerySnapshot)
        {
            try
            {
                cboClientType.Text = QuerySnapshot.clientType;
                cboExch.Text = QuerySnapshot.Exch;
                cboSegment.Text = QuerySnapshot.Segment;

                cboInstrument.Text = QuerySnapshot.Instrument;
                cboBook.Text = QuerySnapshot.Book;
                txtExpDt.Text = QuerySnapshot.expiryDate;
                cboOpt.Text = QuerySnapshot.Opt;
                cboProCli.Text = QuerySnapshot.clientType;
                txtClientId.Text = QuerySnapshot.ClientId;
                txtBookId.Text = "";
                cboProductId.Text = QuerySnapshot.ProductId;
                cboOms.Text = QuerySnapshot.OMSId;
                cboOrderStatus.Text = QuerySnapshot.OrderStatus.ToString();
                txtIntRefId.Text = QuerySnapshot.IntRefId;
                txtStrPrice.Text = Convert.ToString(QuerySnapshot.StrPrice);
                // When the snapshot has no market status, cboStatus keeps whatever value it
                // already shows.
                if (QuerySnapshot.OnOffMktStatus != null)
                {
                    cboStatus.Text = QuerySnapshot.OnOffMktStatus;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGS, "frmClientQuery", "PopulateClientQueryDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.B, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        #endregion
       

        /// <summary>
        /// Hovering over the form clears any message left in lblError.
        /// </summary>
        private void frmClientQuery_MouseHover(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
        }

        private void cboOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                // With oldORS equal to 1, any order type other than "Normal Orders" shows a
                // message, but the selection itself is kept, and Initialize_Remote_ClientData
                // still looks up cboOrderType.Text in that mode.
                if (clsVariables.oldORS == 1)
                {
                    if (cboOrderType.Text != "Normal Orders")
                        lblError.Text = "This functionality is not available. Please contact System Administrator.";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGS, "frmClientQuery", "cboOrderType_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.B, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }

        }

        #region Property override
        /// <summary>
        /// When disposing is true, the designer components container is disposed before the base
        /// Form releases its own resources; with disposing false only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
