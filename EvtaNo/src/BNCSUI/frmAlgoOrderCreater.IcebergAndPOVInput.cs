/*
 * Checks keystrokes and keeps the derived quantities consistent on the POV and Iceberg inputs of
 * the algo order form. KeyPress handlers filter what can be typed into the percentage and
 * tick-size boxes. TextChanged and Leave handlers turn a percentage of txtTotalQty into a
 * quantity, or check a typed quantity against it. When txtInst is not "EQUITY", the handlers also
 * round quantities to MktLotSize lots and cap them at freezeqty. All of them read the same
 * total-quantity box and report through the shared lblErrorMsg label.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
public partial class frmAlgoOrderCreater : System.Windows.Forms.Form
{
    /// <summary>
    /// Recomputes the POV max order quantity each time its percentage text changes, so the quantity
    /// box follows the percentage as it is typed.
    /// </summary>
    private void txtPOVMaxOrderQtyPer_TextChanged(object sender, EventArgs e)
    {
        // Nothing is derived while the percentage is empty or the exchange selection is "ALL"; the
        // quantity box keeps its old value.
        if (txtPOVMaxOrderQtyPer.Text != string.Empty && cboExchange.Text != "ALL")
        {
            double qty = 0;

            if (txtInst.Text != "EQUITY")
            {
                // The quantity is the percentage of txtTotalQty, rounded up to a whole unit; for
                // example 12.5% of 1000 gives 125, and 2.5% of 30 gives 0.75, which becomes 1.
                qty = Math.Ceiling((double)clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) / 100);
                txtPOVMaxOrderQty.Text = qty.ToString();

                // A second lot-size step runs only when the first result is not a whole number of
                // MktLotSize lots.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text) % MktLotSize != 0)
                {
                    qty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text) / MktLotSize) * MktLotSize;
                    txtPOVMaxOrderQty.Text = qty.ToString();
                } 
            }
            else
            {
                // For EQUITY the percentage result is used directly, with no lot-size step.
                qty = Math.Ceiling((double)clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) / 100);
                txtPOVMaxOrderQty.Text = qty.ToString();
            }
        }
    }

    /// <summary>
    /// Keeps the POV max order percentage to at most two whole digits (or exactly 100) and at most
    /// two decimals. Rejected keys are swallowed through e.Handled.
    /// </summary>
    private void txtPOVMaxOrderQtyPer_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only digits (codes 48 to 57), '.' (46) and Backspace (8) get past this test; every other
        // key beeps and is dropped.
        if ((Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
        {
            // Once a point is present, a second '.' is refused.
            if (txtPOVMaxOrderQtyPer.Text.Contains("."))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }

                // Split cannot fail here, because the text is known to contain '.'. The decimal
                // count ignores the caret, so with "5.25" no further digit is taken anywhere
                // unless part of the text is selected and will be replaced.
                if (txtPOVMaxOrderQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                {
                    if (txtPOVMaxOrderQtyPer.SelectionLength > 0)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                // This check comes after the rejections above so that Backspace always overrides
                // them, for example when two decimals are already present.
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            else
            {
                // With fewer than two characters and no point, any digit or '.' is accepted, so
                // "", "5" and "5." can all be reached freely.
                if (txtPOVMaxOrderQtyPer.Text.Length >= 2)
                {
                    // Past two whole digits, a key is let through only if it is Backspace, a '.'
                    // after exactly two digits, or a key that replaces a selection in a two-digit
                    // text or more than one character of a three-digit text.
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtPOVMaxOrderQtyPer.Text.Length < 3) || (txtPOVMaxOrderQtyPer.Text.Length < 3 && txtPOVMaxOrderQtyPer.SelectionLength > 0) || (txtPOVMaxOrderQtyPer.Text.Length == 3 && txtPOVMaxOrderQtyPer.SelectionLength > 1))
                    {
                        e.Handled = false; //Backspace
                    }
                    else if (txtPOVMaxOrderQtyPer.Text == "10" && e.KeyChar == '0')
                    {
                        // "10" followed by '0' gives 100, the only three-digit whole value
                        // accepted. "100." is refused because the '.' rule needs fewer than three
                        // characters.
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        else
        {
            // A key outside the allowed set gives an audible beep and never reaches the box.
            Interaction.Beep();
            e.Handled = true;
        }

    }

    /// <summary>
    /// Tick size allows at most two whole digits without a point and two decimals. It also applies
    /// the 0.05 step test described below.
    /// </summary>
    private void txtPOVTickSize_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
        {
            // Got to allow for '.' or Backspace...
            if (txtPOVTickSize.Text.Contains("."))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }

                // As in the percentage boxes, a third decimal is refused wherever the caret is,
                // unless it overwrites a selection.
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
                // Backspace is re-allowed last so that it wins over the decimal-count rejection
                // just above.
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            else
            {
                // After two whole digits with no point, a further digit is swallowed; only
                // Backspace or '.' continue. For example, "12" then '.' gives "12.", while "12"
                // then '3' is dropped.
                if (txtPOVTickSize.Text.Length >= 2)
                {
                    if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == '.' || txtPOVTickSize.SelectionLength > txtPOVTickSize.Text.Length)
                    {
                        e.Handled = false; //Backspace
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            // Tick size must be a multiple of 0.05, tested as value*100 % 5 on the text as it
            // would be once this key is applied. Example: 0.15 gives 15, so it is accepted; 0.12
            // gives 12, so it is rejected. A zero or empty value, or Backspace, skips the check.
            // On failure the key is swallowed even if an earlier rule allowed it.
            string povNewText = txtPOVTickSize.Text.Remove(txtPOVTickSize.SelectionStart, txtPOVTickSize.SelectionLength).Insert(txtPOVTickSize.SelectionStart, e.KeyChar.ToString());
            // The value goes through decimal before the scaling so that a value such as 0.15 gives
            // exactly 15 rather than a binary floating-point remainder. Typing "0.05" passes
            // through "0.0", which reads as zero and is skipped, before reaching 5, which divides
            // by 5.
            if (e.KeyChar != 8 && !e.Handled && clsBALCommon.gobjclsFunction.ConvertToDouble(povNewText) != 0 && (Convert.ToDecimal(clsBALCommon.gobjclsFunction.ConvertToDouble(povNewText)) * 100) % 5 != 0)
            {
                this.lblErrorMsg.Text = "Tick Size is not in Multiples of .05";
                Interaction.Beep();
                e.Handled = true;
            }
        }
        else
        {
            Interaction.Beep();
            e.Handled = true;
        }


    }

    /// <summary>
    /// Same filtering as the POV max order percentage, except that '.' is accepted after any number
    /// of whole digits, so "100." can be typed here.
    /// </summary>
    private void txtPOVTargetPerVolume_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
        {
            if (txtPOVTargetPerVolume.Text.Contains("."))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }

                if (txtPOVTargetPerVolume.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                {
                    if (txtPOVTargetPerVolume.SelectionLength > 0)
                    {
                        e.Handled = false;
                    }
                    else
                    {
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
                if (txtPOVTargetPerVolume.Text.Length >= 2)
                {
                    // This '.' clause has no length limit, unlike the other percentage boxes.
                    if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == '.' || (txtPOVTargetPerVolume.Text.Length < 3 && txtPOVTargetPerVolume.SelectionLength > 0) || (txtPOVTargetPerVolume.Text.Length == 3 && txtPOVTargetPerVolume.SelectionLength > 1))
                    {
                        e.Handled = false; //Backspace
                    }
                    else if (txtPOVTargetPerVolume.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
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

    private void txtOMSId_Enter_1(object sender, System.EventArgs e)
    {

    }



















    /// <summary>
    /// Selecting the whole text on entry makes the first keystroke replace the old value.
    /// </summary>
    private void txtTWAPMaxOrderQty_Enter(object sender, System.EventArgs e)
    {

        this.txtTWAPMaxOrderQty.SelectAll();

    }





    /// <summary>
    /// Iceberg max order percentage: the same two-digit, two-decimal and 100 rules as the POV max
    /// order percentage, written with short-circuit operators.
    /// </summary>
    private void txtIcebergMaxOrderQtyPer_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) ||
                Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
        {
            if (txtIcebergMaxOrderQtyPer.Text.Contains("."))
            {
                if (e.KeyChar == '.')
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
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            else
            {
                if (txtIcebergMaxOrderQtyPer.Text.Length >= 2)
                {
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtIcebergMaxOrderQtyPer.Text.Length < 3) || (txtIcebergMaxOrderQtyPer.Text.Length < 3 && txtIcebergMaxOrderQtyPer.SelectionLength > 0) || (txtIcebergMaxOrderQtyPer.Text.Length == 3 && txtIcebergMaxOrderQtyPer.SelectionLength > 1))
                    {
                        e.Handled = false; //Backspace
                    }
                    else if (txtIcebergMaxOrderQtyPer.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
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
    /// Same key rules as the Iceberg max order percentage.
    /// </summary>
    private void txtIcebergMaxPerVolume_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) ||
                Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
        {
            if (txtIcebergMaxPerVolume.Text.Contains("."))
            {
                if (e.KeyChar == '.')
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
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            else
            {
                if (txtIcebergMaxPerVolume.Text.Length >= 2)
                {
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtIcebergMaxPerVolume.Text.Length < 3) || (txtIcebergMaxPerVolume.Text.Length < 3 && txtIcebergMaxPerVolume.SelectionLength > 0) || (txtIcebergMaxPerVolume.Text.Length == 3 && txtIcebergMaxPerVolume.SelectionLength > 1))
                    {
                        e.Handled = false; //Backspace
                    }
                    else if (txtIcebergMaxPerVolume.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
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
    /// Same key rules as the Iceberg max order percentage, for the minimum disclosed percentage.
    /// </summary>
    private void txtIcebergMinDisclosedQtyPer_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) ||
                Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
        {
            if (txtIcebergMinDisclosedQtyPer.Text.Contains("."))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }

                if (txtIcebergMinDisclosedQtyPer.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                {
                    if (txtIcebergMinDisclosedQtyPer.SelectionLength > 0)
                    {
                        e.Handled = false;
                    }
                    else
                    {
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
                if (txtIcebergMinDisclosedQtyPer.Text.Length >= 2)
                {
                    if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtIcebergMinDisclosedQtyPer.Text.Length < 3) || (txtIcebergMinDisclosedQtyPer.Text.Length < 3 && txtIcebergMinDisclosedQtyPer.SelectionLength > 0) || (txtIcebergMinDisclosedQtyPer.Text.Length == 3 && txtIcebergMinDisclosedQtyPer.SelectionLength > 1))
                    {
                        e.Handled = false; //Backspace
                    }
                    else if (txtIcebergMinDisclosedQtyPer.Text == "10" && e.KeyChar == '0')
                    {
                        e.Handled = false;
                    }
                    else
                    {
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
    /// When the Iceberg max order quantity box loses focus, the typed quantity is normalised. The
    /// max order percentage is then dropped, and the minimum disclosed quantity is brought into
    /// line so it never exceeds the maximum.
    /// </summary>
    private void txtIcebergMaxOrderQty_Leave(object sender, EventArgs e)
    {
        if (txtIcebergMaxOrderQty.Text != string.Empty)
        {
            if (txtInst.Text != "EQUITY")
            {
                // Non-equity quantities round up to a whole number of lots; with a lot size of 50,
                // 130 becomes ceil(2.6) × 50 = 150.
                double qty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) / MktLotSize) * MktLotSize;

                this.txtIcebergMaxOrderQty.Text = qty.ToString();


                // The lot-rounded value is then capped at freezeqty; with freezeqty 100, the 150
                // above is set to 100.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) > freezeqty)
                {
                    this.txtIcebergMaxOrderQty.Text = freezeqty.ToString();
                }
            }

            // A typed quantity replaces any percentage. Clearing the percentage does not recompute
            // the quantity, because txtIcebergMaxOrderQtyPer_TextChanged does nothing on empty
            // text.
            this.txtIcebergMaxOrderQtyPer.Text = "";

            // A minimum disclosed percentage, if present, wins. The minimum is recomputed as that
            // percentage of the total, rounded up, with no lot step; for example 10% of 1005 gives
            // 101.
            if (txtIcebergMinDisclosedQtyPer.Text != "")
            {
                double qty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQtyPer.Text) / 100);
                this.txtIcebergMinDisclosedQty.Text = qty.ToString();
            }
            else if (txtIcebergMinDisclosedQty.Text.Trim() == "")
            {
                // With neither a minimum percentage nor a minimum quantity, the minimum defaults
                // to the full max order quantity.
                this.txtIcebergMinDisclosedQty.Text = txtIcebergMaxOrderQty.Text;
            }

            // The final guard keeps minimum ≤ maximum: for example, a minimum of 200 against a
            // maximum of 150 becomes 150, and its percentage is cleared because it no longer
            // matches.
            if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text))
            {
                this.txtIcebergMinDisclosedQtyPer.Text = "";
                this.txtIcebergMinDisclosedQty.Text = txtIcebergMaxOrderQty.Text;
            }
        }

    }


    /// <summary>
    /// Checks every change of the Iceberg max order quantity against the total quantity.
    /// </summary>
    private void txtIcebergMaxOrderQty_TextChanged(object sender, EventArgs e)
    {
        int maxOrderQty = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text);
        string orderQty = txtIcebergMaxOrderQty.Text;

        // The check runs per keystroke on the whole number read so far. With a total of 500,
        // typing 600 passes at "6" and "60", then fails at "600": the box is emptied rather than
        // clamped, and the percentage is set to 100.
        if (clsBALCommon.gobjclsFunction.ConvertToInt(orderQty) > maxOrderQty)
        {
            this.txtIcebergMaxOrderQty.Text = "";
            this.txtIcebergMaxOrderQtyPer.Text = "100";
            this.lblErrorMsg.Text = "Max Order Qty can not be greater than Total Qty";
            Interaction.Beep();
        }
    }


    /// <summary>
    /// Same percentage-to-quantity derivation as the POV handler, writing into the Iceberg max
    /// order quantity, with the same skip for empty text or exchange "ALL".
    /// </summary>
    private void txtIcebergMaxOrderQtyPer_TextChanged(object sender, EventArgs e)
    {
        if (txtIcebergMaxOrderQtyPer.Text != string.Empty && cboExchange.Text != "ALL")
        {
            double qty = 0;

            if (txtInst.Text != "EQUITY")
            {
                // For example, 25% of a total of 1000 gives 250 before any lot-size step.
                qty = Math.Ceiling((double)clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) / 100);
                txtIcebergMaxOrderQty.Text = qty.ToString();

                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMaxOrderQty.Text) % MktLotSize != 0)
                {
                    qty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMaxOrderQty.Text) / MktLotSize) * MktLotSize;
                    txtIcebergMaxOrderQty.Text = qty.ToString();
                }
            }
            else
            {
                qty = Math.Ceiling((double)clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) / 100);
                txtIcebergMaxOrderQty.Text = qty.ToString();
            }
        }
    }

    /// <summary>
    /// Iceberg tick size: same rules as the POV tick size, including the 0.05 multiple check on the
    /// text as it would be after the key.
    /// </summary>
    private void txtIcebergTicksize_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((Strings.Asc(e.KeyChar) >= 48 & Strings.Asc(e.KeyChar) <= 57) |
                Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
        {
            // Got to allow for '.' or Backspace...
            if (txtIcebergTicksize.Text.Contains("."))
            {
                if (e.KeyChar == '.')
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
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            else
            {
                if (txtIcebergTicksize.Text.Length >= 2)
                {
                    if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == '.' || txtIcebergTicksize.SelectionLength > txtIcebergTicksize.Text.Length)
                    {
                        e.Handled = false; //Backspace
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            // Builds the text that would result from this key: the selected span is removed and
            // the key is inserted at the caret, so "0.1" with the caret at the end and '5' typed
            // gives "0.15".
            string icebergNewText = txtIcebergTicksize.Text.Remove(txtIcebergTicksize.SelectionStart, txtIcebergTicksize.SelectionLength).Insert(txtIcebergTicksize.SelectionStart, e.KeyChar.ToString());
            if (e.KeyChar != 8 && !e.Handled && clsBALCommon.gobjclsFunction.ConvertToDouble(icebergNewText) != 0 && (Convert.ToDecimal(clsBALCommon.gobjclsFunction.ConvertToDouble(icebergNewText)) * 100) % 5 != 0)
            {
                this.lblErrorMsg.Text = "Tick Size is not in Multiples of .05";
                Interaction.Beep();
                e.Handled = true;
            }
        }
        else
        {
            Interaction.Beep();
            e.Handled = true;
        }

    }



    /// <summary>
    /// Selecting all on entry lets a new value overwrite the existing one in one go.
    /// </summary>
    private void txtTWAPBulkTrdQtyToBeExcluded_Enter(object sender, EventArgs e)
    {
        this.txtTWAPBulkTrdQtyToBeExcluded.SelectAll();
    }

    /// <summary>
    /// Normalises a typed minimum disclosed quantity when its box loses focus, with the same lot
    /// rounding and freezeqty cap as the max order quantity, and then keeps it no larger than the
    /// maximum.
    /// </summary>
    private void txtIcebergMinDisclosedQty_Leave(object sender, EventArgs e)
    {
        if (txtIcebergMinDisclosedQty.Text != string.Empty)
        {
            if (txtInst.Text != "EQUITY")
            {
                // With a lot size of 25, 60 becomes ceil(2.4) × 25 = 75.
                double qty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) / MktLotSize) * MktLotSize;
                this.txtIcebergMinDisclosedQty.Text = qty.ToString();

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) > freezeqty)
                {
                    this.txtIcebergMinDisclosedQty.Text = freezeqty.ToString();
                }
            }

            // A typed minimum replaces any minimum percentage, so the two cannot disagree.
            this.txtIcebergMinDisclosedQtyPer.Text = "";

            // The comparison uses the max order quantity as it currently stands; a larger minimum
            // is set equal to it.
            if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text))
            {
                this.txtIcebergMinDisclosedQtyPer.Text = "";
                this.txtIcebergMinDisclosedQty.Text = txtIcebergMaxOrderQty.Text;
            }
        }
    }




    /// <summary>
    /// Selecting all on entry makes typing replace the current interval.
    /// </summary>
    private void txtIcebergAggressionMonitoringInterval_Enter(object sender, System.EventArgs e)
    {

        this.txtIcebergAggressionMonitoringInterval.SelectAll();

    }


    /// <summary>
    /// Rejects a minimum disclosed quantity above the max order quantity as soon as it is typed, by
    /// emptying the box and showing a message.
    /// </summary>
    private void txtIcebergMinDisclosedQty_TextChanged(object sender, EventArgs e)
    {
        // Empty, "0", or an empty max order quantity are not compared, so the minimum can be
        // cleared or zeroed without an error.
        if (txtIcebergMinDisclosedQty.Text != string.Empty && txtIcebergMinDisclosedQty.Text != "0" && txtIcebergMaxOrderQty.Text != string.Empty)
        {
            if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text))
            {
                lblErrorMsg.Text = "Min Disclosed Qty can not be greater than Max Order Qty";
                this.txtIcebergMinDisclosedQty.Text = "";
            }
            else
            {
                // A valid minimum clears lblErrorMsg, and this also removes any message another
                // handler left there.
                lblErrorMsg.Text = "";
            }
        }

    }

    /// <summary>
    /// Derives the minimum disclosed quantity from its percentage of the total. Unlike the max
    /// order percentage handlers, this one runs whatever the exchange selection is.
    /// </summary>
    private void txtIcebergMinDisclosedQtyPer_TextChanged(object sender, EventArgs e)
    {
        if (txtIcebergMinDisclosedQtyPer.Text != string.Empty)
        {
            double qty = 0;

            if (txtInst.Text != "EQUITY")
            {
                // For example, 5% of a total of 1000 gives 50 before the lot-size step.
                qty = Math.Ceiling((double)clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) / 100);
                txtIcebergMinDisclosedQty.Text = qty.ToString();

                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMinDisclosedQty.Text) % MktLotSize != 0)
                {
                    qty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMinDisclosedQty.Text) / MktLotSize) * MktLotSize;
                    txtIcebergMinDisclosedQty.Text = qty.ToString();
                }
            }
            else
            {
                qty = Math.Ceiling((double)clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) / 100);
                txtIcebergMinDisclosedQty.Text = qty.ToString();
            }
        }

    }

    /// <summary>
    /// When the POV max order percentage box loses focus, the quantity is recomputed from the
    /// percentage using decimal reads of both boxes. If no usable value is set, an error message is
    /// shown instead.
    /// </summary>
    private void txtPOVMaxOrderQtyPer_Leave(object sender, EventArgs e)
    {
        if (txtPOVMaxOrderQtyPer.Text != string.Empty && txtPOVMaxOrderQtyPer.Text != "0")
        {
            if (txtInst.Text != "EQUITY")
            {
                // For example, 2.5% of 1000 gives 25; with a lot size of 10 the next step makes it
                // ceil(2.5) × 10 = 30.
                this.txtPOVMaxOrderQty.Text = System.Convert.ToString(Math.Ceiling((double)(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) / 100)));

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) / MktLotSize != 0)
                {
                    // Division in double keeps the fraction, so any partial lot rounds up to the
                    // next full lot.
                    this.txtPOVMaxOrderQty.Text = System.Convert.ToString(Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) / MktLotSize) * MktLotSize);
                }

                // Capping at freezeqty breaks the link with the percentage, so the percentage is
                // emptied; with freezeqty 20, the 30 above becomes 20 and the percentage box is
                // cleared.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) > freezeqty)
                {
                    this.txtPOVMaxOrderQty.Text = freezeqty.ToString();
                    this.txtPOVMaxOrderQtyPer.Text = "";
                }
            }
            else
            {
                this.txtPOVMaxOrderQty.Text = System.Convert.ToString(Math.Ceiling((double)(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) / 100)));
            }

        }
        else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) == 0) && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQtyPer.Text) == 0))
        {
            // This branch is reached for an empty or "0" percentage. The message appears only when
            // the quantity also reads as zero, and the percentage box is then set to "0".
            this.lblErrorMsg.Text = "Max Order Qty(%) should be entered a value between .01 to 100";
            this.txtPOVMaxOrderQtyPer.Text = "0";
        }
    }


}
}
