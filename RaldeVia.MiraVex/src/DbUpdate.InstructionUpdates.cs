/*
 * Applies exchange acknowledgements, confirmations and rejections for order instructions (OIs) to
 * the local order blotter store, and reports what changed so the caller can refresh its view.
 * UpdateOIToDatabase reads the latest stored OI row and builds one audit record. It then branches
 * first on the OI's current status (Transit, Assigned, AmendReq/ReassignReq, CancelReq) and then
 * on the transcode in the response, writing through gobjclsorderBlotter and filling a
 * BlotterUpdatedDetails result. The global flags RejectResponse, RejectResponseAccepted and
 * RejectResponseCancelled carry state between successive responses for the same OI, and
 * CheckForRaceCondition settles one such case. The two UpdateOIDFDResponse overloads handle
 * done-for-day: one writes the final status and stop volumes, the other turns a done-for-day
 * response into a BlotterDFD result and an audit entry.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using DateTime = System.DateTime;
using System.Data;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        #region "OI Ack Update"

        /// <summary>
        /// :{Public}:{Class: clsBALDbUpdate}:{UpdateOIToDatabase}
        /// This procedure is used to update the OI
        /// </summary>
        public bool UpdateOIToDatabase(FIX_OI_RESP_ACK_REJ fixOIRespAckRej, string oiStatus, out BlotterUpdatedDetails blotterUpdatedDetails)
        {
            // Starts as false and only becomes true at the end of the path where the stored OI row
            // has data, so every early return reports that nothing was applied.
            bool functionReturnValue = false;
            // The out parameter is assigned before any return, so callers always get a non-null
            // object, even when the method returns false with default fields.
            blotterUpdatedDetails = new BlotterUpdatedDetails();
            double internalOINumber = fixOIRespAckRej.InternalOINumber;
            // The latest blotter row for this OI drives every later decision; when none is found
            // the method returns false and touches nothing.
            var oiRow = clsBALCommon.gobjclsorderBlotter.GetOIRow(internalOINumber);

            if (oiRow == null)
            {
                return false;
            }

            // The same code is kept twice: as the enum for the branch tests below, and as a raw
            // int for UpdateOIResponse and the audit record's Transcode.
            EnumInternalTranscode internalTransCode = (EnumInternalTranscode)fixOIRespAckRej.CTCode;
            int transCode = fixOIRespAckRej.CTCode;
            double nsevol = fixOIRespAckRej.NSEBaseVol;
            double nseAvgPrice = fixOIRespAckRej.NSEBaseATP;
            double bsevol = fixOIRespAckRej.BSEBaseVol;
            double bseAvgPrice = fixOIRespAckRej.BSEBaseATP;
            short serialNumber = fixOIRespAckRej.SerialNumber;
            string securityId = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.SecurityId);
            string OmsId = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.ClOrdId);
            // Stays "0" unless the stored row qualifies at the source-flag check below; each
            // reject branch compares against "0" to choose between deleting the row and marking
            // it.
            string salesTraderId = "0";
            // Passed as the text argument of most UpdateOIResponse calls, so an empty response
            // text is written as empty.
            string rejectedText = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Text);
            double executedPrice = fixOIRespAckRej.Price;

            // A returned table with no rows skips all processing and falls through to the flag
            // reset, so the method returns false.
            if (oiRow.Rows.Count > 0)
            {
                // int.Parse throws a FormatException if the stored dealer id is empty or not
                // numeric; nothing in this method catches it.
                blotterUpdatedDetails.DealerId = int.Parse(oiRow.Rows[0]["OIB_DEALER_ID"].ToString());
                if (string.IsNullOrEmpty(oiRow.Rows[0]["OIB_D2"].ToString()))
                    blotterUpdatedDetails.D2 = 0;
                // short.Parse throws the same way for an empty or non-numeric VWAP type, before
                // any branch runs.
                short vwapType = short.Parse(oiRow.Rows[0]["OIB_VWAP_TYPE"].ToString());
                string handleInst = oiRow.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                // The sales trader id is read only when the source flag is "3" and the logged-in
                // user type is Hum; in every other case it stays "0".
                if (handleInst == "3" & clsVariables.gstrUserType == VariBRAVERELUserType.eBRAVERELUserType_Hum.ToString())
                {
                    salesTraderId = oiRow.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                }

                string endTime = string.Empty;

                string endDate = string.Empty;
                // VWAP type 1 gives a 24-hour timestamp, type 2 a 12-hour one with AM/PM, and
                // types 3 and 4 leave both values empty; any other type also leaves them empty as
                // initialised. These values reach the store only through the new-order
                // confirmation and Assigned paths.
                switch (vwapType)
                {
                    case 1:
                        endTime = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
                        endDate = DateTime.Now.ToString("dd MMM yyyy");
                        break;

                    case 2:
                        endTime = DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        endDate = DateTime.Now.ToString("dd MMM yyyy");
                        break;

                    case 3:
                        endTime = string.Empty;
                        endDate = string.Empty;
                        break;

                    case 4:
                        endTime = string.Empty;
                        endDate = string.Empty;
                        break;
                }

                // These identifiers let the caller find the blotter row the result refers to.
                blotterUpdatedDetails.OIB_ID = internalOINumber;
                blotterUpdatedDetails.SerialNumber = serialNumber;
                blotterUpdatedDetails.CTcode = internalTransCode;
                blotterUpdatedDetails.HandleInstruction = handleInst;
                // One audit record is built from the response and reused by every
                // TriggerForAuditTrial call below; only the status string passed with it differs
                // per branch.
                AuditTrialDetail auditTrievalDetail = new AuditTrialDetail();

                auditTrievalDetail.ClientId = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.AccountID);
                auditTrievalDetail.ClordID = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.ClOrdId);
                auditTrievalDetail.Currency = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Currency);
                auditTrievalDetail.DealerId = fixOIRespAckRej.IntRespHeader.UserIdOrLogPktId.ToString();
                // An empty response text is recorded as "---" rather than as an empty dealing
                // instruction.
                auditTrievalDetail.DealingInstrucion = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Text) == string.Empty ? "---" : clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Text);
                auditTrievalDetail.DSalesTraderId = "0";
                auditTrievalDetail.OINumber = fixOIRespAckRej.InternalOINumber;
                auditTrievalDetail.OrderType = string.Empty;
                auditTrievalDetail.Price = fixOIRespAckRej.Price;
                auditTrievalDetail.Quantity = 0;
                auditTrievalDetail.SalesTraderId = string.Empty;
                auditTrievalDetail.SerialNumber = serialNumber;
                auditTrievalDetail.SeriesId = string.Empty;
                auditTrievalDetail.Status = string.Empty;
                auditTrievalDetail.Transcat = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.TimeInForce);
                // The audit time comes from the response header timestamp, not the local clock,
                // and is formatted on the 12-hour clock with AM/PM.
                auditTrievalDetail.TranscationTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRespAckRej.IntRespHeader.TimeStamp).ToString("dd MMM yyyy hh:mm:ss tt");
                auditTrievalDetail.Transcode = Convert.ToInt32(transCode);
                auditTrievalDetail.TriggerPrice = "0";

                #region "Check for Dealing Ack"

                // Gate by current OI status: for Assigned, AmendReq, ReassignReq and CancelReq, a
                // user whose type is not Hum returns false before any store write or audit entry.
                // Transit and any unlisted status pass through.
                switch (oiStatus)
                {
                    case "Transit":
                        break;

                    case "Assigned":

                        if (clsVariables.gstrUserType != VariBRAVERELUserType.eBRAVERELUserType_Hum.ToString())
                        {
                            return functionReturnValue;
                        }
                        break;

                    case "AmendReq":
                    case "ReassignReq":

                        if (clsVariables.gstrUserType != VariBRAVERELUserType.eBRAVERELUserType_Hum.ToString())
                        {
                            return functionReturnValue;
                        }
                        break;

                    case "CancelReq":
                        if (clsVariables.gstrUserType != VariBRAVERELUserType.eBRAVERELUserType_Hum.ToString())
                        {
                            return functionReturnValue;
                        }
                        break;
                }

                #endregion "Check for Dealing Ack"

                // Within each status block the transcode tests run as separate if statements, and
                // a code that matches none of them writes nothing but still reaches the final
                // field copy and returns true.
                if (oiStatus == "Transit")
                {
                    #region "New Order Confirmation & Ack"

                    // New-order confirmation or local ack while in transit.
                    if (internalTransCode == EnumInternalTranscode.TC_INT_OI_CONF_RESP ||

                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_ACK_RESP)
                    {
                        // Common pattern: when IsMulInstofOIPresent is false the status is set
                        // directly on the result; otherwise only IsStatusUpdatedReq is set, asking
                        // the caller to work out the status itself.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber))
                        {
                            blotterUpdatedDetails.Status = EnumOrderStatus.Dealing.ToString();
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }

                        //Trigger for Audit Trial
                        TriggerForAuditTrial(EnumOrderStatus.Dealing.ToString(), 1, auditTrievalDetail);

                        //Update OI Response
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, blotterUpdatedDetails.Status, transCode, endDate,
                            endTime, string.Empty, nsevol, nseAvgPrice, bsevol, bseAvgPrice, OmsId, securityId, executedPrice);
                    }
                    else if (internalTransCode == EnumInternalTranscode.TC_INT_OI_REJ_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_REJ_RESP)
                    {
                        // New-order reject while in transit: a single instruction tells the caller
                        // to drop the blotter row; otherwise a status refresh is requested.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber))
                        {
                            blotterUpdatedDetails.DeleteRow = true;
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }
                        // This flag is not reset at the end of this method; the modify-reject
                        // branch below reads it and clears it on a later response for the same OI.
                        clsBALCommon.gobjclsVariable.RejectResponseAccepted = true;
                        blotterUpdatedDetails.IsRaiseRejectRequestreq = true;
                        //Trigger for Audit Trial
                        TriggerForAuditTrial("Rejected", 1, auditTrievalDetail);

                        // When a sales trader id was picked up, the row is deleted for either
                        // reject code; otherwise the row is kept and marked Rejected with the
                        // response text.
                        if (salesTraderId != "0" & internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_REJ_RESP)
                        {
                            clsBALCommon.gobjclsorderBlotter.DeleteOIRow(internalOINumber, serialNumber);
                        }
                        else if (salesTraderId != "0" & internalTransCode == EnumInternalTranscode.TC_INT_OI_REJ_RESP)
                        {
                            clsBALCommon.gobjclsorderBlotter.DeleteOIRow(internalOINumber, serialNumber);
                        }
                        else
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Rejected.ToString(), transCode, rejectedText, OmsId, executedPrice);
                        }
                    }

                    #endregion "New Order Confirmation & Ack"

                    #region "Cancel Order Confirmation & Ack"

                    // Cancel confirmation or local cancel ack while in transit: the row is written
                    // as Cancelled with the current 24-hour time as its end time and zero volumes.
                    if (internalTransCode == EnumInternalTranscode.TC_INT_OI_CAN_CONF_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_ACK_RESP)
                    {
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber))
                        {
                            blotterUpdatedDetails.Status = EnumOrderStatus.Cancelled.ToString();
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }

                        //done for update status when cancel confrimation recived but cancel reject resonse alrady recived
                        clsBALCommon.gobjclsVariable.RejectResponseCancelled = true;
                        blotterUpdatedDetails.IsRaiseRejectRequestreq = true;

                        //Trigger for Audit Trial
                        TriggerForAuditTrial("Cancelled", 1, auditTrievalDetail);
                        string endDateandTime = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Cancelled.ToString(), transCode, rejectedText, endDateandTime, 0, 0);
                    }
                    else if (internalTransCode == EnumInternalTranscode.TC_INT_OI_CAN_REJ_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REJ_RESP)
                    {
                        // Cancel reject with a single instruction and no pending RejectResponse:
                        // the last Dealing row's client order id replaces OmsId, so the OMS_ID
                        // reported at the end comes from that row. The (string) cast throws
                        // InvalidCastException if that column is DBNull.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber) & !clsBALCommon.gobjclsVariable.RejectResponse)
                        {
                            //set the status as Dealing for those clord_id OIs which dont have the reject
                            DataTable lastDealingRow;
                            lastDealingRow = null;
                            lastDealingRow = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(internalOINumber);
                            if (lastDealingRow != null && lastDealingRow.Rows.Count > 0)
                            {
                                OmsId = (string)lastDealingRow.Rows[0]["OIB_CLORD_ID"];
                            }
                            blotterUpdatedDetails.SetStatus = true;
                        }
                        else
                        {
                            // Otherwise the caller is told to skip its own status update, and the
                            // PickFromQRequest_Raised event receives the result as filled so far;
                            // OMS_ID and the volume fields are only set after this point. With no
                            // subscribers nothing is raised.
                            blotterUpdatedDetails.SkipStatusUpdate = true;
                            //to update over all dealing
                            PickFromQRequest_Raised?.Invoke(blotterUpdatedDetails);
                        }

                        //Trigger for Audit Trial
                        TriggerForAuditTrial("Rejected", 1, auditTrievalDetail);

                        // The row is deleted only for a local cancel reject with a sales trader
                        // id; every other case writes it back as Cancelled with the reject text.
                        if (salesTraderId != "0" & internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REJ_RESP)
                        {
                            clsBALCommon.gobjclsorderBlotter.DeleteOIRow(internalOINumber, serialNumber);
                        }
                        else
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Cancelled.ToString(), transCode, rejectedText, string.Empty, 0, 0);
                        }

                        // The exact opposite of the delete test above, so this runs whenever the
                        // row was updated rather than deleted.
                        if (!(salesTraderId != "0" & internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REJ_RESP))
                        {
                            // Matches only if the highest-serial row of this OI is still an open
                            // amend, reassign or cancel request. For example, with serial 1
                            // Dealing and serial 2 CancelReq one row comes back and nothing is
                            // inserted; if serial 2 is not one of those statuses no row comes back
                            // and the previous dealing row is re-inserted.
                            string stmt = "Select * from ORDER_INSTRUCTION where OIB_STATUS in ('AmendReq','ReassignReq','CancelReq') and OIB_INT_ORDINSTRUCT_ID= " + internalOINumber.ToString() +
                                          " and OIB_SL_NO =(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + ")";

                            DataRow row = null;
                            DataTable oiTable = null;
                            oiTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(stmt);

                            // A null result, such as a failed query, skips the insert entirely.
                            if (oiTable != null)
                            {
                                if (oiTable.Rows.Count == 0)
                                {
                                    Insert_Previous_DealingRow(internalOINumber);
                                }
                            }
                        }
                    }

                    #endregion "Cancel Order Confirmation & Ack"

                    #region "Modify Order Confirmation & Ack"

                    // Modify confirmation while in transit: the row is first written as Dealing,
                    // then re-read by this serial number to pick up the amended quantity and order
                    // type.
                    if (internalTransCode == EnumInternalTranscode.TC_INT_OI_MOD_CONF_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_ACK_RESP)
                    {
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Dealing.ToString(), transCode, rejectedText);

                        //Trigger for Audit Trial
                        TriggerForAuditTrial(EnumOrderStatus.Dealing.ToString(), 1, auditTrievalDetail);

                        // Selects only a Dealing row for this OI and the response's serial number,
                        // so it finds the row just written by UpdateOIResponse above.
                        string stmt = "SELECT OIB_CLORD_ID,OIB_INT_ORDINSTRUCT_ID,OIB_CLIENT_ID,OIB_SECURITY_ID,OIB_SYMBOL,OIB_SIDE, OIB_QUANTITY, OIB_ORDER_TYPE, OIB_PRICE,OIB_DEALING_INSTRUCTION,OIB_CARRY_FORWARD from ORDER_INSTRUCTION where OIB_STATUS='Dealing' and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber.ToString() + " and OIB_SL_NO = " + fixOIRespAckRej.SerialNumber.ToString();

                        DataTable miModRow = null;

                        miModRow = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(stmt);

                        if (miModRow != null)
                        {
                            if (miModRow.Rows.Count > 0)
                            {
                                rejectedText = Convert.ToString(miModRow.Rows[0]["OIB_DEALING_INSTRUCTION"]);
                                blotterUpdatedDetails.UpdateQuantity = true;
                                blotterUpdatedDetails.Quantity = Convert.ToDouble(miModRow.Rows[0]["OIB_QUANTITY"]);
                                blotterUpdatedDetails.OrderType = Convert.ToString(miModRow.Rows[0]["OIB_ORDER_TYPE"]);
                            }
                            // The status decision is made only when the query returned a table, so
                            // a null result leaves both SetStatus and IsStatusUpdatedReq false.
                            if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber))
                            {
                                blotterUpdatedDetails.SetStatus = true;
                            }
                            else
                            {
                                blotterUpdatedDetails.IsStatusUpdatedReq = true;
                            }
                        }
                    }
                    else if (internalTransCode == EnumInternalTranscode.TC_INT_OI_MOD_REJ_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REJ_RESP || internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_REJ_RESP)
                    {
                        // Modify or reassign reject while in transit, for a single instruction. If
                        // the earlier reject flag is set and CheckForRaceCondition confirms, the
                        // caller drops the row. If only the flag is set, the status becomes
                        // Cancelled. With the flag clear, the status returns to Dealing. The first
                        // two cases clear the flag, so it acts once.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber))
                        {
                            if (clsBALCommon.gobjclsVariable.RejectResponseAccepted && CheckForRaceCondition((double)internalOINumber))
                            {
                                clsBALCommon.gobjclsVariable.RejectResponseAccepted = false;
                                blotterUpdatedDetails.DeleteRow = true;
                            }
                            else if (clsBALCommon.gobjclsVariable.RejectResponseAccepted)
                            {
                                blotterUpdatedDetails.Status = EnumOrderStatus.Cancelled.ToString();
                                clsBALCommon.gobjclsVariable.RejectResponseAccepted = false;
                            }
                            else
                            {//added on 08JUNE2020 for resetting the D2 if amend/cancel fails
                                blotterUpdatedDetails.Status = EnumOrderStatus.Dealing.ToString();
                                blotterUpdatedDetails.D2 = 0;
                            }
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }

                        //Trigger for Audit Trial
                        TriggerForAuditTrial(EnumOrderStatus.Rejected.ToString(), 1, auditTrievalDetail);
                        // Same delete-or-update rule as the other reject branches, keyed on the
                        // local modify-reject code.
                        if (salesTraderId != "0" & internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REJ_RESP)
                        {
                            clsBALCommon.gobjclsorderBlotter.DeleteOIRow(internalOINumber, serialNumber);
                        }
                        else
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Cancelled.ToString(), transCode, rejectedText, string.Empty, 0, 0);
                        }

                        // Runs whenever the row was updated rather than deleted, and re-inserts
                        // the previous dealing row when the latest serial is no longer an open
                        // request, as in the cancel-reject branch.
                        if (!(salesTraderId != "0" & internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REJ_RESP))
                        {
                            string stmt = "Select * from ORDER_INSTRUCTION where OIB_STATUS in ('AmendReq','ReassignReq','CancelReq') and OIB_INT_ORDINSTRUCT_ID= " + internalOINumber.ToString() +
                                          " and OIB_SL_NO =(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + ")";

                            DataRow row = null;
                            DataTable oiTable = null;
                            oiTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(stmt);

                            if (oiTable != null)
                            {
                                if (oiTable.Rows.Count == 0)
                                {
                                    Insert_Previous_DealingRow(internalOINumber);
                                }
                            }
                        }

                        // Re-evaluated after the inserts above and also requires RejectResponse to
                        // be false, so IsStatusUpdatedReq can end up set alongside a Status chosen
                        // earlier in this branch.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber) & !clsBALCommon.gobjclsVariable.RejectResponse)
                        {
                            blotterUpdatedDetails.SetStatus = true;
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }
                    }

                    #endregion "Modify Order Confirmation & Ack"
                }
                else if (oiStatus == "Assigned")
                {
                    #region "Assigned Order Confirmation & Reject"

                    // Confirmation for an Assigned OI: the row becomes Dealing, and when the
                    // response header segment is 'E' the caller is told the security changed and
                    // given the new id.
                    if (internalTransCode == EnumInternalTranscode.TC_INT_OI_CONF_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_ACK_RESP)
                    {
                        //Trigger for Audit Trial
                        TriggerForAuditTrial(EnumOrderStatus.Dealing.ToString(), 1, auditTrievalDetail);

                        if (fixOIRespAckRej.IntRespHeader.Segment == 'E')
                        {
                            blotterUpdatedDetails.IsSecurityChanged = true;
                            blotterUpdatedDetails.SecurityID = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.SecurityId);
                        }

                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Dealing.ToString(), transCode, endDate,
                            endTime, string.Empty, nsevol, nseAvgPrice, bsevol, bseAvgPrice, OmsId, securityId, executedPrice);

                        // This check runs after the row has been written as Dealing, and uses the
                        // overload with a true second argument.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber, true))
                        {
                            blotterUpdatedDetails.Status = EnumOrderStatus.Dealing.ToString();
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }
                    }
                    else if (internalTransCode == EnumInternalTranscode.TC_INT_OI_REJ_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_REJ_RESP)
                    {
                        // Assigned reject without source flag "3": a copy of the row at this
                        // serial is inserted at the next serial with dealer and D2 cleared. For
                        // example, with a maximum serial of 4 the copy gets serial 5, and the
                        // original is marked Rejected further down.
                        if (handleInst != "3")
                        {
                            DataTable assignedRow = clsBALCommon.gobjclsorderBlotter.GetOIRow(internalOINumber, serialNumber);
                            if (assignedRow != null)
                            {
                                // NewRow on the same table gives the copy the same columns, so the
                                // ItemArray assignment lines up column for column.
                                DataRow newRow = assignedRow.NewRow();
                                newRow.ItemArray = assignedRow.Rows[0].ItemArray;
                                int maxSerialNumber = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(internalOINumber);
                                newRow["OIB_SL_NO"] = maxSerialNumber + 1;
                                newRow["OIB_D2"] = 0;
                                newRow["OIB_DEALER_ID"] = 0;
                                blotterUpdatedDetails.DealerId = 0;
                                blotterUpdatedDetails.D2 = 0;
                                InsertOI(ref newRow);
                            }
                        }
                        else
                        {
                            // With source flag "3" the reject is handled by FixOI_REJ_Update
                            // instead, and the dealer becomes the logged-in user; int.Parse throws
                            // if LoginID is not numeric.
                            FixOI_REJ_Update(internalOINumber, serialNumber);
                            blotterUpdatedDetails.DealerId = int.Parse(clsBALCommon.gobjclsVariable.LoginID);
                        }

                        // A literal "Assigned" is reported here, because the re-inserted copy
                        // leaves the OI assigned rather than dealing.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber, true))
                        {
                            blotterUpdatedDetails.Status = "Assigned";
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }

                        // Only the non-"3" path writes the Rejected status onto the original
                        // serial; the "3" path relies on FixOI_REJ_Update.
                        if (handleInst != "3")
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Rejected.ToString(), transCode, endDate,
                                endTime, string.Empty, nsevol, nseAvgPrice, bsevol, bseAvgPrice, OmsId, securityId, executedPrice);
                        }

                        //Trigger for Audit Trial
                        TriggerForAuditTrial("Rejected", 1, auditTrievalDetail);
                    }

                    #endregion "Assigned Order Confirmation & Reject"
                }
                else if (oiStatus == "AmendReq" || oiStatus == "ReassignReq")
                {
                    #region "Amend Request Confirmation & Reject"

                    // Amend or reassign confirmation: the caller is told to refresh the quantity,
                    // and the row is written back as Dealing with the response text and zero
                    // volumes.
                    if (internalTransCode == EnumInternalTranscode.TC_INT_OI_MOD_CONF_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_ACK_RESP)
                    {
                        blotterUpdatedDetails.UpdateQuantity = true;
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber, true))
                        {
                            blotterUpdatedDetails.SetStatus = true;
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Dealing.ToString(), transCode, rejectedText, string.Empty, 0, 0);
                    }
                    else if (internalTransCode == EnumInternalTranscode.TC_INT_OI_MOD_REJ_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REJ_RESP || internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_REJ_RESP)
                    {
                        // Only the local modify-reject code with source flag "3" counts as locally
                        // handled; the exchange modify reject and the local reassign reject never
                        // do.
                        bool isLocalHandledReject = handleInst == "3" & internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REJ_RESP;

                        // A row that is not locally handled goes back to Dealing in the store; a
                        // locally handled reject is passed to FixOI_REJ_Update instead.
                        if (!isLocalHandledReject)
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Dealing.ToString(), transCode, rejectedText, string.Empty, 0, 0);
                        }
                        else
                        {
                            FixOI_REJ_Update(internalOINumber, serialNumber);
                        }

                        //Trigger for Audit Trial
                        TriggerForAuditTrial("Rejected", 1, auditTrievalDetail);

                        // When not locally handled and the OI still exists, the last Dealing row
                        // is cloned at the next serial. For example, with a maximum serial of 6
                        // the clone gets serial 7, so the newest row again shows the OI as
                        // dealing.
                        if (!isLocalHandledReject && clsBALCommon.gobjclsorderBlotter.IsOIPresent(internalOINumber))
                        {
                            DataTable lastDealingRow = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(internalOINumber);
                            if (lastDealingRow != null)
                            {
                                DataRow newRow = lastDealingRow.NewRow();
                                newRow.ItemArray = lastDealingRow.Rows[0].ItemArray;
                                int maxSerialNumber = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(internalOINumber);
                                newRow["OIB_SL_NO"] = maxSerialNumber + 1;
                                InsertOI(ref newRow);
                            }
                        }

                        // The pending-instruction check uses the serial-number overload when not
                        // locally handled and the OI-only overload when locally handled.
                        bool isMulInstPresent;
                        if (!isLocalHandledReject)
                        {
                            isMulInstPresent = clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber, serialNumber);
                        }
                        else
                        {
                            isMulInstPresent = clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber);
                        }

                        if (!isMulInstPresent)
                        {
                            blotterUpdatedDetails.SetStatus = true;
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }
                    }

                    #endregion "Amend Request Confirmation & Reject"
                }
                else if (oiStatus == "CancelReq")
                {
                    #region "Cancel Request Confirmation & Reject"

                    if (internalTransCode == EnumInternalTranscode.TC_INT_OI_CAN_CONF_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_ACK_RESP)
                    {
                        // Status and quantity are set here only when IsMulInstofOIPresent(…, true)
                        // returns false. Otherwise a status refresh is requested.
                        if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber, true))
                        {
                            blotterUpdatedDetails.Status = EnumOrderStatus.Cancelled.ToString();
                            blotterUpdatedDetails.UpdateQuantity = true;
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }

                        // The cancel time is stamped on the 24-hour clock as the row's end time.
                        string endDateandTime = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Dealing.ToString(), transCode, rejectedText, endDateandTime, 0, 0);

                        //Trigger for Audit Trial
                        TriggerForAuditTrial("Cancelled", 1, auditTrievalDetail);
                    }
                    else if (internalTransCode == EnumInternalTranscode.TC_INT_OI_CAN_REJ_RESP ||
                        internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REJ_RESP)
                    {
                        // Same local-handling rule as the amend reject, keyed on the local
                        // cancel-reject code and source flag "3".
                        bool isLocalHandledReject = handleInst == "3" & internalTransCode == EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REJ_RESP;

                        if (!isLocalHandledReject)
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(internalOINumber, serialNumber, EnumOrderStatus.Dealing.ToString(), transCode, rejectedText, string.Empty, 0, 0);
                        }
                        else
                        {
                            FixOI_REJ_Update(internalOINumber, serialNumber);
                        }

                        //Trigger for Audit Trial
                        TriggerForAuditTrial("Rejected", 1, auditTrievalDetail);

                        // The last Dealing row is cloned at the next serial, as in the
                        // amend-reject branch, so the newest row again shows dealing once the
                        // cancel is refused.
                        if (!isLocalHandledReject && clsBALCommon.gobjclsorderBlotter.IsOIPresent(internalOINumber))
                        {
                            DataTable lastDealingRow = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(internalOINumber);
                            if (lastDealingRow != null)
                            {
                                DataRow newRow = lastDealingRow.NewRow();
                                newRow.ItemArray = lastDealingRow.Rows[0].ItemArray;
                                int maxSerialNumber = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(internalOINumber);
                                newRow["OIB_SL_NO"] = maxSerialNumber + 1;
                                InsertOI(ref newRow);
                            }
                        }

                        // Chooses the same overloads as the amend-reject branch, depending on
                        // local handling.
                        bool isMulInstPresent;
                        if (!isLocalHandledReject)
                        {
                            isMulInstPresent = clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber, serialNumber);
                        }
                        else
                        {
                            isMulInstPresent = clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber);
                        }

                        if (!isMulInstPresent)
                        {
                            blotterUpdatedDetails.SetStatus = true;
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }
                    }

                    #endregion "Cancel Request Confirmation & Reject"
                }

                // Copied on every path that reaches here, whichever branch ran; OmsId may already
                // have been replaced by the last Dealing row's client order id.
                blotterUpdatedDetails.OMS_ID = OmsId;
                blotterUpdatedDetails.NSEBaseAvgPrice = nseAvgPrice;
                blotterUpdatedDetails.NSEBaseVolume = nsevol;
                blotterUpdatedDetails.BSEBaseAvgPrice = bseAvgPrice;
                blotterUpdatedDetails.BSEBaseVolume = bsevol;

                functionReturnValue = true;
            }

            // RejectResponse is cleared after every call that gets past the first checks; the
            // returns for a missing row or a non-Hum user leave it as it was.
            clsBALCommon.gobjclsVariable.RejectResponse = false;

            return functionReturnValue;
        }

        /// <summary>
        /// Returns true only when this OI has no Assigned or Dealing rows and the first row
        /// returned by the second query is Rejected. Used by the modify-reject branch to decide
        /// between dropping the row and marking it Cancelled.
        /// </summary>
        private bool CheckForRaceCondition(double internalOINumber)
        {
            bool checkForRaceCondition = false;
            string stmt = "select count(*) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber.ToString() + " and ( OIB_STATUS= 'Assigned' or OIB_STATUS = 'Dealing')  ";
            try
            {
                // Any Assigned or Dealing row means the OI is still live, so the answer is false
                // without a second query.
                if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", stmt)) > 0)
                {
                    checkForRaceCondition = false;
                    return checkForRaceCondition;
                }

                stmt = "select OIB_STATUS from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber.ToString();
                // No ORDER BY is given, so "first row" is whatever order the database returns.
                var dbTable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(stmt);

                if (dbTable != null)
                {
                    if (dbTable.Rows.Count > 0)
                    {
                        // Only the first row's status is examined; any other rows of the OI are
                        // not looked at.
                        if (dbTable.Rows[0]["OIB_STATUS"].ToString() == "Rejected")
                            checkForRaceCondition = true;
                        else
                            checkForRaceCondition = false;
                    }
                    else
                    {
                        checkForRaceCondition = false;
                    }
                }
                else
                {
                    checkForRaceCondition = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as critical and not rethrown, and the method returns the value
                // held at that point, which is false if a query threw.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:CheckForRaceCondition", "", ex, "", EnumCriticality.Critical,
                    EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }

            return checkForRaceCondition;
        }

        private void RaiseRejectRequest(double internalOINumber, int serialNumber)
        {
            // Always marks the request as accepted; the event is raised only if it has
            // subscribers.
            RejectReq rejReq = new RejectReq();

            rejReq.isAccepted = true;
            rejReq.OINumber = internalOINumber;
            rejReq.SerialNumber = serialNumber;
            RejectRequestraised?.Invoke(rejReq);
        }

        /// <summary>
        /// :{Public}:{Class: clsBALDbUpdate}:{UpdateOIDFDResponse}
        /// This procedure is used to update OI response
        /// </summary>
        public void UpdateOIDFDResponse(double oiNum, long nseVol, long bseVol)
        {
            // Any database error is logged as critical and swallowed, so callers get no signal of
            // failure.
            try
            {
                // Sets the done-for-day status and the 12-hour end time on the highest-serial row
                // of this OI only; earlier serials are left unchanged.
                string stmt = "Update order_instruction set OIB_STATUS = 'DoneForDay'";
                stmt += ", OIB_VWAPET = '" + DateTime.Now.ToString("hh:mm:ss tt") + "'";
                // A volume of zero is not written as zero: each column keeps a value already in
                // the row instead. For example, nseVol 0 sets the NSE stop volume from
                // OIB_NSEBASE_VOL, while nseVol 1500 writes 1500.
                stmt += ",OIB_NSE_STOP_VOL = case when " + nseVol.ToString() + "=0 then OIB_NSEBASE_VOL else " + nseVol.ToString() + " end,OIB_BSE_STOP_VOL = case when " + bseVol.ToString() + "=0 then OIB_BSE_STOP_VOL else " + bseVol.ToString() + " end ";
                stmt += " where OIB_INT_ORDINSTRUCT_ID = " + oiNum.ToString();
                stmt += " and OIB_SL_NO = (select max(OIB_SL_NO) from ";
                stmt += " order_instruction where OIB_INT_ORDINSTRUCT_ID = ";
                stmt += oiNum.ToString() + ")";
                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(stmt);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:UpdateOIDFDResponse(double oiNum, long nseVol, long bseVol)",
                    "DbUpdate:UpdateOIDFDResponse(double oiNum, long nseVol, long bseVol)", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// :{Public}:{Class: clsBALDbUpdate}:{UpdateOIDFDResponse}
        /// This procedure is used to update the OI response
        /// </summary>
        public bool UpdateOIDFDResponse(FIX_OI_DONE_FOR_THE_DAY_RESP fixOIDFDResponse, out BlotterDFD blotterDFD)
        {
            // The response status decides the outcome: "Y" (as BoolYN.Y prints) means done-for-day
            // was accepted, and any other value is treated as failed.
            string status = clsBALCommon.gobjclsFunction.getString(fixOIDFDResponse.Status);
            double internalOINumber = fixOIDFDResponse.OINumber;
            blotterDFD = new BlotterDFD();
            AuditTrialDetail auditTrievalDetail = new AuditTrialDetail();

            // The OI id is set first so the caller can locate the row on both the success and
            // failure paths.
            blotterDFD.OIB_ID = internalOINumber;

            if (status == BoolYN.Y.ToString())
            {
                // Success additionally needs no other pending instructions on the OI; otherwise
                // the result fails with a pending-request message, but the audit entry below is
                // still written.
                if (!clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(internalOINumber))
                {
                    blotterDFD.IsSuccessful = true;
                    blotterDFD.Status = EnumOrderStatus.DoneForDay.ToString();
                }
                else
                {
                    blotterDFD.IsSuccessful = false;
                    blotterDFD.ErrorMessage = "Some request  are pending";
                }
                // The audit record here is built from the stored row rather than the response;
                // only the two columns tested against DBNull are replaced by empty strings, and
                // DBNull.ToString already yields an empty string for the rest.
                DataTable dbRow = clsBALCommon.gobjclsorderBlotter.GetOIRow(fixOIDFDResponse.OINumber);
                if (dbRow != null && dbRow.Rows.Count > 0)
                {
                    auditTrievalDetail.ClientId = dbRow.Rows[0]["OIB_CLIENT_ID"].ToString();
                    auditTrievalDetail.ClordID = dbRow.Rows[0]["OIB_CLORD_ID"].ToString();
                    auditTrievalDetail.Currency = dbRow.Rows[0]["OIB_CURRENCY"].ToString();
                    auditTrievalDetail.DealerId = dbRow.Rows[0]["OIB_DEALER_ID"].ToString();
                    auditTrievalDetail.DealingInstrucion = dbRow.Rows[0]["OIB_DEALING_INSTRUCTION"] == System.DBNull.Value ? string.Empty : dbRow.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString();
                    auditTrievalDetail.DSalesTraderId = dbRow.Rows[0]["OIB_DSALESTRADER_ID"].ToString();
                    auditTrievalDetail.OINumber = fixOIDFDResponse.OINumber;
                    auditTrievalDetail.OrderType = dbRow.Rows[0]["oib_order_type"].ToString();
                    // Price, quantity and serial are read through ConvertToDouble and
                    // ConvertToInt, which take the column values as strings.
                    auditTrievalDetail.Price = clsBALCommon.gobjclsFunction.ConvertToDouble(dbRow.Rows[0]["oib_PRICE"].ToString());
                    auditTrievalDetail.Quantity = clsBALCommon.gobjclsFunction.ConvertToInt(dbRow.Rows[0]["OIB_QUANTITY"].ToString());
                    auditTrievalDetail.SalesTraderId = dbRow.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                    auditTrievalDetail.SerialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(dbRow.Rows[0]["OIB_SL_NO"].ToString());
                    auditTrievalDetail.SeriesId = dbRow.Rows[0]["OIB_SERIES_ID"].ToString();
                    auditTrievalDetail.Status = clsBALCommon.gobjclsFunction.getString(fixOIDFDResponse.Status);
                    auditTrievalDetail.Transcat = dbRow.Rows[0]["OIB_TIMEINFORCE"] == System.DBNull.Value ? string.Empty : dbRow.Rows[0]["OIB_TIMEINFORCE"].ToString();
                    auditTrievalDetail.TranscationTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIDFDResponse.IntRespHeader.TimeStamp).ToString("dd MMM yyyy hh:mm:ss tt");
                    // The header message code is used as the transcode, unlike the ack path, which
                    // uses the response's CTCode.
                    auditTrievalDetail.Transcode = Convert.ToInt32(fixOIDFDResponse.IntRespHeader.MsgCode);
                    auditTrievalDetail.TriggerPrice = "0";
                    clsBALCommon.gobjclsDbUpdate.TriggerForAuditTrial(EnumOrderStatus.DoneForDay.ToString(), 1, auditTrievalDetail);
                }
            }
            else
            {
                // A refused done-for-day puts the stored OI back to Dealing and asks the caller to
                // refresh its status.
                blotterDFD.IsSuccessful = false;
                blotterDFD.ErrorMessage = "Done for the day failed";
                clsBALCommon.gobjclsorderBlotter.UpdateOIStatus(internalOINumber, EnumOrderStatus.Dealing.ToString());
                blotterDFD.IsStatusUpateNecessary = true;
            }

            // The return value always equals IsSuccessful on the result, so it is false for both a
            // refusal and a pending-request case.
            return blotterDFD.IsSuccessful;
        }

        #endregion "OI Ack Update"
    }
}
