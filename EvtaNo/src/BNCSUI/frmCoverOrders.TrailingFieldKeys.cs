/*
 * Keyboard and focus handlers for the trailing-order fields of the cover order form. Arrow keys
 * step a price field by one tick, keystroke filters cap the digits, and a leave handler derives
 * the trail amount from the trigger price and the last traded price. Every stepping and filtering
 * decision reads the segment code that clsBALCommon.gobjclsVariable.GetSegment returns for the
 * current cboInstrument text, so that combo must hold an instrument the lookup knows. Segment "F"
 * works at four decimals with TickSizeCDX, while "E" and "D" work at two decimals with
 * TickSizeEquity and TickSizeDerivative. The leave handler also resets and then fills the shared
 * clsVariables.contractId and, for the COVER product, sends a limit price calculation request
 * keyed by it.
 */
using System ;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {
        /// <summary>
        /// Steps the trigger price one tick down on the Down arrow and one tick up on the Up arrow.
        /// Other keys, or a disabled box, change nothing. The tick size and the number of decimals
        /// both come from the instrument's segment code. Any exception, including one raised by the
        /// segment lookup, is logged and not shown to the user.
        /// </summary>
        void txtTrlTgPrice_KeyDown(object sender , KeyEventArgs e)
        {
            try
            {
                // The message label is cleared on every key pressed in the box, arrow or not.
                lblErrMsg.Text = "";

                if (this.txtTrlTgPrice.Enabled == true)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            // Down skips an empty box and the literal text "0". Other text that
                            // fails to parse leaves iPrice at 0 and is then stopped by the
                            // non-negative check below.
                            if (this.txtTrlTgPrice.Text != "" && this.txtTrlTgPrice.Text != "0")
                            {
                                double iPrice, iTemp;
                                double.TryParse(this.txtTrlTgPrice.Text, out iPrice);
                                if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E")
                                {
                                    // A step is taken only if the result stays at or above zero.
                                    // With a tick of 0.05, "10.00" becomes "9.95", while "0.03"
                                    // stays unchanged because 0.03 - 0.05 is below zero.
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                        this.txtTrlTgPrice.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "D")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                        this.txtTrlTgPrice.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                        this.txtTrlTgPrice.Text = iTemp.ToString("f4");
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            double iTemp;
                            // Up has no emptiness check. Empty or unparsable text counts as 0, so
                            // the first Up on an empty box shows one tick, for example "0.05" with
                            // a tick of 0.05.
                            double.TryParse(this.txtTrlTgPrice.Text, out iTemp);

                            // "F" steps by TickSizeCDX and writes four decimals, so with a tick of
                            // 0.0025, "1.2500" becomes "1.2525".
                            if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                            {
                                iTemp = iTemp + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                this.txtTrlTgPrice.Text = iTemp.ToString("f4");
                            }
                            else
                            {
                                // Any code other than "F" or "E" falls back to TickSizeDerivative.
                                // On Up, an unknown segment therefore still steps, unlike on Down.
                                iTemp = iTemp + (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative);
                                this.txtTrlTgPrice.Text = iTemp.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the form name and this fixed handler name, and the
                // key is otherwise ignored.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EX, "frmCoverOrders", "frmCoverOrders_txtTrlTgPrice_KeyDown", ex);
            }
        }
        /// <summary>
        /// Filters keystrokes for the trail amount. Only digits, the decimal point and Backspace
        /// pass the first test; anything else beeps and is dropped. Setting e.Handled to true drops
        /// the character. Later checks can overwrite an earlier decision, so the order of the
        /// blocks decides the outcome.
        /// </summary>
        void txtTrailAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Codes 48 to 57 are the digits '0' to '9', 46 is the decimal point and 8 is
                // Backspace.
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57)
                || (Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8))
                {
                    // While the text has no point, every accepted character passes without a
                    // length check. The 12-digit integer cap and the decimal cap only apply once a
                    // point is present.
                    if (txtTrailAmt.Text.Contains(".") == true)
                    {
                        // A second point is refused. Only a Backspace at the end can undo this
                        // decision.
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                        {
                            // Split element 1 is the decimal part, which exists because the text
                            // contains a point. Segment "F" allows four decimal digits.
                            if (this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 4)
                            {
                                // When the whole text is selected, the key replaces it, so the
                                // decimal limit is skipped. Otherwise a full decimal part blocks
                                // the key unless some text is selected to be overwritten.
                                if (txtTrailAmt.SelectedText.Length != txtTrailAmt.Text.Length)
                                {
                                    if (txtTrailAmt.SelectionLength > 0 & e.KeyChar != '.')
                                    {
                                        e.Handled = false;
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                    }
                                }
                            }
                            // This integer-part check runs after the decimal check and can
                            // override it. A caret at or before the point edits the integer part,
                            // which may grow to 12 digits. Example for "F": with text "12.3456",
                            // caret at 1 and key '7', the decimal check blocks, then 1 <= 2 and 2
                            // < 12 re-allow it, giving "172.3456". With the caret at the end, 7 >
                            // 2 and the block stands.
                            if (this.txtTrailAmt.SelectionStart <= this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[0].Length & e.KeyChar != '.')
                            {
                                // A selection lets the key through even at 12 integer digits,
                                // because the typed character replaces the selected text.
                                if (this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12 || txtTrailAmt.SelectionLength > 0)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            // Segments other than "F" allow two decimal digits, with the same
                            // selection rules as above.
                            if (this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                            {
                                if (txtTrailAmt.SelectedText.Length != txtTrailAmt.Text.Length)
                                {
                                    if (txtTrailAmt.SelectionLength > 0 & e.KeyChar != '.')
                                    {
                                        e.Handled = false;
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                    }
                                }
                            }
                            // Integer-part override for the two-decimal case. With text "5.25",
                            // caret at 0 and key '3', the decimal block is lifted because 0 <= 1
                            // and 1 < 12.
                            if (this.txtTrailAmt.SelectionStart <= this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[0].Length & e.KeyChar != '.')
                            {
                                if (this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12 || txtTrailAmt.SelectionLength > 0)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        // Repeats the integer-part check for both branches. Text and caret are
                        // unchanged, so it gives the same verdict as the check inside the branch.
                        if (this.txtTrailAmt.SelectionStart <= this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[0].Length & e.KeyChar != '.')
                        {
                            if (this.txtTrailAmt.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12 || txtTrailAmt.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace is re-allowed last, so no digit limit can stop deleting.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                }
                else
                {
                    // A rejected character beeps and is dropped, so letters and signs never reach
                    // the box.
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EX, "frmCoverOrders", "txtTrailAmt_KeyPress", ex);
            }
        }
        /// <summary>
        /// Arrow-key stepping for the trail amount, with the same segment codes, ticks, zero floor
        /// and decimal formats as the trigger price handler. Empty or "0" text does not step down,
        /// and Up treats unparsable text as 0.
        /// </summary>
        void txtTrailAmt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.lblErrMsg.Text = "";

                if (this.txtTrailAmt.Enabled == true)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            // Down needs a non-empty, non-"0" value. The result must not drop
                            // below zero, so a trail of "0.02" with a tick of 0.05 stays as it is.
                            if (this.txtTrailAmt.Text != "" && this.txtTrailAmt.Text != "0")
                            {
                                double iPrice, iTemp;
                                double.TryParse(this.txtTrailAmt.Text, out iPrice);
                                if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                        this.txtTrailAmt.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "D")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                        this.txtTrailAmt.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                        this.txtTrailAmt.Text = iTemp.ToString("f4");
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            double iTemp;
                            double.TryParse(this.txtTrailAmt.Text, out iTemp);

                            // Up picks TickSizeCDX and four decimals for "F"; every other code
                            // uses two decimals.
                            if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                            {
                                iTemp = iTemp + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                this.txtTrailAmt.Text = iTemp.ToString("f4");
                            }
                            else
                            {
                                iTemp = iTemp + (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative);
                                this.txtTrailAmt.Text = iTemp.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the fixed handler name string shown here.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EX, "frmCoverOrders", "frmCoverOrders_txtTrgrPrice_KeyDown", ex);
            }
        }
        /// <summary>
        /// Arrow-key stepping for the leg 1 price, with the same tick, zero-floor and format rules
        /// as the trigger price. A change made here also fires the TextChanged handler below, which
        /// releases the hold button.
        /// </summary>
        void txtTrlLeg1Price_KeyDown(object sender , KeyEventArgs e)
        {
            try
            {
                this.lblErrMsg.Text = "";
                if (this.txtTrlLeg1Price.Enabled == true)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            // As with the trigger price, an empty or "0" box is not stepped down.
                            if (this.txtTrlLeg1Price.Text != "" && this.txtTrlLeg1Price.Text != "0")
                            {
                                double iPrice, iTemp;
                                double.TryParse(this.txtTrlLeg1Price.Text, out iPrice);
                                if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                        this.txtTrlLeg1Price.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "D")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                        this.txtTrlLeg1Price.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                        this.txtTrlLeg1Price.Text = iTemp.ToString("f4");
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            double iTemp;
                            // Up starts from 0 when the text does not parse, so an empty leg 1 box
                            // shows one tick after a single press.
                            double.TryParse(this.txtTrlLeg1Price.Text, out iTemp);

                            if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                            {
                                iTemp = iTemp + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                this.txtTrlLeg1Price.Text = iTemp.ToString("f4");
                            }
                            else
                            {
                                iTemp = iTemp + (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative);
                                this.txtTrlLeg1Price.Text = iTemp.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EX, "frmCoverOrders", "frmCoverOrders_txtTrgrPrice_KeyDown", ex);
            }
        }
        /// <summary>
        /// Intentionally left without a body, so arrow keys in the offset box do nothing beyond the
        /// control's default handling.
        /// </summary>
        void txtOffset_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Arrow-key stepping for the book profit value, following the same segment, tick,
        /// zero-floor and decimal rules as the other price boxes in this form.
        /// </summary>
        void txtBookProfit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.lblErrMsg.Text = "";

                if (this.txtBookProfit.Enabled == true)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            // Down is skipped for empty or "0" text, and the result must stay at
                            // or above zero.
                            if (this.txtBookProfit.Text != "" && this.txtBookProfit.Text != "0")
                            {
                                double iPrice, iTemp;
                                double.TryParse(this.txtBookProfit.Text, out iPrice);
                                if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                        this.txtBookProfit.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "D")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                        this.txtBookProfit.Text = iTemp.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                                {
                                    if (iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                    {
                                        iTemp = iPrice - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                        this.txtBookProfit.Text = iTemp.ToString("f4");
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            double iTemp;
                            // Unparsable book profit text counts as 0 on Up.
                            double.TryParse(this.txtBookProfit.Text, out iTemp);

                            if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                            {
                                iTemp = iTemp + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                this.txtBookProfit.Text = iTemp.ToString("f4");
                            }
                            else
                            {
                                iTemp = iTemp + (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "E" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative);
                                this.txtBookProfit.Text = iTemp.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EX, "frmCoverOrders", "frmCoverOrders_txtTrgrPrice_KeyDown", ex);
            }
        }
        /// <summary>
        /// Selecting the whole value on entry means the first keystroke replaces it rather than
        /// appending to it.
        /// </summary>
        void txtBookProfit_Enter(object sender, EventArgs e)
        {
            this.txtBookProfit.SelectAll();
        }
        void txtOffset_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Selecting all on entry lets typing replace the leg 1 price. The arrow keys still step
        /// the whole value.
        /// </summary>
        void txtTrlLeg1Price_Enter(object sender, EventArgs e)
        {
            this.txtTrlLeg1Price.SelectAll();
        }
        /// <summary>
        /// Any edit of the leg 1 price clears the message. If the hold button was enabled, it is
        /// disabled and btnOK becomes the form's AcceptButton, so pressing Enter then clicks btnOK.
        /// </summary>
        void txtTrlLeg1Price_TextChanged(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = "";
            if (btnHold.Enabled == true)
            {
                this.btnHold.Enabled = false;
                this.AcceptButton = btnOK;
            }
        }
        /// <summary>
        /// Runs when focus leaves the trigger price. It reformats the value, derives the trail
        /// amount from the last traded price by order side, and validates the security to refresh
        /// the shared contract id. For the COVER product it then sends a limit price calculation
        /// request.
        /// </summary>
        void txtTrlTgPrice_Leave(object sender, EventArgs e)
        {
            DataRow drow = null;
            // The shared contract id is reset first. If validation fails or is skipped, it stays
            // empty instead of keeping an earlier security's id.
            clsVariables.contractId = string.Empty;
            Boolean IsValid = false;
            string ErrorMsg = string.Empty;
            double stkPrc = 0;

            lblErrMsg.Text = string.Empty;
            // Strike price for the security lookup, converted from txtStkPrc.
            stkPrc = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtStkPrc.Text);

            // Rewrites the typed value to four decimals for "F" and two otherwise, so the
            // comparisons and the trail amount below work on the formatted text.
            if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
            {
                this.txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text).ToString(), 4).ToString();
            }
            else
            {
                this.txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text).ToString(), 2).ToString();
            }

            // The trail amount is only recalculated when a last traded price is shown; otherwise
            // it keeps its current value.
            if (this.txtLtp.Text != "")
            {
                // The leg 2 label caption chooses the side. For "BUY PRICE", the trigger must be
                // strictly above the last traded price unless ckbModifyMkt is checked.
                if (this.lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                {
                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text)) <= (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLtp.Text)) && ckbModifyMkt.Checked == false)
                    {
                        // On a failed check, focus moves to txtTriggerPrice, the resource message
                        // is shown and the trail amount is cleared.
                        this.txtTriggerPrice.Focus();
                        this.lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherTrlAtPrc");
                        this.txtTrailAmt.Text = "";
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                        {
                            // Trail amount is the trigger minus the last traded price. With LTP
                            // 100 and trigger 102.5, it becomes "2.50" outside "F". When
                            // ckbModifyMkt is checked, the result can be zero or negative.
                            this.txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLtp.Text)).ToString(), 4);
                        }
                        else
                        {
                            this.txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLtp.Text)).ToString(), 2);
                        }
                    }
                }
                else if (this.lblTrlLeg2Price.Text.ToUpper() == "SELL PRICE")
                {
                    // The trigger must be strictly below the last traded price unless ckbModifyMkt
                    // is checked.
                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text)) >= (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLtp.Text)) && ckbModifyMkt.Checked == false)
                    {
                        this.txtTriggerPrice.Focus();
                        this.lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcLowerTrlAtPrc");
                        this.txtTrailAmt.Text = "";
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                        {
                            // Trail amount is the last traded price minus the trigger. With LTP
                            // 100 and trigger 97.25, it becomes "2.75" outside "F".
                            this.txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text)).ToString(), 4);
                        }
                        else
                        {
                            this.txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text)).ToString(), 2);
                        }
                    }
                }
            }

            // The security lookup needs a non-zero trigger, a security id and a client id, and is
            // skipped when the leg 2 price reads "MKT". It still runs when the price check above
            // has failed.
            if (this.txtTrlTgPrice.Text != "" && this.txtSecurityId.Text != "" && this.txtClientId.Text != "" && (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTrlTgPrice.Text)) != 0 && this.txtTrlLeg2Price.Text != "MKT")
            {
                // ValidateSecurity reports its outcome through IsValid and ErrorMsg. The contract
                // fields are passed trimmed, together with the strike and a fixed 0.
                drow = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, cboExchId.Text.Trim() , txtSecurityId.Text.Trim(), cboInstrument.Text.Trim(), txtExpDate.Text.Trim(), cboOptType.Text.Trim(),stkPrc,0, out IsValid, out ErrorMsg);

                // An invalid security shows its message, sends focus back to the security id and
                // returns, so contractId stays empty and no request is sent.
                if (IsValid == false)
                {
                    this.lblErrMsg.Text = ErrorMsg;
                    this.txtSecurityId.Focus();
                    return;
                }
                // The id comes from the SEM_SMST_SECURITY_ID column of the returned row and is
                // stored in the shared clsVariables.contractId.
                clsVariables.contractId = drow["SEM_SMST_SECURITY_ID"].ToString();

                // Only the COVER product sends the limit price calculation request, and only after
                // a successful validation.
                if (this.cboProductID.Text.ToUpper() == "COVER")
                {
                    SendLimitPriceCalculationRequest(clsVariables.contractId);
                }
            }
        }
        /// <summary>
        /// Keystroke filter for the leg 2 price, using the same rules as the trail amount. It
        /// accepts digits, one point and Backspace, up to four decimals for "F" or two otherwise,
        /// and 12 integer digits once a point is present.
        /// </summary>
        void txtTrlLeg2Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57)
                || (Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8))
                {
                    // Without a point in the text, every accepted character passes with no length
                    // limit.
                    if (txtTrlLeg2Price.Text.Contains(".") == true)
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToString()] == "F")
                        {
                            // The four-digit decimal cap for "F" is lifted when the whole text is
                            // selected or when some text is selected to be overwritten.
                            if (this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 4)
                            {
                                if (txtTrlLeg2Price.SelectedText.Length != txtTrlLeg2Price.Text.Length)
                                {
                                    if (txtTrlLeg2Price.SelectionLength > 0 & e.KeyChar != '.')
                                    {
                                        e.Handled = false;
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                    }
                                }
                            }
                            // The integer-part check overrides the decimal block when the caret is
                            // at or before the point. This lets digits go in front of a full
                            // decimal part.
                            if (this.txtTrlLeg2Price.SelectionStart <= this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[0].Length & e.KeyChar != '.')
                            {
                                if (this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12 || txtTrlLeg2Price.SelectionLength > 0)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            // Example outside "F": with text "5.25", caret at the end and key '1',
                            // the two-digit decimal part blocks the key. Because 4 > 1, the
                            // integer check never lifts the block.
                            if (this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2)
                            {
                                if (txtTrlLeg2Price.SelectedText.Length != txtTrlLeg2Price.Text.Length)
                                {
                                    if (txtTrlLeg2Price.SelectionLength > 0 & e.KeyChar != '.')
                                    {
                                        e.Handled = false;
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                    }
                                }
                            }
                            if (this.txtTrlLeg2Price.SelectionStart <= this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[0].Length & e.KeyChar != '.')
                            {
                                if (this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12 || txtTrlLeg2Price.SelectionLength > 0)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        // Repeated integer-part check; it reaches the same verdict as the one
                        // inside the branch.
                        if (this.txtTrlLeg2Price.SelectionStart <= this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[0].Length & e.KeyChar != '.')
                        {
                            if (this.txtTrlLeg2Price.Text.Split(new char[] { Convert.ToChar(".") })[0].Length < 12 || txtTrlLeg2Price.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace is re-allowed after every other check, so deleting is never
                        // blocked.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                }
                else
                {
                    // Anything other than a digit, point or Backspace beeps and is dropped.
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions while filtering are logged under this handler's name, and the
                // keystroke keeps whatever e.Handled value was last set.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EX, "frmCoverOrders", "txtTrlLeg2Price_KeyPress", ex);
            }
        }
    }
}
