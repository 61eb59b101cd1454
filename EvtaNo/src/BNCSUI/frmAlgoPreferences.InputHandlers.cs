/*
 * Filters keystrokes and checks values for the numeric text boxes of the algorithm preferences
 * form. A key is rejected by calling Interaction.Beep and setting KeyPressEventArgs.Handled to
 * true. Each KeyPress handler judges the text as it stands before the key lands, using Text and
 * SelectionLength. The Enter handlers select all text, and a selection is what lets several
 * filters accept a key that would otherwise go past their length or decimal limits. TextChanged
 * handlers compare each target price diff with its minimum and report through lblError, which all
 * the checks here share. Check boxes and combo boxes show, enable or clear the fields tied to
 * them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        /// <summary>
        /// Accepts only digits (48–57), '.' (46) and backspace (8). It allows at most two digits
        /// after the point, and before any point a whole part of up to two digits or the value 100.
        /// The steps assign e.Handled one after another, so a later step can override an earlier
        /// one. Whatever the last assignment for a key says is what takes effect.
        /// </summary>
        private void txtROFactorOfLeg2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
            {
                // Once a point exists, the key is judged on the decimal part, which is the text
                // after the first '.'.
                if (txtROFactorOfLeg2.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // When two decimals are already typed, a key is accepted only if some text is
                    // selected, because it will replace that selection. For example, "1.25" with
                    // nothing selected rejects '3'.
                    if (txtROFactorOfLeg2.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtROFactorOfLeg2.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                    // Backspace is allowed here whatever the earlier steps set, so a full decimal
                    // part can still be shortened.
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    // With fewer than two characters and no point, nothing sets Handled, so any
                    // allowed key passes. For example, "" becomes "7" and then "75".
                    if (txtROFactorOfLeg2.Text.Length >= 2)
                    {
                        // These keys get through: backspace, a point while the text is under three
                        // characters, or typing over a selection. At three characters, more than
                        // one character must be selected.
                        if (e.KeyChar == 8 || (e.KeyChar == 46 && txtROFactorOfLeg2.Text.Length < 3) || (txtROFactorOfLeg2.Text.Length < 3 && txtROFactorOfLeg2.SelectionLength > 0) || (txtROFactorOfLeg2.Text.Length == 3 && txtROFactorOfLeg2.SelectionLength > 1))
                        {
                            e.Handled = false;
                        }
                        else if (txtROFactorOfLeg2.Text == "10" && e.KeyChar == 48)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                }
            }
            else
            {
                // Letters, other symbols and control keys other than backspace are refused
                // outright.
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Allows at most four characters. The '.' rejection runs first, but the length check after
        /// it assigns Handled in both branches, so the length check settles the result for every
        /// key. For example, "123" accepts any key to reach four characters, and at "1234" only
        /// backspace (8) gets through.
        /// </summary>
        private void txtROAutoAggressionMonitoringInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                Interaction.Beep();
                e.Handled = true;
            }
            // Backspace passes at any length so a full box can still be cleared.
            if (txtROAutoAggressionMonitoringInterval.Text.Length < 4 || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Uses the same four-character limit as the monitoring interval filter. Text under four
        /// characters takes any key, and at four only backspace. The earlier '.' result is
        /// overwritten by this length check.
        /// </summary>
        private void txtROCapValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                Interaction.Beep();
                e.Handled = true;
            }
            if (txtROCapValue.Text.Length < 4 || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Applies a four-character limit with backspace always allowed. The length branch runs
        /// last and decides Handled for every key.
        /// </summary>
        private void txtActionSetting_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                Interaction.Beep();
                e.Handled = true;
            }
            if (txtActionSetting.Text.Length < 4 || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Both price-diff fields are read as doubles on every change of either one. The error
        /// label is cleared only when the target is strictly greater than the minimum. Equal values
        /// leave the label as it was.
        /// </summary>
        private void txtTargetPriceDiff_TextChanged(object sender, EventArgs e)
        {
            double iTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTargetPriceDiff.Text);
            double iMinTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtMinTargetPriceDiff.Text);
            if (iTargetPriceDiff > iMinTargetPriceDiff)
            {
                lblError.Text = string.Empty;
            }
            else if (iTargetPriceDiff < iMinTargetPriceDiff)
            {
                lblError.Text = "Fut-Cash Arb Min. Target Price Diff." + System.Environment.NewLine + " cannot be greater to Target Price Diff.";
                Interaction.Beep();
                // Focus stays on the box whose change put the minimum above the target.
                txtTargetPriceDiff.Focus();
            }

        }
        /// <summary>
        /// Mirrors the target handler but is fired by the minimum box. Both texts are parsed again.
        /// A strictly larger target clears lblError, and a larger minimum shows the message, beeps
        /// and focuses the minimum box. Equal values change nothing. For example, target 4.5 with
        /// min 6 gives the error, and setting min to 3 afterwards clears it.
        /// </summary>
        private void txtMinTargetPriceDiff_TextChanged(object sender, EventArgs e)
        {
            double iTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTargetPriceDiff.Text);
            double iMinTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtMinTargetPriceDiff.Text);
            if (iTargetPriceDiff > iMinTargetPriceDiff)
            {
                lblError.Text = string.Empty;
            }
            else if (iTargetPriceDiff < iMinTargetPriceDiff)
            {
                lblError.Text = "Fut-Cash Arb Min. Target Price Diff." + System.Environment.NewLine + " cannot be greater to Target Price Diff.";
                Interaction.Beep();
                txtMinTargetPriceDiff.Focus();
            }
        }
        /// <summary>
        /// Runs the same check for the rollover pair, reading the RO target and RO minimum boxes.
        /// Because lblError is shared, a valid rollover pair clears a message left by the other
        /// pair, and the other pair can clear this one.
        /// </summary>
        private void txtROTargetPriceDiff_TextChanged(object sender, EventArgs e)
        {
            double iTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text);
            double iMinTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text);
            if (iTargetPriceDiff > iMinTargetPriceDiff)
            {
                lblError.Text = string.Empty;
            }
            else if (iTargetPriceDiff < iMinTargetPriceDiff)
            {
                lblError.Text = "RollOver Min. Target Price Diff. cannot " + System.Environment.NewLine + " be greater to Target Price Diff.";
                Interaction.Beep();
                txtROTargetPriceDiff.Focus();
            }
        }
        /// <summary>
        /// Counterpart for the rollover minimum box. On error, focus returns to the RO minimum box
        /// rather than the RO target box.
        /// </summary>
        private void txtROMinTargetPriceDiff_TextChanged(object sender, EventArgs e)
        {
            double iTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text);
            double iMinTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text);
            if (iTargetPriceDiff > iMinTargetPriceDiff)
            {
                lblError.Text = string.Empty;
            }
            else if (iTargetPriceDiff < iMinTargetPriceDiff)
            {
                lblError.Text = "RollOver Min. Target Price Diff. cannot " + System.Environment.NewLine + "be greater to Target Price Diff.";
                Interaction.Beep();
                txtROMinTargetPriceDiff.Focus();
            }
        }
        /// <summary>
        /// Applies a four-character limit to the wait time. As in the other length filters, the
        /// length check runs after the '.' rejection and decides Handled.
        /// </summary>
        private void txtROWaitTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                Interaction.Beep();
                e.Handled = true;
            }
            if (txtROWaitTime.Text.Length < 4 || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Each Enter handler that follows selects the box's whole text, so the next key typed
        /// replaces the stored value instead of being added to it.
        /// </summary>
        private void txtNSE_Enter(object sender, EventArgs e)
        {
            txtNSE.SelectAll();
        }
        private void txtBSE_Enter(object sender, EventArgs e)
        {
            txtBSE.SelectAll();
        }
        private void txtTickSize0_Enter(object sender, EventArgs e)
        {
            txtTickSize0.SelectAll();
        }
        private void txtTickSize3_Enter(object sender, EventArgs e)
        {
            txtTickSize3.SelectAll();
        }
        private void txtTickSize1_Enter(object sender, EventArgs e)
        {
            txtTickSize1.SelectAll();
        }
        private void txtTickSize4_Enter(object sender, EventArgs e)
        {
            txtTickSize4.SelectAll();
        }
        private void txtTickSize2_Enter(object sender, EventArgs e)
        {
            txtTickSize2.SelectAll();
        }
        private void txtTickSize5_Enter(object sender, EventArgs e)
        {
            txtTickSize5.SelectAll();
        }
        private void txtPOVTargetPerVol_Enter(object sender, EventArgs e)
        {
            txtPOVTargetPerVol.SelectAll();
        }
        private void txtPOVMaxOrderQty_Enter(object sender, EventArgs e)
        {
            txtPOVMaxOrderQty.SelectAll();
        }
        private void txtPovSliceInterval_Enter(object sender, EventArgs e)
        {
            txtPovSliceInterval.SelectAll();
        }
        private void txtPOVAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtPOVAggressionMonitoringInterval.SelectAll();
        }
        private void txtPOVRandomness_Enter(object sender, EventArgs e)
        {
            txtPOVRandomness.SelectAll();
        }
        private void txtTwapMaxPerVol_Enter(object sender, EventArgs e)
        {
            txtTwapMaxPerVol.SelectAll();
        }
        private void txtTwapSliceInterval_Enter(object sender, EventArgs e)
        {
            txtTwapSliceInterval.SelectAll();
        }
        private void txtTWAPMaxOrderQtyPer_Enter(object sender, EventArgs e)
        {
            txtTWAPMaxOrderQtyPer.SelectAll();
        }
        private void txtTWAPAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtTWAPAggressionMonitoringInterval.SelectAll();
        }
        private void txtTWAPRandomness_Enter(object sender, EventArgs e)
        {
            txtTWAPRandomness.SelectAll();
        }
        private void txtTWAPAggression_Enter(object sender, EventArgs e)
        {
            txtTWAPAggression.SelectAll();
        }
        private void txtTargetVWAP_Enter(object sender, EventArgs e)
        {
            txtTargetVWAP.SelectAll();
        }
        private void txtVwapMaxPerVol_Enter(object sender, EventArgs e)
        {
            txtVwapMaxPerVol.SelectAll();
        }
        private void txtVwapSliceInterval_Enter(object sender, EventArgs e)
        {
            txtVwapSliceInterval.SelectAll();
        }
        private void txtVwapSubSliceInterval_Enter(object sender, EventArgs e)
        {
            txtVwapSubSliceInterval.SelectAll();
        }
        private void txtVwapAggMonInterval_Enter(object sender, EventArgs e)
        {
            txtVwapAggMonInterval.SelectAll();
        }
        private void txtVWAPMaxOrderQtyPer_Enter(object sender, EventArgs e)
        {
            txtVWAPMaxOrderQtyPer.SelectAll();
        }
        private void txtVWAPTimeRandomness_Enter(object sender, EventArgs e)
        {
            txtVWAPTimeRandomness.SelectAll();
        }
        private void txtVWAPQtyRandomness_Enter(object sender, EventArgs e)
        {
            txtVWAPQtyRandomness.SelectAll();
        }
        private void txtVwapMaxOrderMod_Enter(object sender, EventArgs e)
        {
            txtVwapMaxOrderMod.SelectAll();
        }
        private void txtIcebergMaxDiscQty_Enter(object sender, EventArgs e)
        {
            txtIcebergMaxDiscQty.SelectAll();
        }
        private void txtIcebergMinDiscQty_Enter(object sender, EventArgs e)
        {
            txtIcebergMinDiscQty.SelectAll();
        }
        private void txtIcebergOrderInterval_Enter(object sender, EventArgs e)
        {
            txtIcebergOrderInterval.SelectAll();
        }
        private void txtIcebergAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtIcebergAggressionMonitoringInterval.SelectAll();
        }
        private void txtIcebergMaxPerVolume_Enter(object sender, EventArgs e)
        {
            txtIcebergMaxPerVolume.SelectAll();
        }
        /// <summary>
        /// A full selection makes SelectionLength equal Text.Length, which is the one case where
        /// this box's key filter lets a key past a full decimal part.
        /// </summary>
        private void txtTargetPriceDiff_Enter(object sender, EventArgs e)
        {
            txtTargetPriceDiff.SelectAll();
        }
        private void txtMinTargetPriceDiff_Enter(object sender, EventArgs e)
        {
            txtMinTargetPriceDiff.SelectAll();
        }
        private void txtVisibleCashQty_Enter(object sender, EventArgs e)
        {
            txtVisibleCashQty.SelectAll();
        }
        private void txtFactorOfLeg2_Enter(object sender, EventArgs e)
        {
            txtFactorOfLeg2.SelectAll();
        }
        private void txtAutoAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtAutoAggressionMonitoringInterval.SelectAll();
        }
        private void txtWaitTime_Enter(object sender, EventArgs e)
        {
            txtWaitTime.SelectAll();
        }
        private void txtCapValue_Enter(object sender, EventArgs e)
        {
            txtCapValue.SelectAll();
        }
        /// <summary>
        /// Selecting all text lets the first key replace a value that already has two decimals,
        /// since the rollover target filter blocks only while the selection is shorter than the
        /// text.
        /// </summary>
        private void txtROTargetPriceDiff_Enter(object sender, EventArgs e)
        {
            txtROTargetPriceDiff.SelectAll();
        }
        private void txtROMinTargetPriceDiff_Enter(object sender, EventArgs e)
        {
            txtROMinTargetPriceDiff.SelectAll();
        }
        /// <summary>
        /// With all text selected, SelectionLength is above zero, which lets this box's key filter
        /// accept a replacing key even when the value is at its decimal or whole-part limit.
        /// </summary>
        private void txtROFactorOfLeg2_Enter(object sender, EventArgs e)
        {
            txtROFactorOfLeg2.SelectAll();
        }
        private void txtROAutoAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            txtROAutoAggressionMonitoringInterval.SelectAll();
        }
        private void txtROWaitTime_Enter(object sender, EventArgs e)
        {
            txtROWaitTime.SelectAll();
        }
        private void txtROCapValue_Enter(object sender, EventArgs e)
        {
            txtROCapValue.SelectAll();
        }
        private void txtActionSetting_Enter(object sender, EventArgs e)
        {
            txtActionSetting.SelectAll();
        }
        private void textBox7_Enter(object sender, EventArgs e)
        {
            textBox7.SelectAll();
        }
        private void textBox8_Enter(object sender, EventArgs e)
        {
            textBox8.SelectAll();
        }
        /// <summary>
        /// Changing the selection empties the paired quantity box, so any value entered before the
        /// change is discarded.
        /// </summary>
        private void cboPOVMaxOrderQty_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPOVMaxOrderQty.Text = string.Empty;
        }
        /// <summary>
        /// Clears the maximum disclosed quantity box whenever the chosen item changes.
        /// </summary>
        private void cboIcebergMaxDiscQty_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtIcebergMaxDiscQty.Text = string.Empty;
        }
        /// <summary>
        /// Clears the minimum disclosed quantity box whenever the chosen item changes.
        /// </summary>
        private void cboIcebergMinDiscQty_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtIcebergMinDiscQty.Text = string.Empty;
        }
        /// <summary>
        /// Allows up to four characters of any kind, since no digit check is made here. At exactly
        /// four, a key is accepted only over a selection, where it replaces at least one character.
        /// For example, "2500" with "00" selected accepts '5' and gives "255".
        /// </summary>
        private void txtMaxOrderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtMaxOrderQty.Text.Length < 4 || e.KeyChar == 8 || (txtMaxOrderQty.Text.Length == 4 && txtMaxOrderQty.SelectionLength > 0))
            {
                e.Handled = false;
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Accepts digits, '.' and backspace only, with the same whole-part rule as the leg-2
        /// factor filter. The decimal step is different: a third decimal is refused unless the
        /// whole text is selected, not just part of it.
        /// </summary>
        private void txtThresholdQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
            {
                if (txtThresholdQty.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // For example, "2.50" with only "0" selected still beeps on '5'. With all four
                    // characters selected, the key replaces the value.
                    if (txtThresholdQty.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtThresholdQty.SelectionLength != txtThresholdQty.Text.Length)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (txtThresholdQty.Text.Length >= 2)
                    {
                        if (e.KeyChar == 8 || (e.KeyChar == 46 && txtThresholdQty.Text.Length < 3) || (txtThresholdQty.Text.Length < 3 && txtThresholdQty.SelectionLength > 0) || (txtThresholdQty.Text.Length == 3 && txtThresholdQty.SelectionLength > 1))
                        {
                            e.Handled = false;
                        }
                        else if (txtThresholdQty.Text == "10" && e.KeyChar == 48)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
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
        /// Accepts digits, '.' and backspace only, with at most two decimals. Without a point, the
        /// whole part stops at two digits unless the whole text is selected.
        /// </summary>
        private void txtTickSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
            {
                if (txtTickSize.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // With a full decimal part, only a selection of any length lets a digit in.
                    // Backspace is then re-allowed by the step that follows.
                    if (txtTickSize.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTickSize.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (txtTickSize.Text.Length >= 2)
                    {
                        // At two or more digits a point can still be added. For example, "12" then
                        // '.' gives "12.", after which two decimals are allowed. Any other digit
                        // needs the whole text selected, so "12" with only "2" selected rejects
                        // '3'.
                        if (e.KeyChar == 8 || e.KeyChar == 46 || txtTickSize.SelectionLength == txtTickSize.Text.Length)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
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
        /// Applies the same rule as the max order quantity filter to the rollover box: four
        /// characters, and more only over a selection.
        /// </summary>
        private void txtROMaxOrderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtROMaxOrderQty.Text.Length < 4 || e.KeyChar == 8 || (txtROMaxOrderQty.Text.Length == 4 && txtROMaxOrderQty.SelectionLength > 0))
            {
                e.Handled = false;
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Rollover copy of the tick size filter, with the same decimal and whole-part limits.
        /// </summary>
        private void txtROTickSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
            {
                if (txtROTickSize.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtROTickSize.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtROTickSize.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (txtROTickSize.Text.Length >= 2)
                    {
                        if (e.KeyChar == 8 || e.KeyChar == 46 || txtROTickSize.SelectionLength == txtROTickSize.Text.Length)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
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
        /// The time randomness box is shown only while its check box is ticked. Hiding it does not
        /// change its text.
        /// </summary>
        private void chkVWAPTimeRandomness_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVWAPTimeRandomness.Checked)
                txtVWAPTimeRandomness.Visible = true;
            else
                txtVWAPTimeRandomness.Visible = false;
        }
        /// <summary>
        /// Applies the same show/hide rule to the quantity randomness box.
        /// </summary>
        private void chkVWAPQtyRandomness_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVWAPQtyRandomness.Checked)
                txtVWAPQtyRandomness.Visible = true;
            else
                txtVWAPQtyRandomness.Visible = false;
        }
        /// <summary>
        /// The refresh interval box can be edited only while auto refresh is ticked.
        /// </summary>
        private void chkAlgoAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAlgoAutoRefresh.Checked)
                txtAlogAutoRefreshValue.Enabled = true;
            else
                txtAlogAutoRefreshValue.Enabled = false;
        }
        private void txtAlogAutoRefreshValue_Enter(object sender, EventArgs e)
        {
            txtAlogAutoRefreshValue.SelectAll();
        }
        /// <summary>
        /// On leaving the box, a value under 10 puts the message in lblError and selects the text.
        /// The handler does not cancel the move, so focus still goes to the next control. A later
        /// valid value leaves the label for other checks to clear. For example, "5" shows the
        /// message and "15" leaves the label as it is.
        /// </summary>
        private void txtAlogAutoRefreshValue_Leave(object sender, EventArgs e)
        {
            if (clsBALCommon.gobjclsFunction.ConvertToInt(txtAlogAutoRefreshValue.Text) < 10)
            {
                lblError.Text = "Auto Refresh time cannot be less than 10 secs";
                txtAlogAutoRefreshValue.SelectAll();
            }
        }
        private void frmAlgoPreferences_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Accepts '-' (45), digits, '.' and backspace, allowing at most one point and one '-'. It
        /// blocks a third decimal unless all text is selected. The first range test admits only 45.
        /// Steps run in order and the last one to assign Handled wins, which keeps backspace
        /// allowed after the decimal check.
        /// </summary>
        private void txtROTargetPriceDiff_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 45 && e.KeyChar <= 45) || (e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
                {
                    if (txtROTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == 46)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        // For example, "-1.25" with nothing selected beeps on '7'. Selecting all
                        // five characters lets the key replace the value.
                        if (txtROTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtROTargetPriceDiff.SelectionLength != txtROTargetPriceDiff.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                    // A second '-' is refused. This check runs after the decimal step, so it also
                    // applies once a point exists.
                    if (txtROTargetPriceDiff.Text.Contains("-"))
                    {
                        if (e.KeyChar == 45)
                        {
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
            catch (Exception ex)
            {
                // Any exception is written to the trade log under this form and handler name
                // instead of propagating. The key's Handled value stays as it was last set.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADELOG, "frmAlgoPreferences", "txtROTargetPriceDiff_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRK, clsConstantsEnums.EnumRespOutputColor.GENERAL, string.Empty, clsConstantsEnums.EnumRequestType.LOGS);
            }
        }
        /// <summary>
        /// Same signed two-decimal filter for the rollover minimum box. Only the control and the
        /// logged handler name differ.
        /// </summary>
        private void txtROMinTargetPriceDiff_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 45 && e.KeyChar <= 45) || (e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
                {
                    if (txtROMinTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == 46)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (txtROMinTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtROMinTargetPriceDiff.SelectionLength != txtROMinTargetPriceDiff.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                    if (txtROMinTargetPriceDiff.Text.Contains("-"))
                    {
                        if (e.KeyChar == 45)
                        {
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
            catch (Exception ex)
            {
                // Failures are logged under this handler's own name, so log entries tell the four
                // price-diff filters apart.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADELOG, "frmAlgoPreferences", "txtROMinTargetPriceDiff_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRK, clsConstantsEnums.EnumRespOutputColor.GENERAL, string.Empty, clsConstantsEnums.EnumRequestType.LOGS);
            }
        }
        /// <summary>
        /// Same signed two-decimal filter for the target price diff box. Its value is also read by
        /// both TextChanged checks.
        /// </summary>
        private void txtTargetPriceDiff_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 45 && e.KeyChar <= 45) || (e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
                {
                    if (txtTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == 46)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (txtTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtTargetPriceDiff.SelectionLength != txtTargetPriceDiff.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                    if (txtTargetPriceDiff.Text.Contains("-"))
                    {
                        if (e.KeyChar == 45)
                        {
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADELOG, "frmAlgoPreferences", "txtTargetPriceDiff_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRK, clsConstantsEnums.EnumRespOutputColor.GENERAL, string.Empty, clsConstantsEnums.EnumRequestType.LOGS);
            }
        }
        /// <summary>
        /// Same signed two-decimal filter for the minimum target price diff box.
        /// </summary>
        private void txtMinTargetPriceDiff_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 45 && e.KeyChar <= 45) || (e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8)
                {
                    if (txtMinTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == 46)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (txtMinTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtMinTargetPriceDiff.SelectionLength != txtMinTargetPriceDiff.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                    if (txtMinTargetPriceDiff.Text.Contains("-"))
                    {
                        if (e.KeyChar == 45)
                        {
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADELOG, "frmAlgoPreferences", "txtMinTargetPriceDiff_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRK, clsConstantsEnums.EnumRespOutputColor.GENERAL, string.Empty, clsConstantsEnums.EnumRequestType.LOGS);
            }
        }
        /// <summary>
        /// Selects all text on entry so the next key replaces the stored percentage.
        /// </summary>
        private void txtIcebergMktProtPct_Enter(object sender, EventArgs e)
        {
            txtIcebergMktProtPct.SelectAll();
        }
    }
}
