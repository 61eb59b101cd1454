/*
 * Event handlers of the multi-order form that keep its entry fields consistent, mostly the PT
 * fields shown when tab index 2 is selected. The outstanding quantity is capped at the snapshot's
 * outstanding amount less what the blotter has already sliced, and is then split between an NSE
 * side and a BSE side. Editing either side's quantity or percentage recomputes the other side from
 * the remainder. Each side's per-order quantity or per-order percentage then fills in the other of
 * the two and the order count, with non-EQUITY quantities rounded to the lot size in
 * _quantitySnapshot. TextChanged handlers call EraseOrderDetails before anything else, while Leave
 * handlers do the checks, resetting a field and refocusing it when a limit is broken.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread.CellType;
using System.Security.Cryptography;
using System.Security.Policy;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {

        #region Events

        /// <summary>
        /// Resets the inputs of every tab at once: the price, price-quantity, price-time and
        /// interval fields, along with the auto-generate box. Focus then moves to the field where
        /// entry starts on the open tab. Any exception is written to the application log under this
        /// handler's name and is not shown to the user.
        /// </summary>
        private void btnClear_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                ClearRows();
                txtPrice.Text = "";
                rdbPercent.Checked = false;
                rdbVal.Checked = false;
                txtInc.Text = "";
                txtDec.Text = "";
                txtNoOfOrders.Text = "";
                txtOrdQty.Text = "";
                txtQtyPer.Text = "";
                txtInc.Enabled = false;
                txtDec.Enabled = false;
                lblPerVal.Text = "";
                txtPLimitPrice.Text = "";
                txtPQPrice.Text = "";
                rdbPQPercent.Checked = false;
                rdbPQVal.Checked = false;
                rdbPQPricePercent.Checked = false;
                rdbPQPriceVal.Checked = false;
                txtPQInc.Text = "";
                txtPQDec.Text = "";
                txtPQPriceInc.Text = "";
                txtPQPriceDec.Text = "";
                txtPQNoOfOrders.Text = "";
                txtPQOrdQty.Text = "";
                txtPQQtyPer.Text = "";
                txtPQInc.Enabled = false;
                txtPQDec.Enabled = false;
                txtPQPriceDec.Enabled = false;
                txtPQPriceInc.Enabled = false;
                lblPQPricePerVal.Text = "";
                lblPQPerVal.Text = "";
                txtPQLimitPrice.Text = "";
                txtPTTimeInt.Text = "";
                // The to-time goes back to _defaultTime instead of being blanked, because a
                // DateTimePicker always holds a value.
                dtpPTToTime.Value = Convert.ToDateTime(_defaultTime);
                txtPTOrdNSE.Text = "";
                txtPTPerNSE.Text = "";
                txtPTNoOrdNSE.Text = "";
                txtPTOrdBSE.Text = "";
                txtPTPerBSE.Text = "";
                txtPTNoOrdBSE.Text = "";
                btnSend.Enabled = false;
                chkPTAutoGen.Checked = false;

                // Tab index 2 starts entry at the to-time picker. On tab index 3 the interval
                // field gets focus only while it is enabled, because Focus on a disabled control
                // has no effect.
                if (tbMultiOrd.SelectedIndex == 2)
                {
                    dtpPTToTime.Focus();
                    clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpPTToTime, clsConstantsEnums.DateTimePickerFormat.HhMmSs);
                }
                else if (tbMultiOrd.SelectedIndex == 3)
                {
                    if (txtVTIntMin.Enabled)
                    {
                        txtVTIntMin.Focus();
                    }
                }

                txtVTIncQuntity.Text = string.Empty;
                txtVTIntMin.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLogs, "btnClear_Click", "", ex);
            }
        }

        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            UnLoadMultiOrdCreate();
        }

        private void txtCustId_DoubleClick(System.Object sender, System.EventArgs e)
        {

            ShowCustodianList();
        }

        /// <summary>
        /// Caps the entered quantity at what is still free: the snapshot's outstanding quantity
        /// minus what the blotter reports as already sliced for this order. Example: 1000
        /// outstanding with 400 sliced allows 600, so an entry of 700 is replaced by 600 and focus
        /// returns. For anything but EQUITY the value must also be a whole number of lots. With a
        /// lot size of 50, 550 passes and 560 is refused, but the text is kept for the user to
        /// edit.
        /// </summary>
        private void txtOutQuantity_Leave(System.Object sender, System.EventArgs e)
        {
            double tempDQty;
            tempDQty = _quantitySnapshot.OutStandingQuantity - clsMain.gobjFrmMdi.gobjfrmBlotter.GetSlicedQty(_snapshot.OIB_ID.ToString());
            if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text) > tempDQty)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed available quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtOutQuantity.Text = tempDQty.ToString();
                txtOutQuantity.Focus();
                return;
            }
            if (txtInstrument.Text != "EQUITY" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text) % _quantitySnapshot.LotSize != 0)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity should be in multiple of lot size: " + _quantitySnapshot.LotSize, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtOutQuantity.Focus();
                return;
            }
        }
        /// <summary>
        /// MKT disables both price fields; outside NSE it enables the market protection, 10 by
        /// default. Any other choice reloads the limit price from the blotter for this order.
        /// </summary>
        private void cboPTPrice_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cboPTPrice.Text == "MKT")
            {
                txtPTPrice.Enabled = false;
                txtPTPrice.Text = "MKT";
                txtPTLmtPrice.Text = string.Empty;
                txtPTLmtPrice.Enabled = false;
                txtPTMProt.Enabled = cboExchange.Text != "NSE";
                txtPTMProt.Text = txtPTMProt.Enabled ? "10" : "";
                return;
            }
            // Any choice other than MKT first re-enables both price fields and blanks the price.
            // The branches below then only decide which price, if any, appears.
            txtPTPrice.Text = string.Empty;
            txtPTPrice.Enabled = true;
            txtPTLmtPrice.Enabled = true;
            txtPTLmtPrice.Text = clsMain.gobjFrmMdi.gobjfrmBlotter.PickLimitPriceFromBlotter(_snapshot.OIB_ID.ToString());
            txtPTPrice.Enabled = true;
            if (cboPTPrice.Text == "MYPRICE")
            {
                txtPTPrice.Text = "";
            }
            else if (cboExchange.Text == "ALL")
            {
                // With exchange ALL no blotter price is picked, so the price box keeps the blank
                // set above and becomes read-only.
                txtPTPrice.Enabled = false;
            }
            else
            {
                double dPTPrice;
                // For a named exchange, the chosen price type is looked up in the blotter for that
                // exchange and shown with two decimals, so 245.5 appears as 245.50.
                dPTPrice = PickPriceFromBlotter(cboPTPrice.Text, cboExchange.Text);
                txtPTPrice.Text = dPTPrice.ToString("0.00");
            }
            // MKT has already returned above, so on this path the market protection box is cleared
            // and disabled for every other choice.
            if (cboPTPrice.Text == "MKT" && cboExchange.Text != "NSE")
            {
                txtPTMProt.Enabled = true;
                txtPTMProt.Text = "10";
            }
            else
            {
                txtPTMProt.Text = "";
                txtPTMProt.Enabled = false;
            }
        }
        /// <summary>
        /// Any edit erases the generated order details first. On tab 2 the whole quantity goes to
        /// the selected exchange's side and the other side is blanked. With any other exchange
        /// choice, such as ALL, both quantities and both percentages are cleared so the user can
        /// split them by hand.
        /// </summary>
        private void txtOutQuantity_TextChanged(System.Object sender, System.EventArgs e)
        {
            EraseOrderDetails();
            if (tbMultiOrd.SelectedIndex == 2)
            {
                if (cboExchange.Text == "NSE")
                {
                    txtPTNseQty.Text = txtOutQuantity.Text;
                    txtPTBseQty.Text = "";
                }
                else if (cboExchange.Text == "BSE")
                {
                    txtPTBseQty.Text = txtOutQuantity.Text;
                    txtPTNseQty.Text = "";
                }
                else
                {
                    txtPTNseQty.Text = "";
                    txtPTBseQty.Text = "";
                    txtPTNsePer.Text = "";
                    txtPTBsePer.Text = "";
                }
            }
        }

        /// <summary>
        /// Applies the per-tab settings on every click, and loads the PT strategy list only when
        /// tab index 2 is the one selected.
        /// </summary>
        private void tbMultiOrd_Click(System.Object sender, System.EventArgs e)
        {

            Set_Tab_Settings();
            if (tbMultiOrd.SelectedIndex == 2)
            {
                PopulatePTStartegy();
            }
        }
        /// <summary>
        /// A change to either side's quantity makes any generated details stale, so they are erased
        /// on every change.
        /// </summary>
        private void txtPTNseQty_TextChanged(System.Object sender, System.EventArgs e)
        {

            EraseOrderDetails();
        }

        /// <summary>
        /// Splits the outstanding quantity by the NSE amount. NSE is capped at the outstanding
        /// quantity and passed through GetQuantityLot, and BSE gets GetQuantityLot of the
        /// remainder. Emptying the NSE box blanks the BSE side and both percentages.
        /// </summary>
        private void txtPTNseQty_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTNseQty.Text == "")
            {
                txtPTBseQty.Text = "";
                txtPTNsePer.Text = "";
                txtPTBsePer.Text = "";
                return;
            }
            if (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text) > clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPTNseQty.Text = "";
                txtPTNseQty.Focus();
                return;
            }
            txtPTNseQty.Text = GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text)).ToString();
            txtPTBseQty.Text = GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text) - clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text)).ToString();
            double dtemp1;
            double dtemp;
            // Percentages are taken from the rewritten NSE value, and BSE is shown as the
            // complement. Example: 300 of 1000 gives 30.00 for NSE and 70.00 for BSE.
            dtemp1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNseQty.Text);
            dtemp = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text);
            dtemp = (dtemp1 / dtemp) * 100;
            txtPTNsePer.Text = dtemp.ToString("0.00");
            dtemp = 100 - dtemp;
            txtPTBsePer.Text = dtemp.ToString("0.00");
        }

        private void txtPTBseQty_TextChanged(System.Object sender, System.EventArgs e)
        {
            EraseOrderDetails();
        }

        /// <summary>
        /// Mirror of the NSE quantity handler with the sides swapped. The BSE amount is capped and
        /// rounded, NSE receives the remainder, and BSE's share is computed first with NSE's
        /// percentage as its complement.
        /// </summary>
        private void txtPTBseQty_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTBseQty.Text == "")
            {
                txtPTNseQty.Text = "";
                txtPTNsePer.Text = "";
                txtPTBsePer.Text = "";
                return;
            }
            if (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text) > clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPTBseQty.Text = "";
                txtPTBseQty.Focus();
                return;
            }
            txtPTBseQty.Text = GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text)).ToString();
            txtPTNseQty.Text = GetQuantityLot(clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text) - clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text)).ToString();
            double dtemp1;
            double dtemp;
            dtemp1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBseQty.Text);
            dtemp = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text);
            dtemp = (dtemp1 / dtemp) * 100;
            txtPTBsePer.Text = dtemp.ToString("0.00");
            dtemp = 100 - dtemp;
            txtPTNsePer.Text = dtemp.ToString("0.00");
        }

        /// <summary>
        /// Splits by NSE percentage instead of by quantity. The share of the outstanding quantity
        /// is truncated to a whole number: 1000 at 25.5 gives 255 for NSE and 745 for BSE, and each
        /// then goes through GetQuantityLot. BSE's percentage is 100 minus the typed figure, here
        /// 74.50, and is not recomputed from the rounded quantities.
        /// </summary>
        private void txtPTNsePer_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTNsePer.Text == "")
            {
                txtPTNseQty.Text = "";
                txtPTBseQty.Text = "";
                txtPTBsePer.Text = "";
                return;
            }
            if (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNsePer.Text) > 100)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be greater than 100", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPTNsePer.Text = "";
                txtPTNsePer.Focus();
                return;
            }
            double dtemp;
            long lTemp;
            double dQty = 0;
            double ltemp2 = 0;
            dQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text);
            ltemp2 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNsePer.Text);
            lTemp = (long)(dQty * ltemp2 / 100);
            txtPTNseQty.Text = GetQuantityLot(lTemp).ToString();
            txtPTBseQty.Text = GetQuantityLot((long)dQty - lTemp).ToString();
            dtemp = (lTemp / dQty * 100);
            dtemp = 100 - ltemp2;
            txtPTBsePer.Text = dtemp.ToString("0.00");
        }

        /// <summary>
        /// Same split driven by the BSE percentage. BSE gets the truncated share, NSE gets the
        /// rest, and NSE's percentage is 100 minus the entered figure.
        /// </summary>
        private void txtPTBsePer_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTBsePer.Text == "")
            {
                txtPTNseQty.Text = "";
                txtPTBseQty.Text = "";
                txtPTNsePer.Text = "";
                return;
            }
            if (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBsePer.Text) > 100)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be greater than 100", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPTBsePer.Text = "";
                txtPTBsePer.Focus();
                return;
            }
            double dtemp;
            long lTemp;
            double dQty = 0;
            double ltemp2 = 0;
            dQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text);
            ltemp2 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBsePer.Text);
            lTemp = (long)(dQty * ltemp2 / 100);
            txtPTBseQty.Text = GetQuantityLot(lTemp).ToString();
            txtPTNseQty.Text = GetQuantityLot((long)dQty - lTemp).ToString();
            dtemp = (lTemp / dQty * 100);
            dtemp = 100 - ltemp2;
            txtPTNsePer.Text = dtemp.ToString("0.00");
        }

        /// <summary>
        /// Turns a per-order NSE quantity into that order's share of the NSE side and the number of
        /// orders needed. A per-order size larger than the NSE side is refused. Zero blanks both
        /// results, which also keeps the division and modulo below from running with a zero
        /// divisor. The size goes through GetQuantityLot, and the percentage comes from the
        /// rewritten value, so 300 of 1000 shows 30.00.
        /// </summary>
        private void txtPTOrdNSE_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTOrdNSE.Text == "")
            {
                txtPTPerNSE.Text = "";
                txtPTNoOrdNSE.Text = "";
                return;
            }
            double dtemp;
            dtemp = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTOrdNSE.Text);
            double dtemp1;
            dtemp1 = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text);
            long lTemp;
            if (dtemp != 0)
            {
                if (dtemp > dtemp1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPTOrdNSE.Text = "";
                    txtPTOrdNSE.Focus();
                    return;
                }
                txtPTOrdNSE.Text = GetQuantityLot((long)dtemp).ToString();
                dtemp = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdNSE.Text);
                double dper = dtemp / dtemp1 * 100;
                txtPTPerNSE.Text = dper.ToString("0.00");
                // A remainder adds one more order so the last, smaller order is counted. Example:
                // 1000 / 300 gives 4 orders, the last one for the leftover 100.
                if (dtemp1 % dtemp > 0)
                {
                    lTemp = (long)(dtemp1 / dtemp) + 1;
                    txtPTNoOrdNSE.Text = lTemp.ToString();
                }
                else
                {
                    lTemp = (long)(dtemp1 / dtemp);
                    txtPTNoOrdNSE.Text = lTemp.ToString();
                }
            }
            else
            {
                txtPTPerNSE.Text = "";
                txtPTNoOrdNSE.Text = "";
            }
        }

        /// <summary>
        /// BSE counterpart of the per-order quantity handler, working from the BSE side quantity.
        /// The same remainder rule adds one order for a smaller last slice, so 500 / 200 gives 3.
        /// </summary>
        private void txtPTOrdBSE_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTOrdBSE.Text == "")
            {
                txtPTPerBSE.Text = "";
                txtPTNoOrdBSE.Text = "";
                return;
            }
            double dtemp;
            dtemp = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTOrdBSE.Text);
            double dtemp1;
            dtemp1 = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text);
            long lTemp;
            if (dtemp != 0)
            {
                if (dtemp > dtemp1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPTOrdBSE.Text = "";
                    txtPTOrdBSE.Focus();
                    return;
                }
                txtPTOrdBSE.Text = GetQuantityLot((long)dtemp).ToString();
                dtemp = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdBSE.Text);
                double dper = dtemp / dtemp1 * 100;
                txtPTPerBSE.Text = dper.ToString("0.00");
                if (dtemp1 % dtemp > 0)
                {
                    lTemp = (long)(dtemp1 / dtemp) + 1;
                    txtPTNoOrdBSE.Text = lTemp.ToString();
                }
                else
                {
                    lTemp = (long)(dtemp1 / dtemp);
                    txtPTNoOrdBSE.Text = lTemp.ToString();
                }
            }
            else
            {
                txtPTPerBSE.Text = "";
                txtPTNoOrdBSE.Text = "";
            }
        }

        /// <summary>
        /// Turns a per-order percentage of the NSE side into a per-order quantity and an order
        /// count. A figure above 100 is refused and the field is reset.
        /// </summary>
        private void txtPTPerNSE_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTPerNSE.Text == "")
            {
                txtPTOrdNSE.Text = "";
                txtPTNoOrdNSE.Text = "";
                return;
            }
            double dPer = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTPerNSE.Text);
            double dQty;
            dQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNseQty.Text);
            if (dPer > 100)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be more than 100", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPTPerNSE.Text = "";
                txtPTPerNSE.Focus();
                return;
            }
            long lOrdQty;
            double dOrdQty;
            // EQUITY gets no lot rounding. 30 percent of 1000 gives 300 per order, and the count
            // uses integer division, so 1000 / 300 shows 3. The percentage stays as typed.
            if (txtInstrument.Text == "EQUITY")
            {
                lOrdQty = (long)(dQty * dPer / 100);
                txtPTOrdNSE.Text = lOrdQty.ToString();
                if (lOrdQty != 0)
                {
                    lOrdQty = (long)dQty / lOrdQty;
                    txtPTNoOrdNSE.Text = lOrdQty.ToString();
                }
                else
                {
                    txtPTNoOrdNSE.Text = "";
                }
                return;
            }
            // Other instruments are rounded to whole lots of _quantitySnapshot.LotSize. The number
            // of whole lots is kept in lOrdQty and the leftover inside the last lot in lMod.
            long lLotSize;
            long l1;
            lLotSize = _quantitySnapshot.LotSize;
            lOrdQty = (long)(dPer * dQty / 100);
            lOrdQty = lOrdQty / lLotSize;
            long lMod;
            lMod = (long)(dPer * dQty / 100 % lLotSize);
            // A share smaller than one lot is raised to exactly one lot, and the leftover is
            // cleared so it cannot add a second lot.
            if (lOrdQty == 0)
            {
                lOrdQty = 1;
                lMod = 0;
            }
            // A leftover of at least half a lot rounds up. Example: lot 50, side 1000 and 23
            // percent give 230, which is 4 lots with 30 left over. 30 is not below 25, so 5 lots,
            // or 250, are used.
            l1 = lLotSize / 2;
            if (lMod < l1)
            {
                lOrdQty = lOrdQty * lLotSize;
                txtPTOrdNSE.Text = lOrdQty.ToString();
            }
            else
            {
                lOrdQty = (lOrdQty + 1) * lLotSize;
                txtPTOrdNSE.Text = lOrdQty.ToString();
            }
            // The count is the side divided by the per-order size, rounded up, so 1000 / 250 gives
            // 4.
            if (lOrdQty != 0)
            {
                dOrdQty = dQty / lOrdQty;
                l1 = Convert.ToInt64(Math.Ceiling(dOrdQty));
                txtPTNoOrdNSE.Text = l1.ToString();
            }
            else
            {
                txtPTNoOrdNSE.Text = "";
            }
            // The percentage is rewritten from the rounded quantity, so the example's 23 becomes
            // 25.00.
            dOrdQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdNSE.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNseQty.Text) * 100;
            txtPTPerNSE.Text = dOrdQty.ToString("f2");
        }

        /// <summary>
        /// BSE counterpart of the per-order percentage handler. It reads the BSE side quantity and
        /// writes the BSE per-order fields, using the same EQUITY and lot rounding rules.
        /// </summary>
        private void txtPTPerBSE_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtPTPerBSE.Text == "")
            {
                txtPTOrdBSE.Text = "";
                txtPTNoOrdBSE.Text = "";
                return;
            }
            double dPer = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTPerBSE.Text);
            double dQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBseQty.Text);
            if (dPer > 100)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be more than 100", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPTPerBSE.Text = "";
                txtPTPerBSE.Focus();
                return;
            }
            long lOrdQty;
            double dOrdQty;
            if (txtInstrument.Text == "EQUITY")
            {
                lOrdQty = (long)(dQty * dPer / 100);
                txtPTOrdBSE.Text = lOrdQty.ToString();
                if (lOrdQty != 0)
                {
                    lOrdQty = (long)dQty / lOrdQty;
                    txtPTNoOrdBSE.Text = lOrdQty.ToString();
                }
                else
                {
                    txtPTNoOrdBSE.Text = "";
                }
                return;
            }
            long lLotSize;
            long l1;
            lLotSize = _quantitySnapshot.LotSize;
            lOrdQty = (long)(dPer * dQty / 100);
            lOrdQty = lOrdQty / lLotSize;
            long lMod;
            lMod = (long)(dPer * dQty / 100 % lLotSize);
            // As on the NSE side, less than one lot becomes one lot. With lot 75, 5 percent of 600
            // gives 30, which is raised to 75. That yields 8 orders and a rewritten 12.50 percent.
            if (lOrdQty == 0)
            {
                lOrdQty = 1;
                lMod = 0;
            }
            l1 = lLotSize / 2;
            if (lMod < l1)
            {
                lOrdQty = lOrdQty * lLotSize;
                txtPTOrdBSE.Text = lOrdQty.ToString();
            }
            else
            {
                lOrdQty = (lOrdQty + 1) * lLotSize;
                txtPTOrdBSE.Text = lOrdQty.ToString();
            }
            if (lOrdQty != 0)
            {
                dOrdQty = dQty / lOrdQty;
                l1 = Convert.ToInt64(Math.Ceiling(dOrdQty));
                txtPTNoOrdBSE.Text = l1.ToString();
            }
            else
            {
                txtPTNoOrdNSE.Text = "";
            }
            dOrdQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdBSE.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBseQty.Text) * 100;
            txtPTPerBSE.Text = dOrdQty.ToString("f2");
        }
        #endregion
    }
}
