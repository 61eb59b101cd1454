/*
 * Keystroke filters and cross-field checks for the algorithm preferences form, written as WinForms
 * event handlers on one partial class. Most handlers run on KeyPress and decide for each keystroke
 * whether a character reaches its text box by setting e.Handled, beeping when it is refused. A
 * shared percentage-style rule allows digits, one point and backspace, with at most two decimals
 * and, while no point is present, two integer digits or "100". Interval boxes are capped at four
 * characters. Two TextChanged handlers compare an aggression monitoring interval with slice
 * interval minus randomness and report through the shared lblError label, and a third keeps txtBSE
 * at 100 minus txtNSE. The quantity boxes take their rule from a companion combo box, so that
 * combo's current text decides how each keystroke is judged.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        #region "Functions"
        /// <summary>
        /// Closes the form through Form.Close, which raises the usual closing events before the
        /// form goes away; btnCancel_Click reaches Close only through this method.
        /// </summary>
        private void UnloadForm()
        {
            this.Close();
        }
        #endregion
        #region Control Events

        /// <summary>
        /// Cancels by closing the form; an exception thrown while closing, including one from a
        /// closing-event handler, is caught here and logged rather than passed on.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch(Exception ex)
            {
                // The log entry is tagged UI, Critical and red, uses the handler name as both of
                // its source strings, passes empty strings for the other text arguments and passes
                // MODIFY_ORDER as the request type.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "algoPrefernces-btnCancel_click()", "algoPrefernces-btnCancel_click()", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MODIFY_ORDER);
            }

        }
        /// <summary>
        /// Keystroke filter for a percentage with at most two decimals. Setting e.Handled to true
        /// stops the character from reaching the text box and false lets it through; when no branch
        /// sets it, the key is accepted. The checks look at the current Text and selection length,
        /// not at the caret position.
        /// </summary>
        private void txtNSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character codes 48 to 57 are '0' to '9', 46 is '.', and 8 is backspace; only these
            // pass this first test.
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                // With a point already present, the three checks below run in sequence and each
                // may overwrite e.Handled, so the last matching check decides.
                if (txtNSE.Text.Contains("."))
                {
                    // A second point is refused.
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Split always has an index 1 here because Contains found a point; for "5."
                    // that part is empty. With two decimals already present, for example "12.34",
                    // any further key is refused unless some text is selected for replacement,
                    // wherever the caret is.
                    if (txtNSE.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtNSE.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                    // Backspace is checked last so it always goes through, even when the
                    // two-decimal check above refused other keys.
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }

                }
                else if ((txtNSE.Text.Length >= 2))
                {
                    // Reached with no point and two or more characters. Allowed: backspace; a
                    // point after exactly two characters, for example "45" to "45."; typing over a
                    // selection in a two-character text; or typing over more than one character of
                    // a three-character text such as "100".
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtNSE.Text.Length < 3)) || ((txtNSE.Text.Length < 3) && (txtNSE.SelectionLength > 0)) || ((txtNSE.Text.Length == 3) && (txtNSE.SelectionLength > 1)))
                    {
                        e.Handled = false;
                    }
                    else if (txtNSE.Text == "10" && e.KeyChar == '0')
                    {
                        // Without a point this is the only way to a third integer digit: "10" plus
                        // '0' gives "100", while "45" plus '6' is refused.
                        e.Handled = false;
                    }
                    else
                    {
                        // Any other key on a two- or three-character value without a point is
                        // refused. Texts shorter than two characters with no point skip this whole
                        // branch, so any digit, point or backspace is accepted there.
                        Interaction.Beep();
                        e.Handled = true;
                    }

                }
            }
            else
            {
                // Letters, signs, spaces and control characters other than backspace, such as the
                // one Ctrl+V produces, are refused.
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps txtBSE at the remainder of 100 after txtNSE, for example "40.5" gives "59.5" and
        /// "100" gives "0".
        /// </summary>
        private void txtNSE_TextChanged(object sender, EventArgs e)
        {
            if (txtNSE.Text != string.Empty)
            {
                double l_result = 100 - clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSE.Text);
                // The value is written with double.ToString, so its digits follow double
                // formatting and the current culture rather than the two-decimal keystroke rule;
                // assigning a different value to txtBSE.Text raises txtBSE's own TextChanged.
                txtBSE.Text = l_result.ToString();
            }
            else
            {
                // An empty NSE box gives the whole 100 to BSE.
                txtBSE.Text = "100";
            }
        }

        /// <summary>
        /// Applies the same percentage filter as txtNSE_KeyPress to txtBSE: digits, one point and
        /// backspace, two decimals, and two integer digits or "100" while no point is present.
        /// </summary>
        private void txtBSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtBSE.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // With two decimals present, only a key that replaces a selection gets
                    // through; backspace is allowed again by the check after this one.
                    if (txtBSE.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtBSE.SelectionLength > 0)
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
                else if ((txtBSE.Text.Length >= 2))
                {
                    // With no point and two or more characters, "99" for example accepts '.' or
                    // backspace but not another digit.
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtBSE.Text.Length < 3)) || ((txtBSE.Text.Length < 3) && (txtBSE.SelectionLength > 0)) || ((txtBSE.Text.Length == 3) && (txtBSE.SelectionLength > 1)))
                    {
                        e.Handled = false;
                    }
                    else if (txtBSE.Text == "10" && e.KeyChar == '0')
                    {
                        // Lets "10" become "100".
                        e.Handled = false;
                    }
                    else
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

        /// <summary>
        /// Caps the slice interval at four characters without restricting which characters are
        /// typed. Below four characters nothing sets e.Handled, so every key is accepted; at four,
        /// a key passes only if it replaces a selection; backspace always passes.
        /// </summary>
        private void txtPovSliceInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Text longer than four characters, which typing over a selection cannot produce,
            // refuses every key except backspace, even when text is selected.
            if (txtPovSliceInterval.Text.Length >= 4 && Strings.Asc(e.KeyChar) != 8)
                if (!(txtPovSliceInterval.Text.Length == 4 && txtPovSliceInterval.SelectionLength > 0))
                {
                    Interaction.Beep();
                    e.Handled = true;
                }

        }

        /// <summary>
        /// The same four-character cap written as one accept condition: under four characters,
        /// backspace, or exactly four characters with a selection to type over. As in the slice
        /// interval filter, any character is accepted while the cap allows it.
        /// </summary>
        private void txtPOVAggressionMonitoringInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtPOVAggressionMonitoringInterval.Text.Length < 4) || (Strings.Asc(e.KeyChar) == 8) || ((txtPOVAggressionMonitoringInterval.Text.Length == 4) && (txtPOVAggressionMonitoringInterval.SelectionLength > 0)))
            {
                e.Handled = false;
            }
            else
            {
                // At four characters with nothing selected, for example "1200", a fifth key beeps
                // and is dropped.
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// The TWAP slice interval uses the same four-character rule as the POV aggression
        /// monitoring interval.
        /// </summary>
        private void txtTwapSliceInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtTwapSliceInterval.Text.Length < 4) || (Strings.Asc(e.KeyChar) == 8) || ((txtTwapSliceInterval.Text.Length == 4) && (txtTwapSliceInterval.SelectionLength > 0)))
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
        /// TWAP aggression monitoring interval: the same four-character cap;
        /// txtTWAPAggressionMonitoringInterval_TextChanged then compares the value with the TWAP
        /// slice interval minus the TWAP randomness.
        /// </summary>
        private void txtTWAPAggressionMonitoringInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtTWAPAggressionMonitoringInterval.Text.Length < 4) || (Strings.Asc(e.KeyChar) == 8) || ((txtTWAPAggressionMonitoringInterval.Text.Length == 4) && (txtTWAPAggressionMonitoringInterval.SelectionLength > 0)))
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
        /// Iceberg order interval: a four-character cap without the selection exception, so at four
        /// characters only backspace is accepted. Selecting "1500" and typing '2' is refused; the
        /// text must first be shortened with backspace, or with Delete, which does not raise
        /// KeyPress.
        /// </summary>
        private void txtIcebergOrderInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtIcebergOrderInterval.Text.Length < 4) || (Strings.Asc(e.KeyChar) == 8))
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
        /// Iceberg aggression monitoring interval, using the same stricter four-character rule as
        /// txtIcebergOrderInterval_KeyPress.
        /// </summary>
        private void txtIcebergAggressionMonitoringInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtIcebergAggressionMonitoringInterval.Text.Length < 4) || (Strings.Asc(e.KeyChar) == 8))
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
        /// Keeps the POV aggression monitoring interval strictly below the POV slice interval minus
        /// the POV time randomness. With slice 60 and randomness 10 the limit is 50: 49 clears
        /// lblError, while 50 and 75 each show their message, beep and put focus back in this box.
        /// The three branches test less than, equal to and greater than, so every value matches
        /// exactly one of them.
        /// </summary>
        private void txtPOVAggressionMonitoringInterval_TextChanged(object sender, EventArgs e)
        {

            // Slice and randomness are read on every change, so the comparison uses whatever those
            // boxes hold when this box's text changes.
            int ll_PovSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtPovSliceInterval.Text);
            int ll_RandomnessInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            // The text is converted again in each branch; every conversion works on this same
            // string, so they agree.
            string l_temp = txtPOVAggressionMonitoringInterval.Text;
            if (clsBALCommon.gobjclsFunction.ConvertToInt(l_temp) < (ll_PovSliceInterval - ll_RandomnessInterval))
            {
                // Clearing lblError here also removes a message left by the TWAP check, since both
                // checks write to the same label.
                lblError.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(l_temp) == (ll_PovSliceInterval - ll_RandomnessInterval))
            {
                // In the label, "&&" shows as a single "&" while the label treats ampersands as
                // mnemonic markers, which is the WinForms default; Environment.NewLine splits the
                // message over two lines.
                lblError.Text = "Auto Aggression Monitoring Interval can not" + Environment.NewLine + "be equal to diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                // Focus comes back here so the user corrects this value; the out-of-range text
                // stays in the box.
                txtPOVAggressionMonitoringInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(l_temp) > (ll_PovSliceInterval - ll_RandomnessInterval))
            {
                lblError.Text = "Auto Aggression Monitoring Interval can not" + Environment.NewLine + "be greater than diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtPOVAggressionMonitoringInterval.Focus();
            }
        }
        /// <summary>
        /// TWAP counterpart of the POV check: the TWAP aggression monitoring interval must stay
        /// below the TWAP slice interval minus the TWAP randomness, so slice 30 and randomness 5
        /// allow values up to 24.
        /// </summary>
        private void txtTWAPAggressionMonitoringInterval_TextChanged(object sender, EventArgs e)
        {
            int ll_TwapSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTwapSliceInterval.Text);
            int ll_RandomnessInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            string l_temp = txtTWAPAggressionMonitoringInterval.Text;
            if (clsBALCommon.gobjclsFunction.ConvertToInt(l_temp) < (ll_TwapSliceInterval - ll_RandomnessInterval))
            {
                // Only the below-limit case clears the shared lblError.
                lblError.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(l_temp) == (ll_TwapSliceInterval - ll_RandomnessInterval))
            {
                // A value exactly at the limit, for example 25 with slice 30 and randomness 5, is
                // refused with the same wording as the POV check.
                lblError.Text = "Auto Aggression Monitoring Interval can not" + Environment.NewLine + "be equal to diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPAggressionMonitoringInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(l_temp) > (ll_TwapSliceInterval - ll_RandomnessInterval))
            {
                // Above the limit, for example 40 against 30 minus 5; the same beep and refocus
                // follow as in the equal case.
                lblError.Text = "Auto Aggression Monitoring Interval can not" + Environment.NewLine + "be greater than diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPAggressionMonitoringInterval.Focus();
            }
        }
        /// <summary>
        /// Target percentage of volume uses the shared percentage filter: digits, one point,
        /// backspace, at most two decimals, and two integer digits or "100" while no point is
        /// present.
        /// </summary>
        private void txtPOVTargetPerVol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtPOVTargetPerVol.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Two decimals present: any further key is refused unless it replaces selected
                    // text.
                    if (txtPOVTargetPerVol.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtPOVTargetPerVol.SelectionLength > 0)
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
                else if ((txtPOVTargetPerVol.Text.Length >= 2))
                {
                    // No point yet: the same allowances as in txtNSE_KeyPress, so "25" takes '.'
                    // but not '5'.
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtPOVTargetPerVol.Text.Length < 3)) || ((txtPOVTargetPerVol.Text.Length < 3) && (txtPOVTargetPerVol.SelectionLength > 0)) || ((txtPOVTargetPerVol.Text.Length == 3) && (txtPOVTargetPerVol.SelectionLength > 1)))
                    {
                        e.Handled = false;
                    }
                    else if (txtPOVTargetPerVol.Text == "10" && e.KeyChar == '0')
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
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Filters the max order quantity according to cboPOVMaxOrderQty. "Per" applies the
        /// percentage filter and "Qty" refuses only '.', so every other key gets through. Any other
        /// combo text applies no filtering at all.
        /// </summary>
        private void txtPOVMaxOrderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ToUpper on both sides makes "per", "PER" and "Per" all match.
            if (cboPOVMaxOrderQty.Text.ToUpper() == "Per".ToUpper())
            {
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
                {
                    if (txtPOVMaxOrderQty.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (txtPOVMaxOrderQty.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            if (txtPOVMaxOrderQty.SelectionLength > 0)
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
                    else if ((txtPOVMaxOrderQty.Text.Length >= 2))
                    {
                        // Percentage mode without a point: the same limits as the shared filter,
                        // including the "10" to "100" case below.
                        if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtPOVMaxOrderQty.Text.Length < 3)) || ((txtPOVMaxOrderQty.Text.Length < 3) && (txtPOVMaxOrderQty.SelectionLength > 0)) || ((txtPOVMaxOrderQty.Text.Length == 3) && (txtPOVMaxOrderQty.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else if (txtPOVMaxOrderQty.Text == "10" && e.KeyChar == '0')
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
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            else if (cboPOVMaxOrderQty.Text.ToUpper() == "Qty".ToUpper())
            {
                // In Qty mode only the point is refused; digits, letters and backspace all pass.
                if (Strings.Asc(e.KeyChar) == 46)
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// TWAP max percentage of volume uses the shared percentage filter. The second-point branch
        /// sets Handled before it beeps, which makes no difference since both statements run.
        /// </summary>
        private void txtTwapMaxPerVol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtTwapMaxPerVol.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                        Interaction.Beep();
                    }
                    // With two decimals already typed, only a key that replaces a selection is
                    // accepted.
                    if (txtTwapMaxPerVol.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTwapMaxPerVol.SelectionLength > 0)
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
                else if ((txtTwapMaxPerVol.Text.Length >= 2))
                {
                    // No point and two or more characters: backspace, a point after two
                    // characters, or typing over a selection, as in the shared filter.
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtTwapMaxPerVol.Text.Length < 3)) || ((txtTwapMaxPerVol.Text.Length < 3) && (txtTwapMaxPerVol.SelectionLength > 0)) || ((txtTwapMaxPerVol.Text.Length == 3) && (txtTwapMaxPerVol.SelectionLength > 1)))
                    {
                        e.Handled = false;
                    }
                    else if (txtTwapMaxPerVol.Text == "10" && e.KeyChar == '0')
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
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// TWAP max order quantity as a percentage always uses the percentage filter; no combo box
        /// chooses the mode here.
        /// </summary>
        private void txtTWAPMaxOrderQtyPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtTWAPMaxOrderQtyPer.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtTWAPMaxOrderQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTWAPMaxOrderQtyPer.SelectionLength > 0)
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
                else if ((txtTWAPMaxOrderQtyPer.Text.Length >= 2))
                {
                    // No point yet: the same allowances as in txtNSE_KeyPress.
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtTWAPMaxOrderQtyPer.Text.Length < 3)) || ((txtTWAPMaxOrderQtyPer.Text.Length < 3) && (txtTWAPMaxOrderQtyPer.SelectionLength > 0)) || ((txtTWAPMaxOrderQtyPer.Text.Length == 3) && (txtTWAPMaxOrderQtyPer.SelectionLength > 1)))
                    {
                        e.Handled = false;
                    }
                    else if (txtTWAPMaxOrderQtyPer.Text == "10" && e.KeyChar == '0')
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
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }


        /// <summary>
        /// Iceberg MaxDiscQty box: the mode comes from cboIcebergMaxDiscQty, in the same way that
        /// txtPOVMaxOrderQty_KeyPress uses cboPOVMaxOrderQty; any combo text other than "Per" or
        /// "Qty" leaves keys unfiltered.
        /// </summary>
        private void txtIcebergMaxDiscQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cboIcebergMaxDiscQty.Text.ToUpper() == "Per".ToUpper())
            {
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
                {
                    if (txtIcebergMaxDiscQty.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        // Percentage mode with two decimals: only keys that replace a selection,
                        // plus backspace, get through.
                        if (txtIcebergMaxDiscQty.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            if (txtIcebergMaxDiscQty.SelectionLength > 0)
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
                    else if ((txtIcebergMaxDiscQty.Text.Length >= 2))
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtIcebergMaxDiscQty.Text.Length < 3)) || ((txtIcebergMaxDiscQty.Text.Length < 3) && (txtIcebergMaxDiscQty.SelectionLength > 0)) || ((txtIcebergMaxDiscQty.Text.Length == 3) && (txtIcebergMaxDiscQty.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else if (txtIcebergMaxDiscQty.Text == "10" && e.KeyChar == '0')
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
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            else if (cboIcebergMaxDiscQty.Text.ToUpper() == "Qty".ToUpper())
            {
                // Qty mode refuses only the point.
                if (Strings.Asc(e.KeyChar) == 46)
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Iceberg MinDiscQty box, driven by cboIcebergMinDiscQty with the same Per and Qty rules;
        /// the min and max boxes are filtered independently, and nothing here compares them.
        /// </summary>
        private void txtIcebergMinDiscQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cboIcebergMinDiscQty.Text.ToUpper() == "Per".ToUpper())
            {
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
                {
                    if (txtIcebergMinDiscQty.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        if (txtIcebergMinDiscQty.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            if (txtIcebergMinDiscQty.SelectionLength > 0)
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
                    else if ((txtIcebergMinDiscQty.Text.Length >= 2))
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtIcebergMinDiscQty.Text.Length < 3)) || ((txtIcebergMinDiscQty.Text.Length < 3) && (txtIcebergMinDiscQty.SelectionLength > 0)) || ((txtIcebergMinDiscQty.Text.Length == 3) && (txtIcebergMinDiscQty.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else if (txtIcebergMinDiscQty.Text == "10" && e.KeyChar == '0')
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
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            else if (cboIcebergMinDiscQty.Text.ToUpper() == "Qty".ToUpper())
            {
                if (Strings.Asc(e.KeyChar) == 46)
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Iceberg max percentage of volume: the percentage filter with one difference in the
        /// two-decimal case, described below.
        /// </summary>
        private void txtIcebergMaxPerVolume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtIcebergMaxPerVolume.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Unlike the other percentage filters, a selection does not reopen input, so
                    // with "12.34" fully selected, typing is refused; the text must first be
                    // shortened with backspace, or with Delete, which does not raise KeyPress.
                    if (txtIcebergMaxPerVolume.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }

                }
                else if ((txtIcebergMaxPerVolume.Text.Length >= 2))
                {
                    // No point and two or more characters: the same allowances as the shared
                    // filter, including "10" to "100".
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.') && (txtIcebergMaxPerVolume.Text.Length < 3)) || ((txtIcebergMaxPerVolume.Text.Length < 3) && (txtIcebergMaxPerVolume.SelectionLength > 0)) || ((txtIcebergMaxPerVolume.Text.Length == 3) && (txtIcebergMaxPerVolume.SelectionLength > 1)))
                    {
                        e.Handled = false;
                    }
                    else if (txtIcebergMaxPerVolume.Text == "10" && e.KeyChar == '0')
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
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tick size filter: digits, one point, backspace and two decimals. Without a point, a text
        /// of two or more characters accepts only backspace, a point, or a key typed over the whole
        /// text, so the integer part stops at two digits: "12" takes '.' but not '3', and there is
        /// no "100" case.
        /// </summary>
        private void txtTickSize0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtTickSize0.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // With two decimals present, only a key that replaces a selection gets
                    // through, then backspace is allowed again below.
                    if (txtTickSize0.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTickSize0.SelectionLength > 0)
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
                else if ((txtTickSize0.Text.Length >= 2))
                {
                    // A whole-text selection, for example "25" fully selected, lets the next digit
                    // replace it; with a partial selection the key is refused.
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.')) || ((txtTickSize0.SelectionLength) == txtTickSize0.Text.Length))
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
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same tick size rule as txtTickSize0_KeyPress, applied to txtTickSize1.
        /// </summary>
        private void txtTickSize1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtTickSize1.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtTickSize1.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTickSize1.SelectionLength > 0)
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
                else if ((txtTickSize1.Text.Length >= 2))
                {
                    // No point and two or more characters: backspace, a point, or typing over the
                    // whole text.
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.')) || ((txtTickSize1.SelectionLength) == txtTickSize1.Text.Length))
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
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same tick size rule again, applied to txtTickSize2.
        /// </summary>
        private void txtTickSize2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
            {
                if (txtTickSize2.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtTickSize2.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtTickSize2.SelectionLength > 0)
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
                else if ((txtTickSize2.Text.Length >= 2))
                {
                    // With no point, a text of two or more characters takes only backspace, a
                    // point, or a key typed over the whole text; after a point, the two-decimal
                    // check above applies.
                    if (Strings.Asc(e.KeyChar) == 8 || ((e.KeyChar == '.')) || ((txtTickSize2.SelectionLength) == txtTickSize2.Text.Length))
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
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        #endregion
    }
}
