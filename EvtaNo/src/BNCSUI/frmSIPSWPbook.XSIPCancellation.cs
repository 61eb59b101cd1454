/*
 * Runs the cancellation flow of the mutual fund SIP/SWP book and shows the order trail.
 * btnOK_Click asks the user to confirm, then picks one of three request builders based on the
 * active grid row and passes the resulting bytes to SendDataToOrs. The XSIP path builds a
 * fixed-width OE_MF_REQUEST from set grid columns, stores the sequence number in OrderSequenceNo
 * and serializes the request. The cancel reply may arrive off the UI thread; it is marshalled back
 * and accepted only if its sequence number matches OrderSequenceNo, after which the book is
 * refreshed. ProcessMfResponse parses a reply delimited by '|' and brackets into the shared
 * tblMFSIPSWPViewDetails table and shows it on one reused view-details form.
 */
#region Using
using System;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Data;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPbook : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns a raw reply into rows of tblMFSIPSWPViewDetails and binds them to the order trail
        /// form. Blank or whitespace input shows "No data found." and stops before the table is
        /// touched. Any parse error, such as a missing '|' section or a record with fewer than ten
        /// comma fields, is logged and swallowed, and the rows added so far stay in the table.
        /// </summary>
        private void ProcessMfResponse(string strResponse)
        {
            double dblAmount = 0;
            string strUserType = string.Empty;
            try
            {
                if (strResponse == string.Empty || strResponse.Trim() == string.Empty)
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "No data found.";
                    return;
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmSIPSWPViewDetails", "MF SIPSWP view details response from ITS:  " + strResponse);
                string[] strRecord = strResponse.Split('|');
                // Takes the second '|' field, turns each record boundary ("],[" with or without
                // spaces) into a single ']', drops "]]" and strips the two leading characters; for
                // example "[[a,b],[c,d]]" becomes "a,b]c,d".
                string strSipSwpResReplayed = strRecord[1].Replace("],[", "]").Replace("] ,[", "]").Replace("] , [", "]").Replace("], [", "]").Replace("]]", "").Remove(0, 2);
                // The last four characters are also dropped, so the text must be at least four
                // characters long here or Remove throws.
                string strRequiredSipSwpReplayed = strSipSwpResReplayed.Remove(strSipSwpResReplayed.Length - 4);
                // Rows are cleared before the length check, so a short reply leaves the shared
                // table empty instead of showing stale rows.
                clsVariables.tblMFSIPSWPViewDetails.Rows.Clear();
                // The length test is on the whole raw reply, not on the extracted record text.
                if (strResponse.Length > 6)
                {
                    string[] strsplit = strRequiredSipSwpReplayed.Split(']');
                    foreach (string s in strsplit)
                    {
                        // Each record is read by position: field 4 is the amount, 6 the user type,
                        // and 7 a one-character status that decodeOrderTrailStatus turns into text
                        // (Convert.ToChar throws on any other length). The remaining fields fill
                        // the table in the order passed to Rows.Add.
                        String[] sipswpresponse = s.Split(',');
                        lblErrorMsg.Text = "";
                        if (sipswpresponse[4].ToString().Trim() != string.Empty && sipswpresponse[4].ToString().Trim() != null)
                        {
                            dblAmount = Convert.ToDouble(sipswpresponse[4].ToString());
                        }
                        else
                        {
                            dblAmount = 0;
                        }
                        strUserType = sipswpresponse[6].ToString();
                        clsVariables.tblMFSIPSWPViewDetails.Rows.Add(sipswpresponse[2].ToString(), sipswpresponse[0].ToString(), sipswpresponse[1].ToString(), sipswpresponse[3].ToString(), sipswpresponse[9].ToString(), dblAmount, sipswpresponse[5].ToString(), strUserType, clsBALCommon.gobjclsFunction.decodeOrderTrailStatus(Convert.ToChar(sipswpresponse[7].ToString().Trim())), sipswpresponse[8].ToString());
                    }
                    #region Display the records along with attributes on FarPoint spread
                    // The view form is created only once and isSIPSWPViewDetailsLoaded records
                    // that; later calls reuse the same form, bringing it to the front and
                    // rebinding the table.
                    if (!clsVariables.isSIPSWPViewDetailsLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF = new frmSIPSWPViewDetails();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSIPSWPViewDetailsLoaded = true;
                        // The column count is set from the table before binding, so the sheet has
                        // one column per table column.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet.ColumnCount = clsVariables.tblMFSIPSWPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.DataSource = clsVariables.tblMFSIPSWPViewDetails;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.BringToFront();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.Focus();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet.ColumnCount = clsVariables.tblMFSIPSWPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.DataSource = clsVariables.tblMFSIPSWPViewDetails;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Text = "Order Trail";
                    // The saved column layout under the "MFSIPOrderTrail" key is applied after
                    // binding, on both a new and a reused form.
                    SettingsManager.LoadFarPointColumnSettting(clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet, "MFSIPOrderTrail");
                    #endregion
                }
                else
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "No Records Found";
                }
            }
            catch (System.Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmSIPSWPbook", "ProcessMfResponse", err);
            }
        }
        /// <summary>
        /// Handles the cancel reply for an XSIP instruction. A call from another thread is
        /// re-posted to the UI thread with Invoke, and the rest runs there.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_OFFLINE_XSIP_ORDER_INSTR_CANCEL_RSP_Received(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new ORSResp3(mobjSocketLayer_TC_INT_MF_OFFLINE_XSIP_ORDER_INSTR_CANCEL_RSP_Received), new object[] { data });
                    return;
                }
                // The bytes are mapped onto OE_MF_REPLY and Twiddle is applied before any field is
                // read.
                InteractiveStructure.OE_MF_REPLY objOEMfReply = new InteractiveStructure.OE_MF_REPLY();
                objOEMfReply = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objOEMfReply.GetType());
                objOEMfReply.Twiddle();
                // Replies for any segment other than 'M' are ignored.
                if (objOEMfReply.IntRespHeader.Segment != "M"[0])
                    return;
                // Only a reply whose SeqNo equals the number stored by cancelXSIPRequest and whose
                // ErrorId is 0 is acted on. Replies with an error or a different sequence number
                // pass without any message.
                if (objOEMfReply.IntRespHeader.SeqNo == OrderSequenceNo && objOEMfReply.IntRespHeader.ErrorId == 0)
                {
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET XSIP ORDER INSTRUCTION CANCELLATION ON  " + clsBALCommon.gobjclsFunction.getString(objOEMfReply.IntRespHeader.ExcgId)
                    + ". Internal Order No : " + objOEMfReply.OrderNum.ToString().Trim()
                    + " for Client: " + clsBALCommon.gobjclsFunction.getString(objOEMfReply.ClientId).Trim());
                    // The book is refreshed only when the MDI form still holds an instance of it.
                    if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmSIPSWPbook", "mobjSocketLayer_TC_INT_MF_OFFLINE_XSIP_ORDER_INSTR_CANCEL_RSP_Received", ex);
            }
        }
        /// <summary>
        /// Builds the XSIP cancel request from the active grid row using fixed column positions. If
        /// any step throws, the exception is logged and rethrown, so no partly filled request is returned.
        /// </summary>
        public InteractiveStructure.OE_MF_REQUEST cancelXSIPRequest(FarPoint.Win.Spread.FpSpread objSpread, FarPoint.Win.Spread.SheetView objSheet)
        {
            InteractiveStructure.OE_MF_REQUEST objOEMfReq = new InteractiveStructure.OE_MF_REQUEST();
            string strEntityID = string.Empty;
            string strUserType = string.Empty;
            string strAccountCode = string.Empty;
            string strCanCode = string.Empty;
            try
            {
                // User type 'T' takes the client from the book form and also uses it as the
                // account code. Other users take the global client id and look up the account
                // code, and Acccode stays unset when the lookup returns empty.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    objOEMfReq.ClientId = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID.PadRight(12).ToCharArray();
                    objOEMfReq.Acccode = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID.PadRight(12).ToCharArray();
                }
                else
                {
                    objOEMfReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                    strAccountCode = clsBALCommon.gobjclsValidation.GetAccCode(clsVariables.gstrClientId.Trim());
                    if (strAccountCode != string.Empty)
                    {
                        objOEMfReq.Acccode = strAccountCode.PadRight(12).ToCharArray();
                    }
                }
                // Grid values come from fixed column indexes of the active row (9 amount, 23
                // exchange, 1 order number, 7 security and so on), so reordering grid columns
                // changes what is sent. Character fields are padded to the structure's fixed
                // widths.
                objOEMfReq.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim());
                objOEMfReq.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                objOEMfReq.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                // Folio is first filled with spaces from the empty strEntityID and is overwritten
                // later from column 18.
                objOEMfReq.Folio = strEntityID.PadRight(17).ToCharArray();
                objOEMfReq.IntReqHeader.ExcgId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.ToString().Trim().PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole structure, which does not depend
                // on field values, so filling fields afterwards does not change it.
                objOEMfReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objOEMfReq));
                objOEMfReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // The new sequence number is kept in OrderSequenceNo so the reply handler can
                // match the reply to this request; each call replaces the stored number.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                objOEMfReq.IntReqHeader.SeqNo = OrderSequenceNo;
                objOEMfReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objOEMfReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objOEMfReq.OrderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 1].Text.ToString().Trim());
                objOEMfReq.OrigAmount = Convert.ToDouble(0);
                objOEMfReq.OrigQty = Convert.ToDouble(0);
                objOEMfReq.PurchaseType = 'F';
                objOEMfReq.PurchRedeem = 'S';
                objOEMfReq.SecurityId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim().PadRight(30).ToCharArray();
                objOEMfReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 21].Text.ToString().Trim());
                objOEMfReq.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                objOEMfReq.StartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.ToString().Trim().PadRight(12).ToCharArray();
                // An empty or non-numeric column 13 makes Convert.ToInt16 throw, and an empty
                // column 11 makes Substring throw; both reach the catch below.
                objOEMfReq.Validperiod = Convert.ToInt16(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString().Trim());
                objOEMfReq.FreqType = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim().Substring(0, 1));
                objOEMfReq.SIPSWPInd = Convert.ToChar("X");
                objOEMfReq.SessionType = 'N';
                // Column 26 chooses the session: "OffMarket" gives transaction code -5114 and
                // session 'O', and anything else gives -5104 and 'N'.
                if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 26].Text.ToString() == "OffMarket")
                {
                    objOEMfReq.IntReqHeader.InternalTransCode = -5114;
                    objOEMfReq.SessionType = 'O';
                }
                else
                {
                    objOEMfReq.IntReqHeader.InternalTransCode = -5104;
                    objOEMfReq.SessionType = 'N';
                }
                objOEMfReq.SipMandateID = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 29].Text.ToString().Trim().PadRight(20).ToCharArray();
                objOEMfReq.MandateType = 'E';
                // Only "DEMAT" and "PHYSICAL" set TxnType; any other value leaves it at its
                // default.
                string strTxnType = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 30].Text.ToString().Trim();
                if (strTxnType.Equals("DEMAT"))
                {
                    objOEMfReq.TxnType = Convert.ToChar("D");
                }
                else if (strTxnType.Equals("PHYSICAL"))
                {
                    objOEMfReq.TxnType = Convert.ToChar("P");
                }
                objOEMfReq.UCC = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 31].Text.ToString().Trim().PadRight(12).ToCharArray();
                objOEMfReq.Folio = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim().PadRight(17).ToCharArray();

                #region Cancellation condition
                // The reason block runs only after btnOK_Click has set IsOrderCancelClick, and
                // only for rows whose column 4 reads "XSIP". The chosen reason text is looked up
                // with single quotes doubled, and its attribute number goes into Remarks, padded
                // to 24 characters.
                if (clsBALCommon.gobjclsVariable.IsOrderCancelClick == 1 && objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 4].Text.ToString() == "XSIP")
                {
                    strUserType = cboReasonToCancel.Text;
                    string strSQLString = "SELECT * FROM ATTRIBUTE_MASTER WHERE AM_ATTRIBUTE_TYPE = 'MF_SIP_CANCELLATION_TYPE' AND AM_ATTRIBUTE_MATRIX_CODE = 'MF' AND AM_ATTRIBUTE_DESC = '" + strUserType.Trim().Replace("'", "''") + "' ";
                    // Rows[0] throws when no attribute matches the text. The exception is logged
                    // and rethrown.
                    strCanCode = ((DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSQLString, " ", clsConstantsEnums.EnumGetConnectionString.CONNECTION_STRING_GCR, clsConstantsEnums.EnumQueryOperationalMode.SELECT)).Rows[0]["AM_ATTRIBUTE_NO"].ToString();
                    objOEMfReq.Remarks = strCanCode.ToString().Trim().PadRight(24).ToCharArray();
                    // Attribute number "13" also copies the free-text reason, padded to 90
                    // characters, into Reser1.
                    if (strCanCode == "13")
                    {
                        objOEMfReq.Reser1 = txtReasonForCancellation.Text.ToString().Trim().PadRight(90).ToCharArray();
                    }
                }
                #endregion
            }
            catch (System.Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmSIPSWPBook", "OE_XSIP_REQUEST cancelXSIPRequest", err);
                throw;
            }
            return objOEMfReq;
        }
        /// <summary>
        /// Builds and serializes the XSIP cancel request for the active row of the book grid,
        /// applying Twiddle to the filled structure before RawSerialize. Any exception, including
        /// the one rethrown by cancelXSIPRequest, is logged and becomes a null result, which
        /// btnOK_Click treats as nothing to send.
        /// </summary>
        public byte[] SendMFXSIPCancelRequest()
        {
            try
            {
                InteractiveStructure.OE_MF_REQUEST objOEMFReq;
                objOEMFReq = cancelXSIPRequest(fpSprSIPSWPBook, fpSprSIPSWPBookSheet);
                if (objOEMFReq.Equals(null))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }
                objOEMFReq = objOEMFReq.Twiddle();
                return clsBALCommon.RawSerialize(objOEMFReq);
            }
            catch (System.Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmSIPSWPbook", "SendXSIPCancelRequest", err);
                return null;
            }
        }
        /// <summary>
        /// Choosing the last item of the reason list counts as the other reason: it sets
        /// IsOtherReasonSelected to 1, clears and shows the free-text box, and enlarges the form.
        /// The panel is hidden and the form shrunk only when the flag is 2; with 0 or 1, picking
        /// another item leaves the panel as it is.
        /// </summary>
        private void cboReasonToCancel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iLastIndex = 0;
            iLastIndex = cboReasonToCancel.Items.Count - 1;
            if (cboReasonToCancel.SelectedIndex == iLastIndex)
            {
                clsBALCommon.gobjclsVariable.IsOtherReasonSelected = 1;
                txtReasonForCancellation.Text = string.Empty;
                increased_decreased_Height("INC");
                PanelForOtherReason.Visible = true;
                txtReasonForCancellation.Visible = true;
                txtReasonForCancellation.Enabled = true;
                txtReasonForCancellation.Focus();

            }
            else if (clsBALCommon.gobjclsVariable.IsOtherReasonSelected == 2)
            {
                increased_decreased_Height("DEC");
                PanelForOtherReason.Visible = false;
                txtReasonForCancellation.Visible = false;
                txtReasonForCancellation.Enabled = false;
            }
        }
        /// <summary>
        /// Closes the cancellation panel without sending, re-enables Cancel and Modify, resets the
        /// other-reason flag to 0 and shrinks the form.
        /// </summary>
        private void btnNoCancellation_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnCancel.Enabled = true;
                this.btnModify.Enabled = true;
                panelOrderCancellation.Visible = false;
                clsBALCommon.gobjclsVariable.IsOtherReasonSelected = 0;
                increased_decreased_Height("DEC");
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook_btnNoCancellation_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH);
            }
        }
        /// <summary>
        /// IsOrderCancelClick is set before any request is built so that cancelXSIPRequest adds the
        /// cancellation reason.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.IsOrderCancelClick = 1;
            // When the free-text panel is shown but empty, the message offers only an OK button,
            // so the handler always returns without sending.
            if (txtReasonForCancellation.Text == string.Empty && PanelForOtherReason.Visible == true)
                if (MessageBox.Show("Please specify the reason.",
                "Order Cancellation Reason", MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    return;
                }
            if (MessageBox.Show("Do you want to cancel?",
            "Order Cancel", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                lblErrorMsg.Visible = false;
                byte[] data = null;
                // The builder is chosen from the active row: column 3 "DISTRIBUTION" is checked
                // first, then column 4 "XSIP", and otherwise the MF SIP/SWP cancel request is
                // used.
                if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.ToString() == "DISTRIBUTION")
                {
                    data = SendSIPSWPCancelRequest();
                }
                else if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "XSIP")
                {
                    data = SendMFXSIPCancelRequest();
                }
                else data = SendMFSIPSWPCancelRequest();
                // A null result from any builder is not sent and is not logged as sent.
                if (data != null)
                {
                    clsMain.gobjFrmMdi.SendDataToOrs(data);
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "btnOK_Click", "SIP/XSIP Order Cancellation request sent successfully");
                }
            }
        }
        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
