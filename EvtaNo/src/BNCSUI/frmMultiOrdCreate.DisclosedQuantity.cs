/*
 * Keystroke filters, calculations and focus handlers for the numeric fields of the multi-order
 * form, plus Home/End navigation for its main spread sheet. The disclosed-quantity (DQ) handlers
 * turn a DQ percentage into an absolute quantity from the order quantity: quantity and percentage
 * TextChanged events call CalcDiscQty, which picks its fields from tbMultiOrd.SelectedIndex. Leave
 * handlers raise any DQ% under 10 to 10. Enter handlers select the whole text, and the KeyPress
 * filters let a key through when everything is selected, so a typed digit replaces the value
 * instead of being checked as an append. Exceptions in the handlers are caught and passed to
 * clsBALCommon.gobjclsFunction.LogInformation rather than rethrown.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using System.Text.RegularExpressions;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
	public partial class frmMultiOrdCreate
	{
        /// <summary>
        /// Limits the box to a number no greater than 100 with at most two decimals; setting
        /// e.Handled to true suppresses the key, and later steps may override earlier ones.
        /// </summary>
        private void txtPTBsePer_Keypress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // & binds tighter than |, so this reads as: ASCII digit 48–57, or '.' (46), or
                // backspace (8); any other key beeps and is suppressed in the else branch.
                if (Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57 | Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
                {
                    // The decimal-place rules below apply only once the text already holds a
                    // point, because they read the part after it.
                    if (txtPTBsePer.Text.Contains("."))
                    {
                        if (Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57 | Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
                        {
                            // A second decimal point is refused.
                            if (e.KeyChar == '.')
                            {
                                e.Handled = true;
                            }

                            var curpos = Cursor.Position;

                            int pos = txtPTBsePer.SelectionStart;

                            // indexpoint is the caret position just after the point; for "12.34"
                            // it is 3.
                            int indexpoint = Convert.ToInt32(txtPTBsePer.Text.IndexOf('.')) + 1;
                            // Safe to index [1] because the text is known to contain a point here.
                            var text = txtPTBsePer.Text.Split(Convert.ToChar("."))[1];
                            // With two decimals already present, a key typed after the point with
                            // nothing selected is refused: for "12.34" with the caret at 5, 5 > 3
                            // blocks '5'; with the caret at 1 the digit is allowed.
                            if (text.Length >= 2 && txtPTBsePer.SelectedText.Length == 0 && pos > indexpoint && e.KeyChar != 8)
                            {
                                e.Handled = true;
                            }

                            // Backspace is always let through so the user can delete decimals.
                            if (e.KeyChar == 8)
                            {
                                e.Handled = false;
                            }
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }

                    // Caps the value at 100 by appending the digit to the end of the current text,
                    // whatever the caret position: "99.5" + '0' gives 99.50 and passes, "100" +
                    // '1' gives 1001 and is refused.
                    if (txtPTBsePer.Text.Length > 0 && !e.Handled)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
                        {
                            string contval = txtPTBsePer.Text + e.KeyChar;
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(contval) <= 100)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    // With all text selected the key replaces the whole value, so every earlier
                    // refusal is lifted; this pairs with the select-all Enter handlers.
                    if (txtPTBsePer.SelectionLength == txtPTBsePer.Text.Length)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtPTBsePer_Keypress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Keyboard Home/End move the active row explicitly. Both do nothing on a sheet with no
        /// non-empty rows.
        /// </summary>
        private void fpsMainSpread_KeyDown(object sender, KeyEventArgs e)
        {
            //force row when scrolling via keyboard - to overcome logic applied mouse scrolling
            if (e.KeyCode == Keys.Home)
            {
                if (fpsMainSheet.NonEmptyRowCount > 0)
                {
                    fpsMainSheet.ActiveRowIndex = 0;
                    // Selects the first row across every column, from column 0 to Columns.Count -
                    // 1.
                    fpsMainSheet.Models.Selection.SetSelection(fpsMainSheet.ActiveRowIndex, 0, 1, fpsMainSheet.Columns.Count - 1);   //setselection row then all columns
                    this.fpsMainSpread.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                    // Scrolls the viewport so row 0 is at the top.
                    fpsMainSpread.SetViewportTopRow(0, fpsMainSheet.ActiveRowIndex);
                }
            }
            else if (e.KeyCode == Keys.End)
            {
                if (fpsMainSheet.NonEmptyRowCount > 0)
                {
                    // End targets the last non-empty row (for 5 filled rows, index 4) rather than
                    // the sheet's full row count, and scrolls that row to the top of the viewport.
                    fpsMainSheet.ActiveRowIndex = fpsMainSheet.NonEmptyRowCount - 1;
                    fpsMainSpread.SetViewportTopRow(0, fpsMainSheet.ActiveRowIndex);
                }
            }
        }


        #region PT DQ Calculations...!!!bug-249
        /// <summary>
        /// Recomputes the absolute disclosed quantity for the tab that is selected now: 0 and 1
        /// each have one quantity box, while 2 applies one percentage to both an NSE and a BSE
        /// quantity. Any other tab index changes nothing.
        /// </summary>
        private void CalcDiscQty()
        {
            try
            {
                if (tbMultiOrd.SelectedIndex == 0)
                {
                    if (txtDQPerP.Text != string.Empty && txtOrdQty.Text != string.Empty)
                    {
                        // Rounds percentage × quantity / 100 up, and leaves the box blank when the
                        // raw product is below 1: 10% of 15 gives 1.5, shown as 2; 10% of 5 gives
                        // 0.5, shown as blank. Both inputs are parsed with Convert.ToInt32, so
                        // decimal or non-numeric text throws and goes to the catch.
                        txtDQAbsP.Text = Convert.ToInt32(txtDQPerP.Text) * 0.01 * Convert.ToInt32(txtOrdQty.Text) < 1 ? "" : Convert.ToString(Math.Ceiling((Convert.ToInt32(txtDQPerP.Text) * (double)Convert.ToInt32(txtOrdQty.Text) / 100)));
                    }
                    else if (txtOrdQty.Text == string.Empty)
                    {
                        // With a percentage but no quantity the result is cleared; with a quantity
                        // but no percentage the existing absolute value is left as it was.
                        txtDQAbsP.Text = "";
                    }
                }
                else if (tbMultiOrd.SelectedIndex == 1)
                {
                    if (txtDQPerPQ.Text != string.Empty && txtPQOrdQty.Text != string.Empty)
                    {
                        txtDQAbsPQ.Text = Convert.ToInt32(txtDQPerPQ.Text) * 0.01 * Convert.ToInt32(txtPQOrdQty.Text) < 1 ? "" : Convert.ToString(Math.Ceiling((Convert.ToInt32(txtDQPerPQ.Text) * (double)Convert.ToInt32(txtPQOrdQty.Text) / 100)));
                    }
                    else if (txtPQOrdQty.Text == string.Empty)
                    {
                        txtDQAbsPQ.Text = "";
                    }
                }
                else if (tbMultiOrd.SelectedIndex == 2)
                {
                    // The NSE and BSE results are computed independently, so one can be blank
                    // while the other has a value.
                    if (txtDQPerPT.Text != string.Empty && txtPTOrdNSE.Text != string.Empty)
                    {
                        txtDQNseAbsPT.Text = Convert.ToInt32(txtDQPerPT.Text) * 0.01 * Convert.ToInt32(txtPTOrdNSE.Text) < 1 ? "" : Convert.ToString(Math.Ceiling((Convert.ToInt32(txtDQPerPT.Text) * (double)Convert.ToInt32(txtPTOrdNSE.Text) / 100)));
                    }
                    else if (txtPTOrdNSE.Text == string.Empty)
                    {
                        txtDQNseAbsPT.Text = "";
                    }

                    if (txtDQPerPT.Text != string.Empty && txtPTOrdBSE.Text != string.Empty)
                    {
                        txtDQBseAbsPT.Text = Convert.ToInt32(txtDQPerPT.Text) * 0.01 * Convert.ToInt32(txtPTOrdBSE.Text) < 1 ? "" : Convert.ToString(Math.Ceiling((Convert.ToInt32(txtDQPerPT.Text) * (double)Convert.ToInt32(txtPTOrdBSE.Text) / 100)));
                    }
                    else if (txtPTOrdBSE.Text == string.Empty)
                    {
                        txtDQBseAbsPT.Text = "";
                    }
                }
            }
            catch (System.Exception ex)
            {

                // The log call prefixes the form and method names with this.Name.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, this.Name + "frmMultiOrdCreate", this.Name + "CalcDiscQty()", ex, string.Empty, EnumCriticality.General, EnumRespOutputColor.Red, string.Empty, EnumRequestType.OneWay);

            }
        }
        
        /// <summary>
        /// Returns the disclosed quantity for a given order quantity as text, using the DQ% box of
        /// the selected tab. It writes no fields.
        /// </summary>
        private string CalcDiscQty(double OrdQty)
        {
            string strValPCent = string.Empty;

            try
            {
                if (tbMultiOrd.SelectedIndex == 0)
                {
                    // Same rounding as the parameterless overload: 25% of 10 gives 2.5, returned
                    // as "3"; a product below 1 returns "".
                    if (txtDQPerP.Text != string.Empty)
                    {
                        //bug 249
                        strValPCent = Convert.ToInt32(txtDQPerP.Text) * 0.01 * OrdQty < 1 ? "" : Convert.ToString(Math.Ceiling((Convert.ToInt32(txtDQPerP.Text) * OrdQty / 100)));

                    }
                    else
                    {
                        // With no percentage entered, the full order quantity is returned as the
                        // disclosed quantity.
                        strValPCent = OrdQty.ToString();
                    }
                }
                else if (tbMultiOrd.SelectedIndex == 1)
                {
                    if (txtDQPerPQ.Text != string.Empty)
                    {
                        //bug 249
                        strValPCent = Convert.ToInt32(txtDQPerPQ.Text) * 0.01 * OrdQty < 1 ? "" : Convert.ToString(Math.Ceiling((Convert.ToInt32(txtDQPerPQ.Text) * OrdQty / 100)));

                    }
                    else
                    {
                        strValPCent = OrdQty.ToString();
                    }
                }
                else if (tbMultiOrd.SelectedIndex == 2)
                {
                    if (txtDQPerPT.Text != string.Empty)
                    {
                        //bug 249
                        strValPCent = Convert.ToInt32(txtDQPerPT.Text) * 0.01 * OrdQty < 1 ? "" : Convert.ToString(Math.Ceiling((Convert.ToInt32(txtDQPerPT.Text) * OrdQty / 100)));

                    }
                    else
                    {
                        strValPCent = OrdQty.ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, this.Name + "frmMultiOrdCreate", this.Name + "CalcDiscQty(double OrdQty)", ex, string.Empty, EnumCriticality.General, EnumRespOutputColor.Red, string.Empty, EnumRequestType.OneWay);

            }

            // Returns string.Empty for a tab index other than 0–2, or when the percentage text
            // fails to parse, since the exception is thrown before strValPCent is assigned.
            return strValPCent;
        }
        #endregion

        #region PT txtOrdQty & txtDQPerP TextChanged Event
        /// <summary>
        /// Since CalcDiscQty reads tbMultiOrd.SelectedIndex, a change to this box recalculates only
        /// the fields of whichever tab is selected at that moment.
        /// </summary>
        private void txtPTOrdNSE_TextChanged(System.Object sender, System.EventArgs e)
        {
            //bug-249    
            CalcDiscQty();
        }
        #endregion

        //bug-249
        private void txtPTOrdBSE_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Keeps the BSE absolute DQ in step with the BSE order quantity on the same path as
            // the NSE box.
            CalcDiscQty();
        }

        #region PG PQ PT TextChanged Event...!!!
        /// <summary>
        /// Recalculates txtDQAbsP when the quantity on the first tab changes, including clearing it
        /// when the quantity is emptied.
        /// </summary>
        private void txtOrdQty_TextChanged(object sender, EventArgs e)
        {
            CalcDiscQty(); //bug-249
        }
        private void txtPQOrdQty_TextChanged(System.Object sender, System.EventArgs e)
        {
            //bug-249    
            CalcDiscQty();
        }
        /// <summary>
        /// An emptied percentage clears the absolute value directly, because CalcDiscQty leaves it
        /// alone when only the percentage is empty.
        /// </summary>
        private void txtDQPerPQ_TextChanged(object sender, EventArgs e)
        {
            //bug-249  
            if (txtDQPerPQ.Text != string.Empty)
            {
                CalcDiscQty();
            }
            else
            {
                txtDQAbsPQ.Text = "";
            }
        }
        /// <summary>
        /// Emptying the shared percentage clears both the NSE and BSE results.
        /// </summary>
        private void txtDQPerPT_TextChanged(System.Object sender, System.EventArgs e)
        {
            //bug-249  
            if (txtDQPerPT.Text != string.Empty)
            {
                CalcDiscQty();
            }
            else
            {
                txtDQNseAbsPT.Text = "";
                txtDQBseAbsPT.Text = "";
            }
        }

        #endregion


        /// <summary>
        /// Percentage filter: backspace always passes, whitespace keys such as space are refused,
        /// and a digit passes only if the text with that digit appended is at most 100.
        /// </summary>
        private void txtDQPerPT_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Returns early so that the 100-limit check never blocks deleting.
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar.ToString().Trim() == "")
                {
                    e.Handled = true;
                    return;
                }
                // The first key typed into an empty box is not range-checked, and only digit keys
                // are checked here. If the existing text isn't an integer, Convert.ToInt32 throws
                // and the catch logs it, leaving the key unhandled.
                if (txtDQPerPT.Text.Length > 0)
                {
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
                    {
                        // Example: "10" + '0' gives 100 and is allowed; "10" + '1' gives 101 and
                        // is refused.
                        if (Convert.ToInt32(txtDQPerPT.Text + e.KeyChar.ToString()) <= 100)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        // A key typed over a full selection replaces the text, so the appended
                        // value is irrelevant and the key is allowed.
                        if (txtDQPerPT.SelectionLength == txtDQPerPT.Text.Length)
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerPT_KeyPress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Recomputes txtDQAbsP from the new percentage, or clears it when the box is emptied.
        /// </summary>
        private void txtDQPerP_TextChanged(System.Object sender, System.EventArgs e)
        {
            //bug-249
            if (txtDQPerP.Text != string.Empty)
            {
                CalcDiscQty();
            }
            else
            {
                txtDQAbsP.Text = "";
            }

        }
        /// <summary>
        /// Same filter as the other DQ% boxes, applied to txtDQPerP.
        /// </summary>
        private void txtDQPerP_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar.ToString().Trim() == "")
                {
                    e.Handled = true;
                    return;
                }
                if (txtDQPerP.Text.Length > 0)
                {
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
                    {
                        if (Convert.ToInt32(txtDQPerP.Text + e.KeyChar.ToString()) <= 100)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        if (txtDQPerP.SelectionLength == txtDQPerP.Text.Length)
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerP_KeyPress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Same filter as the other DQ% boxes, applied to txtDQPerPQ.
        /// </summary>
        private void txtDQPerPQ_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar.ToString().Trim() == "")
                {
                    e.Handled = true;
                    return;
                }
                if (txtDQPerPQ.Text.Length > 0)
                {
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
                    {
                        if (Convert.ToInt32(txtDQPerPQ.Text + e.KeyChar.ToString()) <= 100)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        if (txtDQPerPQ.SelectionLength == txtDQPerPQ.Text.Length)
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerPQ_KeyPress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }
        
        /// <summary>
        /// Same filter as the other DQ% boxes, applied to txtDQPerVT.
        /// </summary>
        private void txtDQPerVT_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar.ToString().Trim() == "")
                {
                    e.Handled = true;
                    return;
                }
                if (txtDQPerVT.Text.Length > 0)
                {
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
                    {
                        if (Convert.ToInt32(txtDQPerVT.Text + e.KeyChar.ToString()) <= 100)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        if (txtDQPerVT.SelectionLength == txtDQPerVT.Text.Length)
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerVT_KeyPress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        //DQ% may not be less than 10%
        private void txtDQPerP_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (txtDQPerP.Text.Trim() != string.Empty && Convert.ToDouble(txtDQPerP.Text.Trim()) < 10)
                {
                    txtDQPerP.Text = Convert.ToString(10);
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerP_Leave", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }
        /// <summary>
        /// Same minimum of 10 for txtDQPerPQ.
        /// </summary>
        private void txtDQPerPQ_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (txtDQPerPQ.Text.Trim() != string.Empty && Convert.ToDouble(txtDQPerPQ.Text.Trim()) < 10)
                {
                    txtDQPerPQ.Text = Convert.ToString(10);
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerPQ_Leave", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Same minimum of 10 for the percentage shared by the NSE and BSE quantities.
        /// </summary>
        private void txtDQPerPT_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (txtDQPerPT.Text.Trim() != string.Empty && Convert.ToDouble(txtDQPerPT.Text.Trim()) < 10)
                {
                    txtDQPerPT.Text = Convert.ToString(10);
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerPT_Leave", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Same minimum of 10 for txtDQPerVT.
        /// </summary>
        private void txtDQPerVT_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (txtDQPerVT.Text.Trim() != string.Empty && Convert.ToDouble(txtDQPerVT.Text.Trim()) < 10)
                {
                    txtDQPerVT.Text = Convert.ToString(10);
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtDQPerVT_Leave", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Records this form as the active form in the shared variable holder each time it is
        /// activated.
        /// </summary>
        private void frmMultiOrdCreate_Activated(object sender, System.EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        #region Select all text when tabbing into the DQ fields

        /// <summary>
        /// Selecting all text on entry lets the first keystroke replace the value through the
        /// select-all rule in the KeyPress filters.
        /// </summary>
        private void txtDQPerP_Enter(object sender, EventArgs e)
        {
            txtDQPerP.SelectAll();
        }
        private void txtDQPerPQ_Enter(object sender, EventArgs e)
        {
            txtDQPerPQ.SelectAll();
        }
        private void txtDQPerPT_Enter(object sender, EventArgs e)
        {
            txtDQPerPT.SelectAll();
        }
        
        private void txtDQPerVT_Enter(object sender, EventArgs e)
        {
            txtDQPerVT.SelectAll();
        }

        #endregion

        /// <summary>
        /// Same digit, single-point and two-decimal rules as txtPTBsePer_Keypress, but with no 100
        /// cap.
        /// </summary>
        private void txtPTTimeInt_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57 | Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
                {
                    if (txtPTTimeInt.Text.Contains("."))
                    {
                        if (Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57 | Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
                        {
                            if (e.KeyChar == '.')
                            {
                                e.Handled = true;
                            }

                            var curpos = Cursor.Position;

                            int pos = txtPTTimeInt.SelectionStart;

                            // indexpoint is the position just past the point; a key typed there or
                            // to its right is refused once two decimals exist, unless it is
                            // backspace or text is selected.
                            int indexpoint = Convert.ToInt32(txtPTTimeInt.Text.IndexOf('.')) + 1;
                            var text = txtPTTimeInt.Text.Split(Convert.ToChar("."))[1];
                            if (text.Length >= 2 && txtPTTimeInt.SelectedText.Length == 0 && pos > indexpoint && e.KeyChar != 8)
                            {
                                e.Handled = true;
                            }

                            if (e.KeyChar == 8)
                            {
                                e.Handled = false;
                            }
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                    // A full selection lifts any refusal, since the typed key replaces the whole
                    // value.
                    if (txtPTTimeInt.SelectionLength == txtPTTimeInt.Text.Length)
                    {
                        e.Handled = false;
                    }

                }
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtPTTimeInt_KeyPress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Does nothing; the keystroke filtering for this box is done in txtPTTimeInt_KeyPress.
        /// </summary>
        private void txtPTTimeInt_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Same digit, single-point and two-decimal filter as txtPTTimeInt_KeyPress, applied to
        /// txtVTIntMin.
        /// </summary>
        private void txtVTIntMin_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57 | Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
                {
                    if (txtVTIntMin.Text.Contains("."))
                    {
                        if (Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57 | Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8)
                        {
                            if (e.KeyChar == '.')
                            {
                                e.Handled = true;
                            }

                            var curpos = Cursor.Position;

                            int pos = txtVTIntMin.SelectionStart;

                            int indexpoint = Convert.ToInt32(txtVTIntMin.Text.IndexOf('.')) + 1;
                            var text = txtVTIntMin.Text.Split(Convert.ToChar("."))[1];
                            if (text.Length >= 2 && txtVTIntMin.SelectedText.Length == 0 && pos > indexpoint && e.KeyChar != 8)
                            {
                                e.Handled = true;
                            }

                            if (e.KeyChar == 8)
                            {
                                e.Handled = false;
                            }
                        }
                        else
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                    if (txtVTIntMin.SelectionLength == txtVTIntMin.Text.Length)
                    {
                        e.Handled = false;
                    }

                }
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtVTIntMin_KeyPress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Same shape as the DQ% filters, with the same 100 cap on the appended value.
        /// </summary>
        private void txtVTIncQuntity_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar.ToString() == "\b")
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar.ToString().Trim() == "")
                {
                    e.Handled = true;
                    return;
                }
                if (txtVTIncQuntity.Text.Length > 0)
                {
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]"))
                    {
                        if (Convert.ToDouble(txtVTIncQuntity.Text + e.KeyChar.ToString()) <= 100)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        if (txtVTIncQuntity.SelectionLength == txtVTIncQuntity.Text.Length)
                        {
                            e.Handled = false;
                        }
                    }
                }


            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.GUI, "frmMultiOrderCreate", "txtVTIncQuntity_KeyPress", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, "To be decided", EnumRequestType.OneWay);
            }
        }

        /// <summary>
        /// Passes the picker and the HTime format to the shared SetDateTimePickerFocus helper each
        /// time it gains focus.
        /// </summary>
        private void dtpPTToTime_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpPTToTime, clsConstantsEnums.DateTimePickerFormat.HTime);
        }

        /// <summary>
        /// Same helper call with the HTime format, for the VT from-time picker.
        /// </summary>
        private void dtpVTFromTimeSheet_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpVTFromTimeSheet, clsConstantsEnums.DateTimePickerFormat.HTime);
        }

    }
}
