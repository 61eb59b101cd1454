/*
 * Loads the client-dependent lists on the SIP/SWP/XIP order entry form: folios, UCCs and mandate
 * IDs. When the client ID field is left, or the physical holding option is chosen, the form clears
 * the matching combo box and sends a fixed-layout binary query through
 * clsMain.gobjFrmMdi.SendDataToOrs. Each request fills a header (transaction code, exchange,
 * segment 'M', message length, sequence number, login ID, user type), runs Twiddle and then
 * RawSerialize. Replies come back as byte arrays to the handler methods. Each handler moves itself
 * onto the UI thread when needed, rebuilds and twiddles the structure, checks the error ID, and
 * then fills a combo box, the error label or a message box. Folio results also go into the shared
 * clsVariables.tblFolioDetails table, and clsVariables.isFolioRespReceived is set to show the
 * folio query is done.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static System.String;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        /// <summary>
        /// Runs when focus leaves the client ID box. It decides which server queries to send for
        /// the client just typed, based on the SIP/SWP type, the holding radio buttons,
        /// clsVariables.gnOrderType and the login user type.
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            try
            {
                // Mandate IDs are only queried for "XIP", and only after ClientValidation accepts
                // the trimmed ID; otherwise the error label reports an invalid client.
                if (cboSIPSWP.Text == "XIP")
                {
                    if (clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                    {
                        // The mandate response handler only appends matching IDs, so the list is
                        // emptied first to avoid mixing mandates from the previous client.
                        cboMandateID.Items.Clear();
                        SendMandateQryReq();
                    }
                    else
                    {
                        lblErrMsg.Text = "Invalid Client ID";
                    }
                }

                // With demat selected, the demat CheckedChanged handler is called directly so its
                // setup runs again for the new client.
                if ((rdoDemat.Checked == true) && (!(rdoPhysical.Checked)))
                    rdoDemat_CheckedChanged(sender, e);
                // Order type 2 skips UCC and folio loading entirely. For user type 'O' the UCC
                // comes from a server request (SendClientUCCReq); for 'T' it comes from
                // PopulateUCC instead.
                if (clsVariables.gnOrderType != 2 && clsBALCommon.gobjclsLogin.UserType == 'O' && rdoPhysical.Checked)
                {
                    cboUCC.Items.Clear();
                    SendClientUCCReq();
                    cboFolio.Items.Clear();
                    // The folio query is sent only while clsVariables.isUnitHoldingLoaded is
                    // false; when it is true the folio combo is left empty here.
                    if (!clsVariables.isUnitHoldingLoaded)
                        SendFolioRequest();
                }
                // For user type 'T' the UCC list is refreshed whatever holding option is chosen,
                // but folios are only requested for physical holding.
                if (clsVariables.gnOrderType != 2 && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    cboUCC.Items.Clear();
                    PopulateUCC(txtClientId.Text.Trim());
                    if (rdoPhysical.Checked)
                    {
                        cboFolio.Items.Clear();
                        if (!clsVariables.isUnitHoldingLoaded)
                            SendFolioRequest();
                    }

                }


            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so leaving the field never fails
                // visibly; a partly sent set of queries is possible.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "txtClientId_Leave(object sender, EventArgs e)", ex, string.Empty, EnumCriticality.INFO, EnumRespOutputColor.Blue, string.Empty, EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }
        }

        /// <summary>
        /// Fetch Only Folio Details for Request in Order Entry
        /// </summary>
        public void SendFolioRequest()
        {
            // Builds an MFD_FOLIO_QUERY_REQ for the current client and scheme and sends it. The
            // reply is handled by OnMFDFolioRespReceived.
            try
            {
                byte[] SendByte = null;
                var FolioDetailsReq = default(InteractiveStructure.MFD_FOLIO_QUERY_REQ);
                string ClientId = string.Empty;
                ClientId = txtClientId.Text.Trim();
                string SchemeID = string.Empty;
                SchemeID = txtSchID.Text.Trim();
                // Unlike the mandate and UCC requests, this header always uses exchange "BSE"
                // (padded to 6 characters) and sequence number 1, not cboExch and
                // GetOrderSequenceNo.
                FolioDetailsReq.IntReqHeader.InternalTransCode = (int)clsVariables.TC_INT_TRANSACTION_CODES.TC_INT_MF_FOLIO_QUERY_REQ;
                FolioDetailsReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole request structure, header
                // included, cast to short.
                FolioDetailsReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.MFD_FOLIO_QUERY_REQ));
                FolioDetailsReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                FolioDetailsReq.IntReqHeader.SeqNo = 1;
                FolioDetailsReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                FolioDetailsReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Client ID and scheme ID are padded with spaces to the 12 and 30 character widths
                // of their fixed char fields; PadRight never shortens a longer value.
                FolioDetailsReq.ClientId = ClientId.PadRight(12).ToCharArray();
                FolioDetailsReq.SchemeId = SchemeID.PadRight(30).ToCharArray();
                // The settlement type shown in cboSettType is converted to its wire value by
                // decodeSettlementtype. fillSettlementtype turns it back into text in the response
                // handler.
                FolioDetailsReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "Folio Request In Order Entry for Client : " + ClientId + "  and Scheme Id is : " + SchemeID, null, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
                // Twiddle returns a changed copy, so the result is assigned back before
                // serializing; serializing the untwiddled struct would send the fields as they are
                // held in memory.
                FolioDetailsReq = FolioDetailsReq.Twiddle();
                SendByte = clsBALCommon.RawSerialize(FolioDetailsReq);
                // The shared folio table and the combo are emptied before sending, so stale folios
                // from an earlier client cannot be picked while the reply is pending.
                clsVariables.tblFolioDetails.Rows.Clear();
                cboFolio.Items.Clear();
                clsMain.gobjFrmMdi.SendDataToOrs(SendByte);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "SendFolioRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }
        }

        /// <summary>
        /// Recieving Response for Folio Request
        /// </summary>
        /// <param name="data"></param>
        public void OnMFDFolioRespReceived(byte[] data)
        {
            // Handles the folio query reply. It ignores any packet whose header code is not
            // TC_INT_MF_FOLIO_RESP, then either offers "NEW" or loads the returned folio.
            try
            {
                // BeginInvoke posts the call to the UI thread without waiting. The mandate and UCC
                // handlers use the blocking Invoke instead.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new frmMFDOrderEntryResponse(this.OnMFDFolioRespReceived), new object[] { data });
                    return;
                }
                var objTemp = new InteractiveStructure.INT_RESP_HEADER();
                var objOrdConf = new InteractiveStructure.MFD_FOLIO_QUERY_RESP();
                // Only the response header is decoded first, to read MsgCode; the full
                // MFD_FOLIO_QUERY_RESP is decoded from the same bytes only after the code matches.
                objTemp = (InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, objTemp.GetType());
                objTemp = objTemp.Twiddle();
                if (objTemp.MsgCode != (int)clsVariables.TC_INT_TRANSACTION_CODES.TC_INT_MF_FOLIO_RESP)
                    return;
                objOrdConf = (InteractiveStructure.MFD_FOLIO_QUERY_RESP)clsVariables.RawDeserialize(data, 0, objOrdConf.GetType());
                objOrdConf = objOrdConf.Twiddle();
                // Any nonzero ErrorId or zero TotRecords is treated as "no folio". The combo gets
                // the single entry "NEW", which is selected, and the received flag is set before
                // returning.
                if (objOrdConf.IntRespHeader.ErrorId != 0 || objOrdConf.TotRecords == 0)
                {
                    cboFolio.Items.Clear();
                    // These lines act on the form instance held by the MDI form
                    // (gobfrmMFESIPSWPOrderEntry), not on this, so they update whichever form that
                    // reference points to.
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.lblErrMsg.Visible = true;
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.lblErrMsg.Text = "No Existing Folio Present";
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cboFolio.Items.Add("NEW");
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cboFolio.SelectedIndex = 0;
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Cursor = Cursors.Default;
                    clsVariables.isFolioRespReceived = true;
                    return;
                }
                // One row is built from SubRespRecords per reply, and the table is cleared first.
                // For example, TotRecords 3 still leaves one row holding this packet's FolioId,
                // Holder2, Holder3, settlement text and AdditionalPurcFlag.
                if (objOrdConf.IntRespHeader.ErrorId == 0 && objOrdConf.TotRecords != 0)
                {
                    lblErrMsg.Text = "";
                    clsVariables.tblFolioDetails.Rows.Clear();
                    clsVariables.tblFolioDetails.Rows.Add(new object[] { new string(objOrdConf.SubRespRecords.FolioId).Trim(),new string(objOrdConf.SubRespRecords.Holder2).Trim(),new string(objOrdConf.SubRespRecords.Holder3).Trim(), clsBALCommon.gobjclsFunction.fillSettlementtype(objOrdConf.SubRespRecords.Settlementtype), objOrdConf.SubRespRecords.AdditionalPurcFlag });
                }
                // The combo is filled and isFolioRespReceived is set only when MsgType is the
                // response type. For any other MsgType the table row is stored, but the combo and
                // flag are left unchanged.
                if (objOrdConf.MsgType == (int)clsVariables.IA_NETWORKMSGTYPE.IA_NETWORKMSGTYPE_RESPONSE)
                {
                    // A copy of the shared table is iterated, so changes made elsewhere to
                    // tblFolioDetails during the loop do not affect it.
                    DataTable dtblTemp = clsVariables.tblFolioDetails.Copy();
                    if (dtblTemp != null && dtblTemp.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtblTemp.Rows)
                        {
                            cboFolio.Items.Add(dr["FolioId"]);
                            cboFolio.SelectedIndex = 0;
                        }
                    }
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Cursor = Cursors.Default;
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cboFolio.Text = clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cboFolio.Items[0].ToString();
                    clsVariables.isFolioRespReceived = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "OnMFDFolioRespReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }

        }

        /// <summary>
        /// Send Request for Mandate ID To Populate ComboBox
        /// </summary>
        public byte[] SendMandateQryReq()
        {
            // Builds and sends a MANDATE_QRY_REQ for the client, and returns the serialized bytes.
            // It returns null if an exception occurs before serialization; the exception is
            // logged.
            byte[] SendByte = null;
            var objOrdEntryReq = new InteractiveStructure.MANDATE_QRY_REQ();
            try
            {
                // A new order sequence number is taken for each query and also stored in the
                // form's OrderSequenceNo field, which the other requests overwrite in turn.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                objOrdEntryReq.IntReqHeader.SeqNo = OrderSequenceNo;
                objOrdEntryReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objOrdEntryReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The exchange comes from cboExch, trimmed and padded to 6 characters; an empty
                // selection sends six spaces.
                objOrdEntryReq.IntReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                objOrdEntryReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // Marshal.SizeOf is given the boxed instance here; for a struct this gives the
                // same size as passing its type.
                objOrdEntryReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objOrdEntryReq);
                objOrdEntryReq.IntReqHeader.InternalTransCode = (int)clsVariables.TC_INT_TRANSACTION_CODES.TC_INT_MANDATE_QUERY_REQ;
                objOrdEntryReq.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                objOrdEntryReq.Twiddle();
                SendByte = clsBALCommon.RawSerialize(objOrdEntryReq);
                clsMain.gobjFrmMdi.SendDataToOrs(SendByte);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "SendMandateQryReq()", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }
            return SendByte;
        }

        /// <summary>
        /// Send Request for Utilized Amount
        /// </summary>
        public byte[] SendUtilAmtMandateReq()
        {
            // Asks the server for the utilised amount of the mandate in cboMandateID for this
            // client and settlement type. The bytes are sent and returned, or null after a logged
            // exception.
            byte[] SendByte = null;
            var objOrdEntryReq = new InteractiveStructure.UTIL_AMT_MANDATE_QRY_REQ();
            try
            {
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                objOrdEntryReq.IntReqHeader.SeqNo = OrderSequenceNo;
                objOrdEntryReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objOrdEntryReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objOrdEntryReq.IntReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                objOrdEntryReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objOrdEntryReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objOrdEntryReq);
                objOrdEntryReq.IntReqHeader.InternalTransCode = (int)clsVariables.TC_INT_TRANSACTION_CODES.TC_INT_UTIL_AMT_MANDATE_QRY_REQ;
                // The mandate ID is trimmed and then padded back to 30 characters, the same width
                // that the mandate response handler uses for its combo items.
                objOrdEntryReq.MandateID = cboMandateID.Text.Trim().PadRight(30).ToCharArray();
                objOrdEntryReq.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                objOrdEntryReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                objOrdEntryReq.Twiddle();
                SendByte = clsBALCommon.RawSerialize(objOrdEntryReq);
                clsMain.gobjFrmMdi.SendDataToOrs(SendByte);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "SendMandateQryReq()", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }
            return SendByte;
        }

        /// <summary>
        /// Handler for Mandate ID Query Response
        /// </summary>
        /// <param name="data"></param>
        public void mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received(byte[] data)
        {
            // Handles the mandate query reply. It adds to cboMandateID only the entries whose
            // status is "2" and whose MandateType is "A", and writes the result to the error
            // label.
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has run this handler
                    // with the same data.
                    this.Invoke(new SIPSWPOrderEntryResponse1(mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received), new object[] { data });
                    return;
                }
                var objMatrixHeaderResp = new InteractiveStructure.MANDATE_QRY_RESP();
                objMatrixHeaderResp = (InteractiveStructure.MANDATE_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, objMatrixHeaderResp.GetType());
                objMatrixHeaderResp.Twiddle();
                if (objMatrixHeaderResp.IntRespHeader.ErrorId == (int)IA_GENERALERRORCODE.IA_ER_NOERROR)
                {
                    if (objMatrixHeaderResp.NoOfRec != 0)
                    {
                        // The loop reads the first NoOfRec entries of SubResp. For example,
                        // NoOfRec 3 reads indexes 0, 1 and 2, so NoOfRec must not exceed the
                        // length of the SubResp array.
                        for (int i = 0; i <= objMatrixHeaderResp.NoOfRec - 1; i++)
                        {
                            // status and MandateType are compared as whole strings, so each char
                            // array must hold exactly "2" and "A", with no padding, for an entry
                            // to be kept.
                            if(new string(objMatrixHeaderResp.SubResp[i].status) == "2" && new string(objMatrixHeaderResp.SubResp[i].MandateType)== "A")
                            {
                                cboMandateID.Items.Add(clsBALCommon.gobjclsFunction.getString(objMatrixHeaderResp.SubResp[i].SipMandateID).PadRight(30));
                            }
                        }
                        // If records came back but none passed the filter, the combo stays empty
                        // and no message is written to the error label.
                        if (cboMandateID.Items.Count > 0)
                            cboMandateID.SelectedIndex = 0;
                    }
                    else
                    {
                        lblErrMsg.Text = "No Mandate details found for the selected client.";
                    }
                }
                else
                {
                    lblErrMsg.Text = "Problem in fetching Mandate ID";
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPOrderEntry", "mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }
        }

        /// <summary>
        /// Handler for Utilized Amount Request
        /// </summary>
        /// <param name="data"></param>
        public void mobjMatrixSock_TC_INT_UTIL_AMT_MANDATE_Received(byte[] data)
        {
            // Handles the utilised amount reply. It shows the amount in a message box only when
            // the returned mandate ID equals the trimmed text of cboMandateID.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SIPSWPOrderEntryResponse1(mobjMatrixSock_TC_INT_UTIL_AMT_MANDATE_Received), new object[] { data });
                    return;
                }
                var objMatrixHeaderResp = new InteractiveStructure.UTIL_AMT_MANDATE_QRY_RESP();
                objMatrixHeaderResp = (InteractiveStructure.UTIL_AMT_MANDATE_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, objMatrixHeaderResp.GetType());
                objMatrixHeaderResp.Twiddle();
                if (objMatrixHeaderResp.IntRespHeader.ErrorId == (int)IA_GENERALERRORCODE.IA_ER_NOERROR)
                {
                    // The text returned by getString must exactly match the trimmed combo text. If
                    // the user changed the selection while the query was pending, the mismatch
                    // message is shown.
                    if(clsBALCommon.gobjclsFunction.getString(objMatrixHeaderResp.MandateID) == cboMandateID.Text.Trim().ToString() )
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("The utilised amount for the selected Mandate ID is " + objMatrixHeaderResp.UtilisedAmount.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Mandate ID's do not match. Please select a different Mandate ID.  ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    
                }
                else
                {
                    // A nonzero ErrorId shows a message box instead of writing to the error label,
                    // unlike the mandate list handler.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Problem in fetching Mandate ID Utilised Amount, Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPOrderEntry", "mobjMatrixSock_TC_INT_UTIL_AMT_MANDATE_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }
        }

        /// <summary>
        /// Send Request for Exchange to Fetch UCC
        /// </summary>
        public void SendClientUCCReq()
        {
            // Requests the exchange UCC details for the client, with ReqType chosen from the
            // SIP/SWP/XIP selection. The reply is handled by
            // mobjMatrixSock_TC_INT_UCC_RESP_Received.
            try
            {
                byte[] SendByte = null;
                var objOrdEntryReq = new InteractiveStructure.MF_UCC_DETAILS_REQ();
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                objOrdEntryReq.IntReqHeader.SeqNo = OrderSequenceNo;
                objOrdEntryReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objOrdEntryReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objOrdEntryReq.IntReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                objOrdEntryReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objOrdEntryReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objOrdEntryReq);
                objOrdEntryReq.IntReqHeader.InternalTransCode = (int)clsVariables.TC_INT_TRANSACTION_CODES.TC_INT_MF_UCC_DETAILS_REQ;
                // Unlike the other requests, the client ID is padded without being trimmed first,
                // so leading or trailing spaces are sent as typed.
                objOrdEntryReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                // "SIP" and "XIP" both send ReqType 'P', and "SWP" sends 'R'. Any other text
                // leaves ReqType at the default char value of the new structure.
                if (cboSIPSWP.Text == "SIP" || cboSIPSWP.Text == "XIP")
                {
                    objOrdEntryReq.ReqType = Convert.ToChar('P');
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    objOrdEntryReq.ReqType = Convert.ToChar('R');
                }
                objOrdEntryReq = objOrdEntryReq.Twiddle();
                SendByte = clsBALCommon.RawSerialize(objOrdEntryReq);
                clsMain.gobjFrmMdi.SendDataToOrs(SendByte);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "SendClientUCCReq()", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }
        }

        /// <summary>
        /// Handler for Client UCC
        /// </summary>
        /// <param name="data"></param>
        public void mobjMatrixSock_TC_INT_UCC_RESP_Received(byte[] data)
        {
            // Handles the UCC reply. At most one UCC is added per packet, taken from the single
            // UCC field, and the first item in the combo is then selected.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SIPSWPOrderEntryResponse11(mobjMatrixSock_TC_INT_UCC_RESP_Received), new object[] { data });
                    return;
                }
                var objMatrixHeaderResp = new InteractiveStructure.MF_UCC_DETAILS_RESP();
                objMatrixHeaderResp = (InteractiveStructure.MF_UCC_DETAILS_RESP)clsBALCommon.ConvertByteTOStructure(data, objMatrixHeaderResp.GetType());
                objMatrixHeaderResp.Twiddle();

                if(objMatrixHeaderResp.IntRespHeader.ErrorId == (int)IA_GENERALERRORCODE.IA_ER_NOERROR)
                {
                    if(objMatrixHeaderResp.NoOfRecords > 0)
                    {
                        // An empty UCC string is skipped even when NoOfRecords is positive; the
                        // check on the item count just after it then reports that no UCC was
                        // found.
                        if(clsBALCommon.gobjclsFunction.getString(objMatrixHeaderResp.UCC)!=string.Empty)
                        cboUCC.Items.Add(clsBALCommon.gobjclsFunction.getString(objMatrixHeaderResp.UCC).Trim());

                        if (cboUCC.Items.Count == 0)
                            lblErrMsg.Text = "No Details found for UCC";
                    }
                    else
                    {
                        lblErrMsg.Text = "No Details found for UCC";
                    }
                }
                else
                {
                    lblErrMsg.Text = "Data Not Found. Contact System Administrator.";
                }
                // This runs in every branch, so a UCC already in the combo before this reply is
                // selected even when the reply carried an error.
                if (cboUCC.Items.Count > 0)
                    cboUCC.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MF_SCREEN_LOG, "frmMFSIPSWPOrderEntry", "mobjMatrixSock_TC_INT_UCC_RESP_Received()", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.MFSIPSWP_PLEDGE_OE);
            }

        }

        /// <summary>
        /// Shows folio and UCC selection for physical holding and loads them for the entered client
        /// </summary>
        private void rdoPhysical_CheckedChanged(object sender, EventArgs e)
        {
            // Any exception here is caught and ignored without logging, so a failed request leaves
            // the controls in the state reached so far.
            try
            {
                if (rdoPhysical.Checked)
                {
                    // Selecting physical holding clears demat, shows and enables the folio and UCC
                    // boxes, and hides the DP physical selector.
                    rdoDemat.Checked = false;
                    lblFolio.Visible = true;
                    cboFolio.Visible = true;
                    lblUCC.Visible = true;
                    cboUCC.Visible = true;
                    cboUCC.Enabled = true;
                    cboFolio.Enabled = true;
                    cboDpPhysical.Visible = false;
                    lblDpPhysical.Visible = false;
                    // The client check does not trim, so text made only of spaces counts as a
                    // client and triggers the requests below.
                    bool hasClient = !string.IsNullOrEmpty(txtClientId.Text);
                    // The loading here matches the physical-holding branches of txtClientId_Leave,
                    // but without the gnOrderType 2 check, so UCC and folio queries also run for
                    // that order type.
                    if (hasClient && clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        cboUCC.Items.Clear();
                        PopulateUCC(txtClientId.Text);
                        // The folio combo is cleared only when a folio request is sent. If unit
                        // holdings are already loaded, the existing folio items are kept.
                        if (!clsVariables.isUnitHoldingLoaded)
                        {
                            cboFolio.Items.Clear();
                            SendFolioRequest();
                        }
                    }
                    else if (hasClient && clsBALCommon.gobjclsLogin.UserType == 'O')
                    {
                        cboUCC.Items.Clear();
                        SendClientUCCReq();
                        if (!clsVariables.isUnitHoldingLoaded)
                        {
                            cboFolio.Items.Clear();
                            SendFolioRequest();
                        }
                    }
                }
                else
                {
                    // Unchecking only hides the folio and UCC controls; their items and the shared
                    // folio table stay as they were.
                    lblFolio.Visible = false;
                    cboFolio.Visible = false;
                    lblUCC.Visible = false;
                    cboUCC.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
