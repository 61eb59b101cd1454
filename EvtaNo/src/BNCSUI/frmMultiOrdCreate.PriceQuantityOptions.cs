/*
 * Event handlers for a multi-order creation form that keep its price and quantity inputs
 * consistent on two tabs, a main tab and a price-quantity tab, and pass the send button on to
 * BtnSendClick. The radio-button handlers choose which one quantity or price-adjustment box is
 * editable and clear the rest, so no derived value is left over. The Leave handlers then work out
 * the other values from whichever box was typed in: order quantity, percentage of the outstanding
 * quantity in txtOutQuantity, and number of child orders. For non-equity instruments they round to
 * whole lots of _quantitySnapshot.LotSize. The price combos fill in a price from the blotter for
 * the row in _snapshot, or mark it MKT, and turn market protection on with a default of 10 only
 * for MKT prices off NSE.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        #region Button Events

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // All of the send work runs inside this wrapper, so an exception ends in the
                // runtime log rather than leaving the click event. It is logged with INFO
                // criticality, unlike the EXCEP used by the Leave handlers below.
                BtnSendClick();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.RUNTIMELOG, "btnSend_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        #endregion

        #region  Other Events

        private void tbMultiOrd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The exchange list is filled again before the tab settings are applied, so
            // Set_Tab_Settings sees the exchanges for the tab just selected.
            PopulateExchange();
            Set_Tab_Settings();
        }

        private void cboVTExchForBaseVol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The send-exchange list is cleared and rebuilt on each change so entries never pile
            // up. A base-volume exchange of ALL offers NSE, BSE and ALL with NSE preselected. Any
            // other text leaves the list empty with nothing selected.
            cboVTExchForSend.Items.Clear();
            if (cboVTExchForBaseVol.Text == "ALL")
            {
                cboVTExchForSend.Items.Add("NSE");
                cboVTExchForSend.Items.Add("BSE");
                cboVTExchForSend.Items.Add("ALL");
                cboVTExchForSend.SelectedIndex = 0;
            }
            else if (cboVTExchForBaseVol.Text == "NSE")
            {
                cboVTExchForSend.Items.Add("NSE");
                cboVTExchForSend.SelectedIndex = 0;
            }
            else if (cboVTExchForBaseVol.Text == "BSE")
            {
                cboVTExchForSend.Items.Add("BSE");
                cboVTExchForSend.SelectedIndex = 0;
            }
        }

        private void cboVTReferencePrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This reads the send exchange as it is at this moment. Protection is offered, with a
            // default of 10, only for a MKT reference price on a non-NSE send exchange. In every
            // other case the box is emptied and locked.
            if (cboVTReferencePrice.Text == "MKT" && cboVTExchForSend.Text != "NSE")
            {
                txtVTMProt.Enabled = true;
                txtVTMProt.Text = "10";
            }
            else
            {
                txtVTMProt.Text = "";
                txtVTMProt.Enabled = false;
            }
        }

        private void cboPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A MKT price locks out all price conditions and both price boxes. Any other choice
            // unlocks them, selects percent mode and loads the limit price stored in the blotter
            // for this snapshot's OIB_ID.
            if (cboPrice.Text == "MKT")
            {
                rdbPercent.Checked = false;
                rdbVal.Checked = false;
                txtInc.Text = "";
                txtDec.Text = "";
                lblPerVal.Text = "";
                gbPriceCond.Enabled = false;
                txtPrice.Text = "MKT";
                txtPLimitPrice.Text = "";
                txtPrice.Enabled = false;
                txtPLimitPrice.Enabled = false;
            }
            else
            {
                gbPriceCond.Enabled = true;
                rdbPercent.Checked = true;

                txtPLimitPrice.Text = clsMain.gobjFrmMdi.gobjfrmBlotter.PickLimitPriceFromBlotter(_snapshot.OIB_ID.ToString());
                txtPrice.Enabled = true;
                txtPLimitPrice.Enabled = true;

            }

            // This second pass sets the price text itself. MYPRICE leaves an empty box for the
            // user to type in. Other named sources look up the price for the chosen exchange,
            // shown with two decimals, e.g. 245.5 becomes "245.50".
            if (cboPrice.Text == "MYPRICE")
            {
                txtPrice.Enabled = true;
                txtPrice.Text = "";
            }
            else if (cboPrice.Text == "MKT")
            {
                txtPrice.Text = "MKT";
            }
            else
            {
                txtPrice.Text = (PickPriceFromBlotter(cboPrice.Text, cboExchange.Text)).ToString("0.00");
            }

            // Market protection uses the same rule as the volume tab, but checks cboExchange, not
            // the send-exchange combo.
            if (cboPrice.Text == "MKT" && cboExchange.Text != "NSE")
            {
                txtPMKTProt.Enabled = true;
                txtPMKTProt.Text = "10";
            }
            else
            {
                txtPMKTProt.Text = "";
                txtPMKTProt.Enabled = false;
            }

            // This runs last so it overrides the percent mode chosen above. For market type SS
            // only absolute value steps are allowed. Value mode is forced even when the price is
            // MKT and the condition group is disabled.
            if (_snapshot.MktType == "SS")
            {
                rdbPercent.Enabled = false;
                rdbPercent.Checked = false;
                rdbVal.Checked = true;
            }
            else
            {
                rdbPercent.Enabled = true;
            }
        }

        private void rdbOrdQty_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the three quantity radio buttons leaves exactly one of order quantity,
            // percentage or number of orders editable. All three boxes are cleared, so the Leave
            // handlers start again from whatever the user types next.
            txtOrdQty.Enabled = true;
            txtOrdQty.Text = "";
            txtQtyPer.Enabled = false;
            txtQtyPer.Text = "";
            txtNoOfOrders.Enabled = false;
            txtNoOfOrders.Text = "";
        }

        private void rdbOutOrdPerc_CheckedChanged(object sender, EventArgs e)
        {
            txtOrdQty.Enabled = false;
            txtOrdQty.Text = "";
            txtQtyPer.Enabled = true;
            txtQtyPer.Text = "";
            txtNoOfOrders.Enabled = false;
            txtNoOfOrders.Text = "";
        }

        private void rdbNoOfOrders_CheckedChanged(object sender, EventArgs e)
        {
            txtOrdQty.Enabled = false;
            txtOrdQty.Text = "";
            txtQtyPer.Enabled = false;
            txtQtyPer.Text = "";
            txtNoOfOrders.Enabled = true;
            txtNoOfOrders.Text = "";
        }


        private void rdbPercent_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between percent and absolute value changes what the increment and
            // decrement mean. Both boxes and the computed label are cleared so a figure typed in
            // one mode is not read in the other.
            txtInc.Enabled = true;
            txtDec.Enabled = true;
            txtInc.Text = "";
            txtDec.Text = "";
            lblPerVal.Text = "";
        }

        private void rdbVal_CheckedChanged(object sender, EventArgs e)
        {
            txtInc.Enabled = true;
            txtDec.Enabled = true;
            txtInc.Text = "";
            txtDec.Text = "";
            lblPerVal.Text = "";
        }

        #region Price Qty Tab

        private void rdbPQOrdQty_CheckedChanged(object sender, EventArgs e)
        {
            // On the price-quantity tab the user enters either a quantity or a percentage. The
            // number-of-orders box is disabled in both modes and is only filled in by
            // txtPQQtyPer_Leave.
            txtPQOrdQty.Enabled = true;
            txtPQOrdQty.Text = "";
            txtPQNoOfOrders.Enabled = false;
            txtPQNoOfOrders.Text = "";
            txtPQQtyPer.Enabled = false;
            txtPQQtyPer.Text = "";
        }

        private void rdbPQOutOrdPerc_CheckedChanged(object sender, EventArgs e)
        {
            txtPQOrdQty.Enabled = false;
            txtPQOrdQty.Text = "";
            txtPQNoOfOrders.Enabled = false;
            txtPQNoOfOrders.Text = "";
            txtPQQtyPer.Enabled = true;
            txtPQQtyPer.Text = "";
        }

        private void rdbPQPricePercent_CheckedChanged(object sender, EventArgs e)
        {
            // The price steps on this tab are cleared on each mode switch for the same reason as
            // on the main tab.
            txtPQPriceInc.Enabled = true;
            txtPQPriceInc.Text = "";
            txtPQPriceDec.Enabled = true;
            txtPQPriceDec.Text = "";
            lblPQPricePerVal.Text = "";
        }

        private void rdbPQPriceVal_CheckedChanged(object sender, EventArgs e)
        {
            txtPQPriceInc.Enabled = true;
            txtPQPriceInc.Text = "";
            txtPQPriceDec.Enabled = true;
            txtPQPriceDec.Text = "";
            lblPQPricePerVal.Text = "";
        }

        private void rdbPQPercent_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the price-step handlers, these quantity-step handlers also clear the number
            // of orders, since the steps affect how orders are split.
            txtPQInc.Enabled = true;
            txtPQDec.Enabled = true;
            lblPQPerVal.Text = "";
            txtPQInc.Text = "";
            txtPQDec.Text = "";
            txtPQNoOfOrders.Text = "";
        }

        private void rdbPQVal_CheckedChanged(object sender, EventArgs e)
        {
            txtPQInc.Enabled = true;
            txtPQDec.Enabled = true;
            lblPQPerVal.Text = "";
            txtPQInc.Text = "";
            txtPQDec.Text = "";
            txtPQNoOfOrders.Text = "";
        }

        #endregion

        #endregion

        #region Text Change Events

        private void txtOrdQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // An exact empty string clears the derived boxes. Text with only whitespace goes
                // on to the conversion helper.
                if (txtOrdQty.Text == "")
                {
                    txtQtyPer.Text = "";
                    txtNoOfOrders.Text = "";
                    return;
                }
                else
                {
                    // Both values are read as whole numbers and then held as doubles, so the
                    // percentage below uses floating-point division.
                    double _quantity = clsBALCommon.gobjclsFunction.ConvertToLong(txtOrdQty.Text);
                    double _outstandingquantity = clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text);

                    // if the Order Quantity entered is 0 then no calculation has to happen.
                    if (_quantity != 0)
                    {

                        // An outstanding quantity of zero rejects any non-zero entry here. Focus
                        // goes back to the emptied box so the user has to enter the quantity
                        // again.
                        if (_quantity > _outstandingquantity)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtOrdQty.Text = "";
                            txtOrdQty.Focus();
                            return;
                        }

                        else
                        {

                            // The typed quantity is replaced by the GetQuantityLot result, and
                            // that adjusted value is read back. The percentage and the order count
                            // then describe what will actually be sent.
                            txtOrdQty.Text = GetQuantityLot((long)_quantity).ToString();
                            _quantity = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOrdQty.Text);

                            // Example: outstanding 1000 and quantity 300 give 30.00 percent.
                            double _qtyper = _quantity / _outstandingquantity * 100;
                            txtQtyPer.Text = _qtyper.ToString("0.00");

                            //Create no of orders
                            long _noOfQty;
                            // Both branches take the whole-number part of outstanding divided by
                            // quantity. With 1000 and 300 this gives 3 orders, and the leftover
                            // 100 is not counted as another order.
                            if ((_outstandingquantity % _quantity) > 0)
                            {
                                _noOfQty = (long)(_outstandingquantity / _quantity);
                                txtNoOfOrders.Text = _noOfQty.ToString();
                            }
                            else
                            {
                                _noOfQty = (long)(_outstandingquantity / _quantity);
                                txtNoOfOrders.Text = _noOfQty.ToString();
                            }
                        }
                    }
                    else
                    {
                        txtQtyPer.Text = "";
                        txtNoOfOrders.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.RUNTIMELOG, string.Empty, this.Name + " txtOrdQty_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEP, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        private void txtQtyPer_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clearing the percentage also clears both values worked out from it.
                if (txtQtyPer.Text == "")
                {
                    txtOrdQty.Text = "";
                    txtNoOfOrders.Text = "";
                    return;
                }
                else
                {
                    long _mod;

                    double _qtyper = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQtyPer.Text);
                    double _quantity;
                    double _OutstandingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text);

                    // Only values above 100 are rejected here. The check comes before the
                    // instrument split, so it covers both the equity and lot paths.
                    if (_qtyper > 100)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be more than 100", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtQtyPer.Text = "";
                        txtQtyPer.Focus();
                        return;
                    }
                    else if (txtInstrument.Text == "EQUITY")
                    {
                        // For equity the quantity is the truncated share of the outstanding
                        // quantity. The order count is then a whole-number division. Example:
                        // outstanding 1000 at 33 percent gives 330 and 3 orders.
                        _quantity = (long)(_OutstandingQty * _qtyper / 100);
                        txtOrdQty.Text = _quantity.ToString();

                        if (_quantity != 0)
                        {
                            _quantity = (long)_OutstandingQty / (long)_quantity;
                            txtNoOfOrders.Text = _quantity.ToString();
                        }
                        else
                        {
                            txtNoOfOrders.Text = "";
                        }
                    }

                    else
                    {
                        // A lot size of zero makes the long division below throw. The catch block
                        // then logs it, and the boxes keep their earlier text.
                        long _LotSize = _quantitySnapshot.LotSize;

                        // The raw share is split into whole lots and a leftover. Example:
                        // outstanding 1000 at 33 percent with lot size 50 gives a raw 330, 6 lots
                        // and a leftover of 30.
                        long _noOfOrders = (long)((_qtyper * _OutstandingQty) / 100);
                        _noOfOrders = _noOfOrders / _LotSize;

                        long QtyTotal = (long)((_qtyper * _OutstandingQty) / 100 % _LotSize);
                        // A share smaller than one lot is raised to exactly one lot, so a small
                        // non-zero percentage still gives a usable quantity.
                        if (_noOfOrders == 0)
                        {
                            _noOfOrders = 1;
                            QtyTotal = 0;
                        }


                        // The leftover is rounded to the nearest lot against half a lot, using
                        // integer division. In the example the half is 25 and 30 is not below it,
                        // so the quantity becomes 7 lots, 350.
                        _mod = _LotSize / 2;
                        if (QtyTotal < _mod)
                        {
                            _mod = _noOfOrders * _LotSize;
                            txtOrdQty.Text = _mod.ToString();
                        }
                        else
                        {
                            _mod = (_noOfOrders + 1) * _LotSize;
                            txtOrdQty.Text = _mod.ToString();
                        }

                        long _noOfQty;
                        if (_mod != 0)
                        {
                            // Here the order count is rounded up, so any remainder gets its own
                            // order: ceil(1000 / 350) is 3. The order-quantity handler truncates
                            // instead.
                            double _orderQty = (_OutstandingQty / _mod);
                            _noOfQty = (long)Math.Ceiling(_orderQty);
                            txtNoOfOrders.Text = _noOfQty.ToString();
                        }
                        else
                        {
                            txtNoOfOrders.Text = "";
                        }

                        // The percentage is worked out again from the rounded quantity, so the box
                        // shows the share that will really be sent: 35.00 in the example.
                        double _temp = ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtOrdQty.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text)) * 100);
                        txtQtyPer.Text = _temp.ToString("f2");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.RUNTIMELOG, string.Empty, this.Name + " txtQtyPer_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEP, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        /// <summary>
        /// Recalculates order quantity and percentage from the number of child orders. Both derived
        /// values use integer division, so any remainder of the outstanding quantity is not spread
        /// across orders. Example: outstanding 1000, 3 orders gives 333 per order and 33.30
        /// percent for equity. Other instruments round the quantity down to whole lots.
        /// </summary>
        private void txtNoOfOrders_Leave(object sender, EventArgs e)
        {
            try
            {
                long _mod, _quotient;
                double _outstandingquantity;

                long _noOfOrder = clsBALCommon.gobjclsFunction.ConvertToLong(txtNoOfOrders.Text);
                long _noOfOutStandingQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text);

                // The lot size is read for every instrument, but only the non-equity paths below
                // use it.
                _mod = _quantitySnapshot.LotSize;

                if (txtInstrument.Text != "EQUITY")
                {
                    if (txtNoOfOrders.Text != "")
                    {
                        // A non-equity split cannot have more orders than there are whole lots.
                        // With outstanding 1000 and lot size 50 there are 20 lots, so 25 orders is
                        // refused and the box is emptied and refocused.
                        _quotient = _noOfOutStandingQty / _mod;

                        if (_noOfOrder > _quotient)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Number of Orders cannot be more than number of Lots " + _quotient, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtNoOfOrders.Text = "";
                            txtNoOfOrders.Focus();
                            return;
                        }
                    }
                }

                if (txtNoOfOrders.Text == "")
                {
                    txtOrdQty.Text = "";
                    txtQtyPer.Text = "";
                    return;
                }

                else
                {
                    if (_noOfOrder != 0)
                    {
                        // Non-equity quantities are truncated down to a whole number of lots.
                        // Example: 1000 over 3 orders with lot size 50 is 333, then 300. The
                        // percentage is then 30.00.
                        _quotient = _noOfOutStandingQty / _noOfOrder;
                        if (txtInstrument.Text != "EQUITY")
                        {
                            _quotient = _quotient / _mod * _mod;
                        }
                        txtOrdQty.Text = _quotient.ToString();

                        // (outquantity/noOfOrders)*100/outquantity
                        _outstandingquantity = (double)(_quotient * 100) / _noOfOutStandingQty;

                        txtQtyPer.Text = _outstandingquantity.ToString("0.00");
                    }
                    else
                    {
                        txtOrdQty.Text = "";
                        txtQtyPer.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.RUNTIMELOG, string.Empty, "txtNoOfOrders_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEP, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        #region Price Qty Tab

        /// <summary>
        /// Follows the same steps as the main-tab price combo for this tab's controls, inside a
        /// catch that logs any exception. It also turns the protection label on and off.
        /// </summary>
        private void cboPQPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboPQPrice.Text == "MKT")
                {
                    rdbPQPricePercent.Checked = false;
                    rdbPQPriceVal.Checked = false;
                    txtPQPriceInc.Text = "";
                    txtPQPriceDec.Text = "";
                    lblPQPricePerVal.Text = "";
                    gbPQPriceCond.Enabled = false;
                    txtPQPrice.Text = "MKT";
                    txtPQLimitPrice.Text = "";

                    txtPQPrice.Enabled = false;
                    txtPQLimitPrice.Enabled = false;
                }
                else
                {
                    gbPQPriceCond.Enabled = true;
                    rdbPQPricePercent.Checked = true;
                    // The limit price comes from the blotter row of the same snapshot as on the
                    // main tab.
                    txtPQLimitPrice.Text = clsMain.gobjFrmMdi.gobjfrmBlotter.PickLimitPriceFromBlotter(_snapshot.OIB_ID.ToString());
                    txtPQPrice.Enabled = true;
                    txtPQLimitPrice.Enabled = true;
                }

                if (cboPQPrice.Text == "MYPRICE")
                {
                    txtPQPrice.Enabled = true;
                    txtPQPrice.Text = "";
                }
                else if (cboPQPrice.Text == "MKT")
                {
                    txtPQPrice.Text = "MKT";
                }
                else
                {
                    txtPQPrice.Text = (PickPriceFromBlotter(cboPQPrice.Text, cboExchange.Text)).ToString("0.00");
                }


                // Protection on this tab also checks the shared cboExchange combo.
                if (cboPQPrice.Text == "MKT" && cboExchange.Text != "NSE")
                {
                    txtPQMKTProt.Enabled = true;
                    lblPQMProt.Enabled = true;
                    txtPQMKTProt.Text = "10";
                }

                else
                {
                    txtPQMKTProt.Text = "";
                    lblPQMProt.Enabled = false;
                    txtPQMKTProt.Enabled = false;
                }

                // As on the main tab, this comes last so it overrides the percent mode set above
                // for market type SS.
                if (_snapshot.MktType == "SS")
                {
                    rdbPQPricePercent.Enabled = false;
                    rdbPQPricePercent.Checked = false;
                    rdbPQPriceVal.Checked = true;
                }
                else
                {
                    rdbPQPricePercent.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.RUNTIMELOG, string.Empty, "cboPQPrice_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEP, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }

        private void txtPQOrdQty_Leave(object sender, EventArgs e)
        {
            if (txtPQOrdQty.Text == "")
            {
                txtPQQtyPer.Text = "";
                return;
            }
            else
            {
                // This mirrors the main-tab quantity handler: reject above outstanding, adjust
                // through GetQuantityLot, then show the percentage. It leaves the number of orders
                // unchanged.
                double _quantity = clsBALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);
                double _outstandingquantity = clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text);

                // if the Order Quantity entered is 0 then no calculation has to happen.
                if (_quantity != 0)
                {

                    if (_quantity > _outstandingquantity)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity cannot exceed outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtPQOrdQty.Text = "";
                        txtPQOrdQty.Focus();
                        return;
                    }

                    else
                    {

                        txtPQOrdQty.Text = GetQuantityLot((long)_quantity).ToString();
                        _quantity = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text);

                        double _qtyper = _quantity / _outstandingquantity * 100;
                        txtPQQtyPer.Text = _qtyper.ToString("0.00");
                    }
                }
                else
                {
                    txtPQQtyPer.Text = "";
                }
            }
        }

        private void txtPQQtyPer_Leave(object sender, EventArgs e)
        {
            // An empty percentage clears only the quantity, because this tab's number-of-orders
            // box is written only by the computation below.
            if (txtPQQtyPer.Text == "")
            {
                txtPQOrdQty.Text = "";
                return;
            }
            else
            {
                double _qtyper = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQQtyPer.Text);
                double _quantity;
                double _OutstandingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text);

                if (_qtyper > 100)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Percentage cannot be more than 100", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPQQtyPer.Text = "";
                    txtPQQtyPer.Focus();
                    return;
                }
                else if (txtInstrument.Text == "EQUITY")
                {
                    // The equity path matches the main tab. It writes its order count into
                    // txtPQNoOfOrders even though that box stays disabled.
                    _quantity = (long)(_OutstandingQty * _qtyper / 100);
                    txtPQOrdQty.Text = _quantity.ToString();

                    if (_quantity != 0)
                    {
                        _quantity = (long)_OutstandingQty / (long)_quantity;
                        txtPQNoOfOrders.Text = _quantity.ToString();
                    }
                    else
                    {
                        txtPQNoOfOrders.Text = "";
                    }
                }

                else
                {
                    // This is the same lot rounding as the main tab. With outstanding 1000, 33
                    // percent and lot size 50, the quantity becomes 350, the orders ceil(1000 /
                    // 350) = 3, and the percentage 35.00.
                    long _LotSize = _quantitySnapshot.LotSize;

                    long _noOfOrders = (long)((_qtyper * _OutstandingQty) / 100);
                    _noOfOrders = _noOfOrders / _LotSize;

                    long QtyTotal = (long)((_qtyper * _OutstandingQty) / 100 % _LotSize);
                    if (_noOfOrders == 0)
                    {
                        _noOfOrders = 1;
                        QtyTotal = 0;
                    }


                    // _quantity first holds the half-lot threshold and is then overwritten with
                    // the rounded order quantity. Later steps use that rounded value.
                    _quantity = _LotSize / 2;
                    if (QtyTotal < _quantity)
                    {
                        _quantity = _noOfOrders * _LotSize;
                        txtPQOrdQty.Text = _quantity.ToString();
                    }
                    else
                    {
                        _quantity = (_noOfOrders + 1) * _LotSize;
                        txtPQOrdQty.Text = _quantity.ToString();
                    }

                    long _noOfQty;
                    if (_quantity != 0)
                    {
                        double _orderQty = (_OutstandingQty / _quantity);
                        _noOfQty = (long)Math.Ceiling(_orderQty);
                        txtPQNoOfOrders.Text = _noOfQty.ToString();
                    }
                    else
                    {
                        txtPQNoOfOrders.Text = "";
                    }

                    // The percentage box is rewritten from the rounded quantity so it shows the
                    // share that will be sent.
                    double _temp = ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPQOrdQty.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtOutQuantity.Text)) * 100);
                    txtPQQtyPer.Text = _temp.ToString("f2");
                }
            }
        }

        #endregion

        #endregion
    }
}
