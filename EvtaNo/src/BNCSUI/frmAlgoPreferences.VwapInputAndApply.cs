/*
 * Filters keystrokes in the algo preference text boxes, keeps the TWAP, POV and VWAP interval
 * fields consistent with each other, fills the NSE share from the BSE share, and runs the apply
 * step. The KeyPress handlers decide each key by setting Handled on the event, and a later
 * assignment in the same handler replaces an earlier one. The TextChanged handlers read the
 * related boxes, compare the monitoring interval with slice interval minus randomness, and report
 * through the shared lblError label, which a mouse move over the form clears. btnApply_Click
 * validates first, then applies, and closes the form only when Cancel is disabled.
 */
using System;
using Microsoft.VisualBasic;

using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using System.Windows.Forms;
using System.Drawing;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        #region Numeric Validation
        /// <summary>
        /// txt Tick Size 3 - Validate Rate
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtTickSize3_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            // Only digits (48 to 57), '.' (46) and backspace (8) get past this test; any other key
            // falls to the final else and is rejected. Handled starts as false, so a key that no
            // branch below rejects is typed into the box.
            if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
            {

                // A dot is already present, so the rules here allow one dot and at most two digits
                // after it.
                if (txtTickSize3.Text.Contains("."))
                {
                    // A second dot is rejected, but there is no return, so the decimal-count test
                    // and the backspace test below still run and may reassign Handled.
                    if (eventArgs.KeyChar == '.')
                    {
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }

                    // Index 1 always exists because the text contains a dot. The test counts the
                    // digits after the first dot wherever the caret is: with "1.25" the part is
                    // "25", length 2, so a further digit is refused unless some text is selected
                    // for the key to replace.
                    if (txtTickSize3.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        if (txtTickSize3.SelectionLength > 0)
                        {
                            // A selection will be overwritten by the key, so the length cap does
                            // not apply.
                            eventArgs.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                    }

                    // Backspace is always let through, even when the decimal test above rejected
                    // the key, so a full field such as "1.25" can still be shortened.
                    if (eventArgs.KeyChar == 8)
                    {
                        eventArgs.Handled = false;
                        return;
                    }

                }
                else
                {

                    // With no dot yet, the whole part is capped at two characters. Below two
                    // characters, every key that passed the first test is accepted unchanged.
                    if (txtTickSize3.Text.Length >= 2)
                    {
                        if (Strings.Asc(eventArgs.KeyChar) == 8)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (eventArgs.KeyChar == '.')
                        {
                            // A dot is allowed at the cap, so "12" can become "12." and take
                            // decimals.
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtTickSize3.SelectionLength == txtTickSize3.Text.Length)
                        {
                            // Typing over the whole selected text replaces it, e.g. "12" fully
                            // selected plus '5' gives "5".
                            eventArgs.Handled = false;
                            return;
                        }

                        // At two characters, any other key is refused, e.g. '3' typed after "12".
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }
                }
            }
            else
            {
                // Letters, signs and other control keys are refused here.
                Interaction.Beep();
                eventArgs.Handled = true;
            }
        }
        #endregion Numeric Validation

        #region Numeric Validation
        /// <summary>
        /// txt Tick Size4 - Validate Rate
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtTickSize4_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            // Same filter as the tick size 3 box: digits, '.' and backspace only, at most two
            // digits before the dot and two after it.
            if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
            {

                if (txtTickSize4.Text.Contains("."))
                {
                    if (eventArgs.KeyChar == '.')
                    {
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }

                    // This counts the digits after the first dot wherever the caret is, so a third
                    // decimal or a digit typed before the dot is refused unless text is selected.
                    if (txtTickSize4.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        if (txtTickSize4.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                    }

                    // Backspace overrides any rejection set above, so the field can always be
                    // shortened.
                    if (eventArgs.KeyChar == 8)
                    {
                        eventArgs.Handled = false;
                        return;
                    }

                }
                else
                {

                    // With no dot, two characters is the cap. Backspace, a dot, or replacing the
                    // whole text are the only keys let through at that length.
                    if (txtTickSize4.Text.Length >= 2)
                    {
                        if (Strings.Asc(eventArgs.KeyChar) == 8)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (eventArgs.KeyChar == '.')
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtTickSize4.SelectionLength == txtTickSize4.Text.Length)
                        {
                            eventArgs.Handled = false;
                            return;
                        }

                        // Reached at two characters for any digit that is not replacing the entire
                        // text.
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }
                }
            }
            else
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }
        }
        #endregion Numeric Validation

        #region Numeric Validation
        /// <summary>
        /// txt Tick Size 5 - Validate Rate
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtTickSize5_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            // Same filter as the other tick size boxes. A key rejected in one branch can still be
            // accepted by a later assignment before the handler ends.
            if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
            {

                if (txtTickSize5.Text.Contains("."))
                {
                    if (eventArgs.KeyChar == '.')
                    {
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }

                    // For example "0.05" gives "05" after the split, so another digit is refused
                    // unless a selection exists.
                    if (txtTickSize5.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        if (txtTickSize5.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                    }

                    // Backspace is re-allowed after the decimal checks, so their rejection never
                    // blocks deleting.
                    if (eventArgs.KeyChar == 8)
                    {
                        eventArgs.Handled = false;
                        return;
                    }

                }
                else
                {

                    // With no dot, the cap is two characters, e.g. "25" accepts '.', backspace, or
                    // a replacement of all the text.
                    if (txtTickSize5.Text.Length >= 2)
                    {
                        if (Strings.Asc(eventArgs.KeyChar) == 8)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (eventArgs.KeyChar == '.')
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtTickSize5.SelectionLength == txtTickSize5.Text.Length)
                        {
                            eventArgs.Handled = false;
                            return;
                        }

                        // Any other digit at two characters is refused with a beep.
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }
                }
            }
            else
            {
                // Anything that is not a digit, dot or backspace ends here.
                Interaction.Beep();
                eventArgs.Handled = true;
            }
        }
        #endregion Numeric Validation

        #region Validation Error
        /// <summary>
        /// Mouse Move - Clear Lable Text
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void frmAlgoPreferences_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            // lblError holds the messages from the interval checks below. Moving the pointer over
            // the form clears whatever message is showing.
            lblError.Text = string.Empty;
        }
        #endregion Validation Error

        #region Apply
        /// <summary>
        /// Call to Apply
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void btnApply_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // If InitialValidation returns false, the handler stops before Apply, so nothing
                // is applied.
                if (InitialValidation() == false)
                    return;
                Apply();
                // The form is unloaded only when Cancel is disabled; otherwise it stays open after
                // applying.
                if (btnCancel.Enabled == false)
                    UnloadForm();
            }
            catch (Exception ex)
            {
                // An exception from validation, apply or unload is logged at high criticality and
                // not rethrown, so the click ends quietly with the form still open.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.eAllERRORLOG, "algoPrefernces-btnApply_click()", "algoPrefernces-btnApply_click()", ex, string.Empty, EnumCriticality.eHigh, EnumRespOutputColor.eFRWithYL, string.Empty, EnumRequestType.eAction);
            }
        }
        #endregion Apply

        #region Checked checkbox
        private void chkPOVRandomness_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The randomness box is shown only while its checkbox is ticked. The value typed in it
            // stays while it is hidden.
            if (chkPOVRandomness.Checked == true)
            {
                txtPOVRandomness.Visible = true;
                return;
            }

            txtPOVRandomness.Visible = false;
        }

        /// <summary>
        /// The TWAP randomness box follows the checkbox the same way the POV box does.
        /// </summary>
        private void chkTWAPRandomness_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (chkTWAPRandomness.Checked == true)
            {
                txtTWAPRandomness.Visible = true;
                return;
            }

            txtTWAPRandomness.Visible = false;

        }
        #endregion Checked checkbox

        #region Exchange Allocation
        /// <summary>
        /// BSE change in edit box
        /// Default NSE will be 100 - BSE
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtBSE_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The NSE share is always derived as 100 minus the BSE share, so the two boxes add up
            // to 100.
            double lngNSE;
            // NSe will be set = 100 - BSE
            if (txtBSE.Text != string.Empty)
            {
                // For example BSE "30" gives NSE "70". There is no clamping, so BSE "120" gives
                // "-20", and a fractional BSE such as "30.5" gives "69.5".
                lngNSE = 100 - clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSE.Text);
                txtNSE.Text = lngNSE.ToString();
            }
            else
            {
                // An empty BSE box means the full 100 goes to NSE.
                txtNSE.Text = "100";
            }
        }
        #endregion Exchange Allocation

        #region TWAP Time Parameters
        /// <summary>
        /// TWAP Randomness Text Changed Event
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtTWAPRandomness_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int lngSliceInterval;
            int lngTWAPRandomness;
            string strTWAPAutoAggressionMonitoringInterval;

            // All three TWAP values are read fresh from their boxes on each change; the monitoring
            // interval is converted inside each comparison.
            lngSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTwapSliceInterval.Text);
            strTWAPAutoAggressionMonitoringInterval = txtTWAPAggressionMonitoringInterval.Text;
            lngTWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            // Time Randomness Logic
            // lngTimeRandomness      < Auto Time Gap
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strTWAPAutoAggressionMonitoringInterval) < lngSliceInterval - lngTWAPRandomness)
            {
                // The rule is that the monitoring interval stays strictly below slice interval
                // minus randomness. Slice 10, randomness 2 and monitoring 5 give 5 < 8, so any old
                // message is cleared.
                lblError.Text = string.Empty;
            }
            // lngTimeRandomness      = Auto Time Gap
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strTWAPAutoAggressionMonitoringInterval) == lngSliceInterval - lngTWAPRandomness)
            {
                // With slice 10 and randomness 2, a monitoring interval of 8 hits equality. The
                // message is shown and focus goes back to the randomness box.
                lblError.Text = "Time Randomness can not be" + Constants.vbCrLf + " equal to diff. of Slice Interval" + Constants.vbCrLf + "&& Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtTWAPRandomness.Focus();
            }
            // lngTimeRandomness      > diff of Slice Interval 
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strTWAPAutoAggressionMonitoringInterval) > lngSliceInterval - lngTWAPRandomness)
            {
                // The three branches cover every integer outcome, so exactly one runs. Here the
                // monitoring interval exceeds the difference, e.g. monitoring 9 with slice 10 and
                // randomness 2.
                lblError.Text = "Time Randomness can not be" + Constants.vbCrLf + " greater than diff. of Slice Interval" + Constants.vbCrLf + " && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtTWAPRandomness.Focus();
            }
        }

        /// <summary>
        /// TWAP Slice Interval Text Changed Event
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtTwapSliceInterval_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int lngSliceInterval;
            int lngTWAPRandomness;
            string strTWAPAutoAggressionMonitoringInterval;
            // The suggested randomness is 20 percent of the slice interval, rounded up: slice 7
            // gives ceil(1.4) = 2, and slice 3 gives ceil(0.6) = 1.
            double lngCeiling = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtTwapSliceInterval.Text) * 0.20);
            if (chkTWAPRandomness.Checked == true)
            {
                // Only while TWAP randomness is ticked, the randomness box is overwritten with
                // that suggestion when the slice exceeds 2, and with "0" otherwise (slice 2 gives
                // "0"). Assigning Text raises that box's TextChanged event.
                txtTWAPRandomness.Text = clsBALCommon.gobjclsFunction.ConvertToInt(txtTwapSliceInterval.Text) - 2 > 0 ? lngCeiling.ToString() : "0";
            }
            // Randomness is read after the automatic assignment, so the check uses the new value:
            // slice 7 gives randomness 2 and a difference of 5.
            lngTWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            strTWAPAutoAggressionMonitoringInterval = txtTWAPAggressionMonitoringInterval.Text;
            lngSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTwapSliceInterval.Text);
            // Slice Interval Logic
            // lngSliceInterval      > Sum of (Auto Time Gap + lngTimeRandomness)
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strTWAPAutoAggressionMonitoringInterval) < lngSliceInterval - lngTWAPRandomness)
            {
                // With slice 7 and randomness 2, a monitoring interval of 4 passes (4 < 5) and
                // clears the label.
                lblError.Text = string.Empty;
            }
            // lngSliceInterval      = Sum of (Auto Time Gap + lngTimeRandomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strTWAPAutoAggressionMonitoringInterval) == lngSliceInterval - lngTWAPRandomness)
            {
                // A monitoring interval of 5 with slice 7 and randomness 2 is equal, so this
                // message is shown and focus returns to the slice box.
                lblError.Text = "Slice Interval can not be equal to sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval" + Constants.vbCrLf + " && Time Randomness";
                Interaction.Beep();
                txtTwapSliceInterval.Focus();
            }
            // lngSliceInterval      < Sum of (Auto Time Gap + lngTimeRandomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strTWAPAutoAggressionMonitoringInterval) > lngSliceInterval - lngTWAPRandomness)
            {
                // A monitoring interval above the difference, e.g. 6 against 5, lands here.
                lblError.Text = "Slice Interval can not be less than sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval" + Constants.vbCrLf + " && Time Randomness";
                Interaction.Beep();
                txtTwapSliceInterval.Focus();
            }
        }
        #endregion TWAP Time Parameters

        #region POV Time Parameters
        /// <summary>
        /// POV Randomness Text Changed Event
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtPOVRandomness_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int lngSliceInterval;
            int lngPOVRandomness;
            string strPOVAutoAggressionMonitoringInterval;

            // These are the same three inputs as the TWAP check, taken from the POV boxes.
            lngSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtPovSliceInterval.Text);
            lngPOVRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            strPOVAutoAggressionMonitoringInterval = txtPOVAggressionMonitoringInterval.Text;

            // Time Randomness Logic
            // Auto Time Gap      < (Slice Interval - Time Randomness)
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strPOVAutoAggressionMonitoringInterval) < lngSliceInterval - lngPOVRandomness)
            {
                // Slice 10, randomness 2 and monitoring 7 give 7 < 8, which passes and clears the
                // label.
                lblError.Text = string.Empty;
            }
            // Auto Time Gap      = (Slice Interval - Time Randomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strPOVAutoAggressionMonitoringInterval) == lngSliceInterval - lngPOVRandomness)
            {
                // Equality (monitoring 8 for slice 10 and randomness 2) is refused, and focus goes
                // to the POV randomness box.
                lblError.Text = "Time Randomness can not be equal to diff. of Slice Interval" + Constants.vbCrLf + "&& Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtPOVRandomness.Focus();
            }
            // Auto Time Gap      > (Slice Interval - Time Randomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strPOVAutoAggressionMonitoringInterval) > lngSliceInterval - lngPOVRandomness)
            {
                // A randomness larger than the slice makes the difference negative, so any
                // non-negative monitoring interval lands here.
                lblError.Text = "Time Randomness can not be greater than diff. of Slice Interval" + Constants.vbCrLf + " && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtPOVRandomness.Focus();
            }
        }

        /// <summary>
        /// POV Slice Interval Text Changed Event
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtPovSliceInterval_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int lngSliceInterval;
            int lngPOVRandomness;
            string strPOVAutoAggressionMonitoringInterval;
            // This is 20 percent of the POV slice interval, rounded up, e.g. slice 12 gives
            // ceil(2.4) = 3.
            double lngCeiling = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtPovSliceInterval.Text) * 0.20);
            // Randomness is read here, before the automatic assignment below, so the comparison in
            // this handler uses the value the box held before that assignment.
            lngPOVRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            strPOVAutoAggressionMonitoringInterval = txtPOVAggressionMonitoringInterval.Text;
            lngSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtPovSliceInterval.Text);
            if (chkPOVRandomness.Checked == true)
            {
                // While POV randomness is ticked, a slice above 2 writes the rounded-up 20 percent
                // into the box, and a smaller slice writes "0". Assigning Text raises that box's
                // TextChanged event.
                txtPOVRandomness.Text = clsBALCommon.gobjclsFunction.ConvertToInt(txtPovSliceInterval.Text) - 2 > 0 ? lngCeiling.ToString() : "0";
            }
            // Slice Interval Logic
            // lngSliceInterval      > (Auto Time Gap + POV Time Interval)
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strPOVAutoAggressionMonitoringInterval) < lngSliceInterval - lngPOVRandomness)
            {
                // Monitoring interval below slice minus randomness is accepted and clears the
                // shared label.
                lblError.Text = string.Empty;
            }
            // lngSliceInterval      = (Auto Time Gap + POV Time Interval)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strPOVAutoAggressionMonitoringInterval) == lngSliceInterval - lngPOVRandomness)
            {
                // Equality is refused, and focus moves back to the POV slice box.
                lblError.Text = "Slice Interval can not be equal to sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtPovSliceInterval.Focus();
            }
            // lngSliceInterval      < (Auto Time Gap + POV Time Interval)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strPOVAutoAggressionMonitoringInterval) > lngSliceInterval - lngPOVRandomness)
            {
                // Monitoring at or above the slice, with zero randomness, ends up in this branch
                // or the equal one.
                lblError.Text = "Slice Interval can not be less than sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtPovSliceInterval.Focus();
            }
        }
        #endregion POV Time Parameters

        #region VWAP Parameters
        /// <summary>
        /// VWAP Automatic aggression monitoring interval Text Changed Event
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtVwapAggMonInterval_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int lngSliceInterval;
            int lngVWAPRandomness;
            string strVWAPAutoAggressionMonitoringInterval;

            // Randomness and monitoring interval are used as entered, while the slice box value is
            // multiplied by 60 before comparing.
            lngVWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtVWAPTimeRandomness.Text);
            strVWAPAutoAggressionMonitoringInterval = txtVwapAggMonInterval.Text;
            // For example slice "2" becomes 120; with randomness 10 the limit is 110.
            lngSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtVwapSliceInterval.Text) * 60;
            // Auto Aggression Monitoring Interval Logic
            // Auto Time Gap      < (Slice Interval - Time Randomness)
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) < lngSliceInterval - lngVWAPRandomness)
            {
                // A monitoring interval of 100 against that limit of 110 passes and clears the
                // label.
                lblError.Text = string.Empty;
            }
            // Auto Time Gap      = (Slice Interval - Time Randomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) == lngSliceInterval - lngVWAPRandomness)
            {
                // A monitoring interval of exactly 110 is refused, and focus returns to the
                // monitoring box.
                lblError.Text = "Auto Aggression Monitoring Interval can not be equal to diff of " + Constants.vbCrLf + "Slice Interval" + Constants.vbCrLf + " && Time Randomness";
                Interaction.Beep();
                txtVwapAggMonInterval.Focus();
            }
            // Auto Time Gap      > (Slice Interval - Time Randomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) > lngSliceInterval - lngVWAPRandomness)
            {
                // A monitoring interval of 111 or more against the limit of 110 is refused here.
                lblError.Text = "Auto Aggression Monitoring Interval can not be less than diff of " + Constants.vbCrLf + "Slice Interval" + Constants.vbCrLf + " && Time Randomness";
                Interaction.Beep();
                txtVwapAggMonInterval.Focus();
            }
        }
        /// <summary>
        /// VWAP Slice interval Text Changed Event
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtVwapSliceInterval_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int lngSliceInterval;
            int lngVWAPRandomness;
            string strVWAPAutoAggressionMonitoringInterval;

            // This is the same comparison as the monitoring interval handler, triggered from the
            // slice box so both edits get checked.
            lngVWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtVWAPTimeRandomness.Text);
            strVWAPAutoAggressionMonitoringInterval = txtVwapAggMonInterval.Text;
            // Empty or zero slice text gives 0, so any positive randomness makes the limit
            // negative and the check fails.
            lngSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtVwapSliceInterval.Text) * 60;
            // Slice Interval Logic
            // lngSliceInterval      > Sum of (Auto Time Gap + lngTimeRandomness)
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) < lngSliceInterval - lngVWAPRandomness)
            {
                // For example slice 5 gives 300; randomness 30 and monitoring 200 give 200 < 270,
                // which passes.
                lblError.Text = string.Empty;
            }
            // lngSliceInterval      = Sum of (Auto Time Gap + lngTimeRandomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) == lngSliceInterval - lngVWAPRandomness)
            {
                // A monitoring interval equal to slice times 60 minus randomness is refused, and
                // focus returns to the slice box.
                lblError.Text = "Slice Interval can not be equal to sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval" + Constants.vbCrLf + " && Time Randomness";
                Interaction.Beep();
                txtVwapSliceInterval.Focus();
            }
            // lngSliceInterval      < Sum of (Auto Time Gap + lngTimeRandomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) > lngSliceInterval - lngVWAPRandomness)
            {
                // This covers a monitoring interval above the limit, e.g. 280 against 270.
                lblError.Text = "Slice Interval can not be less than sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval" + Constants.vbCrLf + " && Time Randomness";
                Interaction.Beep();
                txtVwapSliceInterval.Focus();
            }
        }
        /// <summary>
        /// VWAP TimeRandomness
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtVWAPTimeRandomness_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int lngSliceInterval;
            int lngVWAPRandomness;
            string strVWAPAutoAggressionMonitoringInterval;

            // Editing randomness re-runs the same VWAP comparison so that a larger randomness can
            // invalidate the other two boxes.
            lngVWAPRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(txtVWAPTimeRandomness.Text);
            strVWAPAutoAggressionMonitoringInterval = txtVwapAggMonInterval.Text;
            // The slice is multiplied by 60 here too, so all three VWAP handlers compare the same
            // quantities.
            lngSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtVwapSliceInterval.Text) * 60;

            // Time Randomness Logic
            // Auto Aggression Monitoring Interval      < (Slice Interval - Time Randomness)
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) < lngSliceInterval - lngVWAPRandomness)
            {
                // Slice 1 (60), randomness 10 and monitoring 45 give 45 < 50, which passes.
                lblError.Text = string.Empty;
            }
            // Auto Aggression Monitoring Interval      = (Slice Interval - Time Randomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) == lngSliceInterval - lngVWAPRandomness)
            {
                // With slice 1 and monitoring 50, a randomness of 10 hits equality, and focus goes
                // to the randomness box.
                lblError.Text = "Time Randomness can not be equal to sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval" + Constants.vbCrLf + " && Slice Interval ";
                Interaction.Beep();
                txtVWAPTimeRandomness.Focus();
            }
            // Auto Aggression Monitoring Interval      > (Slice Interval - Time Randomness)
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strVWAPAutoAggressionMonitoringInterval) > lngSliceInterval - lngVWAPRandomness)
            {
                // Raising randomness further, e.g. to 20 with slice 1 and monitoring 50, lands
                // here.
                lblError.Text = "Time Randomness can not be less than sum of " + Constants.vbCrLf + "Auto Aggression Monitoring Interval" + Constants.vbCrLf + " && Slice Interval";
                Interaction.Beep();
                txtVWAPTimeRandomness.Focus();
            }
        }



        /// <summary>
        /// The integer boxes share this pattern: a length cap of four characters, and no digit
        /// filter of its own.
        /// </summary>
        private void txtVwapSliceInterval_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            // The dot is flagged as rejected here, but the length test below reassigns Handled, so
            // it is the length test that decides.
            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // While the text is shorter than four characters, every key is accepted, including a
            // dot. At four characters, only backspace is. A selection is not considered, so four
            // selected characters cannot be overtyped.
            if (txtVwapSliceInterval.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            // Fifth character refused, e.g. typing into "1234".
            Interaction.Beep();
            eventArgs.Handled = true;
        }

        /// <summary>
        /// Same four-character cap as the VWAP slice interval box.
        /// </summary>
        private void txtVwapSubSliceInterval_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // Under four characters any key passes; at four, only backspace does.
            if (txtVwapSubSliceInterval.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            Interaction.Beep();
            eventArgs.Handled = true;

        }
        /// <summary>
        /// Same four-character rule, for the monitoring interval box compared in the VWAP
        /// TextChanged checks.
        /// </summary>
        private void txtVwapAggMonInterval_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // The length test overrides the dot rejection above whenever the text is under four
            // characters.
            if (txtVwapAggMonInterval.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            Interaction.Beep();
            eventArgs.Handled = true;

        }
        /// <summary>
        /// Same four-character cap, for the VWAP randomness box.
        /// </summary>
        private void txtVWAPTimeRandomness_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // Backspace is always allowed, so an over-long value can be cut down.
            if (txtVWAPTimeRandomness.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            Interaction.Beep();
            eventArgs.Handled = true;

        }

        /// <summary>
        /// Same four-character rule, for VWAP quantity randomness.
        /// </summary>
        private void txtVWAPQtyRandomness_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // Under four characters the key is accepted whatever it is.
            if (txtVWAPQtyRandomness.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            Interaction.Beep();
            eventArgs.Handled = true;
        }


        /// <summary>
        /// Same four-character cap, for the max order modification box.
        /// </summary>
        private void txtVwapMaxOrderMod_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // At four characters every key except backspace is beeped and refused.
            if (txtVwapMaxOrderMod.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            Interaction.Beep();
            eventArgs.Handled = true;

        }

        /// <summary>
        /// This allows a value with up to two digits before the dot, or exactly "100", plus at most
        /// two decimals.
        /// </summary>
        private void txtVwapMaxPerVol_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            // Only digits, dot and backspace get in; everything else is refused in the final else.
            if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
            {

                // With a dot present, a second dot and a third decimal are refused, and backspace
                // is always let through.
                if (txtVwapMaxPerVol.Text.Contains("."))
                {
                    if (eventArgs.KeyChar == '.')
                    {
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }

                    // Digits after the first dot are counted wherever the caret is, e.g. "12.50"
                    // refuses further digits unless text is selected.
                    if (txtVwapMaxPerVol.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        if (txtVwapMaxPerVol.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                    }

                    // Backspace wins over the rejections above.
                    if (eventArgs.KeyChar == 8)
                    {
                        eventArgs.Handled = false;
                        return;
                    }

                }
                else
                {

                    // Without a dot and below two characters, every allowed key is accepted. The
                    // branches below decide at two or three characters.
                    if (txtVwapMaxPerVol.Text.Length >= 2)
                    {
                        if (Strings.Asc(eventArgs.KeyChar) == 8)
                        {
                            // Backspace is always accepted.
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (eventArgs.KeyChar == '.' && txtVwapMaxPerVol.Text.Length < 3)
                        {
                            // A dot is accepted only at two characters, so "12" can become "12."
                            // but "100" cannot take a dot.
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtVwapMaxPerVol.Text.Length < 3 && txtVwapMaxPerVol.SelectionLength > 0)
                        {
                            // At two characters, any selection lets the key replace text.
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtVwapMaxPerVol.Text.Length == 3 && txtVwapMaxPerVol.SelectionLength > 1)
                        {
                            // At three characters, i.e. "100", more than one character must be
                            // selected before typing over it.
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtVwapMaxPerVol.Text == "10" && eventArgs.KeyChar == '0')
                        {
                            // "10" followed by '0' is the one way to reach three digits, giving
                            // "100". The caret position is not checked.
                            eventArgs.Handled = false;
                            return;
                        }

                        // Every other key at two or three characters is refused, e.g. '5' after
                        // "12".
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }
                }
            }
            else
            {
                // Letters and other keys are refused.
                Interaction.Beep();
                eventArgs.Handled = true;
            }
        }

        private void txtVWAPMaxOrderQtyPer_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            // Same rules as the max percent volume box: up to two digits, or "100", plus at most
            // two decimals.
            if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
            {

                if (txtVWAPMaxOrderQtyPer.Text.Contains("."))
                {
                    if (eventArgs.KeyChar == '.')
                    {
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }

                    // Two decimals already present means a new digit is refused unless a selection
                    // will be replaced.
                    if (txtVWAPMaxOrderQtyPer.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        if (txtVWAPMaxOrderQtyPer.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                    }

                    // Backspace overrides the decimal and dot rejections.
                    if (eventArgs.KeyChar == 8)
                    {
                        eventArgs.Handled = false;
                        return;
                    }

                }
                else
                {

                    // At two or three characters without a dot, only the cases below are accepted.
                    if (txtVWAPMaxOrderQtyPer.Text.Length >= 2)
                    {
                        if (Strings.Asc(eventArgs.KeyChar) == 8)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (eventArgs.KeyChar == '.' && txtVWAPMaxOrderQtyPer.Text.Length < 3)
                        {
                            // A dot is accepted only at two characters, e.g. "45" to "45.".
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtVWAPMaxOrderQtyPer.Text.Length < 3 && txtVWAPMaxOrderQtyPer.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtVWAPMaxOrderQtyPer.Text.Length == 3 && txtVWAPMaxOrderQtyPer.SelectionLength > 1)
                        {
                            // At three characters ("100"), more than one character must be
                            // selected to overtype.
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtVWAPMaxOrderQtyPer.Text == "10" && eventArgs.KeyChar == '0')
                        {
                            // Typing '0' after "10" gives "100".
                            eventArgs.Handled = false;
                            return;
                        }

                        // Setting Handled before the beep rather than after makes no difference;
                        // the key is refused.
                        eventArgs.Handled = true;
                        Interaction.Beep();
                    }
                }
            }
            else
            {
                // Keys other than digits, dot and backspace are refused.
                Interaction.Beep();
                eventArgs.Handled = true;
            }
        }


        private void txtVisibleCashQty_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            // Same rules as the tick size boxes: two digits before the dot and two after it at
            // most.
            if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
            {

                if (txtVisibleCashQty.Text.Contains("."))
                {
                    if (eventArgs.KeyChar == '.')
                    {
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }

                    // Digits after the first dot are counted regardless of caret, e.g. "3.75"
                    // refuses another digit unless text is selected.
                    if (txtVisibleCashQty.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        if (txtVisibleCashQty.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                    }

                    // Backspace is always accepted here.
                    if (eventArgs.KeyChar == 8)
                    {
                        eventArgs.Handled = false;
                        return;
                    }

                }
                else
                {

                    // Without a dot, two characters is the cap. A dot, backspace or full
                    // replacement is still accepted at that length.
                    if (txtVisibleCashQty.Text.Length >= 2)
                    {
                        if (Strings.Asc(eventArgs.KeyChar) == 8)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (eventArgs.KeyChar == '.')
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtVisibleCashQty.SelectionLength == txtVisibleCashQty.Text.Length)
                        {
                            eventArgs.Handled = false;
                            return;
                        }

                        // A third whole digit, e.g. after "99", is refused.
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }
                }
            }
            else
            {
                // Keys other than digits, dot and backspace are refused.
                Interaction.Beep();
                eventArgs.Handled = true;
            }
        }
        #endregion VWAP Parameters


        #region FA Parameters

        /// <summary>
        /// Factor of LEG2 Key press
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtFactorOfLeg2_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            // Same percent-style rules as the VWAP max percent boxes: up to two digits or "100",
            // and at most two decimals.
            if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
            {

                if (txtFactorOfLeg2.Text.Contains("."))
                {
                    if (eventArgs.KeyChar == '.')
                    {
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }

                    // Counts the digits after the first dot, e.g. "1.50" gives "50", length 2, so
                    // a new digit needs a selection to replace.
                    if (txtFactorOfLeg2.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        if (txtFactorOfLeg2.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                    }

                    // Backspace overrides the rejections above it.
                    if (eventArgs.KeyChar == 8)
                    {
                        eventArgs.Handled = false;
                        return;
                    }

                }
                else
                {

                    // The cases below decide the keys accepted at two or three characters.
                    if (txtFactorOfLeg2.Text.Length >= 2)
                    {
                        if (Strings.Asc(eventArgs.KeyChar) == 8)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (eventArgs.KeyChar == '.' && txtFactorOfLeg2.Text.Length < 3)
                        {
                            // A dot is accepted after two digits but not after "100".
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtFactorOfLeg2.Text.Length < 3 && txtFactorOfLeg2.SelectionLength > 0)
                        {
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtFactorOfLeg2.Text.Length == 3 && txtFactorOfLeg2.SelectionLength > 1)
                        {
                            // "100" accepts a key only when more than one character is selected.
                            eventArgs.Handled = false;
                            return;
                        }
                        else if (txtFactorOfLeg2.Text == "10" && eventArgs.KeyChar == '0')
                        {
                            // '0' after "10" produces "100".
                            eventArgs.Handled = false;
                            return;
                        }

                        // Any other key at this length is refused.
                        Interaction.Beep();
                        eventArgs.Handled = true;
                    }
                }
            }
            else
            {
                // Anything but digits, dot and backspace is refused.
                Interaction.Beep();
                eventArgs.Handled = true;
            }
        }

        #endregion


        #region AA Parameters

        /// <summary>
        /// txtAutoAggressionMonitoringInterval_KeyPress
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void txtAutoAggressionMonitoringInterval_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            // The dot is rejected here only when the length test below does not reassign Handled,
            // i.e. at four characters or more.
            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // Under four characters any key is accepted; at four, only backspace is.
            if (txtAutoAggressionMonitoringInterval.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            // A fifth character is refused with a beep.
            Interaction.Beep();
            eventArgs.Handled = true;
        }
        /// <summary>
        /// Same four-character rule, for the wait time box.
        /// </summary>
        private void txtWaitTime_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar == '.')
            {
                Interaction.Beep();
                eventArgs.Handled = true;
            }

            // At four characters only backspace gets through, and a selection is not considered.
            if (txtWaitTime.Text.Length < 4 || Strings.Asc(eventArgs.KeyChar) == 8)
            {
                eventArgs.Handled = false;
                return;
            }

            // Any further key is refused, e.g. typing into "9999".
            Interaction.Beep();
            eventArgs.Handled = true;
        }
        #endregion
    }
}
