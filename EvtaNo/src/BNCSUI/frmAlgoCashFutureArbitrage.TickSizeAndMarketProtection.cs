/*
 * Restricts what can be typed into the tick-size and two market-protection text boxes, and handles
 * focus, activation and closing for the arbitrage form. Each key press is checked before it
 * reaches a text box: only digits, one decimal point and backspace get through, with at most two
 * decimal places. The tick size is also checked after every change to be a multiple of 0.05, and
 * it falls back to 0.05 when focus leaves with a zero value. The shared lblErrorMsg label shows
 * the tick-size error and is cleared when the mouse moves over the form. On close, the form
 * unsubscribes its events, stops its unload timer and detaches itself from the MDI parent.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    partial class frmAlgoCashFutureArbitrage
    {

        #region Events

        #region Tick Size
        /// <summary>
        /// Selects the whole value on focus, so typing replaces it instead of adding to it.
        /// </summary>
        private void txtTickSize_Enter(System.Object sender, System.EventArgs e)
        {
            try
            {
                txtTickSize.SelectAll();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged with HIGH criticality and then swallowed, so a
                // failure never escapes the UI event.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "txtTickSize_Enter",
                    ex, "", clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.AddLog);
            }
        }

        private void txtTickSize_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {

                // A value that converts to zero is treated as unset and replaced with the smallest
                // allowed tick.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize.Text) == 0)
                {
                    txtTickSize.Text = "0.05";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "txtTickSize_Leave",
                    ex, "", clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.AddLog);
            }
        }

        private void txtTickSize_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A zero value skips the multiple check and just clears any earlier error message.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize.Text) != 0)
                {
                    // The value is converted to decimal before being scaled, so the remainder is
                    // taken on an exact value. For example, 0.05 becomes 5 and 5 % 5 = 0, so it is
                    // accepted; 0.07 becomes 7 and 7 % 5 = 2, so it is rejected.
                    if ((Convert.ToDecimal(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize.Text)) * 100) % 5 != 0)
                    {
                        //txtTickSize.Text left one char
                        txtTickSize.Text = txtTickSize.Text.Substring(0, txtTickSize.Text.Length - 1);
                        //cursor position set at the  end of textbox
                        txtTickSize.SelectionStart = txtTickSize.Text.Length;
                        // Setting Text above raises TextChanged again before this line runs. For
                        // example, "0.12" is cut to "0.1", and the nested call sees 10 % 5 = 0 and
                        // clears the label. Because this line runs after that nested call, the
                        // error still ends up on screen.
                        lblErrorMsg.Text = "Tick Size is not in Multiples of .05";
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }

                }
                else
                {
                    lblErrorMsg.Text = "";
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "txtTickSize_TextChanged",
                   ex, "", clsConstantsEnums.EnumCriticality.HIGH,
                   clsConstantsEnums.EnumRespOutputColor.RED, "",
                   clsConstantsEnums.EnumRequestType.AddLog);
            }
        }


        private void txtTickSize_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // The allowed codes are 48 to 57 for the digits, 46 for the decimal point and 8
                // for backspace; any other key beeps and is discarded.
                if (Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57 || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
                {
                    // Once a point is present, a second point is refused.
                    if (txtTickSize.Text.Contains("."))
                    {
                        if (e.KeyChar == Convert.ToChar("."))
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        //if condition to get two decimal places only
                        if (txtTickSize.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        // Backspace is re-allowed last, so it overrides both refusals above and
                        // the user can always delete.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                    else if (txtTickSize.Text.Length >= 2)
                    {
                        // With no point, the whole-number part stops at two digits: "12" accepts
                        // only backspace, a point or a key that replaces a fully selected text. A
                        // third digit such as "123" is refused.
                        if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == Convert.ToChar(".") || txtTickSize.SelectionLength == txtTickSize.Text.Length)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "txtTickSize_KeyPress",
                   ex, "", clsConstantsEnums.EnumCriticality.HIGH,
                   clsConstantsEnums.EnumRespOutputColor.RED, "",
                   clsConstantsEnums.EnumRequestType.AddLog);
            }
        }
        #endregion
        /// <summary>
        /// Moving the mouse over the form clears any validation message left by the tick-size
        /// check.
        /// </summary>
        private void frmAlgoCashFutureArbitrage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        private void txtMktProtPct_Enter(object sender, EventArgs e)
        {
            // Selects the whole value on focus, so a new percentage overwrites the old one.
            txtMktProtPct.SelectAll();
        }

        private void txtMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same digit, point and backspace filter as the tick size, with no try/catch
            // around it. Below two characters with no point, a key falls through with Handled left
            // false and is accepted.
            if (Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57 || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    //if condition to get two decimal places only
                    if (txtMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Backspace is accepted here even when the two-decimal or second-point rule
                    // above has just refused a key.
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else if (txtMktProtPct.Text.Length >= 2)
                {
                    // From here on the text has no point and at least two digits. The branches
                    // that follow let backspace through. They allow a point after exactly two
                    // digits ("45" to "45."), and they allow overwriting when part of a two-digit
                    // text, or more than one character of a three-digit text, is selected.
                    if (Strings.Asc(e.KeyChar) == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                    else if (e.KeyChar == Convert.ToChar(".") && (txtMktProtPct.Text.Length < 3))
                    {
                        e.Handled = false;
                        return;
                    }
                    else if (((txtMktProtPct.Text.Length < 3) && txtMktProtPct.SelectionLength > 0))
                    {
                        e.Handled = false;
                        return;
                    }
                    else if (((txtMktProtPct.Text.Length == 3) && (txtMktProtPct.SelectionLength > 1)))
                    {
                        e.Handled = false;
                        return;
                    }
                    // The only three-digit whole value that can be reached by typing is "100". A
                    // third digit is otherwise refused, and a point after "100" is refused too, so
                    // 100 takes no decimals.
                    if (txtMktProtPct.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        // Every other key at this length, such as a third digit after "45", beeps
                        // and is discarded.
                        Interaction.Beep();
                        e.Handled = true;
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
        private void txtROMktProtPct_Enter(object sender, EventArgs e)
        {
            // Selects the whole value on focus, the same as the other percentage box.
            txtROMktProtPct.SelectAll();
        }

        private void txtROMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies exactly the same rules as txtMktProtPct_KeyPress: two decimals, at most two
            // whole digits, and the single exception "10" to "100". The two handlers need to
            // change together to stay consistent.
            if (Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57 || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtROMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == Convert.ToChar("."))
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    //if condition to get two decimal places only
                    if (txtROMktProtPct.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else if (txtROMktProtPct.Text.Length >= 2)
                {
                    if (Strings.Asc(e.KeyChar) == 8)
                    {
                        e.Handled = false;
                        return;
                    }
                    else if (e.KeyChar == Convert.ToChar(".") && (txtROMktProtPct.Text.Length < 3))
                    {
                        e.Handled = false;
                        return;
                    }
                    else if (((txtROMktProtPct.Text.Length < 3) && txtROMktProtPct.SelectionLength > 0))
                    {
                        e.Handled = false;
                        return;
                    }
                    else if (((txtROMktProtPct.Text.Length == 3) && (txtROMktProtPct.SelectionLength > 1)))
                    {
                        e.Handled = false;
                        return;
                    }
                    if (txtROMktProtPct.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        Interaction.Beep();
                        e.Handled = true;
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
        private void frmAlgoCashFutureArbitrage_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {

                #region Unsubscribe Events
                // Event subscriptions are removed first, so handlers no longer call into a closed
                // form.
                UnSubscribeEvents();
                #endregion
                // Stops the unload timer, so its tick cannot fire on the closed form.
                tmr_Unload.Enabled = false;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // Hands the form back to the MDI parent's form bookkeeping.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Clears the parent's stored reference, so it no longer points at this closed
                // instance.
                clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "frmAlgoCashFutureArbitrage_FormClosing",
                    ex, "", clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.AddLog);
            }
        }
        private void frmAlgoCashFutureArbitrage_Activated(System.Object sender, System.EventArgs e)
        {
            // Records this form as the active one in the shared variables each time it gains
            // activation.
            clsBALCommon.gobjclsVariable.ActiveForm = (System.Windows.Forms.Form)this;
        }

        private void dtRollOverStartTime_Enter(Object sender, EventArgs e)
        {
            // On focus, passes the picker and the short-time format to the shared helper; the
            // end-time picker below does the same.
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtRollOverStartTime, clsConstantsEnums.DateTimePickerFormat.ShortTime);
        }

        private void dtRollOverEndTime_Enter(Object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtRollOverEndTime, clsConstantsEnums.DateTimePickerFormat.ShortTime);
        }
        #endregion
        #region " Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not when disposing
            // is false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form dispose always runs, whichever way disposing is set.
            base.Dispose(disposing);
        }


        #endregion
    }
}
