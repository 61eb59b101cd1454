using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread.CellType;
using EvtaNo.BNCSUI;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Policy;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : Form
    {
        #region "Custom Functions"
        /// <summary>
        /// This event is used to handle key press event of Target Price Diff text box.
        /// It only allows integer & floating point digit.
        /// </summary>
        //--  Parameters/Variables: object sender, System.Windows.Forms.KeyPressEventArgs e
        //--  Objective: allow -ve value
        private void txtROMinTargetPriceDiff_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Codes 45 '-', 46 '.', 48-57 '0'-'9' and 8 backspace are accepted. The minus sign
                // is what lets this field take a negative target difference, unlike the other
                // numeric boxes.
                if ((Strings.Asc(e.KeyChar) == 45) || (Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8) || (Strings.Asc(e.KeyChar) == 8))
                {
                    if (txtROMinTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        // With a dot already typed, Split gives the digits after it at index 1, so
                        // two decimals is the limit. "-1.25" accepts no further keystroke unless
                        // the whole text is selected and about to be replaced.
                        if (txtROMinTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2)                           // Dot is 2 digit C#
                        {
                            //Check to see if all are selected, then dont fire
                            if (txtROMinTargetPriceDiff.SelectionLength != txtROMinTargetPriceDiff.Text.Length)
                            {
                                Interaction.Beep();
                                e.Handled = true;
                            }
                        }

                        // Backspace (code 8) must always get through, even after the decimal rules
                        // above set Handled, or the user could never shorten a value that reached
                        // two decimals.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                   
                    if (txtROMinTargetPriceDiff.Text.Contains("-"))
                    {
                        // Only one minus sign is accepted. Where in the text it lands is not
                        // checked here; the caret position is not looked at.
                        if ((e.KeyChar == '-'))                       // "-" allow at first position only
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                      // Any other key is swallowed with a beep, so pasted or typed letters never
                      // reach the text through a keystroke.
                      Interaction.Beep();
                      e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage",
                "txtROMinTargetPriceDiff_KeyPress", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to handle Entre event of Max Order Qty Buy text box.
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: Handle "Max Order Qty Buy" text enter event
        private void txtROMaxOrderQtyBuy_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROMaxOrderQtyBuy.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROMaxOrderQtyBuy_Enter", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Max Order Qty Buy value
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate max order qty value
        private void txtROMaxOrderQtyBuy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) != 0)
                {
                    // An order quantity above the total is replaced by the total on every
                    // keystroke. A zero or empty value is skipped so the box can be cleared while
                    // typing.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text))
                    {
                        txtROMaxOrderQtyBuy.Text = txtROTotalQtyBuy.Text;
                        lblErrorMsg.Text = "Max Order Buy Qty can not be greater than Total Qty";
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROMaxOrderQtyBuy_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Max Order Qty Buy value on text leave
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate max order qty value
        private void txtROMaxOrderQtyBuy_Leave(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) != 0)
                {
                    // This rounds down to a whole number of lots: with a lot of 50, 1234 / 50 =
                    // 24.68, truncated to 24, times 50 = 1200. Values below one lot become 0. The
                    // rounding runs before the freeze check so the clamp compares the lot-rounded
                    // value.
                    txtROMaxOrderQtyBuy.Text = Convert.ToString(Math.Truncate(clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) / ldMktLotSizeBuy) * ldMktLotSizeBuy);
                    // After rounding, the freeze quantity caps a single order. The freeze value is
                    // written as is, so it is not rounded to lots here.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) > ldFreezeQty)
                    {
                        txtROMaxOrderQtyBuy.Text = ldFreezeQty.ToString();
                        lblErrorMsg.Text = "Max Order Buy Qty changed to Freeze Qty";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROMaxOrderQtyBuy_Leave", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to handle Entre event of Max Order Qty Sell text box.
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: Handle "Max Order Qty Sell" text enter event
        private void txtROMaxOrderQtySell_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROMaxOrderQtySell.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROMaxOrderQtySell_Enter", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Max Order Qty Sell value
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate max order qty value
        private void txtROMaxOrderQtySell_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) != 0)
                {
                    // Mirrors the buy side against the sell total, so one order can never be
                    // larger than the whole sell quantity.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text))
                    {
                        txtROMaxOrderQtySell.Text = txtROTotalQtySell.Text;
                        lblErrorMsg.Text = "Max Order Sell Qty can not be greater than Total Qty";
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROMaxOrderQtySell_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Max Order Qty Sell value on text leave
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate max order qty value
        private void txtROMaxOrderQtySell_Leave(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) != 0)
                {
                    // Same lot rounding as the buy side, using the sell lot size: with a lot of
                    // 25, 110 gives 4 lots, that is 100.
                    txtROMaxOrderQtySell.Text = Convert.ToString(Math.Truncate(clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) / ldMktLotSizeSell) * ldMktLotSizeSell);
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) > ldFreezeQty)
                    {
                        txtROMaxOrderQtySell.Text = ldFreezeQty.ToString();
                        lblErrorMsg.Text = "Max Order Sell Qty changed to Freeze Qty";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROMaxOrderQtySell_Leave", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Factor of Leg 2 value
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate Factor of Leg 2 value
        private void txtROFactorofLeg2Per_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtROFactorofLeg2Per.Text.Trim() != "")
                {
                    // This only shows a message and leaves the text alone, so an out-of-range
                    // factor such as 150 stays in the box. Empty text is skipped so clearing the
                    // box shows no error.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROFactorofLeg2Per.Text) > 100 ||
                        clsBALCommon.gobjclsFunction.ConvertToDouble(txtROFactorofLeg2Per.Text) < 0.01)
                    {
                        lblErrorMsg.Text = "Factor of Leg 2(%) should be between .01 to 100";
                        
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROFactorofLeg2Per_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to hanlde Factor of Leg 2 % textbox enter event
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: Factor of Leg 2 text enter event
        private void txtROFactorofLeg2Per_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROFactorofLeg2Per.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROFactorofLeg2Per_Enter", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Factor of Leg 2 value
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate factor of leg 2 value
        private void txtROFactorofLeg2Per_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave checks only for zero and, when nonzero, clears the message, which also
                // wipes any range message from TextChanged. A value such as 150 therefore leaves
                // the field with no message shown.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROFactorofLeg2Per.Text) == 0)
                {
                    lblErrorMsg.Text = "Factor of Leg 2 % cannot be 0";
                }
                else
                {
                    lblErrorMsg.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROFactorofLeg2Per_Leave", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to handle key press event of Factor of Leg 2 percentage text box.
        /// It only allows integer & floating point digit.
        /// </summary>
        //--  Parameters/Variables: object sender, System.Windows.Forms.KeyPressEventArgs e
        //--  Objective: Validate key press - allow only 2 digits
        private void txtROFactorofLeg2Per_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
                {
                    if (txtROFactorofLeg2Per.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        // Same two-decimal limit as the price-difference box. A full selection
                        // still lets a new keystroke replace the value.
                        if (txtROFactorofLeg2Per.Text.Split(Convert.ToChar("."))[1].Length >= 2)                           // Dot is 2 digit C#
                        {
                            //Check to see if all are selected, then dont fire
                            if (txtROFactorofLeg2Per.SelectionLength != txtROFactorofLeg2Per.Text.Length)
                            {
                                Interaction.Beep();
                                e.Handled = true;
                            }
                        }

                        // Backspace is re-enabled after the decimal checks so a two-decimal value
                        // such as "12.50" can still be edited.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                    else if (txtROFactorofLeg2Per.Text.Length >= 2)
                    {
                        // A key is accepted at two or more characters only when it is backspace, a
                        // dot after at most two digits, a replacement of a selection in a short
                        // text, or a three-character text with more than one character selected.
                        if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == '.' && txtROFactorofLeg2Per.Text.Length < 3) || (txtROFactorofLeg2Per.Text.Length < 3 && txtROFactorofLeg2Per.SelectionLength > 0) ||
                            (txtROFactorofLeg2Per.Text.Length == 3 && txtROFactorofLeg2Per.SelectionLength > 1))
                        {
                            e.Handled = false;
                        }
                        else if (txtROFactorofLeg2Per.Text == "10" && e.KeyChar == '0')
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage",
                "txtROFactorofLeg2Per_KeyPress", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to hanlde Auto Aggression Monitoring Interval textbox enter event
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: Auto Aggression Monitoring Interval text enter event
        private void txtROAutoAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROAutoAggressionMonitoringInterval.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROAutoAggressionMonitoringInterval_Enter", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to hanlde Wait Time textbox enter event
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: Wait Time text enter event
        private void txtROWaitTime_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROWaitTime.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROWaitTime_Enter", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to hanlde Tick Size textbox enter event
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: Tick Size text enter event
        private void txtROTickSize_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROTickSize.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROTickSize_Enter", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Tick Size value
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate tick size value
        private void txtROTickSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Multiplying by 100 turns the 0.05 grid into whole multiples of 5. For example
                // 0.15 gives 15, 15 % 5 = 0, accepted, while 0.07 gives 7, 7 % 5 = 2, rejected.
                // Zero is let through so a partly typed "0." or "0.0" is not cut.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTickSize.Text) != 0 &&
                    (Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTickSize.Text) * 100, 6) % 5) != 0)
                {
                    // Dropping the last character undoes the keystroke that broke the grid: "0.07"
                    // goes back to "0.0". Setting the text raises TextChanged again, and "0.0"
                    // converts to 0, which passes.
                    txtROTickSize.Text = txtROTickSize.Text.Substring(0, txtROTickSize.Text.Length - 1);
                    // Assigning Text moves the caret to the start, so it is put back at the end to
                    // let typing continue.
                    txtROTickSize.SelectionStart = txtROTickSize.Text.Length;
                    lblErrorMsg.Text = "Tick Size is not in Multiples of .05";
                }
                else
                {
                    lblErrorMsg.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROTickSize_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Tick Size value on text leave
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate tick size value
        private void txtROTickSize_Leave(object sender, EventArgs e)
        {
            try
            {
                // A zero or empty tick size is replaced on leaving with the smallest allowed step
                // 0.05, so the field never leaves holding zero.
                if(clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTickSize.Text) == 0)
                {
                    txtROTickSize.Text = "0.05";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROTickSize_Leave", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to handle key press event of Tick Size text box.
        /// It only allows integer & floating point digit.
        /// </summary>
        //--  Parameters/Variables: object sender, System.Windows.Forms.KeyPressEventArgs e
        //--  Objective: allow integer & floating point digit
        private void txtROTickSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
                {
                    if (txtROTickSize.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        // Unlike the other boxes, a full selection does not lift the two-decimal
                        // limit here. Only backspace, re-enabled below, gets through once two
                        // decimals are typed.
                        if (txtROTickSize.Text.Split(Convert.ToChar("."))[1].Length >= 2)                           // Dot is 2 digit C#
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }

                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                    else if (txtROTickSize.Text.Length >= 2)
                    {
                        if ((Strings.Asc(e.KeyChar) == 8) || (e.KeyChar == '.') || (txtROTickSize.SelectionLength == txtROTickSize.Text.Length))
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtROTickSize_KeyPress", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Total Qty value
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate total qty value
        private void txtTotalQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTotalQty.Text.Trim() != "")
                {
                    // The limit depends on mode. Create allows only the remaining open interest.
                    // Modify also allows the quantity the algorithm already holds, e.g. 300 held
                    // plus 700 remaining lets the total go up to 1000.
                    if (btnCreate.Text == "Create" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) > CA_OIRemainQty)
                    {
                        // The last typed character is removed instead of clamping to the limit, so
                        // typing "1050" against a limit of 1000 leaves "105". Reassigning Text
                        // raises TextChanged again on the shorter value.
                        txtTotalQty.Text = txtTotalQty.Text.Substring(0, txtTotalQty.Text.Length - 1);
                        txtTotalQty.SelectionStart = txtTotalQty.Text.Length;
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                    }
                    else if (btnCreate.Text == "Modify" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) > (CA_ActualQty + CA_OIRemainQty))
                    {
                        txtTotalQty.Text = txtTotalQty.Text.Substring(0, txtTotalQty.Text.Length - 1);
                        txtTotalQty.SelectionStart = txtTotalQty.Text.Length;
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtTotalQty_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to hanlde Total Qty textbox enter event
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: Total Qty text enter event
        private void txtTotalQty_Enter(object sender, EventArgs e)
        {
            try
            {
                txtTotalQty.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtTotalQty_Enter", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to validate Total Qty value on text leave
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: validate total qty value
        private void txtTotalQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave clamps to the exact limit instead of cutting a character. That catches
                // values that arrived without typing, for example by paste or while the button
                // showed another caption.
                if (btnCreate.Text == "Create")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) > CA_OIRemainQty)
                    {
                        txtTotalQty.Text = CA_OIRemainQty.ToString();
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                        // An early return after clamping skips the lot rounding and the
                        // dependent-field updates, so the clamped value stays exactly the
                        // open-interest figure.
                        return;
                    }
                }
                else if (btnCreate.Text == "Modify")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) > (CA_ActualQty + CA_OIRemainQty))
                    {
                        txtTotalQty.Text = Convert.ToString(CA_ActualQty + CA_OIRemainQty);
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                        return;
                    }
                }
                // This point is reached only when the total is within the limit, so any earlier
                // limit message is cleared.
                lblErrorMsg.Text = "";
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) != 0)
                {
                    // This rounds down to whole lots: with a lot of 75, 1000 / 75 = 13.33, so 13
                    // lots or 975. It has to run before the cap and max-order checks below so
                    // those compare against the rounded total.
                    txtTotalQty.Text = Convert.ToString(Math.Truncate(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) / ldMktLotSize) * ldMktLotSize);

                    // An absolute cap cannot exceed the total, so it is pulled down to the new
                    // total. Other cap types are left unchanged.
                    if (cboQtyCap.Text == "Absolute")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtCapValue.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text))
                            txtCapValue.Text = txtTotalQty.Text;
                    }
                }

                // The per-order maximum follows the total down when the total shrinks, then is
                // held to the freeze quantity, so the order always stays within both limits.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMaxOrderQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text))
                {
                    txtMaxOrderQty.Text = txtTotalQty.Text;
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMaxOrderQty.Text) > ldFreezeQty)
                    {
                        txtMaxOrderQty.Text = ldFreezeQty.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "txtTotalQty_Leave", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }

        /// <summary>
        /// This event is used to reset value of text boxes
        /// </summary>
        //--  Parameters/Variables: object sender, EventArgs e
        //--  Objective: reset textbox value
        private void cboTargetDiffType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The stored differences are in the units of the previously chosen type, so both
                // are cleared to keep an old value from being read in the new type.
                txtTargetPriceDiff.Text = "";
                txtMinTargetPriceDiff.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General, "frmAlgoCashFutureArbitrage", "cboTargetDiffType_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.Exception);
            }
        }
        #endregion
    }
}
