/*
 * Drives the SIP/SWP book grid of the mutual fund screen. The Previous Trail button builds a
 * servlet URL for the selected order, first fetching a session token when the organisation and
 * check flags call for it. A fixed-width MF cancel request is built from the active row's columns
 * and serialized for sending. Grid focus events enable or disable the Modify and Previous Trail
 * buttons from the row's columns 3 and 26. Socket reply handlers move onto the UI thread, decode
 * an OE_MF_REPLY and refresh the MF book form. OrderSequenceNo is shared: the token request and
 * the cancel builder both overwrite it, and the cancel reply handler acts only on a reply carrying
 * that number.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using EvtaNo;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPbook : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the previous-trail view for the active row: order number from column 1, a query
        /// string with client, channel, order and user, optionally a token, then SIPViewDetailsReq.
        /// Any exception is only logged, so the user sees no message.
        /// </summary>
        private void btnPrevTrail_Click(object sender, System.EventArgs e)
        {
            try
            {
                string LS_ClientNo = string.Empty;
                string lsURL = string.Empty;
                bool lbTokenInURL = false;
                // The order number is read before the blank-row check, so on a blank row it is
                // read but never used.
                string lorderNum = fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 1].Text.Trim();
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprSIPSWPBook, fpSprSIPSWPBookSheet.ActiveRowIndex))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Please select a Row";
                }
                else
                {
                    // DISTRIBUTION rows do nothing, matching the grid handlers that disable
                    // btnPrevTrail for such rows.
                    if (this.fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.ToString() == "DISTRIBUTION")
                    {
                        return;
                    }
                    else
                    {
                        // Session Token Validation for 2-Factor-Authentication
                        if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "NORBENO".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                            || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation))) 
                        {
                            // Resetting tokenRecieved and RandomTokenGen before sending means a
                            // value left from an earlier click cannot satisfy the wait below.
                            SubscribeEventsforToken();
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            // This overwrites the same OrderSequenceNo that the cancel reply
                            // handler compares against, so a token request issued while a cancel
                            // is pending changes which reply that handler will accept.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                            // Operator users take the session's global client id; every other user
                            // type takes this form's ClientID, trimmed.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                LS_ClientNo = clsVariables.gstrClientId;
                            }
                            else
                            {
                                LS_ClientNo = ClientID.Trim();
                            }
                            // The token request bytes go to ORS through the MDI form; the reply is
                            // not read here but only seen through tokenRecieved.
                            byte[] ReqBuffer_Msg = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(LS_ClientNo, OrderSequenceNo);
                            clsMain.gobjFrmMdi.SendDataToOrs(ReqBuffer_Msg);
                            // Pumps Windows messages so the token reply, delivered through the
                            // handlers subscribed above, can set tokenRecieved. The wait ends
                            // when that flag is set, after 20 s or when the form closes.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            // Unsubscribed whether the token arrived or the wait timed out, so a
                            // late reply no longer reaches this click.
                            UnSubscribeEventsforToken();
                            if (!tokenRecieved)
                            {
                                // The form may have been closed while DoEvents ran, so the label
                                // is only touched if it still exists.
                                if (!this.IsDisposed) lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }
                            // Any text in lblErrorMsg at this point, whoever set it, ends the
                            // click without a request; a mouse hover over the grid clears it.
                            if (!string.IsNullOrEmpty(lblErrorMsg.Text))
                            {
                                return;
                            }
                            else
                            {
                                // Marks the URL as carrying RT_TOKEN, so the log line below
                                // records only the servlet prefix instead of the full query.
                                lbTokenInURL = true;
                                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    // Example: order 123 yields a query ending in
                                    // "&ordernumber=123&transactionType=PreviousTrail&userId=<login>&RT_TOKEN=<token>",
                                    // appended directly to gsUnitHoldServlet.
                                    lsURL = clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + lorderNum + "&transactionType=PreviousTrail" +
                                    "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen;
                                }
                                else
                                {
                                    lsURL = clsVariables.gsUnitHoldServlet + "terminalType=TWS&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + lorderNum + "&transactionType=PreviousTrail" +
                                    "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen;
                                }
                                // The Base64 wrapping covers the full lsURL, which already starts
                                // with gsUnitHoldServlet, so the prefix appears both outside and
                                // inside the encoded value.
                                if (clsVariables.gstrOrganisation == "NORBENO")
                                {
                                    // For these firms the whole query string, servlet prefix
                                    // included, is UTF-8 encoded, Base64'd and passed as
                                    // PublicNetReq. For example, "a=b" becomes "YT1i". NORBENO,
                                    // LANNELIA and FENSANOR also add FwdTo=BankDp; AXIS does not.
                                    lsURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsURL));
                                }
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    lsURL = clsVariables.gsUnitHoldServlet + "PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsURL));
                                }
                                else if (("LANNELIA".Equals(clsVariables.gstrOrganisation)) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                                {
                                    lsURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(lsURL));
                                }
                            }
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // Without the token path the same query is built minus userId and
                            // RT_TOKEN, and it is sent unencoded.
                            lsURL = clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + lorderNum + "&transactionType=PreviousTrail";
                        }
                        else
                        {
                            lsURL = clsVariables.gsUnitHoldServlet + "terminalType=TWS&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + lorderNum + "&transactionType=PreviousTrail";
                        }
                        // Only the servlet prefix is logged when a token is in the URL; otherwise
                        // the whole URL is logged.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "URL In SIP View Details:" + (lbTokenInURL ? clsVariables.gsUnitHoldServlet : lsURL), null);
                        SIPViewDetailsReq(lsURL, true, false);
                    }

                    return;
                }
            }
            catch (Exception Ex)
            {
                // Logged under DATACONVERSION with the method name; lblErrorMsg is left as it was.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "btnPrevTrail_Click", Ex);
            }
        }
        #region "Mutual Fund Services"
        /// <summary>
        /// Builds the cancel request from the active grid row, applies Twiddle and returns the raw
        /// serialized bytes for the caller to send. Returns null when the row builder throws, after
        /// logging here.
        /// </summary>
        public byte[] SendMFSIPSWPCancelRequest()
        {
            try
            {
                OE_MF_REQUEST cancelRequest = new OE_MF_REQUEST();

                cancelRequest = cancelMFSIPSWPRequest(fpSprSIPSWPBook, fpSprSIPSWPBookSheet);
                if (cancelRequest.Equals(null))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }
                // The value returned by Twiddle replaces the request, so the serialized bytes are
                // of the twiddled copy, not the one filled from the grid.
                cancelRequest = cancelRequest.Twiddle();
                return clsBALCommon.RawSerialize(cancelRequest);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "SendMFSIPSWPCancelRequest", Ex);
                return null;
            }
        }
        /// <summary>
        /// Fills an OE_MF_REQUEST from the active row. Character fields are right-padded with
        /// blanks to their fixed widths. An exception is logged and thrown on, so that
        /// SendMFSIPSWPCancelRequest returns null and nothing is sent.
        /// </summary>
        public OE_MF_REQUEST cancelMFSIPSWPRequest(FpSpread objSpread, SheetView objSheet)
        {
            // Fields not set below keep their default values in the returned request.
            OE_MF_REQUEST cancelRequest = new OE_MF_REQUEST();
            string lsFolio = string.Empty;
            string accCode = string.Empty;
            string sessionType = string.Empty;
            string lacctype = string.Empty;
            string reasonToCancelAttValue = string.Empty;
            DataTable dtAttValue = new DataTable();
            try
            {
                // User type 'T' takes the client id from the MF book form on the MDI and uses it
                // for both ClientId and Acccode; other users take the global client id and look up
                // the account code.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    cancelRequest.ClientId = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID.PadRight(12).ToCharArray();  //Set this value from Client/User Id Session state
                    cancelRequest.Acccode = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID.PadRight(12).ToCharArray();
                }
                else
                {
                    cancelRequest.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();//Set this value from Client/User Id Session state
                    accCode = clsBALCommon.gobjclsValidation.GetAccCode(clsVariables.gstrClientId.Trim());
                    // An empty account code lookup leaves Acccode at its default rather than a
                    // blank-padded value.
                    if (accCode != string.Empty)
                    {
                        cancelRequest.Acccode = accCode.PadRight(12).ToCharArray();
                    }
                }
                // Amount comes from column 9 through ConvertToDouble.
                cancelRequest.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim());
                cancelRequest.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                cancelRequest.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                // This blank 17-character folio is a placeholder; column 18 overwrites it further
                // down.
                cancelRequest.Folio = lsFolio.PadRight(17).ToCharArray();
                // Exchange id comes from column 23, trimmed and padded to 6 characters.
                cancelRequest.IntReqHeader.ExcgId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.ToString().Trim().PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole request type, independent of field
                // contents; Convert.ToInt16 throws OverflowException if that size exceeds 32767.
                cancelRequest.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(cancelRequest));
                cancelRequest.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // A fresh sequence number is stored in OrderSequenceNo and the header; the cancel
                // reply handler only reacts to a reply echoing this number, so it must be set
                // before the bytes are sent.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                cancelRequest.IntReqHeader.SeqNo = OrderSequenceNo;
                cancelRequest.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                cancelRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Order number comes from column 1, the same column btnPrevTrail_Click reads.
                cancelRequest.OrderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 1].Text.ToString().Trim());
                // Original amount and quantity are sent as zero.
                cancelRequest.OrigAmount = Convert.ToDouble(0);
                cancelRequest.OrigQty = Convert.ToDouble(0);
                cancelRequest.PurchaseType = 'F';
                cancelRequest.PurchRedeem = 'S';
                // Security id comes from column 7, padded to 30 characters.
                cancelRequest.SecurityId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim().PadRight(30).ToCharArray();
                // Settlement type text in column 21 is turned into the request value by
                // decodeSettlementtype.
                cancelRequest.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 21].Text.ToString().Trim());
                cancelRequest.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                // Start date is the column 14 text as shown, padded to 12 characters, with no date
                // parsing.
                cancelRequest.StartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.ToString().Trim().PadRight(12).ToCharArray();
                // Convert.ToInt16 throws FormatException on a blank or non-numeric column 13,
                // which aborts the whole build through the rethrow below.
                cancelRequest.Validperiod = Convert.ToInt16(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString().Trim());
                // Only the first character of column 11 is kept; "MONTHLY" gives 'M', and empty
                // text makes Substring throw.
                cancelRequest.FreqType = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim().Substring(0, 1));
                // Column 4 "SIP" maps to 'I' and "SWP" to 'W'; any other text leaves SIPSWPInd at
                // its default.
                if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 4].Text.ToString().Trim() == "SIP")
                {
                    cancelRequest.SIPSWPInd = Convert.ToChar("I");
                }
                else if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 4].Text.ToString().Trim() == "SWP")
                {
                    cancelRequest.SIPSWPInd = Convert.ToChar("W");
                }
                cancelRequest.SessionType = 'N';
                // The exact, untrimmed column 26 value "OffMarket" selects transaction code -5114
                // and session 'O'; every other value selects -5104 and 'N'.
                if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 26].Text.ToString() == "OffMarket")
                {
                    cancelRequest.IntReqHeader.InternalTransCode = -5114;
                    cancelRequest.SessionType = 'O';
                }
                else
                {
                    cancelRequest.IntReqHeader.InternalTransCode = -5104;
                    cancelRequest.SessionType = 'N';
                }
                // Check For Txn Type - Demat/Physical - For Transfercode and set their corresponding values
                sessionType = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 30].Text.ToString().Trim();//Session
                // "DEMAT" maps to 'D' and "PHYSICAL" to 'P'; any other value leaves TxnType at its
                // default.
                if (sessionType.Equals("DEMAT"))
                {
                    cancelRequest.TxnType = Convert.ToChar("D");
                }
                else if (sessionType.Equals("PHYSICAL"))
                {
                    cancelRequest.TxnType = Convert.ToChar("P");
                }
                // UCC comes from column 31, padded to 12 characters.
                cancelRequest.UCC = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 31].Text.ToString().Trim().PadRight(12).ToCharArray();
                // Folio comes from column 18, padded to 17 characters, replacing the blank set
                // earlier.
                cancelRequest.Folio = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim().PadRight(17).ToCharArray();


                // The cancellation reason is added only when IsOrderCancelClick is 1 and the
                // untrimmed column 4 text is exactly "SIP"; SWP cancels carry no reason.
                if (clsBALCommon.gobjclsVariable.IsOrderCancelClick == 1 && objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 4].Text.ToString() == "SIP")
                {
                    // Reason to cancel as per drop dowm selected
                    reasonToCancelAttValue = cboReasonToCancel.Text;
                    // query to get attribute value
                    string querySearch = "SELECT * FROM ATTRIBUTE_MASTER WHERE AM_ATTRIBUTE_TYPE = 'MF_SIP_CANCELLATION_TYPE' AND AM_ATTRIBUTE_MATRIX_CODE = 'MF' AND AM_ATTRIBUTE_DESC = '"+ reasonToCancelAttValue .Trim().Replace("'", "''")+ "' ";
                    // The reason text is looked up in the attribute master with single quotes
                    // doubled, so a reason such as "client's request" stays one SQL literal.
                    dtAttValue = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQuery(querySearch, " ", clsConstantsEnums.EnumGetConnectionString.MFConnection, clsConstantsEnums.EnumQueryOperationalMode.QueryOperationalMode_Dataset);
                    // If no attribute row matches the selected reason, Rows[0] throws, the build
                    // fails and SendMFSIPSWPCancelRequest returns null.
                    lacctype = dtAttValue.Rows[0]["AM_ATTRIBUTE_NO"].ToString();
                    // The attribute number, not the reason text, is sent in Remarks, padded to 24
                    // characters.
                    cancelRequest.Remarks = lacctype.ToString().Trim().PadRight(24).ToCharArray();

                    // Only for attribute number "13" is the free-text reason copied into Reser1,
                    // padded to 90 characters.
                    if (lacctype == "13")
                    {
                        cancelRequest.Reser1 = txtReasonForCancellation.Text.ToString().Trim().PadRight(90).ToCharArray();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPBook", "OE_MF_REQUEST cancelRequest", Ex);
                // Rethrown with its original stack so that the caller's catch turns the failure
                // into a null result.
                throw;
            }
            return cancelRequest;
        }
        #endregion
        /// <summary>
        /// Clearing the label on hover also clears any message that would stop btnPrevTrail_Click
        /// at its error-text check.
        /// </summary>
        private void fpSprSIPSWPBook_MouseHover(object sender, System.EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        /// <summary>
        /// When the grid gains focus, the active row decides the buttons: BSE with Online in column
        /// 26 disables Modify, and DISTRIBUTION in column 3 disables Previous Trail.
        /// </summary>
        private void fpSprSIPSWPBook_Enter(object sender, System.EventArgs e)
        {
            try
            {
                if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.Trim() == "BSE" && fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 26].Text.Trim() == "Online")
                {
                    btnModify.Enabled = false;
                }
                else
                {
                    btnModify.Enabled = true;
                }
                if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.Trim() == "DISTRIBUTION")
                {
                    btnPrevTrail.Enabled = false;
                }
                else
                {
                    btnPrevTrail.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "fpSprSIPSWPBook_Enter", Ex);
            }
        }
        private void fpSprSIPSWPBook_Leave(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Only Previous Trail is updated here, from the active row; Modify is left as the Enter or
        /// LeaveCell handlers set it.
        /// </summary>
        private void fpSprSIPSWPBook_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.Trim() == "DISTRIBUTION")
            {
                btnPrevTrail.Enabled = false;
            }
            else
            {
                btnPrevTrail.Enabled = true;
            }
        }
        /// <summary>
        /// Handles the offline SIP/SWP instruction cancel reply: only a segment 'M' reply whose
        /// SeqNo equals OrderSequenceNo and whose ErrorId is 0 posts a system message and refreshes
        /// the MF book.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_CANCEL_RSP_Received(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Invoke runs this same method again on the UI thread and waits for it; the
                    // return keeps the socket-thread call from processing the reply a second time.
                    Invoke(new ORSResp3(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_CANCEL_RSP_Received), new object[] { data });
                    return;
                }
                else
                {

                    OE_MF_REPLY lobjReply = new OE_MF_REPLY();

                    lobjReply = (OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, lobjReply.GetType());
                    lobjReply.Twiddle();

                    // Only replies for segment 'M', the segment the cancel request sets, are
                    // handled.
                    if (lobjReply.IntRespHeader.Segment != 'M')
                        return;

                    // Replies for another sequence number, or with a non-zero ErrorId, are dropped
                    // without any message.
                    if (lobjReply.IntRespHeader.SeqNo == OrderSequenceNo && lobjReply.IntRespHeader.ErrorId == 0)
                    {   // | Order Instruction Cancellation Response and Message after successful response
                        // PurchRedeem 'X' is reported as XSIP and 'I' as SIP; every other value,
                        // including unexpected ones, is reported as SWP.
                        if (lobjReply.PurchRedeem.ToString() == "X")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET XSIP ORDER INSTRUCTION CANCELLATION ON  " + clsBALCommon.gobjclsFunction.getString(lobjReply.IntRespHeader.ExcgId) + ". Internal Order No : " + lobjReply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(lobjReply.ClientId).Trim());
                        }
                        else if (lobjReply.PurchRedeem.ToString() == "I")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET SIP ORDER INSTRUCTION CANCELLATION ON  " + clsBALCommon.gobjclsFunction.getString(lobjReply.IntRespHeader.ExcgId) + ". Internal Order No : " + lobjReply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(lobjReply.ClientId).Trim());
                        }
                        else
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET SWP ORDER INSTRUCTION CANCELLATION ON  " + clsBALCommon.gobjclsFunction.getString(lobjReply.IntRespHeader.ExcgId) + ". Internal Order No : " + lobjReply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(lobjReply.ClientId).Trim());
                        }

                        // Refresh Grids
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_CANCEL_RSP_Received", Ex);
            }
        }
#region Modify Order Response
        /// <summary>
        /// Refreshes the MF book when a modify/cancel confirmation arrives with ErrorId 0. No
        /// sequence number or segment check is made, so any such confirmation triggers the refresh.
        /// </summary>
        public void mobjMatrixSock_OnExchangeModCanConfReceived(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp3(mobjMatrixSock_OnExchangeModCanConfReceived), new object[] { data });
                    return;
                }
                else
                {
                    OE_MF_REPLY objOrderConfMessage = new OE_MF_REPLY();
                    // | Order Instruction Modification Response and Message after successful response
                    objOrderConfMessage = (OE_MF_REPLY)(clsBALCommon.ConvertByteTOStructure(data, objOrderConfMessage.GetType()));
                    objOrderConfMessage.Twiddle();
                    if (objOrderConfMessage.IntRespHeader.ErrorId == 0 && clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                    }
                }
                return;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "OnExchangeModCanConfReceived", Ex);
            }
        }
        /// <summary>
        /// On a modify/cancel rejection, refreshes the MF book and closes the SIP/SWP order entry
        /// form if either is open. The reply is decoded but its ErrorId is not checked.
        /// </summary>
        public void mobjMatrixSock_OnExchangeModCanRejectionReceived(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp3(mobjMatrixSock_OnExchangeModCanRejectionReceived), new object[] { data });
                    return;
                }
                else
                {
                    OE_MF_REPLY objOrderRejMessage = new OE_MF_REPLY();
                    objOrderRejMessage = (OE_MF_REPLY)(clsBALCommon.ConvertByteTOStructure(data, objOrderRejMessage.GetType()));
                    objOrderRejMessage.Twiddle();
                    if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                    }
                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "OnExchangeModCanRejectionReceived", Ex);
            }
        }
        #endregion

        /// <summary>
        /// Uses e.NewRow, the row focus is moving to, so the Modify and Previous Trail buttons
        /// follow the destination row by the same rules as the Enter handler.
        /// </summary>
        private void fpSprSIPSWPBook_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {
            try
            {
                if (fpSprSIPSWPBookSheet.Cells[e.NewRow, 3].Text.Trim() == "BSE" && fpSprSIPSWPBookSheet.Cells[e.NewRow, 26].Text.Trim() == "Online")
                {
                    btnModify.Enabled = false;
                }
                else
                {
                    btnModify.Enabled = true;
                }
                if (fpSprSIPSWPBookSheet.Cells[e.NewRow, 3].Text.Trim() == "DISTRIBUTION")
                {
                    btnPrevTrail.Enabled = false;
                }
                else
                {
                    btnPrevTrail.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATACONVERSION, "frmSIPSWPbook", "fpSprSIPSWPBook_LeaveCell", Ex);
            }

        }
    }
}
