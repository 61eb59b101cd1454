/*
 * Handles the price-time slicing inputs of a bulk order form. Radio handlers choose how an order
 * is sliced: by order size, by percentage or by number of orders. Each enables the matching NSE
 * and BSE boxes for the exchange in cboExchange, then calls ClearRows. When focus leaves the split
 * boxes, they keep the NSE and BSE quantity and percentage pairs in step with the outstanding
 * quantity, rounding through GetQuantityLot. The order-size boxes derive a per-order percentage
 * and an order count from the exchange's total. TextChanged handlers call EraseOrderDetails so
 * that details built from old inputs are dropped, and the Leave handlers re-post themselves to the
 * UI thread through Invoke when needed.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {
        /// <summary>
        /// Order-size condition chosen: the percentage and number-of-orders boxes for both
        /// exchanges are emptied and disabled first, so only one kind of slicing input can hold a
        /// value at a time.
        /// </summary>
        private void rdbPTQtyCond_CheckedChanged_1(object sender, EventArgs e)
        {
            this.txtPTNoOrdNSE.Text = "";
            this.txtPTNoOrdNSE.Enabled = false;
            this.txtPTNoOrdBSE.Text = "";
            this.txtPTNoOrdBSE.Enabled = false;
            this.txtPTPerBSE.Enabled = false;
            this.txtPTPerBSE.Text = "";
            this.txtPTPerNSE.Enabled = false;
            this.txtPTPerNSE.Text = "";
            // "ALL" enables both exchanges' boxes and a single exchange enables only its own, yet
            // every branch empties both. If the exchange text matches none of the three, the
            // order-size boxes keep their previous enabled state and text.
            if (this.cboExchange.Text == "ALL")
            {
                this.txtPTOrdNSE.Enabled = true;
                this.txtPTOrdBSE.Enabled = true;
                this.txtPTOrdNSE.Text = "";
                this.txtPTOrdBSE.Text = "";
            }
            else if (this.cboExchange.Text == "NSE")
            {
                this.txtPTOrdNSE.Enabled = true;
                this.txtPTOrdBSE.Enabled = false;
                this.txtPTOrdNSE.Text = "";
                this.txtPTOrdBSE.Text = "";
            }
            else if (this.cboExchange.Text == "BSE")
            {
                this.txtPTOrdNSE.Enabled = false;
                this.txtPTOrdBSE.Enabled = true;
                this.txtPTOrdNSE.Text = "";
                this.txtPTOrdBSE.Text = "";
            }
            // Rows already in the grid were built under the previous condition, so they are
            // cleared after every switch.
            this.ClearRows();
        }

        /// <summary>
        /// Percentage condition chosen: same pattern as the order-size handler, with the order-size
        /// and number-of-orders boxes emptied and disabled before the per-exchange percentage boxes
        /// are enabled.
        /// </summary>
        private void rdbPTPerQtyCond_CheckedChanged_1(object sender, EventArgs e)
        {
            this.txtPTNoOrdNSE.Text = "";
            this.txtPTNoOrdNSE.Enabled = false;
            this.txtPTNoOrdBSE.Text = "";
            this.txtPTNoOrdBSE.Enabled = false;
            this.txtPTOrdNSE.Enabled = false;
            this.txtPTOrdNSE.Text = "";
            this.txtPTOrdBSE.Enabled = false;
            this.txtPTOrdBSE.Text = "";
            if (this.cboExchange.Text== "ALL")
            {
                this.txtPTPerNSE.Enabled = true;
                this.txtPTPerBSE.Enabled = true;
                this.txtPTPerNSE.Text = "";
                this.txtPTPerBSE.Text = "";
            }
            else if (this.cboExchange.Text == "NSE")
            {
                this.txtPTPerNSE.Enabled = true;
                this.txtPTPerBSE.Enabled = false;
                this.txtPTPerNSE.Text = "";
                this.txtPTPerBSE.Text = "";
            }
            else if (this.cboExchange.Text == "BSE")
            {
                this.txtPTPerNSE.Enabled = false;
                this.txtPTPerBSE.Enabled = true;
                this.txtPTPerNSE.Text = "";
                this.txtPTPerBSE.Text = "";
            }
            this.ClearRows();
        }

        /// <summary>
        /// Number-of-orders condition chosen: the percentage and order-size boxes are emptied and
        /// disabled, then only the number-of-orders boxes for the exchanges in play are enabled,
        /// and the grid is cleared.
        /// </summary>
        private void rdbPTNoOrdCond_CheckedChanged_1(object sender, EventArgs e)
        {
            this.txtPTPerNSE.Text = "";
            this.txtPTPerNSE.Enabled = false;
            this.txtPTPerBSE.Text = "";
            this.txtPTPerBSE.Enabled = false;
            this.txtPTOrdNSE.Enabled = false;
            this.txtPTOrdNSE.Text = "";
            this.txtPTOrdBSE.Enabled = false;
            this.txtPTOrdBSE.Text = "";
            if (this.cboExchange.Text == "ALL")
            {
                this.txtPTNoOrdBSE.Enabled = true;
                this.txtPTNoOrdNSE.Enabled = true;
                this.txtPTNoOrdBSE.Text = "";
                this.txtPTNoOrdNSE.Text = "";
            }
            else if (this.cboExchange.Text == "NSE")
            {
                this.txtPTNoOrdNSE.Enabled = true;
                this.txtPTNoOrdBSE.Enabled = false;
                this.txtPTNoOrdNSE.Text = "";
                this.txtPTNoOrdBSE.Text = "";
            }
            else if (this.cboExchange.Text == "BSE")
            {
                this.txtPTNoOrdNSE.Enabled = false;
                this.txtPTNoOrdBSE.Enabled = true;
                this.txtPTNoOrdNSE.Text = "";
                this.txtPTNoOrdBSE.Text = "";
            }
            this.ClearRows();
        }

        /// <summary>
        /// The quantity group and the percentage group are enabled as opposites. The handler does
        /// not test whether its radio button is now checked, so it runs on both check and uncheck.
        /// </summary>
        private void rdbPTQty_CheckedChanged(object sender, EventArgs e)
        {
            this.gbPTQuantity.Enabled = true;
            this.gbPTPercentage.Enabled = false;
        }

        /// <summary>
        /// Mirror of the quantity handler: enables the percentage group and disables the quantity
        /// group, again without testing the checked state.
        /// </summary>
        private void rdbPTPercentage_CheckedChanged(object sender, EventArgs e)
        {
            this.gbPTQuantity.Enabled = false;
            this.gbPTPercentage.Enabled = true;
        }

        /// <summary>
        /// When the to-time picker loses focus, a fallback slice time is taken from the user's
        /// settings, chosen by exchange and by whether the instrument is "EQUITY". CheckToTime runs
        /// once for each exchange involved. Any exception, such as a fallback string
        /// Convert.ToDateTime cannot parse, is logged and swallowed, leaving the picker unchanged.
        /// </summary>
        private void dtpPTToTime_Leave(object sender, EventArgs e)
        {
            try
            {
                string exchnageCode;
                string exchnageCode2;
                // With "ALL", the NSE settings supply the fallback time.
                if (this.cboExchange.Text == "ALL")
                {
                    exchnageCode2 = "NSE";
                }
                else
                {
                    exchnageCode2 = this.cboExchange.Text;
                }
                // Any exchange value other than "NSE" falls through to the BSE settings.
                if (exchnageCode2 == "NSE")
                {
                    if (this.txtInstrument.Text == "EQUITY")
                    {
                        exchnageCode = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }
                    else
                    {
                        exchnageCode = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                    }
                }
                else if (this.txtInstrument.Text == "EQUITY")
                {
                    exchnageCode = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                }
                else
                {
                    exchnageCode = clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
                }
                // "ALL" checks the to-time against both exchanges, NSE first; otherwise only the
                // selected exchange is checked.
                if (this.cboExchange.Text == "ALL")
                {
                    this.CheckToTime("NSE");
                    this.CheckToTime("BSE");
                }
                else
                {
                    this.CheckToTime(this.cboExchange.Text);
                }
                // The picker is overwritten only when its formatted value equals _defaultTime, so
                // a time the user picked survives. The reset happens after CheckToTime has already
                // seen the old value.
                if (this.dtpPTToTime.Value.ToString(_timeStringFormat) == "" || this.dtpPTToTime.Value.ToString(_timeStringFormat) == _defaultTime)
                {
                    this.dtpPTToTime.Value = Convert.ToDateTime(exchnageCode);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Component, string.Empty, " frmMultiOrdcreate : dtpfpsPTToTime_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Home selects the first row and scrolls to the top-left cell; End makes the last
        /// non-empty row active and scrolls it to the top of the viewport. Both do nothing when the
        /// sheet has no non-empty rows.
        /// </summary>
        private void fpsMainSpread_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Home)
            {
                if (this.fpsMainSheet.NonEmptyRowCount > 0)
                {
                    this.fpsMainSheet.ActiveRowIndex = 0;
                    // The selection starts at the active row, which was just set to 0, and column
                    // 0.
                    this.fpsMainSheet.Models.Selection.SetSelection(this.fpsMainSheet.ActiveRowIndex, 0, 1, this.fpsMainSheet.Columns.Count - 1);
                    this.fpsMainSpread.ShowCell(0, 0, 0, 0, VerticalPosition.Top, HorizontalPosition.Left);
                    this.fpsMainSpread.SetViewportTopRow(0, this.fpsMainSheet.ActiveRowIndex);
                    return;
                }
            }
            else if (e.KeyCode == Keys.End && this.fpsMainSheet.NonEmptyRowCount > 0)
            {
                // End moves only the active row and the viewport; unlike Home, it leaves the
                // selection as it was.
                this.fpsMainSheet.ActiveRowIndex = this.fpsMainSheet.NonEmptyRowCount - 1;
                this.fpsMainSpread.SetViewportTopRow(0, this.fpsMainSheet.ActiveRowIndex);
            }
        }

        private void fpsPTToTime_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any change to a split value makes previously built order details stale, so they are
        /// erased.
        /// </summary>
        private void txtPTNseQty_TextChanged(object sender, EventArgs e)
        {
            this.EraseOrderDetails();
        }

        /// <summary>
        /// Typing an NSE percentage derives both quantities and the BSE percentage. An empty box
        /// empties the other three split boxes, and a value above 100 is rejected with focus sent
        /// back.
        /// </summary>
        private void txtPTNsePer_Leave(object sender, EventArgs e)
        {
            // A Leave raised off the UI thread is re-posted with the same sender and arguments,
            // and this call returns without touching controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new SwitchToUIThread(this.txtPTNsePer_Leave), new object[]
                {
                    sender,
                    e
                });
                return;
            }
            if (this.txtPTNsePer.Text == "")
            {
                this.txtPTNseQty.Text = "";
                this.txtPTBseQty.Text = "";
                this.txtPTBsePer.Text = "";
                return;
            }
            if (clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNsePer.Text) > 100L)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be greater than 100", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPTNsePer.Text = "";
                this.txtPTNsePer.Focus();
                return;
            }
            // Example: outstanding 1,000 at 30% gives nseQty 300, and the BSE quantity comes from
            // the remaining 700. Both values pass through GetQuantityLot before they are shown.
            double outstandingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text);
            double nsePercent = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTNsePer.Text);
            // The cast truncates, so 1,005 at 33% (331.65) becomes 331. The BSE remainder is taken
            // from this value before lot rounding.
            long nseQty = (long)(outstandingQty * nsePercent / 100.0);
            this.txtPTNseQty.Text = Convert.ToString(this.GetQuantityLot(nseQty));
            this.txtPTBseQty.Text = Convert.ToString(this.GetQuantityLot((long)(outstandingQty - nseQty)));
            double bsePercent = nseQty / outstandingQty * 100.0;
            // The BSE percentage is the complement of the typed NSE percentage, not a value
            // recomputed from the lot-rounded quantities. For 30, it shows 70.00.
            bsePercent = 100.0 - nsePercent;
            this.txtPTBsePer.Text = bsePercent.ToString("0.00");
        }

        /// <summary>
        /// Mirror of the NSE percentage handler: a typed BSE percentage yields the BSE quantity,
        /// the NSE remainder and the NSE percentage as 100 minus the BSE value.
        /// </summary>
        private void txtPTBsePer_Leave(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SwitchToUIThread(this.txtPTBsePer_Leave), new object[]
                {
                    sender,
                    e
                });
                return;
            }
            if (this.txtPTBsePer.Text == "")
            {
                this.txtPTNseQty.Text = "";
                this.txtPTBseQty.Text = "";
                this.txtPTNsePer.Text = "";
                return;
            }
            if (clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBsePer.Text) > 100L)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be greater than 100", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPTBsePer.Text = "";
                this.txtPTBsePer.Focus();
                return;
            }
            double outstandingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text);
            double bsePercent = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTBsePer.Text);
            // Truncated before lot rounding. The NSE quantity is the outstanding quantity minus
            // this unrounded figure, then rounded through GetQuantityLot.
            long bseQty = (long)(outstandingQty * bsePercent / 100.0);
            this.txtPTBseQty.Text = Convert.ToString(this.GetQuantityLot(bseQty));
            this.txtPTNseQty.Text = Convert.ToString(this.GetQuantityLot((long)(outstandingQty - bseQty)));
            double nsePercent = bseQty / outstandingQty * 100.0;
            nsePercent = 100.0 - bsePercent;
            this.txtPTNsePer.Text = nsePercent.ToString("0.00");
        }

        /// <summary>
        /// Typing an NSE quantity derives the BSE quantity and both percentages. An empty box
        /// empties the others, and a quantity above the outstanding quantity is rejected with focus
        /// sent back.
        /// </summary>
        private void txtPTNseQty_Leave(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SwitchToUIThread(this.txtPTNseQty_Leave), new object[]
                {
                    sender,
                    e
                });
                return;
            }
            if (this.txtPTNseQty.Text == "")
            {
                this.txtPTBseQty.Text = "";
                this.txtPTNsePer.Text = "";
                this.txtPTBsePer.Text = "";
                return;
            }
            if (clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNseQty.Text) > clsBALCommon.gobjclsFunction.ConvertToLong(this.txtOutQuantity.Text))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPTNseQty.Text = "";
                this.txtPTNseQty.Focus();
                return;
            }
            // The NSE box is rewritten with its lot-rounded value before the next line reads it
            // back. The BSE remainder and the percentages therefore use the rounded quantity, and
            // this order of steps matters.
            this.txtPTNseQty.Text = Convert.ToString(this.GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNseQty.Text)));
            this.txtPTBseQty.Text = Convert.ToString(this.GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(this.txtOutQuantity.Text) - clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNseQty.Text)));
            double nseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTNseQty.Text);
            // Example: outstanding 1,000 with NSE 250 (if lot rounding leaves it as 250) shows BSE
            // 750, NSE 25.00 and BSE 75.00.
            double percent = nseQty / clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text) * 100.0;
            this.txtPTNsePer.Text = percent.ToString("0.00");
            percent = 100.0 - percent;
            this.txtPTBsePer.Text = percent.ToString("0.00");
        }

        /// <summary>
        /// Mirror of the NSE quantity handler, with BSE as the typed side and NSE as the derived
        /// remainder.
        /// </summary>
        private void txtPTBseQty_Leave(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SwitchToUIThread(this.txtPTBseQty_Leave), new object[]
                {
                    sender,
                    e
                });
                return;
            }
            // Unlike the NSE quantity handler, there is no empty check here. An empty box
            // converts through ConvertToLong before rounding.
            if (clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBseQty.Text) > clsBALCommon.gobjclsFunction.ConvertToLong(this.txtOutQuantity.Text))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPTBseQty.Text = "";
                this.txtPTBseQty.Focus();
                return;
            }
            // The lot-rounded BSE quantity is written first, so the NSE remainder and both
            // percentages are computed from the rounded figure.
            this.txtPTBseQty.Text = Convert.ToString(this.GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBseQty.Text)));
            this.txtPTNseQty.Text = Convert.ToString(this.GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(this.txtOutQuantity.Text) - clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBseQty.Text)));
            double bseQty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTBseQty.Text);
            double percent = bseQty / clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text) * 100.0;
            this.txtPTBsePer.Text = percent.ToString("0.00");
            percent = 100.0 - percent;
            this.txtPTNsePer.Text = percent.ToString("0.00");
        }

        /// <summary>
        /// A new outstanding quantity erases order details. On the first tab only, the split is
        /// reset: a single exchange receives the whole quantity, and any other exchange value, such
        /// as "ALL", empties all four split boxes for a fresh split.
        /// </summary>
        private void txtOutQuantity_TextChanged(object sender, EventArgs e)
        {
            this.EraseOrderDetails();
            if (this.tbBulkOrder.SelectedIndex == 0)
            {
                if (this.cboExchange.Text == "NSE")
                {
                    // Only the quantity boxes change in the single-exchange branches; the
                    // percentage boxes keep their text. Assigning Text here raises those boxes'
                    // own TextChanged handlers when the text differs.
                    this.txtPTNseQty.Text = this.txtOutQuantity.Text;
                    this.txtPTBseQty.Text = "";
                    return;
                }
                if (this.cboExchange.Text == "BSE")
                {
                    this.txtPTBseQty.Text = this.txtOutQuantity.Text;
                    this.txtPTNseQty.Text = "";
                    return;
                }
                this.txtPTNseQty.Text = "";
                this.txtPTBseQty.Text = "";
                this.txtPTNsePer.Text = "";
                this.txtPTBsePer.Text = "";
            }
        }

        private void txtPTBseQty_TextChanged(object sender, EventArgs e)
        {
            this.EraseOrderDetails();
        }

        private void txtPTNsePer_TextChanged(object sender, EventArgs e)
        {
            this.EraseOrderDetails();
        }

        private void txtPTBsePer_TextChanged(object sender, EventArgs e)
        {
            this.EraseOrderDetails();
        }

        /// <summary>
        /// Selecting all text on entry lets a typed value replace the old one instead of being
        /// inserted into it.
        /// </summary>
        private void txtPTNseQty_Enter(object sender, EventArgs e)
        {
            this.txtPTNseQty.SelectAll();
        }

        private void txtPTBseQty_Enter(object sender, EventArgs e)
        {
            this.txtPTBseQty.SelectAll();
        }

        private void txtPTNsePer_Enter(object sender, EventArgs e)
        {
            this.txtPTNsePer.SelectAll();
        }

        private void txtPTBsePer_Enter(object sender, EventArgs e)
        {
            this.txtPTBsePer.SelectAll();
        }

        private void txtPTMProt_Enter(object sender, EventArgs e)
        {
            this.txtPTMProt.SelectAll();
        }

        /// <summary>
        /// The time-interval box is checked as whole units plus seconds after a decimal position,
        /// and the seconds must be a multiple of 15. Empty text, or text for which Search_Decimal
        /// returns -1, is not checked at all.
        /// </summary>
        private void txtPTTimeInt_Leave_1(object sender, EventArgs e)
        {
            try
            {
                if (this.txtPTTimeInt.Text != string.Empty && clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) != -1)
                {
                    // A single digit 3 after the decimal position is padded with a 0, so "1.3"
                    // becomes "1.30" and passes as 30 seconds instead of failing as 3.
                    if (clsBALCommon.gobjclsFunction.ConvertToLong(Strings.Mid(this.txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) + 1, 1)) == 3L && Strings.Len(Strings.Mid(this.txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) + 1, 2)) < 2)
                    {
                        this.txtPTTimeInt.Text += 0.ToString();
                    }
                    clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) + 1));
                    // Example: "2.45" passes because 45 % 15 is 0, while "2.40" fails. A failure
                    // shows the message in both the label and a message box and sends focus back;
                    // a pass clears the label.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) + 1)) % 15.0 != 0.0)
                    {
                        this.lblErrMessage.Text = "Seconds Should be multiple of 15";
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Seconds Should be multiple of 15", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtPTTimeInt.Focus();
                    }
                    else
                    {
                        this.lblErrMessage.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Component, string.Empty, "txtPTTimeInt_TextChanged_1", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Other);
            }
        }

        private void txtPTTimeInt_Enter_1(object sender, EventArgs e)
        {
            this.txtPTTimeInt.SelectAll();
        }

        private void txtPTOrdNSE_Enter_1(object sender, EventArgs e)
        {
            this.txtPTOrdNSE.SelectAll();
        }

        /// <summary>
        /// An NSE order size yields the per-order percentage and the number of NSE orders. An empty
        /// box empties both derived boxes, and a size of zero does the same.
        /// </summary>
        private void txtPTOrdNSE_Leave_1(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SwitchToUIThread(this.txtPTOrdNSE_Leave_1), new object[]
                {
                    sender,
                    e
                });
                return;
            }
            if (this.txtPTOrdNSE.Text == "")
            {
                this.txtPTPerNSE.Text = "";
                this.txtPTNoOrdNSE.Text = "";
                return;
            }
            double orderSize = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTOrdNSE.Text);
            double totalQty;
            // With "ALL" the total is the NSE share from the split boxes; for a single exchange it
            // is the whole outstanding quantity.
            if (this.cboExchange.Text == "ALL")
            {
                totalQty = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNseQty.Text);
            }
            else
            {
                totalQty = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtOutQuantity.Text);
            }
            if (orderSize != 0.0)
            {
                this.txtPTOrdNSE.Text = Convert.ToString(this.GetQuantityLot((long)orderSize));
                // The percentage and count are computed only when the NSE split quantity is
                // non-zero, even when the total comes from the outstanding quantity. Otherwise,
                // the derived boxes keep their old text.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPTNseQty.Text) != 0)
                {
                    // The lot-rounded size is read back so the percentage and count match what the
                    // box now shows.
                    orderSize = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTOrdNSE.Text);
                    // Example: a total of 1,000 with 300 per order gives 30.00% and 4 orders, the
                    // last one for the remaining 100.
                    double orderPercent = orderSize / totalQty * 100.0;
                    this.txtPTPerNSE.Text = orderPercent.ToString("0.00");
                    long orderCount;
                    // A remainder adds one extra order for the final partial slice.
                    if (totalQty % orderSize > 0.0)
                    {
                        orderCount = (long)(totalQty / orderSize) + 1L;
                        this.txtPTNoOrdNSE.Text = Convert.ToString(orderCount);
                        return;
                    }
                    // An exact division adds no extra order: 900 with 300 per order gives 3.
                    orderCount = (long)(totalQty / orderSize);
                    this.txtPTNoOrdNSE.Text = Convert.ToString(orderCount);
                    return;
                }
            }
            else
            {
                this.txtPTPerNSE.Text = "";
                this.txtPTNoOrdNSE.Text = "";
            }
        }

        private void txtPTOrdBSE_Enter_1(object sender, EventArgs e)
        {
            this.txtPTOrdBSE.SelectAll();
        }

        /// <summary>
        /// Mirror of the NSE order-size handler, with BSE's split quantity as the total under "ALL"
        /// and the BSE percentage and count boxes as outputs.
        /// </summary>
        private void txtPTOrdBSE_Leave_1(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SwitchToUIThread(this.txtPTOrdBSE_Leave_1), new object[]
                {
                    sender,
                    e
                });
                return;
            }
            if (this.txtPTOrdBSE.Text == "")
            {
                this.txtPTPerBSE.Text = "";
                this.txtPTNoOrdBSE.Text = "";
                return;
            }
            double orderSize = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTOrdBSE.Text);
            double totalQty;
            if (this.cboExchange.Text == "ALL")
            {
                totalQty = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBseQty.Text);
            }
            else
            {
                totalQty = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtOutQuantity.Text);
            }
            // A zero order size empties the derived boxes without rewriting the order-size text. A
            // non-zero size is lot-rounded first.
            if (orderSize != 0.0)
            {
                this.txtPTOrdBSE.Text = Convert.ToString(this.GetQuantityLot((long)orderSize));
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPTBseQty.Text) != 0)
                {
                    orderSize = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTOrdBSE.Text);
                    double orderPercent = orderSize / totalQty * 100.0;
                    this.txtPTPerBSE.Text = orderPercent.ToString("0.00");
                    long orderCount;
                    // As on NSE, a partial last slice adds one more order.
                    if (totalQty % orderSize > 0.0)
                    {
                        orderCount = (long)(totalQty / orderSize) + 1L;
                        this.txtPTNoOrdBSE.Text = Convert.ToString(orderCount);
                        return;
                    }
                    // With no remainder the count is the plain quotient, such as 600 with 200 per
                    // order giving 3.
                    orderCount = (long)(totalQty / orderSize);
                    this.txtPTNoOrdBSE.Text = Convert.ToString(orderCount);
                    return;
                }
            }
            else
            {
                this.txtPTPerBSE.Text = "";
                this.txtPTNoOrdBSE.Text = "";
            }
        }

        private void txtPTPerNSE_Enter_1(object sender, EventArgs e)
        {
            this.txtPTPerNSE.SelectAll();
        }
    }
}
