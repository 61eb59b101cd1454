/*
 * Runs the load, close and server-reply handling of the mutual fund SIP/XIP/SWP order entry form.
 * On load, the form registers itself in the shared MF form dictionary and stack, hooks its events,
 * applies defaults and colours the source panel by order kind. On close, it unhooks those events,
 * clears the MDI's reference and hands focus to another MF form. Socket callbacks for order
 * confirmations, offline instruction replies and error replies move to the UI thread and are
 * matched against OrderSequenceNo. A match stops tmrOrderUnload and then either closes the form
 * with a system message and book refresh, or shows the reason. The exchange combo, session label,
 * NRI settlement type and amount stepping follow the selected exchange and client.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        //Subscribe Events 
        #region Subscribe Events

        private void frmMFESIPSWPOrderEntry_Load(object sender, EventArgs e)
        {
            // The form name is the key, so a repeated load of the same form neither calls Add with
            // an existing key (which Dictionary.Add rejects) nor pushes the form onto the stack a
            // second time.
            if (!clsVariables.dictMFForms.ContainsKey(this.Name))
            {
                clsVariables.dictMFForms.Add(this.Name, this);
                clsVariables.mfFormStack.Push(this);
            }

            // Events hooked here are unhooked in the FormClosed handler below, so the two calls
            // have to stay paired.
            SubscribeEvents();
            //Set Default Values
            InitialSettings();
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TOPMIDDLE);
            FormBorderStyle = FormBorderStyle.None;

            //If UserType = "O" and cboSIPSWP = "XIP" then the client is populated on loading the order screen
            if (RaldeVia.MiraVex.clsVariables.gstrUserType == 'O'.ToString())
            {
                // For an "O" user with XIP selected, the Leave handler is called directly so the
                // client loads from the typed id alone, without the user tabbing out of the field.
                if (cboSIPSWP.Text == "XIP")
                {
                    // To work with only Client Id entry and not ID Type
                    txtClientId_Leave(sender, e);
                }
            }
            txtFacilitatorCode.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);
            txtAMCName.SelectionStart = 0;
            txtAmount.Focus();
            rdAmount.Enabled = false;

            // The transaction mode label and combo are hidden on this form whatever order kind is
            // selected.
            lblTxnMode.Visible = false;
            cboTxnMode.Visible = false;

            //auto populate client id for speedex user without searching
            if (RaldeVia.MiraVex.clsVariables.gstrUserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
            {
                // To work with only Client Id entry and not ID Type
                txtClientId_Leave(sender, e);
            }
            // The panel colour marks direction: SIP and XIP take the shared buy colour, SWP the
            // sell colour, and any other text leaves the colour unchanged.
            if (this.cboSIPSWP.Text == "SIP" || this.cboSIPSWP.Text == "XIP")
            {
                pnlSource.BackColor = RaldeVia.MiraVex.clsVariables.buyColor;
            }
            if (this.cboSIPSWP.Text == "SWP")
            {
                pnlSource.BackColor = RaldeVia.MiraVex.clsVariables.sellColor;
            }

        }

        private void frmMFESIPSWPOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnSubscribeEvents();
            // This shared flag is set to true on every close of this form.
            clsVariables.isStartDateReceived = true;

            // Clearing the MDI reference makes the reply handlers, which test it for null, skip
            // enabling or closing a form that is gone.
            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
            Form objForm = default(Form);
            // SetFocusInMFForms is handed the closing form and returns another MF form to focus,
            // or null when there is none to focus.
            objForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
            if (objForm != null)
            {
                objForm.Focus();
            }
        }
        #endregion Subscribe Events

        /// <summary>
        /// Fills the exchange combo from distinct EXCH_MASTER ids, keeping only BSE and NSE, each
        /// only when its firm-level MF flag is on, then shows the market session for the chosen
        /// exchange.
        /// </summary>
        private void InitializeExchCombo()
        {
            try
            {
                // Clearing first keeps repeated calls from duplicating entries.
                cboExch.Items.Clear();

                string strSql = "select distinct EXM_EXCH_ID from EXCH_MASTER  order by EXM_EXCH_ID";

                DataTable dtbExch = new DataTable();
                dtbExch = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                if (dtbExch != null && dtbExch.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtbExch.Rows)
                    {
                        //NSE and BSE MF checkboxes at firm level
                        if (dr["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF)
                        {
                            cboExch.Items.Add(dr["EXM_EXCH_ID"].ToString());
                        }
                        else if (dr["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF)
                        {
                            cboExch.Items.Add(dr["EXM_EXCH_ID"].ToString());
                        }
                    }
                    // The first added entry follows the query's ordering; with both flags on, BSE
                    // sorts before NSE and becomes the selection.
                    cboExch.Text = cboExch.Items[0].ToString();
                }


                // The session is fetched with "SP" for the selected exchange; a blank result
                // leaves lblSession showing its previous text.
                string strSes = clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), "SP");
                if (strSes.Trim() != string.Empty)
                {
                    lblSession.Text = strSes.Trim();
                }
            }
            catch (Exception ex)
            {
                // A failure is logged at emergency level and the combo keeps whatever items were
                // added before it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "gobfrmMFESIPSWPOrderEntry", "InitializeExchCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IN);
            }
        }


        public void mobjMatrixSock_OnInternalOrderConfReceivedXSIP(byte[] data)
        {
            try
            {
                // Socket callbacks arrive off the UI thread; Invoke re-runs the work on the UI
                // thread with the same bytes, and the return stops this pass from touching
                // controls. The marshalled call targets
                // mobjMatrixSock_OnInternalOrderConfReceived, whose body matches this one.
                if (this.InvokeRequired)
                {
                    this.Invoke(new SIPSWPOrderEntryResponse1(mobjMatrixSock_OnInternalOrderConfReceived), new object[] { data });
                    return;
                }

                InteractiveStructure.OE_MF_REPLY OrderConf = new InteractiveStructure.OE_MF_REPLY();

                OrderConf = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, OrderConf.GetType());
                // Twiddle runs on the struct before any header field is compared.
                OrderConf.Twiddle();


                // Only a reply carrying the pending order's sequence number is acted on; replies
                // for other requests pass through untouched.
                if (OrderConf.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // Zeroing the number and stopping tmrOrderUnload mark the order as answered,
                    // so a repeat of the same reply no longer matches.
                    OrderSequenceNo = 0;
                    this.tmrOrderUnload.Enabled = false;
                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = true;
                    }
                    // With a non-zero ErrorId nothing more is done here; the form is re-enabled
                    // and left open.
                    if (OrderConf.IntRespHeader.ErrorId == 0)
                    {
                        btnSIPSWP.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                        this.lblErrMsg.Text = string.Empty;
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            // Close raises FormClosed, which also nulls the MDI reference; the
                            // assignment below covers the path where the reference was already
                            // null.
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                        }
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        // The SIP/SWP book is refreshed only when gnOrderType is 1 and the book
                        // form is open.
                        if (clsVariables.gnOrderType == 1)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMFESIPSWPOrderEntry", "mobjMatrixSock_OnInternalOrderConfReceivedXSIP", ex, string.Empty, clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IN);
            }
        }

        /// <summary>
        /// Handles ordinary order confirmations exactly as the XSIP handler above does, and is also
        /// the method that handler marshals to.
        /// </summary>
        public void mobjMatrixSock_OnInternalOrderConfReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SIPSWPOrderEntryResponse1(mobjMatrixSock_OnInternalOrderConfReceived), new object[] { data });
                    return;
                }

                InteractiveStructure.OE_MF_REPLY OrderConf = new InteractiveStructure.OE_MF_REPLY();

                OrderConf = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, OrderConf.GetType());
                OrderConf.Twiddle();


                // As above, the pending sequence number gates every UI change.
                if (OrderConf.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    OrderSequenceNo = 0;
                    this.tmrOrderUnload.Enabled = false;
                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = true;
                    }
                    if (OrderConf.IntRespHeader.ErrorId == 0)
                    {
                        btnSIPSWP.Enabled = true;
                        btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                        this.lblErrMsg.Text = string.Empty;
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                        }
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        //Refresh when order confirmation is set
                        if (clsVariables.gnOrderType == 1)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMFESIPSWPOrderEntry", "OnInternalOrderConfReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IN);
            }
        }

        /// <summary>
        /// Handles an error reply for the pending order: shows the reason, offers a bank hold on a
        /// funds shortfall, and posts an "ORDER NOT SENT" system message.
        /// </summary>
        public void mobjMatrixSock_OnInternalErrorReceived(byte[] data)
        {
            var str = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SIPSWPOrderEntryResponse1(mobjMatrixSock_OnInternalErrorReceived), new object[] { data });
                    return;
                }

                InteractiveStructure.INT_ERRORRESPONCESEND ErrResp = new InteractiveStructure.INT_ERRORRESPONCESEND();

                // Error replies are read with RawDeserialize from offset 0 rather than
                // ConvertByteTOStructure, then twiddled like the confirmations.
                ErrResp = (InteractiveStructure.INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, ErrResp.GetType());
                ErrResp.Twiddle();

                // OrderSequenceNo is left as it is here, unlike in the confirmation handlers, so a
                // later reply with the same number still matches.
                if (ErrResp.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    tmrOrderUnload.Enabled = false;
                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = true;
                    }
                    // A message beginning "P|" (compared after ToUpper) carries a funds shortfall;
                    // for example "P|2500" yields gdFundsQty 2500 and the label "Funds
                    // Insufficient By Rs. 2500".
                    if (ErrResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "P|")
                    {
                        clsVariables.gdFundsQty = Convert.ToDouble(ErrResp.ErrorMessage.Trim().ToUpper().Substring(2));
                        lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty;
                        //for futuristic bank function
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // Speedex operator users get only the hold button, and only when
                            // gbBankHold is set.
                            if(clsVariables.gbBankHold)
                            {
                                cmdHold.Visible = true;
                                cmdHold.Enabled = true;
                                this.cmdHold.Focus();
                            }
                        }
                        //Popuate Bank and DP detail for Transact user
                        else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            // Transact users also get the bank name and bank detail combos shown
                            // and filled before the hold button takes focus.
                            if (clsVariables.gbBankHold) 
                            {
                                cmdHold.Visible = true;
                                cmdHold.Enabled = true;
                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Visible = true;
                                cboBankDetails.Visible = true;
                                cboBankDetails.Enabled = true;
                                this.cmdHold.Focus();

                                DataTable dtbBank = new DataTable();
                                DataTable dtbDP = new DataTable();

                                // Single quotes in the client id are doubled so they stay inside
                                // the SQL string literal.
                                string strClientIdSql = this.txtClientId.Text.Trim().Replace("'", "''");
                                dtbBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '"
                                                                                     + strClientIdSql + "'");
                                dtbDP = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '"
                                                                                     + strClientIdSql + "'");
                                // If either lookup returns an empty table, the details are
                                // requested over the network through Populate_BankDp_Details_tcp;
                                // when both have rows they are filled from the database. A null
                                // table does not count as empty here.
                                if ((dtbBank != null && dtbBank.Rows.Count == 0) || (dtbDP != null && dtbDP.Rows.Count == 0))
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }

                                // The shortfall text is written again after the bank and DP
                                // population, so it is what the label shows afterwards.
                                lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty;                              
                            }
                        }
                    }
                    else
                    {
                        // Any reply without the "P|" prefix is shown as received, trimmed.
                        lblErrMsg.Text = ErrResp.ErrorMessage.ToString().Trim();
                    }
                    string strSegment = ErrResp.IntRespHeader.MsgCode.ToString();
                    string exchangeType = ErrResp.IntRespHeader.Segment.ToString();
                    //
                    string strclientId = txtClientId.Text.Trim();
                    string strexch = cboExch.Text.Trim();
                    string strscm = txtSchID.Text.Trim();
                    string strSipType = " for " + cboSIPSWP.Text.Trim();

                    // The reason is whatever lblErrMsg ends up showing, so a shortfall reply
                    // reports the "Funds Insufficient" text rather than the raw "P|" message.
                    str = " ORDER NOT SENT : Exchange : " + strexch + " SchemeID : " + strscm + strSipType + " for Client: " + strclientId + " Reason : " + lblErrMsg.Text.Trim().ToString();
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(str);
                    // Buttons and cursor are restored for every matched error, so the user can
                    // correct the order and submit again.
                    btnSIPSWP.Enabled = true;
                    btnCancel.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMFESIPSWPOrderEntry", "OnInternalErrorReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IN);
            }
        }

        /// <summary>
        /// On an exchange change, clears the error and session text, fetches the new exchange's
        /// session, and decides whether the NRI settlement type picker is offered.
        /// </summary>
        private void cboExch_SelectedValueChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty; //Reset error on exch change
            bool blnNRInternal = false;
            string strClientType = string.Empty;
            try
            {
                lblSession.Text = string.Empty;
                string strSes = clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), "SP");
                if (strSes.Trim() != string.Empty)
                {
                    lblSession.Text = strSes.Trim();
                }
                // Speedex operators take the client type from gstrOWSClientType; other users look
                // it up by client id, which also sets blnNRInternal. For speedex users
                // blnNRInternal stays false.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    strClientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out blnNRInternal, out strClientType);
                }

                if (strClientType == "NR")
                {
                    // GetNRISettlementType fills cboSettType by reference and returns text; an
                    // empty return with items in the list means a choice is available.
                    string strSettType = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSettType, cboExch.Text.Trim(), "I", 'M', 'C', txtClientId.Text.Trim(), blnNRInternal);

                    if (strSettType == string.Empty && cboSettType.Items.Count > 0)
                    {
                        cboSettType.Visible = true;
                        lblSettType.Visible = true;
                        cboSettType.Enabled = true;
                    }
                    else
                    {
                        // Any non-empty return, or an empty list, is treated as a message: it is
                        // shown and the picker is cleared and hidden.
                        lblErrMsg.Text = "";
                        lblErrMsg.Text = strSettType;
                        lblErrMsg.Visible = true;
                        cboSettType.Items.Clear();
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
                else
                {
                    // Clients of any other type never see the settlement type, and its list is
                    // emptied.
                    cboSettType.Items.Clear();
                    cboSettType.Visible = false;
                    lblSettType.Visible = false;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMFESIPSWPOrderEntry", "cboExch_SelectedValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IN);
            }
        }

        /// <summary>
        /// Up and Down arrows step the amount by the purchase multiple. With amount 1000 and
        /// multiple 500, Up gives 1500 and Down gives 500. An empty amount box is never stepped.
        /// </summary>
        private void txtAmount_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;

                if (e.KeyCode == Keys.Up)
                {
                    if (txtAmount.Text != string.Empty)
                    {
                        txtAmount.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text) + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtPurchaseMultiple.Text));
                    }
                }

                else if (e.KeyCode == Keys.Down)
                {
                    if (txtAmount.Text != string.Empty)
                    {
                        double dblL3 = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text) - RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtPurchaseMultiple.Text);
                        // A step below zero, for example Down from 300 with multiple 500 giving
                        // -200, marks the key handled and leaves the amount unchanged.
                        if (dblL3 < 0)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtAmount.Text = dblL3.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMFESIPSWPOrderEntry", "txtAmount_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IN);
            }
        }

        /// <summary>
        /// Returns whether the order may go ahead on client grounds; only 'T' users are checked,
        /// and every other user type passes.
        /// </summary>
        private bool ChkClientIsValid()
        {
            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // For a 'T' user an empty client id fails without any message.
                    if (txtClientId.Text.Trim() != string.Empty)
                    {
                        if (clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()) == false)
                        {
                            // A failed ClientValidation shows "Invalid ClientID" and empties the
                            // shared folio details table before returning false.
                            lblErrMsg.Text = "Invalid ClientID";
                            clsVariables.tblFolioDetails.Rows.Clear();
                            string strClientIDType = string.Empty;
                            string strIDType = string.Empty;
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMFESIPSWPOrderEntry", "ChkClientIsValid", ex, string.Empty, clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IN);
                // An exception during the check counts as invalid.
                return false;
            }
        }

        /// <summary>
        /// Handles the reply to an offline (off-market) SIP, XSIP or SWP instruction. On success it
        /// posts a system message, refreshes the book and closes the form.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SIPSWPOrderEntryResponse11(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_RSP_Received), new object[] { data });
                    return;
                }
                InteractiveStructure.OE_MF_REPLY OrderConf = new InteractiveStructure.OE_MF_REPLY();
                OrderConf = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, OrderConf.GetType());
                OrderConf.Twiddle();
                // Replies for any segment other than 'M' are ignored before the sequence number is
                // checked.
                if (OrderConf.IntRespHeader.Segment != 'M')
                {
                    return;
                }
                if (OrderConf.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // Here the sequence number is cleared and the timer stopped only while the MDI
                    // still holds the form; with the reference null the reply changes nothing.
                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                    {
                        OrderSequenceNo = 0;
                        this.tmrOrderUnload.Enabled = false;
                        // On a non-zero ErrorId the form stays open and this handler shows no
                        // message.
                        if (OrderConf.IntRespHeader.ErrorId == 0)
                        {
                            this.Cursor = Cursors.Default;
                            lblErrMsg.Text = string.Empty;
                            // PurchRedeem picks the message wording: "X" reports XSIP, "W" reports
                            // SWP, and any other value reports SIP.
                            if (OrderConf.PurchRedeem.ToString().Trim() == "X")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET XSIP ORDER INSTRUCTION ENTRY ON  " + clsBALCommon.gobjclsFunction.getString(OrderConf.IntRespHeader.ExcgId) + ". Internal Order No : " + OrderConf.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(OrderConf.ClientId).Trim());
                            }
                            else if (OrderConf.PurchRedeem.ToString().Trim() == "W")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET SWP ORDER INSTRUCTION ENTRY ON  " + clsBALCommon.gobjclsFunction.getString(OrderConf.IntRespHeader.ExcgId) + ". Internal Order No : " + OrderConf.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(OrderConf.ClientId).Trim());
                            }
                            else
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET SIP ORDER INSTRUCTION ENTRY ON  " + clsBALCommon.gobjclsFunction.getString(OrderConf.IntRespHeader.ExcgId) + ". Internal Order No : " + OrderConf.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(OrderConf.ClientId).Trim());
                            }
                            if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                            {
                                clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                            }
                            // Unlike the confirmation handlers, the book refresh here does not
                            // depend on gnOrderType.
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                            }
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMFESIPSWPOrderEntry", "mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.IN);
            }
        }
    }
}
