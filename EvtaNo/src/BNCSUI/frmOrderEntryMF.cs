/*
 * Drives a mutual fund order entry form. The initialise methods fill the purchase/redeem,
 * fresh/additional and depository combos and the exchange list, and set the session label.
 * Changing between purchase and redeem reshapes the form's colours, visible fields and settlement
 * list. The submit click runs a chain of checks before it sends a new or modified order. The
 * initialise methods must run before the handlers, since those read the bound SelectedValue codes
 * and the session label, and each method except the empty paint override catches and logs its own
 * exceptions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : System.Windows.Forms.Form
    {
        #region METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Binds the purchase/redeem selector to OrderType. Each entry shows a label and carries a
        /// one-letter code as its SelectedValue. btnPurcRdm_Click later switches on that code ("P"
        /// or "R") for its privilege messages, and the NRI settlement lookup also receives it.
        /// </summary>
        private void InitializePurcRdmCombo()
        {
            try
            {
                // Removes any items that were added directly before the list is bound.
                cboPurcRdm.Items.Clear();
                OrderType.Add("PURCHASE", "P");
                OrderType.Add("REDEEM", "R");

                // The BindingSource wraps OrderType. DisplayMember "Key" shows the label and
                // ValueMember "Value" returns the code, so choosing REDEEM gives SelectedValue
                // "R".
                cboPurcRdm.DataSource = new BindingSource(OrderType, null);
                cboPurcRdm.DisplayMember = "Key";
                cboPurcRdm.ValueMember = "Value";

                // Starting on PURCHASE puts the form in purchase mode. The selector handler
                // compares this text with upper-case literals, so the casing matters.
                cboPurcRdm.Text = "PURCHASE";
            }
            catch (Exception ex)
            {
                // Errors are logged with the form and method name and are not shown to the user,
                // so the combo may stay unbound.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOrderEntryMF", "InitializePurcRdmCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CACHE);
            }
        }

        /// <summary>
        /// Binds the fresh/additional choice in the same way. The purchase branch of the selector
        /// handler rebinds PurchaseType if this combo's DataSource has been cleared.
        /// </summary>
        private void InitializeTxnTypeCombo()
        {
            try
            {
                cboTxnType.Items.Clear();
                PurchaseType.Add("FRESH", "F");
                PurchaseType.Add("ADDITIONAL", "A");

                // The click handler picks its amount limits from this combo's text. FRESH uses the
                // fresh minimum and multiplier, and ADDITIONAL uses the additional ones.
                cboTxnType.DataSource = new BindingSource(PurchaseType, null);
                cboTxnType.DisplayMember = "Key";
                cboTxnType.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOrderEntryMF", "InitializeTxnTypeCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CACHE);
            }
        }

        /// <summary>
        /// Binds the two depository modes in the same way, each shown by its label and carrying a
        /// one-letter code.
        /// </summary>
        private void InitializeTxnModeCombo()
        {
            try
            {
                cboTxnMode.Items.Clear();

                TxnMode.Add("CDSL-DEMAT", "C");
                TxnMode.Add("NSDL-DEMAT", "N");

                cboTxnMode.DataSource = new BindingSource(TxnMode, null);
                cboTxnMode.DisplayMember = "Key";
                cboTxnMode.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOrderEntryMF", "InitializeTxnModeCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CACHE);
            }
        }

        /// <summary>
        /// Fills the exchange list from the exchange master table. It then shows the market status
        /// of the selected exchange in lblSession, which the click handler reads to decide whether
        /// the session is open.
        /// </summary>
        private void InitializeExchCombo()
        {
            try
            {
                cboExch.Items.Clear();
                // DISTINCT with ORDER BY returns each exchange ID once, in sorted order. So the
                // first item added is the first permitted ID in that order.
                string strSql = "select distinct EXM_EXCH_ID from EXCH_MASTER  order by EXM_EXCH_ID";
                DataTable Exch = new DataTable();
                Exch = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                if (Exch != null && Exch.Rows.Count > 0)
                {
                    foreach (DataRow drwExch in Exch.Rows)
                    {
                        // Only two exchange codes are kept, and each only when its global MF flag
                        // is on. Any other ID in the table is skipped.
                        if (drwExch["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF == true)
                        {
                            cboExch.Items.Add(drwExch["EXM_EXCH_ID"].ToString());
                        }
                        else if (drwExch["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF == true)
                        {
                            cboExch.Items.Add(drwExch["EXM_EXCH_ID"].ToString());
                        }
                    }
                    // Selects the first permitted exchange so that the status lookup below has an
                    // exchange to query.
                    cboExch.Text = cboExch.Items[0].ToString();
                }

                // The label is cleared first, so it stays blank if the status lookup returns
                // nothing.
                lblSession.Text = string.Empty;
                string strMasterCode = string.Empty;
                // Reads the status for the trimmed exchange text with the "SP" argument. A blank
                // result leaves the label empty, and the click handler treats that as not open.
                strMasterCode = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), "SP");
                if (strMasterCode.Trim() != string.Empty)
                {
                    lblSession.Text = strMasterCode.Trim();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOrderEntryMF", "InitializeExchCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CACHE);
            }
        }
        #endregion
        #region OVERRIDE METHODS
        /// <summary>
        /// The override is left empty, so base.OnPaint isn't called and this form's Paint event
        /// subscribers are not raised through it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }
        #endregion
        #region CONTROL EVENTS
        /// <summary>
        /// Reconfigures the form whenever the purchase/redeem choice changes: colours and button
        /// caption, amount or units entry, the bank or DP panel for operator users, and the
        /// settlement type list for NRI clients. The error label is cleared first.
        /// </summary>
        private void cboPurcRdm_SelectedValueChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            string strClientCategory = string.Empty;
            bool IsClientTypeSBNRI = false;
            try
            {
                #region PURCHASE
                // "Purchase".ToUpper() gives "PURCHASE", which matches the bound label exactly.
                // Text that matches neither branch skips straight to the client category part.
                if (cboPurcRdm.Text == "Purchase".ToUpper())
                {
                    this.BackColor = clsVariables.buyColor;
                    btnCancel.BackColor = clsVariables.buyColor;
                    btnPurcRdm.BackColor = clsVariables.buyColor;
                    btnPurcRdm.Text = "Purchase";
                    // Rebinds the transaction type combo if its data source was removed, so that
                    // setting the FRESH text below has an entry to select.
                    if (cboTxnType.DataSource == null)
                    {
                        cboTxnType.Items.Clear();

                        cboTxnType.DataSource = new BindingSource(PurchaseType, null);
                        cboTxnType.DisplayMember = "Key";
                        cboTxnType.ValueMember = "Value";
                    }

                    cboTxnType.Text = "FRESH";

                    // Purchases are entered as an amount, so the units controls are hidden.
                    lblAmt.Visible = true;
                    txtAmt.Visible = true;
                    lblTxnType.Enabled = true;
                    cboTxnType.Enabled = true;
                    lblQty.Visible = false;
                    txtQty.Visible = false;

                    // On purchase, operator users pay from a bank account, so the bank controls
                    // replace the DP controls. cmdHold is shown but left disabled.
                    if (clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lblDPName.Visible = false;
                        cboDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = true;
                        cboBankName.Visible = true;
                        lblBankDetails.Visible = true;
                        cboBankDetails.Visible = true;
                        cmdHold.Visible = true;
                        cmdHold.Enabled = false;

                        // For two organisation codes, the password field is switched through the
                        // shared helper with the arguments false and true.
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                        }
                    }
                }
                #endregion
                #region REDEEM
                else if (cboPurcRdm.Text == "Redeem".ToUpper())
                {
                    this.BackColor = clsVariables.sellColor;
                    btnCancel.BackColor = clsVariables.sellColor;
                    btnPurcRdm.BackColor = clsVariables.sellColor;
                    btnPurcRdm.Text = "Redeem";
                    lblQty.Visible = true;
                    txtQty.Visible = true;
                    lblAmt.Visible = false;
                    txtAmt.Visible = false;
                    // Redemptions are entered in units and always sent as FRESH. The type combo is
                    // locked so the user cannot change it.
                    cboTxnType.Text = "FRESH";
                    cboTxnType.Enabled = false;

                    // On redemption, operator users pick a DP account instead of a bank, and
                    // cmdHold is hidden.
                    if (clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lblBankName.Visible = false;
                        cboBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankDetails.Visible = false;
                        lblDPName.Visible = true;
                        cboDPName.Visible = true;
                        lblDPDetails.Visible = true;
                        cboDPDetails.Visible = true;
                        cmdHold.Visible = false;
                        cmdHold.Enabled = false;

                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                        }
                    }
                }
                #endregion
                #region SPEEDEX USER LOGIN
                // Operator users take the client category from the global value. Other users look
                // it up by client ID, and that lookup also sets IsClientTypeSBNRI, which is passed
                // to the settlement lookup.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    strClientCategory = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out IsClientTypeSBNRI, out strClientCategory);
                }
                #endregion
                #region NRI CLIENT
                // Category "NR" gets a settlement type list. Every other category has the list
                // cleared and hidden.
                if (strClientCategory == "NR")
                {
                    string strMsg = string.Empty;
                    // The helper fills cboSettType by reference, using the exchange, the order
                    // code from SelectedValue and the client. It returns an empty string on
                    // success or a message otherwise.
                    strMsg = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSettType, cboExch.Text.Trim(), cboPurcRdm.SelectedValue.ToString(), 'M', 'C', txtClientId.Text.Trim(), IsClientTypeSBNRI);

                    // The list is shown only when no message came back and at least one settlement
                    // type was added. cboDPName_Click then runs with the same arguments, so the DP
                    // selection follows the new list.
                    if (strMsg == string.Empty && cboSettType.Items.Count > 0)
                    {
                        cboSettType.Visible = true;
                        lblSettType.Visible = true;
                        cboSettType.Enabled = true;
                        cboDPName_Click(sender, e);
                    }
                    else
                    {
                        // Otherwise the message is shown and the list is emptied and hidden, so no
                        // settlement choice from the previous mode stays on screen.
                        lblErrMsg.Text = "";
                        lblErrMsg.Text = strMsg;
                        lblErrMsg.Visible = true;

                        this.cboSettType.Items.Clear();
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
                #endregion
                #region OTHERS
                else
                {
                    cboSettType.Items.Clear();
                    cboSettType.Visible = false;
                    lblSettType.Visible = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOrderEntryMF", "cboPurcRdm_SelectedValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CACHE);
            }
        }

        /// <summary>
        /// Checks and sends the order. In order, it runs InitialValidations, then checks the
        /// exchange list, scheme, client and the client's MF privilege on the chosen exchange. It
        /// then applies the amount or unit limits and multipliers, then the NRI settlement type.
        /// Finally the session state decides whether the order can go. A failed check writes
        /// lblErrMsg and returns, except the settlement checks, which only clear the flag tested at
        /// the end.
        /// </summary>
        private void btnPurcRdm_Click(object sender, System.EventArgs e)
        {
            // Starts true so that non-NRI clients, which skip both settlement checks, still pass
            // the final gate.
            bool blnEntSetTypeValidation = true;
            try
            {
                // A false result stops the click before any other check runs.
                bool blnok = InitialValidations();
                if (blnok == false)
                {
                    return;
                }

                // Scheme validation runs before the empty exchange list test and uses whatever
                // text the exchange combo currently holds.
                bool blnXchngValidation = clsBALCommon.gobjclsFunction.SchemeValidation(txtSchID.Text.Trim(), cboExch.Text.Trim());

                if (cboExch.Items.Count == 0)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Exchange";
                    return;
                }

                if (!blnXchngValidation)
                {
                    lblErrMsg.Text = "Invalid SchemeId";
                    return;
                }
                else
                {
                    if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                    {
                        lblErrMsg.Text = "Invalid ClientID";
                        return;
                    }
                    else
                    {
                        #region CHECK CLIENT PRIVILEGE
                        // Users of type 'T' get privileges fetched for the entered client. All
                        // other users are checked against the global privilege values for the two
                        // exchanges.
                        if (clsBALCommon.gobjclsLogin.UserType == 'T' && txtClientId.Text != string.Empty)
                        {
                            string gstrMFNseClientPriv_ = "N";
                            string gstrMFBseClientPriv_ = "N";
                            clsBALCommon.gobjclsFunction.GetMFPrivForTWSClients(txtClientId.Text.Trim(), out gstrMFNseClientPriv_, out gstrMFBseClientPriv_);
                            if (cboExch.Text.Trim() == "NSE" && gstrMFNseClientPriv_ == "N")
                            {
                                lblErrMsg.Text = "Client does not have privilege on NSE MF";
                                return;
                            }
                            else if (cboExch.Text.Trim() == "BSE" && gstrMFBseClientPriv_ == "N")
                            {
                                lblErrMsg.Text = "Client does not have privilege on BSE MF";
                                return;
                            }
                        }
                        else
                        {
                            if (cboExch.Text.Trim() == "NSE" && RaldeVia.MiraVex.clsVariables.gstrMFNseClientPriv == "N")
                            {
                                lblErrMsg.Text = "Client does not have privilege on NSE MF";
                                return;
                            }
                            else if (cboExch.Text.Trim() == "BSE" && RaldeVia.MiraVex.clsVariables.gstrMFBseClientPriv == "N")
                            {
                                lblErrMsg.Text = "Client does not have privilege on BSE MF";
                                return;
                            }
                        }
                        #endregion
                    }
                }

                #region REDEEM_CHECK_QTY/AMOUNT_MULTIPLIER_CHECK
                if (cboPurcRdm.Text.Trim() == "PURCHASE") //PURCHASE
                {
                    if (txtAmt.Text != string.Empty)
                    {
                        if (cboTxnType.Text == "FRESH")
                        {
                            // With a fresh minimum of 5000, an amount of 4000 stops here with the
                            // minimum message.
                            if (Convert.ToDouble(txtAmt.Text.Trim()) < ldMinFreshPurAmt)
                            {
                                lblErrMsg.Text = "Amount is less than Minimum Purchase Amount";
                                return;
                            }
                            else if (Convert.ToDouble(txtAmt.Text.Trim()) > ldMaxPurAmt)
                            {
                                // A fresh purchase over the maximum looks up the scheme's ISIN, so
                                // that a scheme with the same ISIN and settlement type L1 can be
                                // offered. If several ISIN rows come back, the last one is used.
                                string strsqlisin = "SELECT MSM_ISIN FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID = '" + txtSchID.Text.Replace("'", "''") + "' ";
                                DataTable dtisin = new DataTable();
                                dtisin = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strsqlisin);
                                string strIsin = string.Empty;

                                if (dtisin != null && dtisin.Rows.Count > 0)
                                {
                                    for (int iRow = 0; iRow < dtisin.Rows.Count; iRow++)
                                    {
                                        strIsin = dtisin.Rows[iRow]["MSM_ISIN"].ToString();
                                    }
                                }

                                // The second query finds L1 schemes that share that ISIN.
                                // Apostrophes are doubled in both queries.
                                strsqlisin = "SELECT MSM_SCHEME_ID, "
                                                + "   MSM_AMC_ID "
                                                + "   FROM "
                                                + "   MF_SCHEME_MASTER "
                                                + "   WHERE "
                                                 + "   MSM_ISIN = '" + strIsin.Replace("'", "''") + "'   "
                                              + "   AND   MSM_SETTLEMENT_TYPE = 'L1' ";

                                dtisin = new DataTable();
                                dtisin = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strsqlisin);

                                // If no L1 scheme is found, this branch sets no message and
                                // control moves on to the multiplier check.
                                if (dtisin != null && dtisin.Rows.Count > 0)
                                {
                                    if (MessageBox.Show("Entered amount is greater than maximum purchase amount." +
                                                "\r\nDo you want to change your series from L0 to L1?", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        string strNseMF = string.Empty;

                                        string strAMC = string.Empty;
                                        string strMFSchemeCode = string.Empty;

                                        // If there are several L1 matches, the AMC and scheme IDs
                                        // from the last row are used.
                                        foreach (DataRow row in dtisin.Rows)
                                        {
                                            strAMC = row["MSM_AMC_ID"].ToString();
                                            strMFSchemeCode = row["MSM_SCHEME_ID"].ToString();

                                        }

                                        // Repopulates the form for the L1 scheme as a purchase.
                                        // The out value strNseMF is not read here, and the flow
                                        // then continues to the multiplier check with the same
                                        // amount.
                                        PopulateOrderEntry(strAMC, strMFSchemeCode, Convert.ToChar("P"), out strNseMF);
                                    }
                                    else
                                    {
                                        // Declining the switch stops submission without setting
                                        // any error message.
                                        return;
                                    }
                                }
                            }
                            if (!clsBALCommon.gobjclsFunction.AmtValidation(Convert.ToDouble(txtAmt.Text), ldFreshPurAmtMul))
                            {
                                lblErrMsg.Text = "Amount: " + txtAmt.Text + " is not in proper Multiplier, Multiplier is " + ldFreshPurAmtMul;
                                return;
                            }
                        }
                        else if (cboTxnType.Text == "ADDITIONAL")
                        {
                            // Additional purchases are rejected outright above the maximum, with
                            // no L1 offer.
                            if (Convert.ToDouble(txtAmt.Text.Trim()) < ldMinAddPurAmt)
                            {
                                lblErrMsg.Text = "Amount is less than Minimum Purchase Amount";
                                return;
                            }
                            else if (Convert.ToDouble(txtAmt.Text.Trim()) > ldMaxPurAmt)
                            {
                                lblErrMsg.Text = "Amount is greater than Maximum Purchase Amount";
                                return;
                            }
                            if (!clsBALCommon.gobjclsFunction.AmtValidation(Convert.ToDouble(txtAmt.Text), ldAddPurAmtMul))
                            {
                                lblErrMsg.Text = "Amount: " + txtAmt.Text + " is not in proper Multiplier, Multiplier is " + ldAddPurAmtMul;
                                return;
                            }
                        }

                        
                    }
                }
                else if (cboPurcRdm.Text.Trim() == "REDEEM") //REDEEM
                {
                    // An empty units box skips all of the redemption unit checks.
                    if (txtQty.Text != string.Empty)
                    {

                        // Below the minimum, the user may still continue after a warning. For
                        // example, with a minimum of 10, entering 5 shows the prompt, and
                        // answering Yes carries on.
                        if (Convert.ToDouble(txtQty.Text.Trim()) < ldMinRedeemQty)
                        {
                            DialogResult result = MessageBox.Show("Units to be redeemed is less than the minimum units allowed to be redeemed by the exchange. RTA/AMC is liable to cancel the order if it is less than the total units available in the demat account." + Environment.NewLine + Environment.NewLine + "Do you still want to proceed ahead and place order?", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.YesNo);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }

                        if (Convert.ToDouble(txtQty.Text.Trim()) > ldMaxRedempQty)
                        {
                            lblErrMsg.Text = "Units are greater than Maximum Units";
                            return;
                        }

                        // The multiplier result is enforced only when units are at or above the
                        // minimum. Continuing the example, 5 units accepted after Yes skip this
                        // check, while 15 units must pass it.
                        bool blnflag = clsBALCommon.gobjclsFunction.AmtValidation(Convert.ToDouble(txtQty.Text), ldRedempQtyMul);

                        if (Convert.ToDouble(txtQty.Text.Trim()) >= ldMinRedeemQty && blnflag != true)
                        {
                            lblErrMsg.Text = "Units: " + txtQty.Text + "  is not in proper Multiplier, Multiplier is " + ldRedempQtyMul;
                            return;
                        }
                    }
                }
                #endregion
                #region SPEEDEX_USER_SETTLEMENT_TYPE_VALIDATION
                // For NRI operator users, the shown settlement type is converted by
                // decodeSettlementtype and then checked against the client's entity privileges for
                // the order code.
                if (isNRIClient && clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    string strSettlementType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim()).ToString();

                    blnEntSetTypeValidation = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ValidateEntitySettlementType(cboPurcRdm.SelectedValue.ToString(),
                                                                                                                                                 txtClientId.Text.Trim(),
                                                                                                                                                 strSettlementType);
                    if (blnEntSetTypeValidation == false)
                    {
                        // The message names the settlement type when the list has entries and uses
                        // generic wording otherwise. The switch covers only the codes "P" and "R".
                        if (cboSettType.Items.Count > 0)
                        {
                            switch (cboPurcRdm.SelectedValue.ToString())
                            {
                                case "P":
                                    lblErrMsg.Text = "Client does not have privilege to Purchase in " + cboSettType.Text.Trim().ToString() + " account";
                                    break;

                                case "R":
                                    lblErrMsg.Text = "Client does not have privilege to Redeem in " + cboSettType.Text.Trim().ToString() + " account";
                                    break;

                            }

                        }
                        else
                        {
                            switch (cboPurcRdm.SelectedValue.ToString())
                            {
                                case "P":
                                    lblErrMsg.Text = "Client does not have privilege to Purchase in settlement account";
                                    break;

                                case "R":
                                    lblErrMsg.Text = "Client does not have privilege to Redeem in settlement account";
                                    break;
                            }
                        }
                    }
                }
                #endregion
                #region DP SETTLEMENT VALIDATION FOR ST-TWS Clients
                else if (isNRIClient)
                {
                    // For other NRI users, the client type is read again to get the SB-NRI flag,
                    // and the selected settlement text is checked by
                    // ValidateSettlementTypeForTwsClient. An empty selection fails with its own
                    // message.
                    bool Sbnri = false;
                    string StrClienttype = string.Empty;
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out Sbnri, out StrClienttype);
                    if (!string.IsNullOrEmpty(cboSettType.Text))
                    {
                        string strMsg = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ValidateSettlementTypeForTwsClient(cboPurcRdm.SelectedValue.ToString(), Sbnri, txtClientId.Text.Trim(), cboSettType.Text.Trim());
                        if (strMsg != string.Empty)
                        {
                            lblErrMsg.Text = strMsg;
                            blnEntSetTypeValidation = false;
                        }
                        else
                        {
                            blnEntSetTypeValidation = true;
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "Please select proper Settlement Account.";
                        blnEntSetTypeValidation = false;
                    }
                }
                #endregion
                // Using & on bools evaluates all three operands. blnok and blnXchngValidation are
                // already true at this point, so the gate in effect depends on the settlement
                // result. When it is false nothing is sent, and the message written above remains.
                if ((blnok & blnXchngValidation & blnEntSetTypeValidation) == true)
                {
                    // The status is compared upper-cased against OPEN. Any other status, including
                    // blank, is treated as closed.
                    if (lblSession.Text.ToUpper() != "Open".ToUpper())
                    {
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // In a closed session, operator users of two organisation codes may
                            // confirm to have the order treated as an offline request for the next
                            // trading day. Every other user is refused.
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                if (MessageBox.Show("Your order will be considered as offline order request and will be sent to exchange on the next trading day. Do you want to proceed?", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                lblErrMsg.Text = "Orders are not allowed in Closed Session.";
                                return;
                            }
                        }
                        else
                        {
                            lblErrMsg.Text = "Orders are not allowed in Closed Session.";
                            return;
                        }
                    }
                    // gnOrderType 1 sends a new order, and 2 sends a modification carrying
                    // lnQtyAmt and lnOrderNo.
                    if (RaldeVia.MiraVex.clsVariables.gnOrderType == 1)
                    {
                        SendOrderRequest();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gnOrderType == 2)
                    {
                        SendModifyOrderRequest(lnQtyAmt,lnOrderNo);
                    }
                    // Input is locked while the response is awaited. For a modification, only the
                    // payment, DP, amount and remarks fields are disabled. For a new order, the
                    // whole form instance held by the MDI parent is disabled.
                    lblErrMsg.Text = "WAITING FOR RESPONSE";
                    btnPurcRdm.Enabled = false;
                    btnCancel.Enabled = false;
                    if (RaldeVia.MiraVex.clsVariables.gnOrderType == 2)
                    {
                        cboBankDetails.Enabled = false;
                        cboBankName.Enabled = false;
                        cboDPDetails.Enabled = false;
                        cboDPName.Enabled = false;
                        txtAmt.Enabled = false;
                        txtRemarks.Enabled = false;
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Enabled = false;
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Starts tmrOrderUnload once the request has been sent and the form is locked.
                    tmrOrderUnload.Enabled = true;
                    // When this form was opened from the NFO list and that list is still loaded,
                    // focus moves back to it.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.IsLoadedFromNFO == true && clsVariables.isNFOFMPLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOrderEntryMF", "btnPurcRdm_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CACHE);
            }
        }
        #endregion
        #endregion
    }
}
