/*
 * Event handlers for the rollover part of the cash-future arbitrage form. They show the optional
 * settings group, stamp start times, and repeatedly ask whether to unload while Create is
 * disabled. The main work is keeping the Buy and Sell total quantities inside their open-interest
 * limits, whole lots, and the cap and max-order fields, and checking the target and minimum target
 * price differences against each other. The handlers share form fields for limits, lot sizes and
 * freeze quantity, read btnCreate.Text as the Create or Modify mode, and report problems through
 * the single lblErrorMsg label. Each handler catches its own exceptions and logs them instead of
 * letting them reach the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.DrataVex;
using RaldeVia.MiraVex;
using RKLib.ExportData;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Security.Cryptography;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : Form
    {
        #region "Non-Mandatory Section"

        /// <summary>
        /// Event is fired when the check state changes
        /// </summary>

        private void chkRONonMandatory_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking reveals the optional rollover group and moves focus to its
                // monitoring-interval box. Unchecking only hides the group and leaves the values
                // typed there untouched.
                if (chkRONonMandatory.Checked == true)
                {
                    this.gbRONonMandatory.Visible = true;
                    this.txtROAutoAggressionMonitoringInterval.Focus();
                }
                else
                {
                    this.gbRONonMandatory.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                // Like every handler here, failures are logged as critical through the shared
                // logger and then swallowed, so the form keeps running and the handler just stops
                // part way.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "chkRONonMandatory_CheckedChanged", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #endregion

        #region "Common Events"

        /// <summary>
        /// The timer keeps asking about unloading only while btnCreate is disabled, and stops
        /// itself as soon as Create is enabled again.
        /// </summary>
        private void tmr_Unload_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.btnCreate.Enabled == false)
                {
                    // Stopping the timer before the modal prompt keeps further ticks from opening
                    // more prompts while the first one is still waiting for an answer.
                    tmr_Unload.Enabled = false;
                    // When the prompt result equals 1, Cancel is enabled and the form is
                    // re-enabled, but Create stays disabled and the timer stays off, so no further
                    // prompts follow.
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Algo Screen? ", MessageBoxIcon.Asterisk) == 1)
                    {
                        btnCancel.Enabled = true;
                        btnCreate.Enabled = false;
                        tmr_Unload.Enabled = false;
                        this.Enabled = true;
                    }
                    else
                    {
                        // Any other answer restarts the timer, so the same question comes back on
                        // a later tick while Create is still disabled.
                        tmr_Unload.Enabled = true;
                    }
                }
                else
                {
                    tmr_Unload.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "tmr_Unload_Tick", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Checking stamps the current time into the start-time box and locks it, so that start
        /// time cannot be edited by hand.
        /// </summary>
        private void chkTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkTime.Checked == true)
                {
                    // The "T" pattern is the culture's long time format, for example 14:05:30, and
                    // the date picker parses it back from Text.
                    dtStartTime.Text = DateTime.Now.ToString("T");
                    lblStartTime.Enabled = false;
                    dtStartTime.Enabled = false;
                }
                else
                {
                    // Unchecking unlocks the box but keeps whatever time was stamped last, so the
                    // user edits from that value.
                    lblStartTime.Enabled = true;
                    dtStartTime.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "chkTime_CheckedChanged", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Works the same way as the main start-time checkbox, but for the rollover start time and
        /// its own label.
        /// </summary>
        private void chkRollOverTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkRollOverTime.Checked == true)
                {
                    dtRollOverStartTime.Text = DateTime.Now.ToString("T");
                    lblROStartTime.Enabled = false;
                    dtRollOverStartTime.Enabled = false;
                }
                else
                {
                    lblROStartTime.Enabled = true;
                    dtRollOverStartTime.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "chkRollOverTime_CheckedChanged", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #endregion

        #region "Total Qty Events"
        /// <summary>
        /// Checks each keystroke against the Buy open-interest limit, which depends on the mode
        /// shown by btnCreate. Empty or blank text is not checked here.
        /// </summary>
        private void txtROTotalQtyBuy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtROTotalQtyBuy.Text.Trim() != "")
                {
                    // In Create mode the limit is just the remaining open interest. For example,
                    // with 300 remaining, typing 3001 goes over it.
                    if (btnCreate.Text == "Create" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text) > RO_OIRemainQtyBuy)
                    {
                        // Dropping the final character sets Text again, which raises TextChanged
                        // again, so the shortened value is checked once more before the caret is
                        // placed at the end.
                        txtROTotalQtyBuy.Text = txtROTotalQtyBuy.Text.Substring(0, txtROTotalQtyBuy.Text.Length - 1);
                        txtROTotalQtyBuy.SelectionStart = txtROTotalQtyBuy.Text.Length;
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                        return;
                    }
                    else if (btnCreate.Text == "Modify" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text) > (RO_ActualQtyBuy + RO_OIRemainQtyBuy))
                    {
                        // In Modify mode the quantity already held counts toward the limit. For
                        // example, 200 actual plus 300 remaining allows totals up to 500.
                        txtROTotalQtyBuy.Text = txtROTotalQtyBuy.Text.Substring(0, txtROTotalQtyBuy.Text.Length - 1);
                        txtROTotalQtyBuy.SelectionStart = txtROTotalQtyBuy.Text.Length;
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                        return;
                    }
                    else
                    {
                        // Clearing the shared label here also clears messages set by other
                        // handlers.
                        lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTotalQtyBuy_TextChanged", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Selecting all on entry lets the next keystroke replace the whole quantity instead of
        /// adding to it.
        /// </summary>
        private void txtROTotalQtyBuy_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROTotalQtyBuy.SelectAll();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTotalQtyBuy_Enter", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// On leaving the Buy total, the value is clamped, rounded to lots, and then passed on to
        /// the Sell total, cap value and both max-order fields, in that order.
        /// </summary>
        private void txtROTotalQtyBuy_Leave(object sender, EventArgs e)
        {
            try
            {
                if (btnCreate.Text == "Create" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text) > RO_OIRemainQtyBuy)
                {
                    // The value over the limit is replaced by the limit itself, and the return
                    // skips lot rounding and all later syncing for this exit.
                    txtROTotalQtyBuy.Text = RO_OIRemainQtyBuy.ToString();
                    lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                    return;
                }
                else if (btnCreate.Text == "Modify" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text) > (RO_ActualQtyBuy + RO_OIRemainQtyBuy))
                {
                    // Modify mode clamps to actual plus remaining. For example, 200 plus 300 gives
                    // 500.
                    txtROTotalQtyBuy.Text = Convert.ToString(RO_ActualQtyBuy + RO_OIRemainQtyBuy);
                    lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                    return;
                }
                else
                {
                    lblErrorMsg.Text = "";
                }

                // A zero total is neither rounded nor used to clamp the cap, but the syncing steps
                // below still run.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text) != 0)
                {
                    // Rounds down to whole Buy lots. For example, 275 with a lot size of 75 gives
                    // 3 lots, which is 225.
                    txtROTotalQtyBuy.Text = Convert.ToString(Math.Truncate(clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text) / ldMktLotSizeBuy) * ldMktLotSizeBuy);
                    // With an Absolute cap, the cap value may not exceed the rounded total and is
                    // pulled down to it. Other cap types are left alone.
                    if ((cboROQtyCap.Text == "Absolute") && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROCapValue.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text)))
                    {
                        txtROCapValue.Text = txtROTotalQtyBuy.Text;
                    }
                }

                // The Buy total is mirrored to Sell only when both legs share a lot size. Setting
                // the Sell text raises the Sell TextChanged handler, which checks the copied value
                // against the Sell open-interest limit.
                if (this.ldMktLotSizeBuy == this.ldMktLotSizeSell)
                {
                    txtROTotalQtySell.Text = txtROTotalQtyBuy.Text;
                }

                // Max order quantity may not exceed the total. For example, with max 500 and total
                // 225, max becomes 225.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text))
                {
                    txtROMaxOrderQtyBuy.Text = txtROTotalQtyBuy.Text;

                    // The freeze limit is applied only inside this branch. A max order that is
                    // already at or below the total is not checked against the freeze quantity
                    // here.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) > ldFreezeQty)
                    {
                        txtROMaxOrderQtyBuy.Text = ldFreezeQty.ToString();
                    }
                }

                // The Sell side is compared with the Sell total as it is now, which may be the
                // value just copied from Buy.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text))
                {
                    txtROMaxOrderQtySell.Text = txtROTotalQtySell.Text;

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) > ldFreezeQty)
                    {
                        txtROMaxOrderQtySell.Text = ldFreezeQty.ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTotalQtyBuy_Leave", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Mirrors the Buy keystroke check, using the Sell remaining open interest and the Sell
        /// actual quantity.
        /// </summary>
        private void txtROTotalQtySell_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtROTotalQtySell.Text.Trim() != "")
                {
                    // Create mode allows up to the Sell remaining open interest only.
                    if (btnCreate.Text == "Create" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text) > RO_OIRemainQtySell)
                    {
                        txtROTotalQtySell.Text = txtROTotalQtySell.Text.Substring(0, txtROTotalQtySell.Text.Length - 1);
                        txtROTotalQtySell.SelectionStart = txtROTotalQtySell.Text.Length;
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                        return;
                    }
                    else if (btnCreate.Text == "Modify" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text) > (RO_ActualQtySell + RO_OIRemainQtySell))
                    {
                        // Modify mode allows up to the Sell actual quantity plus the Sell
                        // remaining open interest. Trimming re-raises this handler on the shorter
                        // text.
                        txtROTotalQtySell.Text = txtROTotalQtySell.Text.Substring(0, txtROTotalQtySell.Text.Length - 1);
                        txtROTotalQtySell.SelectionStart = txtROTotalQtySell.Text.Length;
                        lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                        return;
                    }
                    else
                    {
                        lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTotalQtySell_TextChanged", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Selecting all on entry makes typing replace the whole Sell quantity.
        /// </summary>
        private void txtROTotalQtySell_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROTotalQtySell.SelectAll();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTotalQtySell_Enter", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #endregion

        /// <summary>
        /// Mirror of the Buy leave handler. It clamps the Sell total, rounds it to lots, updates
        /// the cap, copies the value to Buy when lot sizes match, and then clamps both max-order
        /// fields.
        /// </summary>
        private void txtROTotalQtySell_Leave(object sender, EventArgs e)
        {
            try
            {
                if (btnCreate.Text == "Create" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text) > RO_OIRemainQtySell)
                {
                    // Clamping to the limit returns early, so the clamped value is not rounded to
                    // lots or copied to Buy.
                    txtROTotalQtySell.Text = RO_OIRemainQtySell.ToString();
                    lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                    return;
                }
                else if (btnCreate.Text == "Modify" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text) > (RO_ActualQtySell + RO_OIRemainQtySell))
                {
                    // Modify mode clamps to the Sell actual quantity plus the Sell remaining open
                    // interest.
                    txtROTotalQtySell.Text = Convert.ToString(RO_ActualQtySell + RO_OIRemainQtySell);
                    lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                    return;
                }
                else
                {
                    lblErrorMsg.Text = "";
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text) != 0)
                {
                    // The Sell total is rounded down to a whole number of lots. For example, 130
                    // with a lot size of 50 becomes 100. This runs after the open-interest check,
                    // and rounding down keeps the value within that limit.
                    txtROTotalQtySell.Text = Convert.ToString(Math.Truncate(clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text) / ldMktLotSizeSell) * ldMktLotSizeSell);
                    // An Absolute cap above the rounded Sell total is lowered to match it.
                    if ((cboROQtyCap.Text == "Absolute") && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROCapValue.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text)))
                    {
                        txtROCapValue.Text = txtROTotalQtySell.Text;
                    }
                }

                // The copy to Buy happens after the Sell value is rounded, as in the Buy handler.
                if (this.ldMktLotSizeBuy == this.ldMktLotSizeSell)
                {
                    txtROTotalQtyBuy.Text = txtROTotalQtySell.Text;
                }

                // Sell max-order is clamped first here, because Sell is the field that just
                // changed. The Buy max-order check follows and uses the Buy total, which may have
                // just been overwritten.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text))
                {
                    txtROMaxOrderQtySell.Text = txtROTotalQtySell.Text;

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text) > ldFreezeQty)
                    {
                        txtROMaxOrderQtySell.Text = ldFreezeQty.ToString();
                    }
                }
                // Clamps Buy max-order to the Buy total, then to the freeze quantity, the same way
                // as for Sell.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text))
                {
                    txtROMaxOrderQtyBuy.Text = txtROTotalQtyBuy.Text;

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text) > ldFreezeQty)
                    {
                        txtROMaxOrderQtyBuy.Text = ldFreezeQty.ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTotalQtySell_Leave", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #region "Roll Over Details Events"

        #region "Target Price Diff Events"

        /// <summary>
        /// Changing the difference type clears both difference fields, so a value entered under the
        /// old type is not carried over to the new one.
        /// </summary>
        private void cboROTargetDiffType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtROTargetPriceDiff.Text = "";
                this.txtROMinTargetPriceDiff.Text = "";
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "cboROTargetDiffType_SelectedIndexChanged", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void txtROTargetPriceDiff_Enter(object sender, EventArgs e)
        {
            try
            {
                txtROTargetPriceDiff.SelectAll();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTargetPriceDiff_Enter", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// The required order between target and minimum target depends on RO_LongRoll. The handler
        /// only sets the error label and does not correct the value or keep focus in the box.
        /// </summary>
        private void txtROTargetPriceDiff_Leave(object sender, EventArgs e)
        {
            try
            {
                // For a long roll the target must not exceed the minimum target.
                if (RO_LongRoll == true)
                {
                    // For example, a minimum of 2.50 with a target of 3.00 is rejected, while a
                    // target of 2.00 is accepted.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text))
                    {
                        lblErrorMsg.Text = "Target Price Diff. cannot be greater than Min. Target Price Diff.";
                        return;
                    }
                    else
                        lblErrorMsg.Text = "";
                }
                else
                {
                    // Otherwise the target must be at least the minimum. For example, a minimum of
                    // 2.50 with a target of 2.00 is rejected.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text))
                    {
                        lblErrorMsg.Text = "Target Price Diff. cannot be less than Min. Target Price Diff.";
                        return;
                    }
                    else
                        lblErrorMsg.Text = "";
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTargetPriceDiff_Leave", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Keystroke filter for the target difference. It accepts a signed decimal with at most two
        /// decimal places, and beeps for every key it rejects.
        /// </summary>
        private void txtROTargetPriceDiff_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The ASCII codes allowed are 45 for minus, 48 to 57 for digits, 46 for the
                // decimal point and 8 for Backspace.
                if ((Strings.Asc(e.KeyChar) == 45) || Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57 || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
                {
                    // These checks look at the existing text, not the caret position, so once two
                    // decimals exist, digits are blocked anywhere in the box.
                    if (txtROTargetPriceDiff.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        // A third decimal digit is refused unless the whole text is selected,
                        // because then the keystroke replaces everything.
                        if (txtROTargetPriceDiff.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtROTargetPriceDiff.SelectionLength != txtROTargetPriceDiff.Text.Length)
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                        // Backspace is allowed again after the checks above, so a value that has
                        // reached its decimal limit can still be shortened.
                        if (e.KeyChar == 8)
                            e.Handled = false;
                    }
                    // Only one minus sign is allowed, but its position is not checked here.
                    if (txtROTargetPriceDiff.Text.Contains("-"))
                    {
                        if (e.KeyChar == '-')
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                    // Letters, spaces and any other characters are rejected.
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROTargetPriceDiff_KeyPress", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Checks the minimum against the target on each keystroke, using the same direction rule
        /// as the leave handlers. An empty minimum is skipped.
        /// </summary>
        private void txtROMinTargetPriceDiff_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.txtROMinTargetPriceDiff.Text != "")
                {
                    // For a long roll the minimum must be at least the target. For example, a
                    // target of 3.00 with a minimum of 2.50 shows the error.
                    if (RO_LongRoll == true)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text))
                        {
                            lblErrorMsg.Text = "Min. Target Price Diff. cannot be less than Target Price Diff.";
                            return;
                        }
                        else
                            lblErrorMsg.Text = "";
                    }
                    else
                    {
                        // Otherwise the minimum must not exceed the target. For example, a target
                        // of 2.00 with a minimum of 2.50 shows the error.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text))
                        {
                            lblErrorMsg.Text = "Min. Target Price Diff. cannot be greater than Target Price Diff.";
                            return;
                        }
                        else
                            lblErrorMsg.Text = "";
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROMinTargetPriceDiff_TextChanged", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void txtROMinTargetPriceDiff_Enter(object sender, EventArgs e)
        {
            try
            {
                this.txtROMinTargetPriceDiff.SelectAll();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROMinTargetPriceDiff_Enter", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Repeats the keystroke check when the box loses focus, which also catches an empty
        /// minimum. Like the target handler, it only sets the label.
        /// </summary>
        private void txtROMinTargetPriceDiff_Leave(object sender, EventArgs e)
        {
            try
            {
                // The long-roll rule is that the minimum must be greater than or equal to the
                // target.
                if (RO_LongRoll == true)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text))
                    {
                        lblErrorMsg.Text = "Min. Target Price Diff. cannot be less than Target Price Diff.";
                        return;
                    }
                    else
                        lblErrorMsg.Text = "";
                }
                else
                {
                    // The other direction is that the minimum must be less than or equal to the
                    // target. Equal values pass both rules and clear the label.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text))
                    {
                        lblErrorMsg.Text = "Min. Target Price Diff. cannot be more than Target Price Diff.";
                        return;
                    }
                    else
                        lblErrorMsg.Text = "";
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORERROR, "frmAlgoCashFutureArbitrage", "txtROMinTargetPriceDiff_Leave", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.FOREBLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #endregion
    }
}
