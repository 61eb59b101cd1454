/*
 * Event handlers for the bulk algo order form that check and limit what the user types. KeyPress
 * handlers let only digits, one decimal point and backspace through, and cap how many digits each
 * numeric box can hold. The POV handlers keep the aggression monitoring interval below the slice
 * interval minus the time randomness, and lblErrorMsg is the one label all handlers share for
 * messages. Setting a box's Text from code raises that box's TextChanged, so the slice-interval
 * handler also runs the randomness handler, and the min-disclosed handler runs itself again. The
 * lifecycle handlers unhook events and release the form from the MDI parent on close, record it as
 * the active form and free designer components.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {
        /// <summary>
        /// Runs on every edit of the slice interval. When auto randomness is ticked it sets the
        /// randomness box to 20% of the slice, rounded up. It then checks the interval rule and
        /// writes or clears the shared error label.
        /// </summary>
        private void txtPOVSliceInterval_TextChanged(object sender, EventArgs e)
        {
            int SliceIntervalParticipateWiserandNonRandomized;
            string AggMonInt;
            int RandInt;
            double RInt;
            // The 20% figure is rounded up. For example, a slice of 12 gives 2.4, which becomes 3,
            // and a slice of 10 gives exactly 2.
            RInt = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text) * 0.2);
            // RandInt is read before the randomness box is rewritten below, so the check at the
            // end of this method uses the value the box held when the method was entered.
            RandInt = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            // Kept as text and converted again in each comparison below.
            AggMonInt = txtPOVAggressionMonitoringInterval.Text;
            SliceIntervalParticipateWiserandNonRandomized = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text);
            if (chkPOVRandomness.Checked == true)
            {
                // Only a slice of at least 3 gets the 20% value; a slice of 2 or less sets
                // randomness to 0. Writing the randomness box raises its TextChanged, which runs
                // its own check before control comes back here.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text) - 2 > 0)
                {
                    txtPOVRandomness.Text = RInt.ToString();
                }
                else
                {
                    txtPOVRandomness.Text = "0";
                }
            }
            // The interval rule is aggression interval < slice - randomness. For example, slice 10
            // and randomness 2 give a limit of 8: aggression 7 clears the label, 8 takes the equal
            // branch and 9 takes the greater branch. Because the three branches cover <, == and >,
            // one of them always runs.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) < (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                // Clearing here also removes a message set earlier by another handler, because all
                // of them share this label.
                lblErrorMsg.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) == (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = "Slice Interval can not be equal to sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                // Focus goes back to the slice box so the user corrects the value just typed.
                txtPOVSliceInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) > (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = "Slice Interval can not be less than sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtPOVSliceInterval.Focus();
            }
            
        }

        /// <summary>
        /// Applies the same rule as the slice handler, aggression &lt; slice - randomness, but runs
        /// when the aggression interval is edited. Focus is sent back to this box when the rule
        /// fails.
        /// </summary>
        private void txtPOVAggressionMonitoringInterval_TextChanged(object sender, EventArgs e)
        {
            int SliceIntervalParticipateWiserandNonRandomized;
            string AggMonInt;
            int RandInt;
            SliceIntervalParticipateWiserandNonRandomized = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text);
            RandInt = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            AggMonInt = txtPOVAggressionMonitoringInterval.Text;
            // Example: slice 15 and randomness 3 give a limit of 12, so only an aggression
            // interval of 11 or lower clears the message.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) < (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) == (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtPOVAggressionMonitoringInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) > (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater than diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtPOVAggressionMonitoringInterval.Focus();
            }
           
        }

        /// <summary>
        /// Applies the same three-way check when the randomness box changes, whether the user typed
        /// in it or the slice handler wrote to it.
        /// </summary>
        private void txtPOVRandomness_TextChanged(object sender, EventArgs e)
        {
            int SliceIntervalParticipateWiserandNonRandomized;
            string AggMonInt;
            int RandInt;
            SliceIntervalParticipateWiserandNonRandomized = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text);
            AggMonInt = txtPOVAggressionMonitoringInterval.Text;
            RandInt = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            // A larger randomness lowers the limit. For example, slice 10 with aggression 6 passes
            // for randomness 3 (limit 7), is equal at randomness 4 and fails at randomness 5.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) < (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = string.Empty;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) == (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = "Time Randomness can not be equal to diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtPOVRandomness.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(AggMonInt) > (SliceIntervalParticipateWiserandNonRandomized - RandInt))
            {
                lblErrorMsg.Text = "Time Randomness can not be greater than diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtPOVRandomness.Focus();
            }
           
        }

        /// <summary>
        /// Restores the 0.05 default only when the box is exactly empty; text made only of spaces
        /// is left as it is.
        /// </summary>
        private void txtPOVTickSize_Leave(object sender, EventArgs e)
        {
            if (txtPOVTickSize.Text == string.Empty)
                txtPOVTickSize.Text = "0.05";
        }

        /// <summary>
        /// Filters keystrokes in the POV tick size box so the value has at most two integer digits
        /// and two decimals. Codes 48-57 are digits, 46 is '.', and 8 is backspace; any other key
        /// beeps and is swallowed. Later assignments to e.Handled override earlier ones, so the
        /// order of the checks matters.
        /// </summary>
        private void txtPOVTickSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                // The decimal-place count is taken from the whole text, not from the caret
                // position. For example, with "1.25" in the box, a digit typed before the point is
                // still blocked.
                if (txtPOVTickSize.Text.Contains(".") == true)
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        e.Handled = true;
                    }
                    // Split on '.' gives the part after the point as element 1; with two digits
                    // already there, a key is accepted only if it replaces a selection.
                    if (txtPOVTickSize.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtPOVTickSize.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    // This is the last check in the branch, so backspace always wins over the
                    // blocks above.
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    // With no point yet, two integer digits are the limit: "12" then '3' is
                    // blocked, while '.' is allowed and gives "12.", after which the decimal
                    // branch applies. Boxes shorter than two characters take any allowed key.
                    if (txtPOVTickSize.Text.Length >= 2)
                    {
                        // Replacing the whole text is allowed so the user can overwrite a full
                        // value, for example after selecting everything.
                        if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == Convert.ToChar(".") || txtPOVTickSize.SelectionLength == txtPOVTickSize.Text.Length)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        return;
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
        /// Filters keystrokes for the iceberg max order qty percentage. The decimal branch matches
        /// the tick-size filter. The integer branch caps the value at 100 rather than at two
        /// digits.
        /// </summary>
        private void txtIcebergMaxOrderQtyPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtIcebergMaxOrderQtyPer.Text.Contains(".") == true)
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        e.Handled = true;
                    }
                    if (txtIcebergMaxOrderQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtIcebergMaxOrderQtyPer.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtIcebergMaxOrderQtyPer.Text.Length >= 2)
                    {
                        // Keys allowed at length 2 or more with no point: backspace; '.' when
                        // exactly two digits are present; any key while part of a 2-character text
                        // is selected; and any key when more than one character of a 3-character
                        // text is selected. For example, "99" then '5' falls through to the else
                        // branch, and "100" then '.' is blocked.
                        if ((Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == Convert.ToChar(".") && txtIcebergMaxOrderQtyPer.Text.Length < 3)|| (txtIcebergMaxOrderQtyPer.Text.Length < 3 && txtIcebergMaxOrderQtyPer.SelectionLength > 0)|| (txtIcebergMaxOrderQtyPer.Text.Length == 3 && txtIcebergMaxOrderQtyPer.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            // The only three-digit value reachable by typing is "10" followed by
                            // '0', which gives "100".
                            if (txtIcebergMaxOrderQtyPer.Text == "10" && e.KeyChar == Convert.ToChar("0"))
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                            return;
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
        /// Same keystroke rule as the max order qty box: at most two decimals, and integer values
        /// capped at 100 by the "10" plus '0' exception.
        /// </summary>
        private void txtIcebergMaxPerVolume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtIcebergMaxPerVolume.Text.Contains(".") == true)
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        e.Handled = true;
                    }
                    if (txtIcebergMaxPerVolume.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtIcebergMaxPerVolume.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtIcebergMaxPerVolume.Text.Length >= 2)
                    {
                        // At length 2 or more the allowed keys are backspace, '.' after exactly
                        // two digits, or a key that replaces a selection; every other key reaches
                        // the "100" check.
                        if ((Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == Convert.ToChar(".") && txtIcebergMaxPerVolume.Text.Length < 3) || (txtIcebergMaxPerVolume.Text.Length < 3 && txtIcebergMaxPerVolume.SelectionLength > 0) || (txtIcebergMaxPerVolume.Text.Length == 3 && txtIcebergMaxPerVolume.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            if (txtIcebergMaxPerVolume.Text == "10" && e.KeyChar == Convert.ToChar("0"))
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                            return;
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
        /// Same rule as the POV tick size filter: two integer digits, one point and at most two
        /// decimals.
        /// </summary>
        private void txtIcebergTicksize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtIcebergTicksize.Text.Contains(".") == true)
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        e.Handled = true;
                    }
                    if (txtIcebergTicksize.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtIcebergTicksize.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    // Example: "05" then '7' is blocked, while '.' gives "05.", and replacing the
                    // whole text is allowed.
                    if (txtIcebergTicksize.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == Convert.ToChar(".") || txtIcebergTicksize.SelectionLength == txtIcebergTicksize.Text.Length)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        return;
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
        /// Puts back the 0.05 default when the iceberg tick size box is left exactly empty.
        /// </summary>
        private void txtIcebergTicksize_Leave(object sender, EventArgs e)
        {
            if (txtIcebergTicksize.Text == string.Empty)
                txtIcebergTicksize.Text = "0.05";
        }

        /// <summary>
        /// Moving the mouse over the panel clears whatever message any handler left in the shared
        /// label.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        /// <summary>
        /// Same keystroke rule as the max order qty box, capping the integer part at 100 and the
        /// decimals at two places.
        /// </summary>
        private void txtIcebergMinDisclosedQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtIcebergMinDisclosedQty.Text.Contains(".") == true)
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        e.Handled = true;
                    }
                    if (txtIcebergMinDisclosedQty.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtIcebergMinDisclosedQty.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtIcebergMinDisclosedQty.Text.Length >= 2)
                    {
                        // The conditions match the max order qty filter: backspace, '.' after two
                        // digits, or replacing a selection in a 2- or 3-character text.
                        if ((Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == Convert.ToChar(".") && txtIcebergMinDisclosedQty.Text.Length < 3) || (txtIcebergMinDisclosedQty.Text.Length < 3 && txtIcebergMinDisclosedQty.SelectionLength > 0) || (txtIcebergMinDisclosedQty.Text.Length == 3 && txtIcebergMinDisclosedQty.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            if (txtIcebergMinDisclosedQty.Text == "10" && e.KeyChar == Convert.ToChar("0"))
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                            return;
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
        /// Keeps the min disclosed percentage no higher than the max order qty percentage. The
        /// comparison is numeric, not textual. An empty box is skipped, so it can be cleared
        /// freely.
        /// </summary>
        private void txtIcebergMinDisclosedQty_TextChanged(object sender, EventArgs e)
        {
            if (txtIcebergMinDisclosedQty.Text != string.Empty)
            {
                // Example: with max at 50, typing "6" passes; typing a second digit to make "60"
                // exceeds 50, so the box is reset to "50".
                if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text)) > (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text)))
                {
                    // Copying the max text raises this handler again. The values are then equal,
                    // so the second pass leaves the text unchanged.
                    txtIcebergMinDisclosedQty.Text = txtIcebergMaxOrderQtyPer.Text;
                    lblErrorMsg.Text = "Min Disclosed Qty % cannot be more than Max Disclosed Qty %";
                    // Selecting all means the next keystroke replaces the clamped value, and the
                    // KeyPress selection rules allow that.
                    txtIcebergMinDisclosedQty.SelectAll();
                }                
            }
        }

        /// <summary>
        /// Selecting all on entry makes the first keystroke replace the old value. It also gives a
        /// non-zero SelectionLength, which the KeyPress rules use to allow overwriting a full box.
        /// </summary>
        private void txtIcebergMktProtPct_Enter(object sender, EventArgs e)
        {
            txtIcebergMktProtPct.SelectAll();
        }

        /// <summary>
        /// Market protection percentage filter with the same 100 cap as the iceberg percentage
        /// boxes. This one beeps when a key is rejected, and in the decimal branch it ignores the
        /// selection. With two decimals present, every key except backspace is blocked.
        /// </summary>
        private void txtIcebergMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtIcebergMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // With two decimals present there is no selection exception here, unlike the
                    // tick-size and quantity filters.
                    if (txtIcebergMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtIcebergMktProtPct.Text.Length >= 2)
                    {
                        // At length 2 or more, keys are allowed only for backspace, '.' after two
                        // digits, or replacing part of the text. Otherwise only "10" followed by
                        // '0' passes, giving "100".
                        if ((Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtIcebergMktProtPct.Text.Length < 3)|| (txtIcebergMktProtPct.Text.Length < 3 && txtIcebergMktProtPct.SelectionLength > 0)|| (txtIcebergMktProtPct.Text.Length == 3 && txtIcebergMktProtPct.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            if (txtIcebergMktProtPct.Text == "10" && e.KeyChar == '0')
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                Interaction.Beep();
                                e.Handled = true;
                            }
                            return;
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
        /// Selects the TWAP market protection text on entry so typing replaces it and the KeyPress
        /// selection rules apply.
        /// </summary>
        private void txtTWAPMktProtPct_Enter(object sender, EventArgs e)
        {
            txtTWAPMktProtPct.SelectAll();
        }

        /// <summary>
        /// Same rule as the iceberg market protection filter: a beep on every rejected key, at most
        /// two decimals with no selection exception, and integer values capped at 100.
        /// </summary>
        private void txtTWAPMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtTWAPMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtTWAPMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtTWAPMktProtPct.Text.Length >= 2)
                    {
                        // Example: "45" accepts '.' to make "45.", rejects '6', and accepts any
                        // key while part of "45" is selected.
                        if ((Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtTWAPMktProtPct.Text.Length < 3)|| (txtTWAPMktProtPct.Text.Length < 3 && txtTWAPMktProtPct.SelectionLength > 0)|| (txtTWAPMktProtPct.Text.Length == 3 && txtTWAPMktProtPct.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            if (txtTWAPMktProtPct.Text == "10" && e.KeyChar == '0')
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                Interaction.Beep();
                                e.Handled = true;
                            }
                            return;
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
        /// Selects the POV market protection text on entry so the first keystroke overwrites it.
        /// </summary>
        private void txtPOVMktProtPct_Enter(object sender, EventArgs e)
        {
            txtPOVMktProtPct.SelectAll();
        }

        /// <summary>
        /// Same rule as the other market protection filters, so all three protection boxes accept
        /// the same values.
        /// </summary>
        private void txtPOVMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtPOVMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txtPOVMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == Convert.ToChar(8))
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    if (txtPOVMktProtPct.Text.Length >= 2)
                    {
                        // At length 2 or more, only backspace, '.' after two digits, or a key
                        // replacing a selection gets past this test without a beep; "10" plus '0'
                        // is the one other key let through.
                        if ((Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtPOVMktProtPct.Text.Length < 3)|| (txtPOVMktProtPct.Text.Length < 3 && txtPOVMktProtPct.SelectionLength > 0)|| (txtPOVMktProtPct.Text.Length == 3 && txtPOVMktProtPct.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            if (txtPOVMktProtPct.Text == "10" && e.KeyChar == '0')
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                Interaction.Beep();
                                e.Handled = true;
                            }
                            return;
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
        /// Cleanup after the form closes. Events are unhooked first so no handler runs on the
        /// closed form. Then the window is brought to the foreground, the form is released from the
        /// MDI parent and the parent's reference to it is cleared. Any exception is logged to file
        /// and not passed on.
        /// </summary>
        private void frmBulkAlgoOrderCreater_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater = null;                
            }
            catch (Exception ex)
            {
                // The error is written to the log file with general criticality, so closing the
                // form does not stop on a cleanup failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORFILE, "frmBulkAlgoOrderCreater_FormClosed", "frmBulkAlgoOrderCreater_FormClosing", ex, "", clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Invalid);
            }
        }

        /// <summary>
        /// Keeps the NSE and BSE split at or below 100% by lowering NSE when both are filled. It
        /// runs only when leaving the BSE box. For example, NSE 70 and BSE 40 sum to 110, so NSE
        /// becomes 60.
        /// </summary>
        private void txtBSE_Leave(object sender, EventArgs e)
        {
            // Both boxes must hold non-blank text; if either is blank no check is made.
            if(txtNSE.Text.Trim() != "" && txtBSE.Text.Trim() != "")
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSE.Text) + clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSE.Text) > 100)
                {
                    lblErrorMsg.Text = "Total NSE & BSE % cannot be more than 100%";
                    txtNSE.Text = Convert.ToString(100 - clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSE.Text));
                    return;
                }
            }
        }

        /// <summary>
        /// Records this form as the application's active form each time it is activated.
        /// </summary>
        private void frmBulkAlgoOrderCreater_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Passes the start time picker to the shared helper with the long time format when it gets
        /// focus.
        /// </summary>
        private void dtStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtStartTime, clsConstantsEnums.DateTimePickerFormat.LongTime);
        }

        /// <summary>
        /// Does the same for the end time picker, so both pickers get the same focus handling.
        /// </summary>
        private void dtEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtEndTime, clsConstantsEnums.DateTimePickerFormat.LongTime);
        }

        /// <summary>
        /// Frees the designer component container when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
