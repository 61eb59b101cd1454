/*
 * Sends an algo order built from the form's fields, and keeps those fields consistent while the
 * user fills them in. btnCreate_Click validates, then creates or modifies either one order or,
 * when the exchange is ALL, an NSE leg and a BSE leg numbered from an indicator kept in the
 * ALGO_OIB table; it then updates the blotter row for OINumber. The other handlers react to the
 * form: they show the optional-parameter group that matches the algo named in the form caption,
 * filter keystrokes in numeric boxes, recompute one exchange quantity from the total when the
 * other box loses focus, and derive the TWAP maximum order quantity from its percentage. Messages
 * go to lblErrorMsg, which a mouse move over the form clears. tmr_Unload watches btnCreate and,
 * while the button stays disabled, asks the user whether to carry on or close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : Form
    {
        /// <summary>
        /// Runs InitialValidations, then takes the create or modify path according to the button
        /// caption and sends through SendAlgoOrder. For ALL, each leg goes out with its own
        /// quantity box and a linking number. For a single exchange, the total quantity goes out
        /// with 0 in that place. After sending, the blotter is updated for OINumber with the total
        /// quantity on create and with 0 on modify.
        /// </summary>
        private void btnCreate_Click(System.Object sender, System.EventArgs e)
        {
            // One builder per click; whichever path runs appends at most one query to it, and the
            // single-exchange paths append none.
            StringBuilder builderSQL = new StringBuilder();
            DataTable tradeInformation;
            // Base number for a new NSE/BSE pair; only the create path for ALL assigns it.
            int parentOIBNo;
            // Holds the AO_EXCH_ALL_IND text read back from ALGO_OIB, and stays empty when no row
            // comes back.
            string splitArray = string.Empty;

            try
            {
                // Moving focus onto the button makes the box being edited lose focus. Its Leave
                // handler, such as txtNSEQty_Leave, then rebalances the NSE and BSE quantities
                // before they are validated and read below.
                btnCreate.Focus();
                if (InitialValidations() == true)
                {

                    // The caption doubles as the mode switch: any caption other than "&Modify"
                    // takes the create path.
                    if (btnCreate.Text != "&Modify")
                    {
                        if (cboExchange.Text == "ALL")
                        {
                            // For each child of OINumber that has no row in status 'D', the query
                            // picks the row with that child's highest AO_SERIAL_NUM among its
                            // status 'C' rows. Rows whose indicator is '0' are dropped, and the
                            // rest are ordered by the indicator descending, so row 0 holds the
                            // highest one in use.
                            builderSQL.Append("select AO_EXCH_ALL_IND ");
                            builderSQL.Append("from ALGO_OIB b where b.AO_SERIAL_NUM = ");
                            builderSQL.Append("(select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM not in ");
                            builderSQL.Append("(select c.AO_CHILD_OIB_NUM from ALGO_OIB c where AO_STATUS = 'D') ");
                            builderSQL.Append("and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM and a.AO_STATUS = 'C') ");
                            builderSQL.Append("and b.AO_OIB_NUM = " + OINumber.ToString() + " and b.AO_EXCH_ALL_IND <> '0' order by 1 desc");
                            tradeInformation = clsBALCommon.gobjclsFunction.ExecuteReader(builderSQL.ToString());
                            // The base stays at 10 in each of these cases: a null table, no rows,
                            // or a null or empty indicator in row 0.
                            if (tradeInformation != null)
                            {
                                if (tradeInformation.Rows.Count > 0)
                                {
                                    if (tradeInformation.Rows[(0)]["AO_EXCH_ALL_IND"] != DBNull.Value && !tradeInformation.Rows[(0)]["AO_EXCH_ALL_IND"].ToString().Equals(""))
                                    {
                                        splitArray = tradeInformation.Rows[(0)]["AO_EXCH_ALL_IND"].ToString();
                                        parentOIBNo = clsBALCommon.gobjclsFunction.ConvertToInt(splitArray.Substring(0, (splitArray.Length - 1)) + 1.ToString()) * 10;
                                    }
                                    else
                                        parentOIBNo = 10;
                                }
                                else
                                    parentOIBNo = 10;

                            }
                            else
                                parentOIBNo = 10;

                            // NSE is sent first with base + 1, then BSE with base + 2; with the
                            // default base of 10 the legs carry 11 and 12.
                            SendAlgoOrder("NSE", clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text), parentOIBNo + 1);
                            SendAlgoOrder("BSE", clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text), parentOIBNo + 2);
                        }
                        else
                        {
                            // No indicator is read or built on this path; the whole total goes to
                            // the chosen exchange.
                            SendAlgoOrder(cboExchange.Text, clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text), 0);
                        }
                    }
                    else
                    {
                        //Send modify for exch==ALL
                        if (cboExchange.Text == "ALL")
                        {
                            // Unavailable quantities are fetched per child order before anything
                            // is sent; the new leg quantities may not fall below them.
                            double dNSEUnAvailableQty = clsBALCommon.gobjclsAlgo.GetAlgoUnavailableQuantity(ChildOIBNumNSE);
                            double dBSEUnAvailableQty = clsBALCommon.gobjclsAlgo.GetAlgoUnavailableQuantity(ChildOIBNumBSE);

                            // Reads AO_EXCH_ALL_IND from the newest row (highest AO_SERIAL_NUM) of
                            // the NSE child only. Unlike the create query, no status filter is
                            // applied here.
                            builderSQL.Append("select AO_EXCH_ALL_IND ");
                            builderSQL.Append("from ALGO_OIB b where b.AO_SERIAL_NUM = ");
                            builderSQL.Append("(select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM = " + ChildOIBNumNSE.ToString() + ") ");
                            builderSQL.Append("and AO_CHILD_OIB_NUM = " + ChildOIBNumNSE.ToString());

                            tradeInformation = clsBALCommon.gobjclsFunction.ExecuteReader(builderSQL.ToString());
                            // Only row 0 is read. With no table or no rows, splitArray stays empty
                            // for the conversions below.
                            if (tradeInformation != null)
                            {
                                if (tradeInformation.Rows.Count > 0)
                                {
                                    splitArray = tradeInformation.Rows[(0)]["AO_EXCH_ALL_IND"].ToString();
                                }
                            }
                            //Check UnAvailableQty on ModifyBtnClick 
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQty.Text) < dNSEUnAvailableQty)
                            {
                                // Both legs are checked before either is sent, so a rejected
                                // quantity sends nothing. NSE is checked first and returns at
                                // once, so only one message shows even when both are short.
                                // Example: with 300 unavailable on NSE and 250 typed, the message
                                // appears, 300 is put back in the box and the box gets focus.
                                lblErrorMsg.Text = "NSE Qty cannot be less than Executed Qty " + dNSEUnAvailableQty.ToString();
                                txtNSEQty.Text = dNSEUnAvailableQty.ToString();
                                txtNSEQty.Focus();
                                return;
                            }
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQty.Text) < dBSEUnAvailableQty)
                            {
                                lblErrorMsg.Text = "BSE Qty cannot be less than Executed Qty " + dBSEUnAvailableQty.ToString();
                                txtBSEQty.Text = dBSEUnAvailableQty.ToString();
                                txtBSEQty.Focus();
                                return;
                            }
                            // The NSE leg is sent with the indicator read above and the BSE leg
                            // with that value + 1, so a stored 11 gives 11 and 12.
                            SendAlgoOrder("NSE", clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text), clsBALCommon.gobjclsFunction.ConvertToInt(splitArray));
                            SendAlgoOrder("BSE", clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text), clsBALCommon.gobjclsFunction.ConvertToInt(splitArray) + 1);
                        }
                        else
                        {
                            SendAlgoOrder(cboExchange.Text, clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text), 0);
                        }
                    }
                    //Update algo status on blotter
                    if (btnCreate.Text != "&Modify")
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(OINumber, true, clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text));
                    else
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(OINumber, true, 0);
                }
                else
                {
                    // Reached when InitialValidations fails. The main window's
                    // PopulateControlsForDSA flag is set and this form is shown again, and nothing
                    // is sent.
                    clsMain.gobjFrmMdi.PopulateControlsForDSA = true;
                    this.Show();

                    if (txtLimitPrice.Text == "MKT")
                    {
                        // A "MKT" limit price puts the order type back at index 1. Setting
                        // SelectedIndex re-runs cboOrderType_SelectedIndexChanged only when the
                        // index actually changes.
                        cboOrderType.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in this handler is logged at debug level and shown to the user in a
                // box, so a partial send, such as NSE sent but BSE not, is noticed; it is not undone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, this.Name + "btnCreate_Click", this.Name + "btnCreate_Click", ex, "");
                clsBALCommon.gobjclsFunction.MessageBoxShow("Algo order could not be sent completely: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only unloads the form; no order is sent or changed.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            UnloadForm();
        }

        /// <summary>
        /// When checked, shows the optional-parameter group of the algo named by the form caption
        /// (POV, TWAP, ICEBERG or VWAP). The other three groups are hidden and disabled, and focus
        /// moves into the shown group. Unchecking hides all four. A caption other than those four
        /// leaves the groups as they are when the box is checked.
        /// </summary>
        private void chkNonMandatory_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkNonMandatory.Checked == true)
            {
                if (this.Text == "POV")
                {
                    //For POV
                    gbPOVNonMandatory.BringToFront();
                    // BringToFront above puts this group on top in z-order, so it is drawn over
                    // the others wherever they overlap.
                    gbPOVNonMandatory.Enabled = true;
                    gbPOVNonMandatory.Visible = true;
                    //For TWAP
                    gbTWAPNonMandatory.SendToBack();
                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = false;
                    //for Iceberg
                    gbIcebergNonMandatory.SendToBack();
                    gbIcebergNonMandatory.Enabled = false;
                    gbIcebergNonMandatory.Visible = false;
                    //for VWAP
                    gbVWAPNonMandatory.SendToBack();
                    gbVWAPNonMandatory.Enabled = false;
                    gbVWAPNonMandatory.Visible = false;
                    txtPOVMaxOrderQty.Focus();
                }
                else if (this.Text == "TWAP")
                {
                    //For POV
                    gbPOVNonMandatory.SendToBack();
                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = false;
                    //For TWAP
                    gbTWAPNonMandatory.BringToFront();
                    gbTWAPNonMandatory.Enabled = true;
                    gbTWAPNonMandatory.Visible = true;
                    //for Iceberg
                    gbIcebergNonMandatory.SendToBack();
                    gbIcebergNonMandatory.Enabled = false;
                    gbIcebergNonMandatory.Visible = false;
                    //for VWAP
                    gbVWAPNonMandatory.SendToBack();
                    gbVWAPNonMandatory.Enabled = false;
                    gbVWAPNonMandatory.Visible = false;
                    cboTWAPRefPriceType.Focus();
                }
                else if (this.Text == "ICEBERG")
                {
                    //For POV
                    gbPOVNonMandatory.SendToBack();
                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = false;
                    //For TWAP
                    gbTWAPNonMandatory.SendToBack();
                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = false;
                    //for Iceberg
                    gbIcebergNonMandatory.BringToFront();
                    gbIcebergNonMandatory.Enabled = true;
                    gbIcebergNonMandatory.Visible = true;
                    //for VWAP
                    gbVWAPNonMandatory.SendToBack();
                    gbVWAPNonMandatory.Enabled = false;
                    gbVWAPNonMandatory.Visible = false;
                    txtIcebergMinDisclosedQty.Focus();
                }
                else if (this.Text == "VWAP")
                {
                    //For POV
                    gbPOVNonMandatory.SendToBack();
                    gbPOVNonMandatory.Enabled = false;
                    gbPOVNonMandatory.Visible = false;
                    //For TWAP
                    gbTWAPNonMandatory.SendToBack();
                    gbTWAPNonMandatory.Enabled = false;
                    gbTWAPNonMandatory.Visible = false;
                    //for Iceberg
                    gbIcebergNonMandatory.SendToBack();
                    gbIcebergNonMandatory.Enabled = false;
                    gbIcebergNonMandatory.Visible = false;
                    //for VWAP
                    gbVWAPNonMandatory.BringToFront();
                    gbVWAPNonMandatory.Enabled = true;
                    gbVWAPNonMandatory.Visible = true;
                    txtIcebergMinDisclosedQty.Focus();
                    cboTargetVWAP.Focus();
                }
            }
            else
            {
                // Only hides and disables the groups; values already typed in them stay in their
                // controls.
                gbPOVNonMandatory.Enabled = false;
                gbPOVNonMandatory.Visible = false;
                gbTWAPNonMandatory.Enabled = false;
                gbTWAPNonMandatory.Visible = false;
                gbIcebergNonMandatory.Enabled = false;
                gbIcebergNonMandatory.Visible = false;
                gbVWAPNonMandatory.Enabled = false;
                gbVWAPNonMandatory.Visible = false;
            }
        }

        /// <summary>
        /// The NSE/BSE split group is visible only for ALL, the only case in which btnCreate_Click
        /// reads txtNSEQty and txtBSEQty.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cboExchange.Text == "ALL")
            {
                gbExchangeAll.Visible = true;
            }
            else
                gbExchangeAll.Visible = false;
        }

        /// <summary>
        /// Shows the randomness value box only while the option is ticked; its text is kept while
        /// it is hidden.
        /// </summary>
        private void chkTWAPRandomness_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkTWAPRandomness.Checked == true)
            {
                txtTWAPRandomness.Visible = true;
            }
            else
            {
                txtTWAPRandomness.Visible = false;
            }
        }

        /// <summary>
        /// For MKT, the limit price box is locked with the text "MKT", and "MKT" is offered as a
        /// reference price level for the algo in the caption. Any other type clears and unlocks the
        /// limit price and withdraws "MKT" from that list. A VWAP caption changes only the limit
        /// price box.
        /// </summary>
        private void cboOrderType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cboOrderType.Text == "MKT")
            {
                txtLimitPrice.Text = "";
                txtLimitPrice.Text = "MKT";
                txtLimitPrice.Enabled = false;

                if (this.Text == "TWAP")
                {
                    cboTWAPRefPriceLevel.Enabled = true;
                    cboTWAPRefPriceLevel.Items.Add("MKT");
                }
                else if (this.Text == "POV")
                {
                    cboPOVRefPriceLevel.Enabled = true;
                    cboPOVRefPriceLevel.Items.Add("MKT");
                }
                else if (this.Text == "ICEBERG")
                {
                    cboIcebergRefPriceLevel.Enabled = true;
                    cboIcebergRefPriceLevel.Items.Add("MKT");
                }
            }
            else
            {
                txtLimitPrice.Text = "";
                txtLimitPrice.Enabled = true;

                if (this.Text == "TWAP")
                {
                    cboTWAPRefPriceLevel.Enabled = true;
                    // Remove has no effect when "MKT" is not in the list, so switching between two
                    // non-market types leaves the list unchanged.
                    cboTWAPRefPriceLevel.Items.Remove("MKT");
                }
                else if (this.Text == "POV")
                {
                    cboPOVRefPriceLevel.Enabled = true;
                    cboPOVRefPriceLevel.Items.Remove("MKT");
                }
                else if (this.Text == "ICEBERG")
                {
                    cboIcebergRefPriceLevel.Enabled = true;
                    cboIcebergRefPriceLevel.Items.Remove("MKT");
                }
            }
        }

        /// <summary>
        /// While btnCreate stays disabled, each tick prompts the user. Under IsLoadedForFixAlgo the
        /// prompt asks whether to continue without a creation response; otherwise it asks whether
        /// to unload the screen. Once btnCreate is enabled, the timer is simply stopped.
        /// </summary>
        private void tmr_Unload_Tick(System.Object sender, System.EventArgs e)
        {
            int intAnswer = 0;
            if (btnCreate.Enabled == false)
            {
              
                // The timer is stopped before the modal prompt, so it cannot raise a second prompt
                // while the first is still open.
                tmr_Unload.Enabled = false;
                if (clsMain.gobjFrmMdi.IsLoadedForFixAlgo == true)
                {
                    intAnswer = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Algo creation Response not received, Do you want to continue? ", MessageBoxIcon.Information);
                }
                else
                {
                    intAnswer = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Algo Screen? ", MessageBoxIcon.Information);
                }

                // OK re-enables Cancel and the form but keeps btnCreate disabled and the timer
                // off, and unloads only under IsLoadedForFixAlgo. Any other answer restarts the
                // timer, so the question returns on a later tick.
                if (intAnswer == (int)DialogResult.OK)
                {
                    btnCancel.Enabled = true;
                    btnCreate.Enabled = false;
                    tmr_Unload.Enabled = false;
                    this.Enabled = true;
                    if (clsMain.gobjFrmMdi.IsLoadedForFixAlgo == true)
                    {
                        this.UnloadForm();
                    }
                }
                else
                {
                    tmr_Unload.Enabled = true;
                }

            }
            else
            {
                // The timer stops here, and nothing on this path restarts it.
                tmr_Unload.Enabled = false;
            }
        }

        /// <summary>
        /// Ticking fills the start time with the current time in the culture's long time format
        /// ("T") and locks the picker. Unticking unlocks it but keeps whatever time it shows.
        /// </summary>
        private void chkRollOverTime_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkRollOverTime.CheckState == CheckState.Checked)
            {
                dtStartTime.Text = System.DateTime.Now.ToString("T");
                dtStartTime.Enabled = false;
            }
            else
            {
                dtStartTime.Enabled = true;
            }
        }

        /// <summary>
        /// Limits the box to four characters: at four or more, every key except Backspace (char 8)
        /// is refused with a beep. Shorter text accepts any key, digits or not.
        /// </summary>
        private void txtTWAPAggressionMonitoringInterval_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (Strings.Len(txtTWAPAggressionMonitoringInterval.Text) >= 4 & Strings.Asc((e.KeyChar)) != 8)
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        private void txtTWAPMaxOrderQty_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Accepts only digits, '.' and Backspace, and shapes the text as a percentage with at most
        /// two decimals. The integer part stops at two digits, except that a '0' typed into "10" is
        /// let through so that 100 can be entered.
        /// </summary>
        private void txtTWAPMaxOrderQtyPer_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if ((Strings.AscW(e.KeyChar) >= 48) & (Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.AscW(e.KeyChar) == 8))
            {
                if (txtTWAPMaxOrderQtyPer.Text.Contains("."))
                {
                    // With a dot already present, a second dot is refused, and a third decimal is
                    // refused unless a selection would be replaced. Backspace is allowed last, so
                    // it overrides both.
                    if (e.KeyChar == '.')
                        e.Handled = true;
                    if (txtTWAPMaxOrderQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTWAPMaxOrderQtyPer.SelectionLength > 0)
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                        e.Handled = false;
                }
                else
                {
                    if (txtTWAPMaxOrderQtyPer.Text.Length >= 2)
                    {
                        // Example: "45" then '.' gives "45.", while "45" then '6' is refused. "10"
                        // then '0' gives "100"; after that only Backspace, or typing over a
                        // selection of more than one character, is accepted.
                        if (Strings.AscW(e.KeyChar) == 8 || (e.KeyChar == '.' && txtTWAPMaxOrderQtyPer.Text.Length < 3) || (txtTWAPMaxOrderQtyPer.Text.Length < 3 && txtTWAPMaxOrderQtyPer.SelectionLength > 0) || ((txtTWAPMaxOrderQtyPer.Text.Length == 3) && txtTWAPMaxOrderQtyPer.SelectionLength > 1))
                            e.Handled = false;
                        else if (txtTWAPMaxOrderQtyPer.Text == "10" && e.KeyChar == '0')
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }

                }
            }
            else
            {
                // Letters and every other key are refused with a beep.
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same digit, dot and Backspace filter with two decimals, then, for any key
        /// not already refused, requires the resulting value to be a multiple of 0.05.
        /// </summary>
        private void txtTWAPTickSize_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if ((Strings.AscW(e.KeyChar) >= 48) & (Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.AscW(e.KeyChar) == 8))
            {
                if (txtTWAPTickSize.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                        e.Handled = true;
                    if (txtTWAPTickSize.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTWAPTickSize.SelectionLength > 0)
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                        e.Handled = false;
                }
                else
                {
                    // Without a dot, two digits are the limit: after that only Backspace or a dot
                    // is accepted, so "12" then '3' is refused.
                    if (txtTWAPTickSize.Text.Length >= 2)
                    {
                        if (Strings.AscW(e.KeyChar) == 8 || e.KeyChar == '.' || txtTWAPTickSize.SelectionLength > txtTWAPTickSize.Text.Length)
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }

                }
                // Tested on the text as it would be once this key is applied, scaled as a decimal so
                // that exact ticks leave no remainder; Backspace is not checked, so the field can
                // always be corrected.
                string twapNewText = txtTWAPTickSize.Text.Remove(txtTWAPTickSize.SelectionStart, txtTWAPTickSize.SelectionLength).Insert(txtTWAPTickSize.SelectionStart, e.KeyChar.ToString());
                // Example: "0.1" then '2' would give 0.12, which scales to 12, and 12 % 5 = 2, so
                // the key is refused with the message; '5' gives 15 % 5 = 0 and is kept. Text that
                // converts to zero, such as "0.0", skips the test, so "0.05" can still be typed.
                if (e.KeyChar != 8 && !e.Handled && clsBALCommon.gobjclsFunction.ConvertToDouble(twapNewText) != 0)
                {
                    if ((Convert.ToDecimal(clsBALCommon.gobjclsFunction.ConvertToDouble(twapNewText)) * 100) % 5 != 0)
                    {
                        lblErrorMsg.Text = "Tick Size is not in Multiples of .05";
                        Interaction.Beep();
                        e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same percentage rules as txtTWAPMaxOrderQtyPer_KeyPress, except that a dot is accepted
        /// whenever the text has none, so "100." can be typed here.
        /// </summary>
        private void txtTWAPMaxPerVolume_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if ((Strings.AscW(e.KeyChar) >= 48) & (Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.AscW(e.KeyChar) == 8))
            {
                if (txtTWAPMaxPerVolume.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                        e.Handled = true;
                    if (txtTWAPMaxPerVolume.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTWAPMaxPerVolume.SelectionLength > 0)
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                        e.Handled = false;
                }
                else
                {
                    if (txtTWAPMaxPerVolume.Text.Length >= 2)
                    {
                        if (Strings.AscW(e.KeyChar) == 8 || e.KeyChar == '.' || ((txtTWAPMaxPerVolume.Text.Length < 3 && txtTWAPMaxPerVolume.SelectionLength > 0)) || ((txtTWAPMaxPerVolume.Text.Length == 3) && txtTWAPMaxPerVolume.SelectionLength > 1))
                            e.Handled = false;
                        else if (txtTWAPMaxPerVolume.Text == "10" && e.KeyChar == '0')
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }

                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same four-character limit as txtTWAPAggressionMonitoringInterval_KeyPress, with
        /// Backspace always allowed.
        /// </summary>
        private void txtTWAPSliceInterval_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (Strings.Len(txtTWAPSliceInterval.Text) >= 4 & Strings.Asc((e.KeyChar)) != 8)
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rules as txtTWAPMaxOrderQtyPer_KeyPress: digits, one dot, two decimals, two integer
        /// digits, and 100 reached by typing '0' into "10".
        /// </summary>
        private void txtNSEQtyPer_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if ((Strings.AscW(e.KeyChar) >= 48) & (Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.AscW(e.KeyChar) == 8))
            {
                if (txtNSEQtyPer.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                        e.Handled = true;
                    if (txtNSEQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtNSEQtyPer.SelectionLength > 0)
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                        e.Handled = false;
                }
                else
                {
                    if (txtNSEQtyPer.Text.Length >= 2)
                    {
                        if ((Strings.AscW(e.KeyChar) == 8) || ((e.KeyChar == '.') && txtNSEQtyPer.Text.Length < 3) || ((txtNSEQtyPer.Text.Length < 3) && txtNSEQtyPer.SelectionLength > 0) || (txtNSEQtyPer.Text.Length == 3 && txtNSEQtyPer.SelectionLength > 1))
                            e.Handled = false;
                        else if (txtNSEQtyPer.Text == "10" && e.KeyChar == '0')
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same rules as txtNSEQtyPer_KeyPress, applied to the BSE share.
        /// </summary>
        private void txtBSEQtyPer_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if ((Strings.AscW(e.KeyChar) >= 48) & (Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.AscW(e.KeyChar) == 8))
            {
                if (txtBSEQtyPer.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                        e.Handled = true;
                    if (txtBSEQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtBSEQtyPer.SelectionLength > 0)
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                        e.Handled = false;
                }
                else
                {
                    if (txtBSEQtyPer.Text.Length >= 2)
                    {
                        if ((Strings.AscW(e.KeyChar) == 8) || ((e.KeyChar == '.') && txtBSEQtyPer.Text.Length < 3) || ((txtBSEQtyPer.Text.Length < 3) && txtBSEQtyPer.SelectionLength > 0) || (txtBSEQtyPer.Text.Length == 3 && txtBSEQtyPer.SelectionLength > 1))
                            e.Handled = false;
                        else if (txtBSEQtyPer.Text == "10" && e.KeyChar == '0')
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// On leaving, a value that converts to zero puts up the message, selects the text and
        /// calls Focus on the box. Only zero is tested here.
        /// </summary>
        private void txtTWAPMaxPerVolume_Leave(System.Object sender, System.EventArgs e)
        {
            if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxPerVolume.Text) == 0)
            {
                lblErrorMsg.Text = "Max Order Qty(%) should be entered a value between .01 to 100";
                txtTWAPMaxPerVolume.SelectAll();
                txtTWAPMaxPerVolume.Focus();
            }
        }

        /// <summary>
        /// On leaving, NSE is set to the total minus BSE. A BSE that leaves no positive remainder
        /// loses its last digit before NSE is recomputed.
        /// </summary>
        private void txtBSEQty_Leave(System.Object sender, System.EventArgs e)
        {
            if (clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text) == 0)
            {
                lblErrorMsg.Text = "BSE Qty cannot be 0";
                txtBSEQty.SelectAll();
            }
            // Positive remainder: the error text is cleared and NSE takes the rest, so a total of
            // 500 with BSE 200 gives NSE 300.
            if ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text)) > 0)
            {
                lblErrorMsg.Text = "";
                int intQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text);
                txtNSEQty.Text = intQty.ToString();
            }
            else if ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text)) == 0)
            {
                // BSE equals the total, which would leave NSE at 0, so a total of 500 with BSE 500
                // becomes BSE 50 and NSE 450.
                lblErrorMsg.Text = "NSE Qty cannot be 0";
                // Substring needs the text to be non-empty. It is empty when both fields are
                // empty, and then the trim is skipped.
                if (txtBSEQty.Text.Length > 0)
                    txtBSEQty.Text = txtBSEQty.Text.Substring(0, txtBSEQty.Text.Length - 1);
                txtBSEQty.SelectAll();
                int intQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text);
                txtNSEQty.Text = intQty.ToString();
            }
            else
            {
                // BSE above the total loses its last digit the same way, so a total of 500 with
                // BSE 600 becomes BSE 60 and NSE 440.
                lblErrorMsg.Text = "Please enter value less than " + txtTotalQty.Text;
                txtBSEQty.Text = txtBSEQty.Text.Substring(0, txtBSEQty.Text.Length - 1);
                txtBSEQty.SelectAll();
                int intQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text);
                txtNSEQty.Text = intQty.ToString();
            }
        }

        /// <summary>
        /// Mirror of txtBSEQty_Leave with the roles swapped: BSE is recomputed as the total minus
        /// NSE, and an NSE at or above the total first loses its last digit.
        /// </summary>
        private void txtNSEQty_Leave(System.Object sender, System.EventArgs e)
        {
            if (clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text) == 0)
            {
                lblErrorMsg.Text = "NSE Qty cannot be 0";
                txtNSEQty.SelectAll();
            }
            if ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text)) > 0)
            {
                lblErrorMsg.Text = "";
                int intQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text);
                txtBSEQty.Text = intQty.ToString();
            }
            else if ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text)) == 0)
            {
                lblErrorMsg.Text = "BSE Qty cannot be 0";
                if (txtNSEQty.Text.Length > 0)
                    txtNSEQty.Text = txtNSEQty.Text.Substring(0, txtNSEQty.Text.Length - 1);
                txtNSEQty.SelectAll();
                int intQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text);
                txtBSEQty.Text = intQty.ToString();
            }
            else
            {
                // Example with a total of 500: NSE 700 is cut to 70, and BSE becomes 430.
                lblErrorMsg.Text = "Please enter value less than " + txtTotalQty.Text;
                txtNSEQty.Text = txtNSEQty.Text.Substring(0, txtNSEQty.Text.Length - 1);
                txtNSEQty.SelectAll();
                int intQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text);
                txtBSEQty.Text = intQty.ToString();
            }
        }



        /// <summary>
        /// Any mouse movement over the form's own surface clears lblErrorMsg, so each message lasts
        /// only until the pointer moves there.
        /// </summary>
        private void frmAlgoOrderCreater_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        /// <summary>
        /// Recomputes txtTWAPMaxOrderQty from the percentage on every change, overwriting whatever
        /// was typed there. It does nothing when the text is empty or the exchange is ALL.
        /// </summary>
        private void txtTWAPMaxOrderQtyPer_TextChanged(object sender, EventArgs e)
        {
            if (txtTWAPMaxOrderQtyPer.Text != string.Empty && cboExchange.Text != "ALL")
            {
                if (txtInst.Text != "EQUITY")
                {
                    // Takes the percentage of the total and rounds up: 12.5% of 30 is 3.75, which
                    // gives 4.
                    double convertedVal = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) / 100.0);
                    txtTWAPMaxOrderQty.Text = convertedVal.ToString();
                    // For instruments other than EQUITY, a quantity that is not a multiple of
                    // MktLotSize is recomputed from MktLotSize so that it becomes one.
                    if ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPMaxOrderQty.Text) % MktLotSize) != 0)
                    {
                        convertedVal = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPMaxOrderQty.Text) / MktLotSize)) * MktLotSize;
                        txtTWAPMaxOrderQty.Text = convertedVal.ToString();
                    }
                }
                else
                {
                    // EQUITY keeps the rounded-up percentage quantity with no lot adjustment.
                    double convertedVal = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) / 100.0);
                    txtTWAPMaxOrderQty.Text = convertedVal.ToString();
                }
            }
        }
    }
}
