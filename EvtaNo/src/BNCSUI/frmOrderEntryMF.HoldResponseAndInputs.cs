/*
 * Handles the mutual fund order entry form's reply to an online hold, its scheme and settlement
 * lookups, and its keyboard filters for the amount, quantity and scheme fields. A hold reply is
 * split into transaction id, success flag and error text; on success it sends the new-order or
 * modify request, locks the inputs and restarts tmrOrderUnload. Changing the scheme id calls
 * GetMinPurchAmt_MinRedeemQty, which fills the ld... multiplier and limit fields; the Up/Down
 * arrow handlers then step the amount and quantity by those multipliers. Changing the settlement
 * type refills the bank or DP name lists for NRI clients. Most handlers clear lblErrMsg first and
 * log exceptions instead of letting them escape.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;


namespace EvtaNo.BNCSUI
{
	public partial class frmOrderEntryMF : System.Windows.Forms.Form
	{
        /// <summary>
        /// Handles the server reply to an online hold. Every path that does not send an order
        /// re-enables Cancel so the user can leave the form.
        /// </summary>
        private void ProcessHoldResp(string lsResponseFromITSServer)
        {
            try
            {

                lblErrMsg.Text = string.Empty;
                // The raw reply is logged before any parsing, so replies that fail the checks
                // below are still recorded.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "ProcessHoldResp: ", "Response from ITS: " + lsResponseFromITSServer, null, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, clsConstantsEnums.EnumRequestType.LOG_UPLOAD);
                // On an empty reply only Cancel is re-enabled; tmrOrderUnload and mbHoldClicked
                // keep their current state.
                if (lsResponseFromITSServer == null || lsResponseFromITSServer == string.Empty)
                {
                    btnCancel.Enabled = true;
                    return;
                }
                string[] strResponseAry = null;
                // The split is capped at three parts, so any later '|' stays inside the error
                // text; e.g. "T1|F|bad|x" gives "T1", "F" and "bad|x".
                strResponseAry = lsResponseFromITSServer.Split(new char[] { '|' }, 3);
                int iLength = 0;
                // GetUpperBound returns the last index, so a value of 2 means exactly three parts.
                iLength = strResponseAry.GetUpperBound(0);
                // A reply with fewer than three parts, from any organisation, is reported to the
                // user and the Cancel button is re-enabled.
                if (iLength != 2)
                {
                    tmrOrderUnload.Enabled = false;
                    tmrOrderUnload.Interval = 30000;
                    mbHoldClicked = false;
                    MessageBox.Show("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    return;
                }
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // For these two organisations, a reply whose first part starts with "<html>"
                    // (after trimming, in any case) is a web page rather than a pipe-separated
                    // reply, and is reported as a proxy denial.
                    if (strResponseAry[0].Length >= 6)
                    {
                        if (strResponseAry[0].Trim().ToLower().Substring(0, 6) == "<html>")
                        {
                            tmrOrderUnload.Enabled = false;
                            tmrOrderUnload.Interval = 30000;
                            mbHoldClicked = false;
                            MessageBox.Show("Proxy has denied connection to the ITS web server.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                            btnCancel.Enabled = true;
                            return;
                        }
                    }

                }
                string strTransactionId = strResponseAry[0].ToString();
                string strSuccessFlag = strResponseAry[1].ToString();
                string strErrors = strResponseAry[2].ToString();
                // The timer is stopped before the result is handled, whatever the flag says.
                tmrOrderUnload.Enabled = false;
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // LANNELIA and FENSANOR get a 30 second interval and AXIS 75 seconds; any
                    // other organisation keeps whatever interval the timer already had.
                    tmrOrderUnload.Interval = 30000;
                }
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    tmrOrderUnload.Interval = 75000;
                }
                mbHoldClicked = false;
                // The flag is trimmed and upper-cased, so "s" and " S " also count as success; any
                // other value shows the third part as an error.
                if (strResponseAry[1].Trim().ToUpper() == "S")
                {
                    MessageBox.Show("The Online Hold has been successful.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    btnPurcRdm.Enabled = true;
                    cmdHold.Enabled = false;
                    // For these organisations the password label and box are switched by the
                    // common helper once the hold succeeds.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                    }
                    // gnOrderType 1 sends a new order request and 2 a modify request with lnQtyAmt
                    // and lnOrderNo; any other value sends nothing, yet the form is still locked
                    // below.
                    if (clsVariables.gnOrderType == 1)
                    {
                        SendOrderRequest();
                    }

                    else if (clsVariables.gnOrderType == 2)
                    {

                        SendModifyOrderRequest(lnQtyAmt, lnOrderNo);
                    }

                    lblErrMsg.Text = "WAITING FOR RESPONSE";
                    // Purchase/Redeem and Cancel, enabled just above, are disabled again once the
                    // request has gone, so the user cannot act until the order reply arrives.
                    btnPurcRdm.Enabled = false;
                    btnCancel.Enabled = false;
                    // A modify locks only the bank, DP, amount and remarks fields; a new order
                    // disables the whole form instance held by the MDI parent.
                    if (clsVariables.gnOrderType == 2)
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
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Cursor = Cursors.WaitCursor;
                    this.Cursor = Cursors.WaitCursor;
                    // The timer restarts with the interval chosen above.
                    tmrOrderUnload.Enabled = true;

                    // When the form was opened from the NFO list and that list is still loaded,
                    // focus goes back to the list.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.IsLoadedFromNFO && clsVariables.isNFOFMPLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF.Focus();
                    }
                }
                else
                {
                    // A period is appended to the server's error text.
                    MessageBox.Show(strErrors + ".", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception err)
            {
                // The exception is only logged, so controls stay as they were when it was thrown;
                // for example, Cancel may still be disabled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "ProcessHoldResp", err);
            }
        }

        /// <summary>
        /// Switches the order inputs plus the Purchase/Redeem and Cancel buttons together. cmdHold,
        /// txtClientId, txtPassword and txtMultiplier are not touched.
        /// </summary>
        private void Enable_Disable(bool TrueFalse)
        {
            cboPurcRdm.Enabled = TrueFalse;
            cboExch.Enabled = TrueFalse;
            txtSchID.Enabled = TrueFalse;
            cboTxnMode.Enabled = TrueFalse;
            txtAmt.Enabled = TrueFalse;
            txtQty.Enabled = TrueFalse;
            txtRemarks.Enabled = TrueFalse;
            cboDPName.Enabled = TrueFalse;
            cboDPDetails.Enabled = TrueFalse;
            cboBankName.Enabled = TrueFalse;
            cboBankDetails.Enabled = TrueFalse;
            btnPurcRdm.Enabled = TrueFalse;
            btnCancel.Enabled = TrueFalse;
            cboTxnType.Enabled = TrueFalse;
            txtFacilitatorCode.Enabled = TrueFalse;
            cboSettType.Enabled = TrueFalse;
        }

        /// <summary>
        /// Runs on every change to the scheme id and queries the scheme master each time.
        /// </summary>
        private void txtSchID_TextChanged(System.Object sender, System.EventArgs e)
        {
            double maxpurchaseVal = 0;
            double maxRedeemVal = 0;
            try
            {

                lblErrMsg.Text = string.Empty;
                double MinPurchAmt = 0;
                double MinRedempQty = 0;

                string Exch = cboExch.Text;
                string Scheme = txtSchID.Text.Trim();

                // The multiplier and additional-purchase fields are passed by ref, so the lookup
                // writes straight into the ld... fields that the arrow-key handlers use.
                GetMinPurchAmt_MinRedeemQty(ref MinPurchAmt, ref MinRedempQty, ref ldFreshPurAmtMul, ref ldRedempQtyMul, ref ldAddPurAmtMul, ref ldMinAddPurAmt, Exch, Scheme,ref maxpurchaseVal,ref maxRedeemVal);
                // While the scheme box is disabled, the fields are refreshed but the boxes shown
                // to the user are left untouched.
                if (txtSchID.Enabled)
                {
                    if (cboPurcRdm.Text == "PURCHASE")
                    {
                        // An order loaded from demat shows the additional-purchase multiplier;
                        // otherwise the fresh-purchase one is shown. Redemption always shows the
                        // quantity multiplier to four decimals.
                        if (PropIsLoadedFromDemat)
                        {
                            txtMultiplier.Text = ldAddPurAmtMul.ToString("0.00");
                        }
                        else
                        {
                            txtMultiplier.Text = ldFreshPurAmtMul.ToString("0.00");
                        }
                    }
                    else
                    {
                        txtMultiplier.Text = ldRedempQtyMul.ToString("0.0000");
                    }
                    txtAmt.Text = MinPurchAmt.ToString("0.00");
                    txtQty.Text = MinRedempQty.ToString("0.0000");

                    // A zero minimum blanks the box instead of showing "0.00"; e.g. 5000 shows
                    // "5000.00", while 0 shows an empty box.
                    if (MinPurchAmt == 0)
                    {
                        txtAmt.Text = "";
                    }
                    if (MinRedempQty == 0)
                    {
                        txtQty.Text = "";
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "txtSchID_TextChanged", err);
            }
        }

        /// <summary>
        /// This Event is used to allow only numeric
        /// and it validates the Max amount to 12 and if it contains '.' it validates to 4 digit after '.' and 12 before '.'
        /// It also allows the selected value of text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // Codes 48 to 57 are the digits, 46 is '.' and 8 is backspace; any other key is
                // blocked by the else branch.
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8))
                {
                    // When text is selected, the typed key replaces it, so the length limits below
                    // let it through.
                    if (txtQty.SelectionLength > 0)
                    {
                        e.Handled = false;
                    }
                    if (txtQty.Text.Contains("."))
                    {
                        // A second decimal point is rejected.
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                        // Index 1 exists because the text contains '.'. Once four decimals are
                        // typed, more keys are blocked unless text is selected.
                        if (txtQty.Text.Split(System.Convert.ToChar("."))[1].Length >= 4)
                        {
                            if (txtQty.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // When the caret is in the integer part, this check decides alone and can
                        // undo the decimal block above; e.g. in "123.4567" with the caret at 2, a
                        // digit is accepted because the integer part has 3 digits, fewer than 12.
                        if (txtQty.SelectionStart <= txtQty.Text.Split(System.Convert.ToChar("."))[0].Length & e.KeyChar != '.')
                        {
                            if (txtQty.Text.Split(System.Convert.ToChar("."))[0].Length >= 12)
                            {
                                if (txtQty.SelectionLength > 0)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }
                    }
                    else
                    {
                        // Without a decimal point, at most 12 characters are allowed unless text
                        // is selected.
                        if (txtQty.Text.Length >= 12)
                        {
                            if (txtQty.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // '.' is accepted even at the limit, so "123456789012" can still take a
                        // decimal point.
                        if (e.KeyChar == '.')
                        {
                            e.Handled = false;
                        }
                    }
                    // Backspace is always allowed, whatever the checks above set.
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "txtQty_KeyPress", err);
            }
        }

        /// <summary>
        /// Opens a fresh scheme search window on each double-click, closing any open one first so
        /// only one is tracked by isSchemeListLoaded.
        /// </summary>
        private void txtSchID_DoubleClick(System.Object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                if (clsVariables.isSchemeListLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Close();
                    clsVariables.isSchemeListLoaded = false;
                }
                // The new list is owned by the MDI parent, stays out of the taskbar and receives
                // the current scheme id and exchange as its starting search.
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF = new frmSchemeList();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Source = "EXCHANGE";
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.SchemeId = txtSchID.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Exchange = cboExch.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.FORM_TYPE = System.Convert.ToInt32(clsConstantsEnums.enmfrmType.ORDER_ENTRY_MF);
                // Show is non-modal, so this form remains usable while the list is open; both
                // loaded flags are set only after it is shown.
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Show();
                clsVariables.isSchemeListLoaded = true;
                clsMain.gobjFrmMdi.gbIsMFSchemeListLoaded = true;
            }

            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "txtSchID_DoubleClick", err);
            }
        }

        private void cboExch_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                // The label is cleared first, so a blank market status leaves it empty instead of
                // showing the previous exchange's session.
                lblSession.Text = string.Empty;
                string sessVal = clsBALCommon.gobjclsFunction.GetMktStatus(cboExch.Text.Trim(), "SP");
                if (sessVal.Trim() != string.Empty)
                {
                    lblSession.Text = sessVal.Trim();
                }
                // Exchange-specific amounts are reapplied only while the combo is enabled and the
                // order came from demat.
                if (cboExch.Enabled)
                {
                    if (PropIsLoadedFromDemat)
                    {
                        SetExchangeSpecicficAmtQty();
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "cboExch_SelectedValueChanged", err);
            }
        }

        /// <summary>
        /// Added For NRI Changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSettType_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            // Refills the bank or DP name list for the chosen settlement type, but only for
            // clients whose stored type is NRI.
            lblErrMsg.Text = string.Empty;
            string strQuery = string.Empty;
            string strBankCode = string.Empty;
            DataTable DtBankRes = new DataTable();
            // The lists are cleared before the try block, so non-NRI clients, unmatched values and
            // failures all leave them empty.
            cboBankName.Items.Clear();
            cboDPName.Items.Clear();
            try
            {
                cboBankDetails.DataSource = null;

                // The client type is read from CLIENT_MASTER and, if no row is found there, from
                // REMOTE_CLIENT_MASTER. Quotes in the client id are doubled inside the SQL
                // literal.
                DtBankRes = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (DtBankRes == null || DtBankRes.Rows.Count == 0)
                {
                    DtBankRes = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }
                if (DtBankRes != null && DtBankRes.Rows.Count > 0)
                {
                    // Matching is case-insensitive on the stored type, and nothing happens while
                    // the settlement combo is disabled.
                    if ("NRI".Equals(DtBankRes.Rows[0][0].ToString().ToUpper()) && cboSettType.Enabled)
                    {
                        // "P" fills the bank list and "R" fills the DP list. A null SelectedValue
                        // throws here, and the exception is logged by the catch.
                        if (cboPurcRdm.SelectedValue.ToString() == "P")
                        {
                            // The settlement type text is converted by GetSettlementType into the
                            // value matched against EBD_RES_STATUS.
                            strQuery = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()) + "'";
                            DtBankRes = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                            if (DtBankRes != null && DtBankRes.Rows.Count > 0)
                            {
                                foreach (DataRow dr in DtBankRes.Rows)
                                {

                                    strBankCode = string.Empty;
                                    strBankCode = dr["EBD_BM_BANK_CODE"].ToString().Trim();
                                    // For AXIS, only banks whose Bank_Hold_Release_Auth_Req entry
                                    // is "N" are listed; other organisations list every matching
                                    // bank.
                                    if (clsVariables.gstrOrganisation == "AXIS")
                                    {
                                        if (clsVariables.Bank_Hold_Release_Auth_Req[strBankCode] == "N")
                                        {
                                            cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dr["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                        }

                                    }
                                    else
                                    {
                                        cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dr["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                    }

                                }

                            }

                            // The combo is enabled only when there is a real choice; a single bank
                            // is selected automatically and left disabled.
                            if (cboBankName.Items.Count > 1)
                            {
                                cboBankName.Enabled = true;
                            }
                            else
                            {
                                cboBankName.Enabled = false;
                            }
                            if (cboBankName.Items.Count > 0)
                            {
                                cboBankName.SelectedIndex = 0;
                            }
                        }
                        else if (cboPurcRdm.SelectedValue.ToString() == "R")
                        {
                            strQuery = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()) + "'";
                            DtBankRes = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                            if (DtBankRes != null && DtBankRes.Rows.Count > 0)
                            {
                                foreach (DataRow dr in DtBankRes.Rows)
                                {

                                    // DP codes without an entry in DP_Name_Colcn are skipped
                                    // instead of added.
                                    if (clsVariables.DP_Name_Colcn.ContainsKey(dr["EDD_DP_CODE"].ToString().Trim()))
                                    {
                                        cboDPName.Items.Add(clsVariables.DP_Name_Colcn[dr["EDD_DP_CODE"].ToString().Trim()].Trim());
                                    }
                                }

                            }

                            if (cboDPName.Items.Count > 1)
                            {
                                cboDPName.Enabled = true;
                            }
                            else
                            {
                                cboDPName.Enabled = false;
                            }
                            if (cboDPName.Items.Count > 0)
                            {
                                cboDPName.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "cboSettType_SelectedValueChanged", err);
            }
        }

        /// <summary>
        /// Up adds one purchase multiplier to the amount and Down subtracts one; e.g. 1000 with a
        /// multiplier of 500 becomes 1500 or 500. Non-numeric text throws, and the exception is
        /// logged.
        /// </summary>
        private void txtAmt_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    if (txtAmt.Text != string.Empty)
                    {
                        // gnPurchaseType 2 steps by the additional-purchase multiplier; any other
                        // value uses the fresh-purchase one.
                        if (clsVariables.gnPurchaseType == 2)
                        {
                            txtAmt.Text = System.Convert.ToString(System.Convert.ToDouble(txtAmt.Text) + ldAddPurAmtMul);
                        }
                        else
                        {
                            txtAmt.Text = System.Convert.ToString(System.Convert.ToDouble(txtAmt.Text) + ldFreshPurAmtMul);
                        }
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    if (txtAmt.Text != string.Empty)
                    {
                        double val = 0;
                        if (clsVariables.gnPurchaseType == 2)
                        {
                            val = System.Convert.ToDouble(txtAmt.Text) - ldAddPurAmtMul;
                        }
                        else
                        {
                            val = System.Convert.ToDouble(txtAmt.Text) - ldFreshPurAmtMul;
                        }
                        // A step that would go below zero leaves the text unchanged; e.g. 300
                        // minus 500 gives -200, so nothing changes.
                        if (val < 0)
                        {
                            e.Handled = true;
                        }
                        else
                        {

                            txtAmt.Text = val.ToString();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "txtAmt_KeyDown", err);
            }
        }
        /// <summary>
        /// Loads one scheme's limits and multipliers for the given exchange into the ref outputs
        /// and mirrors them into the form's ld... fields.
        /// </summary>
        private void GetMinPurchAmt_MinRedeemQty(ref double MinPurchAmt, ref double MinRedempQty, ref double FreshPurAmtMul, ref double MinRedempQtyMult , ref double ADDPurcMul, ref double MinADDPurcAmount,  string Exch, string Scheme,ref double MaxPurchAmt, ref double MaxRedemQty)
        {
            try
            {
                // The scheme id is null-coalesced and its quotes are doubled before it is placed
                // in the SQL literal.
                string strQuery = "SELECT MSM_MIN_PUR_AMT,MSM_MIN_REDEM_QTY,MSM_PURC_AMT_MULTIPLIER,MSM_REDEM_QTY_MUL ,MSM_ADDTNL_PUR_AMT ,MSM_ADD_PUR_AMT_MUL,MSM_MIN_PUR_AMT_BSE,MSM_MIN_PUR_AMT_NSE,MSM_MIN_REDEM_QTY_BSE,MSM_MIN_REDEM_QTY_NSE,MSM_PURC_AMT_MULTIPLIER_BSE,MSM_PURC_AMT_MULTIPLIER_NSE,MSM_REDEM_QTY_MUL_BSE,MSM_REDEM_QTY_MUL_NSE,MSM_ADDTNL_PUR_AMT_BSE,MSM_ADDTNL_PUR_AMT_NSE,MSM_ADD_PUR_AMT_MUL_BSE,MSM_ADD_PUR_AMT_MUL_NSE,MSM_MAX_PUR_AMT_BSE,MSM_MAX_PUR_AMT_NSE,MSM_MAX_REDEM_QTY_BSE,MSM_MAX_REDEM_QTY_NSE FROM MF_SCHEME_MASTER " +
                                     " where MSM_SCHEME_ID = '" + (Scheme ?? string.Empty).Replace("'", "''") + "'";
                DataTable dtMinPurchaseAmt = new DataTable();
                dtMinPurchaseAmt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                if ((dtMinPurchaseAmt != null) && dtMinPurchaseAmt.Rows.Count > 0)
                {
                    // If several rows match, the last one processed wins.
                    foreach (DataRow dr in dtMinPurchaseAmt.Rows)
                    {
                        // Only "BSE" and "NSE" are handled; any other exchange assigns nothing, so
                        // the outputs keep the caller's values.
                        if (Exch == "BSE")
                        {
                            MinPurchAmt = System.Convert.ToDouble(dr["MSM_MIN_PUR_AMT_BSE"]);
                            MinRedempQty = System.Convert.ToDouble(dr["MSM_MIN_REDEM_QTY_BSE"]);
                            MaxPurchAmt = System.Convert.ToDouble(dr["MSM_MAX_PUR_AMT_BSE"]);
                            MaxRedemQty = System.Convert.ToDouble(dr["MSM_MAX_REDEM_QTY_BSE"]);
                            FreshPurAmtMul = System.Convert.ToDouble(dr["MSM_PURC_AMT_MULTIPLIER_BSE"]);
                            MinRedempQtyMult = System.Convert.ToDouble(dr["MSM_REDEM_QTY_MUL_BSE"]);
                            ADDPurcMul = System.Convert.ToDouble(dr["MSM_ADD_PUR_AMT_MUL_BSE"]);
                            MinADDPurcAmount = System.Convert.ToDouble(dr["MSM_ADDTNL_PUR_AMT_BSE"]);

                            // The same values are copied into the form fields that the other
                            // handlers read.
                            ldMinFreshPurAmt = MinPurchAmt;
                            ldMinAddPurAmt = MinADDPurcAmount;
                            ldMinRedeemQty = MinRedempQty;
                            ldAddPurAmtMul = System.Convert.ToDouble(dr["MSM_ADD_PUR_AMT_MUL_BSE"]);
                            ldMaxPurAmt = MaxPurchAmt;
                            ldMaxRedempQty = MaxRedemQty;
                        }
                        else if (Exch == "NSE")
                        {
                            MinPurchAmt = System.Convert.ToDouble(dr["MSM_MIN_PUR_AMT_NSE"]);
                            MinRedempQty = System.Convert.ToDouble(dr["MSM_MIN_REDEM_QTY_NSE"]);
                            MaxPurchAmt = System.Convert.ToDouble(dr["MSM_MAX_PUR_AMT_NSE"]);
                            MaxRedemQty = System.Convert.ToDouble(dr["MSM_MAX_REDEM_QTY_NSE"]);
                            FreshPurAmtMul = System.Convert.ToDouble(dr["MSM_PURC_AMT_MULTIPLIER_NSE"]);
                            MinRedempQtyMult = System.Convert.ToDouble(dr["MSM_REDEM_QTY_MUL_NSE"]);
                            ADDPurcMul = System.Convert.ToDouble(dr["MSM_ADD_PUR_AMT_MUL_NSE"]);
                            MinADDPurcAmount = System.Convert.ToDouble(dr["MSM_ADDTNL_PUR_AMT_NSE"]);
                            ldMinFreshPurAmt = MinPurchAmt;
                            ldMinAddPurAmt = MinADDPurcAmount;
                            ldMinRedeemQty = MinRedempQty;
                            ldAddPurAmtMul = System.Convert.ToDouble(dr["MSM_ADD_PUR_AMT_MUL_NSE"]);
                            ldMaxPurAmt = MaxPurchAmt;
                            ldMaxRedempQty = MaxRedemQty;
                        }
                    }
                }
                else
                {
                    // When no row is found, the form fields are zeroed; the min/max ref outputs
                    // keep the caller's values, which are 0 from txtSchID_TextChanged.
                    ldFreshPurAmtMul = 0;
                    ldRedempQtyMul = 0;
                    ldAddPurAmtMul = 0;
                    ldMinAddPurAmt = 0;
                    ldMinFreshPurAmt = 0;
                    ldMaxPurAmt = 0;
                    ldMaxRedempQty = 0;

                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "GetMinPurchAmt_MinRedeemQty", err);
            }
        }
        /// <summary>
        /// Steps the quantity by ldRedempQtyMul; e.g. 10 with a multiplier of 0.5 becomes 10.5 on
        /// Up or 9.5 on Down, and a Down that would go negative is ignored.
        /// </summary>
        private void txtQty_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    if (txtQty.Text != string.Empty)
                    {
                        txtQty.Text = System.Convert.ToString(System.Convert.ToDouble(txtQty.Text) + ldRedempQtyMul);
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    if (txtQty.Text != string.Empty)
                    {
                        double val = 0;
                        val = System.Convert.ToDouble(txtQty.Text) - ldRedempQtyMul;
                        if (val < 0)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtQty.Text = val.ToString();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "txtQty_KeyDown", err);
            }
        }

        private void txtSchID_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // Scheme id accepts letters, digits, space, &, hyphen, period and slash
                if (Regex.IsMatch(e.KeyChar.ToString(), "[-a-zA-Z0-9  &  -  . /]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
                // Backspace (code 8) is not in the character class, so it is re-allowed here.
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmOrderEntryMF", "txtSchID_KeyPress", err);
            }
        }

        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            
            // Any change to the quantity clears the previous error message.
            lblErrMsg.Text = string.Empty;
        }

        private void frmOrderEntry_EnabledChanged(object sender, EventArgs e)
        {
            // Runs on both enabling and disabling, and activates the form each time.
            Activate();
        }

	}
}
