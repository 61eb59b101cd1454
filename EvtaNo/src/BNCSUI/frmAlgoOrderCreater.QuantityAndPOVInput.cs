/*
 * Keeps the algo-order form's quantity fields consistent as the user types or leaves a field. The
 * handlers switch on the create/modify caption of btnCreate, the form caption (TWAP, POV or
 * ICEBERG) and txtInst (EQUITY or not). Leaving txtTotalQty starts the main flow: it rounds the
 * total to a lot multiple, derives each max or disclosed quantity from a percentage or from
 * MaxDQQtyPer or MinDQQtyPer, caps it at freezeqty, then splits the total across NSE and BSE. The
 * TextChanged handlers for the interval fields all enforce one rule: the aggression monitoring
 * interval must be strictly below slice interval minus randomness. Problems are reported through
 * lblErrorMsg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.OleDb;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : System.Windows.Forms.Form
    {
        #region "GUI Event"
        private void txtTotalQty_TextChanged(object sender, System.EventArgs e)
        {
            // In create mode the total may not exceed OIRemainQty; in modify mode the already
            // placed ActualQty is added back to that limit. On overflow the last typed character
            // is dropped. Setting Text from inside TextChanged raises this handler again, so the
            // shortened value is checked once more.
            if (this.btnCreate.Text == "Cre&ate" && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) > this.OIRemainQty)
            {
                // Dropping only the last character assumes the overflow came from the keystroke
                // just typed. For example, with OIRemainQty 500, typing 5000 reverts to 500.
                this.txtTotalQty.Text = this.txtTotalQty.Text.Substring(0, this.txtTotalQty.Text.Length - 1);
                this.txtTotalQty.SelectAll();
                lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                return;
            }
            else if (this.btnCreate.Text == "&Modify" && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) > this.ActualQty + this.OIRemainQty)
            {
                // Same trim as create mode, but against ActualQty + OIRemainQty. For example, with
                // 200 placed and 300 remaining, up to 500 is accepted.
                this.txtTotalQty.Text = this.txtTotalQty.Text.Substring(0, this.txtTotalQty.Text.Length - 1);
                this.txtTotalQty.SelectAll();
                lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                return;
            }
        }

        /// <summary>
        /// Runs when focus leaves the total field. It repeats the limit check, then recomputes
        /// every quantity that depends on the total. Each later step reads txtTotalQty.Text again,
        /// so the trim and the lot rounding must come first.
        /// </summary>
        private void txtTotalQty_Leave(object sender, System.EventArgs e)
        {
            double dblQuantity;
            if (this.btnCreate.Text == "Cre&ate" && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) > this.OIRemainQty)
            {
                this.txtTotalQty.Text = this.txtTotalQty.Text.Substring(0, this.txtTotalQty.Text.Length - 1);
                this.txtTotalQty.SelectAll();
                // Unlike the TextChanged version, this message includes the limit, OIRemainQty,
                // concatenated directly after the text.
                lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty" + OIRemainQty.ToString();
            }
            else if (this.btnCreate.Text == "&Modify" && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) > this.ActualQty + this.OIRemainQty)
            {
                this.txtTotalQty.Text = this.txtTotalQty.Text.Substring(0, this.txtTotalQty.Text.Length - 1);
                this.txtTotalQty.SelectAll();
                dblQuantity = ActualQty + OIRemainQty;
                lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty" + dblQuantity.ToString();
            }
            // Non-equity totals are rounded up to a whole number of lots. For example, 130 with
            // MktLotSize 50 gives Ceiling(2.6) = 3, so 150. A zero total is left untouched.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) != 0 && this.txtInst.Text != "EQUITY")
            {

                dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) / MktLotSize) * MktLotSize;
                this.txtTotalQty.Text = dblQuantity.ToString();
            }
            // The form caption picks which algo's fields are filled. Each branch derives its max
            // order quantity the same way, then applies lot rounding and the freezeqty cap.
            if (this.Text == "TWAP")
            {
                if (txtTWAPMaxOrderQtyPer.Text != string.Empty)
                {
                    // A percentage entered by the user wins. For example, total 1000 at 15% gives
                    // Ceiling(150) = 150. The result is written only while the max quantity box is
                    // enabled.
                    dblQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQtyPer.Text) / 100;
                    dblQuantity = Math.Ceiling(dblQuantity);
                    if (txtTWAPMaxOrderQty.Enabled)
                    {
                        this.txtTWAPMaxOrderQty.Text = dblQuantity.ToString();
                    }

                }
                else
                {
                    // With no percentage, MaxDQQtyPer is multiplied in directly, so it holds a
                    // fraction: 1000 × 0.25 gives 250. Unlike POV and ICEBERG, TWAP has no
                    // MaxDQQtyFlag branch here.
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * (MaxDQQtyPer));
                    this.txtTWAPMaxOrderQty.Text = dblQuantity.ToString();
                }
                if (this.txtInst.Text != "EQUITY")
                {
                    // The max order quantity is rounded up to a lot multiple before capping. The
                    // cap can therefore leave a value equal to freezeqty even when that is not a
                    // lot multiple.
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) / MktLotSize) * MktLotSize;
                    this.txtTWAPMaxOrderQty.Text = dblQuantity.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) > freezeqty)
                    {
                        this.txtTWAPMaxOrderQty.Text = freezeqty.ToString();
                    }

                }
            }
            else if (this.Text == "POV")
            {
                if (this.txtPOVMaxOrderQtyPer.Text != string.Empty)
                {
                    dblQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQtyPer.Text) / 100;
                    dblQuantity = Math.Ceiling(dblQuantity);
                    if (txtPOVMaxOrderQty.Enabled)
                    {
                        this.txtPOVMaxOrderQty.Text = dblQuantity.ToString();
                    }

                }
                else if (this.MaxDQQtyFlag)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text))
                    {
                        this.txtPOVMaxOrderQty.Text = this.txtTotalQty.Text;
                    }
                }
                else
                {
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * (MaxDQQtyPer));
                    this.txtPOVMaxOrderQty.Text = dblQuantity.ToString();
                }
                if (this.txtInst.Text != "EQUITY")
                {
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) / MktLotSize) * MktLotSize;
                    this.txtPOVMaxOrderQty.Text = dblQuantity.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) > freezeqty)
                    {
                        this.txtPOVMaxOrderQty.Text = freezeqty.ToString();
                    }

                }
            }
            else if (this.Text == "ICEBERG")
            {
                if (this.txtIcebergMaxOrderQtyPer.Text != string.Empty)
                {
                    dblQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQtyPer.Text) / 100;
                    dblQuantity = Math.Ceiling(dblQuantity);
                    if (txtIcebergMaxOrderQty.Enabled)
                    {
                        this.txtIcebergMaxOrderQty.Text = dblQuantity.ToString();
                    }

                }
                else if (this.MaxDQQtyFlag)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text))
                    {
                        this.txtIcebergMaxOrderQty.Text = this.txtTotalQty.Text;
                    }
                }
                else
                {
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * (MaxDQQtyPer));
                    this.txtIcebergMaxOrderQty.Text = dblQuantity.ToString();
                }
                if (this.txtInst.Text != "EQUITY")
                {
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text) / MktLotSize) * MktLotSize;
                    this.txtIcebergMaxOrderQty.Text = dblQuantity.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text) > freezeqty)
                    {
                        this.txtIcebergMaxOrderQty.Text = freezeqty.ToString();
                    }

                }
                // Percentage case for the minimum disclosed quantity. For example, total 1000 at
                // 5% gives 50.
                if (this.txtIcebergMinDisclosedQtyPer.Text != string.Empty)
                {
                    dblQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQtyPer.Text) / 100;
                    dblQuantity = Math.Ceiling(dblQuantity);
                    this.txtIcebergMinDisclosedQty.Text = dblQuantity.ToString();
                }
                else if (this.MinDQQtyFlag)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text))
                    {
                        this.txtIcebergMinDisclosedQty.Text = "0";
                    }
                }
                else
                {
                    // MinDQQtyPer, like MaxDQQtyPer, is used as a multiplier on the total, not
                    // divided by 100.
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) * (MinDQQtyPer));
                    this.txtIcebergMinDisclosedQty.Text = dblQuantity.ToString();
                }
                if (this.txtInst.Text != "EQUITY")
                {
                    dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text) / MktLotSize) * MktLotSize;
                    this.txtIcebergMinDisclosedQty.Text = dblQuantity.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text) > freezeqty)
                    {
                        this.txtIcebergMinDisclosedQty.Text = freezeqty.ToString();
                    }

                }
            }
            // Splitting across exchanges applies only when ALL is chosen and the split group box
            // is shown. Every path that fills both boxes makes NSE + BSE equal the total.
            if (this.cboExchange.Text == "ALL" && gbExchangeAll.Visible == true)
            {
                // With both percentages present, NSE is rounded up and BSE takes the remainder.
                // For example, total 1000 at NSE 33.3% gives Ceiling(333) = 333 for NSE and 667
                // for BSE.
                if (this.txtNSEQtyPer.Text.Trim() != "" & this.txtBSEQtyPer.Text.Trim() != "")
                {
                    this.txtNSEQty.Text = Convert.ToString(Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) / 100));
                    this.txtBSEQty.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQty.Text));
                    return;
                }
                else if (this.txtNSEQtyPer.Text.Trim() != "" | this.txtBSEQtyPer.Text.Trim() != "")
                {
                    if (this.txtNSEQtyPer.Text.Trim() != "")
                    {
                        this.txtNSEQty.Text = Convert.ToString(Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) / 100));
                        this.txtBSEQty.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQty.Text));
                    }
                    if (this.txtBSEQtyPer.Text.Trim() != "")
                    {
                        this.txtBSEQty.Text = Convert.ToString(Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSEQtyPer.Text) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) / 100));
                        this.txtNSEQty.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSEQty.Text));
                        return;
                    }
                }
                else if (this.btnCreate.Text == "&Modify")
                {
                    double dblTotalqty = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text);
                    double dblNSEqty = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtNSEQty.Text);
                    double dblBSEqty = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtBSEQty.Text);
                    if (dblNSEqty + dblBSEqty != dblTotalqty)
                    {
                        // Truncating NSE and giving BSE the difference keeps the sum exact. If
                        // both old quantities are zero, the ratio is 0/0, which is NaN in double
                        // arithmetic.
                        this.txtNSEQty.Text = Convert.ToString(Math.Truncate(dblNSEqty / (dblNSEqty + dblBSEqty) * dblTotalqty));
                        this.txtBSEQty.Text = Convert.ToString(dblTotalqty - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtNSEQty.Text));
                        return;
                    }
                }
                else
                {
                    // In create mode with no percentages there is nothing to split by, so both
                    // exchange quantities are cleared.
                    this.txtNSEQty.Text = "";
                    this.txtBSEQty.Text = "";
                }
            }

        }

        /// <summary>
        /// The form background signals the order side. Any other side text leaves the current
        /// colour unchanged.
        /// </summary>
        private void txtSide_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txtSide.Text == "BUY")
            {
                this.BackColor = Color.DeepSkyBlue;
            }
            else if (this.txtSide.Text == "SELL")
            {
                this.BackColor = Color.PeachPuff;
            }

        }

        /// <summary>
        /// Any key press on the form clears the current error message.
        /// </summary>
        private void frmAlgoOrderCreater_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        /// <summary>
        /// When randomness is ticked, a new slice interval sets the randomness to 20% of the slice,
        /// rounded up. For example, a slice of 12 gives Ceiling(2.4) = 3. Slices of 2 or less give
        /// "0".
        /// </summary>
        private void txtTWAPSliceInterval_TextChanged(object sender, System.EventArgs e)
        {
            int iSliceInterval;
            int iRandomPart;
            string strAggIntr;
            double SliceInterval;
            SliceInterval = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) * 0.2);
            // iRandomPart is read before the randomness box is rewritten below. The check here
            // therefore uses the old randomness. Writing txtTWAPRandomness.Text raises its own
            // TextChanged, which re-checks with the new value.
            iRandomPart = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            strAggIntr = this.txtTWAPAggressionMonitoringInterval.Text;
            iSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text);
            if (chkTWAPRandomness.Checked == true)
            {
                this.txtTWAPRandomness.Text = ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) - 2) > 0 ? SliceInterval.ToString() : "0");
            }
            // The rule is that the aggression interval must be strictly less than slice minus
            // randomness. For example, slice 10, randomness 2 and aggression 8 is equal, so it is
            // rejected. Aggression 7 clears the message.
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) < (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "";
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) == (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Slice Interval can not be equal to sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                // Focus goes back to the field just edited so the user can correct it. The value
                // itself is kept.
                txtTWAPSliceInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) > (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Slice Interval can not be less than sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPSliceInterval.Focus();
            }
        }

        /// <summary>
        /// Same slice/randomness/aggression check, triggered from the aggression field. The error
        /// message names that field.
        /// </summary>
        private void txtTWAPAggressionMonitoringInterval_TextChanged(object sender, System.EventArgs e)
        {
            int iSliceInterval;
            int iRandomPart;
            string strAggIntr;
            iSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text);
            iRandomPart = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            strAggIntr = this.txtTWAPAggressionMonitoringInterval.Text;
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) < (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "";
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) == (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPAggressionMonitoringInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) > (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater than diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtTWAPAggressionMonitoringInterval.Focus();
            }
        }

        /// <summary>
        /// Same check, triggered from the randomness field. It also runs when
        /// txtTWAPSliceInterval_TextChanged writes the auto randomness.
        /// </summary>
        private void txtTWAPRandomness_TextChanged(object sender, System.EventArgs e)
        {
            int iSliceInterval;
            int iRandomPart;
            string strAggIntr;
            iSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text);
            strAggIntr = this.txtTWAPAggressionMonitoringInterval.Text;
            iRandomPart = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) < (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "";
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) == (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Time Randomness can not be equal to diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtTWAPRandomness.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) > (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Time Randomness can not be greater than diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtTWAPRandomness.Focus();
            }
        }

        /// <summary>
        /// A manually entered max quantity is rounded up to a lot for non-equity instruments and
        /// capped at freezeqty. Empty and "0" are left alone.
        /// </summary>
        private void txtTWAPMaxOrderQty_Leave(object sender, System.EventArgs e)
        {
            if ((this.txtTWAPMaxOrderQty.Text != string.Empty) && (this.txtTWAPMaxOrderQty.Text != "0"))
            {
                if (this.txtInst.Text != "EQUITY")
                {
                    double dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) / MktLotSize) * MktLotSize;
                    this.txtTWAPMaxOrderQty.Text = dblQuantity.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) > freezeqty)
                    {
                        this.txtTWAPMaxOrderQty.Text = freezeqty.ToString();
                    }

                }
                // Clearing the percentage makes the manual quantity authoritative. A later
                // txtTotalQty_Leave then takes the non-percentage branch instead of recomputing
                // from the percentage.
                this.txtTWAPMaxOrderQtyPer.Text = "";
            }
        }

        /// <summary>
        /// A max quantity above the total is cleared and the percentage is set to 100. For example,
        /// total 500 with max 600 becomes an empty max and 100%.
        /// </summary>
        private void txtTWAPMaxOrderQty_TextChanged(object sender, System.EventArgs e)
        {
            int iTotalQty = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text);
            string strMaxOrderQty = this.txtTWAPMaxOrderQty.Text;


            if (clsBALCommon.gobjclsFunction.ConvertToInt(strMaxOrderQty) > iTotalQty)
            {
                this.txtTWAPMaxOrderQty.Text = "";
                this.txtTWAPMaxOrderQtyPer.Text = "100";
                lblErrorMsg.Text = "Max Order Qty can not be" + Environment.NewLine + " greater than Total Qty";
                Interaction.Beep();

            }
        }
        //POV Algo
        private void txtPOVMaxOrderQty_TextChanged(object sender, System.EventArgs e)
        {
            // POV counterpart of the TWAP check. Clearing the text raises this handler again, and
            // that pass compares the emptied value against the total.
            int iTotalQty = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text);
            string strMaxOrderQty = this.txtPOVMaxOrderQty.Text;


            if (clsBALCommon.gobjclsFunction.ConvertToInt(strMaxOrderQty) > iTotalQty)
            {
                this.txtPOVMaxOrderQty.Text = "";
                this.txtPOVMaxOrderQtyPer.Text = "100";
                lblErrorMsg.Text = "Max Order Qty can not be " + Environment.NewLine + "greater than Total Qty";
                Interaction.Beep();

            }
        }

        /// <summary>
        /// POV counterpart of txtTWAPMaxOrderQty_Leave: lot rounding and freezeqty cap for
        /// non-equity instruments, then the percentage is cleared.
        /// </summary>
        private void txtPOVMaxOrderQty_Leave(object sender, System.EventArgs e)
        {
            if ((this.txtPOVMaxOrderQty.Text != string.Empty) && (this.txtPOVMaxOrderQty.Text != "0"))
            {
                if (this.txtInst.Text != "EQUITY")
                {
                    double dblQuantity = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) / MktLotSize) * MktLotSize;
                    this.txtPOVMaxOrderQty.Text = dblQuantity.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) > freezeqty)
                    {
                        this.txtPOVMaxOrderQty.Text = freezeqty.ToString();
                    }

                }
                this.txtPOVMaxOrderQtyPer.Text = "";
            }
        }

        /// <summary>
        /// POV copy of the TWAP aggression check. It compares the aggression interval against
        /// txtPOVSliceInterval minus txtPOVRandomness.
        /// </summary>
        private void txtPOVAggressionMonitoringInterval_TextChanged(object sender, System.EventArgs e)
        {
            int iSliceInterval;
            int iRandomPart;
            string strAggIntr;
            iSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text);
            iRandomPart = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            strAggIntr = this.txtPOVAggressionMonitoringInterval.Text;
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) < (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "";
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) == (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtPOVAggressionMonitoringInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) > (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater than diff. of Slice Interval && Time Randomness";
                Interaction.Beep();
                txtPOVAggressionMonitoringInterval.Focus();
            }
        }

        /// <summary>
        /// POV copy of the randomness check. It is re-raised when txtPOVSliceInterval_TextChanged
        /// writes the auto randomness.
        /// </summary>
        private void txtPOVRandomness_TextChanged(object sender, System.EventArgs e)
        {
            int iSliceInterval;
            int iRandomPart;
            string strAggIntr;
            iSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text);
            strAggIntr = this.txtPOVAggressionMonitoringInterval.Text;
            iRandomPart = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) < (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "";
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) == (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Time Randomness can not be equal to diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtPOVRandomness.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) > (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Time Randomness can not be greater than diff. of Slice Interval && Auto Aggression Monitoring Interval";
                Interaction.Beep();
                txtPOVRandomness.Focus();
            }
        }

        /// <summary>
        /// POV copy of the slice handler. It auto-fills randomness as Ceiling(slice × 0.2) when
        /// chkPOVRandomness is ticked, using the randomness read before that write.
        /// </summary>
        private void txtPOVSliceInterval_TextChanged(object sender, System.EventArgs e)
        {
            int iSliceInterval;
            int iRandomPart;
            string strAggIntr;
            double SliceInterval;
            SliceInterval = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text) * 0.2);
            iRandomPart = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
            strAggIntr = this.txtPOVAggressionMonitoringInterval.Text;
            iSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text);
            if (chkPOVRandomness.Checked == true)
            {
                txtPOVRandomness.Text = ((clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text) - 2) > 0 ? SliceInterval.ToString() : "0");
            }
            if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) < (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "";
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) == (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Slice Interval can not be equal to sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtPOVSliceInterval.Focus();
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToInt(strAggIntr) > (iSliceInterval - iRandomPart))
            {
                lblErrorMsg.Text = "Slice Interval can not be less than sum of Auto Aggression Monitoring Interval && Time Randomness";
                Interaction.Beep();
                txtPOVSliceInterval.Focus();
            }
        }

        /// <summary>
        /// Only the randomness box's visibility follows the checkbox. Its value stays and still
        /// takes part in the interval checks.
        /// </summary>
        private void chkPOVRandomness_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkPOVRandomness.Checked == true)
            {
                txtPOVRandomness.Visible = true;
            }
            else
            {
                txtPOVRandomness.Visible = false;
            }
        }

        /// <summary>
        /// Leaving the NSE percentage sets the BSE percentage to the complement, so 30 gives 70.
        /// The complement is written before the 0% and 100% checks, so it is set even when the
        /// entry is rejected.
        /// </summary>
        private void txtNSEQtyPer_Leave(object sender, System.EventArgs e)
        {
            if (this.txtNSEQtyPer.Text.Trim() != "")
            {
                double NSEQtyper = 100 - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQtyPer.Text);
                this.txtBSEQtyPer.Text = NSEQtyper.ToString();
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQtyPer.Text) == 0)
                {
                    lblErrorMsg.Text = "NSE Percentage cannot be 0 %";
                    txtNSEQtyPer.SelectAll();
                    return;
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQtyPer.Text) == 100)
                {
                    lblErrorMsg.Text = "NSE Percentage cannot be 100 %";
                    txtNSEQtyPer.SelectAll();
                    return;
                }

                // BSE quantity becomes the total minus the NSE quantity currently shown. The NSE
                // quantity is not recomputed from the new percentage here. For example, total 1000
                // with NSE 400 gives BSE 600.
                NSEQtyper = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtNSEQty.Text);
                this.txtBSEQty.Text = NSEQtyper.ToString();
            }
        }

        /// <summary>
        /// Mirror of txtNSEQtyPer_Leave: writes the NSE percentage as the complement, then rejects
        /// 0% and 100%.
        /// </summary>
        private void txtBSEQtyPer_Leave(object sender, System.EventArgs e)
        {
            if (this.txtBSEQtyPer.Text.Trim() != "")
            {
                double BSEQtyer = 100 - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSEQtyPer.Text);
                this.txtNSEQtyPer.Text = BSEQtyer.ToString();
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSEQtyPer.Text) == 0)
                {
                    lblErrorMsg.Text = "BSE Percentage cannot be 0 %";
                    txtBSEQtyPer.SelectAll();
                    return;
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSEQtyPer.Text) == 100)
                {
                    lblErrorMsg.Text = "BSE Percentage cannot be 100 %";
                    txtBSEQtyPer.SelectAll();
                    return;
                }

                // NSE quantity becomes the total minus the BSE quantity currently shown. Both
                // values are read as integers here.
                BSEQtyer = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtBSEQty.Text);
                this.txtNSEQty.Text = BSEQtyer.ToString();
            }
        }
        #endregion "GUIEvent"
    }
}
