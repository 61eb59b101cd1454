/*
 * Code-behind for a mutual-fund order entry form. Its event handlers fill the bank-account list
 * from the master tables, switch the form between purchase and redeem layouts, limit amount
 * keystrokes, open the scheme list and run a timer that either re-offers a held order or offers to
 * unload the screen. PopulateFromPendinOrders loads one row of a pending-orders grid into the form
 * for modification and locks the fields that identify the order. Handlers share state through
 * clsVariables and the form references on clsMain.gobjFrmMdi, and the close handler clears those
 * references and flags.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;



namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : Form
    {


        private void cboBankName_Click(object sender, EventArgs e)
        {
            // Any earlier error text is cleared as soon as the bank list is opened, so a stale
            // message is not shown next to freshly loaded accounts.
            lblErrMsg.Text = string.Empty;
            char segmentId;
            // The bank-master segment filter is 'C' when the organisation code is "Y" and 'M' for
            // every other value.
            if (clsVariables.gstrOrganizationCode == "Y")
            {
                segmentId = 'C';
            }
            else
                segmentId = 'M';
            try
            {
                // Unbinding first means the account list stays empty if the query returns no rows
                // or throws, instead of showing the previous bank's accounts.
                cboBankDetails.DataSource = null;

                int defaultIndex;
                bool isDefaultAC = false;
                string strquery;
                DataTable dtCombo = new DataTable();
                // dtCombo gets its column layout from InitializeBankDT; the rows added below fill
                // its EBD_ACC_NUM_MASKED and EBD_ACC_NUM_ACTUAL columns.
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtCombo);

                DataRow drow;
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    // For NR clients the settlement type text is turned into a short code, and
                    // only accounts whose EBD_RES_STATUS matches that code are listed.
                    short shtSettType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    // Single quotes in the bank name are doubled so the name can sit inside the
                    // SQL string literal.
                    strquery = "SELECT EBD_ACC_NUMBER FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + segmentId + "') AND EBD_STATUS = 'E' and  EBD_RES_STATUS = '" + shtSettType + "'  ";

                    DataTable dt = new DataTable();
                    dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strquery);
                    if ((dt != null) && (dt.Rows.Count > 0))
                    {
                        for (int index = 0; index <= dt.Rows.Count - 1; index++)
                        {
                            drow = dtCombo.NewRow();
                            // The masked number is what the user sees, while the unmasked number
                            // is kept as the combo's value, so SelectedValue gives the real
                            // account.
                            drow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[index]["EBD_ACC_NUMBER"].ToString());
                            drow["EBD_ACC_NUM_ACTUAL"] = dt.Rows[index]["EBD_ACC_NUMBER"].ToString();
                            dtCombo.Rows.Add(drow);
                            // The binding is set inside the loop, so it only happens when at least
                            // one row exists; in this branch no SelectedIndex is set afterwards.
                            cboBankDetails.DataSource = dtCombo;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                    }
                    dt = null;
                }
                else
                {
                    // Outside the NR case no settlement filter is applied, and EBD_DEFAULT_AC is
                    // read as well so a default account can be preselected.
                    strquery = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + segmentId + "') AND EBD_STATUS = 'E' ";

                    DataTable dt = new DataTable();
                    dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strquery);
                    if ((dt != null) && (dt.Rows.Count > 0))
                    {
                        defaultIndex = 0;
                        isDefaultAC = false;
                        for (int index = 0; index <= dt.Rows.Count - 1; index++)
                        {
                            drow = dtCombo.NewRow();
                            drow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[index]["EBD_ACC_NUMBER"].ToString());
                            drow["EBD_ACC_NUM_ACTUAL"] = dt.Rows[index]["EBD_ACC_NUMBER"].ToString();
                            // When several rows are flagged "Y", each one overwrites defaultIndex,
                            // so the last flagged row ends up selected; with three rows flagged N,
                            // Y, Y the index is 2.
                            if (dt.Rows[index]["EBD_DEFAULT_AC"].ToString() == "Y")
                            {
                                isDefaultAC = true;
                                defaultIndex = index;
                            }
                            dtCombo.Rows.Add(drow);
                            cboBankDetails.DataSource = dtCombo;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }

                        // With no flagged row the first account (index 0) is selected.
                        if ((isDefaultAC == false))
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                        else
                        {
                            cboBankDetails.SelectedIndex = defaultIndex;
                        }
                    }
                    dt = null;
                }


            }
            catch (Exception exc)
            {
                // Errors are only logged; the error label is not set, so the user sees an empty or
                // partly filled account list.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "cboBankName_Click", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }

        private void frmOrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Hovering over or moving across the error label clears it, so a message stays on screen
        /// only until the mouse reaches it.
        /// </summary>
        private void lblErrMsg_MouseHover(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        private void lblErrMsg_MouseMove(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        /// <summary>
        /// The timer has two modes, chosen by mbHoldClicked: after a hold it asks whether to send
        /// the order anyway, otherwise it offers to unload the order entry screen.
        /// </summary>
        private void tmrOrderUnload_Tick(object sender, EventArgs e)
        {
            try
            {
                string debigtName = string.Empty;
                if (mbHoldClicked == true)
                {
                    // The party named in the prompt is the selected bank for a purchase and the
                    // selected DP for a redeem; for any other text the name stays empty.
                    if (cboPurcRdm.Text == "PURCHASE")
                    {
                        debigtName = cboBankName.Text;
                    }
                    else if (cboPurcRdm.Text == "REDEEM")
                    {
                        debigtName = cboDPName.Text;
                    }
                    // The timer is stopped before the modal prompt so no further tick runs while
                    // the dialog is open.
                    tmrOrderUnload.Enabled = false;
                    if (MessageBox.Show("There is no response from " + debigtName + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Answering Yes only enables the submit button; the order is not sent from
                        // here.
                        btnPurcRdm.Enabled = true;
                    }
                    else
                    {
                        btnCancel.Enabled = true;
                        Enable_Disable(true);
                    }
                    // The next wait is 30 seconds for two organisation codes and 75 seconds for
                    // another; for any other organisation the current interval is kept.
                    if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                    {
                        tmrOrderUnload.Interval = 30000;
                    }
                    else if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR"))
                    {
                        tmrOrderUnload.Interval = 75000;
                    }
                    tmrOrderUnload.Enabled = true;
                    // Clearing the flag means the next tick takes the unload path below instead of
                    // repeating the send prompt.
                    mbHoldClicked = false;
                }
                else
                {
                    // A disabled cancel button means the form is still waiting; the user is asked
                    // whether to unload, and the cancel button and controls are re-enabled only
                    // when the helper returns 1.
                    if (btnCancel.Enabled == false)
                    {
                        lblErrMsg.Text = "";
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Entry Screen? ", MessageBoxIcon.Asterisk) == 1)
                        {
                            btnCancel.Enabled = true;
                            tmrOrderUnload.Enabled = false;
                            if ((clsMain.gobjFrmMdi.gobjfrmOrderEntryMF) != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Enabled = true;
                            }

                            // For order type 2 the bank, DP, amount and remarks inputs are
                            // re-enabled so the order can be edited again.
                            if (clsVariables.gnOrderType == 2)
                            {
                                cboBankDetails.Enabled = true;
                                cboBankName.Enabled = true;
                                cboDPDetails.Enabled = true;
                                cboDPName.Enabled = true;
                                txtAmt.Enabled = true;
                                txtRemarks.Enabled = true;
                            }
                        }
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        // When cancel is already enabled there is nothing to ask: the form is
                        // re-enabled and the timer stops for good.
                        if ((clsMain.gobjFrmMdi.gobjfrmOrderEntryMF) != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Enabled = true;
                        }
                        tmrOrderUnload.Enabled = false;
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "tmrOrderUnload_Tick", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }

        private void cboExch_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                lblSession.Text = string.Empty;
                // The session text comes from GetMktStatus for the selected exchange with the "SP"
                // argument; an empty or blank result leaves the label blank because it was cleared
                // above.
                string strSession = clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), "SP");
                if (strSession.Trim() != string.Empty)
                {
                    lblSession.Text = strSession.Trim();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "cboExch_Click", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }

        /// <summary>
        /// Reads fixed column positions of the given spread row: 2 exchange, 3 scheme type, 5
        /// scheme id, 7 client, 9 folio, 10 KYC, 13 order number, 14 serial number, 15
        /// purchase/redeem, 16 purchase type, 18 amount, 19 quantity, 23 remarks, 26 settlement
        /// type, 43 facilitator, 44 holding mode, 45 UCC. A parse failure throws, is logged, and
        /// leaves the form only partly filled.
        /// </summary>
        public void PopulateFromPendinOrders(FarPoint.Win.Spread.FpSpread objSpread, int Row)
        {

            string scheme_type = string.Empty;
            string folio = string.Empty;
            try
            {
                cboExch.Text = objSpread.ActiveSheet.Cells[Row, 2].Text.ToString();
                txtSchID.Text = objSpread.ActiveSheet.Cells[Row, 5].Text.ToString();
                scheme_type = objSpread.ActiveSheet.Cells[Row, 3].Text.ToString();
                // PropPurchaseType starts as the decoded purchase type; the purchase branch later
                // replaces it with the raw cell text.
                PropPurchaseType = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[Row, 16].Text.ToString().Trim()).ToString();

                // Column 15 is decoded to 'R' or 'P'; if it decodes to neither, both branches are
                // skipped and only the shared fields below are filled.
                if (clsBALCommon.gobjclsFunction.decodePurchRedeem(objSpread.ActiveSheet.Cells[Row, 15].Text.ToString()).Equals(System.Convert.ToChar("R")))
                {
                    cboPurcRdm.Text = "REDEEM";
                    lblQty.Visible = true;
                    txtQty.Visible = true;
                    lblAmt.Visible = false;
                    txtAmt.Visible = false;
                    
                    txtQty.Text = objSpread.ActiveSheet.Cells[Row, 19].Text.ToString();
                    // For a redeem, lnQtyAmt is set on the form held by the MDI parent from the
                    // quantity in column 19, before PopulateOrderEntry runs.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.lnQtyAmt = System.Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 19].Text.ToString());
                    // PopulateOrderEntry runs after the purchase/redeem text and quantity are set;
                    // the transaction type is written after it, and the identifying fields are
                    // then locked so a modification cannot change them.
                    PopulateOrderEntry(scheme_type, txtSchID.Text.Trim(), System.Convert.ToChar("R"), out folio);
                    cboTxnType.Text = objSpread.ActiveSheet.Cells[Row, 16].Text.Trim().ToString();
                    cboTxnType.Enabled = false;
                    cboPurcRdm.Enabled = false;
                    cboExch.Enabled = false;
                    txtSchID.Enabled = false;
                }
                else if (clsBALCommon.gobjclsFunction.decodePurchRedeem(objSpread.ActiveSheet.Cells[Row, 15].Text.ToString()).Equals(System.Convert.ToChar("P")))
                {
                    cboPurcRdm.Text = "PURCHASE";
                    lblQty.Visible = false;
                    txtQty.Visible = false;
                    lblAmt.Visible = true;
                    txtAmt.Visible = true;
                    
                    // For a purchase, lnQtyAmt comes from the amount in column 18 and is written
                    // both before and after PopulateOrderEntry, so the row's amount is the value
                    // left in place.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.lnQtyAmt = System.Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 18].Text.ToString());
                    PopulateOrderEntry(scheme_type, txtSchID.Text.Trim(), System.Convert.ToChar("P"), out folio);
                    txtAmt.Text = objSpread.ActiveSheet.Cells[Row, 18].Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.lnQtyAmt = System.Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 18].Text.ToString());
                    PropPurchaseType = objSpread.ActiveSheet.Cells[Row, 16].Text.Trim().ToString();
                    // gnPurchaseType is set to 2 only for "ADDITIONAL"; for any other type it
                    // keeps its previous value.
                    if (PropPurchaseType == "ADDITIONAL")
                    {
                        clsVariables.gnPurchaseType = 2;
                    }
                    cboTxnType.Text = PropPurchaseType;
                    cboTxnType.Enabled = false;
                    cboPurcRdm.Enabled = false;
                    cboExch.Enabled = false;
                    txtSchID.Enabled = false;
                }

                // The submit button turns into "Modify", and the order and serial numbers read
                // here identify which pending order is changed.
                btnPurcRdm.Text = "Modify";
                lnOrderNo = System.Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 13].Text.ToString());
                lnSerNum = System.Convert.ToInt16(objSpread.ActiveSheet.Cells[Row, 14].Text.ToString());
                txtClientId.Text = objSpread.ActiveSheet.Cells[Row, 7].Text.ToString();
                txtClientId.Enabled = false;
                txtExchClientId.Text = objSpread.ActiveSheet.Cells[Row, 7].Text.ToString();
                txtFolio.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString();
                txtKYC.Text = objSpread.ActiveSheet.Cells[Row, 10].Text.ToString();
                txtRemarks.Text = objSpread.ActiveSheet.Cells[Row, 23].Text.ToString();
                // Exchange and scheme id are written again after PopulateOrderEntry, so the form
                // ends up showing the row's values.
                cboExch.Text = objSpread.ActiveSheet.Cells[Row, 2].Text.ToString();
                txtSchID.Text = objSpread.ActiveSheet.Cells[Row, 5].Text.ToString();

                txtFacilitatorCode.Text = objSpread.ActiveSheet.Cells[Row, 43].Text.ToString();
                txtFacilitatorCode.Enabled = false;
                // The UCC and folio values are added as items before being set as text, so each
                // combo holds the row's value even if its list did not already contain it.
                cboUCC.Items.Add(objSpread.ActiveSheet.Cells[Row, 45].Text.ToString());
                cboUCC.Text = objSpread.ActiveSheet.Cells[Row, 45].Text.ToString();
                cboUCC.Enabled = false;
                cboFolio.Items.Add(objSpread.ActiveSheet.Cells[Row, 9].Text.ToString());
                cboFolio.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString();
                cboFolio.Enabled = false;
                // Any holding-mode text other than "PHYSICAL" is treated as demat, and the other
                // option is disabled so the mode cannot be switched.
                if (objSpread.ActiveSheet.Cells[Row, 44].Text.ToString() == "PHYSICAL")
                {
                    rdoPhysical.Checked = true;
                    rdoDemat.Enabled = false;
                }
                else
                {
                    rdoDemat.Checked = true;
                    rdoPhysical.Enabled = false;
                }
                // The settlement type is set and locked only when the row has one; otherwise the
                // combo keeps its current state.
                if (!string.IsNullOrEmpty(objSpread.ActiveSheet.Cells[Row, 26].Text.Trim().ToString()))
                {
                    cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 26].Text.Trim().ToString();
                    cboSettType.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "PopulateFromPendinOrders", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }

        /// <summary>
        /// Switches the form between purchase and redeem layouts and then decides whether the NRI
        /// settlement type choice is shown.
        /// </summary>
        private void cboPurcRdm_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strClientType = string.Empty;
            bool status = false;
            lblErrMsg.Text = string.Empty;
            try
            {
                // The combo text is compared with the upper-case words, so only "PURCHASE" and
                // "REDEEM" match; any other text skips both layouts but still runs the settlement
                // logic below.
                if (cboPurcRdm.Text == "Purchase".ToUpper())
                {
                    this.BackColor = clsVariables.buyColor;
                    btnCancel.BackColor = clsVariables.buyColor;
                    btnPurcRdm.BackColor = clsVariables.buyColor;
                    btnPurcRdm.Text = "Purchase";

                    // The transaction-type combo is bound to PurchaseType only once; Items is
                    // cleared first because a combo cannot use both an item list and a data
                    // source.
                    if (cboTxnType.DataSource == null)
                    {
                        cboTxnType.Items.Clear();
                        cboTxnType.DataSource = new BindingSource(PurchaseType, null);
                        cboTxnType.DisplayMember = "Key";
                        cboTxnType.ValueMember = "Value";
                    }
                    cboTxnType.Text = "FRESH";
                    lblAmt.Visible = true;
                    txtAmt.Visible = true;
                    lblTxnType.Enabled = true;
                    cboTxnType.Enabled = false;
                    cboTxnType.Enabled = true;
                    lblQty.Visible = false;
                    txtQty.Visible = false;
                    // For this user type a purchase shows the bank controls and hides the DP
                    // controls; the hold button is shown but starts disabled.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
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
                        if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR"))
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                        }
                    }
                }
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
                    cboTxnType.Text = "FRESH";
                    cboTxnType.Enabled = false;
                    // For this user type a redeem shows the DP controls instead of the bank
                    // controls and hides the hold button.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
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
                        if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR"))
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                        }
                    }
                }
                // The client type comes from the global setting for this user type; for any other
                // user it is looked up by client id, which also sets status.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    strClientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out status, out strClientType);
                }
                if ((strClientType == "NR"))
                {
                    // GetNRISettlementType fills cboSettType and returns a message; the combo is
                    // shown only when the message is empty and at least one item was added.
                    string strMsg = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSettType, cboExch.Text.Trim(), cboPurcRdm.SelectedValue.ToString(), 'M', 'C', txtClientId.Text.Trim(), status);

                    if (strMsg == string.Empty && cboSettType.Items.Count > 0)
                    {
                        cboSettType.Visible = true;
                        lblSettType.Visible = true;
                        cboSettType.Enabled = true;
                    }
                    else
                    {
                        // When a message comes back or no items were added, the message is shown,
                        // the list is emptied and the settlement controls are hidden.
                        lblErrMsg.Text = "";
                        lblErrMsg.Text = strMsg;
                        lblErrMsg.Visible = true;
                        cboSettType.Items.Clear();
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
                else
                {
                    cboSettType.Items.Clear();
                    cboSettType.Visible = false;
                    lblSettType.Visible = false;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "cboPurcRdm_SelectedIndexChanged", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }
        
        /// <summary>
        /// Hands focus back to the screen that opened this form, then clears the shared flags and
        /// references so a later order entry starts fresh.
        /// </summary>
        private void frmOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form frm = null;
            try
            {
                // When opened from pending orders, focus goes to the redeem or the purchase grid
                // to match the order type; otherwise to market watch, or to system messages when
                // market watch is not open.
                if ((RaldeVia.MiraVex.clsVariables.isOrderEntryLoadedFromPendingOrders))
                {
                    if (cboPurcRdm.Text.Trim() == "REDEEM")
                    {
                        if ((clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingRedeem) != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingRedeem.Focus();
                        }
                    }
                    else
                    {
                        if ((clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingPur) != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingPur.Focus();
                        }
                    }
                }
                else if ((clsMain.gobjFrmMdi.gobjfrmMKTWatch == null))
                {
                    clsMain.gobjFrmMdi.gobjfrmSystemMessages.Focus();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmMKTWatch.Focus();
                }

                clsVariables.isOrderEntryLoaded = false;
                clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                UnSubscribeEvents();
                // IsLoadedFromNFO is reset before the reference is set to null, since the form
                // cannot be reached through it afterwards.
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.IsLoadedFromNFO = false;
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                // Any scheme select-list window is closed and disposed together with this form.
                if ((clsMain.gobjFrmMdi.gobjfrmSelListMF) != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Dispose();
                }
                // SetFocusInMFForms picks a form to receive focus after this one; when it returns
                // null no extra focus change happens.
                frm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if ((frm != null))
                {
                    frm.Focus();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "frmOrderEntry_FormClosed", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }

        /// <summary>
        /// Limits the amount box to digits, one decimal point, backspace, at most 12 digits before
        /// the point and at most 2 after it. Later checks override earlier ones because each sets
        /// e.Handled again.
        /// </summary>
        private void txtAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // Character codes 48 to 57 are the digits, 46 is '.' and 8 is backspace; every
                // other key is rejected in the else branch.
                if ((((Strings.Asc(e.KeyChar) >= 48) & (Strings.Asc(e.KeyChar) <= 57)) | ((Strings.Asc(e.KeyChar) == 46) | (Strings.Asc(e.KeyChar) == 8))))
                {
                    if (txtAmt.SelectionLength > 0)
                    {
                        e.Handled = false;
                    }
                    if ((txtAmt.Text.Contains(".")))
                    {
                        if ((e.KeyChar == '.'))
                        {
                            e.Handled = true;
                        }
                        // With two decimal digits already present a key is rejected unless text is
                        // selected; "12.34" plus '5' is blocked at this step.
                        if (txtAmt.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            if ((txtAmt.SelectionLength > 0))
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // A digit typed with the caret in the integer part is accepted while that
                        // part has fewer than 12 characters, overriding the decimal check; with
                        // "123.45" and the caret at 1, '7' is accepted.
                        if ((txtAmt.SelectionStart <= (txtAmt.Text.Split(Convert.ToChar("."))[0]).Length & e.KeyChar != '.'))
                        {
                            if ((txtAmt.Text.Split(Convert.ToChar("."))[0]).Length < 12 | txtAmt.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        // Without a point, a 12-character entry blocks more digits unless text is
                        // selected, but '.' is still accepted, so "123456789012" then '.' gives
                        // "123456789012.".
                        if (txtAmt.Text.Length >= 12)
                        {
                            if ((txtAmt.SelectionLength > 0))
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        if (e.KeyChar == '.')
                        {
                            e.Handled = false;
                        }
                    }
                    // Backspace is always accepted, whatever the checks above decided.
                    if ((e.KeyChar == 8))
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "txtAmt_KeyPress", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }

        /// <summary>
        /// A new select-list form is created and cleared on every key press, whatever the key.
        /// </summary>
        private void txtSchID_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelListMF = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelListMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelListMF.itmClear();
                // Only Shift+F7 opens the scheme list; an open list is closed first so that a
                // single list exists, and the new one is filtered by the current scheme id and
                // exchange.
                if (!e.KeyCode.Equals(Keys.Down) && ((e.Shift == true) && e.KeyCode.Equals(Keys.F7)))
                {
                    if ((RaldeVia.MiraVex.clsVariables.isSchemeListLoaded))
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Close();
                        clsVariables.isSchemeListLoaded = false;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF = new frmSchemeList();
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Source = "EXCHANGE";
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.SchemeId = txtSchID.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Exchange = cboExch.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.FORM_TYPE = System.Convert.ToInt32(clsConstantsEnums.enmfrmType.ORDER_ENTRY);
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Show();
                    clsVariables.isSchemeListLoaded = true;
                    clsMain.gobjFrmMdi.gbIsMFSchemeListLoaded = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF", "txtSchID_KeyDown", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OUTBOUND);
            }
        }
    }
}
