/*
 * Handles the units-or-amount choice, keystroke filtering, pending-order loading and submission
 * for the SIP/SWP order form. PopulateFromPendinOrders copies one row of a FarPoint grid into the
 * controls and stores lnOrderNo, lnQtyAmt and msMode. btnSIPSWP_Click later reads these when it
 * sends either a new order or a modify request, chosen by clsVariables.gnOrderType. For a new
 * order, changing the frequency asks the socket layer for start dates and pumps the message loop
 * until a reply sets clsVariables.isStartDateReceived, then rebuilds the period or end-date
 * controls. The radio handlers switch which panel is editable and reload scheme details, and every
 * handler logs exceptions instead of rethrowing them.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Net.Sockets;
using System.Timers;
using System.Text.RegularExpressions;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Data.SqlClient;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        /// <summary>
        /// CheckedChanged fires on both check and uncheck, and the guard acts only when this radio
        /// becomes checked. It switches the form to unit entry: the amount boxes are emptied so no
        /// stale amount is left behind, the units panel opens and the amount panel locks, and both
        /// panels use the sell colour.
        /// </summary>
        private void rdUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (rdUnits.Checked == true)
            {
                txtRdmAmt.Text = string.Empty;
                txtMinRdmAmt.Text = string.Empty;
                pnlUnits.Enabled = true;
                pnlUnits.BackColor = clsVariables.sellColor;
                pnlAmount.BackColor = clsVariables.sellColor;
                pnlAmount.Enabled = false;

                // Passes false as the second argument, while rdAmount_CheckedChanged passes true;
                // that flag is the only difference between the two scheme reloads. A failure is
                // logged and the panel switch above stays in effect.
                try
                {
                    PopulateSchemeDetails("SWP", false);
                }
                catch (Exception excep)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS_FORM, "gobfrmMFESIPSWPOrderEntry", "rdUnits_CheckedChanged", excep, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
                }
            }
        }

        /// <summary>
        /// Mirrors rdUnits_CheckedChanged for amount entry, except that the error label is cleared
        /// on every change, checked or not. The units boxes are emptied so that only one of units
        /// or amount carries a value.
        /// </summary>
        private void rdAmount_CheckedChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            if (rdAmount.Checked == true)
            {
                pnlAmount.Enabled = true;
                pnlUnits.BackColor = clsVariables.sellColor;
                pnlAmount.BackColor = clsVariables.sellColor;
                txtUnits.Text = string.Empty;
                txtMinUnits.Text = string.Empty;
                pnlUnits.Enabled = false;
                try
                {
                    // Any exception from the reload is logged under this handler's name, and the
                    // panel state set above is kept.
                    PopulateSchemeDetails("SWP", true);
                }
                catch (Exception excep)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS_FORM, "gobfrmMFESIPSWPOrderEntry", "rdAmount_CheckedChanged", excep, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
                }
            }
        }

        private void pnlRedeem_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Filters keys for the units box and allows up to four decimal places. The first test lets
        /// through any key in the character class, including digits, the period and backspace, and
        /// swallows the rest. Once the text holds a period, further rules apply to the text as it
        /// stands before this key is added.
        /// </summary>
        private void txtUnits_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            if (Regex.IsMatch(e.KeyChar.ToString(), @"[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            // Example: with "12.34" the four-decimal pattern fails, so a digit after the point is
            // still accepted, giving "12.345". With "12.3456" and the caret after the period,
            // every key is blocked. With the caret at index 1, a digit can still go into the
            // whole-number part.
            if (txtUnits.Text.Contains(".") == true)
            {
                if (Regex.IsMatch(txtUnits.Text, @"^\d*\.\d{4}$"))
                {
                    int spaceCountIndex;
                    // This is the index of the period. A caret at or before it is typing into the
                    // whole-number part, which the decimal limit does not constrain, so only
                    // digits and backspace count there.
                    spaceCountIndex = txtUnits.Text.IndexOf(".");
                    if (txtUnits.SelectionStart <= spaceCountIndex)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), @"[0-9 \b]"))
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
                        e.Handled = true;
                    }
                }
                // Once one period exists, a second one is always refused, whatever the caret
                // position.
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                // Backspace is re-allowed last, so it overrides every block above and lets the
                // user shorten a full value.
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Applies the same filter as txtUnits_KeyPress to the redemption amount, capped at two
        /// decimal places by the \d\d pattern. Example: "250.50" with the caret at the end blocks
        /// every key except backspace, while "250.5" still accepts one more digit.
        /// </summary>
        private void txtRdmAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            if (Regex.IsMatch(e.KeyChar.ToString(), @"[0-9  . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtRdmAmt.Text.Contains(".") == true)
            {
                if (Regex.IsMatch(txtRdmAmt.Text, @"^\d*\.\d\d$"))
                {
                    int spaceCountIndex;
                    spaceCountIndex = txtRdmAmt.Text.IndexOf(".");
                    if (txtRdmAmt.SelectionStart <= spaceCountIndex)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), @"[0-9  \b]"))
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
                        e.Handled = true;
                    }
                }
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Applies the same two-decimal filter to txtAmount, the box that PopulateFromPendinOrders
        /// fills for SIP and XSIP rows. The rules and their order match txtRdmAmt_KeyPress.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            if (Regex.IsMatch(e.KeyChar.ToString(), @"[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtAmount.Text.Contains(".") == true)
            {
                if (Regex.IsMatch(txtAmount.Text, @"^\d*\.\d\d$"))
                {
                    int spaceCountIndex;
                    spaceCountIndex = txtAmount.Text.IndexOf(".");
                    if (txtAmount.SelectionStart <= spaceCountIndex)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), @"[0-9 \b]"))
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
                        e.Handled = true;
                    }
                }
                if (e.KeyChar.ToString() == ".")
                {
                    e.Handled = true;
                }
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Loads one pending order from row Row of the grid into the form for modification. It
        /// reads fixed sheet columns: 1 order number, 3 exchange, 4 order kind, 5 scheme type, 7
        /// scheme ID, 8 scheme name, 9 amount, 10 units, 11 frequency, 13 period, 14 start date, 18
        /// folio, 21 settlement type, 22 amount-or-units marker, 24 facilitator code, 26 mode, 29
        /// mandate, 30 holding type, 31 cboUCC value. A row whose column 4 is not SWP, SIP or XSIP
        /// gets only the shared fields after the branches.
        /// </summary>
        public void PopulateFromPendinOrders(FarPoint.Win.Spread.FpSpread objSpread, int Row)
        {
            string lsSchName = string.Empty;
            string lsSchType = string.Empty;
            string lsExchange = string.Empty;
            string lsOutExchange = string.Empty;

            // Any exception, such as a non-numeric order number or an unparsable start date, stops
            // loading at that point and is only logged. Controls set before it keep their new
            // values.
            try
            {
                txtSchID.Text = objSpread.ActiveSheet.Cells[Row, 7].Text.ToString();
                txtSchemeName.Text = objSpread.ActiveSheet.Cells[Row, 8].Text.ToString();
                lsSchType = objSpread.ActiveSheet.Cells[Row, 5].Text.ToString();
                // The scheme type from column 5 is stored in PropAMCId as it stands.
                PropAMCId = lsSchType;
                lsSchName = objSpread.ActiveSheet.Cells[Row, 22].Text.ToString();
                lnOrderNo = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 1].Text.ToString());

                // Both radios are enabled first so that a lock left by an earlier load does not
                // carry over. The SWP branch locks them again after it picks one.
                rdAmount.Enabled = true;
                rdUnits.Enabled = true;

                if (objSpread.ActiveSheet.Cells[Row, 4].Text.ToString() == "SWP")
                {
                    cboSIPSWP.Text = "SWP";
                    // For SWP, the quantity-or-amount kept for a later modify request comes from
                    // column 10, while the SIP and XSIP branches take it from column 9. It is
                    // written through clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry, and
                    // btnSIPSWP_Click reads lnQtyAmt from this instance when it sends a modify.
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.lnQtyAmt = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 10].Text.ToString());
                    cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 21].Text.Trim().ToString();
                    cboSettType.Enabled = false;
                    cboSIPSWP.Enabled = false;
                    // 'W' selects the SWP kind, which matches the W value that btnSIPSWP_Click
                    // treats as a redeem. lsExchange is still empty here, because SWP rows do not
                    // read column 3.
                    PopulateSIPSWPOrderEntry(lsSchType, txtSchID.Text.Trim(), Convert.ToChar("W"), lsExchange, out lsOutExchange);
                    // If column 22 holds exactly "Amount", the order is amount-based; any other
                    // value, empty included, is loaded as units. The radio is checked before its
                    // box is filled, so the box clearing done in the radio handlers, when they
                    // run, cannot wipe the loaded value.
                    if (lsSchName == "Amount")
                    {
                        rdAmount.Checked = true;
                        txtRdmAmt.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString();
                    }
                    else
                    {
                        rdUnits.Checked = true;
                        txtUnits.Text = objSpread.ActiveSheet.Cells[Row, 10].Text.ToString();
                    }
                    // The radios lock after the choice so the amount-or-units basis of an existing
                    // order cannot change. PropAmount and PropUnits then record the values as
                    // loaded.
                    rdAmount.Enabled = false;
                    rdUnits.Enabled = false;
                    PropAmount = txtRdmAmt.Text;
                    PropUnits = txtUnits.Text;

                    // The grid's frequency and start date are added as items before being set as
                    // text, so the combos show them even when their lists did not already contain
                    // those values.
                    cmbFrequency.Items.Add(objSpread.ActiveSheet.Cells[Row, 11].Text.Trim());
                    cmbFrequency.Text = objSpread.ActiveSheet.Cells[Row, 11].Text.Trim();

                    cboSIPStartDate.Items.Add(objSpread.ActiveSheet.Cells[Row, 14].Text.Trim());
                    cboSIPStartDate.Text = objSpread.ActiveSheet.Cells[Row, 14].Text.Trim();

                    // cmbPeriod is set again after PopulatePeriod in the non-daily branch, so the
                    // loaded period is the final text whatever PopulatePeriod leaves there.
                    cmbPeriod.Text = objSpread.ActiveSheet.Cells[Row, 13].Text.Trim();

                    cmbFrequency.Enabled = false;
                    txtFacilitatorCode.Text = objSpread.ActiveSheet.Cells[Row, 24].Text.Trim();
                    txtFacilitatorCode.Enabled = false;

                    // Non-daily orders show a period combo. DAILY orders instead show an end-date
                    // picker whose date is the start date plus column 13 read as days; a column
                    // value of 30 gives a date 30 days after the start.
                    if (cmbFrequency.Text != "DAILY")
                    {
                        PopulatePeriod(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());
                        lblPeriodMonths.Visible = true;
                        lblEndDate.Visible = false;
                        cmbPeriod.Visible = true;
                        dtpSIPEndDate.Visible = false;
                        cmbPeriod.Text = objSpread.ActiveSheet.Cells[Row, 13].Text.Trim();
                    }
                    else
                    {
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                        lblPeriodMonths.Visible = false;
                        lblEndDate.Visible = true;
                        cmbPeriod.Visible = false;
                        dtpSIPEndDate.Visible = true;
                        // Spaces in the start-date text are replaced with slashes before parsing,
                        // so a value shown as "dd MMM yyyy" is parsed as dd/MMM/yyyy.
                        dtpSIPEndDate.Value = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/")).AddDays(Convert.ToInt32(clsBALCommon.gobjclsFunction.ConvertToInt(objSpread.ActiveSheet.Cells[Row, 13].Text.Trim())));
                        dtpSIPEndDate.MinDate = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/"));
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                    }
                    dtSWPPicker.Visible = false;
                    // Scheme details are reloaded as SWP with false only after every field above
                    // is filled.
                    PopulateSchemeDetails("SWP", false);
                }
                else if (objSpread.ActiveSheet.Cells[Row, 4].Text.ToString() == "SIP")
                {
                    // Unlike SWP rows, SIP rows carry an exchange in column 3, which selects
                    // cboExch and is passed to PopulateSIPSWPOrderEntry with kind 'I'. Only an
                    // amount is loaded for them, never units.
                    cboSIPSWP.Text = "SIP";
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.lnQtyAmt = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 9].Text.ToString());
                    lsExchange = objSpread.ActiveSheet.Cells[Row, 3].Text.ToString();
                    cboExch.Text = lsExchange.Trim();
                    cboSIPSWP.Enabled = false;
                    PopulateSIPSWPOrderEntry(lsSchType, txtSchID.Text.Trim(), Convert.ToChar("I"), lsExchange, out lsOutExchange);
                    txtAmount.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString();
                    PropAmount = txtAmount.Text;
                    cmbFrequency.Items.Add(objSpread.ActiveSheet.Cells[Row, 11].Text.Trim());
                    cmbFrequency.Text = objSpread.ActiveSheet.Cells[Row, 11].Text.ToString();
                    cboSIPStartDate.Items.Add(objSpread.ActiveSheet.Cells[Row, 14].Text.Trim());
                    cboSIPStartDate.Text = objSpread.ActiveSheet.Cells[Row, 14].Text.Trim();
                    if (cmbFrequency.Text != "DAILY")
                    {
                        PopulatePeriod(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());
                        lblPeriodMonths.Visible = true;
                        lblEndDate.Visible = false;
                        cmbPeriod.Visible = true;
                        dtpSIPEndDate.Visible = false;
                        cmbPeriod.Text = objSpread.ActiveSheet.Cells[Row, 13].Text.Trim();
                    }
                    else
                    {
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                        lblPeriodMonths.Visible = false;
                        lblEndDate.Visible = true;
                        cmbPeriod.Visible = false;
                        dtpSIPEndDate.Visible = true;
                        dtpSIPEndDate.Value = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/")).AddDays(Convert.ToInt32(clsBALCommon.gobjclsFunction.ConvertToInt(objSpread.ActiveSheet.Cells[Row, 13].Text.Trim())));
                        dtpSIPEndDate.MinDate = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/"));
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                    }
                    dtSWPPicker.Visible = false;
                    PopulateSchemeDetails("SIP", false);
                    cmbFrequency.Enabled = false; // SCP ID:268021 - StardDate not visibe
                }
                else if (objSpread.ActiveSheet.Cells[Row, 4].Text.ToString() == "XSIP")
                {
                    // XSIP follows the SIP steps with kind 'X', and also adds the mandate from
                    // column 29 to cboMandateID before selecting it.
                    cboSIPSWP.Text = "XSIP";
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.lnQtyAmt = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 9].Text.ToString());
                    lsExchange = objSpread.ActiveSheet.Cells[Row, 3].Text.ToString();
                    cboExch.Text = lsExchange.Trim();
                    cboSIPSWP.Enabled = false;
                    PopulateSIPSWPOrderEntry(lsSchType, txtSchID.Text.Trim(), Convert.ToChar("X"), lsExchange, out lsOutExchange);
                    txtAmount.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString();
                    PropAmount = txtAmount.Text;
                    cmbFrequency.Items.Add(objSpread.ActiveSheet.Cells[Row, 11].Text.Trim());
                    cmbFrequency.Text = objSpread.ActiveSheet.Cells[Row, 11].Text.ToString();
                    cboSIPStartDate.Items.Add(objSpread.ActiveSheet.Cells[Row, 14].Text.Trim());
                    cboSIPStartDate.Text = objSpread.ActiveSheet.Cells[Row, 14].Text.Trim();
                    cboMandateID.Items.Add(objSpread.ActiveSheet.Cells[Row, 29].Text.Trim());
                    cboMandateID.Text = objSpread.ActiveSheet.Cells[Row, 29].Text.ToString();
                    if (cmbFrequency.Text != "DAILY")
                    {
                        PopulatePeriod(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());
                        lblPeriodMonths.Visible = true;
                        lblEndDate.Visible = false;
                        cmbPeriod.Visible = true;
                        dtpSIPEndDate.Visible = false;
                        cmbPeriod.Text = objSpread.ActiveSheet.Cells[Row, 13].Text.Trim();
                    }
                    else
                    {
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                        lblPeriodMonths.Visible = false;
                        lblEndDate.Visible = true;
                        cmbPeriod.Visible = false;
                        dtpSIPEndDate.Visible = true;
                        dtpSIPEndDate.Value = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/")).AddDays(Convert.ToInt32(clsBALCommon.gobjclsFunction.ConvertToInt(objSpread.ActiveSheet.Cells[Row, 13].Text.Trim())));
                        dtpSIPEndDate.MinDate = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/"));
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                    }

                    dtSWPPicker.Visible = false;
                    PopulateSchemeDetails("XSIP", false);
                    cmbFrequency.Enabled = false; // SCP ID:268021 - StardDate not visibe
                }

                // This shared section runs for every row. The start date stays editable, the
                // button becomes Modify, and the order number, mode, facilitator code, settlement
                // type, cboUCC and folio are loaded, with each identifying field locked.
                cboSIPStartDate.Enabled = true;
                btnSIPSWP.Text = "Modify";
                lnOrderNo = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 1].Text.ToString());
                msMode = string.Empty;
                // btnSIPSWP_Click compares msMode, taken from column 26, with "OffMarket" to
                // decide whether to show the offline-order prompt.
                msMode = objSpread.ActiveSheet.Cells[Row, 26].Text.ToString();
                // The client ID comes from the SIP/SWP book form held by the MDI parent, not from
                // the grid.
                txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID;
                txtFacilitatorCode.Text = objSpread.ActiveSheet.Cells[Row, 24].Text.Trim();
                txtFacilitatorCode.Enabled = false;
                cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 21].Text.Trim().ToString();
                cboSettType.Enabled = false;

                cboUCC.Items.Add(objSpread.ActiveSheet.Cells[Row, 31].Text.ToString());
                cboUCC.Text = objSpread.ActiveSheet.Cells[Row, 31].Text.ToString();
                cboUCC.Enabled = false;
                // Only the exact text "PHYSICAL" selects physical holding; anything else, empty
                // included, selects demat. The option not chosen is disabled so it cannot be
                // switched.
                if (objSpread.ActiveSheet.Cells[Row, 30].Text.ToString() == "PHYSICAL")
                {
                    rdoPhysical.Checked = true;
                    rdoDemat.Enabled = false;
                }
                else
                {
                    rdoDemat.Checked = true;
                    rdoPhysical.Enabled = false;
                }
                cboFolio.Items.Add(objSpread.ActiveSheet.Cells[Row, 18].Text.ToString());
                cboFolio.Text = objSpread.ActiveSheet.Cells[Row, 18].Text.ToString();
                cboFolio.Enabled = false;

            }
            catch (Exception excep)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS_FORM, "gobfrmMFESIPSWPOrderEntry", "PopulateFromPendinOrders", excep, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }



        /// <summary>
        /// Switches the main entry controls and both buttons together: true enables them and false
        /// locks them.
        /// </summary>
        private void Enable_Disable(bool TrueFalse)
        {
            cboSIPSWP.Enabled = TrueFalse;
            txtSchID.Enabled = TrueFalse;
            btnSIPSWP.Enabled = TrueFalse;
            btnCancel.Enabled = TrueFalse;
            cboExch.Enabled = TrueFalse;
            txtAmount.Enabled = TrueFalse;
            txtUnits.Enabled = TrueFalse;
            txtRemarks.Enabled = TrueFalse;
            cboDPName.Enabled = TrueFalse;
            cboDPDetails.Enabled = TrueFalse;
            cboBankName.Enabled = TrueFalse;
            cboBankDetails.Enabled = TrueFalse;
            txtFacilitatorCode.Enabled = TrueFalse;
            cboSettType.Enabled = TrueFalse;
        }
        private void txtSchID_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// First runs the NRI settlement-account checks, then the initial validations. An order is
        /// sent only for the AXIS or FENSANOR organisations, and only when every check passes.
        /// </summary>
        private void btnSIPSWP_Click(object sender, EventArgs e)
        {
            // bIsDataValid and bvalidateSIPSWPSettType start true, so a client outside the NRI
            // checks is gated only by InitialValidations.
            bool bIsDataValid = true;
            bool bvalidateSIPSWPSettType = true;
            bool bisTPClientValidated = false;
            string sBANKSPURCSPECTYPE = string.Empty;
            
            try
            {
                #region NRI
                {
                     //SCP317788 - SCP317804 - NRI Page Validation
                     if (isNRIClient && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                     {
                          // On the operator path, the displayed settlement type is decoded and
                          // checked against the order kind in cboSIPSWP.SelectedValue for this
                          // client. A failure only sets the message; the false flag then blocks
                          // sending further down.
                          string stgSettType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim()).ToString();
                          bvalidateSIPSWPSettType = clsBALCommon.gobjclsFunction.ValidateEntitySettlementType(cboSIPSWP.SelectedValue.ToString(), txtClientId.Text.Trim(), stgSettType);
                          if (!bvalidateSIPSWPSettType) // If else condition updated for task 15195
                          {
                              if(cboSettType.Items.Count > 0)
                              {
                                   switch(cboSIPSWP.SelectedValue.ToString()) 
                                   {
                                        case "P":
                                        case "I":
                                             lblErrMsg.Text = "Client does not have privilege to Purchase in " + cboSettType.Text.Trim().ToString() + " account";
                                             break;
                                        case "R" :
                                        case "W":
                                            lblErrMsg.Text = "Client does not have privilege to Redeem in " + cboSettType.Text.Trim().ToString() + " account";
                                             break;
                                   }                                
                              }
                              else
                              {
                                   switch (cboSIPSWP.SelectedValue.ToString())
                                   {
                                        case "P":
                                        case "I":
                                             lblErrMsg.Text = "Client does not have privilege to Purchase in settlement account";
                                             break;
                                        case "R":
                                        case "W":
                                             lblErrMsg.Text = "Client does not have privilege to Redeem in settlement account";
                                             break;
                                   }
                              }
                          }
                     }

                     // SCP317978 - NRI client, order list, filters applied, offline modify shows TP screen --> Task 9861 changes
                     else if (isNRIClient)
                     {
                          // On the non-operator NRI path, the client-type lookup fills
                          // bisTPClientValidated, which is passed on to decide how
                          // ValidateSettlementTypeForTwsClient checks the account.
                          clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out bisTPClientValidated, out sBANKSPURCSPECTYPE);
                          if (!string.IsNullOrEmpty(cboSettType.Text))
                          {
                               // An empty string back from the check means the account passed. Any
                               // other text is shown as the error and blocks sending.
                               string sstatusSIPSWPSettType = clsBALCommon.gobjclsFunction.ValidateSettlementTypeForTwsClient((cboSIPSWP.Text.Trim()), bisTPClientValidated, txtClientId.Text.Trim(), cboSettType.Text.Trim()); // Active SP Validation
                               if (sstatusSIPSWPSettType != string.Empty)
                               {
                                    lblErrMsg.Text = sstatusSIPSWPSettType;
                                    bIsDataValid = false;
                               }
                               else
                               {
                                    bIsDataValid = true;
                               }
                          }
                          else
                          {
                               lblErrMsg.Text = "Please select proper Settlement Account.";
                               bIsDataValid = false;
                          }
                     }
                }
                #endregion NRI
                
                // InitialValidations runs whatever the NRI result was, so all three flags must be
                // true before anything is sent.
                bool bIsNoError = InitialValidations();
                // Orders are sent only for the two organisation values tested here. For any other
                // value, the click stops after the checks.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    if (bIsNoError & bIsDataValid & bvalidateSIPSWPSettType)
                    {
                        // This OK box is informational only. It appears for the one
                        // exchange-and-SIP pairing tested and does not change the flow.
                        if (cboExch.Text == "NSE" && cboSIPSWP.Text == "SIP")
                        {
                            System.Windows.Forms.MessageBox.Show("First SIP order will be generated today, and Child SIP order will be generated on selected date after the first date has passed", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                        }

                        // The offline prompt only has effect for FENSANOR, since the outer check
                        // already limits this block to AXIS or FENSANOR.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            // Answering No leaves the form as it is, with its buttons enabled and
                            // no request sent.
                            if (msMode == "OffMarket")
                            {
                                if (System.Windows.Forms.MessageBox.Show("Your order will be considered as offline order request and will be sent to exchange on the next trading day. Do you want to proceed?", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }

                        // gnOrderType 1 means a new order. Type 2 modifies the order loaded by
                        // PopulateFromPendinOrders and is sent with its lnQtyAmt and lnOrderNo.
                        if (clsVariables.gnOrderType == 1)
                        {
                            // The XIP kind needs a mandate. With an empty cboMandateID, the click
                            // stops with a message before the waiting state is entered.
                            if (cboSIPSWP.Text == "XIP")
                            {
                                if (cboMandateID.Text != string.Empty)
                                    SendXSIPOrderRequest();
                                else
                                {
                                    lblErrMsg.Text = "Invalid Mandate ID";
                                    return;
                                }
                            }
                            else
                            {
                                // The whole order form is disabled while the SIP/SWP request goes
                                // out.
                                clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = false;
                                SendSIPSWPOrderRequest();
                            }


                        }
                        else if (clsVariables.gnOrderType == 2)
                        {
                            SendModifyMFDOrderRequest(lnQtyAmt, lnOrderNo);
                        }
                        // After sending, the form enters a waiting state: both buttons are
                        // disabled, the wait cursor is shown on both form references, and
                        // tmrOrderUnload is started.
                        lblErrMsg.Text = "WAITING FOR RESPONSE";
                        btnSIPSWP.Enabled = false;
                        btnCancel.Enabled = false;
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Cursor = Cursors.WaitCursor;
                        this.Cursor = Cursors.WaitCursor;
                        tmrOrderUnload.Enabled = true;
                    }
                }
            }
            catch (Exception excep)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS_FORM, "gobfrmMFESIPSWPOrderEntry", "btnSIPSWP_Click", excep, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }
        /// <summary>
        /// Sets the form colour from the chosen kind: SIP and XIP use the buy colour, SWP uses the
        /// sell colour, and any other text leaves the colour unchanged.
        /// </summary>
        private void cboSIPSWP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSIPSWP.Text == "SIP" || cboSIPSWP.Text == "XIP")
            {
                this.BackColor = clsVariables.buyColor;
            }
            else if (cboSIPSWP.Text == "SWP")
            {
                this.BackColor = clsVariables.sellColor;
            }
        }
        /// <summary>
        /// Reacts to a frequency change only for new orders (gnOrderType 1), so modify mode keeps
        /// the loaded values. It fetches fresh start dates, reloads scheme details, shows either a
        /// period combo or an end-date picker, and ends with PopulateMaxPeriod.
        /// </summary>
        private void cmbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblMaxPeriodValue.Text = "";
            dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
            lblErrMsg.Text = string.Empty;
            try
            {
                if (clsVariables.gnOrderType == 1)
                {
                    // State is reset before the request so that an earlier reply cannot satisfy
                    // the wait and start dates from the previous frequency do not remain in the
                    // list.
                    clsVariables.isStartDateReceived = false;
                    mlstArrGetSipStartDateResp.Clear();
                    cboSIPStartDate.Items.Clear();
                    // Detaching the handler before attaching it keeps a single subscription,
                    // however many times the frequency changes.
                    mobjMatrixSock.TC_INT_MF_SIP_START_DATE_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received);
                    mobjMatrixSock.TC_INT_MF_SIP_START_DATE_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received);
                    SendSipStartDateRequest();

                    // Spins the message loop until the start-date response handler sets
                    // isStartDateReceived, and DoEvents lets other UI events run in the middle of
                    // this handler. The wait also ends after 20 s or when the form closes.
                    DateTime startDateWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (!clsVariables.isStartDateReceived && DateTime.Now < startDateWaitEnd && !this.IsDisposed) { Application.DoEvents(); System.Threading.Thread.Sleep(1); }
                    // On timeout or closing, the handler is detached so a late reply is not
                    // processed. The message is set only while the form still exists.
                    if (!clsVariables.isStartDateReceived)
                    {
                        mobjMatrixSock.TC_INT_MF_SIP_START_DATE_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received);
                        if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in fetching Start Dates. Contact System Admin.";
                        return;
                    }
                    // XIP reuses the SIP scheme details, and any other kind skips this reload.
                    if (cboSIPSWP.Text == "SIP")
                    {
                        PopulateSchemeDetails("SIP", false);
                    }
                    else if (cboSIPSWP.Text == "SWP")
                    {
                        PopulateSchemeDetails("SWP", false);
                    }
                    else if (cboSIPSWP.Text == "XIP")
                    {
                        PopulateSchemeDetails("SIP", false);
                    }
                    dtSWPPicker.Visible = false;
                    if (cmbFrequency.Text != "DAILY")
                    {
                        PopulatePeriod(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());
                        lblPeriodMonths.Visible = true;
                        lblEndDate.Visible = false;
                        cmbPeriod.Visible = true;
                        dtpSIPEndDate.Visible = false;
                    }
                    else
                    {
                        // The default DAILY end date is 365 days after the parsed start date.
                        // MinDate is set before Value because DateTimePicker rejects a Value below
                        // its current MinDate. If the start-date text cannot be parsed,
                        // Convert.ToDateTime throws and the catch below logs it.
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                        lblPeriodMonths.Visible = false;
                        lblEndDate.Visible = true;
                        cmbPeriod.Visible = false;
                        dtpSIPEndDate.Visible = true;
                        dtpSIPEndDate.MinDate = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/"));
                        dtpSIPEndDate.Value = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/")).AddDays(365);
                        dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                        dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                    }

                    // Runs for both branches once the period controls are settled.
                    // lblMaxPeriodValue was cleared at the top, so no earlier value remains if
                    // this step fails.
                    PopulateMaxPeriod(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());
                }
            }
            catch (Exception excep)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS_FORM, "gobfrmMFESIPSWPOrderEntry", "cmbFrequency_SelectedIndexChanged", excep, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }
    }
}
