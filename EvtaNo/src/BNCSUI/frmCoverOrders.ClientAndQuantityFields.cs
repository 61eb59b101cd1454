/*
 * Keeps the cover-order form's client, custodian, disclosed-quantity, leg-2 price, quantity and
 * security fields in step as the user types, clicks or moves focus. Changing the client id resets
 * the dependent fields, shows or hides the bank, DP, UPI and settlement-type controls, reloads
 * bank and DP lists, and fills the disclosed quantity from the client's stored percentage. The
 * quantity and price handlers step values by lot size or tick size and expand shorthand keys. The
 * handlers share form-level state: btnHold, the form's AcceptButton and global flags in
 * clsVariables. Every handler except the two LostFocus ones catches its own exceptions and logs
 * them through LogInformation instead of letting them reach WinForms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using RaldeVia.MiraVex;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : System.Windows.Forms.Form
    {
        #region ***Private Events***
        /// <summary>
        /// Runs on every edit of the client id. The branch taken depends on order type (COVER or
        /// not), product, buy/sell side, login user type and the client type held in
        /// clsVariables.gstrOWSClientType. PopulateClientDetails and the optional settlement-type
        /// check then run on both paths.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            string strClienttype = string.Empty;
            try
            {
                // The customer id and exchange client id belong to the previous client, so they
                // are cleared before anything else, even when the new id is empty.
                lblErrMsg.Text = "";
                txtCustId.Text = "";
                txtexchclientid.Text = "";
                string strAcType = string.Empty;
                // With an empty id nothing is looked up or shown, so the controls keep whatever
                // visibility they had.
                if (txtClientId.Text == "")
                {
                    return;
                }
                // Set on each non-empty client id change, before either branch runs.
                popExch = true;

                // The cover-order path compares the order type with the exact upper-case text
                // "COVER"; any other text takes the else branch further down.
                if (cboOrdType.Text == "COVER")
                {
                    // btnHold being enabled means the bank, DP and UPI controls may be showing
                    // from an earlier state. This block clears their lists, hides them all,
                    // removes the UPI id and makes Enter press btnOK again.
                    if (btnHold.Enabled)
                    {
                        btnHold.Enabled = false;
                        this.AcceptButton = btnOK;

                        cboBankName.Items.Clear();
                        cbobankDetails.DataSource = null;

                        cboDpName.Items.Clear();
                        cboDpDetails.Items.Clear();

                        btnHold.Enabled = false;
                        btnHold.Visible = false;

                        lblBankName.Visible = false;
                        cboBankName.Enabled = false;
                        cboBankName.Visible = false;

                        lblBankDetails.Visible = false;
                        cbobankDetails.Enabled = false;
                        cbobankDetails.Visible = false;

                        cboTransferMode.Visible = false;
                        txtUpiId.Visible = false;
                        lblTransferMode.Visible = false;
                        lblUpiId.Visible = false;
                        txtUpiId.Text = null;
                    }

                    // Bank and DP lists are reloaded only for the speedex operator user type and
                    // only for client types CC, NR, FC, IC or NC. For other users the lists stay
                    // as cleared above.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if ((clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                        {
                            ComboBox cboCombo = new ComboBox();
                            clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
                        }
                    }

                    DataTable dt = new DataTable();
                    // Single quotes in the id are doubled so the value stays inside the SQL string
                    // literal. Only the first returned row is read below.
                    strSql = @"select iDiscQty, CM_CLIENT_TYPE, em_exch_client_id from CLIENT_MASTER where CM_ENTITY_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    //--------Populate DiscQty value for client------------
                    dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                    // If the client id matches no row, the disclosed quantity is left as it was.
                    if (dt.Rows.Count != 0)
                    {
                        if (clsBALCommon.gobjclsVariable.UserDiscQty == 0) //var for user param
                            {
                            // The client's percentage is used only while the user-level setting is
                            // zero, the stored percentage is non-zero and a quantity has been
                            // typed.
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) != 0 && dt.Rows[0]["iDiscQty"].ToString() != "" && txtQty.Text != "")
                            {
                                // The stored value is a percentage of the order quantity. Example:
                                // iDiscQty 10 and quantity 500 give 10 / 100 * 500 = 50, so "50"
                                // is shown. With quantity 5 the result is 0.5.
                                double dbs = (clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text);
                                // Any result below 1, such as the 0.5 above, leaves the disclosed
                                // quantity blank rather than showing a fraction. No rounding is
                                // applied to results of 1 or more.
                                string stri = dbs < 1 ? "" : dbs.ToString();
                                if (stri != "")
                                {
                                    txtDisclQty.Text = stri;
                                }
                                else
                                {
                                    txtDisclQty.Text = "";
                                }
                            }
                        }
                        else
                        {
                            // A non-zero user-level setting means the client percentage is not
                            // applied here, so the field is cleared.
                            txtDisclQty.Text = "";
                        }
                    }
                }
                else
                {
                    //checking for Settlement Type field
                    cboSettlementType.Items.Clear();
                    // Settlement type starts hidden for a non-cover order. It is shown again only
                    // by ShowSettlementType near the end, for NR clients.
                    cboSettlementType.Visible = false;
                    lblSettlementType.Visible = false;


                    cboBankName.Items.Clear();
                    cbobankDetails.DataSource = null;

                    cboDpName.Items.Clear();
                    cboDpDetails.DataSource = null;

                    // Products other than CASH and ENCASH never offer a hold, so the hold button
                    // and every bank and DP control are hidden and disabled.
                    if (cboProductID.Text != "CASH" && cboProductID.Text != "ENCASH")
                    {
                        btnHold.Enabled = false;
                        btnHold.Visible = false;

                        lblDpName.Visible = false;
                        cboDpName.Enabled = false;
                        cboDpName.Visible = false;

                        lblDpDetails.Visible = false;
                        cboDpDetails.Enabled = false;
                        cboDpDetails.Visible = false;

                        lblBankName.Visible = false;
                        cboBankName.Enabled = false;
                        cboBankName.Visible = false;

                        lblBankDetails.Visible = false;
                        cbobankDetails.Enabled = false;
                        cbobankDetails.Visible = false;
                    }
                    else if (cboProductID.Text == "CASH" || cboProductID.Text == "ENCASH")
                    {
                        // The hold controls are offered only to the speedex operator user type
                        // with a client type of NR, CC, FC, IC or NC. Any other combination hides
                        // them in the else branch.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                            && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                        {
                            // A Buy shows the bank selection, and only when the global gbBankHold
                            // flag is on. The hold button is shown but starts disabled.
                            if (cboBuySell.Text.ToUpper() == "Buy".ToUpper()) // for payout
                            {
                                if (clsVariables.gbBankHold)
                                {
                                    btnHold.Visible = true;
                                    btnHold.Enabled = false;

                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;

                                    lblBankDetails.Enabled = true;
                                    cbobankDetails.Enabled = true;

                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;

                                    lblBankDetails.Visible = true;
                                    cbobankDetails.Visible = true;

                                    cboDpDetails.Visible = false;
                                    cboDpName.Visible = false;

                                    lblDpDetails.Visible = false;
                                    lblDpName.Visible = false;
                                }
                            }
                            else// for pay-in
                            {

                                // Any side other than Buy shows the DP selection instead of the
                                // bank, and only when gbDpHold is on.
                                if (clsVariables.gbDpHold)
                                {
                                    btnHold.Visible = true;
                                    btnHold.Enabled = false;

                                    lblBankDetails.Visible = false;
                                    cbobankDetails.Visible = false;

                                    lblBankName.Visible = false;
                                    cboBankName.Visible = false;

                                    cboDpDetails.Visible = true;
                                    cboDpName.Visible = true;

                                    lblDpDetails.Visible = true;
                                    lblDpName.Visible = true;

                                    cboDpDetails.Enabled = true;
                                    cboDpName.Enabled = true;

                                    lblDpDetails.Enabled = true;
                                    lblDpName.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            // Hides the hold button and every bank and DP control. Their Enabled
                            // state is left unchanged.
                            btnHold.Visible = false;

                            lblBankDetails.Visible = false;
                            cbobankDetails.Visible = false;

                            lblBankName.Visible = false;
                            cboBankName.Visible = false;

                            lblBankDetails.Visible = false;
                            cboDpDetails.Visible = false;
                            cboDpName.Visible = false;

                            lblDpDetails.Visible = false;
                            lblDpName.Visible = false;
                        }

                    }
                    // C# binds && tighter than ||. This test is true for a Sell MARGIN order and
                    // for any INTRADAY or E-MARGIN order whatever the side, and it hides the bank
                    // controls in those cases.
                    if (cboBuySell.Text.ToUpper() == "Sell".ToUpper() && cboProductID.Text == "MARGIN" || cboProductID.Text == "INTRADAY" || cboProductID.Text == "E-MARGIN")
                    {
                        lblBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cbobankDetails.Visible = false;
                        cboBankName.Visible = false;

                    }
                    // Enter on the form triggers btnOK for every non-cover client change, whatever
                    // the product.
                    this.AcceptButton = btnOK;
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if ((clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                        {
                            // The bank and DP lists are filled after their visibility is set,
                            // using the same user-type and client-type condition as the hold
                            // branch.
                            clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
                        }
                    }
                }//end of if not cover order
                // Runs for both cover and non-cover orders after the branch-specific work above.
                PopulateClientDetails();
                DataTable dtClient = new DataTable();

                // The settlement-type check is skipped entirely when gstrAFI is set, and also for
                // pro/client values other than FI or CLI.
                if (!clsVariables.gstrAFI)
                    if (cboProClient.Text == "FI" || cboProClient.Text == "CLI")
                    {
                        string strMsg = "";
                        // The client must pass Client_Validation first. On failure the returned
                        // message is not shown here and the settlement-type controls keep their
                        // state.
                        if (clsBALCommon.gobjclsValidation.Client_Validation(this.txtClientId.Text.ToString(), this.cboProClient.Text.ToString(), ref strMsg) == true)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                strClienttype = clsVariables.gstrOWSClientType;
                            }
                            else
                            {
                                // Users other than the speedex operator have no client type in
                                // clsVariables, so it is looked up by the trimmed client id.
                                strClienttype = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                            }
                            // Only NR clients get the settlement-type choice. Every other type
                            // hides it.
                            if (strClienttype == "NR")
                            {
                                ShowSettlementType(); //checking for Settlement Type field
                            }
                            else
                            {
                                cboSettlementType.Visible = false;
                                lblSettlementType.Visible = false;
                            }
                       }
                    }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is logged as CRITICAL with the handler's name.
                // Controls changed before the failure keep their new state.
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
               "frmCoverOrders", "txtClientid_TextChanged", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
               MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        private void txtClientId_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the global gblnCoverCdxDisable flag whenever the form loses focus.
        /// </summary>
        private void frm_LostFocus(object sender, EventArgs e)
        {
            clsVariables.gblnCoverCdxDisable = false;
        }
        #endregion //- Private Events

        /// <summary>
        /// Shift together with F7 opens the custodian list. Any other key only clears the error
        /// label.
        /// </summary>
        private void txtCustID_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";

                if (e.Shift || e.KeyCode == Keys.ShiftKey)
                {
                    // Covers F7 being the reported key, or F7 still held when Shift is the
                    // reported key. The two negative values are the key-state readings with the
                    // down bit set, one with the toggle bit clear and one with it set.
                    if ((e.KeyCode == Keys.F7) || (clsFunctions.GetKeyState((int)Keys.F7) == -127) || (clsFunctions.GetKeyState((int)Keys.F7) == -128))
                    {
                        ShowCustodianList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtCustID_KeyUp", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// A double-click opens the same custodian list as Shift+F7.
        /// </summary>
        private void txtCustID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ShowCustodianList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtCustID_DoubleClick", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }

        }

        #region ***Private Events***  

        /// <summary>
        /// Selects the whole value on entry so typing replaces it instead of appending.
        /// </summary>
        private void txtCustID_Enter(object sender, EventArgs e)
        {
            try
            {
                txtCustId.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtCustID_Enter", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        private void txtDisclQty_Enter(object sender, EventArgs e)
        {
            try
            {
                txtDisclQty.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtDisclQty_Enter", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// Any edit of the disclosed quantity cancels a pending hold in the same way as the price
        /// and quantity handlers below.
        /// </summary>
        private void txtDisclQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";

                // An enabled hold button means a hold is ready for the current values. After an
                // edit it is disabled and Enter reverts to btnOK.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnOK;

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
               "frmCoverOrders", "txtDisclQty_TextChanged", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
               MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }

        }

        private void txtexchclientid_Enter(object sender, EventArgs e)
        {
            try
            {
                txtexchclientid.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtexchclientid_Enter", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// Only clears the error label. The exchange client id itself is not checked here.
        /// </summary>
        private void txtexchclientid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtexchclientid_TextChanged", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        private void txtLeg2Price_Enter(object sender, EventArgs e)
        {
            try
            {
                txtLeg2Price.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtLeg2Price_Enter", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// Up and Down step the leg-2 price by the tick size of the instrument's segment. E uses
        /// the equity tick, D the derivative tick and F the CDX tick. Other keys only clear the
        /// error label.
        /// </summary>
        private void txtLeg2Price_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    double intCurr;
                    double intCurrUP;

                    if (e.KeyCode == Keys.Down)
                    {
                        // Down does nothing on a blank, "MKT" or "0" price, so it can never step
                        // below zero from those.
                        if (txtLeg2Price.Text != "" && txtLeg2Price.Text != "MKT" && txtLeg2Price.Text != "0")
                        {
                            double.TryParse(txtLeg2Price.Text, out intCurrUP);
                            // Down has no branch for a segment other than E, D or F, so such
                            // prices are left unchanged.
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "E")
                            {
                                // A step that would go below zero is skipped. Example: with a 0.05
                                // tick, 10.00 becomes 9.95, while 0.03 stays as it is.
                                if (intCurrUP - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                {
                                    intCurr = intCurrUP - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    txtLeg2Price.Text = intCurr.ToString("f2");
                                }
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "D")
                            {
                                if (intCurrUP - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                {
                                    intCurrUP = intCurrUP - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    txtLeg2Price.Text = intCurrUP.ToString("f2");
                                }
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                            {
                                if (intCurrUP - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                {
                                    intCurrUP = intCurrUP - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                    // F-segment prices are shown with four decimals; E and D
                                    // prices use two.
                                    txtLeg2Price.Text = intCurrUP.ToString("f4");
                                }
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        // Stepping up uses the equity tick for E, the CDX tick for F and the
                        // derivative tick otherwise. An empty price parses to 0, so Up from blank
                        // shows one tick.
                        if (txtLeg2Price.Text != "MKT")
                        {
                            double.TryParse(txtLeg2Price.Text, out intCurrUP);
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                            {
                                intCurrUP = intCurrUP + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                txtLeg2Price.Text = intCurrUP.ToString("f4");
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "E")
                            {
                                intCurrUP = intCurrUP + clsBALCommon.gobjclsVariable.TickSizeEquity;
                                txtLeg2Price.Text = intCurrUP.ToString("f2");
                            }
                            else
                            {
                                intCurrUP = intCurrUP + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                txtLeg2Price.Text = intCurrUP.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtLeg2Price_KeyDown", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// Edits to the leg-2 price cancel a pending hold, as for the disclosed quantity.
        /// </summary>
        private void txtLeg2Price_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";

                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnOK;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtLeg2Price_TextChanged", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }
        /// <summary>
        /// Selecting the whole quantity on entry lets the first keystroke replace it.
        /// </summary>
        private void txtQty_Enter(object sender, EventArgs e)
        {
            try
            {
                txtQty.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtQty_Enter", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// When equity lot stepping is on, Up and Down move the quantity to the next or previous
        /// multiple of minLot. The L, M and T keys then append zeros to any non-zero quantity,
        /// whether or not lot stepping is on.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                int QtyFORLOT = 0;

                if (clsBALCommon.gobjclsVariable.UserEquityLot)
                {
                    // minLot is read straight after this call. A value of zero skips lot stepping
                    // entirely.
                    MinMktLotPopulation();
                    if (minLot != 0)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            int intOrderQty = 0;
                            // A non-numeric quantity parses to 0, so Down leaves it unchanged.
                            int.TryParse(txtQty.Text, out intOrderQty);

                            if (txtQty.Text != "" && intOrderQty != 0)
                            {
                                // An exact multiple drops by one lot but never to zero. Example:
                                // minLot 50 turns 100 into 50, while 50 stays at 50.
                                if (intOrderQty % minLot == 0)
                                {
                                    if (intOrderQty - minLot > 0)
                                    {
                                        int intOrderQtyNext = intOrderQty - minLot;
                                        txtQty.Text = intOrderQtyNext.ToString();
                                    }
                                }
                                else
                                {
                                    // Other quantities snap down to the lower multiple. Example:
                                    // minLot 50 turns 120 into 2 * 50 = 100, and 30 (zero lots) is
                                    // raised to 50.
                                    int intLots = intOrderQty / minLot;
                                    if (intLots == 0)
                                    {
                                        txtQty.Text = minLot.ToString();
                                    }
                                    else
                                    {
                                        int intOrderQtyNext = intLots * minLot;
                                        txtQty.Text = intOrderQtyNext.ToString();
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            if (txtQty.Text != "")
                            {
                                // Up parses the quantity with int.Parse, unlike Down. A
                                // non-numeric value throws and is logged by the catch below.
                                int intOrderQty = int.Parse(txtQty.Text);
                                if (intOrderQty != 0)
                                {
                                    // An exact multiple rises by one lot. Example: minLot 50 turns
                                    // 100 into 150.
                                    if (intOrderQty % minLot == 0)
                                    {
                                        int intOrderQtyNext = intOrderQty + minLot;
                                        txtQty.Text = intOrderQtyNext.ToString();
                                    }
                                    else
                                    {
                                        // Other quantities snap up to the next multiple. Example:
                                        // minLot 50 turns 120 into (2 + 1) * 50 = 150, and 30 into
                                        // 50.
                                        int intLots = intOrderQty / minLot;
                                        if (intLots == 0)
                                        {
                                            txtQty.Text = minLot.ToString();
                                        }
                                        else
                                        {
                                            int intOrderQtyNext = (intLots + 1) * minLot;
                                            txtQty.Text = intOrderQtyNext.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The shorthand keys act only on a non-zero numeric quantity, so a blank or zero
                // field is never padded with zeros.
                if (txtQty.Text != "0")
                {
                    int.TryParse(txtQty.Text, out QtyFORLOT);
                    if (QtyFORLOT != 0)
                    {
                        switch (e.KeyCode)
                        {
                            // L appends five zeros, M six and T three. Example: 5 becomes 500000
                            // with L. Each case then moves the caret to the end of the text.
                            case Keys.L:
                                {
                                    txtQty.Text = txtQty.Text + "00000";
                                    txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                    break;
                                }
                            case Keys.M:
                                {
                                    txtQty.Text = txtQty.Text + "000000";
                                    txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                    break;
                                }
                            case Keys.T:
                                {
                                    txtQty.Text = txtQty.Text + "000";
                                    txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "frmCoverOrders_txtQty_KeyDown", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// Without a client id there is no percentage to apply, so the handler returns before
        /// recalculating the disclosed quantity or clearing the error label.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if(txtClientId.Text == string.Empty || txtClientId.Text == null)
                {
                    return;
                }
                // The disclosed quantity is recalculated first, then the error label is cleared
                // and any pending hold is cancelled.
                PopulateDQqty();
                lblErrMsg.Text = "";

                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnOK;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "frmCoverOrders_txtQty_TextChanged", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        private void txtSecurityId_Enter(object sender, EventArgs e)
        {
            try
            {
                txtSecurityId.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtSecurityId_Enter", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// F7 opens the security list and Down runs SecuritySearch. Other keys pass through
        /// unchanged.
        /// </summary>
        private void txtSecurityId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.F7:
                        ShowSecurityList();
                        break;
                    case Keys.Down:
                        SecuritySearch();
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtSecurityId_KeyDown", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }

        /// <summary>
        /// Leaving the security field clears the last traded price and requests a new one for the
        /// chosen exchange. This happens only when the order type is not "Cover", the trailing
        /// order mode is 0 and a security id has been entered.
        /// </summary>
        private void txtSecurityId_Leave(object sender, EventArgs e)
        {
            try
            {

                if (cboOrdType.Text != "Cover")
                {
                    // The last traded price is cleared before the new request, even when no
                    // request is sent.
                    txtLtp.Text = string.Empty;
                    if (mobjOrder.TrailingOrderMode == 0)
                    {
                        if (txtSecurityId.Text.Trim() != string.Empty)
                        {
                            // The request goes out with the exchange, the "NL" code and the
                            // untrimmed security id. Any reply is handled outside this handler.
                            SendLtpReq(cboExchId.Text, "NL", txtSecurityId.Text);
                        }
                    }
                }//end not of cover order
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BROADCASTWINDOW,
                "frmCoverOrders", "txtSecurityId_Leave", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL,
                MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", MiraVex.clsConstantsEnums.EnumRequestType.BROADCAST);
            }
        }


        #endregion //- Private Events
    }
}
