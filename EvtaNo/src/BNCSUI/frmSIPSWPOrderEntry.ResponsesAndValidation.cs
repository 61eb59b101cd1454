/*
 * Handles the server replies for the SIP/SWP mutual-fund order entry form and checks its input
 * before an order is sent. Each reply handler takes a raw byte message and re-posts itself onto
 * the UI thread when called from another thread. It then deserializes the bytes into a
 * fixed-layout structure before reading fields. SendFolioRequest sends a folio query with
 * transaction code -9112, and OnMFDFolioRespReceived consumes the -9113 replies, collecting rows
 * in the shared clsVariables.tblFolioDetails until a message of type 'T' fills the folio combo.
 * Order confirmations and internal errors are matched to the pending order by sequence number,
 * stop tmrOrderUnload and re-enable the form and its buttons. InitialValidations stops at the
 * first failed rule and writes its reason to lblErrMsg.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsVariables;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsBALCommon;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPOrderEntry : System.Windows.Forms.Form
	{

        #region OnSIPSWPOrderConfReceived
        /// <summary>
        /// Processes an order reply. It acts only when the reply's sequence number equals
        /// clsVariables.gnMFOrdSequenceNo and the MDI still holds the order form; other replies are
        /// ignored. ErrorId 0 means success: the text is shown in a message box and the MDI's order
        /// form is closed and released. Any other ErrorId keeps the form open and shows the reason
        /// in lblErrMsg.
        /// </summary>
        public void OnSIPSWPOrderConfReceived(byte[] data)
        {
            String _strMessage = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    // When called from a non-UI thread, the same handler is queued with the same
                    // bytes onto the form's thread and this call returns; BeginInvoke does not
                    // wait, so the else branch only runs on the UI thread.
                    this.BeginInvoke(new SIPSWPOrderEntryResponse1(this.OnSIPSWPOrderConfReceived), new object[] { data });
                }
                else
                {
                    INT_ERRORRESPONCESEND objErrorResponce = new INT_ERRORRESPONCESEND();
                    // The whole reply, header included, is read from offset 0 of the buffer.
                    objErrorResponce = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, objErrorResponce.GetType());
                    objErrorResponce.Twiddle();

                    // Replies for other sequence numbers fall through with no effect; the null
                    // check also stops handling once the order form has already been closed and
                    // released.
                    if (objErrorResponce.IntRespHeader.SeqNo == clsVariables.gnMFOrdSequenceNo && clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF != null)
                    {
                        // A matching reply has arrived, so the unload timer is stopped before it
                        // can act on this order.
                        tmrOrderUnload.Enabled = false;
                        
                        // Re-enabled for both success and rejection so the user can act on the
                        // result.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Enabled = true;
                        if (objErrorResponce.IntRespHeader.ErrorId == 0)
                        {
                            // Order type 2 differs from the other branch only in refreshing the
                            // SIP/SWP book, when it is open, after the form closes.
                            if (clsVariables.gnOrderType == 2)
                            {
                                MessageBox.Show(objErrorResponce.ErrorMessage.ToString().Trim(), "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                                // Closing the form, clearing the MDI reference and resetting
                                // isSIPSWPOrderEntryLoaded go together; OnMFDFolioRespReceived
                                // tests that flag before touching the form through the MDI
                                // reference.
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                                clsVariables.isSIPSWPOrderEntryLoaded = false;
                                
                               if(clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF!=null)
                               {
                                   clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                               }
                            }
                            else
                            {
                                MessageBox.Show(objErrorResponce.ErrorMessage.ToString().Trim(), "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;
                                clsVariables.isSIPSWPOrderEntryLoaded = false;
                            }
                        }
                        else if (objErrorResponce.IntRespHeader.ErrorId != 0)
                        {
                            if (objErrorResponce.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "P|")
                            {
                                clsVariables.gdFundsQty = Convert.ToDouble(objErrorResponce.ErrorMessage.Trim().ToUpper().Substring(2));
                                lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty;
                            }
                            else if (objErrorResponce.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "R|")
                            {
                                // With 'R|' the same number is a unit shortfall: 'R|25' shows 'You
                                // are falling short of 25 units to complete this transaction.'
                                clsVariables.gdFundsQty = Convert.ToDouble(objErrorResponce.ErrorMessage.Trim().ToUpper().Substring(2));
                                lblErrMsg.Text = "You are falling short of " + clsVariables.gdFundsQty.ToString() + " units to complete this transaction.";
                            }
                            else
                            {
                                // Any other rejection text is shown as received, trimmed.
                                lblErrMsg.Text = objErrorResponce.ErrorMessage.ToString().Trim();
                            }
                        }

                        _strMessage = objErrorResponce.IntRespHeader.MsgCode.ToString();
                        String _ErrorMsg = objErrorResponce.ErrorMessage.ToString().Trim();
                        _strMessage = _strMessage + ";" + _ErrorMsg;

                        // The trimmed reply text is also sent to the system messages, for success
                        // and rejection alike.
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(_ErrorMsg);

                        // Buttons and cursor are restored so another attempt can be made after a
                        // rejection.
                        btnSIPSWP.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;

                        // After a success the reference was set to null above, so Activate only
                        // runs after a rejection.
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF != null)
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Activate();
                    }
                }
            }
            catch (Exception _excErrorMessage)
            {
                // Any exception, including one from a malformed reply, is logged and not rethrown,
                // leaving the form in whatever state it had reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING, "frmSIPSWPOrderEntry", "OnSIPSWPOrderConfReceived", _excErrorMessage);
            }
        }
        #endregion

        #region OnInternalErrorReceived
        /// <summary>
        /// Processes an internal error reply for the pending order. Unlike the confirmation handler
        /// it matches SeqNo against this form's OrderSequenceNo, never closes the form, and only
        /// shows the error text and re-enables input.
        /// </summary>
        public void OnInternalErrorReceived(byte[] data)
        {
            String _strMessage = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SIPSWPOrderEntryResponse1(this.OnInternalErrorReceived), new object[] { data });
                }
                else
                {
                    INT_ERRORRESPONCESEND objErrorResponce = new INT_ERRORRESPONCESEND();
                    objErrorResponce = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, objErrorResponce.GetType());
                    objErrorResponce.Twiddle();
                    // Errors carrying other sequence numbers are ignored.
                    if (objErrorResponce.IntRespHeader.SeqNo == OrderSequenceNo)
                    {
                        tmrOrderUnload.Enabled = false;
                        // This step re-enables the SIP/SWP window reference when it exists.
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF != null)
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Enabled = true;
                        // The text is shown as received; there is no 'P|' or 'R|' prefix parsing
                        // on this path.
                        lblErrMsg.Text = objErrorResponce.ErrorMessage.ToString().Trim();

                        _strMessage = objErrorResponce.IntRespHeader.MsgCode.ToString();
                        String _ErrorMsg = objErrorResponce.ErrorMessage.ToString().Trim();
                        _strMessage = _strMessage + ";" + _ErrorMsg;

                        // Forwarded to the system messages, as in the confirmation handler.
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(_ErrorMsg);
   
                        // Re-enabling the buttons and restoring the cursor lets the user correct
                        // the input and resend.
                        btnSIPSWP.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception _excErrorMessage)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING, "frmSIPSWPOrderEntry", "OnInternalErrorReceived", _excErrorMessage);
            }
        }
        #endregion

        #region OnMFDFolioRespReceived
        
        /// <summary>
        /// Handles one folio query reply. Replies arrive as a series of messages with one folio
        /// record each; every good record is appended to clsVariables.tblFolioDetails, and the
        /// message whose MsgType is 'T' rebuilds the combos from the rows gathered so far.
        /// </summary>
        public void OnMFDFolioRespReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SIPSWPOrderEntryResponse1(this.OnMFDFolioRespReceived), new object[] { data });
                }
                else
                {
                    INT_RESP_HEADER objIntRespHeader = new INT_RESP_HEADER();
                    MFD_FOLIO_QUERY_RESP objFolioResp = new MFD_FOLIO_QUERY_RESP();
                    // Only the header is read first, so messages with another code are dropped
                    // before the full folio structure is deserialized.
                    objIntRespHeader = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, objIntRespHeader.GetType());
                    objIntRespHeader = objIntRespHeader.Twiddle();

                    // -9113 is the only code this handler accepts; the request built by
                    // SendFolioRequest carries -9112.
                    if (objIntRespHeader.MsgCode != -9113)
                    {
                        return;
                    }
                    objFolioResp = (MFD_FOLIO_QUERY_RESP)clsVariables.RawDeserialize(data, 0, objFolioResp.GetType());
                    objFolioResp = objFolioResp.Twiddle();

                    // An error or a reply with zero records ends the series at once: the form,
                    // when loaded, shows 'No Existing Folio Present', its holder sources are reset
                    // and isFolioRespReceived is still set to true.
                    if (objFolioResp.IntRespHeader.ErrorId != 0 || objFolioResp.TotRecords == 0)
                    {
                        // isSIPSWPOrderEntryLoaded guards the uses of the MDI's form reference
                        // here, which the confirmation handler sets to null when it closes the
                        // form.
                        if (clsVariables.isSIPSWPOrderEntryLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.lblErrMsg.Visible = true;
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.lblErrMsg.Text = "No Existing Folio Present";
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Cursor = Cursors.Default;
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.SetHoldersDataSource();
                            clsVariables.isFolioRespReceived = true;
                        }
                        return;
                    }
                    else if (objFolioResp.IntRespHeader.ErrorId == 0 && objFolioResp.TotRecords != 0)
                    {
                        // Columns are added in order: folio id, second holder, third holder,
                        // settlement type text from fillSettlementtype, and the additional
                        // purchase flag. Char arrays become strings trimmed of padding. Rows are
                        // only appended here, never cleared, so the table keeps growing across
                        // messages.
                        clsVariables.tblFolioDetails.Rows.Add(new String(objFolioResp.SubRespRecords.FolioId).Trim(),
                            new String(objFolioResp.SubRespRecords.Holder2).Trim(), new String(objFolioResp.SubRespRecords.Holder3).Trim(),
                            clsBALCommon.gobjclsFunction.fillSettlementtype(objFolioResp.SubRespRecords.Settlementtype), objFolioResp.SubRespRecords.AdditionalPurcFlag);
                    }

                    // Only the message marked 'T' fills the combos; other messages just add their
                    // row. The 'T' message's own record was already added above, so it appears in
                    // the list too.
                    if (objFolioResp.MsgType == 'T')
                    {
                        if (clsVariables.isSIPSWPOrderEntryLoaded)
                        {
                            // The data source is detached before Items.Clear, because WinForms
                            // does not allow changing the Items of a ComboBox while DataSource is
                            // set.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSettType.DataSource = null;
                            
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Items.Clear();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboHolder2.Items.Clear();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboHolder3.Items.Clear();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSettType.Items.Clear();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboHolderType.Items.Clear();

                            // Works on a copy of the shared table. Folio ids repeat when several
                            // rows share a folio, so Contains keeps each id once: rows for folios
                            // A, A and B give the items A and B.
                            DataTable dt = clsVariables.tblFolioDetails.Copy();
                            for (int count = 0; count < dt.Rows.Count; count++)
                            {
                                if (!cboFolio.Items.Contains(dt.Rows[count][0].ToString()))
                                {
                                    cboFolio.Items.Add(dt.Rows[count][0].ToString());
                                }
                            }
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Cursor = Cursors.Default;
                            // The first folio in the list is selected by default before the holder
                            // combos are filled.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Text = clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Items[0].ToString();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.SetHoldersDataSource();
                            // Set here as on the empty path, marking the folio query as answered.
                            clsVariables.isFolioRespReceived = true;

                            // For a new SWP (gnOrderType 1) not opened from unit holdings, the
                            // full folio list is replaced by the rows that
                            // PopulatetableFolioforRedeemSWP places in
                            // clsVariables.tblFolioForRedeemSWPDetails.
                            if (cboSIPSWP.Text.Trim() == "SWP" && clsVariables.gnOrderType == 1 && !clsVariables.isInvokdedFromUnitHolding)
                            {
                                clsBALCommon.gobjclsFunction.PopulatetableFolioforRedeemSWP();

                                // With no such rows every combo is cleared and the message shown,
                                // so no folio can be picked for the SWP.
                                if (clsVariables.tblFolioForRedeemSWPDetails.Rows.Count == 0)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.lblErrMsg.Text = "No Existing Folio Present";

                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSettType.DataSource = null;

                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Items.Clear();
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboHolder2.Items.Clear();
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboHolder3.Items.Clear();
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSettType.Items.Clear();
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboHolderType.Items.Clear();
                                    return;
                                }
                                else
                                {
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Items.Clear();

                                    // Unlike the first fill, ids are added here without a
                                    // duplicate check, one item per row.
                                    dt = clsVariables.tblFolioForRedeemSWPDetails.Copy();

                                    for (int count = 0; count < dt.Rows.Count; count++)
                                    {
                                        cboFolio.Items.Add(dt.Rows[count][0].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _excErrorMessage)
            {
                // Exceptions are logged and swallowed; the cursor and isFolioRespReceived then
                // stay as they were.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING, "frmSIPSWPOrderEntry", "OnMFDFolioRespReceived", _excErrorMessage);

            }
        }
        #endregion

        #region SendFolioRequest
        /// <summary>
        /// Builds a folio query for the client and scheme typed on the form, sends it to the order
        /// server and returns the serialized bytes, or null if anything throws. Its replies are
        /// processed by OnMFDFolioRespReceived.
        /// </summary>
        public byte[] SendFolioRequest()
        {
            try
            {
                 byte[] _OrderData = null;
                 MFD_FOLIO_QUERY_REQ objOrderEntryReq = new MFD_FOLIO_QUERY_REQ();
                 string _strLogMsg = string.Empty;

                String _strClientId = string.Empty;
                _strClientId = txtClientId.Text.Trim();

                
                String _strSchId = string.Empty;
                _strSchId = txtSchID.Text.Trim();

                // The wait cursor stays until the folio reply handler resets the order form's
                // cursor.
                this.Cursor = Cursors.WaitCursor;
                // Text fields are fixed-width char arrays, so values are right-padded with spaces:
                // the exchange id to 6, the client id to 12 and the scheme id to 30 characters.
                // PadRight never shortens, so longer input keeps its full length.
                objOrderEntryReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole request structure, header
                // included.
                objOrderEntryReq.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(MFD_FOLIO_QUERY_REQ));
                objOrderEntryReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // The sequence number is always 2 for folio queries; the folio reply handler
                // selects messages by MsgCode, not by SeqNo.
                objOrderEntryReq.IntReqHeader.SeqNo = 2;
                objOrderEntryReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objOrderEntryReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // -9112 marks a folio query; its replies come back with MsgCode -9113.
                objOrderEntryReq.IntReqHeader.InternalTransCode = -9112;

                objOrderEntryReq.ClientId = _strClientId.PadRight(12).ToCharArray();
                objOrderEntryReq.SchemeId = _strSchId.PadRight(30).ToCharArray();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING, "frmSIPSWPOrderEntry", "Folio Request In SIP/SWP Order Entry for Client : " + _strClientId + "  and Scheme Id is : " + _strSchId, null);

                // The settlement type shown in cboSettType is turned into the request's value by
                // decodeSettlementtype.
                objOrderEntryReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());

                // Twiddle is applied after every field is set and just before the structure is
                // serialized to bytes.
                objOrderEntryReq = objOrderEntryReq.Twiddle();
                _OrderData = clsBALCommon.RawSerialize(objOrderEntryReq);

                // The returned bytes are the ones already sent here, so a caller that sends them
                // again issues a second query.
                clsMain.gobjFrmMdi.SendDataToOrs(_OrderData);


                return _OrderData;
            }
            catch (Exception _excErrorMessage)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING, "frmSIPSWPOrderEntry", "SendFolioRequest", _excErrorMessage);
                // null on any exception, whether it was thrown while building the request or while
                // sending it.
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Plain wrapper over the _AMCID field, with no checks.
        /// </summary>
        public string PropAMCId
        {
            get { return _AMCID; }
            set { _AMCID = value; }
        }
        /// <summary>
        /// Plain wrapper over the _PurcType field, with no checks.
        /// </summary>
        public string PropPurchaseType
        {
            get { return _PurcType; }
            set { _PurcType = value; }
        }

        public bool InitialValidations()                                    //Method to perform initial level validations
        {
            bool _blnvalid = true;

            #region common validations for SIP and SWP

            try
            {

                // Scheme id, scheme name and client id are required for both SIP and SWP.
                if (txtSchID.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "SchemeID cannot be blank";
                    _blnvalid = false;
                    return _blnvalid;
                }

                if (txtSchemeName.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "SchemeName cannot be blank";
                    _blnvalid = false;
                    return _blnvalid;
                }
                if (txtClientId.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "ClientID cannot be blank";
                    _blnvalid = false;
                    return _blnvalid;
                }

                #endregion
                // cboSIPSWP picks the rule set; any text other than 'SIP' or 'SWP' passes after
                // the common checks.
                if (cboSIPSWP.Text == "SIP")
                {
                    #region Amount Validations

                    if (txtAmount.Text.Trim() == string.Empty)
                    {
                        lblErrMsg.Text = "Please enter amount for placing the request.";
                        _blnvalid = false;
                        return _blnvalid;
                    }
                    // The amount is parsed again at each numeric check; a non-numeric value throws
                    // into the catch.
                    if (Convert.ToDouble(txtAmount.Text.Trim()) == 0)
                    {
                        lblErrMsg.Text = "Amount cannot be Zero";
                        _blnvalid = false;
                        return _blnvalid;
                    }

                    if (txtPurchaseMultiple.Text.Trim() == string.Empty)
                    {
                        lblErrMsg.Text = "Purchase Multiple cannot be blank";
                        _blnvalid = false;
                        return _blnvalid;
                    }

                    if (txtAmount.Text != string.Empty)
                    {
                        // The amount must be at least the scheme minimum in txtMinPurAmt; an empty
                        // minimum field throws and the method returns false.
                        if (Convert.ToDouble(txtAmount.Text.Trim()) < Convert.ToDouble(txtMinPurAmt.Text.Trim()))
                        {
                            lblErrMsg.Text = "Please enter amount greater than or equal to Minimum Amount.";
                            _blnvalid = false;
                            return _blnvalid;
                        }

                        // AmtValidation decides whether the amount fits the purchase multiple; the
                        // message names both values.
                        if (clsBALCommon.gobjclsFunction.AmtValidation(Convert.ToDouble(txtAmount.Text.Trim()), Convert.ToDouble(txtPurchaseMultiple.Text.Trim())) == false)
                        {
                            lblErrMsg.Text = "Please enter amount " + txtAmount.Text + " in multiples of purchase multiplier " + txtPurchaseMultiple.Text.Trim();
                            _blnvalid = false;
                            return _blnvalid;
                        }

                        // '--' is the no-selection entry. A third holder is refused while the
                        // second is '--'.
                        if (cboHolder2.Text == "--" && cboHolder3.Text != "--")
                        {
                            lblErrMsg.Text = "Second Holder cannot be Null.";
                            _blnvalid = false;
                            return _blnvalid;
                        }

                        // Two chosen joint holders must differ.
                        if (cboHolder2.Text != "--" && cboHolder3.Text != "--")
                        {
                            if (!(cboHolder2.Text.Trim() == string.Empty) || !(cboHolder3.Text.Trim() == string.Empty))
                            {
                                if (cboHolder2.Text == cboHolder3.Text)
                                {
                                    lblErrMsg.Text = "Please select different Joint Holders.";
                                    _blnvalid = false;
                                    return _blnvalid;
                                }
                            }
                        }
                        // The nominee rules only apply with rdbNomineeYes checked, and then at
                        // least one of the three nominee combos must be set.
                        if (cboFirstNomineeName.Text == "--" && cboSecondNomineeNme.Text == "--" && cboThirdNomineeName.Text == "--" && rdbNomineeYes.Checked)
                        {
                            lblErrMsg.Text = "Please select a nominee from the list. If You do not intend to nominate, then select 'I do not intend to nominate'.";
                            _blnvalid = false;
                            return _blnvalid;
                        }
                        // The rules run in a fixed order: duplicates of the first nominee, a gap
                        // in the first slot, duplicates of the second, a gap before the third,
                        // duplicates of the third, the percentage total and then each nominee's
                        // own fields. A failing check clears the offending nominee's name,
                        // relation and percentage and moves focus there.
                        if ((cboSecondNomineeNme.Text == cboFirstNomineeName.Text && cboFirstNomineeName.Text != "--")
                            || (cboFirstNomineeName.Text == cboThirdNomineeName.Text && cboFirstNomineeName.Text != "--"))
                        {
                            if (rdbNomineeYes.Checked)
                            {
                                lblErrMsg.Text = "Please select valid Nominee.";
                                cboFirstNomineeName.Text = "";
                                txtFirstNomineeRel.Text = "";
                                TxtN1Per.Text = "";
                                cboFirstNomineeName.Focus();
                                _blnvalid = false;
                                return _blnvalid;
                            }
                        }
                        // A second nominee is refused while the first is '--'; the second is reset
                        // to '--' and the first's details are cleared.
                        if ((cboFirstNomineeName.Text == "--") && rdbNomineeYes.Checked && cboSecondNomineeNme.Text != "--")
                        {
                            lblErrMsg.Text = "Please select valid First Nominee.";
                            cboSecondNomineeNme.Text = "--";
                            cboFirstNomineeName.Focus();
                            TxtN1Per.Text = "";
                            txtFirstNomineeRel.Text = "";
                            TxtN2Per.Text = "";
                            _blnvalid = false;
                            return _blnvalid;
                        }
                        if ((cboSecondNomineeNme.Text == cboFirstNomineeName.Text && cboSecondNomineeNme.Text != "--")
                        || (cboSecondNomineeNme.Text == cboThirdNomineeName.Text && cboSecondNomineeNme.Text != "--"))
                        {
                            if (rdbNomineeYes.Checked)
                            {
                                lblErrMsg.Text = "Please select valid Nominee.";
                                cboSecondNomineeNme.Text = "";
                                cboSecondNomineeNme.Focus();
                                txtSecondNomineeRel.Text = "";
                                TxtN2Per.Text = "";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                        }
                        // A third nominee needs both earlier slots filled; the later slots are
                        // reset and focus goes to the first empty one.
                        if (cboFirstNomineeName.Text == "--" || cboSecondNomineeNme.Text == "--")
                        {
                            if (rdbNomineeYes.Checked  && cboThirdNomineeName.Text != "--")
                            {
                                lblErrMsg.Text = "Please select valid First and Second Nominees.";
                                cboSecondNomineeNme.Text = "--";
                                cboThirdNomineeName.Text = "--";
                                TxtN2Per.Text = "";
                                TxtN3Per.Text = "";
                                if (cboFirstNomineeName.Text == "--")
                                {
                                    cboFirstNomineeName.Focus();
                                }
                                else
                                {
                                    cboSecondNomineeNme.Focus();
                                }
                                _blnvalid = false;
                                return _blnvalid;
                            }
                        }
                        if ((cboSecondNomineeNme.Text == cboThirdNomineeName.Text && cboThirdNomineeName.Text != "--")
                            || (cboFirstNomineeName.Text == cboThirdNomineeName.Text && cboThirdNomineeName.Text != "--"))
                        {
                            if (rdbNomineeYes.Checked)
                        {
                            lblErrMsg.Text = "Please select a valid Nominee Name.";
                            cboThirdNomineeName.Text = "";
                            cboThirdNomineeName.Focus();
                            txtThirdNomineeRel.Text = "";
                            TxtN3Per.Text = "";
                            _blnvalid = false;
                            return _blnvalid;
                        }
                        }
                        // With nominees chosen, the three percentages must add up to exactly 100:
                        // 50, 30 and 20 pass, while 50, 30 and 10 fail. The total is checked
                        // before the per-nominee checks, so a 100 and 0 split passes here and is
                        // caught below.
                        if (cboFirstNomineeName.Text != "--" || cboSecondNomineeNme.Text != "--" || cboThirdNomineeName.Text != "--")
                        {
                            if (rdbNomineeYes.Checked && ((clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text) + clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text) + clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text)) != 100))
                            {
                                lblErrMsg.Text = "Aggregate percentage of all nominees must be equal to 100%.";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                            
                        }
                        // Each chosen nominee, neither '--' nor blank, needs a non-zero percentage
                        // and a relation.
                        if (cboFirstNomineeName.Text != "--" && cboFirstNomineeName.Text != "" && rdbNomineeYes.Checked)
                        {
                            if (TxtN1Per.Text == "" || clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text.Trim()) == 0)
                            {
                                lblErrMsg.Text = "Nominee Percentage cannot be 0.";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                            if (txtFirstNomineeRel.Text == "")
                            {
                                lblErrMsg.Text = "Invalid Nominee Details.";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                        }
                        if (cboSecondNomineeNme.Text != "--" && cboSecondNomineeNme.Text != "" && rdbNomineeYes.Checked)
                        {
                            if (TxtN2Per.Text == "" || clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text.Trim()) == 0)
                            {
                                lblErrMsg.Text = "Nominee Percentage cannot be 0.";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                            if (txtSecondNomineeRel.Text == "")
                            {
                                lblErrMsg.Text = "Invalid Nominee Details.";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                        }
                        if (cboThirdNomineeName.Text != "--" && cboThirdNomineeName.Text != "" && rdbNomineeYes.Checked)
                        {
                            if (TxtN3Per.Text == "" || clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text.Trim()) == 0)
                            {
                                lblErrMsg.Text = "Nominee Percentage cannot be 0.";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                            if (txtThirdNomineeRel.Text == "")
                            {
                                lblErrMsg.Text = "Invalid Nominee Details.";
                                _blnvalid = false;
                                return _blnvalid;
                            }
                        }
                    }

                    #endregion
                }
                else if (cboSIPSWP.Text == "SWP")
                {

                    #region Place Redeem Order
                    // SWP needs a folio; both '--' and an empty text count as none.
                    if (cboFolio.Text == "--" || cboFolio.Text == "")
                    {
                        lblErrMsg.Text = "Please select a Folio.";
                        _blnvalid = false;
                        return _blnvalid;
                    }

                    // Redemption is by units or by amount, following the radio buttons; with
                    // neither checked only the folio is checked.
                    if (rdUnits.Checked)
                    {
                        if (txtUnits.Text.Trim() == string.Empty)
                        {
                            lblErrMsg.Text = "Units cannot be blank";
                            _blnvalid = false;
                            return _blnvalid;
                        }
                        if (Convert.ToDouble(txtUnits.Text.Trim()) == 0)
                        {
                            lblErrMsg.Text = "Units cannot be Zero";
                            _blnvalid = false;
                            return _blnvalid;
                        }
                        if (txtUnits.Text != string.Empty)
                        {
                            // Units must reach txtMinUnits and fit ldRedempQtyMul as judged by
                            // UnitsValidation.
                            if (Convert.ToDouble(txtUnits.Text.Trim()) < Convert.ToDouble(txtMinUnits.Text.Trim()))
                            {
                                lblErrMsg.Text = "Units  less than Minimum Units";
                                _blnvalid = false;
                                return _blnvalid;
                            }


                            if (clsBALCommon.gobjclsFunction.UnitsValidation(Convert.ToDouble(txtUnits.Text.Trim()), ldRedempQtyMul) == false)
                            {
                                lblErrMsg.Text = "Units: " + txtUnits.Text + " is not in Proper multiple of " + ldRedempQtyMul.ToString();
                                _blnvalid = false;
                                return _blnvalid;
                            }
                        }
                    }
                    else if (rdAmount.Checked)
                    {
                        if (txtRdmAmt.Text.Trim() == string.Empty)
                        {
                            lblErrMsg.Text = "Amount cannot be blank";
                            _blnvalid = false;
                            return _blnvalid;
                        }

                        if (Convert.ToDouble(txtRdmAmt.Text.Trim()) == 0)
                        {
                            lblErrMsg.Text = "Amount cannot be Zero";
                            _blnvalid = false;
                            return _blnvalid;
                        }
                        // The minimum check is skipped when txtMinRdmAmt is empty, unlike the unit
                        // and SIP minimums, which parse their field whenever they are reached.
                        if ((txtRdmAmt.Text.Trim() != string.Empty && txtMinRdmAmt.Text.Trim() != string.Empty) && (Convert.ToDouble(txtRdmAmt.Text.Trim()) < Convert.ToDouble(txtMinRdmAmt.Text.Trim())))
                        {
                            lblErrMsg.Text = "Amount is less than Minimum Amount";
                            _blnvalid = false;
                            return _blnvalid;
                        }
                    }
                    #endregion
                }

            }
            catch (Exception _excErrorMessage)
            {
                // Any exception counts as invalid, so the method returns false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADING, "frmSIPSWPOrderEntry", "InitialValidations", _excErrorMessage);
                _blnvalid = false;
            }
            // Reached when no rule failed, or after an exception with the flag already false.
            return _blnvalid;
        }      
    }

}
