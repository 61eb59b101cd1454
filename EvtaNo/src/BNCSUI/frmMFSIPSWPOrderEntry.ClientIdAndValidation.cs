/*
 * Holds the client-ID, socket-reply and validation logic of the SIP/SWP order entry form. Socket
 * replies arrive as byte arrays, possibly on a non-UI thread, so each handler first re-enters
 * itself on the UI thread through Invoke or BeginInvoke, then converts the bytes to a reply
 * structure. Order replies are acted on only when their sequence number matches OrderSequenceNo.
 * They then update lblErrMsg, re-enable the buttons, or close the form held in clsMain.gobjFrmMdi
 * and refresh the book form. Client-ID edits and InitialValidations share static state in
 * clsVariables, such as tblFolioDetails, gstrOWSClientType and gdFundsQty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using OE_MF_REPLY = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY;
using INT_ERRORRESPONCESEND = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        /// <summary>
        /// Detaches this form's handlers from mobjMatrixSock. Each -= builds a new delegate, but
        /// delegates compare by target and method, so the matching subscription is still removed.
        /// The null check turns the call into a no-op when no socket object exists.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if(mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                mobjMatrixSock.OnInternalOrderConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalOrderConfReceived);
                mobjMatrixSock.OnExchangeModCanConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanConfReceived);
                
                mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_RSP_Received);
                mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_MODIFY_RSP_Received);
                mobjMatrixSock.TC_INT_MF_SIP_START_DATE_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received);
                mobjMatrixSock.OnInternalOrderConfReceivedXSIP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalOrderConfReceivedXSIP);
                mobjMatrixSock.TC_INT_OFF_MF_XSIP_OE_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OFF_MF_XSIP_OE_RESP_Received);
                mobjMatrixSock.TC_INT_MANDATE_QRY_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received);
                mobjMatrixSock.TC_INT_UTIL_AMT_MANDATE_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UTIL_AMT_MANDATE_Received);
                mobjMatrixSock.TC_INT_UCC_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                mobjMatrixSock.OnMFDFolioRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                }    
            }
            catch (Exception Ex)
            {
                // Exceptions are logged at DEBUG criticality and swallowed, so the caller never
                // sees a failure to detach.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATIONLOG, "frmMFSIPSWPOrderEntry", "UnSubscribeEvents", Ex, String.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.BLUE, String.Empty, clsConstantsEnums.EnumRequestType.INTERACTIVE);
            }
        }

        /// <summary>
        /// Handles the exchange reply to a modify or cancel request. Only ErrorId 0 has any effect:
        /// it closes the entry form referenced by the MDI parent, clears that reference and
        /// refreshes the SIP/SWP book if one is open. Non-zero error replies are dropped without
        /// any message.
        /// </summary>
        public void mobjMatrixSock_OnExchangeModCanConfReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    // Invoke blocks the socket thread until the UI thread has run this same method
                    // with the same buffer; the re-entered call takes the else branch.
                    this.Invoke(new SIPSWPOrderEntryResponse1(mobjMatrixSock_OnExchangeModCanConfReceived), new object[] { data });
                }
                else
                {
                    OE_MF_REPLY objResp = new OE_MF_REPLY();
                    // The instance created above serves only to supply the target type; the
                    // converted structure replaces it.
                    objResp = (OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objResp.GetType());
                    // Twiddle is called before any header field is read, since ErrorId is tested
                    // right after it.
                    objResp.Twiddle();
                    if (objResp.IntRespHeader.ErrorId == 0)
                    {
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                        }
                        // The reference is cleared even when it was already null, so later checks
                        // on it see no open entry form.
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATIONLOG, "frmMFSIPOrderEntry", "OnExchangeModCanConfReceived", Ex, String.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.BLUE, String.Empty, clsConstantsEnums.EnumRequestType.INTERACTIVE);
            }
        }

        /// <summary>
        /// Runs on every change to the client ID, including each keystroke. The error label, the
        /// shared folio table and the NRI flag are reset first, so values from the previous client
        /// never survive a lookup. The lookup then fills the exchange client ID and KYC boxes, sets
        /// the NRI flag and shows or hides the settlement-type combo.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = String.Empty;
            clsVariables.tblFolioDetails.Rows.Clear();
            string sClientType = String.Empty;
            string sExchClientID = String.Empty;
            string sCMCKYCNumber = String.Empty;
            string sBSEClienttype = String.Empty;
            Boolean isIndividual = false;
            isNRIClient = false;
            
            
            

            try
            {
                if (txtClientId.Text.Trim() != String.Empty)
                {
                    // The lookup runs only for a non-blank ID; for a blank ID the three out values
                    // keep their empty defaults, which sends the code into the clearing branch
                    // below.
                    clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId, out sClientType, out sExchClientID, out sCMCKYCNumber);
                }

                // The exchange client ID box is disabled in both branches, so after any change the
                // user can never edit it directly.
                if(sExchClientID != string.Empty)
                {
                    lsExchClientId = sExchClientID;
                    this.txtExchClientId.Text = lsExchClientId;
                    this.txtExchClientId.Enabled = false;
                }
                else
                {
                    txtExchClientId.Text = string.Empty;
                    txtKYC.Text = string.Empty;
                    txtExchClientId.Enabled = false;
                }

                // The KYC box is disabled whether or not a number was found; its text is cleared
                // only in the branch above that runs when no exchange ID was returned.
                if (sCMCKYCNumber == String.Empty)
                {
                    txtKYC.Enabled = false;
                }

                if (sCMCKYCNumber != String.Empty)
                {
                    txtKYC.Text = sCMCKYCNumber;
                    txtKYC.Enabled = false;
                }

                
                
                // Only the exact code "NR" from the first lookup marks the client as NRI; any
                // other value, including empty, clears the flag.
                if (sClientType == "NR")
                    isNRIClient = true;
                else
                    isNRIClient = false;

                // For the operator user type the client type is kept in the global
                // gstrOWSClientType, and bank details are reloaded for the typed ID. A blank
                // lookup leaves the previous global value in place, and that value is what the
                // settlement logic below reads for this user type.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (sClientType != String.Empty)
                    {
                        clsVariables.gstrOWSClientType = sClientType;
                    }

                    clsBALCommon.gobjclsFunction.PopulateBankDetails(ref cboBankName, txtClientId.Text.Trim());
                }

                // Stores the trimmed ID for reuse only when the user type is 'T' and Retain is
                // checked; otherwise the retained client is left unchanged.
                if (clsBALCommon.gobjclsLogin.UserType == 'T' && chkRetain.Checked)
                {
                    clsVariables.gsSIPRetainedClient = txtClientId.Text.Trim();
                }   

                if (cboSIPSWP.Text == "XIP")
                {
                    // The boolean result of ClientValidation is not used here; InitialValidations
                    // repeats the check and acts on its result.
                    clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim());
                }

                // The operator user type takes the client type from the global set above, and
                // isIndividual stays false. Other user types get both values from GetClientType.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    sBSEClienttype = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out isIndividual, out sBSEClienttype);
                }

                if (sBSEClienttype == "NR")
                {
                    // GetNRISettlementType fills cboSettType by reference and returns error text,
                    // where an empty string means success.
                    string errorMsgcbo = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSettType, cboExch.Text.Trim(), "I", 'M', 'C', txtClientId.Text.Trim(), isIndividual);

                    // The combo is shown only when there is no error and at least one item was
                    // added; an empty error with zero items falls to the else branch, which hides
                    // the combo and leaves the label blank.
                    if (errorMsgcbo == String.Empty && cboSettType.Items.Count > 0)
                    {
                        cboSettType.Visible = true;
                        lblSettType.Visible = true;
                        cboSettType.Enabled = true;
                    }
                    else
                    {
                        lblErrMsg.Text = "";
                        lblErrMsg.Text = errorMsgcbo;
                        lblErrMsg.Visible = true;
                        cboSettType.Items.Clear();
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
                else
                {
                    // For non-NRI clients the settlement-type combo is emptied and hidden, so no
                    // settlement type from an earlier NRI client can be carried over.
                    cboSettType.Items.Clear();
                    cboSettType.Visible = false;
                    lblSettType.Visible = false;
                }

                // The DP/physical choices are cleared on every client change and must be filled
                // again for the new client.
                cboDpPhysical.Items.Clear();
                cboDpPhysical.Text = String.Empty;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATIONLOG, "frmMFSIPOrderEntry", "txtClientId_TextChanged", Ex, String.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.BLUE, String.Empty, clsConstantsEnums.EnumRequestType.INTERACTIVE);
            }
        }

        /// <summary>
        /// Filters keystrokes in the client ID box. Only letters, digits, '&amp;' and backspace are
        /// let through; any other key is marked handled and discarded.
        /// </summary>
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = String.Empty;
            // Inside a .NET character class \b means backspace. The pattern is unanchored, but the
            // input is a single character, so IsMatch tests exactly that character.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// For user type 'T', a double-click opens the MF client list, pre-filled with the current
        /// ID. Any existing list window is closed and discarded first, so each double-click shows a
        /// fresh list built from the current text. Other user types get no action beyond clearing
        /// the error label.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            lblErrMsg.Text = String.Empty;
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    if (clsVariables.isClientListLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                        clsVariables.isClientListLoaded = false;
                    }
                    // Covers a list window that exists while the loaded flag is false; the block
                    // above covers the flag being true.
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    }
                    // When control gets here, both blocks above have left the reference null, so a
                    // new list form is created.
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.ShowInTaskbar = false;
                        // PropClientListLoadedFrom tells the list which screen opened it, and
                        // PropClientID seeds it with the trimmed ID typed so far.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.ClientListMFOrderEntry);
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientId.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        // The flag is set only after the window has been shown, so a failure
                        // during Show leaves it false.
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception Ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATIONLOG, "frmMFSIPSWPOrderEntry", "txtClientId_DoubleClick", Ex, String.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.BLUE, String.Empty, clsConstantsEnums.EnumRequestType.INTERACTIVE);
                }
            }
        }

        /// <summary>
        /// Forwards an outgoing request to the MDI parent's ORS send; a null buffer is dropped
        /// without sending anything.
        /// </summary>
        public void OnSendData(Byte[] data)
        {
            if (data != null)
                clsMain.gobjFrmMdi.SendDataToOrs(data);
        }

        /// <summary>
        /// Handles the reply to a SIP/SWP order sent from this form. BeginInvoke queues the work on
        /// the UI thread and returns at once, so the socket thread is not held. A reply is ignored
        /// unless its sequence number equals OrderSequenceNo and the MDI parent still references an
        /// entry form. Success closes that form; an error keeps it open and shows the reason in
        /// lblErrMsg.
        /// </summary>
        public void OnSIPSWPOrderConfReceived(byte[] data)
        {
            string sMsgCode = String.Empty;
            string sErrMsg = String.Empty;

            try
            {
                if (this.InvokeRequired == true)
                {
                    this.BeginInvoke(new SIPSWPOrderEntryResponse1(OnSIPSWPOrderConfReceived), new object[] { data });
                }
                else
                {
                    INT_ERRORRESPONCESEND PSResult;
                    // The reply is read from offset 0 of the buffer and passed through Twiddle
                    // before SeqNo and ErrorId are compared.
                    PSResult = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, typeof(INT_ERRORRESPONCESEND));
                    PSResult.Twiddle();
                    if (PSResult.IntRespHeader.SeqNo == OrderSequenceNo && clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                    {
                        // Stops the unload timer and re-enables the entry form as soon as a
                        // matching reply arrives, whatever its outcome.
                        tmrOrderUnload.Enabled = false;
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = true;

                        if (PSResult.IntRespHeader.ErrorId == 0)
                        {
                            // Both branches show the reply text and close the form; order type 2
                            // also refreshes the SIP/SWP book when it is open.
                            if (clsVariables.gnOrderType == 2)
                            {
                                    MessageBox.Show(Convert.ToString(PSResult.ErrorMessage).Trim(), "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                                    if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                                    }
                            }
                            else
                            {
                                    MessageBox.Show(Convert.ToString(PSResult.ErrorMessage).Trim(), "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                            }
                        }
                        else if (PSResult.IntRespHeader.ErrorId != 0)
                        {
                            // The error text may carry a two-character prefix followed by a
                            // number. For example, "P|1500.5" sets gdFundsQty to 1500.5 and shows
                            // "Funds Insufficient By Rs. 1500.5". "R|" reports a unit shortfall in
                            // the same way, and any other text is shown as it is.
                            if (PSResult.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "P|")
                            {
                                clsVariables.gdFundsQty = Convert.ToDouble(PSResult.ErrorMessage.Trim().ToUpper().Substring(2));
                                lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty;
                                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    if (clsVariables.gsFundHoldRel.Substring(1, 1) != "N")
                                    {
                                    }
                                }
                            }
                            else if (PSResult.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "R|")
                            {
                                clsVariables.gdFundsQty = Convert.ToDouble(PSResult.ErrorMessage.Trim().ToUpper().Substring(2));
                                lblErrMsg.Text = "You are falling short of " + clsVariables.gdFundsQty + " units to complete this transaction.";
                            }
                            else
                            {
                                lblErrMsg.Text = Convert.ToString(PSResult.ErrorMessage).Trim();
                            }
                        }
                        // The steps from here run for success and error alike: the reply text goes
                        // to the system message list, the buttons come back and the cursor is
                        // reset.
                        sMsgCode = Convert.ToString(PSResult.IntRespHeader.MsgCode);
                        sErrMsg = Convert.ToString(PSResult.ErrorMessage).Trim();
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(sErrMsg);
                        btnSIPSWP.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;

                        // After a success the reference was set to null above, so Activate runs
                        // only on the error path, where the form stays open.
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Activate();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATIONLOG, "gobfrmMFESIPSWPOrderEntry", "OnSIPSWPOrderConfReceived", Ex, String.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.BLUE, String.Empty, clsConstantsEnums.EnumRequestType.INTERACTIVE);
            }
        }

        /// <summary>
        /// Handles an internal error reply for this form's order. A reply that matches
        /// OrderSequenceNo stops the unload timer, re-enables the form and shows the error text. It
        /// also forwards the text to the system messages and restores the buttons and cursor.
        /// Unlike the confirmation handler, it never closes the form and does not check the MDI
        /// reference for null.
        /// </summary>
        public void OnInternalErrorReceived(byte[] data)
        {
            string sMsgCode = String.Empty;
            string sErrMsg = String.Empty;
          
            try
            {
                if (this.InvokeRequired == true)
                {
                    this.BeginInvoke(new SIPSWPOrderEntryResponse1(OnInternalErrorReceived), new object[] { data });
                }
                else
                {
                    INT_ERRORRESPONCESEND PSResult;
                    PSResult = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, typeof(INT_ERRORRESPONCESEND));
                    PSResult.Twiddle();
                    if (PSResult.IntRespHeader.SeqNo == OrderSequenceNo)
                    {
                        tmrOrderUnload.Enabled = false;
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = true;
                        lblErrMsg.Text = Convert.ToString(PSResult.ErrorMessage).Trim();

                        sMsgCode = Convert.ToString(PSResult.IntRespHeader.MsgCode);
                        sErrMsg = Convert.ToString(PSResult.ErrorMessage).Trim();
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(sErrMsg);

                        btnSIPSWP.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATIONLOG, "gobfrmMFESIPSWPOrderEntry", "OnInternalErrorReceived", Ex, String.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.BLUE, String.Empty, clsConstantsEnums.EnumRequestType.INTERACTIVE);
            }
        }

        #region "PROPERTY"
       
            /// <summary>
            /// Gets and sets _AMCID as it stands, with no checks.
            /// </summary>
            public string PropAMCId
            {
                get
                {
                    return _AMCID;
                }
                set
                {
                    _AMCID = value;
                }
            }
            /// <summary>
            /// Gets and sets _PurcType as it stands, with no checks.
            /// </summary>
            public String PropPurchaseType
            {
                get
                {
                    return _PurcType;
                }
                set
                {
                    _PurcType = value;
                }
            }
        #endregion
        public bool InitialValidations()
        {
            string sQuery = string.Empty;
            Boolean result = true;

            // The client is checked against the master only for user type 'T' with a non-blank ID;
            // a blank ID is reported by the later "ClientID cannot be blank" check.
            if (clsBALCommon.gobjclsLogin.UserType == 'T' && txtClientId.Text.Trim() != String.Empty)
            {
                if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                {
                    lblErrMsg.Text = "Invalid ClientID";
                    clsVariables.tblFolioDetails.Rows.Clear();
                    result = false;
                    return result;
                }
            }

            if (txtExchClientId.Text.Trim() == String.Empty)
            {
                lblErrMsg.Text = "ExchClientID cannot be blank";
                result = false;
                return result;
            }

            if (txtSchID.Text.Trim() == String.Empty)
            {
                lblErrMsg.Text = "SchemeID cannot be blank";
                result = false;
                return result;
            }

            if (txtSchemeName.Text.Trim() == String.Empty)
            {
                lblErrMsg.Text = "SchemeName cannot be blank";
                result = false;
                return result;
            }

            if (txtClientId.Text.Trim() == String.Empty)
            {
                lblErrMsg.Text = "ClientID cannot be blank";
                result = false;
                return result;
            }
            
            if (cboSIPSWP.Text == "SIP" || cboSIPSWP.Text == "XIP")
            {
                DateTime dtpEndDateValue = dtpSIPEndDate.Value;
                // A start date later than the end picker's value fails; equal dates pass. A blank
                // start date skips this comparison and is reported further down.
                if (cboSIPStartDate.Text.Trim() != String.Empty && Convert.ToDateTime(dtpEndDateValue.ToString()) < Convert.ToDateTime(cboSIPStartDate.Text))
                {
                    lblErrMsg.Text = "Start date cannot be greater than End date.";
                    result = false;
                    return result;
                }
                if (txtAmount.Text.Trim() == String.Empty)
                {
                    lblErrMsg.Text = "Please enter amount for placing the request.";
                    result = false;
                    return result;
                }

                if (Convert.ToDouble(txtAmount.Text.Trim()) == 0)
                {
                    lblErrMsg.Text = "Amount cannot be Zero";
                    result = false;
                    return result;
                }

                if (txtPurchaseMultiple.Text.Trim() == String.Empty)
                {
                    lblErrMsg.Text = "SIP Amount Multiplier cannot be blank";
                    result = false;
                    return result;
                }

                if (txtAmount.Text != string.Empty)
                {
                    // The amount is compared with the scheme minimum as doubles; for example, 500
                    // against a minimum of 1000 fails.
                    if ((Convert.ToDouble(txtAmount.Text.Trim()) < Convert.ToDouble(txtMinPurAmt.Text.Trim())))
                    {
                        lblErrMsg.Text = "Please enter amount greater than or equal to Minimum Amount.";
                        result = false;
                        return result;
                    }

                    // Above the maximum, the scheme's ISIN is looked up, then an L1-settlement
                    // scheme with the same ISIN. When one exists, the user may switch to it.
                    // Either answer continues to the multiplier check without returning false.
                    // When none exists, the amount is rejected.
                    if ((Convert.ToDouble(txtAmount.Text.Trim()) > Convert.ToDouble(txtMaxPurAmt.Text.Trim())))
                    {
                        // Single quotes are doubled so the scheme ID stays inside the SQL string
                        // literal.
                        sQuery = "SELECT MSM_ISIN FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID = '" + txtSchID.Text.Replace("'", "''") + "' ";
                        DataTable rsDtQuery = new DataTable();
                        rsDtQuery = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sQuery);
                        string ISIN = string.Empty;
                        if (rsDtQuery != null && rsDtQuery.Rows.Count > 0)
                        {
                            foreach (DataRow Row in rsDtQuery.Rows)
                            {
                                // If several rows come back, the ISIN from the last row is the one
                                // used.
                                ISIN = Row["MSM_ISIN"].ToString();
                            }
                        }

                        sQuery = "SELECT MSM_SCHEME_ID," +
                            "    MSM_AMC_ID" +
                            "    FROM" +
                           "    MF_SCHEME_MASTER" +
                            "    WHERE"+
                            "    MSM_ISIN = '" + ISIN.Replace("'", "''") + "'" +
                            "   AND   MSM_SETTLEMENT_TYPE = 'L1' ";

                        DataTable rsDtQueryYes = new DataTable();
                        rsDtQueryYes = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sQuery);
                        if (rsDtQueryYes != null && rsDtQueryYes.Rows.Count > 0)
                        {
                            if (MessageBox.Show("Entered amount is greater than maximum purchase amount.\r\nDo you want to change your series from L0 to L1?", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                String amcid = String.Empty;
                                String MCTSchemeId = String.Empty;
                                string sExch = cboExch.Text.Trim();
                                string sFoundSIPSWP = string.Empty;
                                // With several L1 rows, the AMC and scheme IDs from the last row
                                // are the ones passed on.
                                foreach (DataRow Row in rsDtQueryYes.Rows)
                                {
                                    amcid = Row["MSM_AMC_ID"].ToString();
                                    MCTSchemeId = Row["MSM_SCHEME_ID"].ToString();
                                }
                                // Reloads the form for the L1 scheme with purchase type 'I' and
                                // the current exchange; the out value is not read afterwards.
                                PopulateSIPSWPOrderEntry(amcid, MCTSchemeId, Convert.ToChar("I"), sExch, out sFoundSIPSWP);
                            }
                        }
                        else
                        {
                            // When no L1 scheme exists for the ISIN, the amount above the maximum
                            // is rejected.
                            lblErrMsg.Text = "Please enter amount less than or equal to Maximum Amount.";
                            result = false;
                            return result;
                        }
                    }

                    // The amount and the SIP multiplier are both parsed as doubles and passed to
                    // AmtValidation; a false result reports both values in the message.
                    if (clsBALCommon.gobjclsFunction.AmtValidation(Convert.ToDouble(txtAmount.Text.Trim()), Convert.ToDouble(txtPurchaseMultiple.Text.Trim())) == false)
                    {
                        lblErrMsg.Text = "Please enter amount " + txtAmount.Text + " in multiples of SIP Amount Multiplier: " + txtPurchaseMultiple.Text.Trim();
                        result = false;
                        return result;
                    }
                }
                

                // The period must be non-zero unless the frequency is DAILY; for example, MONTHLY
                // with period 0 fails, while DAILY with period 0 passes.
                if (cmbFrequency.Text != "DAILY")
                {
                    if (Convert.ToDouble(cmbPeriod.Text.Trim()) == 0)
                    {
                        lblErrMsg.Text = "Period cannot be Zero";
                        result = false;
                        return result;
                    }
                }

                if (cboSIPStartDate.Text.Trim() == String.Empty)
                {
                    lblErrMsg.Text = "Start Date cannot be blank";
                    result = false;
                    return result;
                }

                DateTime dtCheck;

                // Applies only to BSE and to start dates that parse. TimeSpan.Days counts whole
                // days and drops the rest. For example, a start 30 days and 14 hours ahead gives
                // 30 and passes, while 31 days ahead gives 31 and fails.
                if (cboExch.Text == "BSE" && DateTime.TryParse(cboSIPStartDate.Text, out dtCheck) == true)
                {
                    TimeSpan ts = (dtCheck - DateTime.Now);
                    int daydif = ts.Days;

                    if (daydif > 30)
                    {
                        lblErrMsg.Text = "Start Date cannot be greater than 30 days";
                        result = false;
                        return result;
                    }
                }
            }
            else if (cboSIPSWP.Text == "SWP")
            {
                DateTime dtpEndDateValue = dtpSIPEndDate.Value;
                if (cboSIPStartDate.Text.Trim() != String.Empty && Convert.ToDateTime(dtpEndDateValue.ToString()) < Convert.ToDateTime(cboSIPStartDate.Text))
                {
                    lblErrMsg.Text = "Start date cannot be greater than End date.";
                    result = false;
                    return result;
                }

                if (cmbFrequency.Text != "DAILY")
                {
                    if (Convert.ToDouble(cmbPeriod.Text.Trim()) == 0)
                    {
                        lblErrMsg.Text = "Period cannot be Zero";
                        result = false;
                        return result;
                    }
                }

                if (cboSIPStartDate.Text.Trim() == String.Empty)
                {
                    lblErrMsg.Text = "Start Date cannot be blank";
                    result = false;
                    return result;
                }

                if (rdUnits.Checked == true)
                {
                    if (txtUnits.Text.Trim() == String.Empty)
                    {
                        lblErrMsg.Text = "Units cannot be blank";
                        result = false;
                        return result;
                    }

                    if (Convert.ToDouble(txtUnits.Text.Trim()) == 0)
                    {
                        lblErrMsg.Text = "Units cannot be Zero";
                        result = false;
                        return result;
                    }

                    if (txtUnits.Text != string.Empty)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtUnits.Text.Trim()) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtMinUnits.Text.Trim()))
                        {
                            lblErrMsg.Text = "Units  less than Minimum Units";
                            result = false;
                            return result;
                        }

                        // Units must pass UnitsValidation against ldRedempQtyMul; a failure quotes
                        // both values in the message.
                        if (clsBALCommon.gobjclsFunction.UnitsValidation(Convert.ToDouble(txtUnits.Text.Trim()), ldRedempQtyMul) == false)
                        {
                            lblErrMsg.Text = "Units: " + txtUnits.Text + " is not in Proper multiple of " + ldRedempQtyMul;
                            result = false;
                            return result;
                        }
                    }
                }
                else if (rdAmount.Checked == true)
                {
                    if (txtRdmAmt.Text.Trim() == String.Empty)
                    {
                        lblErrMsg.Text = "Amount cannot be blank";
                        result = false;
                        return result;
                    }

                    if (Convert.ToDouble(txtRdmAmt.Text.Trim()) == 0)
                    {
                        lblErrMsg.Text = "Amount cannot be Zero";
                        result = false;
                        return result;
                    }

                    // The minimum redemption amount is enforced only when the minimum box has
                    // text; when it is blank, any non-zero amount passes.
                    if (txtRdmAmt.Text.Trim() != string.Empty && txtMinRdmAmt.Text.Trim() != string.Empty)
                    {
                        if (Convert.ToDouble(txtRdmAmt.Text.Trim()) < Convert.ToDouble(txtMinRdmAmt.Text.Trim()))
                        {
                            lblErrMsg.Text = "Amount is less than Minimum Amount";
                            result = false;
                            return result;
                        }
                    }
                }
            }

            // Every failing check returns early, so result is always true when control reaches
            // this line.
            return result;
        }
    }
}
