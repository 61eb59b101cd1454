/*
 * Handles order entry and order modify responses coming from the socket layers, and sends and
 * receives the trailing order details request. Each response handler first re-enters itself on the
 * UI thread through Invoke. It then decodes the bytes into the old or current structure layout,
 * chosen by clsVariables.oldORS. It calls unloadForm only when the response header's sequence
 * number equals clsVariables.SeqNoForEq. SendOrderTrailReq stores the sequence number it sends in
 * TrailReqSeqNo, and the trailing details handler accepts only a reply carrying that same number,
 * filling the trigger price and last price boxes from it.
 */
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    #region Using NameSpaces
    using RaldeVia.MiraVex;
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
    using EvtaNo.BNCSUI;
    using RKLib.ExportData;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;
    using static RaldeVia.MiraVex.clsConstantsEnums;
    #endregion
    /// <summary>
    /// Description : Cover Orders class
    /// </summary>
    public partial class frmCoverOrders : Form
    {
        /// <summary>
        /// Decodes a bracket order response from the socket layer. If its header sequence number
        /// matches the one the form is waiting for, it stops the response timer, clears the error
        /// label and calls unloadForm. Any other sequence number leaves the form untouched.
        /// </summary>
        void mobjSocketLayer_TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Control.Invoke reruns this same handler synchronously on the UI thread with
                    // the same byte array. The return keeps the socket thread from also touching
                    // the controls, which WinForms does not allow off the UI thread.
                    Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received), new object[] { data });
                    return;
                }
                // A value of exactly 1 selects the _OLD structure layout, and any other value,
                // including 0, selects the current one. Both branches must be kept in step when
                // the matching logic changes.
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD objBracketOrdResp = new InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD();
                    // The new instance exists only to supply GetType() for the conversion. Its
                    // value is replaced by the boxed result of ConvertByteTOStructure, and if that
                    // result is of another type the cast throws into the catch below.
                    objBracketOrdResp = (InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD)clsBALCommon.ConvertByteTOStructure(data, objBracketOrdResp.GetType());
                    // Twiddle is called on the decoded structure before any field, including the
                    // header SeqNo, is read.
                    objBracketOrdResp.Twiddle();
                    // Responses for other requests arrive on the same event, so only the one whose
                    // SeqNo equals SeqNoForEq counts. For example, with SeqNoForEq 1205, a
                    // response carrying 1204 is ignored and the timer keeps running.
                    if (clsVariables.SeqNoForEq == objBracketOrdResp.IntRespHeader.SeqNo)
                    {
                        // The timer is turned off before unloadForm so it does not keep ticking
                        // after the matching response. Setting Enabled to false and calling Stop
                        // both leave it stopped.
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    // The current layout uses AT_BRACKET_ORDER_RESP; only the structure type
                    // differs from the branch above, while the SeqNo match and cleanup are
                    // identical.
                    InteractiveStructure.AT_BRACKET_ORDER_RESP objBracketOrdResp = new InteractiveStructure.AT_BRACKET_ORDER_RESP();
                    objBracketOrdResp = (InteractiveStructure.AT_BRACKET_ORDER_RESP)clsBALCommon.ConvertByteTOStructure(data, objBracketOrdResp.GetType());
                    objBracketOrdResp.Twiddle();
                    if (clsVariables.SeqNoForEq == objBracketOrdResp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in decoding or in the UI updates is logged at high criticality and
                // swallowed, so the form stays as it was when the exception was raised.
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmCoverOrders", "mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Polling);
            }
        }
        /// <summary>
        /// Same flow as the handler above, subscribed to a different socket event and decoding the
        /// same bracket order layouts.
        /// </summary>
        void mobjSocketLayer_TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received), new object[] { data });
                    return;
                }
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD objBracketOrdResp = new InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD();
                    objBracketOrdResp = (InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD)clsBALCommon.ConvertByteTOStructure(data, objBracketOrdResp.GetType());
                    objBracketOrdResp.Twiddle();
                    if (clsVariables.SeqNoForEq == objBracketOrdResp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    InteractiveStructure.AT_BRACKET_ORDER_RESP objBracketOrdResp = new InteractiveStructure.AT_BRACKET_ORDER_RESP();
                    objBracketOrdResp = (InteractiveStructure.AT_BRACKET_ORDER_RESP)clsBALCommon.ConvertByteTOStructure(data, objBracketOrdResp.GetType());
                    objBracketOrdResp.Twiddle();
                    if (clsVariables.SeqNoForEq == objBracketOrdResp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmCoverOrders", "mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Polling);
            }
        }
        #region MatrixSocket Event Handlers
        /// <summary>
        /// Order entry responses from the matrix socket use the OE_RESPONSE layouts rather than the
        /// bracket order ones, but a match on SeqNoForEq ends the wait in the same way.
        /// </summary>
        void mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateCrosThreading(mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                    return;
                }
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_RESPONSE_OLD objRespStructTemp = new InteractiveStructure.OE_RESPONSE_OLD();
                    // StructureFactory builds the typed structure directly from the bytes, so the
                    // instance created on the previous line is discarded.
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE objRespStructTemp = new InteractiveStructure.OE_RESPONSE();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmCoverOrders", "mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.Polling);
            }
        }
        /// <summary>
        /// Event Handlers to receive the Cover Orders responses
        /// </summary>
        void mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateCrosThreading(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_RESPONSE_OLD objRespStructTemp = new InteractiveStructure.OE_RESPONSE_OLD();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE objRespStructTemp = new InteractiveStructure.OE_RESPONSE();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmCoverOrders", "mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.Polling);
            }
        }
        /// <summary>
        /// Unlike the other handlers, this one marshals through the ORSResp delegate and only calls
        /// tmrResp.Stop(), which still leaves the timer stopped.
        /// </summary>
        void mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved), new object[] { data });
                    return;
                }
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_RESPONSE_OLD objRespStructTemp = new InteractiveStructure.OE_RESPONSE_OLD();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE objRespStructTemp = new InteractiveStructure.OE_RESPONSE();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmOrderEntryDrv", "mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.Polling);
            }
        }
        /// <summary>
        /// Handles the DRV order entry response with the same old or current layout choice and
        /// SeqNoForEq check as the equity handler.
        /// </summary>
        void mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateCrosThreading(mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                    return;
                }
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_RESPONSE_OLD objRespStructTemp = new InteractiveStructure.OE_RESPONSE_OLD();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE objRespStructTemp = new InteractiveStructure.OE_RESPONSE();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmCoverOrders", "mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.Polling);
            }
        }
        /// <summary>
        /// Event Handlers to receive the Cover Orders responses
        /// </summary>
        void mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateCrosThreading(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_RESPONSE_OLD objRespStructTemp = new InteractiveStructure.OE_RESPONSE_OLD();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE objRespStructTemp = new InteractiveStructure.OE_RESPONSE();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmCoverOrders", "mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.Polling);
            }
        }
        /// <summary>
        /// Handles the CDX modify response with the same layout choice and sequence check. A
        /// response for any other request is dropped without a message.
        /// </summary>
        void mobjMatrixSock_TC_INT_CDX_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateCrosThreading(mobjMatrixSock_TC_INT_CDX_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_RESPONSE_OLD objRespStructTemp = new InteractiveStructure.OE_RESPONSE_OLD();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE objRespStructTemp = new InteractiveStructure.OE_RESPONSE();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    if (clsVariables.SeqNoForEq == objRespStructTemp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Enabled = false;
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmCoverOrders", "mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.Polling);
            }
        }
        #endregion
        #region TE related
        /// <summary>
        /// Builds an ORDER_TRAIL_DETAILS_REQUEST for the order chosen on the form and hands its
        /// bytes to the MDI form for sending. The reply arrives in
        /// mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved, which matches it through
        /// TrailReqSeqNo.
        /// </summary>
        private void SendOrderTrailReq(double TrlOrdRefNum, double ordNo)
        {
            string strOrdType;
            // Clearing TrailReqFromPending lets the response handler below act on the reply. That
            // handler skips replies while the pending order form has the flag set, unless the
            // cover open positions form exists.
            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailReqFromPending = false;
            InteractiveStructure.ORDER_TRAIL_DETAILS_REQUEST objOrderTrailDetailReq = new InteractiveStructure.ORDER_TRAIL_DETAILS_REQUEST();
            // This buffer is sized to the structure but is replaced by the array RawSerialize
            // returns.
            Byte[] bytSendReq = new Byte[Marshal.SizeOf(objOrderTrailDetailReq)];

            // The sequence number is kept in TrailReqSeqNo before sending because the response
            // handler compares the reply header against it. A later call overwrites it, so only
            // the latest request's reply is applied.
            TrailReqSeqNo = (int)clsMain.gobjclsFunction.GetOrderSequenceNumber();
            objOrderTrailDetailReq.IntReqHeader.SeqNo = TrailReqSeqNo;
            // MsgLength is the marshalled size of the whole request, narrowed to Int16.
            objOrderTrailDetailReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(objOrderTrailDetailReq);
            objOrderTrailDetailReq.IntReqHeader.InternalTransCode = -4521;
            // PadRight(6) pads a shorter exchange id with spaces to six characters; a longer one
            // is passed on unchanged.
            objOrderTrailDetailReq.IntReqHeader.ExcgId = cboExchId.Text.PadRight(6).ToCharArray();
            objOrderTrailDetailReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsMain.gobjclsLogin.UserId);
            objOrderTrailDetailReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsMain.gobjclsLogin.UserType).PadRight(1).ToCharArray();
            // EQUITY gives segment E; OPTCUR, FUTCUR, FUTIRC and FUTIRT give F; any other
            // instrument text gives D.
            if (cboInstrument.Text == ENUM_FILTER_SEGMENT.EQUITY.ToString())
                objOrderTrailDetailReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
            else if (cboInstrument.Text == ENUM_FILTER_SEGMENT.OPTCUR.ToString() || cboInstrument.Text == ENUM_FILTER_SEGMENT.FUTCUR.ToString() || cboInstrument.Text == ENUM_FILTER_SEGMENT.FUTIRC.ToString() || cboInstrument.Text == ENUM_FILTER_SEGMENT.FUTIRT.ToString())
                objOrderTrailDetailReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
            else
                objOrderTrailDetailReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
            // The displayed order type text is mapped to its code through dictOrderType. When the
            // text is not a key, TryGetValue leaves strOrdType null, and that null is what
            // ConvertToShort receives.
            dictOrderType.TryGetValue(cboOrdType.Text, out strOrdType);
            objOrderTrailDetailReq.TrailOrderType = clsMain.gobjclsFunction.ConvertToShort(strOrdType);
            // When TrlOrdRefNum is 0, the order number is sent with indicator 0; otherwise the
            // trail reference goes out with indicator 1. For example, TrlOrdRefNum 0 with ordNo
            // 5001 sends RefID 5001 and indicator 0, while TrlOrdRefNum 77 sends 77 and indicator
            // 1.
            if (TrlOrdRefNum == 0)
            {
                objOrderTrailDetailReq.TrailOrderRefID = ordNo;
                objOrderTrailDetailReq.OrderNoIndicator = 0;
            }
            else
            {
                objOrderTrailDetailReq.TrailOrderRefID = TrlOrdRefNum;
                objOrderTrailDetailReq.OrderNoIndicator = 1;
            }
            // Twiddle runs after every field is set and before RawSerialize, so the bytes sent
            // reflect its result.
            objOrderTrailDetailReq.Twiddle();
            bytSendReq = clsMain.RawSerialize(objOrderTrailDetailReq);
            // Nothing waits for the reply here; it is handled by the event handler below when it
            // arrives.
            clsMain.gobjFrmMdi.SendDataToOrs(bytSendReq);
        }
        /// <summary>
        /// Event Handler to receive the trailing order details response
        /// </summary>
        void mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved), new object[] { data });
                    return;
                }

                // The reply is processed when the pending order form exists and did not issue the
                // request itself, or whenever the cover open positions form exists. If neither
                // form exists, the reply is ignored.
                if ((clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && !clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailReqFromPending) || clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions != null)
                {
                    InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE objRespStructTemp = new InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE();
                    objRespStructTemp = InterLib.StructureFactory<InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE>.GetStructure(data);
                    objRespStructTemp.Twiddle();
                    // Only the reply to this form's latest trail request is used; replies with any
                    // other sequence number change nothing.
                    if (objRespStructTemp.IntRespHeader.SeqNo == TrailReqSeqNo)
                    {
                        // When NoOfRecords is nonzero, only the first trail record is read, and
                        // its TriggerPrice is shown without formatting.
                        if (objRespStructTemp.NoOfRecords != 0)
                        {
                            txtTrlTgPrice.Text = objRespStructTemp.TrailDetails[0].TriggerPrice.ToString();
                        }
                        // An Ltp of 0 leaves the last price box as it was; otherwise the value is
                        // formatted through Moneyformat with two decimals.
                        if (objRespStructTemp.Ltp != 0)
                        {
                            txtLtp.Text = clsMain.gobjclsFunction.Moneyformat(objRespStructTemp.Ltp.ToString(), 2);
                            // txtLtp_Leave is called directly because setting Text in code does
                            // not raise the Leave event. This way, whatever that handler derives
                            // from the price runs for the new value.
                            txtLtp_Leave(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. The trigger price and last price boxes keep
                // whatever had been written before the exception.
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.Framework, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Polling);
            }
        }
        #endregion
    }
}
