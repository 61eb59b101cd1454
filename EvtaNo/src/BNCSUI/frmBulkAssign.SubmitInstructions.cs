/*
 * Carries out a bulk action picked on the blotter (named by OIBulkAction) on the selected order
 * instructions, sending a clsOrderInstruction request through SendDataToOrs for each OI that
 * passes its checks. Selected OIs whose source maps like '9' may first go to the blotter's OI
 * query, and the handler pumps messages until IsOIQueryLoaded clears. A backward pass runs the
 * checks silently to choose reqOINo, which later gets ExecutionInstruction "Y". A forward pass
 * repeats the checks, writes failures to txterror, then builds and sends each request. The global
 * OIValues, the txtDealerID box and several locals carry over from one OI to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BL = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAssign : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on the UI thread and returns nothing; its outcome shows in txterror, the
        /// mbHasSomeError field, the requests sent and whether the form closes. Any exception,
        /// including int.Parse on a non-numeric LoginID, goes to the catch at the end and stops the
        /// rest of the batch; requests already passed to SendDataToOrs are not recalled here.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Internal OI numbers, as text, of the selected OIs whose source maps to the same
            // Source entry as '9'. Only this list is handed to
            // SHOW_OIQRY_FROM_ORDERBLOTTER_FORMULTIPLEOI.
            List<string> llOrderIns = new List<string>();
            // Index of the final selected entry; the request built at that index gets
            // ExecutionInstruction "Y". With three selected OIs it is 2, and with none it is -1,
            // which no index matches.
            int lastEntry;
            // Current OI number. AppendError captures this variable rather than a copy of its
            // value, so each message names whichever OI the loops loaded last.
            double loIB_ID = 0;
            int rowIndex;
            bool issomeError;
            string message = string.Empty;
            string orderPrice = string.Empty;
            string mDealerId = string.Empty;
            string loStatus = string.Empty;
            Int32 liDealerId;
            string loQueryString = string.Empty;
            string loOIB_ClordId = string.Empty;
            string loInstrumentType = string.Empty;
            string loExpDate = string.Empty;
            string strikePrice = string.Empty;
            string loExchange = string.Empty;
            string securityName = string.Empty;
            string optionType = string.Empty;
            string loSecId = string.Empty;
            double dbQuantity = 0;
            string orderType = string.Empty;
            string side = string.Empty;
            string LsSide = string.Empty;
            // VWAP code sent by the Original, AssignRejectedOI and Reject requests. It is declared
            // outside the loops, so when an OI's stored VWAP text matches none of the four known
            // values it keeps the code set last, starting from 0.
            int VWAP = 0;
            bool lbIsValid, lbIsValid1;
            string SecurityDetails = string.Empty;
            Int32 source;
            // Read fresh from the blotter with GetBlotterSnapShot for every OI in both passes; all
            // per-OI checks start from its fields.
            BL.BlotterSnapShot snapShot;
            // Blotter quantities (original, executed, and NSE and BSE outstanding) used by the
            // Modify, Cancel, Assign and ReassignOI branches.
            BL.BlotterQuantity ldnblotTmpQty;
            System.Data.DataTable ldtResults;
            System.Data.DataTable ldtResults1 = null;
            System.Data.DataTable ldtResultNseDrvCustodianId;
            System.Data.DataTable ldtResultBseDrvCustodianId;
            System.Data.DataTable ldtExecCount;
            System.Data.DataTable ldtResults2;
            // Entity id of the dealer found in DEALER_MASTER, sent as DealerId. It persists across
            // OIs until a later lookup overwrites it.
            string loEntity = string.Empty;
            string loClientID = string.Empty;
            string CL_Id = string.Empty;
            string loOrigClordId = string.Empty;
            Int32 loOIBSLNo = 0;
            // Trigger price sent for STOP and STOPLMT types. The Reject, AssignRejectedOI, Assign,
            // Delegate and Redelegate branches read it from the stored row; elsewhere it holds the
            // value set last, starting from 0.
            double loTriggerPrice = 0;
            string loOrderType = string.Empty;
            string loProduct = string.Empty;
            string loSourceFlag = string.Empty;
            double loExeQty = 0;
            // Outstanding quantity, computed wherever it is used as the NSE plus BSE outstanding
            // quantities from the blotter.
            double loQtyRemaining;
            string loTable = string.Empty;
            // Copied into the request just before sending; nothing in this method assigns it after
            // this empty start.
            string loReAssignDealerId = string.Empty;
            // OI number chosen by the backward pass. Any request whose InternalOINumber equals it
            // is sent with ExecutionInstruction "Y", in addition to the request at lastEntry.
            double reqOINo = 0;
            // Clearing first matters: at the end the form closes only if nothing was appended to
            // this box during the click.
            txterror.Text = string.Empty;
            // Assign requests sent with Transcode -1066, keyed by OI number, each with the list of
            // dealer ids entered for it. If the same OI appears twice in the selection, its list
            // gets the dealer twice.
            Dictionary<double, List<int>> dicBulkReassign = new Dictionary<double, List<int>>();
            // Dealer id parsed from txtDealerID for the most recent -1066 Assign; only its final
            // value reaches SendReassignFileReq.
            Int32 loReAssignedDealer = 0;

            // Appends one line "OI Number : <id> Error : <text>" to the error box. Example:
            // loIB_ID 512 and text "Invalid price" give "OI Number : 512 Error : Invalid price";
            // later lines start with CRLF so each error stays on its own line.
            void AppendError(string errorText)
            {
                if (txterror.Text == string.Empty)
                    txterror.Text = "OI Number : " + loIB_ID.ToString() + " Error : " + errorText;
                else
                    txterror.Text = txterror.Text + "\r\nOI Number : " + loIB_ID.ToString() + " Error : " + errorText;
            }

            // Prepares text for a single-quoted SQL literal in the concatenated queries below:
            // null becomes empty and each single quote is doubled, so AB'C becomes AB''C and the
            // quote no longer ends the literal.
            string SqlText(string value)
            {
                return value == null ? string.Empty : value.Replace("'", "''");
            }

            // Everything runs inside one try; an exception on any OI ends both loops, is logged by
            // the catch and skips the closing steps after the passes.
            try
            {
                // Works through the selection when the blotter reports a multi-selection or holds
                // any selected rows; otherwise only the closing steps below run.
                if (BL.clsVariables.isBlotterMultiselected || clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count > 0)
                {
                    lastEntry = clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count - 1;
                    for (int index = 0; index <= clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count - 1; index++)
                    {
                        // Each stored entry's text converts to a blotter row index, which
                        // GetBlotterSnapShot turns into that row's OI fields.
                        rowIndex = BL.clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[index].ToString());
                        snapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(rowIndex);
                        loIB_ID = snapShot.OIB_ID;
                        // Convert.ToChar(string) needs Source to be exactly one character,
                        // otherwise it throws into the outer catch. OI number 0 is left out of the
                        // query list.
                        if (loIB_ID != 0 && BL.clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == BL.clsConstantsEnums.Source['9'])
                        {
                            llOrderIns.Add(loIB_ID.ToString());
                        }
                    }
                    // The OI query step is skipped in two cases only: a 'T' user doing mnuReassign
                    // and an 'H' user doing mnuRedelegate. An 'H' user on mnuReassign, or any user
                    // on mnuCancelOI, goes through it.
                    if (!((BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuReassign" && BL.clsVariables.gstrUserType == 'T'.ToString()) || (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuRedelegate" && BL.clsVariables.gstrUserType == 'H'.ToString())))
                    {
                        // Both flags are cleared before the call so the tests below see only what
                        // this call sets.
                        BL.clsVariables.IsAlgoOIReqSent = false;
                        BL.clsVariables.IsAlgoOIReqNotSent = false;
                        // Passes the list with two true flags; the blotter reports back through
                        // IsTransitFrozenOrders, IsAlgoOIReqNotSent and IsOIQueryLoaded, which the
                        // next lines read.
                        clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER_FORMULTIPLEOI(llOrderIns, true, true);

                        // Frozen or transit orders stop the whole click, and the flag is reset for
                        // the next click. This return skips btnOk.Enabled, the multi-select reset
                        // and the close logic at the end.
                        if (BL.clsVariables.IsTransitFrozenOrders)
                        {
                            BL.clsVariables.IsTransitFrozenOrders = false;
                            return;
                        }

                        // Also returns before any check runs, leaving the error box empty and the
                        // multi-select flag as it was.
                        if (BL.clsVariables.IsAlgoOIReqNotSent)
                        {
                            return;
                        }
                    }
                    // Holds this handler until IsOIQueryLoaded turns false, calling
                    // Application.DoEvents each turn so queued window messages keep being
                    // processed while it waits. If the flag never clears, the click never
                    // finishes.
                    while (BL.clsBALCommon.gobjclsVariable.IsOIQueryLoaded)
                    {
                        Application.DoEvents();
                    }

                    // First pass: find the last OI that passes all checks.
                    for (int index = clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count - 1; index >= 0; index -= 1)
                    {
                        // Failures in this pass write nothing to the error box (apart from the
                        // OI-type lookup below); each one just moves on to the next lower index
                        // with continue.
                        issomeError = false;
                        rowIndex = BL.clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[index].ToString());
                        snapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(rowIndex);
                        loIB_ID = snapShot.OIB_ID;
                        // Every OI visited is logged under LogErrors with the selection count, so
                        // the log shows the backward pass as well as the forward one.
                        string logString = "Blotter Multiselected Count  " + clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count.ToString() + " OI No: " + loIB_ID.ToString();
                        BL.clsBALCommon.gobjclsFunction.LogInformation(BL.clsConstantsEnums.EnumLogFOR.LogErrors,
                            "frmBulkAssign-btnOk_Click", logString);

                        // Snapshot values go into the shared locals that every check below reads;
                        // the forward pass reloads them the same way for each OI.
                        loStatus = snapShot.Status;
                        liDealerId = snapShot.DealerID;
                        loInstrumentType = snapShot.InstrumentType;
                        loExpDate = snapShot.ExpiryDate;
                        strikePrice = snapShot.StrikePrice.ToString();
                        loExchange = snapShot.Exchange;
                        securityName = snapShot.SecurityName;
                        loSecId = snapShot.SecurityId;
                        optionType = snapShot.OptionType;
                        dbQuantity = snapShot.Quantity;
                        orderType = snapShot.OIType;
                        source = BL.clsBALCommon.gobjclsFunction.ConvertToInt(snapShot.Source);
                        side = snapShot.Side;
                        loClientID = snapShot.OIB_CLIENT_ID;
                        loProduct = snapShot.Product;
                        loOIB_ClordId = snapShot.ClordId;
                        orderPrice = snapShot.Price.ToString();
                        // orderPrice becomes "MKT" for MKT and STOP types, empty for any other
                        // type with price 0, and the price text otherwise. Example: a LIMIT OI at
                        // 0 becomes empty and later fails for a missing price; a STOP OI at 250
                        // becomes "MKT" and skips the price range check.
                        if (orderType == "MKT" || orderType == "STOP")
                        {
                            orderPrice = "MKT";
                        }
                        else if (snapShot.Price == 0)
                        {
                            orderPrice = string.Empty;
                        }
                        // mDealerId starts as the text typed in txtDealerID; the cancel branch
                        // below replaces it with the OI's own dealer.
                        mDealerId = txtDealerID.Text;
                        // && binds tighter than ||, so the last term reads: status "Assigned" and
                        // (user type not 'H' or OI dealer not the login). The other listed
                        // statuses fail outright. Example: an 'H' user whose login equals the OI's
                        // DealerID passes an "Assigned" OI; a 'T' user does not. int.Parse is
                        // reached only for "Assigned" OIs of 'H' users.
                        if (loStatus == "CancelReq" || loStatus == "DoneForDay" || loStatus == "Reported" || loStatus == "Cancelled" || loStatus == "AmendReq" || loStatus == "Transit" || loStatus == "Assigned" && (BL.clsVariables.gstrUserType != 'H'.ToString() || liDealerId != int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID)))
                        {
                            issomeError = true;
                            // reqOINo is set even on this failure, so when no OI passes every
                            // check it ends as the lowest-index OI that failed here; a passing OI
                            // found later in the scan replaces it.
                            reqOINo = loIB_ID;
                            continue;
                        }

                        loQueryString = string.Empty;
                        // Picks the row with the highest OIB_SL_NO for this OI, its latest
                        // version; the same pattern recurs throughout. loIB_ID is a double
                        // concatenated as text, so OI 512 reads "=512".
                        loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                        ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);

                        // Maps menu action, user type and OI source and status to the global
                        // OIValues, which decides every later check and the request type. When no
                        // branch matches, OIValues keeps the value left by an earlier OI or an
                        // earlier screen.
                        if (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuReassign")
                        {
                            if (BL.clsVariables.gstrUserType == 'H'.ToString())
                            {
                                // 'H' user on a source-'3' OI: "Assigned" gives Reject, "Dealing"
                                // or "PendSubmsn@Exch" gives Assign, any other status leaves
                                // OIValues unchanged. Other sources: dealer 0 gives
                                // AssignRejectedOI, any other dealer gives Assign.
                                if (BL.clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == BL.clsConstantsEnums.Source['3'])
                                {
                                    if (snapShot.Status == "Assigned")
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Reject;
                                    else if (snapShot.Status == "Dealing" || snapShot.Status == "PendSubmsn@Exch")
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Assign;
                                }
                                else if (liDealerId == 0)
                                    BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI;
                                else
                                    BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Assign;
                            }
                            else
                            {
                                // Other users: source-'3' OIs give ReassignReject when "Assigned"
                                // and ReassignOI unless "Transit"; source-'9' OIs give ReassignOI.
                                if (BL.clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == BL.clsConstantsEnums.Source['3'])
                                {
                                    if (snapShot.Status == "Assigned")
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.ReassignReject;
                                    else if (snapShot.Status != "Transit")
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.ReassignOI;
                                }
                                else if (BL.clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == BL.clsConstantsEnums.Source['9'])
                                    BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.ReassignOI;
                            }
                        }
                        else if (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuRedelegate")
                        {
                            loQueryString = string.Empty;
                            // Reads the delegated sales trader of this OI version; loOIB_ClordId
                            // goes through SqlText because it sits inside quotes.
                            loQueryString = " SELECT  OIB_DSALESTRADER_ID FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_CLORD_ID='" + SqlText(loOIB_ClordId) + "'";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults != null && ldtResults.Rows.Count > 0)
                            {
                                // If the login is the delegated sales trader this is a Redelegate,
                                // otherwise a Delegate. LoginID must be numeric for int.Parse.
                                if (BL.clsBALCommon.gobjclsFunction.ConvertToInt(ldtResults.Rows[0]["OIB_DSALESTRADER_ID"].ToString()) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Redelegate;
                                }
                                else
                                {
                                    BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Delegate;
                                }
                                // An OI whose dealer is the logged-in user cannot be delegated.
                                // This test runs only when the query returned a row.
                                if (liDealerId == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    issomeError = true;
                                    continue;
                                }
                                ldtResults = null;
                            }
                        }
                        else if (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuCancelOI")
                        {
                            // Cancel takes the dealer from the OI itself. txtDealerID on the form
                            // is overwritten, so after a cancel batch the box shows the last OI's
                            // dealer, and mlDealerId and mDealerId follow it.
                            BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Cancel;
                            txtDealerID.Text = snapShot.DealerID.ToString();
                            mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(snapShot.DealerID.ToString());
                            mDealerId = mlDealerId.ToString();
                        }

                        // Reads the three owner columns and keeps in mlDealerId the one the
                        // current action needs; the Assign check later compares it with the typed
                        // dealer. With no row, mlDealerId keeps its previous value.
                        loQueryString = " SELECT  OIB_DSALESTRADER_ID,OIB_DEALER_ID,OIB_SALESTRADER_ID FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_CLORD_ID='" + SqlText(loOIB_ClordId) + "'";
                        ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                        if (ldtResults != null && ldtResults.Rows.Count > 0)
                        {
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Original ||
                                BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify ||
                                BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Cancel ||
                                BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign)
                            {
                                mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_DEALER_ID"].ToString());
                            }
                            else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                            {
                                mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_SALESTRADER_ID"].ToString());
                            }
                            else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate)
                            {
                                // For Delegate, a zero delegated sales trader stores ConvertToLong
                                // of an empty string, otherwise the sales trader id.
                                if (BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_DSALESTRADER_ID"].ToString()) == 0)
                                {
                                    mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(string.Empty);
                                }
                                else
                                {
                                    mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_SALESTRADER_ID"].ToString());
                                }
                            }
                        }
                        // The checks run in a fixed order and the first failing one decides the
                        // OI, so in the forward pass only that check's message appears.
                        if (securityName == string.Empty)
                        {
                            issomeError = true;
                            continue;
                        }
                        // Non-equity instruments are accepted only with product MARGIN or PMS;
                        // equity OIs pass whatever the product.
                        if (loInstrumentType != "EQUITY" && snapShot.Product != "MARGIN" && snapShot.Product != "PMS")
                        {
                            issomeError = true;
                            continue;
                        }
                        // Non-equity OIs need an expiry date, and where coll_OPTIONS returns true
                        // for the trimmed instrument type they also need a strike price.
                        if (loInstrumentType != "EQUITY")
                        {
                            if (loExpDate == string.Empty)
                            {
                                issomeError = true;
                                continue;
                            }

                            if (BL.clsBALCommon.gobjclsVariable.coll_OPTIONS[loInstrumentType.Trim()] && strikePrice == string.Empty)
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        if (strikePrice != string.Empty)
                        {
                            BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice.ToString());
                        }
                        // For exchange "ALL" the security id is validated on both "NSE" and "BSE",
                        // and the OI fails only if both reject it; SecurityDetails ends with the
                        // second call's output.
                        if (loExchange == "ALL")
                        {
                            BL.clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, "NSE", loSecId, loInstrumentType, loExpDate, optionType, BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice), 0L, out lbIsValid, out SecurityDetails);
                            BL.clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, "BSE", loSecId, loInstrumentType, loExpDate, optionType, BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice), 0L, out lbIsValid1, out SecurityDetails);

                            if (!lbIsValid && !lbIsValid1)
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        else if (Strings.InStr(loExpDate, "-", Microsoft.VisualBasic.CompareMethod.Text) == 0)
                        {
                            // Other exchanges are validated only when the expiry date has no
                            // hyphen: InStr returns 0 when "-" is not found, so an expiry
                            // containing a hyphen skips this call. This call passes securityName,
                            // while the "ALL" case passes loSecId.
                            BL.clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, loExchange, securityName, loInstrumentType, loExpDate, optionType, BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice), 0L, out lbIsValid, out SecurityDetails);
                            if (!lbIsValid)
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        // 2147483647 is Int32.MaxValue, so a passing quantity fits the int
                        // OrderQuantity filled later; 2147483648 fails, and so does 0.
                        if (dbQuantity == 0 || dbQuantity > 2147483647d)
                        {
                            issomeError = true;
                            continue;
                        }
                        // mdExeQuantity is a form field; a Modify with quantity below it fails.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify && dbQuantity < mdExeQuantity)
                        {
                            issomeError = true;
                            continue;
                        }
                        // ModifyQty compares with the latest stored quantity: a lower quantity
                        // fails, then two further checks against the OInstExecMaster lookup for
                        // orderType follow.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ModifyQty)
                        {
                            loQueryString = " SELECT OIB_QUANTITY,OIB_ORDER_TYPE FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO = ( select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults != null && ldtResults.Rows.Count > 0)
                            {
                                if (dbQuantity < BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_QUANTITY"].ToString()))
                                {
                                    issomeError = true;
                                    continue;
                                }

                                loQueryString = string.Empty;
                                loQueryString = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlText(orderType) + "' ";
                                ldtResults1 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults1 != null && ldtResults1.Rows.Count > 0 && ldtResults1.Rows[0]["OEIM_TAG_VALUE"] != ldtResults.Rows[0]["OIB_ORDER_TYPE"] && dbQuantity == BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults1.Rows[0]["OIB_QUANTITY"].ToString()))
                                {
                                    issomeError = true;
                                    continue;
                                }
                                if (dbQuantity == BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults1.Rows[0]["OIB_QUANTITY"].ToString()))
                                {
                                    issomeError = true;
                                    continue;
                                }
                                ldtResults = null; ldtResults1 = null;
                            }
                        }
                        // An empty price fails only for LIMIT and SL types. Any other price except
                        // "MKT" must be non-zero and below 100000: 99999.5 passes, 100000 fails.
                        if (orderPrice == string.Empty)
                        {
                            if (orderType == "LIMIT" || orderType == "SL")
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        else if (orderPrice != "MKT")
                        {
                            if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice) == 0 || BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice) >= 100000)
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        // ReassignOI needs a target sales trader other than the login, a source
                        // that maps like '9', and txtDealerID present in DEALER_MASTER as an 'H'
                        // user.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                        {
                            if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(mDealerId) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                            {
                                issomeError = true;
                                continue;
                            }
                            // source is the snapshot source as an int, turned back to text here;
                            // Convert.ToChar throws unless that text is one character, so 9 works
                            // but 12 would throw.
                            if (BL.clsConstantsEnums.Source[Convert.ToChar(source.ToString())] != BL.clsConstantsEnums.Source['9'])
                            {
                                issomeError = true;
                                continue;
                            }
                            loQueryString = string.Empty;
                            loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(txtDealerID.Text) + "' and DM_UM_USER_TYPE = '" + 'H'.ToString() + "'";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            // A null result passes this test; only an empty table fails it.
                            if (ldtResults != null && ldtResults.Rows.Count == 0)
                            {
                                issomeError = true;
                                continue;
                            }
                            loQueryString = string.Empty;
                            ldtResults = null;
                        }

                        // With a dealer id present, the user type and action decide which
                        // DEALER_MASTER row must exist, and that row's DM_EM_OMS_ENTITY_ID becomes
                        // loEntity, later sent as DealerId.
                        if (mDealerId != string.Empty)
                        {
                            ldtResults = null;
                            if (BL.clsVariables.gstrUserType == 'H'.ToString())
                            {
                                // STOpType "G" forbids an 'H' user from naming themselves as
                                // dealer.
                                if (BL.clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                                {
                                    if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(mDealerId) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                    {
                                        issomeError = true;
                                        continue;
                                    }
                                }
                                // Assign must move the OI to a different dealer; mlDealerId holds
                                // its current OIB_DEALER_ID. Example: current dealer 1001 and 1001
                                // typed fails.
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign && BL.clsBALCommon.gobjclsFunction.ConvertToLong(mDealerId.ToString()) == mlDealerId)
                                {
                                    issomeError = true;
                                    continue;
                                }
                                // Delegate and Redelegate cannot target the logged-in user.
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                                {
                                    if (BL.clsBALCommon.gobjclsFunction.ConvertToInt(mDealerId.ToString()) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                    {
                                        issomeError = true;
                                        continue;
                                    }
                                }
                                // The DEALER_MASTER filter follows the action: Original, Modify or
                                // Cancel with the login typed accepts any user type, Delegate or
                                // Redelegate need an 'H' user, everything else a 'T' user. An
                                // Assign to the login's own id then switches to the 'H' filter.
                                if ((BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Original || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Cancel) && txtDealerID.Text == BL.clsBALCommon.gobjclsVariable.LoginID)
                                {
                                    loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' ";
                                }
                                else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                                {
                                    loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' and DM_UM_USER_TYPE = '" + 'H'.ToString() + "'";
                                }
                                else
                                {
                                    loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' and DM_UM_USER_TYPE = 'T'";
                                }
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign && txtDealerID.Text == BL.clsBALCommon.gobjclsVariable.LoginID)
                                {
                                    if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                    {
                                        loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(txtDealerID.Text) + "' and DM_UM_USER_TYPE = '" + 'H'.ToString() + "'";
                                    }
                                }
                            }
                            else if (BL.clsVariables.gstrUserType == 'T'.ToString())
                            {
                                // A 'T' user on ReassignOI checks their own login instead of the
                                // typed id; other actions check mDealerId.
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                                {
                                    loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(BL.clsBALCommon.gobjclsVariable.LoginID) + "'";
                                }
                                else
                                {
                                    loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' ";
                                }
                            }

                            // No matching row fails the OI; a row sets loEntity, which stays set
                            // for later OIs until overwritten.
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults.Rows.Count == 0)
                            {
                                issomeError = true;
                                continue;
                            }
                            loEntity = ldtResults.Rows[0]["DM_EM_OMS_ENTITY_ID"].ToString();
                        }
                        else if (BL.clsVariables.gstrUserType == 'H'.ToString())
                        {
                            // With no dealer id, an 'H' user fails on Delegate, Redelegate,
                            // Assign, AssignRejectedOI and Reject; other actions go on with
                            // loEntity as left before.
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                            {
                                if (mDealerId == string.Empty)
                                {
                                    issomeError = true;
                                    continue;
                                }
                            }
                        }
                        // The client id must be present and pass ValidateClient.
                        if (loClientID == string.Empty || !BL.clsBALCommon.gobjclsValidation.ValidateClient(loClientID))
                        {
                            issomeError = true;
                            continue;
                        }
                        // For NSE derivatives CLIENT_MASTER decides: an "FI" client needs an NSE
                        // derivative custodian and an "NR" client is refused. A database NULL
                        // comes back as DBNull.Value, whose ToString is empty, so the empty-string
                        // test is what catches a missing custodian. A client with no CLIENT_MASTER
                        // row passes.
                        if (loInstrumentType != "EQUITY" && loExchange == "NSE")
                        {
                            loQueryString = "select NSE_Drv_Custodian_Id,cm_client_type from CLIENT_MASTER where CM_ENTITY_ID = '" + SqlText(loClientID) + "'";
                            ldtResultNseDrvCustodianId = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResultNseDrvCustodianId != null && ldtResultNseDrvCustodianId.Rows.Count > 0)
                            {
                                if (ldtResultNseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "FI")
                                {
                                    if (ldtResultNseDrvCustodianId.Rows[0]["NSE_Drv_Custodian_Id"] == null || ldtResultNseDrvCustodianId.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                    {
                                        issomeError = true;
                                        continue;
                                    }
                                }
                                else if (ldtResultNseDrvCustodianId.Rows[0]["cm_client_type"] != null && ldtResultNseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "NR")
                                {
                                    issomeError = true;
                                    continue;
                                }
                            }
                        }
                        // Same rule for BSE derivatives using BSE_Drv_Custodian_Id; an OI on "ALL"
                        // runs neither custodian check.
                        if (loInstrumentType != "EQUITY" && loExchange == "BSE")
                        {
                            loQueryString = "select BSE_Drv_Custodian_Id,cm_client_type from CLIENT_MASTER where CM_ENTITY_ID = '" + SqlText(loClientID) + "'";
                            ldtResultBseDrvCustodianId = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResultBseDrvCustodianId != null && ldtResultBseDrvCustodianId.Rows.Count > 0)
                            {
                                if (ldtResultBseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "FI")
                                {
                                    if (ldtResultBseDrvCustodianId.Rows[0]["BSE_Drv_Custodian_Id"] == null || ldtResultBseDrvCustodianId.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                    {
                                        issomeError = true;
                                        continue;
                                    }
                                }
                                else if (ldtResultBseDrvCustodianId.Rows[0]["cm_client_type"] != null && ldtResultBseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "NR")
                                {
                                    issomeError = true;
                                    continue;
                                }
                            }
                        }
                        // Non-equity quantity must be a whole number of market lots. Example:
                        // MKT_LOT 50 and quantity 125 leave 25 and fail, while 150 passes. A lot
                        // that converts to 0 makes the remainder NaN, which is not equal to 0, so
                        // the OI fails.
                        if (loInstrumentType != "EQUITY")
                        {
                            // MKT_LOT is looked up by the snapshot's exchange security id.
                            loQueryString = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + SqlText(loSecId) + "'";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults.Rows.Count == 0)
                            {
                                issomeError = true;
                                continue;
                            }
                            if (dbQuantity % BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["MKT_LOT"].ToString()) != 0)
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        // An 'H' user must have a dealer id in the box; the cancel branch fills
                        // the box from the OI, so cancels pass this.
                        if (BL.clsVariables.gstrUserType == 'H'.ToString() && txtDealerID.Text == string.Empty)
                        {
                            issomeError = true;
                            continue;
                        }
                        // A 'T' user on ReassignOI needs a typed sales trader; on any other action
                        // they may act only when mDealerId equals their login, as with their own
                        // OI in a cancel.
                        if (BL.clsVariables.gstrUserType == 'T'.ToString())
                        {
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                            {
                                if (txtDealerID.Text == string.Empty)
                                {
                                    issomeError = true;
                                    continue;
                                }
                            }
                            else if (BL.clsBALCommon.gobjclsVariable.LoginID != mDealerId)
                            {
                                issomeError = true;
                                continue;
                            }
                        }

                        // Side text becomes the code sent: "BSP" gives "B", "SSP" gives "S", other
                        // text starting with "B" gives "1" and with "S" gives "2", so "BUY" gives
                        // "1". An empty side makes Substring throw into the outer catch; any other
                        // first letter keeps LsSide from the OI before.
                        if (side == "BSP")
                            LsSide = "B";
                        else if (side == "SSP")
                            LsSide = "S";
                        else if (side.Substring(0, 1) == "B")
                            LsSide = "1";
                        else if (side.Substring(0, 1) == "S")
                            LsSide = "2";
                        // The latest version's VWAP text maps to 1 to 4; only the Original,
                        // AssignRejectedOI and Reject requests send this number, the other
                        // requests send the stored text.
                        loQueryString = " SELECT OIB_VWAP_TYPE FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO = ( select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                        ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                        if (ldtResults != null && ldtResults.Rows.Count > 0)
                        {
                            if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Deal-DayEnd")
                                VWAP = 1;
                            else if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Deal-Rept")
                                VWAP = 2;
                            else if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Exe-DayEnd")
                                VWAP = 3;
                            else if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Exe-Rept")
                                VWAP = 4;
                        }
                        ldtResults = null;

                        // Action-specific lookups and checks follow; in this pass they only decide
                        // whether the OI counts as valid.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Original || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                        {
                            // _orderInstruction is a form field created here too; the forward pass
                            // creates a new one before anything is sent.
                            _orderInstruction = new BL.clsOrderInstruction();
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI)
                            {
                                loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO = ( select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if ((ldtResults != null) && ldtResults.Rows.Count > 0)
                                {
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                    loOIBSLNo = BL.clsBALCommon.gobjclsFunction.ConvertToInt(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                    loTriggerPrice = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                                }
                            }
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                            {
                                // Reject reads the version whose status is 'Assigned' rather than
                                // the latest serial number.
                                loQueryString = " SELECT OIB_CLORD_ID, OIB_ORIGCLORD_ID, OIB_SL_NO,OIB_TRIGGER_PRICE,OIB_DEALING_INSTRUCTION,OIB_ORDER_RECEIPT_TIME,OIB_CARRY_FORWARD,OIB_AUTO_FORWARD,OIB_SECURITY_ID1,OIB_SPREAD_IND FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_STATUS = 'Assigned'";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if ((ldtResults != null) && ldtResults.Rows.Count > 0)
                                {
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                    loOIBSLNo = BL.clsBALCommon.gobjclsFunction.ConvertToInt(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                    loTriggerPrice = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                                }
                            }

                            loQueryString = string.Empty;
                            // Translates orderType into its tag value through OInstExecMaster. A
                            // missing entry appends "Invalid OI type" without failing the OI; this
                            // is the one place the backward pass writes to the error box.
                            loQueryString = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlText(orderType) + "' ";
                            ldtResults1 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults1 != null && ldtResults1.Rows.Count > 0)
                                loOrderType = ldtResults1.Rows[0]["OEIM_TAG_VALUE"].ToString();
                            else
                                AppendError("Invalid OI type");
                        }
                        else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify)
                        {
                            // Modify rereads the latest version and the blotter quantities. For
                            // source-flag '9' OIs, a "Sliced" status or an original quantity below
                            // executed plus outstanding fails. Example: original 100, executed 60,
                            // outstanding NSE 30 plus BSE 20 gives 100 < 110 and fails.
                            _orderInstruction = new BL.clsOrderInstruction();
                            ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                            loQueryString = string.Empty;
                            loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults == null || ldtResults1.Rows.Count == 0)
                            {
                                issomeError = true;
                                continue;
                            }
                            // OI number 0 moves on without counting as the valid OI.
                            if (loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                continue;
                            if (ldtResults.Rows[0]["OIB_SOURCE_FLAG"] == null)
                                loSourceFlag = string.Empty;
                            else
                                loSourceFlag = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();

                            if (loSourceFlag == "9" && loStatus == "Sliced")
                            {
                                issomeError = true;
                                continue;
                            }
                            loExeQty = 0;
                            loExeQty = ldnblotTmpQty.ExecutedQuantity;
                            loQtyRemaining = 0;
                            loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                            dbQuantity = 0;
                            dbQuantity = ldnblotTmpQty.OriginalQuantity;
                            if (loSourceFlag == "9" && dbQuantity < loExeQty + loQtyRemaining)
                            {
                                issomeError = true;
                                continue;
                            }
                            loQueryString = string.Empty;
                            loQueryString = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlText(orderType) + "' ";
                            ldtResults1 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if ((ldtResults1 != null) && ldtResults1.Rows.Count > 0)
                            {
                                loOrderType = ldtResults.Rows[0]["OEIM_TAG_VALUE"].ToString();
                            }
                            else
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        // Cancel needs the latest version, and for a 'T' user a source of "9". For
                        // source-flag '9' OIs it also needs a status other than "Sliced" and
                        // nothing outstanding on either exchange. An 'H' user cannot cancel
                        // source-flag '3' OIs, and a 'T' user only source-flag '9' ones.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Cancel)
                        {
                            _orderInstruction = new BL.clsOrderInstruction();
                            ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                            loQueryString = string.Empty;
                            loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults == null || ldtResults.Rows.Count == 0)
                            {
                                issomeError = true;
                                continue;
                            }
                            if (BL.clsVariables.gstrUserType == 'T'.ToString() && source.ToString() != "9")
                            {
                                issomeError = true;
                                continue;
                            }
                            if (loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                continue;
                            if (ldtResults.Rows[0]["OIB_SOURCE_FLAG"] == null)
                                loSourceFlag = string.Empty;
                            else
                                loSourceFlag = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                            if (loSourceFlag == "9" && loStatus == "Sliced")
                            {
                                issomeError = true;
                                continue;
                            }
                            loQtyRemaining = 0;
                            loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                            if (loSourceFlag == "9" && loQtyRemaining > 0)
                            {
                                issomeError = true;
                                continue;
                            }
                            if ((BL.clsVariables.gstrUserType == 'H'.ToString() && loSourceFlag == '3'.ToString()) || (BL.clsVariables.gstrUserType == 'T'.ToString() && loSourceFlag != '9'.ToString()))
                            {
                                issomeError = true;
                                continue;
                            }
                        }
                        // Assign is for 'H' users only. For OIs of source "9", or source '3'
                        // already held by the login, it also needs no "Sliced" status, no pending
                        // cancel or amend on source '3', no outstanding quantity and no open
                        // executed-status child orders.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign)
                        {
                            _orderInstruction = new BL.clsOrderInstruction();
                            ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                            if (BL.clsVariables.gstrUserType != 'H'.ToString())
                            {
                                issomeError = true;
                                continue;
                            }
                            loQueryString = string.Empty;
                            loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults == null || ldtResults.Rows.Count == 0 || loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                continue;
                            loSourceFlag = snapShot.Source;
                            // Assign takes the source from the snapshot, whereas Modify and Cancel
                            // use the stored OIB_SOURCE_FLAG.
                            if (loSourceFlag == "9" || (loSourceFlag == '3'.ToString() && liDealerId == BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsVariable.LoginID)))
                            {
                                if (loStatus == "Sliced")
                                {
                                    issomeError = true;
                                    continue;
                                }
                                if (loSourceFlag == '3'.ToString())
                                {
                                    if (loStatus == "CancelReq" || loStatus == "AmendReq")
                                    {
                                        issomeError = true;
                                        continue;
                                    }
                                }
                                loExeQty = 0;
                                loExeQty = ldnblotTmpQty.ExecutedQuantity;
                                loQtyRemaining = 0;
                                loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                                dbQuantity = 0;
                                dbQuantity = ldnblotTmpQty.OriginalQuantity;
                                if (loQtyRemaining > 0)
                                {
                                    issomeError = true;
                                    continue;
                                }
                                if (loInstrumentType == "EQUITY")
                                    loTable = "ORDERS";
                                else
                                    loTable = "DRV_ORDERS";

                                loQueryString = string.Empty;
                                // Counts rows in ORDERS (equity) or DRV_ORDERS for this OI with
                                // status 'E', latest serial per order number and non-zero
                                // remaining quantity; any count above 0 blocks the assign. The
                                // table name is picked in code, not typed by the user.
                                loQueryString = "select count(*) from " + loTable + " a  where  a.ord_status in ('E') and a.ORD_InternalRefId = " + loIB_ID.ToString() + " and a.ord_serial_no = (select max(ord_serial_no) from " + loTable + " c where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0  )";
                                ldtExecCount = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);

                                if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtExecCount.Rows[0][0].ToString()) != 0)
                                {
                                    issomeError = true;
                                    continue;
                                }
                            }
                        }
                        // Delegate and Redelegate need only a latest-version row here.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                        {
                            _orderInstruction = new BL.clsOrderInstruction();
                            loQueryString = string.Empty;
                            loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults == null || ldtResults.Rows.Count == 0)
                            {
                                issomeError = true;
                                continue;
                            }
                            if (loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                continue;
                        }
                        // ReassignOI loads its data here but adds no further check.
                        if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                        {
                            _orderInstruction = new BL.clsOrderInstruction();
                            ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                            loQueryString = string.Empty;
                            loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults == null || ldtResults.Rows.Count == 0 || loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                continue;
                            loSourceFlag = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                            loQtyRemaining = 0;
                            loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                        }
                        // Reaching this line means the OI passed every check for its action.
                        BL.clsBALCommon.gobjclsFunction.LogInformation(BL.clsConstantsEnums.EnumLogFOR.LogErrors, "frmBulkAssign-btnOk_Click", "Last valid OI : " + loIB_ID.ToString());
                        // reqOINo marks the first valid OI found from the end of the selection.
                        // Example: OIs at indexes 0, 1 and 2; if index 2 fails any check and index
                        // 1 passes, reqOINo is index 1's OI number and the scan stops.
                        reqOINo = loIB_ID;
                        break;
                    }

                    // Second pass: validate each OI with messages and send the requests.
                    for (int index = 0; index <= clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count - 1; index++)
                    {
                        // Each OI starts clean; a break inside the block below leaves the flag as
                        // the failing check set it.
                        issomeError = false;
                        // do { } while (false) runs once; each failed check uses break to jump to
                        // the summary handling after the block instead of leaving the for loop.
                        do
                        {
                            rowIndex = BL.clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[index].ToString());
                            snapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(rowIndex);
                            loIB_ID = snapShot.OIB_ID;
                            string logString = "Blotter Multiselected Count  " + clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count.ToString() + " OI No: " + loIB_ID.ToString();
                            BL.clsBALCommon.gobjclsFunction.LogInformation(BL.clsConstantsEnums.EnumLogFOR.LogErrors,
                                "frmBulkAssign-btnOk_Click", logString);

                            loStatus = snapShot.Status;
                            liDealerId = snapShot.DealerID;
                            loInstrumentType = snapShot.InstrumentType;
                            loExpDate = snapShot.ExpiryDate;
                            strikePrice = snapShot.StrikePrice.ToString();
                            loExchange = snapShot.Exchange;
                            securityName = snapShot.SecurityName;
                            loSecId = snapShot.SecurityId;
                            optionType = snapShot.OptionType;
                            dbQuantity = snapShot.Quantity;
                            orderType = snapShot.OIType;
                            source = BL.clsBALCommon.gobjclsFunction.ConvertToInt(snapShot.Source);
                            side = snapShot.Side;
                            loClientID = snapShot.OIB_CLIENT_ID;
                            loProduct = snapShot.Product;
                            loOIB_ClordId = snapShot.ClordId;
                            orderPrice = snapShot.Price.ToString();
                            if (orderType == "MKT" || orderType == "STOP")
                            {
                                orderPrice = "MKT";
                            }
                            else if (snapShot.Price == 0)
                            {
                                orderPrice = string.Empty;
                            }
                            mDealerId = txtDealerID.Text;
                            // Same status rule as the backward pass; this failure adds only the
                            // summary line after the block, with no specific reason.
                            if (loStatus == "CancelReq" || loStatus == "DoneForDay" || loStatus == "Reported" || loStatus == "Cancelled" || loStatus == "AmendReq" || loStatus == "Transit" || loStatus == "Assigned" && (BL.clsVariables.gstrUserType != 'H'.ToString() || liDealerId != int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID)))
                            {
                                issomeError = true;
                                break;
                            }

                            loQueryString = string.Empty;
                            loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);

                            // OIValues is derived again here because the backward pass left it at
                            // whatever the last OI it visited produced.
                            if (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuReassign")
                            {
                                if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                {
                                    if (BL.clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == BL.clsConstantsEnums.Source['3'])
                                    {
                                        if (snapShot.Status == "Assigned")
                                            BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Reject;
                                        else if (snapShot.Status == "Dealing" || snapShot.Status == "PendSubmsn@Exch")
                                            BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Assign;
                                    }
                                    else if (liDealerId == 0)
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI;
                                    else
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Assign;
                                }
                                else
                                {
                                    if (BL.clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == BL.clsConstantsEnums.Source['3'])
                                    {
                                        if (snapShot.Status == "Assigned")
                                            BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.ReassignReject;
                                        else if (snapShot.Status != "Transit")
                                            BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.ReassignOI;
                                    }
                                    else if (BL.clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == BL.clsConstantsEnums.Source['9'])
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.ReassignOI;
                                }
                            }
                            else if (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuRedelegate")
                            {
                                loQueryString = string.Empty;
                                loQueryString = " SELECT  OIB_DSALESTRADER_ID FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_CLORD_ID='" + SqlText(loOIB_ClordId) + "'";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults != null && ldtResults.Rows.Count > 0)
                                {
                                    if (BL.clsBALCommon.gobjclsFunction.ConvertToInt(ldtResults.Rows[0]["OIB_DSALESTRADER_ID"].ToString()) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                    {
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Redelegate;
                                    }
                                    else
                                    {
                                        BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Delegate;
                                    }
                                    if (liDealerId == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                    {
                                        issomeError = true;
                                        // First failure with its own message; it adds two lines,
                                        // this one and the action's summary.
                                        AppendError("Can not delegate/Redelegate Self OI");
                                        break;
                                    }
                                    ldtResults = null;
                                }
                            }
                            else if (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuCancelOI")
                            {
                                BL.clsBALCommon.gobjclsVariable.OIValues = BL.clsConstantsEnums.EnumOIValues.Cancel;
                                txtDealerID.Text = snapShot.DealerID.ToString();
                                mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(snapShot.DealerID.ToString());
                                mDealerId = mlDealerId.ToString();
                            }

                            loQueryString = " SELECT  OIB_DSALESTRADER_ID,OIB_DEALER_ID,OIB_SALESTRADER_ID FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_CLORD_ID='" + SqlText(loOIB_ClordId) + "'";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults != null && ldtResults.Rows.Count > 0)
                            {
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Original ||
                                    BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify ||
                                    BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Cancel ||
                                    BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign)
                                {
                                    mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_DEALER_ID"].ToString());
                                }
                                else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                                {
                                    mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_SALESTRADER_ID"].ToString());
                                }
                                else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate)
                                {
                                    if (BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_DSALESTRADER_ID"].ToString()) == 0)
                                    {
                                        mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(string.Empty);
                                    }
                                    else
                                    {
                                        mlDealerId = BL.clsBALCommon.gobjclsFunction.ConvertToLong(ldtResults.Rows[0]["OIB_SALESTRADER_ID"].ToString());
                                    }
                                }
                            }
                            // From here most failures append a specific message before breaking;
                            // the summary line for the action follows after the block.
                            if (securityName == string.Empty)
                            {
                                AppendError("Enter Secuirty ID");
                                issomeError = true;
                                break;
                            }
                            if (loInstrumentType != "EQUITY" && snapShot.Product != "MARGIN" && snapShot.Product != "PMS")
                            {
                                AppendError("F&O OI's allowed for margin and pms products");
                                issomeError = true;
                                break;
                            }
                            if (loInstrumentType != "EQUITY")
                            {
                                if (loExpDate == string.Empty)
                                {
                                    AppendError("Enter expiry date");
                                    issomeError = true;
                                    break;
                                }

                                if (BL.clsBALCommon.gobjclsVariable.coll_OPTIONS[loInstrumentType.Trim()] && strikePrice == string.Empty)
                                {
                                    AppendError("Enter strike price");
                                    issomeError = true;
                                    break;
                                }
                            }
                            if (strikePrice != string.Empty)
                            {
                                BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice.ToString());
                            }
                            if (loExchange == "ALL")
                            {
                                BL.clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, "NSE", loSecId, loInstrumentType, loExpDate, optionType, BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice), 0L, out lbIsValid, out SecurityDetails);
                                BL.clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, "BSE", loSecId, loInstrumentType, loExpDate, optionType, BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice), 0L, out lbIsValid1, out SecurityDetails);

                                if (!lbIsValid && !lbIsValid1)
                                {
                                    AppendError("Invalid security");
                                    issomeError = true;
                                    break;
                                }
                            }
                            else if (Strings.InStr(loExpDate, "-", Microsoft.VisualBasic.CompareMethod.Text) == 0)
                            {
                                BL.clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, loExchange, securityName, loInstrumentType, loExpDate, optionType, BL.clsBALCommon.gobjclsFunction.ConvertToDouble(strikePrice), 0L, out lbIsValid, out SecurityDetails);
                                if (!lbIsValid)
                                {
                                    AppendError("Invalid security");
                                    issomeError = true;
                                    break;
                                }
                            }
                            // The single quantity test of the backward pass is split here so that
                            // zero and overflow get different messages.
                            if (dbQuantity == 0)
                            {
                                AppendError("Invalid quantity");
                                issomeError = true;
                                break;
                            }
                            if (dbQuantity > 2147483647d)
                            {
                                AppendError("Quantity is too large");
                                issomeError = true;
                                break;
                            }
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify && dbQuantity < mdExeQuantity)
                            {
                                AppendError("Quantity can not be less than executed quantity");
                                issomeError = true;
                                break;
                            }
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ModifyQty)
                            {
                                loQueryString = " SELECT OIB_QUANTITY,OIB_ORDER_TYPE FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO = ( select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults != null && ldtResults.Rows.Count > 0)
                                {
                                    if (dbQuantity < BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_QUANTITY"].ToString()))
                                    {
                                        AppendError("Modified quantity can not be less than original quantity");
                                        issomeError = true;
                                        break;
                                    }

                                    loQueryString = string.Empty;
                                    loQueryString = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlText(orderType) + "' ";
                                    ldtResults1 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                    if (ldtResults1 != null && ldtResults1.Rows.Count > 0 && ldtResults1.Rows[0]["OEIM_TAG_VALUE"] != ldtResults.Rows[0]["OIB_ORDER_TYPE"] && dbQuantity == BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults1.Rows[0]["OIB_QUANTITY"].ToString()))
                                    {
                                        AppendError("OI Type Modification Not Allowed without increasing quantity");
                                        issomeError = true;
                                        break;
                                    }
                                    if (dbQuantity == BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults1.Rows[0]["OIB_QUANTITY"].ToString()))
                                    {
                                        AppendError("No change in quantity");
                                        issomeError = true;
                                        break;
                                    }
                                    ldtResults = null; ldtResults1 = null;
                                }
                            }
                            if (orderPrice == string.Empty)
                            {
                                if (orderType == "LIMIT" || orderType == "SL")
                                {
                                    AppendError("Enter price");
                                    issomeError = true;
                                    break;
                                }
                            }
                            else if (orderPrice != "MKT")
                            {
                                if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice) == 0 || BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice) >= 100000)
                                {
                                    AppendError("Invalid price");
                                    issomeError = true;
                                    break;
                                }
                            }
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                            {
                                if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(mDealerId) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    AppendError("Invalid Sales Trader ID");
                                    issomeError = true;
                                    break;
                                }
                                if (BL.clsConstantsEnums.Source[Convert.ToChar(source.ToString())] != BL.clsConstantsEnums.Source['9'])
                                {
                                    AppendError("OI Already Assign to Sales Trader");
                                    issomeError = true;
                                    break;
                                }
                                loQueryString = string.Empty;
                                loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(txtDealerID.Text) + "' and DM_UM_USER_TYPE = '" + 'H'.ToString() + "'";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults != null && ldtResults.Rows.Count == 0)
                                {
                                    AppendError("Invalid Sales Trader ID");
                                    issomeError = true;
                                    break;
                                }
                                loQueryString = string.Empty;
                                ldtResults = null;
                            }

                            // Same DEALER_MASTER selection as the backward pass; the loEntity
                            // found here becomes the DealerId of the request built below.
                            if (mDealerId != string.Empty)
                            {
                                ldtResults = null;
                                if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                {
                                    if (BL.clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                                    {
                                        if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(mDealerId) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                        {
                                            AppendError("No privilege to create a OI for self");
                                            issomeError = true;
                                            break;
                                        }
                                    }
                                    if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign && BL.clsBALCommon.gobjclsFunction.ConvertToLong(mDealerId.ToString()) == mlDealerId)
                                    {
                                        AppendError("New dealer Id can not be same as old dealer Id");
                                        issomeError = true;
                                        break;
                                    }
                                    if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                                    {
                                        if (BL.clsBALCommon.gobjclsFunction.ConvertToInt(mDealerId.ToString()) == int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID))
                                        {
                                            AppendError("New sales trader Id can not be same as old sales trader Id");
                                            issomeError = true;
                                            break;
                                        }
                                    }
                                    if ((BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Original || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Cancel) && txtDealerID.Text == BL.clsBALCommon.gobjclsVariable.LoginID)
                                    {
                                        loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' ";
                                    }
                                    else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                                    {
                                        loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' and DM_UM_USER_TYPE = '" + 'H'.ToString() + "'";
                                    }
                                    else
                                    {
                                        loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' and DM_UM_USER_TYPE = 'T'";
                                    }
                                    if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign && txtDealerID.Text == BL.clsBALCommon.gobjclsVariable.LoginID)
                                    {
                                        if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                        {
                                            loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(txtDealerID.Text) + "' and DM_UM_USER_TYPE = '" + 'H'.ToString() + "'";
                                        }
                                    }
                                }
                                else if (BL.clsVariables.gstrUserType == 'T'.ToString())
                                {
                                    if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                                    {
                                        loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(BL.clsBALCommon.gobjclsVariable.LoginID) + "'";
                                    }
                                    else
                                    {
                                        loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + SqlText(mDealerId) + "' ";
                                    }
                                }

                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults.Rows.Count == 0)
                                {
                                    // The message names a sales trader for Delegate and Redelegate
                                    // and a dealer otherwise; both start with a space.
                                    if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                                        AppendError(" Invalid sales trader Id");
                                    else
                                        AppendError(" Invalid dealer Id");
                                    issomeError = true;
                                    break;
                                }
                                loEntity = ldtResults.Rows[0]["DM_EM_OMS_ENTITY_ID"].ToString();
                            }
                            else if (BL.clsVariables.gstrUserType == 'H'.ToString())
                            {
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                {
                                    if (mDealerId == string.Empty)
                                    {
                                        AppendError("Dealer Id can not be blank");
                                        issomeError = true;
                                        break;
                                    }
                                }
                            }
                            // Blank and invalid client ids, tested together in the backward pass,
                            // get separate messages here.
                            if (loClientID == string.Empty)
                            {
                                AppendError("Client ID can not be blank");
                                issomeError = true;
                                break;
                            }
                            if (!BL.clsBALCommon.gobjclsValidation.ValidateClient(loClientID))
                            {
                                AppendError("Enter a valid client ID");
                                issomeError = true;
                                break;
                            }
                            // Custodian rules as in the backward pass; the messages end with the
                            // client id, for example "NSE DRV custodian not found for client
                            // ID:C01".
                            if (loInstrumentType != "EQUITY" && loExchange == "NSE")
                            {
                                loQueryString = "select NSE_Drv_Custodian_Id,cm_client_type from CLIENT_MASTER where CM_ENTITY_ID = '" + SqlText(loClientID) + "'";
                                ldtResultNseDrvCustodianId = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResultNseDrvCustodianId != null && ldtResultNseDrvCustodianId.Rows.Count > 0)
                                {
                                    if (ldtResultNseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "FI")
                                    {
                                        if (ldtResultNseDrvCustodianId.Rows[0]["NSE_Drv_Custodian_Id"] == null || ldtResultNseDrvCustodianId.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                        {
                                            AppendError("NSE DRV custodian not found for client ID:" + loClientID);
                                            issomeError = true;
                                            break;
                                        }
                                    }
                                    else if (ldtResultNseDrvCustodianId.Rows[0]["cm_client_type"] != null && ldtResultNseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "NR")
                                    {
                                        AppendError("NRI clients can not place DRV Order Instruction.");
                                        issomeError = true;
                                        break;
                                    }
                                }
                            }
                            if (loInstrumentType != "EQUITY" && loExchange == "BSE")
                            {
                                loQueryString = "select BSE_Drv_Custodian_Id,cm_client_type from CLIENT_MASTER where CM_ENTITY_ID = '" + SqlText(loClientID) + "'";
                                ldtResultBseDrvCustodianId = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResultBseDrvCustodianId != null && ldtResultBseDrvCustodianId.Rows.Count > 0)
                                {
                                    if (ldtResultBseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "FI")
                                    {
                                        if (ldtResultBseDrvCustodianId.Rows[0]["BSE_Drv_Custodian_Id"] == null || ldtResultBseDrvCustodianId.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                        {
                                            AppendError("BSE DRV custodian not found for client ID:" + loClientID);
                                            issomeError = true;
                                            break;
                                        }
                                    }
                                    else if (ldtResultBseDrvCustodianId.Rows[0]["cm_client_type"] != null && ldtResultBseDrvCustodianId.Rows[0]["cm_client_type"].ToString() == "NR")
                                    {
                                        AppendError("NRI clients can not place DRV Order Instruction.");
                                        issomeError = true;
                                        break;
                                    }
                                }
                            }
                            if (loInstrumentType != "EQUITY")
                            {
                                loQueryString = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + SqlText(loSecId) + "'";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                // A missing MKT_LOT row fails with no specific message, leaving
                                // only the summary line.
                                if (ldtResults.Rows.Count == 0)
                                {
                                    issomeError = true;
                                    break;
                                }
                                if (dbQuantity % BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["MKT_LOT"].ToString()) != 0)
                                {
                                    // The message shows the lot as stored, for example "Lot size
                                    // is = 50".
                                    AppendError("Lot size is = " + ldtResults.Rows[0]["MKT_LOT"].ToString());
                                    issomeError = true;
                                    break;
                                }
                            }
                            if (BL.clsVariables.gstrUserType == 'H'.ToString() && txtDealerID.Text == string.Empty)
                            {
                                AppendError("Dealer Id can not be blank");
                                issomeError = true;
                                break;
                            }
                            if (BL.clsVariables.gstrUserType == 'T'.ToString())
                            {
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                                {
                                    if (txtDealerID.Text == string.Empty)
                                    {
                                        AppendError("Sales Trader id can not be blank ");
                                        issomeError = true;
                                        break;
                                    }
                                }
                                else if (BL.clsBALCommon.gobjclsVariable.LoginID != mDealerId)
                                {
                                    // A 'T' user acting on an OI whose dealer is not their login
                                    // gets this message.
                                    AppendError("Invalid dealer id ");
                                    issomeError = true;
                                    break;
                                }
                            }

                            if (side == "BSP")
                                LsSide = "B";
                            else if (side == "SSP")
                                LsSide = "S";
                            else if (side.Substring(0, 1) == "B")
                                LsSide = "1";
                            else if (side.Substring(0, 1) == "S")
                                LsSide = "2";
                            loQueryString = " SELECT OIB_VWAP_TYPE FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO = ( select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                            ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                            if (ldtResults != null && ldtResults.Rows.Count > 0)
                            {
                                if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Deal-DayEnd")
                                    VWAP = 1;
                                else if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Deal-Rept")
                                    VWAP = 2;
                                else if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Exe-DayEnd")
                                    VWAP = 3;
                                else if (ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString() == "Exe-Rept")
                                    VWAP = 4;
                            }
                            ldtResults = null;

                            // Request building starts here; each branch creates a new
                            // _orderInstruction and fills it from the snapshot, the stored row and
                            // the checks above, and the common lines after the branches finish and
                            // send it.
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Original || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                            {
                                _orderInstruction = new BL.clsOrderInstruction();
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI)
                                {
                                    loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO = ( select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                    ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                    if ((ldtResults != null) && ldtResults.Rows.Count > 0)
                                    {
                                        CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                        loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                        loOIBSLNo = BL.clsBALCommon.gobjclsFunction.ConvertToInt(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                        loTriggerPrice = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                                    }
                                }
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                {
                                    // For Reject, the later row reads (carry forward, receipt
                                    // time, dealing instruction, second security id, spread) come
                                    // from this 'Assigned' row; for AssignRejectedOI they come
                                    // from the SELECT * row above.
                                    loQueryString = " SELECT OIB_CLORD_ID, OIB_ORIGCLORD_ID, OIB_SL_NO,OIB_TRIGGER_PRICE,OIB_DEALING_INSTRUCTION,OIB_ORDER_RECEIPT_TIME,OIB_CARRY_FORWARD,OIB_AUTO_FORWARD,OIB_SECURITY_ID1,OIB_SPREAD_IND FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_STATUS = 'Assigned'";
                                    ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                    if ((ldtResults != null) && ldtResults.Rows.Count > 0)
                                    {
                                        CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                        loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                        loOIBSLNo = BL.clsBALCommon.gobjclsFunction.ConvertToInt(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                        loTriggerPrice = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                                    }
                                }

                                loQueryString = string.Empty;
                                // The tag value becomes OrderType; with no OInstExecMaster row the
                                // message is added but building goes on, and loOrderType keeps its
                                // earlier value.
                                loQueryString = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlText(orderType) + "' ";
                                ldtResults1 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults1 != null && ldtResults1.Rows.Count > 0)
                                    loOrderType = ldtResults1.Rows[0]["OEIM_TAG_VALUE"].ToString();
                                else
                                    AppendError("Invalid OI type");
                                ldtResults1 = null;

                                // Requests carry a concrete exchange: "ALL" is sent as "NSE",
                                // while OiExchange below keeps "ALL".
                                if (loExchange != "ALL")
                                    _orderInstruction.Exchange = loExchange;
                                else
                                    _orderInstruction.Exchange = "NSE";
                                // Transcodes set in this block: Original -1050, AssignRejectedOI
                                // and Reject -1064. The other branches set -1051 for Modify, -1052
                                // for Cancel, -1066 or -1053 for Assign, -1054 for Delegate, -1055
                                // for Redelegate and -1074 for ReassignOI.
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Original)
                                    _orderInstruction.Transcode = -1050;
                                else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI)
                                    _orderInstruction.Transcode = -1064;
                                else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                    _orderInstruction.Transcode = -1064;
                                // Segment is "E" for EQUITY and "D" for any other instrument type.
                                if (loInstrumentType == "EQUITY")
                                    _orderInstruction.Segment = "E";
                                else
                                    _orderInstruction.Segment = "D";
                                // Product goes through ProductValues here, whereas the other
                                // branches send OIB_PRODUCT as stored.
                                _orderInstruction.Product = BL.clsConstantsEnums.ProductValues[loProduct];
                                // VwapType is the numeric VWAP code as text; the other branches
                                // send the stored OIB_VWAP_TYPE text.
                                _orderInstruction.VwapType = VWAP.ToString();
                                _orderInstruction.DelegatedSalesTrader = 0;
                                _orderInstruction.CarryForward = ldtResults.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                                _orderInstruction.OiExchange = loExchange;
                                // SalesTrader is set only for 'H' users; int.Parse needs a numeric
                                // LoginID.
                                if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                    _orderInstruction.SalesTrader = int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID);
                                // Receipt times that are empty or shorter than 8 characters are
                                // sent as 0; longer ones go through Convert.ToDateTime and
                                // GetUnixDate. Example: "09:15" gives 0, "09:15:00" is converted.
                                if (ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString() == string.Empty || ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString().Length < 8)
                                    _orderInstruction.OrderReceiptTime = 0L;
                                else
                                    _orderInstruction.OrderReceiptTime = BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                                // Reject requests are auto-forwarded with "Y"; Original and
                                // AssignRejectedOI send "N".
                                _orderInstruction.AutoForwardFlag = "N";
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                    _orderInstruction.AutoForwardFlag = "Y";
                                // Original requests carry internal number 0 and no ClOrdId;
                                // AssignRejectedOI and Reject reuse the existing OI number and
                                // both ClOrdIds read above.
                                _orderInstruction.InternalOINumber = 0;
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.AssignRejectedOI || BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                {
                                    _orderInstruction.InternalOINumber = loIB_ID;
                                    _orderInstruction.ClOrdId = CL_Id;
                                    _orderInstruction.OrgClOrdId = loOrigClordId;
                                }
                                _orderInstruction.SerialNumber = BL.clsBALCommon.gobjclsFunction.ConvertToShort(loOIBSLNo.ToString());
                                _orderInstruction.AccountId = loClientID;
                                // Non-equity requests identify the security by loSecId, equity
                                // ones by securityName.
                                if (loInstrumentType != "EQUITY")
                                    _orderInstruction.SecurityId = loSecId;
                                else
                                    _orderInstruction.SecurityId = securityName;
                                _orderInstruction.Side = LsSide;
                                _orderInstruction.TranscationTime = 0;
                                // Current time through a string round trip; DateTime.ToString()
                                // has no fractional seconds, so the value is whole-second.
                                _orderInstruction.GOrsTranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(DateTime.Now.ToString())).ToString());
                                // Original-type requests send the snapshot quantity; Modify and
                                // Assign replace dbQuantity with the blotter's original quantity
                                // first.
                                _orderInstruction.OrderQuantity = BL.clsBALCommon.gobjclsFunction.ConvertToInt(dbQuantity.ToString());
                                _orderInstruction.OrderType = loOrderType;
                                // OIs mapped to "MKT" above are sent with price 0, in this and
                                // every other branch.
                                if (orderPrice == "MKT")
                                    _orderInstruction.Price = 0;
                                else
                                    _orderInstruction.Price = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                                // In the branches that set it, only STOP and STOPLMT types carry a
                                // trigger price; a STOP OI thus sends price 0 with its trigger
                                // price.
                                if (orderType == "STOP" || orderType == "STOPLMT")
                                    _orderInstruction.TriggerPrice = loTriggerPrice;
                                else
                                    _orderInstruction.TriggerPrice = 0;
                                // The seven request branches all set time in force "D".
                                _orderInstruction.TimeInForce = "D";
                                // DealerId is the entity id from the DEALER_MASTER check, or "-1"
                                // when none was found.
                                if (loEntity != string.Empty)
                                    _orderInstruction.DealerId = loEntity;
                                else
                                    _orderInstruction.DealerId = "-1";
                                // HandleInstruction is "9" when the dealer id equals the login and
                                // "4" otherwise; Reject overrides it with "3". The comparison is
                                // on text: login "1001" and typed "1001" give "9", but "01001"
                                // does not.
                                if (BL.clsBALCommon.gobjclsVariable.LoginID == mDealerId)
                                    _orderInstruction.HandleInstruction = "9";
                                else
                                    _orderInstruction.HandleInstruction = "4";
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                    _orderInstruction.HandleInstruction = "3";
                                _orderInstruction.Source = "4";
                                _orderInstruction.Currency = "INR";
                                _orderInstruction.DealingInstruction = ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                                // A DataRow returns DBNull.Value rather than null for a NULL
                                // column, so these null tests fall through to ToString, which
                                // yields an empty string for NULL; either way a NULL becomes empty
                                // text.
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID1"] == null)
                                    _orderInstruction.SecurityId1 = string.Empty;
                                else
                                    _orderInstruction.SecurityId1 = ldtResults.Rows[0]["OIB_SECURITY_ID1"].ToString();
                                // Spread indicator is 1 only when OIB_SPREAD_IND is exactly "SS".
                                if (ldtResults.Rows[0]["OIB_SPREAD_IND"].ToString() == "SS")
                                    _orderInstruction.SpreadIndicator = 1;
                                else
                                    _orderInstruction.SpreadIndicator = 0;
                                // The request at lastEntry is flagged "Y"; the reqOINo test just
                                // before sending can flag one more.
                                if (lastEntry == index)
                                    _orderInstruction.ExecutionInstruction = "Y";
                                else
                                    _orderInstruction.ExecutionInstruction = "N";
                            }
                            else if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Modify)
                            {
                                // Modify repeats its checks here because this pass must stop
                                // before building a request for an OI that fails them.
                                _orderInstruction = new BL.clsOrderInstruction();
                                ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                                loQueryString = string.Empty;
                                loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults == null || ldtResults1.Rows.Count == 0)
                                {
                                    issomeError = true;
                                    break;
                                }
                                if (loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                    break;
                                if (ldtResults.Rows[0]["OIB_SOURCE_FLAG"] == null)
                                    loSourceFlag = string.Empty;
                                else
                                    loSourceFlag = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();

                                if (loSourceFlag == "9" && loStatus == "Sliced")
                                {
                                    issomeError = true;
                                    break;
                                }
                                loExeQty = 0;
                                loExeQty = ldnblotTmpQty.ExecutedQuantity;
                                loQtyRemaining = 0;
                                loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                                dbQuantity = 0;
                                dbQuantity = ldnblotTmpQty.OriginalQuantity;
                                if (loSourceFlag == "9" && dbQuantity < loExeQty + loQtyRemaining)
                                {
                                    issomeError = true;
                                    break;
                                }
                                loQueryString = string.Empty;
                                loQueryString = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlText(orderType) + "' ";
                                ldtResults1 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if ((ldtResults1 != null) && ldtResults1.Rows.Count > 0)
                                {
                                    loOrderType = ldtResults.Rows[0]["OEIM_TAG_VALUE"].ToString();
                                }
                                else
                                {
                                    AppendError("Invalid OI type");
                                    issomeError = true;
                                    break;
                                }
                                ldtResults1 = null;
                                if (loExchange != "ALL")
                                    _orderInstruction.Exchange = loExchange;
                                else
                                    _orderInstruction.Exchange = "NSE";
                                _orderInstruction.Transcode = -1051;
                                if (loInstrumentType == "EQUITY")
                                    _orderInstruction.Segment = "E";
                                else
                                    _orderInstruction.Segment = "D";
                                // Modify, Cancel, Assign, Delegate, Redelegate and ReassignOI take
                                // product, VWAP type and carry-forward from the latest stored
                                // version rather than the snapshot.
                                _orderInstruction.Product = ldtResults.Rows[0]["OIB_PRODUCT"].ToString();
                                _orderInstruction.VwapType = ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString();
                                _orderInstruction.CarryForward = ldtResults.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                                _orderInstruction.OiExchange = loExchange;
                                if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                    _orderInstruction.SalesTrader = int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID);
                                if (ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString() == string.Empty || ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString().Length < 8)
                                    _orderInstruction.OrderReceiptTime = 0L;
                                else
                                    _orderInstruction.OrderReceiptTime = BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                                // Modify keeps the OI's identity: its internal number and the
                                // stored ClOrdId and OrigClOrdId.
                                _orderInstruction.InternalOINumber = loIB_ID;
                                if (ldtResults.Rows[0]["OIB_CLORD_ID"] == null)
                                    CL_Id = string.Empty;
                                else
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                if (ldtResults.Rows[0]["OIB_ORIGCLORD_ID"] == null)
                                    loOrigClordId = string.Empty;
                                else
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                _orderInstruction.ClOrdId = CL_Id;
                                _orderInstruction.OrgClOrdId = loOrigClordId;
                                _orderInstruction.SerialNumber = BL.clsBALCommon.gobjclsFunction.ConvertToShort(loOIBSLNo.ToString());
                                _orderInstruction.AccountId = loClientID;
                                if (loInstrumentType != "EQUITY")
                                {
                                    if (ldtResults.Rows[0]["OIB_SECURITY_ID"] == null)
                                        _orderInstruction.SecurityId = string.Empty;
                                }
                                else
                                {
                                    _orderInstruction.SecurityId = ldtResults.Rows[0]["OIB_SECURITY_ID"].ToString();
                                }
                                _orderInstruction.Side = LsSide;
                                // Stored OIB_TRANSACTTIME as Unix time; an empty or unparsable
                                // value makes Convert.ToDateTime throw into the outer catch,
                                // ending the batch. Original requests send 0 instead.
                                _orderInstruction.TranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_TRANSACTTIME"].ToString())).ToString());
                                _orderInstruction.GOrsTranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(DateTime.Now.ToString())).ToString());
                                _orderInstruction.OrderQuantity = BL.clsBALCommon.gobjclsFunction.ConvertToInt(dbQuantity.ToString());
                                _orderInstruction.OrderType = loOrderType;
                                if (orderPrice == "MKT")
                                    _orderInstruction.Price = 0;
                                else
                                    _orderInstruction.Price = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                                if (orderType == "STOP" || orderType == "STOPLMT")
                                    _orderInstruction.TriggerPrice = loTriggerPrice;
                                else
                                    _orderInstruction.TriggerPrice = 0;
                                _orderInstruction.TimeInForce = "D";
                                if (loEntity != string.Empty)
                                    _orderInstruction.DealerId = loEntity;
                                else
                                    _orderInstruction.DealerId = "-1";
                                if (BL.clsBALCommon.gobjclsVariable.LoginID == mDealerId)
                                    _orderInstruction.HandleInstruction = "9";
                                else
                                    _orderInstruction.HandleInstruction = "4";
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                    _orderInstruction.HandleInstruction = "3";
                                _orderInstruction.Source = "4";
                                // Currency comes from the stored row here; Original-type requests
                                // send "INR".
                                if (ldtResults.Rows[0]["OIB_CURRENCY"] == null)
                                    _orderInstruction.Currency = string.Empty;
                                else
                                    _orderInstruction.Currency = ldtResults.Rows[0]["OIB_CURRENCY"].ToString();
                                // The OIB_D2 value set here is replaced by loReAssignDealerId just
                                // before sending.
                                if (ldtResults.Rows[0]["OIB_D2"] == null)
                                    _orderInstruction.ReAssignDealerId = string.Empty;
                                else
                                    _orderInstruction.ReAssignDealerId = ldtResults.Rows[0]["OIB_D2"].ToString();
                                _orderInstruction.DealingInstruction = ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID1"] == null)
                                    _orderInstruction.SecurityId1 = string.Empty;
                                else
                                    _orderInstruction.SecurityId1 = ldtResults.Rows[0]["OIB_SECURITY_ID1"].ToString();
                                if (ldtResults.Rows[0]["OIB_SPREAD_IND"].ToString() == "SS")
                                    _orderInstruction.SpreadIndicator = 1;
                                else
                                    _orderInstruction.SpreadIndicator = 0;
                            }
                            // Cancel sends the stored order type and serial number rather than the
                            // OInstExecMaster tag or loOIBSLNo.
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Cancel)
                            {
                                _orderInstruction = new BL.clsOrderInstruction();
                                ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                                loQueryString = string.Empty;
                                loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults == null || ldtResults.Rows.Count == 0)
                                {
                                    issomeError = true;
                                    break;
                                }
                                // A 'T' user may cancel only local OIs of source 9, and the
                                // message says so.
                                if (BL.clsVariables.gstrUserType == 'T'.ToString() && source.ToString() != "9")
                                {
                                    AppendError("Only Local OI will cancel from Trader Terminal");
                                    issomeError = true;
                                    break;
                                }
                                if (loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                    break;
                                if (ldtResults.Rows[0]["OIB_SOURCE_FLAG"] == null)
                                    loSourceFlag = string.Empty;
                                else
                                    loSourceFlag = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                                if (loSourceFlag == "9" && loStatus == "Sliced")
                                {
                                    issomeError = true;
                                    break;
                                }
                                loQtyRemaining = 0;
                                loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                                // The Sliced, outstanding-quantity and source-flag failures in
                                // this branch give only the summary line, with no specific reason.
                                if (loSourceFlag == "9" && loQtyRemaining > 0)
                                {
                                    issomeError = true;
                                    break;
                                }
                                if ((BL.clsVariables.gstrUserType == 'H'.ToString() && loSourceFlag == '3'.ToString()) || (BL.clsVariables.gstrUserType == 'T'.ToString() && loSourceFlag != '9'.ToString()))
                                {
                                    issomeError = true;
                                    break;
                                }
                                loQueryString = string.Empty;
                                loQueryString = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlText(orderType) + "' ";
                                ldtResults1 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (loExchange != "ALL")
                                    _orderInstruction.Exchange = loExchange;
                                else
                                    _orderInstruction.Exchange = "NSE";
                                _orderInstruction.Transcode = -1052;
                                if (loInstrumentType == "EQUITY")
                                    _orderInstruction.Segment = "E";
                                else
                                    _orderInstruction.Segment = "D";
                                _orderInstruction.Product = ldtResults.Rows[0]["OIB_PRODUCT"].ToString();
                                _orderInstruction.VwapType = ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString();
                                _orderInstruction.CarryForward = ldtResults.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                                _orderInstruction.OiExchange = loExchange;
                                if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                    _orderInstruction.SalesTrader = int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID);
                                // No length guard here, unlike Original and Modify: an empty or
                                // unparsable receipt time throws from Convert.ToDateTime into the
                                // outer catch.
                                _orderInstruction.OrderReceiptTime = BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                                _orderInstruction.InternalOINumber = loIB_ID;
                                if (ldtResults.Rows[0]["OIB_CLORD_ID"] == null)
                                    CL_Id = string.Empty;
                                else
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                if (ldtResults.Rows[0]["OIB_ORIGCLORD_ID"] == null)
                                    loOrigClordId = string.Empty;
                                else
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                _orderInstruction.ClOrdId = CL_Id;
                                _orderInstruction.OrgClOrdId = loOrigClordId;
                                // Serial number comes straight from the stored row, narrowed to a
                                // short by ConvertToShort.
                                _orderInstruction.SerialNumber = BL.clsBALCommon.gobjclsFunction.ConvertToShort(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                _orderInstruction.AccountId = loClientID;
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID"] == null)
                                    _orderInstruction.SecurityId = string.Empty;
                                else
                                    _orderInstruction.SecurityId = ldtResults.Rows[0]["OIB_SECURITY_ID"].ToString();
                                // Cancel, Delegate and Redelegate copy AutoForwardFlag from the
                                // stored row.
                                _orderInstruction.AutoForwardFlag = ldtResults.Rows[0]["OIB_AUTO_FORWARD"].ToString();
                                if (lastEntry == index)
                                    _orderInstruction.ExecutionInstruction = "Y";
                                else
                                    _orderInstruction.ExecutionInstruction = "N";
                                _orderInstruction.Side = LsSide;
                                _orderInstruction.TranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_TRANSACTTIME"].ToString())).ToString());
                                _orderInstruction.GOrsTranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(DateTime.Now.ToString())).ToString());
                                // Cancel sends the snapshot quantity, since this branch does not
                                // replace dbQuantity with blotter quantities.
                                _orderInstruction.OrderQuantity = BL.clsBALCommon.gobjclsFunction.ConvertToInt(dbQuantity.ToString());
                                if (ldtResults.Rows[0]["OIB_ORDER_TYPE"] == null)
                                    _orderInstruction.OrderType = string.Empty;
                                else
                                    _orderInstruction.OrderType = ldtResults.Rows[0]["OIB_ORDER_TYPE"].ToString();
                                if (orderPrice == "MKT")
                                    _orderInstruction.Price = 0;
                                else
                                    _orderInstruction.Price = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                                _orderInstruction.TimeInForce = "D";
                                if (loEntity != string.Empty)
                                    _orderInstruction.DealerId = loEntity;
                                else
                                    _orderInstruction.DealerId = "-1";
                                if (BL.clsBALCommon.gobjclsVariable.LoginID == mDealerId)
                                    _orderInstruction.HandleInstruction = "9";
                                else
                                    _orderInstruction.HandleInstruction = "4";
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Reject)
                                    _orderInstruction.HandleInstruction = "3";
                                _orderInstruction.Source = "4";
                                if (ldtResults.Rows[0]["OIB_CURRENCY"] == null)
                                    _orderInstruction.Currency = string.Empty;
                                else
                                    _orderInstruction.Currency = ldtResults.Rows[0]["OIB_CURRENCY"].ToString();
                                if (ldtResults.Rows[0]["OIB_D2"] == null)
                                    _orderInstruction.ReAssignDealerId = string.Empty;
                                else
                                    _orderInstruction.ReAssignDealerId = ldtResults.Rows[0]["OIB_D2"].ToString();
                                if (ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"] == null)
                                    _orderInstruction.DealingInstruction = string.Empty;
                                else
                                    _orderInstruction.DealingInstruction = ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID1"] == null)
                                    _orderInstruction.SecurityId1 = string.Empty;
                                else
                                    _orderInstruction.SecurityId1 = ldtResults.Rows[0]["OIB_SECURITY_ID1"].ToString();
                                if (ldtResults.Rows[0]["OIB_SPREAD_IND"].ToString() == "SS")
                                    _orderInstruction.SpreadIndicator = 1;
                                else
                                    _orderInstruction.SpreadIndicator = 0;
                            }
                            // Same 'H'-only rule and quantity checks as the backward pass; the
                            // pending cancel or amend case here shows a message box instead of
                            // writing to the error box.
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign)
                            {
                                _orderInstruction = new BL.clsOrderInstruction();
                                ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                                if (BL.clsVariables.gstrUserType != 'H'.ToString())
                                {
                                    issomeError = true;
                                    break;
                                }
                                loQueryString = string.Empty;
                                loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                // No row or OI number 0 breaks without setting issomeError, so
                                // nothing is sent and no summary line is added.
                                if (ldtResults == null || ldtResults.Rows.Count == 0 || loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                    break;
                                loSourceFlag = snapShot.Source;
                                // For OIs outside this condition the checks below are skipped and
                                // the request is built with Transcode -1053.
                                if (loSourceFlag == "9" || (loSourceFlag == '3'.ToString() && liDealerId == BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsVariable.LoginID)))
                                {
                                    if (loStatus == "Sliced")
                                    {
                                        issomeError = true;
                                        break;
                                    }
                                    if (loSourceFlag == '3'.ToString())
                                    {
                                        if (loStatus == "CancelReq" || loStatus == "AmendReq")
                                        {
                                            // Besides the message box, the summary line is still
                                            // added because issomeError is set.
                                            BL.clsBALCommon.gobjclsFunction.MessageBoxShow("Can not Reassign as Cancellation/Modification request is pending on this OI", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            issomeError = true;
                                            break;
                                        }
                                    }
                                    loExeQty = 0;
                                    loExeQty = ldnblotTmpQty.ExecutedQuantity;
                                    loQtyRemaining = 0;
                                    loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                                    dbQuantity = 0;
                                    dbQuantity = ldnblotTmpQty.OriginalQuantity;
                                    if (loQtyRemaining > 0)
                                    {
                                        issomeError = true;
                                        break;
                                    }
                                    if (loInstrumentType == "EQUITY")
                                        loTable = "ORDERS";
                                    else
                                        loTable = "DRV_ORDERS";

                                    loQueryString = string.Empty;
                                    loQueryString = "select count(*) from " + loTable + " a  where  a.ord_status in ('E') and a.ORD_InternalRefId = " + loIB_ID.ToString() + " and a.ord_serial_no = (select max(ord_serial_no) from " + loTable + " c where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0  )";
                                    ldtExecCount = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);

                                    if (BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtExecCount.Rows[0][0].ToString()) != 0)
                                    {
                                        issomeError = true;
                                        break;
                                    }
                                }
                                loTriggerPrice = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                                if (loExchange != "ALL")
                                    _orderInstruction.Exchange = loExchange;
                                else
                                    _orderInstruction.Exchange = "NSE";
                                // Transcode -1066 goes to OIs of source "9" or source '3' held by
                                // the login and records the typed dealer in dicBulkReassign; other
                                // OIs get -1053. The inner test repeats the condition of the
                                // checks above.
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Assign)
                                {
                                    if (loSourceFlag == "9" || (loSourceFlag == '3'.ToString() && liDealerId == BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsVariable.LoginID)))
                                    {
                                        _orderInstruction.Transcode = -1066;
                                        // The typed dealer id as an int; SendReassignFileReq
                                        // receives this value after the loop if this is the last
                                        // -1066 Assign.
                                        loReAssignedDealer = BL.clsBALCommon.gobjclsFunction.ConvertToInt(txtDealerID.Text);
                                        // The first dealer for an OI creates its list; later ones
                                        // are appended to that same list object.
                                        if (!dicBulkReassign.ContainsKey(loIB_ID))
                                        {
                                            dicBulkReassign.Add(loIB_ID, new List<int>());
                                            dicBulkReassign[loIB_ID].Add(loReAssignedDealer);
                                        }
                                        else
                                        {
                                            List<int> lstReassignedDealers = new List<int>();
                                            lstReassignedDealers = dicBulkReassign[loIB_ID];
                                            lstReassignedDealers.Add(loReAssignedDealer);
                                            dicBulkReassign[loIB_ID] = lstReassignedDealers;
                                        }
                                    }
                                    else
                                    {
                                        _orderInstruction.Transcode = -1053;
                                    }
                                }
                                if (loInstrumentType == "EQUITY")
                                    _orderInstruction.Segment = "E";
                                else
                                    _orderInstruction.Segment = "D";
                                _orderInstruction.Product = ldtResults.Rows[0]["OIB_PRODUCT"].ToString();
                                _orderInstruction.VwapType = ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString();
                                _orderInstruction.CarryForward = ldtResults.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                                _orderInstruction.OiExchange = loExchange;
                                if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                    _orderInstruction.SalesTrader = int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID);
                                _orderInstruction.OrderReceiptTime = BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                                // Auto-forward is "Y" for source '3' OIs and "N" otherwise.
                                if (loSourceFlag == '3'.ToString())
                                    _orderInstruction.AutoForwardFlag = "Y";
                                else
                                    _orderInstruction.AutoForwardFlag = "N";
                                _orderInstruction.InternalOINumber = loIB_ID;
                                if (ldtResults.Rows[0]["OIB_CLORD_ID"] == null)
                                    CL_Id = string.Empty;
                                else
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                if (ldtResults.Rows[0]["OIB_ORIGCLORD_ID"] == null)
                                    loOrigClordId = string.Empty;
                                else
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                _orderInstruction.ClOrdId = CL_Id;
                                _orderInstruction.OrgClOrdId = loOrigClordId;
                                loOIBSLNo = BL.clsBALCommon.gobjclsFunction.ConvertToInt(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                _orderInstruction.SerialNumber = BL.clsBALCommon.gobjclsFunction.ConvertToShort(loOIBSLNo.ToString());
                                _orderInstruction.AccountId = loClientID;
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID"] == null)
                                    _orderInstruction.SecurityId = string.Empty;
                                else
                                    _orderInstruction.SecurityId = ldtResults.Rows[0]["OIB_SECURITY_ID"].ToString();
                                _orderInstruction.Side = LsSide;
                                _orderInstruction.TranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_TRANSACTTIME"].ToString())).ToString());
                                _orderInstruction.GOrsTranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(DateTime.Now.ToString())).ToString());
                                // dbQuantity is the blotter's original quantity only when the
                                // inner checks above ran; otherwise it is still the snapshot
                                // quantity.
                                _orderInstruction.OrderQuantity = BL.clsBALCommon.gobjclsFunction.ConvertToInt(dbQuantity.ToString());
                                if (ldtResults.Rows[0]["OIB_ORDER_TYPE"] == null)
                                    _orderInstruction.OrderType = string.Empty;
                                else
                                    _orderInstruction.OrderType = ldtResults.Rows[0]["OIB_ORDER_TYPE"].ToString();
                                if (orderPrice == "MKT")
                                    _orderInstruction.Price = 0;
                                else
                                    _orderInstruction.Price = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                                if (orderType == "STOP" || orderType == "STOPLMT")
                                    _orderInstruction.TriggerPrice = loTriggerPrice;
                                else
                                    _orderInstruction.TriggerPrice = 0;
                                _orderInstruction.TimeInForce = "D";
                                if (loEntity != string.Empty)
                                    _orderInstruction.DealerId = loEntity;
                                else
                                    _orderInstruction.DealerId = "-1";
                                // Assign, Delegate and Redelegate copy HandleInstruction from the
                                // stored OIB_SOURCE_FLAG instead of deriving it from the login.
                                if (ldtResults.Rows[0]["OIB_SOURCE_FLAG"] == null)
                                    _orderInstruction.HandleInstruction = string.Empty;
                                else
                                    _orderInstruction.HandleInstruction = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                                if (lastEntry == index)
                                    _orderInstruction.ExecutionInstruction = "Y";
                                else
                                    _orderInstruction.ExecutionInstruction = "N";
                                _orderInstruction.Source = "4";
                                if (ldtResults.Rows[0]["OIB_CURRENCY"] == null)
                                    _orderInstruction.Currency = string.Empty;
                                else
                                    _orderInstruction.Currency = ldtResults.Rows[0]["OIB_CURRENCY"].ToString();
                                _orderInstruction.DealingInstruction = ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID1"] == null)
                                    _orderInstruction.SecurityId1 = string.Empty;
                                else
                                    _orderInstruction.SecurityId1 = ldtResults.Rows[0]["OIB_SECURITY_ID1"].ToString();
                                if (ldtResults.Rows[0]["OIB_SPREAD_IND"].ToString() == "SS")
                                    _orderInstruction.SpreadIndicator = 1;
                                else
                                    _orderInstruction.SpreadIndicator = 0;
                            }
                            // Delegate keeps the OI's current dealer: loEntity is looked up from
                            // liDealerId, the snapshot's dealer, while the typed id goes into
                            // DelegatedSalesTrader.
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate)
                            {
                                _orderInstruction = new BL.clsOrderInstruction();
                                loQueryString = string.Empty;
                                loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults == null || ldtResults.Rows.Count == 0)
                                {
                                    issomeError = true;
                                    break;
                                }
                                if (loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                    break;
                                // liDealerId is an Int32, so it is concatenated without SqlText.
                                loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + liDealerId.ToString() + "' ";
                                ldtResults2 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults2 != null && ldtResults2.Rows.Count > 0)
                                {
                                    loEntity = ldtResults2.Rows[0]["DM_EM_OMS_ENTITY_ID"].ToString();
                                }
                                loTriggerPrice = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                                if (loExchange != "ALL")
                                    _orderInstruction.Exchange = loExchange;
                                else
                                    _orderInstruction.Exchange = "NSE";
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Delegate)
                                    _orderInstruction.Transcode = -1054;
                                if (loInstrumentType == "EQUITY")
                                    _orderInstruction.Segment = "E";
                                else
                                    _orderInstruction.Segment = "D";
                                _orderInstruction.Product = ldtResults.Rows[0]["OIB_PRODUCT"].ToString();
                                _orderInstruction.VwapType = ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString();
                                _orderInstruction.CarryForward = ldtResults.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                                _orderInstruction.OiExchange = loExchange;
                                // The typed id becomes DelegatedSalesTrader; the same value is set
                                // again at the end of this branch.
                                _orderInstruction.DelegatedSalesTrader = BL.clsBALCommon.gobjclsFunction.ConvertToInt(txtDealerID.Text);
                                if (BL.clsVariables.gstrUserType == 'H'.ToString())
                                    _orderInstruction.SalesTrader = int.Parse(BL.clsBALCommon.gobjclsVariable.LoginID);
                                _orderInstruction.OrderReceiptTime = BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                                _orderInstruction.AutoForwardFlag = ldtResults.Rows[0]["OIB_AUTO_FORWARD"].ToString();
                                _orderInstruction.InternalOINumber = loIB_ID;
                                if (ldtResults.Rows[0]["OIB_CLORD_ID"] == null)
                                    CL_Id = string.Empty;
                                else
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                if (ldtResults.Rows[0]["OIB_ORIGCLORD_ID"] == null)
                                    loOrigClordId = string.Empty;
                                else
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                _orderInstruction.ClOrdId = CL_Id;
                                _orderInstruction.OrgClOrdId = loOrigClordId;
                                _orderInstruction.SerialNumber = BL.clsBALCommon.gobjclsFunction.ConvertToShort(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                _orderInstruction.AccountId = loClientID;
                                // Delegate and Redelegate set DealerId only when loEntity is
                                // non-empty; they have no "-1" fallback.
                                if (loEntity != string.Empty)
                                    _orderInstruction.DealerId = loEntity;
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID"] == null)
                                    _orderInstruction.SecurityId = string.Empty;
                                else
                                    _orderInstruction.SecurityId = ldtResults.Rows[0]["OIB_SECURITY_ID"].ToString();
                                _orderInstruction.Side = LsSide;
                                _orderInstruction.TranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_TRANSACTTIME"].ToString())).ToString());
                                _orderInstruction.GOrsTranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(DateTime.Now.ToString())).ToString());
                                _orderInstruction.OrderQuantity = BL.clsBALCommon.gobjclsFunction.ConvertToInt(dbQuantity.ToString());
                                if (ldtResults.Rows[0]["OIB_ORDER_TYPE"] == null)
                                    _orderInstruction.OrderType = string.Empty;
                                else
                                    _orderInstruction.OrderType = ldtResults.Rows[0]["OIB_ORDER_TYPE"].ToString();
                                if (orderPrice == "MKT")
                                    _orderInstruction.Price = 0;
                                else
                                    _orderInstruction.Price = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                                if (orderType == "STOP" || orderType == "STOPLMT")
                                    _orderInstruction.TriggerPrice = loTriggerPrice;
                                else
                                    _orderInstruction.TriggerPrice = 0;
                                _orderInstruction.TimeInForce = "D";
                                if (ldtResults.Rows[0]["OIB_SOURCE_FLAG"] == null)
                                    _orderInstruction.HandleInstruction = string.Empty;
                                else
                                    _orderInstruction.HandleInstruction = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                                if (lastEntry == index)
                                    _orderInstruction.ExecutionInstruction = "Y";
                                else
                                    _orderInstruction.ExecutionInstruction = "N";
                                _orderInstruction.Source = "4";
                                if (ldtResults.Rows[0]["OIB_CURRENCY"] == null)
                                    _orderInstruction.Currency = string.Empty;
                                else
                                    _orderInstruction.Currency = ldtResults.Rows[0]["OIB_CURRENCY"].ToString();
                                if (ldtResults.Rows[0]["OIB_D2"] == null)
                                    _orderInstruction.ReAssignDealerId = string.Empty;
                                else
                                    _orderInstruction.ReAssignDealerId = ldtResults.Rows[0]["OIB_D2"].ToString();
                                _orderInstruction.DealingInstruction = ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID1"] == null)
                                    _orderInstruction.SecurityId1 = string.Empty;
                                else
                                    _orderInstruction.SecurityId1 = ldtResults.Rows[0]["OIB_SECURITY_ID1"].ToString();
                                if (ldtResults.Rows[0]["OIB_SPREAD_IND"].ToString() == "SS")
                                    _orderInstruction.SpreadIndicator = 1;
                                else
                                    _orderInstruction.SpreadIndicator = 0;
                                _orderInstruction.DelegatedSalesTrader = BL.clsBALCommon.gobjclsFunction.ConvertToInt(txtDealerID.Text);
                            }
                            // Redelegate hands the OI back: the typed id must equal the stored
                            // OIB_SALESTRADER_ID, becomes SalesTrader, and DelegatedSalesTrader is
                            // cleared to 0.
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                            {
                                _orderInstruction = new BL.clsOrderInstruction();
                                loQueryString = string.Empty;
                                loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults == null || ldtResults.Rows.Count == 0)
                                {
                                    issomeError = true;
                                    break;
                                }
                                if (loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                    break;
                                // Like Delegate, looks up the entity of the OI's current dealer.
                                loQueryString = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + liDealerId.ToString() + "' ";
                                ldtResults2 = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                if (ldtResults2 != null && ldtResults2.Rows.Count > 0)
                                {
                                    loEntity = ldtResults2.Rows[0]["DM_EM_OMS_ENTITY_ID"].ToString();
                                }
                                loTriggerPrice = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(ldtResults.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                                if (loExchange != "ALL")
                                    _orderInstruction.Exchange = loExchange;
                                else
                                    _orderInstruction.Exchange = "NSE";
                                if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.Redelegate)
                                    _orderInstruction.Transcode = -1055;
                                if (loInstrumentType == "EQUITY")
                                    _orderInstruction.Segment = "E";
                                else
                                    _orderInstruction.Segment = "D";
                                _orderInstruction.Product = ldtResults.Rows[0]["OIB_PRODUCT"].ToString();
                                _orderInstruction.VwapType = ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString();
                                _orderInstruction.CarryForward = ldtResults.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                                _orderInstruction.OiExchange = loExchange;
                                // Text comparison of the stored id with the box. Example: stored
                                // 1001 and typed 1002 append "Can only Redelegate to parent
                                // SalesTrader Id: 1001" and nothing is sent for this OI.
                                if (ldtResults.Rows[0]["OIB_SALESTRADER_ID"].ToString() != txtDealerID.Text)
                                {
                                    AppendError("Can only Redelegate to parent SalesTrader Id: " + ldtResults.Rows[0]["OIB_SALESTRADER_ID"].ToString());
                                    issomeError = true;
                                    break;
                                }
                                _orderInstruction.SalesTrader = BL.clsBALCommon.gobjclsFunction.ConvertToInt(txtDealerID.Text);
                                _orderInstruction.OrderReceiptTime = BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                                _orderInstruction.InternalOINumber = loIB_ID;
                                if (ldtResults.Rows[0]["OIB_CLORD_ID"] == null)
                                    CL_Id = string.Empty;
                                else
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                if (ldtResults.Rows[0]["OIB_ORIGCLORD_ID"] == null)
                                    loOrigClordId = string.Empty;
                                else
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                _orderInstruction.ClOrdId = CL_Id;
                                _orderInstruction.OrgClOrdId = loOrigClordId;
                                _orderInstruction.SerialNumber = BL.clsBALCommon.gobjclsFunction.ConvertToShort(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                _orderInstruction.AccountId = loClientID;
                                if (loEntity != string.Empty)
                                    _orderInstruction.DealerId = loEntity;
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID"] == null)
                                    _orderInstruction.SecurityId = string.Empty;
                                else
                                    _orderInstruction.SecurityId = ldtResults.Rows[0]["OIB_SECURITY_ID"].ToString();
                                _orderInstruction.Side = LsSide;
                                _orderInstruction.TranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_TRANSACTTIME"].ToString())).ToString());
                                _orderInstruction.GOrsTranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(DateTime.Now.ToString())).ToString());
                                _orderInstruction.OrderQuantity = BL.clsBALCommon.gobjclsFunction.ConvertToInt(dbQuantity.ToString());
                                if (ldtResults.Rows[0]["OIB_ORDER_TYPE"] == null)
                                    _orderInstruction.OrderType = string.Empty;
                                else
                                    _orderInstruction.OrderType = ldtResults.Rows[0]["OIB_ORDER_TYPE"].ToString();
                                if (orderPrice == "MKT")
                                    _orderInstruction.Price = 0;
                                else
                                    _orderInstruction.Price = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                                if (orderType == "STOP" || orderType == "STOPLMT")
                                    _orderInstruction.TriggerPrice = loTriggerPrice;
                                else
                                    _orderInstruction.TriggerPrice = 0;
                                _orderInstruction.TimeInForce = "D";
                                if (ldtResults.Rows[0]["OIB_SOURCE_FLAG"] == null)
                                    _orderInstruction.HandleInstruction = string.Empty;
                                else
                                    _orderInstruction.HandleInstruction = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                                if (lastEntry == index)
                                    _orderInstruction.ExecutionInstruction = "Y";
                                else
                                    _orderInstruction.ExecutionInstruction = "N";
                                _orderInstruction.Source = "4";
                                if (ldtResults.Rows[0]["OIB_CURRENCY"] == null)
                                    _orderInstruction.Currency = string.Empty;
                                else
                                    _orderInstruction.Currency = ldtResults.Rows[0]["OIB_CURRENCY"].ToString();
                                if (ldtResults.Rows[0]["OIB_D2"] == null)
                                    _orderInstruction.ReAssignDealerId = string.Empty;
                                else
                                    _orderInstruction.ReAssignDealerId = ldtResults.Rows[0]["OIB_D2"].ToString();
                                _orderInstruction.DealingInstruction = ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID1"] == null)
                                    _orderInstruction.SecurityId1 = string.Empty;
                                else
                                    _orderInstruction.SecurityId1 = ldtResults.Rows[0]["OIB_SECURITY_ID1"].ToString();
                                if (ldtResults.Rows[0]["OIB_SPREAD_IND"].ToString() == "SS")
                                    _orderInstruction.SpreadIndicator = 1;
                                else
                                    _orderInstruction.SpreadIndicator = 0;
                                _orderInstruction.DelegatedSalesTrader = 0;
                                _orderInstruction.AutoForwardFlag = ldtResults.Rows[0]["OIB_AUTO_FORWARD"].ToString();
                            }
                            // ReassignOI sends the typed sales trader as SalesTrader with
                            // Transcode -1074, HandleInstruction "4" and AutoForwardFlag "N".
                            if (BL.clsBALCommon.gobjclsVariable.OIValues == BL.clsConstantsEnums.EnumOIValues.ReassignOI)
                            {
                                _orderInstruction = new BL.clsOrderInstruction();
                                ldnblotTmpQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(loIB_ID);
                                loQueryString = string.Empty;
                                loQueryString = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + " and OIB_SL_NO=(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + loIB_ID + ")";
                                ldtResults = BL.clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(loQueryString);
                                // As in Assign, a missing row or OI number 0 leaves without an
                                // error flag or message.
                                if (ldtResults == null || ldtResults.Rows.Count == 0 || loIB_ID == 0 || loIB_ID.ToString() == string.Empty)
                                    break;
                                loSourceFlag = ldtResults.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                                loQtyRemaining = 0;
                                loQtyRemaining = ldnblotTmpQty.NseOutQuantity + ldnblotTmpQty.BseOutQuantity;
                                if (loExchange != "ALL")
                                    _orderInstruction.Exchange = loExchange;
                                else
                                    _orderInstruction.Exchange = "NSE";
                                _orderInstruction.Transcode = -1074;
                                if (loInstrumentType == "EQUITY")
                                    _orderInstruction.Segment = "E";
                                else
                                    _orderInstruction.Segment = "D";
                                _orderInstruction.Product = ldtResults.Rows[0]["OIB_PRODUCT"].ToString();
                                _orderInstruction.VwapType = ldtResults.Rows[0]["OIB_VWAP_TYPE"].ToString();
                                _orderInstruction.CarryForward = ldtResults.Rows[0]["OIB_CARRY_FORWARD"].ToString();
                                _orderInstruction.OiExchange = loExchange;
                                _orderInstruction.SalesTrader = BL.clsBALCommon.gobjclsFunction.ConvertToInt(txtDealerID.Text);
                                _orderInstruction.OrderReceiptTime = BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
                                _orderInstruction.InternalOINumber = loIB_ID;
                                if (ldtResults.Rows[0]["OIB_CLORD_ID"] == null)
                                    CL_Id = string.Empty;
                                else
                                    CL_Id = ldtResults.Rows[0]["OIB_CLORD_ID"].ToString();
                                if (ldtResults.Rows[0]["OIB_ORIGCLORD_ID"] == null)
                                    loOrigClordId = string.Empty;
                                else
                                    loOrigClordId = ldtResults.Rows[0]["OIB_ORIGCLORD_ID"].ToString();
                                _orderInstruction.ClOrdId = CL_Id;
                                _orderInstruction.OrgClOrdId = loOrigClordId;
                                _orderInstruction.SerialNumber = BL.clsBALCommon.gobjclsFunction.ConvertToShort(ldtResults.Rows[0]["OIB_SL_NO"].ToString());
                                _orderInstruction.AccountId = loClientID;
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID"] == null)
                                    _orderInstruction.SecurityId = string.Empty;
                                else
                                    _orderInstruction.SecurityId = ldtResults.Rows[0]["OIB_SECURITY_ID"].ToString();
                                _orderInstruction.Side = LsSide;
                                _orderInstruction.TranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtResults.Rows[0]["OIB_TRANSACTTIME"].ToString())).ToString());
                                _orderInstruction.GOrsTranscationTime = BL.clsBALCommon.gobjclsFunction.ConvertToInt(BL.clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(DateTime.Now.ToString())).ToString());
                                _orderInstruction.OrderQuantity = BL.clsBALCommon.gobjclsFunction.ConvertToInt(dbQuantity.ToString());
                                if (ldtResults.Rows[0]["OIB_ORDER_TYPE"] == null)
                                    _orderInstruction.OrderType = string.Empty;
                                else
                                    _orderInstruction.OrderType = ldtResults.Rows[0]["OIB_ORDER_TYPE"].ToString();
                                if (orderPrice == "MKT")
                                    _orderInstruction.Price = 0;
                                else
                                    _orderInstruction.Price = BL.clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                                if (orderType == "STOP" || orderType == "STOPLMT")
                                    _orderInstruction.TriggerPrice = loTriggerPrice;
                                else
                                    _orderInstruction.TriggerPrice = 0;
                                _orderInstruction.TimeInForce = "D";
                                if (loEntity != string.Empty)
                                    _orderInstruction.DealerId = loEntity;
                                else
                                    _orderInstruction.DealerId = "-1";
                                _orderInstruction.HandleInstruction = "4";
                                if (lastEntry == index)
                                    _orderInstruction.ExecutionInstruction = "Y";
                                else
                                    _orderInstruction.ExecutionInstruction = "N";
                                _orderInstruction.Source = "4";
                                if (ldtResults.Rows[0]["OIB_CURRENCY"] == null)
                                    _orderInstruction.Currency = string.Empty;
                                else
                                    _orderInstruction.Currency = ldtResults.Rows[0]["OIB_CURRENCY"].ToString();
                                _orderInstruction.DealingInstruction = ldtResults.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                                if (ldtResults.Rows[0]["OIB_SECURITY_ID1"] == null)
                                    _orderInstruction.SecurityId1 = string.Empty;
                                else
                                    _orderInstruction.SecurityId1 = ldtResults.Rows[0]["OIB_SECURITY_ID1"].ToString();
                                if (ldtResults.Rows[0]["OIB_SPREAD_IND"].ToString() == "SS")
                                    _orderInstruction.SpreadIndicator = 1;
                                else
                                    _orderInstruction.SpreadIndicator = 0;
                                _orderInstruction.AutoForwardFlag = "N";
                            }
                            // Runs after whichever branch built the request, so it replaces any
                            // OIB_D2 value copied above; the fields after it are cleared on each
                            // request that reaches here.
                            _orderInstruction.ReAssignDealerId = loReAssignDealerId;
                            _orderInstruction.TargetCompId = string.Empty;
                            _orderInstruction.OnBehalf = string.Empty;
                            _orderInstruction.MatrixTrader = string.Empty;
                            _orderInstruction.FixDealer = string.Empty;
                            _orderInstruction.SeriesId = string.Empty;
                            _orderInstruction.Settlor = string.Empty;
                            _orderInstruction.Symbol = string.Empty;
                            // Second way to get "Y": the OI picked by the backward pass. Original
                            // requests carry InternalOINumber 0, which matches only while reqOINo
                            // is still 0. Example: with three OIs where index 2 fails, index 1 is
                            // reqOINo and gets "Y" here, and index 2's request is never sent.
                            if (reqOINo == _orderInstruction.InternalOINumber)
                                _orderInstruction.ExecutionInstruction = "Y";
                            // SendOIRequest produces the payload and SendDataToOrs transmits it;
                            // no reply is awaited here, so the form can close before any response
                            // arrives.
                            clsMain.gobjFrmMdi.SendDataToOrs(_orderInstruction.SendOIRequest());
                            BL.clsBALCommon.gobjclsFunction.LogInformation(BL.clsConstantsEnums.EnumLogFOR.LogErrors, "frmBulkAssign-btnOk_Click", "Request Sent to ORS For OI no : " + loIB_ID.ToString());
                        } while (false);

                        // A failure sets mbHasSomeError, a form field this method never resets,
                        // and adds the action's summary line.
                        if (issomeError)
                        {
                            mbHasSomeError = true;
                            // An action outside these three cases leaves message at its previous
                            // text, which is empty on the first failure.
                            switch (BL.clsBALCommon.gobjclsVariable.OIBulkAction.ToString())
                            {
                                case "mnuReassign":
                                    message = "Assign/Reassign UnSuccessful.";
                                    break;
                                case "mnuCancelOI":
                                    message = "Cancellation UnSuccessful.";
                                    break;
                                case "mnuRedelegate":
                                    message = "Delegate/Redelegate UnSuccessful.";
                                    break;
                            }
                            // The line reads, for example, "OI Number : 512 Error : Cancellation
                            // UnSuccessful." and follows any specific reason added inside the
                            // block.
                            AppendError(message);
                        }
                    }

                    // Only the map's Count is read: one SendReassignFileReq with the dealer of the
                    // last -1066 Assign, however many OIs were assigned.
                    if (dicBulkReassign.Count > 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.SendReassignFileReq(loReAssignedDealer);
                    }
                    dicBulkReassign.Clear();
                }
                // Reached after both passes, or directly when nothing was selected; the early
                // returns at the OI query step never get here.
                btnOk.Enabled = true;
                // Resets the shared multi-select flag tested at the top of this handler.
                BL.clsVariables.isBlotterMultiselected = false;
                if (btnCancel.Visible)
                    btnCancel.Focus();
                // The form stays open when anything was appended, including "Invalid OI type" for
                // a request that was still sent, or when the last OIValues is Cancel, so a cancel
                // batch stays open even without errors.
                if (txterror.Text == string.Empty && BL.clsBALCommon.gobjclsVariable.OIValues != BL.clsConstantsEnums.EnumOIValues.Cancel)
                {
                    // Detaches both socket handlers before closing, so later socket events no
                    // longer call this form's methods.
                    mobjSocket.TC_INT_LOCAL_OI_ERROR_RESP_Received -= mobjSocket_TC_INT_LOCAL_OI_ERROR_RESP_Received;
                    mobjSocket.TC_INT_RE_DEALER_LIST_ERROR_RESP -= mobjSocket_TC_INT_RE_DEALER_LIST_ERROR_RESP;
                    // Closes through the MDI's stored reference and then clears it, so the MDI
                    // keeps no reference to the closed form.
                    clsMain.gobjFrmMdi.gobjfrmBulkAssign.Close();
                    clsMain.gobjFrmMdi.gobjfrmBulkAssign = null;
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with low criticality under the OrderInstruction request type;
                // the closing steps above are skipped, so the form stays open and btnOk is not
                // re-enabled here.
                BL.clsBALCommon.gobjclsFunction.LogInformation(BL.clsConstantsEnums.EnumLogFOR.LogErrors,
                            "frmBulkAssign-btnOk_Click", string.Empty, ex, string.Empty, BL.clsConstantsEnums.EnumCriticality.Low, BL.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, BL.clsConstantsEnums.EnumRequestType.OrderInstruction);
            }
        }
    }
}
