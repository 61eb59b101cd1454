/*
 * Handles keyboard and focus input for the algo preferences form. Each start and end time picker
 * hands itself to a shared helper on focus, using the Time format. Each percentage text box
 * filters keystrokes so that typing gives an integer part of up to two digits, or exactly 100,
 * with one dot and at most two decimals; most of these boxes also select their whole text on
 * focus. Form-level handlers record the form as the shared active form when it is activated. On
 * close they release the form from the MDI parent and clear the parent's reference to it, and
 * Dispose releases the component container.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using Microsoft.VisualBasic;
    using System;
    using System.Windows.Forms;

    public partial class frmAlgoPreferences : Form
    {
        /// <summary>
        /// When the picker gains focus, it and the Time format are passed to SetDateTimePickerFocus
        /// on the shared function object. Every picker Enter handler below repeats this pattern,
        /// with only the control changing.
        /// </summary>
        private void dtCAEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtCAEndTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtCAStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtCAStartTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtIcebergEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtIcebergEndTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtIcebergStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtIcebergStartTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtPOVEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtPOVEndTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtPOVStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtPOVStartTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtROEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtROEndTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtROStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtROStartTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        /// <summary>
        /// The Switch pickers use the same Time format as the CA, Iceberg, POV, RO, TWAP and VWAP
        /// pickers, so all fourteen handlers give the same focus behaviour.
        /// </summary>
        private void dtSwitchEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtSwitchEndTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtSwitchStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtSwitchStartTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtTWAPEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtTWAPEndTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtTWAPStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtTWAPStartTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtVWAPEndTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtVWAPEndTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        private void dtVWAPStartTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(this.dtVWAPStartTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose (disposing true) and
        /// only when it exists. base.Dispose runs in every case, so the Form's own resources are
        /// released even when there is no container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each activation overwrites the shared ActiveForm, so code that reads it sees whichever
        /// form was activated last.
        /// </summary>
        private void frmAlgoPreferences_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void frmAlgoPreferences_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The form's handle is brought to the foreground before the MDI parent releases
                // it.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // ReleaseMyForm runs before the reference is cleared. If it throws, the next line
                // is skipped and gobjfrmAlgoPreferences keeps pointing at the closed form.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Clearing the parent's field drops its reference to this instance once the form
                // has closed.
                clsMain.gobjFrmMdi.gobjfrmAlgoPreferences = null;
            }
            catch (Exception exception1)
            {
                // Any exception from the three steps above is logged as Normal activity for
                // display and is not rethrown, so closing is never interrupted.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Activity, "frmBulkAlgoOrderCreater_FormClosed", "frmBulkAlgoOrderCreater_FormClosing", exception1, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Blue, "", clsConstantsEnums.EnumRequestType.Display);
            }
        }

        /// <summary>
        /// Selecting all on entry interacts with the KeyPress selection checks. With "12" fully
        /// selected, SelectionLength is 2, so a typed '5' is allowed and replaces the text.
        /// </summary>
        private void txtCAMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtCAMktProtPct.SelectAll();
        }

        /// <summary>
        /// Filters keystrokes for the CA protection percentage. e.Handled true drops the key and
        /// false lets it through. The checks depend on the current Text, SelectionLength and the
        /// key, but not on the caret position.
        /// </summary>
        private void txtCAMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Strings.Asc gives the character code. 0x30 to 0x39 are '0' to '9', 0x2e is '.', and
            // 8 is backspace; any other key beeps and is dropped.
            if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
            {
                // Once a dot is present, only the decimal part is limited. Any accepted key that
                // passes the checks below leaves Handled false.
                if (this.txtCAMktProtPct.Text.Contains("."))
                {
                    // A second dot is always rejected.
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Split takes the text after the first dot. With "7.25" that part has length
                    // 2, so any further key is dropped, including a digit typed before the dot.
                    if (this.txtCAMktProtPct.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Backspace is checked last so that it undoes either block above. This lets
                    // "7.25" still be shortened.
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    // With fewer than two characters and no dot, every accepted key passes. For
                    // example, "" becomes "5" and then "57" freely.
                    if (this.txtCAMktProtPct.Text.Length < 2)
                    {
                        return;
                    }
                    // This condition is true only for a non-backspace key that would grow the
                    // integer part past its limit. Example: Text "12" with no selection and key
                    // '3' gives true, true, true and true, so the key is blocked. Key '.' on "12"
                    // fails the second clause, so "12." is allowed. A selection on a two-character
                    // text fails the third clause, so the key replaces the selection. On "100",
                    // any key is blocked unless more than one character is selected.
                    if (((Strings.Asc(e.KeyChar) != 8) && ((e.KeyChar != '.') || (this.txtCAMktProtPct.Text.Length >= 3))) && (((this.txtCAMktProtPct.Text.Length >= 3) || (this.txtCAMktProtPct.SelectionLength <= 0)) && ((this.txtCAMktProtPct.Text.Length != 3) || (this.txtCAMktProtPct.SelectionLength <= 1))))
                    {
                        // "10" followed by '0' is the only way past the two-digit limit, so "100"
                        // is the largest integer that can be typed.
                        if ((this.txtCAMktProtPct.Text == "10") && (e.KeyChar == '0'))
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
                    // Allowed cases here include backspace, a dot after two digits, and replacing
                    // a selection. Examples are "12" becoming "12.", and "100" with two characters
                    // selected.
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same rules as the CA handler to the Iceberg percentage box: digits, one dot
        /// and backspace only, at most two decimals, and an integer part of two digits or exactly
        /// 100.
        /// </summary>
        private void txtIcebergMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
            {
                if (this.txtIcebergMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // With "3.5" the decimal part has length 1, so a digit passes and gives
                    // "3.50". After that, only backspace gets through.
                    if (this.txtIcebergMktProtPct.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (this.txtIcebergMktProtPct.Text.Length < 2)
                    {
                        return;
                    }
                    // Example: Text "100" with SelectionLength 2 fails the fourth clause, so the
                    // key falls through to the allow below. With nothing selected, any key on
                    // "100" reaches the beep.
                    if (((Strings.Asc(e.KeyChar) != 8) && ((e.KeyChar != '.') || (this.txtIcebergMktProtPct.Text.Length >= 3))) && (((this.txtIcebergMktProtPct.Text.Length >= 3) || (this.txtIcebergMktProtPct.SelectionLength <= 0)) && ((this.txtIcebergMktProtPct.Text.Length != 3) || (this.txtIcebergMktProtPct.SelectionLength <= 1))))
                    {
                        // Only '0' typed onto "10" passes, turning it into "100".
                        if ((this.txtIcebergMktProtPct.Text == "10") && (e.KeyChar == '0'))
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
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focusing the box selects all its text, so typing a digit replaces the previous value
        /// instead of being blocked by the length limit.
        /// </summary>
        private void txtMLPriceRangePct_Enter(object sender, EventArgs e)
        {
            this.txtMLPriceRangePct.SelectAll();
        }

        /// <summary>
        /// Keystroke filter for the ML price range percentage, identical to the CA handler: one
        /// dot, two decimals, and an integer part of up to two digits or 100.
        /// </summary>
        private void txtMLPriceRangePct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
            {
                if (this.txtMLPriceRangePct.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (this.txtMLPriceRangePct.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    // Short text needs no length check, so "" or "9" accepts any digit, dot or
                    // backspace.
                    if (this.txtMLPriceRangePct.Text.Length < 2)
                    {
                        return;
                    }
                    if (((Strings.Asc(e.KeyChar) != 8) && ((e.KeyChar != '.') || (this.txtMLPriceRangePct.Text.Length >= 3))) && (((this.txtMLPriceRangePct.Text.Length >= 3) || (this.txtMLPriceRangePct.SelectionLength <= 0)) && ((this.txtMLPriceRangePct.Text.Length != 3) || (this.txtMLPriceRangePct.SelectionLength <= 1))))
                    {
                        // "10" plus '0' is let through; any other third integer digit, such as
                        // "45" plus '6', beeps.
                        if ((this.txtMLPriceRangePct.Text == "10") && (e.KeyChar == '0'))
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
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selects the whole POV value on entry, so the first digit typed replaces it.
        /// </summary>
        private void txtPOVMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtPOVMktProtPct.SelectAll();
        }

        /// <summary>
        /// Keystroke filter for the POV protection percentage, following the same rules as the CA
        /// handler.
        /// </summary>
        private void txtPOVMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
            {
                if (this.txtPOVMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // The decimal limit is measured on the current Text, so "1.25" blocks every
                    // digit key whatever the caret position, while backspace is re-allowed below.
                    if (this.txtPOVMktProtPct.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (this.txtPOVMktProtPct.Text.Length < 2)
                    {
                        return;
                    }
                    // Example: "99" with no selection and key '1' is blocked, while "99" with one
                    // character selected accepts '1' and replaces the selection.
                    if (((Strings.Asc(e.KeyChar) != 8) && ((e.KeyChar != '.') || (this.txtPOVMktProtPct.Text.Length >= 3))) && (((this.txtPOVMktProtPct.Text.Length >= 3) || (this.txtPOVMktProtPct.SelectionLength <= 0)) && ((this.txtPOVMktProtPct.Text.Length != 3) || (this.txtPOVMktProtPct.SelectionLength <= 1))))
                    {
                        if ((this.txtPOVMktProtPct.Text == "10") && (e.KeyChar == '0'))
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
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selects the whole RO value on entry, for the same replace-on-type behaviour as the other
        /// percentage boxes.
        /// </summary>
        private void txtROMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtROMktProtPct.SelectAll();
        }

        /// <summary>
        /// Keystroke filter for the RO protection percentage, with the same rules as the CA
        /// handler.
        /// </summary>
        private void txtROMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
            {
                if (this.txtROMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Two decimals is the cap. "0.5" accepts one more digit to reach "0.55", and
                    // the next digit beeps.
                    if (this.txtROMktProtPct.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (this.txtROMktProtPct.Text.Length < 2)
                    {
                        return;
                    }
                    // A dot is rejected on three-character integer text such as "100", so "100."
                    // cannot be typed unless more than one character is selected.
                    if (((Strings.Asc(e.KeyChar) != 8) && ((e.KeyChar != '.') || (this.txtROMktProtPct.Text.Length >= 3))) && (((this.txtROMktProtPct.Text.Length >= 3) || (this.txtROMktProtPct.SelectionLength <= 0)) && ((this.txtROMktProtPct.Text.Length != 3) || (this.txtROMktProtPct.SelectionLength <= 1))))
                    {
                        if ((this.txtROMktProtPct.Text == "10") && (e.KeyChar == '0'))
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
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selects the whole TWAP value on entry, which lets a keystroke overwrite it.
        /// </summary>
        private void txtTWAPMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtTWAPMktProtPct.SelectAll();
        }

        /// <summary>
        /// Keystroke filter for the TWAP protection percentage, with the same rules as the CA
        /// handler.
        /// </summary>
        private void txtTWAPMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
            {
                if (this.txtTWAPMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (this.txtTWAPMktProtPct.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (this.txtTWAPMktProtPct.Text.Length < 2)
                    {
                        return;
                    }
                    // Backspace makes the first clause false, so deletion always reaches the allow
                    // at the end of this branch.
                    if (((Strings.Asc(e.KeyChar) != 8) && ((e.KeyChar != '.') || (this.txtTWAPMktProtPct.Text.Length >= 3))) && (((this.txtTWAPMktProtPct.Text.Length >= 3) || (this.txtTWAPMktProtPct.SelectionLength <= 0)) && ((this.txtTWAPMktProtPct.Text.Length != 3) || (this.txtTWAPMktProtPct.SelectionLength <= 1))))
                    {
                        if ((this.txtTWAPMktProtPct.Text == "10") && (e.KeyChar == '0'))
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
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selects the whole VWAP value on entry, so typing replaces the existing value.
        /// </summary>
        private void txtVWAPMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtVWAPMktProtPct.SelectAll();
        }

        /// <summary>
        /// Keystroke filter for the VWAP protection percentage, following the same rules as the CA
        /// handler.
        /// </summary>
        private void txtVWAPMktProtPct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((Strings.Asc(e.KeyChar) >= 0x30) && (Strings.Asc(e.KeyChar) <= 0x39)) || ((Strings.Asc(e.KeyChar) == 0x2e) || (Strings.Asc(e.KeyChar) == 8)))
            {
                if (this.txtVWAPMktProtPct.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    // Once two decimals are present, every digit is rejected, including one typed
                    // before the dot.
                    if (this.txtVWAPMktProtPct.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (this.txtVWAPMktProtPct.Text.Length < 2)
                    {
                        return;
                    }
                    // Example: "50" with nothing selected and key '0' is blocked because the text
                    // is not "10". Key '.' is allowed and gives "50.".
                    if (((Strings.Asc(e.KeyChar) != 8) && ((e.KeyChar != '.') || (this.txtVWAPMktProtPct.Text.Length >= 3))) && (((this.txtVWAPMktProtPct.Text.Length >= 3) || (this.txtVWAPMktProtPct.SelectionLength <= 0)) && ((this.txtVWAPMktProtPct.Text.Length != 3) || (this.txtVWAPMktProtPct.SelectionLength <= 1))))
                    {
                        if ((this.txtVWAPMktProtPct.Text == "10") && (e.KeyChar == '0'))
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
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                // Letters, signs, spaces and other control keys are dropped with a beep.
                Interaction.Beep();
                e.Handled = true;
            }
        }
    }
}
