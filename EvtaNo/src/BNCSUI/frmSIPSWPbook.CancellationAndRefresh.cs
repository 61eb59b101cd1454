/*
 * Builds binary cancel requests for mutual-fund SIP, SWP and STP rows selected in a FarPoint
 * Spread grid, handles the server's replies to them, and re-requests the book. The two cancel
 * builders read fixed column indexes from the active row into fixed-width char-array fields. They
 * also stamp a fresh sequence number into the form field OrderSequenceNo. The reply handlers
 * switch to the UI thread, deserialize an INT_ERRORRESPONCESEND and act only when its SeqNo equals
 * OrderSequenceNo. RefreshFunc clears the grid and tables and sends a book request, gated by
 * isRefreshPendingPressed; saveState fills the fields that request reads.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPbook : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills an STP_MFD_REQUEST from the grid's active row without serializing it. The columns
        /// read are 1 order number, 4 type text, 7 scheme, 9 amount, 10 quantity, 11 frequency
        /// type, 12 interval, 13 valid period, 14 start date, 15 settlement, 18 folio, 19 and 20
        /// holders, and 27 remark. Any parse failure is logged and rethrown, so the caller gets an
        /// exception rather than a half-filled struct.
        /// </summary>
        public STP_MFD_REQUEST cancelMFD_STPRequest(FarPoint.Win.Spread.FpSpread objSpread, FarPoint.Win.Spread.SheetView objSheet)
        {
            STP_MFD_REQUEST objDataSend = new STP_MFD_REQUEST();
            try
            {
                string gstrMSCD = string.Empty;

                // A 'T' user cancels for the client ID held on the book form the MDI parent keeps;
                // every other user type uses the global client ID. PadRight(12) only pads, so an
                // ID longer than 12 characters yields a longer array.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    objDataSend.ClientId = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID.PadRight(12).ToCharArray();
                }
                else
                {
                    objDataSend.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }
                objDataSend.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                // The header carries a fixed internal transaction code, the login ID as an int,
                // the user type character, the exchange padded to 6 and segment 'M'.
                objDataSend.IntRespHeader.InternalTransCode = -9143;
                objDataSend.IntRespHeader.UserIdOrLogPktId =
                        clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objDataSend.IntRespHeader.UserTypeOrLogInfoType = Convert.ToString(
                                            clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objDataSend.IntRespHeader.ExcgId =
                                            clsVariables.gstrBSE.PadRight(6).ToCharArray();
                objDataSend.IntRespHeader.Segment = Convert.ToString('M').ToCharArray();
                // Marshal.SizeOf measures the struct's marshalled layout, not its contents, so
                // taking it before the fields are filled gives the same length.
                objDataSend.IntRespHeader.MsgLength =
                                        (short)Marshal.SizeOf(objDataSend);

                // Every build takes a new sequence number and stores it both in this form's
                // OrderSequenceNo and in the global gnMFOrdSequenceNo. The reply handlers below
                // accept only a reply carrying this number, so building another request makes
                // replies to the earlier one be ignored.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;

                objDataSend.IntRespHeader.SeqNo = OrderSequenceNo;

                objDataSend.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                // Column indexes are hard-coded, so reordering or inserting grid columns changes
                // which values go into the request.
                objDataSend.Folio = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim().PadRight(17).ToCharArray();
                objDataSend.Remark = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 27].Text.Trim().PadRight(48).ToCharArray();
                objDataSend.OrderNum = Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 1].Text.ToString().Trim());

                double gdblAmt = (Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index,
                                        9].Text.ToString().Trim()));
                double gdblQnty = (Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index,
                                        10].Text.ToString().Trim()));

                String BUY_SELL_TYPE =
                                 objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 4].Text.ToString().Trim();

                // The grid's type text maps to a one-letter indicator: SIP to I, SWP to W, STP to
                // T. Any other text leaves SipSwpInd at its initial value.
                if (BUY_SELL_TYPE.Trim() == "SIP")
                {
                    objDataSend.SipSwpInd = Convert.ToChar("I");
                }
                else if (BUY_SELL_TYPE == "SWP")
                {
                    objDataSend.SipSwpInd = Convert.ToChar("W");
                }
                else if (BUY_SELL_TYPE.Trim() == "STP")
                {
                    objDataSend.SipSwpInd = Convert.ToChar("T");
                }
                // Every type starts with SipType 'A' and Amount from column 9; the branches below
                // then adjust amount, quantity and start date per type.
                objDataSend.SipType = 'A';
                objDataSend.Amount = Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim());
                if (BUY_SELL_TYPE == "SIP")
                {
                    objDataSend.Qty = Convert.ToDouble("0");
                    objDataSend.StartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.Trim().PadRight(20).ToCharArray();
                }
                else if (BUY_SELL_TYPE.Trim() == "SWP")
                {
                    // For SWP and STP, a row with amount 0 and quantity 25.5 sends Qty 25.5 and
                    // Amount 0 from column 9. A row with a nonzero amount has Amount reset to 0
                    // and Qty not assigned here.
                    if (gdblAmt != 0)
                        objDataSend.Amount = Convert.ToDouble("0");
                    else
                        objDataSend.Qty = Convert.ToDouble(gdblQnty);

                    // Only SWP switches SipType to 'Q'; STP keeps the 'A' set above.
                    objDataSend.SipType = 'Q';
                    objDataSend.StartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.Trim().PadRight(20).ToCharArray();
                }
                else if (BUY_SELL_TYPE.Trim() == "STP")
                {

                    if (gdblAmt != 0)
                        objDataSend.Amount = Convert.ToDouble("0");
                    else
                        objDataSend.Qty = Convert.ToDouble(gdblQnty);

                    objDataSend.StartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.Trim().PadRight(20).ToCharArray();

                }

                // SIP always sends interval 1; other types parse column 12 with Convert.ToInt32,
                // which throws on empty text.
                if (BUY_SELL_TYPE.Trim() == "SIP")
                {
                    objDataSend.FreqIntv = 1;
                }
                else
                {
                    objDataSend.FreqIntv = Convert.ToInt32(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 12].Text.ToString());
                }
                // The frequency type is the first character of column 11, or '\0' when the cell is
                // blank.
                if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim() != string.Empty)
                {
                    objDataSend.FrequencyType = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim().Substring(0, 1));
                }
                else
                {
                    objDataSend.FrequencyType = '\0';
                }
                // Every cancel request sent from here carries status 'D'.
                objDataSend.Sipstatus = 'D';
                objDataSend.SchemeId = (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim()).PadRight(30).ToCharArray();
                // gstrMSCD is assigned only as an empty string above, so OldSchemeId is always 30
                // spaces.
                objDataSend.OldSchemeId = gstrMSCD.PadRight(30).ToCharArray();
                // The settlement text from column 15 is turned into the numeric code by
                // decodeSettlementtype.
                objDataSend.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 15].Text.ToString().Trim());
                objDataSend.Validperiod = Convert.ToInt32(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString());
                objDataSend.Holder1 = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 19].Text.ToString().Trim().PadRight(60).ToCharArray();
                objDataSend.Holder2 = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 20].Text.ToString().Trim().PadRight(60).ToCharArray();





            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "cancelMFD_STPRequest", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
                // The bare throw keeps the original stack trace after logging, so callers such as
                // a send method see the failure.
                throw;
            }
            return objDataSend;
        }

        /// <summary>
        /// Handles the server's reply to an STP cancel. It can be called from a non-UI thread, so
        /// it first re-enters itself on the form's thread before touching controls.
        /// </summary>
        public void OnMFD_STPCancellationReceived(byte[] data)
        {
            string strDataToLog = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke runs this same method synchronously on the UI thread. The return
                    // stops the original call from continuing on the background thread.
                    this.Invoke(new ORSResp3(OnMFD_STPCancellationReceived), new object[] { data });
                    return;
                }

                INT_ERRORRESPONCESEND objDataReceive = new INT_ERRORRESPONCESEND();
                // The packet is read as a raw struct from offset 0 and then passed through Twiddle
                // before any field is inspected.
                objDataReceive = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, objDataReceive.GetType());
                objDataReceive.Twiddle();

                // A reply whose SeqNo differs from the last number stamped by a cancel builder is
                // dropped without any message or log.
                if (objDataReceive.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // ErrorId 0 means success. The server's text is shown in a message box and the
                    // book form held by the MDI parent is refreshed, which may be another instance
                    // than this one.
                    if (objDataReceive.IntRespHeader.ErrorId == 0)
                    {

                        MessageBox.Show(objDataReceive.ErrorMessage.ToString().Trim(), "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);


                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        }

                    }

                    else if (objDataReceive.IntRespHeader.ErrorId != 0)
                    {
                        // A nonzero ErrorId puts the server text in the form's error label instead
                        // of a dialog.
                        lblErrorMsg.Text = objDataReceive.ErrorMessage.ToString().Trim();
                        lblErrorMsg.Visible = true;
                    }

                    // Whatever the ErrorId, the server text is also forwarded to the system
                    // message window.
                    String strMsgCode = objDataReceive.IntRespHeader.MsgCode.ToString();
                    String strMessage = objDataReceive.ErrorMessage.ToString().Trim();
                    strDataToLog = strMsgCode + ";" + strMessage; ;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);

                }



            }
            catch (Exception err)
            {
                // Exceptions are logged and not rethrown, so the code that delivered the packet
                // never sees them.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "OnMFDOrderCancellationReceived", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        /// <summary>
        /// Builds a SIP or SWP cancel from this form's own grid, then returns it ready to send. It
        /// returns null for both failures, a null request or any exception, so callers must check
        /// for null before passing the result to the ORS send.
        /// </summary>
        public byte[] SendMFDSIPSWPCancelRequest()
        {
            try
            {
                SIP_MFD_REQUEST objSIPSWPCancelReq = new SIP_MFD_REQUEST();


                objSIPSWPCancelReq =
                        cancelSIPSWPRequest(fpSprSIPSWPBook, fpSprSIPSWPBookSheet);
                // On this path the error label tells the user nothing was selected, and null is
                // returned as in the catch.
                if (objSIPSWPCancelReq.Equals(null))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }

                // Twiddle runs only after every field is set, and its returned value is what
                // RawSerialize turns into bytes.
                objSIPSWPCancelReq = objSIPSWPCancelReq.Twiddle();

                return clsBALCommon.RawSerialize(objSIPSWPCancelReq);
            }
            catch (Exception err)
            {
                // Exceptions rethrown by cancelSIPSWPRequest end here, are logged, and become a
                // null return.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "SendSIPSWPCancelRequest", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);

                return null;
            }
        }

        /// <summary>
        /// Handles an MF order cancel reply with the same steps as OnMFD_STPCancellationReceived:
        /// marshal to the UI thread, deserialize, match SeqNo, then show, refresh or label and
        /// forward the message.
        /// </summary>
        public void OnMFDOrderCancellationReceived(byte[] data)
        {
            string strDataToLog = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp3(OnMFDOrderCancellationReceived), new object[] { data });
                    return;
                }

                INT_ERRORRESPONCESEND objDataReceive = new INT_ERRORRESPONCESEND();
                objDataReceive = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, objDataReceive.GetType());
                objDataReceive.Twiddle();

                // Matching against OrderSequenceNo ties this reply to the most recent request
                // built by either cancel builder on this form.
                if (objDataReceive.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // On success the book form held by the MDI parent is refreshed so the
                    // cancelled row's new state is requested again.
                    if (objDataReceive.IntRespHeader.ErrorId == 0)
                    {

                        MessageBox.Show(objDataReceive.ErrorMessage.ToString().Trim(), "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);


                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        }

                    }

                    else if (objDataReceive.IntRespHeader.ErrorId != 0)
                    {
                        lblErrorMsg.Text = objDataReceive.ErrorMessage.ToString().Trim();
                        lblErrorMsg.Visible = true;
                    }

                    String strMsgCode = objDataReceive.IntRespHeader.MsgCode.ToString();
                    String strMessage = objDataReceive.ErrorMessage.ToString().Trim();
                    strDataToLog = strMsgCode + ";" + strMessage; ;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);

                }

            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "OnMFDOrderCancellationReceived", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        /// <summary>
        /// Fills a SIP_MFD_REQUEST from the active row like cancelMFD_STPRequest, with a few
        /// differences. It uses IntReqHeader and a different transaction code, and puts column 1
        /// into OrdReference. It handles only the SIP and SWP types and leaves OldSchemeId unset.
        /// </summary>
        public SIP_MFD_REQUEST cancelSIPSWPRequest(FarPoint.Win.Spread.FpSpread objSpread, FarPoint.Win.Spread.SheetView objSheet)
        {
            SIP_MFD_REQUEST objDataSend = new SIP_MFD_REQUEST();

            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    objDataSend.ClientId = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID.PadRight(12).ToCharArray();
                }
                else
                {
                    objDataSend.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }
                objDataSend.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                objDataSend.IntReqHeader.InternalTransCode = -9118;
                objDataSend.IntReqHeader.UserIdOrLogPktId =
                        clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objDataSend.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(
                                            clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objDataSend.IntReqHeader.ExcgId =
                                            clsVariables.gstrBSE.PadRight(6).ToCharArray();
                objDataSend.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objDataSend.IntReqHeader.MsgLength =
                                        (short)Marshal.SizeOf(objDataSend);

                // As in the STP builder, this overwrites OrderSequenceNo, so only replies to this
                // newest cancel are accepted by the handlers.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;

                objDataSend.IntReqHeader.SeqNo = OrderSequenceNo;

                objDataSend.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                objDataSend.Folio = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim().PadRight(17).ToCharArray();
                objDataSend.Remark = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 27].Text.Trim().PadRight(48).ToCharArray();
                // Column 1 is parsed as a double; blank text throws and is rethrown after logging.
                objDataSend.OrdReference = Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 1].Text.ToString().Trim());

                double gdblAmt = (Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index,
                                        9].Text.ToString().Trim()));
                double gdblQnty = (Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index,
                                        10].Text.ToString().Trim()));

                String strBuySellInd =
                                objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 4].Text.ToString().Trim();

                // Only SIP and SWP are mapped here. A row of any other type keeps the initial
                // SIPSWPInd and skips both amount and quantity branches.
                if (strBuySellInd.Trim() == "SIP")
                {
                    objDataSend.SIPSWPInd = Convert.ToChar("I");
                }
                else if (strBuySellInd == "SWP")
                {
                    objDataSend.SIPSWPInd = Convert.ToChar("W");
                }
                objDataSend.SIPType = 'A';
                objDataSend.Amount = Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim());
                if (strBuySellInd == "SIP")
                {
                    objDataSend.Qty = Convert.ToDouble("0");
                    objDataSend.StartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.Trim().PadRight(20).ToCharArray();
                }
                else if (strBuySellInd.Trim() == "SWP")
                {
                    // Same amount-or-quantity rule as the STP builder: zero amount sends the
                    // quantity, nonzero amount resets Amount to 0.
                    if (gdblAmt != 0)
                        objDataSend.Amount = Convert.ToDouble("0");
                    else
                        objDataSend.Qty = Convert.ToDouble(gdblQnty);


                    objDataSend.SIPType = 'Q';
                    objDataSend.StartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.Trim().PadRight(20).ToCharArray();
                }

                // SIP uses interval 1; SWP and other types parse column 12.
                if (strBuySellInd.Trim() == "SIP")
                {
                    objDataSend.FreqInertval = 1;
                }
                else
                {
                    objDataSend.FreqInertval = Convert.ToInt32(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 12].Text.ToString());
                }
                // A blank frequency cell gives '\0', otherwise the first character of the trimmed
                // text.
                if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim() != string.Empty)
                {
                    objDataSend.FrequencyType = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim().Substring(0, 1));
                }
                else
                {
                    objDataSend.FrequencyType = '\0';
                }
                objDataSend.Sipstatus = 'D';
                objDataSend.SchemeId = (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim()).PadRight(30).ToCharArray();
                objDataSend.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 15].Text.ToString().Trim());
                objDataSend.Validperiod = Convert.ToInt32(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString());
                objDataSend.Holder1 = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 19].Text.ToString().Trim().PadRight(60).ToCharArray();
                objDataSend.Holder2 = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 20].Text.ToString().Trim().PadRight(60).ToCharArray();





            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "cancelSIPSWPRequest", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
                // The exception is rethrown so SendMFDSIPSWPCancelRequest logs it again and
                // returns null.
                throw;
            }
            return objDataSend;
        }

        /// <summary>
        /// Handles an internal error reply for the current request. It matches SeqNo like the other
        /// handlers, and the system message gets an "ORDER NOT SENT" prefix while the label gets
        /// the bare server text.
        /// </summary>
        public void OnInternalErrorReceived(byte[] data)
        {
            string strDataToLog = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-enters on the UI thread before any control is touched.
                    this.Invoke(new ORSResp3(OnInternalErrorReceived), new object[] { data });
                    return;
                }

                INT_ERRORRESPONCESEND objDataReceive = new INT_ERRORRESPONCESEND();
                objDataReceive = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, objDataReceive.GetType());
                objDataReceive.Twiddle();

                if (objDataReceive.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    String strMsgCode = objDataReceive.IntRespHeader.MsgCode.ToString();
                    String strMessage = "ORDER NOT SENT " + " Reason : " + objDataReceive.ErrorMessage.ToString().Trim();
                    strDataToLog = strMsgCode + ";" + strMessage;
                    // Only the label text is set here; its Visible flag is left as it is.
                    lblErrorMsg.Text = objDataReceive.ErrorMessage.ToString().Trim();
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);

                }

            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "OnInternalErrorReceived", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        /// <summary>
        /// The Refresh button uses the same path as refreshes triggered by successful cancel
        /// replies.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            RefreshFunc();
        }

        /// <summary>
        /// Clears the error label on every call. Only when isRefreshPendingPressed is true does it
        /// clear the grid and both backing tables and send a new book request. SendSIPSWPBookReq
        /// sets that flag to false, so further refreshes do nothing until it becomes true again.
        /// </summary>
        public void RefreshFunc()
        {
            try
            {
                lblErrorMsg.Text = "";
                if (isRefreshPendingPressed)
                {
                    // Rows and both tables are emptied before the request goes out, so the reply
                    // fills them from empty.
                    fpSprSIPSWPBookSheet.Rows.Clear();
                    clsVariables.tblSIPSWPbook.Clear();
                    clsVariables.tblMFESIPSWPbook.Clear();

                    byte[] byteObjectTOSend = null;
                    // _Source, set by saveState, chooses the request: exactly "DISTRIBUTION" sends
                    // the SIP book request, any other value, including empty, sends the MFE one.
                    if (_Source == "DISTRIBUTION")
                    {
                        byteObjectTOSend = SendSIPSWPBookReq();
                    }
                    else
                    {
                        byteObjectTOSend = SendMFESIPSWPBookReq();
                    }
                    // A null from either builder means building failed and was logged; nothing is
                    // sent and the cursor is left unchanged.
                    if (byteObjectTOSend != null)
                    {
                        clsMain.gobjFrmMdi.SendDataToOrs(byteObjectTOSend);

                        // The wait cursor set after sending is not reset anywhere in this method.
                        this.Cursor = Cursors.WaitCursor;
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "RefreshFunc", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }
        /// <summary>
        /// Builds the SIP/SWP book query from the state saved by saveState. It first clears
        /// isRefreshPendingPressed and disables the form's action buttons. Any exception is logged
        /// and gives null.
        /// </summary>
        private byte[] SendSIPSWPBookReq()
        {
            try
            {
                isRefreshPendingPressed = false;
                btnRefresh.Enabled = false;
                btnSIPSWPQuery.Enabled = false;
                btnViewDetails.Enabled = false;
                btnModify.Enabled = false;
                btnCancel.Enabled = false;
                btnPrevTrail.Enabled = false;
                SIP_MFD_REQUEST_BOOK_REQ objSwpReq = new SIP_MFD_REQUEST_BOOK_REQ();

                #region OrsReqHeader

                // This request takes its own sequence number but does not store it in
                // OrderSequenceNo, so it does not change which cancel reply the handlers accept.
                objSwpReq.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                objSwpReq.IntReqHeader.InternalTransCode = (int)clsVariables.eORSRequestType.ORS_MUTUAL_FUND_SIP_BOOK_REQUEST; //-9120;
                objSwpReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objSwpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objSwpReq.IntReqHeader.ExcgId = clsVariables.gstrBSE.PadRight(6).ToCharArray();
                objSwpReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objSwpReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(SIP_MFD_REQUEST_BOOK_REQ));

                #endregion
                // AccType comes from the saved settlement text: empty gives 0, "ALL" gives -1, and
                // anything else is decoded to its numeric code by decodeSettlementtype.
                if (Settlement != string.Empty)
                {
                    if (Settlement.Trim() == "ALL")
                    {
                        objSwpReq.AccType = -1;
                    }

                    else
                    {
                        objSwpReq.AccType = clsBALCommon.gobjclsFunction.decodeSettlementtype(Settlement);
                    }
                }
                else
                {
                    objSwpReq.AccType = 0;
                }
                // A 'T' user queries for this form's ClientID and an OPERATOR_SPEEDEX_USER for the
                // global client ID. Any other user type leaves EntityId at its initial value.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    objSwpReq.EntityId = ClientID.PadRight(12).ToCharArray();
                }
                else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    objSwpReq.EntityId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }
                objSwpReq.FromDate = Date_From.Trim().PadRight(20).ToCharArray();
                objSwpReq.ToDate = Date_To.Trim().PadRight(20).ToCharArray();
                // Convert.ToChar on a string needs exactly one character, so an empty or longer
                // Status or Type throws, is logged, and makes this method return null.
                objSwpReq.Status = Convert.ToChar(Status);
                objSwpReq.SipSwpInd = Convert.ToChar(Type);
                objSwpReq.AmcId = AMC_ID.ToString().PadRight(30).ToCharArray();
                // Reserved1 carries the exchange chosen on the query form, padded to 12.
                objSwpReq.Reserved1 = (PropExchange).PadRight(12).ToCharArray();

                // Twiddle is applied to the fully built struct, and its result is what gets
                // serialized.
                objSwpReq = objSwpReq.Twiddle();

                return clsBALCommon.RawSerialize(objSwpReq);
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.GetType().Name, "SendSIPSWPBookReq", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);

                return null;
            }
        }
        // added below fn for saving user preferences 
        public void saveState(frmSIPSWPQuery objSIPSWPQuery)
        {
            // Copies the query form's current choices into this form's fields, which
            // SendSIPSWPBookReq and RefreshFunc read later. SelectedValue.ToString throws when a
            // combo has no selection. The catch only logs, so fields assigned before the failing
            // line keep their new values and later ones keep their old values.
            try
            {
                Type = objSIPSWPQuery.cboType.SelectedValue.ToString();
                Status = objSIPSWPQuery.cboStatus.SelectedValue.ToString();
                AMC_ID = objSIPSWPQuery.cboAmcName.SelectedValue.ToString();
                AMC_NAME = objSIPSWPQuery.cboAmcName.Text;
                Date_From = objSIPSWPQuery.dtPickerFromDate.Text.Trim();
                Date_To = objSIPSWPQuery.dtPickerToDate.Text.Trim();
                PropExchange = objSIPSWPQuery.cboExch.Text.Trim();
                // Only 'T' users take the client ID typed on the query form; other users keep the
                // ClientID already on this form.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    ClientID = objSIPSWPQuery.txtClientID.Text.Trim();
                }
                else
                {
                    ClientID = ClientID;
                }
                Settlement = objSIPSWPQuery.cboSetType.Text.Trim();
                // _Source decides in RefreshFunc whether the distribution or the MFE book is
                // requested.
                _Source = objSIPSWPQuery.cboSource.Text.Trim();
                // EXCHANGE_REF and PropExchange both come from the exchange combo; EXCHANGE_REF
                // keeps the text untrimmed.
                EXCHANGE_REF = objSIPSWPQuery.cboExch.Text;

            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.GetType().Name, "saveState", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);


            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The loaded flag is cleared before Close, so code that checks it treats the book
                // as closed even if closing then fails and is only logged.
                clsVariables.isSIPSWPbookLoaded = false;
                this.Close();
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSIPSWPbook", "btnClose_Click", err, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BNCSERROR, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

    }

}
