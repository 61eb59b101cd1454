/*
 * Handles socket messages for order instructions and related data on the MDI form: reassign,
 * cancel and modify requests, reject responses, index values and portfolio records. Each handler
 * first re-enters itself on the UI thread through Invoke when called from another thread. It then
 * maps the raw bytes to a structure with StructureFactory and calls Twiddle before reading any
 * field. The order-instruction handlers act only when the header's ErrorId is 0: they update
 * stored and blotter state, add a blotter icon, show a popup text built from the request, and
 * refresh the OI history table. Portfolio records build up in arrPort until a record whose MsgType
 * is not 'D' arrives, and every handler logs exceptions instead of rethrowing them.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Order Related Events
        /// <summary>
        /// Runs when a reassign request arrives. The request is logged, the blotter status is read,
        /// the order blotter is updated, a history row and an icon are added, and a popup describes
        /// the order.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_D1_REASSGN_REQ(byte[] data)
        {
            // The method passes itself to Invoke, so the second call runs on the UI thread and
            // goes past this check. The return stops the first call from processing the same bytes
            // again. Invoke is synchronous, so the socket thread waits until the UI-thread call
            // finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_D1_REASSGN_REQ), new object[] { data });
                return;
            }
            FIX_OI_REQUEST objReassignD1 = new FIX_OI_REQUEST();
            try
            {
                // Twiddle is called before the structure is logged or read. The log line and every
                // later step therefore see the structure as it is after Twiddle.
                objReassignD1 = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_OI_REQUEST>.GetStructure(data);
                objReassignD1.Twiddle();
                // print structures pass data to fuctions 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, this.ToString(), "mobjSocketLayer_TC_INT_OI_D1_REASSGN_REQ", null, clsBALCommon.gobjclsFunction.StructureToString(objReassignD1), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.O, string.Empty, clsConstantsEnums.EnumRequestType.Request);

                // A nonzero ErrorId ends this handler after the log entry above, with nothing
                // stored and no message to the user. The cancel and modify handlers show a message
                // box in that case.
                if (objReassignD1.IntRespHeader.ErrorId == 0)
                {
                    BlotterDetail OidtlForHistory;
                    // The status is read before UpdateOID1ReassignReq runs, so the update receives
                    // the row's status as it was before this request.
                    string blstatus = gobjfrmBlotter.GetBlotterStatus(objReassignD1.subOIRequest.SubOIData.InternalOINumber);
                    // The out value OidtlForHistory is the detail row that is passed to
                    // AddBlotterDetail on the next line.
                    clsBALCommon.gobjclsorderBlotter.UpdateOID1ReassignReq(objReassignD1, blstatus, out OidtlForHistory);
                    gobjfrmBlotter.AddBlotterDetail(OidtlForHistory);
                    gobjfrmBlotter.AddIcon(0, false);
                    string val = "";
                    // A SpreadIndicator of 0 produces a single-contract text. Any other value
                    // produces a two-contract text: the account ID, both SecurityId and
                    // SecurityID1 joined by "- ", and a side of "BSP" or "SSP". In the single
                    // case, Side "1" gives "B" and any other text gives "S", so "2" shows as "S".
                    // In the spread case, "B" gives "BSP" and anything else gives "SSP".
                    if (objReassignD1.subOIRequest.SubOIData.SpreadIndicator == 0)
                    {
                        val = "Reassign Request : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.ClOrdId)
                                        + " Client :  Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objReassignD1.subOIRequest.SubOIData.SecurityId).Trim()
                                        + " Side : " + ((clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.Side) == "1") ? "B" : "S") + " Qty : " + objReassignD1.subOIRequest.SubOIData.OrderQuantity.ToString()
                                        + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.OrderType)] + " Price : " + objReassignD1.subOIRequest.SubOIData.Price.ToString()
                                        + " Currency : " + clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.Text);
                    }
                    else
                    {
                        val = "Reassign Request : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.ClOrdId)
                                        + " Client : " + clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.AccountID)
                                        + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objReassignD1.subOIRequest.SubOIData.SecurityId).Trim() + "- "
                                        + clsBALCommon.gobjclsorderBlotter.GetContract(objReassignD1.subOIRequest.SubOIData.SecurityID1).Trim()
                                        + " Side : " + ((clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.Side) == "B") ? "BSP" : "SSP") + " Qty : " + objReassignD1.subOIRequest.SubOIData.OrderQuantity.ToString()
                                        + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.OrderType)] + " Price : " + objReassignD1.subOIRequest.SubOIData.Price.ToString()
                                        + " Currency : " + clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objReassignD1.subOIRequest.SubOIData.Text);
                    }
                    // If building the text throws, for example in GetContract or the OrderTypes
                    // lookup, the catch below logs it. The blotter changes made above stay in
                    // place, but the popup and the history refresh are skipped.
                    gobjfrmBlotter.ShowOIPopUp(val);
                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, with High criticality. The socket layer that raised
                // the event never sees them.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, "MDI", "OID1RESSIGNREQ", ex, String.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.R, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        /// <summary>
        /// Runs when an index-value response arrives. Only a SentFlag of "4" has an effect: it
        /// passes IndexVal to the index calculator's LoadIndex. Flags "1", "2", "3", "5" and any
        /// other value are read and then ignored.
        /// </summary>
        private void mobjSocketLayer_TC_INT_INDEX_VAL_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_INDEX_VAL_RESP), new object[] { data });
                return;
            }
            string SentFlag = string.Empty;
            try
            {
                float IndVal;
                UTIL_INDEX_VAL_RESP objIndexValResponse = new UTIL_INDEX_VAL_RESP();
                objIndexValResponse = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<UTIL_INDEX_VAL_RESP>.GetStructure(data);
                objIndexValResponse.Twiddle();

                // The switch compares text, so the flag is turned into a trimmed string first. A
                // flag whose text is "4" matches case "4"; text with inner spaces or any other
                // form matches no case and nothing happens.
                SentFlag = objIndexValResponse.SentFlag.ToString().Trim();
                IndVal = objIndexValResponse.IndexVal;
                switch (SentFlag)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        clsMain.gobjFrmMdi.gobjfrmIndexCalculator.LoadIndex(IndVal);
                        break;
                    case "5":
                        break;
                }
            }

            catch (Exception ex)
            {
                // A bad message, or a failure inside LoadIndex, is logged with Low criticality and
                // otherwise ignored.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, "mobjSocketLayer_TC_INT_INDEX_VAL_RESP", "mobjSocketLayer_TC_INT_INDEX_VAL_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.R, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        /// <summary>
        /// Collects portfolio records that arrive as a series of messages. Each one is appended to
        /// arrPort and counted in lsportcntr. A record whose MsgType is not 'D' closes the batch:
        /// the details are processed and the counter is reset. This method uses the PortfolioResp
        /// delegate for the UI-thread re-entry.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LTP_PORTFOLIO_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PortfolioResp(mobjSocketLayer_TC_INT_LTP_PORTFOLIO_RESP), new object[] { data });
                return;
            }
            MS_LTP_PFOLIO_RESP objMStocks = new MS_LTP_PFOLIO_RESP();
            try
            {
                objMStocks = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<MS_LTP_PFOLIO_RESP>.GetStructure(data);
                objMStocks.Twiddle();
                // The record is appended and counted before MsgType is checked, so the closing
                // record is part of the batch too. For a batch of D, D, then another type, arrPort
                // gains three entries and lsportcntr reaches 3 before it is set back to 0.
                arrPort.Add(objMStocks);
                lsportcntr = lsportcntr + 1;
                if (objMStocks.MsgType != 'D')
                {
                    // gsTCP picks which form is told that the batch is ready: true selects the
                    // index calculator, false selects portfolio order entry. Only the true branch
                    // clears the flag, so later batches go to portfolio order entry unless
                    // something sets gsTCP again. In both branches GetPortFolioDetails runs before
                    // the form is notified.
                    if (clsVariables.gsTCP == true)
                    {
                        GetPortFolioDetails();
                        clsMain.gobjFrmMdi.gobjfrmIndexCalculator.OffPortInternalLTPPFolioRecResponse();
                        lsportcntr = 0;
                        clsVariables.gsTCP = false;
                    }
                    else
                    {

                        GetPortFolioDetails();
                        clsMain.gobjFrmMdi.gobjfrmPortfolioOrderEntry.OffPortInternalLTPPFolioRecResponse();
                        lsportcntr = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // If parsing or processing throws, the log keeps the error. Any records already
                // added to arrPort and counted stay in place.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, "portfolio", "error in portfolio", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.R, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        /// <summary>
        /// Runs when a reject response arrives. With ErrorId 0, the blotter status is read and
        /// passed to UpdateOIRejectResponse. Only when that call returns true does its out value
        /// update the blotter, add icon 2 and refresh the history table.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_RESP_REJECT_Recieved(byte[] data)
        {

            try
            {
                // Because the thread check sits inside the try, an exception thrown by Invoke
                // itself is logged by this method's catch.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_RESP_REJECT_Recieved), new object[] { data });
                    return;
                }
                FIX_OI_RESP_ACK_REJ objOIResponse = new FIX_OI_RESP_ACK_REJ();
                objOIResponse = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_OI_RESP_ACK_REJ>.GetStructure(data);
                objOIResponse.Twiddle();

                // print structures pass data to fuctions 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, this.ToString(), "mobjSocketLayer_TC_INT_OI_RESP_REJECT_Recieved", null, clsBALCommon.gobjclsFunction.StructureToString(objOIResponse), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.O, string.Empty, clsConstantsEnums.EnumRequestType.Request);

                if (objOIResponse.IntRespHeader.ErrorId == 0)
                {
                    string blstatus = gobjfrmBlotter.GetBlotterStatus(objOIResponse.InternalOINumber);
                    BlotterUpdatedDetails blotUpdate;
                    // When UpdateOIRejectResponse returns false, blotUpdate is not used and the
                    // blotter, icon and history stay unchanged, with no message to the user.
                    if (clsBALCommon.gobjclsDbUpdate.UpdateOIRejectResponse(objOIResponse, blstatus, out blotUpdate))
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOIAcceptResponse(blotUpdate);
                        gobjfrmBlotter.AddIcon(2, false);
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                    }
                }
                else
                {
                    // A nonzero ErrorId writes a second log entry with the structure text, then
                    // tells the user through a message box. Nothing is stored.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, this.ToString(), "Error response. mobjSocketLayer_TC_INT_OI_RESP_REJECT_Recieved", null, clsBALCommon.gobjclsFunction.StructureToString(objOIResponse), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.O, string.Empty, clsConstantsEnums.EnumRequestType.Request);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are logged with Low criticality, unlike the High level used by
                // the reassign handler.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, "mobjSocketLayer_TC_INT_OI_RESP_REJECT_Recieved", String.Empty, ex, String.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.R, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        /// <summary>
        /// Runs when a cancel request arrives. The request is stored through InsertOIToDatabase
        /// with the "CancelReq" tag. Only if that call returns true are the blotter row, icon,
        /// popup and history updated.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_CAN_REQ_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_CAN_REQ_Recieved), new object[] { data });
                    return;
                }
                FIX_OI_REQUEST objOIResponse = new FIX_OI_REQUEST();
                objOIResponse = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_OI_REQUEST>.GetStructure(data);
                objOIResponse.Twiddle();

                // print structures pass data to fuctions 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, this.ToString(), "mobjSocketLayer_TC_INT_OI_CAN_REQ_Recieved", null, clsBALCommon.gobjclsFunction.StructureToString(objOIResponse), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.O, string.Empty, clsConstantsEnums.EnumRequestType.Request);

                if (objOIResponse.IntRespHeader.ErrorId == 0)
                {
                    string strIntStatus;

                    // The out value strIntStatus is the status written to the blotter row, which
                    // is found by InternalOINumber on the next line.
                    if (clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(objOIResponse, "CancelReq", out strIntStatus))
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOIModRequest(strIntStatus, objOIResponse.subOIRequest.SubOIData.InternalOINumber);
                        gobjfrmBlotter.AddIcon(0, false);
                        string val = "";
                        // The popup text follows the same single or spread rules as the reassign
                        // handler, with a "Cancellation for" prefix.
                        if (objOIResponse.subOIRequest.SubOIData.SpreadIndicator == 0)
                        {
                            val = "Cancellation for : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.ClOrdId)
                                            + " Client :  Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOIResponse.subOIRequest.SubOIData.SecurityId).Trim()
                                            + " Side : " + ((clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Side) == "1") ? "B" : "S") + " Qty : " + objOIResponse.subOIRequest.SubOIData.OrderQuantity.ToString()
                                            + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.OrderType)] + " Price : " + objOIResponse.subOIRequest.SubOIData.Price.ToString()
                                            + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Text);

                        }
                        else
                        {
                            val = "Cancellation for : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.ClOrdId)
                                            + " Client : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.AccountID)
                                            + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOIResponse.subOIRequest.SubOIData.SecurityId).Trim() + "- "
                                            + clsBALCommon.gobjclsorderBlotter.GetContract(objOIResponse.subOIRequest.SubOIData.SecurityID1).Trim()
                                            + " Side : " + ((clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Side) == "B") ? "BSP" : "SSP") + " Qty : " + objOIResponse.subOIRequest.SubOIData.OrderQuantity.ToString()
                                            + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.OrderType)] + " Price : " + objOIResponse.subOIRequest.SubOIData.Price.ToString()
                                            + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Text);
                        }
                        // The popup and history refresh run only after both the store and the
                        // blotter update succeed. An exception while building the text skips them,
                        // but the stored row and blotter change remain.
                        gobjfrmBlotter.ShowOIPopUp(val);
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                    }
                }
                else
                {
                    // A nonzero ErrorId is logged and shown to the user. InsertOIToDatabase is not
                    // called.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, this.ToString(), "mobjSocketLayer_TC_INT_OI_MOD_REQ_Recieved-Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(objOIResponse), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.O, string.Empty, clsConstantsEnums.EnumRequestType.Request);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, "mobjSocketLayer_TC_INT_OI_CAN_REQ_Recieved", String.Empty, ex, String.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.R, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        /// <summary>
        /// Runs when a modify request arrives. It follows the same steps as the cancel handler but
        /// stores the request with the "AmendReq" tag and starts the popup with "Modification for".
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_MOD_REQ_Recieved(byte[] data)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_MOD_REQ_Recieved), new object[] { data });
                    return;
                }
                FIX_OI_REQUEST objOIResponse = new FIX_OI_REQUEST();
                objOIResponse = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_OI_REQUEST>.GetStructure(data);
                objOIResponse.Twiddle();

                // print structures pass data to fuctions 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, this.ToString(), "mobjSocketLayer_TC_INT_OI_MOD_REQ_Recieved", null, clsBALCommon.gobjclsFunction.StructureToString(objOIResponse), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.O, string.Empty, clsConstantsEnums.EnumRequestType.Request);

                if (objOIResponse.IntRespHeader.ErrorId == 0)
                {
                    string strIntStatus;

                    // Everything after the store depends on InsertOIToDatabase returning true. On
                    // false the request leaves no visible change in the blotter.
                    if (clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(objOIResponse, "AmendReq", out strIntStatus))
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOIModRequest(strIntStatus, objOIResponse.subOIRequest.SubOIData.InternalOINumber);
                        gobjfrmBlotter.AddIcon(0, false);
                        string val = "";
                        // Uses the same side and contract rules as the other handlers: a
                        // SpreadIndicator of 0 shows one contract, and any other value shows both
                        // legs and the account ID.
                        if (objOIResponse.subOIRequest.SubOIData.SpreadIndicator == 0)
                        {
                            val = "Modification for : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.ClOrdId)
                                            + " Client :  Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOIResponse.subOIRequest.SubOIData.SecurityId).Trim()
                                            + " Side : " + ((clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Side) == "1") ? "B" : "S") + " Qty : " + objOIResponse.subOIRequest.SubOIData.OrderQuantity.ToString()
                                            + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.OrderType)] + " Price : " + objOIResponse.subOIRequest.SubOIData.Price.ToString()
                                            + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Text);

                        }
                        else
                        {
                            val = "Modification for : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.ClOrdId)
                                            + " Client : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.AccountID)
                                            + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOIResponse.subOIRequest.SubOIData.SecurityId).Trim() + "- "
                                            + clsBALCommon.gobjclsorderBlotter.GetContract(objOIResponse.subOIRequest.SubOIData.SecurityID1).Trim()
                                            + " Side : " + ((clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Side) == "B") ? "BSP" : "SSP") + " Qty : " + objOIResponse.subOIRequest.SubOIData.OrderQuantity.ToString()
                                            + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.OrderType)] + " Price : " + objOIResponse.subOIRequest.SubOIData.Price.ToString()
                                            + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOIResponse.subOIRequest.SubOIData.Text);
                        }
                        gobjfrmBlotter.ShowOIPopUp(val);
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                    }
                }
                else
                {
                    // On a nonzero ErrorId the decoded structure is logged and a message box tells
                    // the user that the request could not be processed.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, this.ToString(), "mobjSocketLayer_TC_INT_OI_MOD_REQ_Recieved-Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(objOIResponse), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.O, string.Empty, clsConstantsEnums.EnumRequestType.Request);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // A failure at any step is logged with Low criticality. Steps that finished before
                // the failure are not undone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI, "mobjSocketLayer_TC_INT_OI_MOD_REQ_Recieved", String.Empty, ex, String.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.R, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        #endregion
    }
}
