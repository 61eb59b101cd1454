/*
 * Handles the field-level events of the order entry form. Arrow keys step the trigger price by the
 * segment's tick size, and entering a text box selects its contents. Key and mouse shortcuts open
 * the client, security and custodian lists, and a response timer asks the user how to go on. The
 * client, product and bank selections drive which bank, hold, transfer-mode and password controls
 * are shown, and fill the bank account combo from the database. The handlers share state through
 * the clsVariables globals and clsBALCommon objects, and cboBankName_SelectedIndexChanged can
 * overwrite clsVariables.gstrOWSClientType, which the product and client handlers later read.
 * Clearing or retyping the client id resets the bank lists, so bank details must be picked again
 * after the client changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;



namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This form is usefull for entering orders
    /// </summary>
    public partial class frmOrderEntryDrv : System.Windows.Forms.Form
    {
        /// <summary>
        /// Steps the trigger price by one tick: Down subtracts and Up adds, and both do so only
        /// while the box is enabled. The tick comes from a GetSegment lookup keyed by
        /// cboInstrument.Text. Segment "F" uses TickSizeCDX and shows four decimals, and any other
        /// segment uses TickSizeDerivative with two decimals. Any exception, such as a failed
        /// lookup, is logged and the text is left as it was.
        /// </summary>
        private void txtTrgrPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (txtTrgrPrice.Enabled == true)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            double dblTriggerPrice;

                            // Down does nothing on empty text or "0", and a step is applied only
                            // if the result stays at or above zero. So with a tick of 0.05, "0.03"
                            // stays unchanged while "100.50" becomes "100.45".
                            if (txtTrgrPrice.Text != "" && txtTrgrPrice.Text != "0")
                            {
                                // If the text does not parse, dblTriggerPrice is 0, so the
                                // non-negative check below rejects the step and the text is kept.
                                double.TryParse(txtTrgrPrice.Text, out dblTriggerPrice);
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text].ToString() == "F")
                                {
                                    if (dblTriggerPrice - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                    {
                                        dblTriggerPrice = dblTriggerPrice - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                        // The value is written back rounded to the display format,
                                        // so the next key press parses and steps from the rounded
                                        // text.
                                        txtTrgrPrice.Text = dblTriggerPrice.ToString("f4");
                                    }

                                }
                                else
                                {
                                    if (dblTriggerPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                    {
                                        dblTriggerPrice = dblTriggerPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                        txtTrgrPrice.Text = dblTriggerPrice.ToString("f2");
                                    }
                                }

                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            double  dblTriggerPrice;
                            // Up has no empty-text check: empty or unparseable text parses as 0,
                            // so the first Up gives exactly one tick, e.g. "0.05" with a
                            // derivative tick of 0.05.
                            double.TryParse(txtTrgrPrice.Text, out dblTriggerPrice);
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text].ToString() == "F")
                            {
                                dblTriggerPrice = dblTriggerPrice + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                txtTrgrPrice.Text = dblTriggerPrice.ToString("f4");
                            }
                            else
                            {
                                dblTriggerPrice = dblTriggerPrice + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                txtTrgrPrice.Text = dblTriggerPrice.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE_INFORMATION, "frmOrderEntryDrv", "frmOrderEntryDrv_txtTrgrPrice_KeyDown", Ex);
            }

        }

        /// <summary>
        /// Once the box holds two or more characters, every key press except character code 8 beeps
        /// and is swallowed, so typing cannot make the text longer than two characters. Because
        /// entering the box selects all its text, overwriting a full value by typing is blocked as
        /// well, and characters have to be erased first.
        /// </summary>
        private void txtMProt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (txtMProt.Text.Length >= 2)
            {
                if (Strings.Asc(e.KeyChar) != 8)
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Works in two modes chosen by isResFromITS. With a pending response it asks whether to
        /// send the order anyway and then clears the flag. Otherwise, while Cancel is disabled, it
        /// asks whether to unload the screen. If Cancel is already enabled, it only stops the
        /// timer.
        /// </summary>
        private void tmrResp_Tick(object sender, System.EventArgs e)
        {
            string sBankname = string.Empty;

            if (isResFromITS)
            {

                // The bank name is filled only for Buy orders, so for Sell the prompt text has no
                // bank name in it.
                if (cboBuySell.Text == "Buy")
                {
                    sBankname = cboBankName.Text;
                }
                // The timer is stopped before the question, so its ticks cannot stack prompts. Yes
                // re-enables Buy and No re-enables Cancel, so the user always gets one button back.
                tmrResp.Enabled = false;
                if (MessageBox.Show("There is no response from " + sBankname + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnBuy.Enabled = true;
                    tmrResp.Enabled = false;
                }
                else
                {
                    btnCancel.Enabled = true;
                    tmrResp.Enabled = false;
                }
                // Clearing the flag means that when the timer is started again, its ticks go to
                // the unload-prompt branch unless isResFromITS is set again.
                isResFromITS = false;
            }
            else
            {
                // A disabled Cancel button is the condition for prompting. Once Cancel is enabled,
                // here or elsewhere, the next tick just stops the timer.
                if (btnCancel.Enabled == false)
                {
                    tmrResp.Enabled = false;
                    // Only a return value of 1 accepts. Any other answer re-enables the timer, so
                    // the same question comes back on the next tick until it is accepted.
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Entry Screen? ", MessageBoxIcon.Information) == 1)
                    {
                        lblErrMsg.Text = "";
                        lblPriceFreezeErrMsg.Text = "";
                        btnCancel.Enabled = true;
                    }
                    else
                    {
                        tmrResp.Enabled = true;
                    }
                }
                else
                {
                    tmrResp.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Each Enter handler selects the whole text of its box, so the first keystroke replaces
        /// the old value instead of adding to it.
        /// </summary>
        private void txtSecId_Enter(object sender, System.EventArgs e)
        {
            txtSecId.SelectAll();
        }

        private void txtStkPrc_Enter(object sender, System.EventArgs e)
        {
            txtStkPrc.SelectAll();
        }

        private void txtQty_Enter(object sender, System.EventArgs e)
        {
            txtQty.SelectAll();
        }

        private void txtPrice_Enter(object sender, System.EventArgs e)
        {
            txtPrice.SelectAll();
        }

        private void txtMProt_Enter(object sender, System.EventArgs e)
        {
            txtMProt.SelectAll();
        }

        private void txtDQQty_Enter(object sender, System.EventArgs e)
        {
            txtDQQty.SelectAll();
        }

        private void txtTrgrPrice_Enter(object sender, System.EventArgs e)
        {
            txtTrgrPrice.SelectAll();
        }

        private void txtClientId_Enter(object sender, System.EventArgs e)
        {
            txtClientId.SelectAll();
        }

        private void txtExchCliId_Enter(object sender, System.EventArgs e)
        {
            txtExchCliId.SelectAll();
        }

        private void txtCustID_Enter(object sender, System.EventArgs e)
        {
            txtCustID.SelectAll();
        }

        private void txtOINo_Enter(object sender, System.EventArgs e)
        {
            txtOINo.SelectAll();
        }

        private void txtRemark_Enter(object sender, System.EventArgs e)
        {
            txtRemark.SelectAll();
        }

        /// <summary>
        /// Double-clicking the client id opens the client list, the same list the KeyUp shortcuts
        /// open.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, System.EventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// Opens the client list on the Down key, or when Shift is involved and the released key is
        /// F7 or GetKeyState(118) reports -127 or -128. Exceptions are logged, not rethrown.
        /// </summary>
        private void txtClientId_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }

                if (e.Shift || e.KeyCode == Keys.ShiftKey)
                {
                    // The key-state test also lets the list open when Shift is the key released
                    // while that other key is still held, so the release order of the two keys
                    // does not matter.
                    if (e.KeyCode == Keys.F7 || RaldeVia.MiraVex.clsFunctions.GetKeyState(118) == -127 || RaldeVia.MiraVex.clsFunctions.GetKeyState(118) == -128)
                    {
                        ShowClientList();
                    }
                }
            }
            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE_INFORMATION, "frmOrderEntryDrv", "txtClientId_KeyUp", Ex);
            }
        }

        /// <summary>
        /// Every change to the client id resets what depends on the client. It clears the error
        /// text, the settlement type, the bank names, the bank details and the custodian id. It
        /// then reloads the bank names for the listed client types and finishes with
        /// PopulateClientDetails, which sees the reset form.
        /// </summary>
        private void txtClientId_TextChanged(object sender, System.EventArgs e)
        {

            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                // Disabling Hold also makes btnBuy the form's AcceptButton, so pressing Enter on
                // the form now triggers Buy.
                btnHold.Enabled = false;
                this.AcceptButton = btnBuy;
            }

            cboSettType.Items.Clear();
            cboSettType.Visible = false;
            lblSettType.Visible = false;
            cboBankName.Items.Clear();
            cboBankDetails.DataSource = null;
            // For an OPERATOR_SPEEDEX_USER the Hold button and bank controls are shown again on
            // every client change, whatever the product handler set before.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                btnHold.Visible = true;
                lblBankName.Visible = true;
                cboBankName.Enabled = true;
                cboBankName.Visible = true;
                lblBankxDetals.Visible = true;
                cboBankDetails.Enabled = true;
                cboBankDetails.Visible = true;
            }
            txtCustID.Text = string.Empty;

            // Populate_BankDp_Details fills two combos. The DP list goes into this local combo,
            // which is dropped when the method returns, so only the bank names reach the form.
            ComboBox tmpcboDPDetails = new ComboBox();
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                {
                    // The bank names are reloaded only for these five client types. For the others
                    // cboBankName stays empty after the Clear above.
                    clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref tmpcboDPDetails, txtClientId.Text);
                }

            }

            PopulateClientDetails();

        }

        private void txtSecId_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowSecurityList();
        }

        private void txtCustID_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if (e.KeyCode == Keys.F7 || RaldeVia.MiraVex.clsFunctions.GetKeyState(118) == -127 || RaldeVia.MiraVex.clsFunctions.GetKeyState(118) == -128)
                {
                    ShowCustodianList();
                }
            }
        }

        private void frmOrderEntryDrv_Activated(object sender, System.EventArgs e)
        {
            // Stores this form as the active form in the shared variable object each time the
            // window is activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Puts focus on the quantity box and then activates the form, so the focused field is
        /// ready for typing when the window comes to the front.
        /// </summary>
        public void SetFocusOnQty()
        {
            txtQty.Focus();
            this.Activate();
        }





        /// <summary>
        /// Sets up the controls for retail use. Terms, MF quantity and DQ quantity are hidden for
        /// every user. For an OPERATOR_SPEEDEX_USER or client type "IC" the form is locked to one
        /// client, and for all others the bank, transfer-mode and Hold controls are hidden.
        /// Exceptions are logged.
        /// </summary>
        public void EnableDisableControlsForRetail()
        {
            try
            {
                lblTerms.Visible = false;
                cboTerms.Visible = false;
                lblMFQty.Visible = false;
                txtMFQty.Visible = false;

                lblDQQuantity.Visible = false;
                txtDQQty.Visible = false;


                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gstrOWSClientType == "IC")
                {
                    // Assigning the global client id raises txtClientId_TextChanged whenever the
                    // text actually changes, which reloads the bank names and client details for
                    // that client.
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;

                    chkRetain.Visible = false;
                    btnHold.Enabled = false;


                    // The password controls are switched only for the two organisation codes
                    // tested here. This branch passes false, true and the other branch false,
                    // false.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                    }

                    // The custodian id stays editable only for user type 'W'.
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = false;
                        lblCustId.Enabled = false;
                    }

                    // Pro/cli is forced to "CLI" and locked only if that item exists in the list.
                    // Otherwise the combo is left as it was.
                    if (cboProCli.Items.Contains("CLI"))
                    {
                        cboProCli.Text = "CLI";
                        cboProCli.Enabled = false;
                    }


                }
                else
                {

                    lblBankName.Visible = false;
                    cboBankName.Visible = false;
                    lblBankxDetals.Visible = false;
                    cboBankDetails.Visible = false;

                    if(clsVariables.gbUpiPriv)
                    {
                        lblTransferMode.Visible = false;
                        lblUpiId.Visible = false;
                        txtUpiId.Visible = false;
                        cboTransferMode.Visible = false;
                    }

                    btnHold.Visible = false;


                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                    }
                }

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE_INFORMATION, "frmOrderEntryDrv", "EnableDisableControlsForRetail", Ex);
            }
        }

        /// <summary>
        /// CMV changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboProduct_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changing the product clears the error text and resets Hold and AcceptButton. The
            // visibility rules below run only when gstrAFI is false. They only ever set
            // visibility, so a combination that no branch covers keeps whatever was shown before.
            // An example is Buy CASH with gbBankHold false.
            lblErrMsg.Text = "";

            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnBuy;
            }
            string stClientType = string.Empty;
            try
            {
                if (!clsVariables.gstrAFI)
                {
                    // Products CASH, ENCASH and PLEDGE-SELL show controls only for the five listed
                    // client types. A Buy with gbBankHold shows the bank controls and Hold. A Sell
                    // with gbDpHold shows Hold but hides the bank, transfer and UPI controls.
                    if (cboProduct.Text == "CASH" || cboProduct.Text == "ENCASH" || cboProduct.Text == "PLEDGE-SELL")
                    {
                        if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                        {
                            // Both sides are upper-cased, so the Buy/Sell test ignores case.
                            if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                            {
                                if (clsVariables.gbBankHold == true)
                                {
                                    btnHold.Visible = true;
                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    lblBankxDetals.Visible = true;
                                    // The transfer-mode controls are turned on twice on this path,
                                    // and the result is the same as doing it once.
                                    if (clsVariables.gbUpiPriv)
                                    {
                                        cboTransferMode.Visible = true;
                                        lblTransferMode.Visible = true;                                        
                                    }

                                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                    }
                                    cboBankDetails.Visible = true;
                                    if (clsVariables.gbUpiPriv)
                                    {
                                        cboTransferMode.Visible = true;
                                        lblTransferMode.Visible = true;
                                    }
                                }
                            }
                            else //for sell orders
                            {
                                if (clsVariables.gbDpHold == true)
                                {
                                    btnHold.Visible = true;
                                    lblBankxDetals.Visible = false;
                                    cboBankDetails.Visible = false;
                                    lblBankName.Visible = false;
                                    cboBankName.Visible = false;
                                    if (clsVariables.gbUpiPriv)
                                    {
                                        cboTransferMode.Visible = false;
                                        lblTransferMode.Visible = false;
                                        lblUpiId.Visible = false;
                                        txtUpiId.Visible = false;
                                    }

                                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // For any other product the controls depend on gbUpiPriv. With it set, an
                        // OPERATOR_SPEEDEX_USER sees the whole bank, transfer, UPI and Hold group
                        // and other users see none of it. Without it, only the transfer and UPI
                        // controls are hidden, and the bank controls and Hold keep their state.
                        if (clsVariables.gbUpiPriv)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                btnHold.Visible = true;
                                lblBankxDetals.Visible = true;
                                cboBankDetails.Visible = true;
                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                lblBankxDetals.Visible = true;
                                cboTransferMode.Visible = true;
                                lblTransferMode.Visible = true;
                                lblUpiId.Visible = true;
                                txtUpiId.Visible = true;

                            }
                            else
                            {
                                btnHold.Visible = false;
                                lblBankxDetals.Visible = false;
                                cboBankDetails.Visible = false;
                                lblBankName.Visible = false;
                                cboBankName.Visible = false;
                                lblBankxDetals.Visible = false;
                                cboTransferMode.Visible = false;
                                lblTransferMode.Visible = false;
                                lblUpiId.Visible = false;
                                txtUpiId.Visible = false;
                            }

                        }
                        else
                        {
                            cboTransferMode.Visible = false;
                            lblTransferMode.Visible = false;
                            lblUpiId.Visible = false;
                            txtUpiId.Visible = false;
                        }
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                        }
                    }

                    // Sell orders for MARGIN, INTRADAY or E-MARGIN run after the block above, so
                    // this block decides their final state. A speedex operator sees the bank
                    // controls, plus transfer and UPI if gbUpiPriv is set. Everyone else has all
                    // of them hidden.
                    if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                    {
                        if (cboProduct.Text == "MARGIN" || cboProduct.Text == "INTRADAY" || cboProduct.Text == "E-MARGIN")
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                lblBankName.Visible = true;
                                lblBankxDetals.Visible = true;
                                cboBankDetails.Visible = true;
                                cboBankName.Visible = true;

                                if (clsVariables.gbUpiPriv)
                                {
                                    cboTransferMode.Visible = true;
                                    lblTransferMode.Visible = true;
                                    lblUpiId.Visible = true;
                                    txtUpiId.Visible = true;
                                }
                            }
                            else
                            {
                                lblBankName.Visible = false;
                                lblBankxDetals.Visible = false;
                                cboBankDetails.Visible = false;
                                cboBankName.Visible = false;
                                cboTransferMode.Visible = false;
                                lblTransferMode.Visible = false;
                                lblUpiId.Visible = false;
                                txtUpiId.Visible = false;
                            }
                        }

                    }

                    // The KYM button is hidden for CASH and shown for MARGIN, INTRADAY, ENCASH and
                    // E-MARGIN. Any other product, such as PLEDGE-SELL, keeps its previous KYM
                    // state.
                    if (cboProduct.Text == "CASH")
                    {
                        btnKYM.Visible = false;
                    }
                    if (cboProduct.Text == "MARGIN")
                    {
                        btnKYM.Visible = true;
                    }
                    if (cboProduct.Text == "INTRADAY")
                    {
                        btnKYM.Visible = true;
                    }
                    if (cboProduct.Text == "ENCASH")
                    {
                        btnKYM.Visible = true;

                    }
                    if (cboProduct.Text == "E-MARGIN")
                    {

                        btnKYM.Visible = true;

                    }

                    // For a speedex operator the client type comes from the global. For other
                    // users it is looked up from the trimmed client id.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        stClientType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        stClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }

                    // Only client type "NR" shows the settlement type, through ShowSettlementType.
                    // Any other type hides it.
                    if (stClientType == "NR")
                    {
                        ShowSettlementType();
                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }

                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE_INFORMATION, "frmOrderEntry", "cboProduct_SelectedIndexChanged", Ex);
            }
        }


        /// <summary>
        /// Shows or hides the OI number label and box together, and resets the box to "0" whether
        /// it is shown or hidden.
        /// </summary>
        private void FISettings(bool lblFIflg)
        {
            lblOINo.Visible = lblFIflg;
            txtOINo.Visible = lblFIflg;
            txtOINo.Text = "0";
        }

        /// <summary>
        /// Loads the chosen bank's accounts for the current client into cboBankDetails, always in
        /// segment "C". It first looks up the bank code and sets it as the combo's tooltip. If more
        /// than one code comes back, it shows a message and returns with the details combo
        /// unchanged. Exceptions are logged.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string stSegment = String.Empty;
            string strSql = String.Empty;
            ToolTip tt = new ToolTip();
            Int16 shSettType;

            System.Data.DataTable dtBank = new System.Data.DataTable();
            // InitializeBankDT has to give dtBank the EBD_ACC_NUM_MASKED and EBD_ACC_NUM_ACTUAL
            // columns that the loops below write.
            clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtBank);
            DataRow toBankRow;
            int ibnkdtl = 0;

            try
            {
                stSegment = "C";
                // Single quotes in the bank name are doubled, so a name like O'Neil becomes
                // O''Neil and stays one SQL string literal.
                strSql = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + stSegment + "'";
                DataTable dtBankcode = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                if (dtBankcode.Rows.Count > 0 && dtBankcode != null)
                {
                    foreach (DataRow drTT in dtBankcode.Rows)
                    {
                        tt.SetToolTip(cboBankName, drTT["BM_BANK_CODE"].ToString());
                    }
                }

                // When no bank code row comes back, reading Rows[0] below throws and the handler
                // ends in the catch block, which logs it.
                if (dtBankcode.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    cboBankDetails.DataSource = null;
                    string stSetType;
                    stSetType = dtBankcode.Rows[0]["BM_BANK_CODE"].ToString();
                }

                ibnkdtl = 0;

                // A visible settlement combo sets the global client type to "NR". That value
                // persists and is read later by the product and client-id handlers.
                if (cboSettType.Visible)
                {
                    clsVariables.gstrOWSClientType = "NR";
                }
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    // On the "NR" path only enabled ('E') accounts of this client are loaded, and
                    // only those whose EBD_RES_STATUS equals the settlement code that
                    // GetSettlementType returns for the chosen settlement text.
                    shSettType = (short)(clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()));
                    strSql = "SELECT EBD_ACC_NUMBER from entity_bank_details where EBD_BM_BANK_CODE = (select BM_BANK_CODE from bank_master where BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + stSegment + "') AND  EBD_STATUS = 'E' and EBD_RES_STATUS = '" + shSettType + "' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable dtbankDetl = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                    if (dtbankDetl.Rows.Count > 0 && dtbankDetl != null)
                    {
                        // Each account adds one row holding the masked number for display and the
                        // real number as the value, so SelectedValue returns the real number while
                        // the list shows the masked one.
                        for (ibnkdtl = 0; ibnkdtl <= dtbankDetl.Rows.Count - 1; ibnkdtl++)
                        {
                            toBankRow = dtBank.NewRow();
                            toBankRow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dtbankDetl.Rows[ibnkdtl]["EBD_ACC_NUMBER"].ToString());
                            toBankRow["EBD_ACC_NUM_ACTUAL"] = dtbankDetl.Rows[ibnkdtl]["EBD_ACC_NUMBER"].ToString();
                            dtBank.Rows.Add(toBankRow);
                            cboBankDetails.DataSource = dtBank;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                        // The details combo can be changed only when there is more than one
                        // account. A single account is shown fixed, and the first account is
                        // always preselected.
                        if (cboBankDetails.Items.Count > 1)
                        {
                            this.cboBankDetails.Enabled = true;
                        }
                        else
                        {
                            this.cboBankDetails.Enabled = false;
                        }
                        if (cboBankDetails.Items.Count > 0)
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // The non-"NR" path has no settlement filter, takes every enabled account of
                    // the client at this bank and preselects the first. It does not change the
                    // combo's enabled state.
                    bool flag = false;
                    strSql = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + stSegment + "') AND EBD_STATUS = 'E' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable dtBankDetail = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                    // If the client has no accounts at this bank, the details combo stays empty,
                    // since its DataSource was cleared above.
                    if (dtBankDetail.Rows.Count > 0 && dtBankDetail != null)
                    {
                        for (ibnkdtl = 0; ibnkdtl <= dtBankDetail.Rows.Count - 1; ibnkdtl++)
                        {
                            toBankRow = dtBank.NewRow();
                            toBankRow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dtBankDetail.Rows[ibnkdtl]["EBD_ACC_NUMBER"].ToString());
                            toBankRow["EBD_ACC_NUM_ACTUAL"] = dtBankDetail.Rows[ibnkdtl]["EBD_ACC_NUMBER"].ToString();
                            dtBank.Rows.Add(toBankRow);
                            cboBankDetails.DataSource = dtBank;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                        if (flag == false)
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                    }
                }

                // The transfer mode is refreshed only after the account list is loaded, and only
                // when gbUpiPriv is set.
                if (clsVariables.gbUpiPriv)
                {
                    UpdateTransferMode();
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRACE_INFORMATION, "frmOrderEntry", "cboBankName_SelectedIndexChanged", Ex);
            }
        }

    }
}
