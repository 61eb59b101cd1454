/*
 * Builds the rows of a multi-order slicing grid from one outstanding quantity when Generate is
 * clicked, and decides whether the Send button may be used. The handler validates the order and
 * looks up a freeze quantity. It then branches on the selected tab: tabs 0, 2 and 3 hand the rows
 * to CreatePriceSlices, CreatePTSlice or Populate_Orders_VT_Slicing and return, while tab 1 counts
 * its orders and fills fpsMainSheet row by row in this method. Each tab 1 row gets an exchange, a
 * price stepped by a value or percentage and clamped to a limit price, and a quantity stepped the
 * same way, with the last row taking what is left. The form fields freezeQuantity and mbclear are
 * reset here and read later in the same click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using BALCommon = RaldeVia.MiraVex.clsBALCommon;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        #region Form Events
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Locals shared by the tabs: dbIncrQty and dbIncrVal are the percentage and fixed
            // price steps, dbQuantityPerc and lgQuantityByVal are the percentage and fixed
            // quantity steps, and lgQtyMID is the running sum of quantities already written to the
            // grid.
            double dbIncrQty = 0;
            double dbIncrVal = 0;
            double dbQuantityPerc = 0;
            long lgQuantityByVal = 0;
            string sPriceType = string.Empty;
            string sPrice = string.Empty;
            long lgQuantity = 0;
            long lgNSEQty = 0;
            long lgNumofOrder = 0;
            long lgQty = 0;
            long lgNumberof = 0;
            long lgnoof = 0;
            double dbPrice = 0;
            double dbDisPrice = 0;
            double dbRetPrice = 0;
            int iCtrPrice = 0;
            int iMainCtr = 0;
            long lgQtyFrom = 0;
            long lgQtyMID = 0;
            long lgOrdQty = 0;
            long lgTempOrdQty = 0;
            int iPQNoOfOrders = 0; //dealing with -ve slicing
            long lgPQQty = 0;
            long lgRemainingQty = 0;
            bool freezeQtyCheck = false;


            // lgOrdQty is the total outstanding quantity; in tab 1 every row is measured against
            // it, and the last row receives lgOrdQty minus the sum of the rows before it.
            lgOrdQty = BALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text);
            // Both form fields are reset on each click. freezeQuantity is refilled only for SS
            // market types or non-EQUITY instruments, so for an EQUITY order outside SS it stays
            // 0. mbclear is tested after GetQuantityLot calls below and must start false so a
            // value left from an earlier click does not abort this one.
            freezeQuantity = 0;
            mbclear = false;
            try
            {
                // Nothing below runs unless ValidateOrder passes; on failure the grid and the Send
                // button are left as they were.
                if (ValidateOrder())
                {
                    // SS orders take the expiry from lsExpiryDate1, other non-EQUITY orders take
                    // it from the expiry box; the cast to long drops any fractional part of the
                    // returned freeze quantity.
                    if (_snapshot.MktType == "SS")
                    {
                        freezeQuantity = (long)BALCommon.gobjclsValidation.GetFreezeQuantity(txtInstrument.Text, txtSecurity.Text, lsExpiryDate1, cboExchange.Text);
                    }
                    else if (txtInstrument.Text != "EQUITY")
                    {
                        freezeQuantity = (long)BALCommon.gobjclsValidation.GetFreezeQuantity(txtInstrument.Text, txtSecurity.Text, txtExpiry.Text, cboExchange.Text);
                    }
                    // Tab 2 clears the grid and builds slices per exchange; any exchange text
                    // other than NSE or BSE builds slices for both, NSE first. Send then follows
                    // the form field chkForLastSliceOrder.
                    if (tbMultiOrd.SelectedIndex == 2)
                    {
                        ClearRows();
                        if (cboExchange.Text == "NSE")
                        {
                            CreatePTSlice("NSE");
                        }
                        else if (cboExchange.Text == "BSE")
                        {
                            CreatePTSlice("BSE");
                        }
                        else
                        {
                            CreatePTSlice("NSE");
                            CreatePTSlice("BSE");
                        }
                        btnSend.Enabled = chkForLastSliceOrder;
                        return;
                    }
                    // Tab 3 needs an outstanding quantity typed in; a blank box puts focus back on
                    // it and leaves the grid untouched.
                    if (tbMultiOrd.SelectedIndex == 3)
                    {
                        if (txtOutQuantity.Text == string.Empty)
                        {
                            BALCommon.gobjclsFunction.MessageBoxShow(" Quantity cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtOutQuantity.Focus();
                            return;
                        }
                        Populate_Orders_VT_Slicing();
                        return;
                    }
                    // Tab 0 reads its settings, clears the grid and calls CreatePriceSlices, then
                    // returns, so the row loop further down is reached only when the selected tab
                    // is not 0, 2 or 3. An exchange other than NSE or BSE creates no slices here,
                    // though Send is still set from chkForLastSliceOrder.
                    if (tbMultiOrd.SelectedIndex == 0)
                    {
                        // Increment wins over decrement: a value in the increment box is used as
                        // typed, otherwise a value in the decrement box is negated, and both blank
                        // give 0. Percent mode fills dbIncrQty and value mode fills dbIncrVal.
                        // Example: decrement 2 in percent mode gives dbIncrQty = -2.
                        if (rdbPercent.Checked)
                        {
                            if (txtInc.Text == "")
                            {
                                if (txtDec.Text == "")
                                    dbIncrQty = 0;
                                else
                                    dbIncrQty = -1 * BALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text);
                            }
                            else
                            {
                                if (txtInc.Text == "")
                                    dbIncrQty = 0;
                                else
                                    dbIncrQty = BALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text);
                            }
                        }
                        else if (rdbVal.Checked)
                        {
                            if (txtInc.Text == "")
                            {
                                if (txtDec.Text == "")
                                    dbIncrVal = 0;
                                else
                                    dbIncrVal = -1 * BALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text);
                            }
                            else
                            {
                                if (txtInc.Text == "")
                                    dbIncrVal = 0;
                                else
                                    dbIncrVal = BALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text);
                            }
                        }
                        sPriceType = cboPrice.Text.ToString();
                        // A market order carries the price text "0.00"; any other price type takes
                        // the typed price.
                        if (sPriceType == "MKT")
                        {
                            sPrice = "0.00";
                        }
                        else
                        {
                            sPrice = txtPrice.Text;
                        }

                        // lgNSEQty becomes the size of the last slice: whatever the outstanding
                        // quantity leaves after NoOfOrders slices of OrdQty is added to one normal
                        // slice. Example: outstanding 1050, OrdQty 100, 10 orders gives 1050 -
                        // 1000 = 50, which is positive, so the last slice is 150; outstanding 900
                        // gives -100 and the last slice stays 100.
                        lgNSEQty = lgOrdQty - BALCommon.gobjclsFunction.ConvertToLong(txtOrdQty.Text) * BALCommon.gobjclsFunction.ConvertToLong(txtNoOfOrders.Text);
                        lgTempOrdQty = BALCommon.gobjclsFunction.ConvertToLong(txtOrdQty.Text);
                        if (lgNSEQty > 0)
                        {
                            lgNSEQty = lgNSEQty + lgTempOrdQty;
                        }
                        else
                        {
                            lgNSEQty = lgTempOrdQty;
                        }
                        lgQuantity = lgNSEQty;

                        lgNumofOrder = BALCommon.gobjclsFunction.ConvertToLong(txtNoOfOrders.Text);
                        // The limit price doubles as a sentinel: a blank limit means 0 outside SS
                        // and 999999 in SS, and both values are written back as a blank
                        // limit-price cell when rows are filled.
                        if (_snapshot.MktType != "SS")
                        {
                            if (txtPLimitPrice.Text != "")
                                dbDisPrice = BALCommon.gobjclsFunction.ConvertToDouble(txtPLimitPrice.Text);
                            else
                                dbDisPrice = 0;
                        }
                        else if (txtPLimitPrice.Text != "")
                            dbDisPrice = BALCommon.gobjclsFunction.ConvertToDouble(txtPLimitPrice.Text);
                        else
                            dbDisPrice = 999999;
                        ClearRows();
                        if (cboExchange.Text == "NSE")
                        {
                            CreatePriceSlices("NSE");
                        }
                        else if (cboExchange.Text == "BSE")
                        {
                            CreatePriceSlices("BSE");
                        }
                        btnSend.Enabled = chkForLastSliceOrder;
                        return;
                    }
                    //clearance priority tab
                    else if (tbMultiOrd.SelectedIndex == 1)
                    {
                        //For Price Tab
                        if (rdbPQPricePercent.Checked)
                        {
                            // The tab 1 price step follows the tab 0 rule, increment before
                            // decrement, percentage into dbIncrQty and fixed value into dbIncrVal;
                            // these feed the price column in the row loop.
                            if (txtPQPriceInc.Text == "")
                            {
                                if (txtPQPriceDec.Text == "")
                                    dbIncrQty = 0;
                                else
                                    dbIncrQty = -1 * BALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceDec.Text);
                            }
                            else
                            {
                                dbIncrQty = BALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceInc.Text);
                            }
                        }
                        else if (rdbPQPriceVal.Checked)
                        {
                            if (txtPQPriceInc.Text == "")
                            {
                                if (txtPQPriceDec.Text == "")
                                    dbIncrQty = 0;
                                else
                                    dbIncrVal = -1 * BALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceDec.Text);
                            }
                            else
                            {
                                dbIncrVal = BALCommon.gobjclsFunction.ConvertToDouble(txtPQPriceInc.Text);
                            }
                        }
                        //For Qty Tab
                        if (rdbPQPercent.Checked)
                        {
                            // The quantity step uses its own pair of boxes: a percentage goes to
                            // dbQuantityPerc and a fixed amount to lgQuantityByVal, increment
                            // again before decrement, and with both boxes blank the step stays 0.
                            if (txtPQInc.Text == "")
                            {
                                if (txtPQDec.Text != "")
                                    dbQuantityPerc = -1 * BALCommon.gobjclsFunction.ConvertToDouble(txtPQDec.Text);
                            }
                            else
                            {
                                if (txtPQInc.Text != "")
                                    dbQuantityPerc = BALCommon.gobjclsFunction.ConvertToDouble(txtPQInc.Text);
                            }
                        }
                        else if (rdbPQVal.Checked)
                        {
                            if (txtPQInc.Text == "")
                            {
                                if (txtPQDec.Text != "")
                                    lgQuantityByVal = -1 * BALCommon.gobjclsFunction.ConvertToLong(txtPQDec.Text);
                            }
                            else
                            {
                                if (txtPQInc.Text != "")
                                    lgQuantityByVal = BALCommon.gobjclsFunction.ConvertToLong(txtPQInc.Text);
                            }
                        }

                        // The branches below decide how many orders tab 1 needs and write the
                        // count to txtPQNoOfOrders, which is read back as lgNumofOrder. lgQty is
                        // the running slice size and lgQtyFrom the running total already covered.
                        lgQtyFrom = 0;
                        lgQty = BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);
                        lgNumberof = 0;
                        if (dbQuantityPerc == 0 && lgQuantityByVal == 0)
                        {
                            // With no quantity step the count is the integer quotient, and both
                            // branches compute it the same way; the remainder is not an extra
                            // order but is added to the last row later. Example: 1050 / 100 gives
                            // 10 orders, the tenth carrying 150. A zero order quantity makes this
                            // integer division throw, which ends in the catch block.
                            if (lgOrdQty % BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text) > 0)
                            {
                                lgnoof = lgOrdQty / BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);
                                txtPQNoOfOrders.Text = lgnoof.ToString();
                            }
                            else
                            {
                                lgnoof = lgOrdQty / BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);
                                txtPQNoOfOrders.Text = lgnoof.ToString();
                            }
                        }
                        else if (dbQuantityPerc == 0 && lgQuantityByVal != 0)
                        {
                            // Fixed-amount step: the first slice counts as one order, then each
                            // pass grows the slice by lgQuantityByVal and adds it to the total
                            // until the outstanding quantity is covered. Example: outstanding
                            // 1000, first 100, step +50 gives slices 100, 150, 200, 250, 300,
                            // reaching 1000 after five orders.
                            lgNumberof++;
                            lgQtyFrom = BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);

                            do
                            {
                                lgQty = lgQty + lgQuantityByVal;
                                // When a negative step drives the slice to zero or below before
                                // the total is covered, one last order is counted for the
                                // remainder and counting stops. Example: outstanding 1000, first
                                // 400, step -200 gives 400, then 200 (total 600), then 0, so three
                                // orders, the last taking 400.
                                if (lgQty <= 0 && lgQtyFrom < lgOrdQty)
                                {
                                    lgNumberof++;
                                    break;
                                }
                                else
                                {
                                    lgQtyFrom = lgQtyFrom + lgQty;
                                    lgNumberof++;
                                }
                            } while (lgQtyFrom < lgOrdQty);

                            txtPQNoOfOrders.Text = lgNumberof.ToString();
                        }
                        else if (dbQuantityPerc != 0 && lgQuantityByVal == 0)
                        {
                            // Percentage step: counted like the fixed step, but each slice grows
                            // by the truncated percentage of the previous slice.
                            lgNumberof++;
                            lgQtyFrom = BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);

                            do
                            {
                                if (txtInstrument.Text == "EQUITY")
                                {
                                    // For EQUITY, a step whose absolute size is under one unit
                                    // stops counting and adds one last order for the remainder.
                                    // Example: 0.5% of 100 is 0.5, so counting stops with two
                                    // orders.
                                    if (Math.Abs(dbQuantityPerc * lgQty / 100) >= 1)
                                    {
                                        // The percentage is applied to the product before
                                        // truncation. Example: 2.5% of 400 adds 10, giving 410.
                                        lgQty = lgQty + (long)(dbQuantityPerc * lgQty / 100);

                                    }
                                    else
                                    {
                                        lgNumberof++;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Other instruments always apply the step and then pass the
                                    // result through GetQuantityLot, so the count is based on the
                                    // adjusted quantities.
                                    if (txtInstrument.Text != "EQUITY")
                                    {
                                        lgQty = lgQty + (long)(dbQuantityPerc * lgQty / 100);
                                        lgQty = GetQuantityLot(lgQty);
                                    }
                                }
                                // Same stop rule as the fixed step: a slice at or below zero ends
                                // counting with one order for whatever is left.
                                if (lgQty <= 0 && lgQtyFrom < lgOrdQty)
                                {
                                    lgNumberof++;
                                    break;
                                }
                                else
                                {
                                    lgQtyFrom = lgQtyFrom + lgQty;
                                    lgNumberof++;
                                }
                            } while (lgQtyFrom < lgOrdQty);

                            txtPQNoOfOrders.Text = lgNumberof.ToString();
                        }
                        // At most 350 orders per generation; a higher count clears the grid and
                        // ends the click. The same limit is checked again before an extra slice is
                        // added at the end.
                        if (BALCommon.gobjclsFunction.ConvertToLong(txtPQNoOfOrders.Text) > 350)
                        {
                            BALCommon.gobjclsFunction.MessageBoxShow("Cannot be sliced in to more than 350 orders", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ClearRows();
                            return;
                        }
                        // Unlike tab 0, a market price type does not replace the price text here;
                        // market rows are written as "MKT" in the loop either way.
                        sPriceType = cboPQPrice.Text;
                        sPrice = txtPQPrice.Text;

                        lgNumofOrder = BALCommon.gobjclsFunction.ConvertToLong(txtPQNoOfOrders.Text);
                        // lgTempOrdQty starts as the first slice size and is stepped from row to
                        // row in the loop, giving the size a row has before any remainder
                        // adjustment.
                        lgTempOrdQty = BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);
                        if (_snapshot.MktType != "SS")
                        {
                            if (txtPQLimitPrice.Text != "")
                                dbDisPrice = BALCommon.gobjclsFunction.ConvertToDouble(txtPQLimitPrice.Text);
                            else
                                dbDisPrice = 0;
                        }
                        else if (txtPQLimitPrice.Text != "")
                            dbDisPrice = BALCommon.gobjclsFunction.ConvertToDouble(txtPQLimitPrice.Text);
                        else
                            dbDisPrice = 999999;
                    }

                    // iMainCtr is the row index being written; it starts one below
                    // NonEmptyRowCount and is raised before each write. The price and quantity
                    // rules test iMainCtr == 0 to find the first row.
                    ClearRows();
                    iCtrPrice = fpsMainSheet.RowCount + 1;
                    iMainCtr = fpsMainSheet.NonEmptyRowCount - 1;
                    // One pass per order: each adds a row, writes the exchange, price and limit
                    // price, and for tab 1 the quantity. Several conditions inside end the click
                    // early, some after clearing the grid.
                    for (int l = 0; l < lgNumofOrder; l++)
                    {
                        fpsMainSheet.RowCount = fpsMainSheet.RowCount + 1;
                        iMainCtr += 1;
                        fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_EXCHANGE].Index].Text = cboExchange.Text;
                        if (tbMultiOrd.SelectedIndex != 2)
                        {
                            if (sPriceType != "MKT")
                            {
                                // The first row and a zero step take the base price. After that
                                // sPrice is overwritten with each row's result, so steps compound:
                                // a +0.50 value step on 100.00 gives 100.50, 101.00, 101.50.
                                if (iMainCtr == 0 || (dbIncrQty == 0 && dbIncrVal == 0))
                                {
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = sPrice;
                                }
                                else if (dbIncrQty == 0 && dbIncrVal != 0)
                                {
                                    dbRetPrice = BALCommon.gobjclsFunction.ConvertToDouble(sPrice) + dbIncrVal;
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = dbRetPrice.ToString(_priceFormat);
                                    sPrice = dbRetPrice.ToString();
                                    // Outside SS a stepped price below 1 is raised to 1.00; the
                                    // check further down treats 1 or less as too low, so reaching
                                    // this floor ends generation with the "price becomes zero"
                                    // message.
                                    if (_snapshot.MktType != "SS" && BALCommon.gobjclsFunction.ConvertToDouble(sPrice) < 1)
                                    {
                                        sPrice = "1.00";
                                        fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = sPrice;
                                    }
                                }
                                else if (dbIncrQty != 0 && dbIncrVal == 0)
                                {
                                    // The percentage step applies to the previous row's price, and
                                    // the result is rounded down to a multiple of 0.05 by scaling
                                    // to hundredths and cutting off the remainder modulo 5.
                                    // Example with a two-decimal _priceFormat: 101.00 +1% is
                                    // 102.01, scaled 10201, which leaves 1 over a multiple of 5
                                    // and becomes 10200, so the row shows 102.00.
                                    dbRetPrice = BALCommon.gobjclsFunction.ConvertToDouble(sPrice) + BALCommon.gobjclsFunction.ConvertToDouble(sPrice) * dbIncrQty / 100;
                                    dbPrice = Convert.ToDouble((dbRetPrice * 100).ToString(_priceFormat));
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = dbRetPrice.ToString(_priceFormat);
                                    if (dbPrice % 5 == 0)
                                        dbRetPrice = dbPrice;
                                    else
                                        dbRetPrice = dbPrice - dbPrice % 5;
                                    dbRetPrice = dbRetPrice / 100;
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = dbRetPrice.ToString(_priceFormat);
                                    sPrice = dbRetPrice.ToString();
                                    if (_snapshot.MktType != "SS" && BALCommon.gobjclsFunction.ConvertToDouble(sPrice) < 1)
                                    {
                                        sPrice = "1.00";
                                        fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = sPrice;
                                    }
                                }
                            }
                            else
                            {
                                fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = "MKT";
                            }
                            if (sPriceType != "MKT")
                            {
                                // Outside SS any non-market price of 1 or less clears the whole
                                // grid with a message, including a typed base price on the first
                                // row.
                                if (_snapshot.MktType != "SS" && BALCommon.gobjclsFunction.ConvertToDouble(sPrice) <= 1)
                                {
                                    BALCommon.gobjclsFunction.MessageBoxShow("Order price becomes zero or less than zero. Check increment/decrement!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    ClearRows();
                                    return;
                                }
                                // The limit price clamps each row: for B a price above a positive
                                // limit is lowered to it, for S a price below a positive limit is
                                // raised to it. BSP and SSP apply the same clamps but only skip
                                // the SS blank-limit value 999999, not 0. Example: buying with
                                // limit 105, a stepped price of 106.50 is written as 105.00.
                                if (txtBuySell.Text.ToUpper() == "B")
                                {
                                    if (BALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text) > dbDisPrice && dbDisPrice > 0)
                                        fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = dbDisPrice.ToString(_priceFormat);
                                }
                                else if (txtBuySell.Text.ToUpper() == "S")
                                {
                                    if (BALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text) < dbDisPrice && dbDisPrice > 0)
                                        fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = dbDisPrice.ToString(_priceFormat);
                                }
                                else if (txtBuySell.Text.ToUpper() == "BSP")
                                {
                                    if (BALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text) > dbDisPrice && dbDisPrice != 999999)
                                        fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = dbDisPrice.ToString(_priceFormat);
                                }
                                else if (txtBuySell.Text.ToUpper() == "SSP")
                                {
                                    if (BALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text) < dbDisPrice && dbDisPrice != 999999)
                                        fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = dbDisPrice.ToString(_priceFormat);
                                }
                            }
                        }
                        else if (sPriceType != "MKT")
                        {
                            fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = sPrice;
                        }
                        else
                        {
                            fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_PRICE].Index].Text = "MKT";
                        }
                        // Limit-price column: a market order gets a blank, and otherwise the
                        // blank-limit sentinel (0 outside SS, 999999 in SS) is written as a blank
                        // instead of a number.
                        if (sPriceType != "MKT")
                        {
                            if (_snapshot.MktType != "SS")
                            {
                                if (dbDisPrice == 0)
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = "";
                                else
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = dbDisPrice.ToString(_priceFormat);
                            }
                            else
                            {
                                if (dbDisPrice == 999999)
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = "";
                                else
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = dbDisPrice.ToString(_priceFormat);
                            }
                        }
                        else
                        {
                            fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = "";
                        }
                        //Clearance Priority Logic
                        if (tbMultiOrd.SelectedIndex == 1)
                        {
                            // Tab 1 quantities: row 0 starts from the typed order quantity and
                            // later rows step lgTempOrdQty in the same way as the counting loop.
                            if (iMainCtr == 0)
                            {
                                lgTempOrdQty = BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text);
                            }
                            else if (dbQuantityPerc == 0 && lgQuantityByVal != 0)
                            {
                                lgTempOrdQty = lgTempOrdQty + lgQuantityByVal;
                            }
                            else if (dbQuantityPerc != 0 && lgQuantityByVal == 0)
                            {
                                // As in the counting loop above, the percentage is applied to the
                                // product before truncation, so the grid quantities follow the
                                // ones used to count orders.
                                lgTempOrdQty = lgTempOrdQty + (long)(dbQuantityPerc * lgTempOrdQty / 100);
                                if (txtInstrument.Text != "EQUITY")
                                {
                                    lgTempOrdQty = GetQuantityLot(lgTempOrdQty);
                                }
                                // On the last pass of a percentage step lgQuantity is set to the
                                // remainder; the last-row branch below sets it again for every
                                // step mode.
                                if (l == lgNumofOrder - 1)
                                {
                                    lgNSEQty = lgOrdQty - lgQtyMID;
                                    lgQuantity = lgNSEQty;
                                }
                            }
                            // Rows other than the last take the stepped size while outstanding
                            // quantity remains. EQUITY rows use lgTempOrdQty directly with
                            // CalcDiscQty for the disclosed quantity; other instruments write
                            // GetQuantityLot's result into both quantity and disclosed quantity.
                            if (lgOrdQty - lgQtyMID > 0 && l != lgNumofOrder - 1)
                            {
                                if (txtInstrument.Text == "EQUITY")
                                {
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_QUANTITY].Index].Text = lgTempOrdQty.ToString();
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(lgTempOrdQty);
                                }
                                else
                                {
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(lgTempOrdQty).ToString();
                                    fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = GetQuantityLot(lgTempOrdQty).ToString();
                                    // mbclear was reset at the start of the click and is tested
                                    // right after the GetQuantityLot calls; a true value clears
                                    // the grid and ends the click.
                                    if (mbclear)
                                    {
                                        ClearRows();
                                        return;
                                    }
                                }
                                // lgQtyMID sums the quantities as written, read back from the
                                // cell, so the last row's remainder uses the lot-adjusted values
                                // and not lgTempOrdQty.
                                lgQtyMID = lgQtyMID + BALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                            }
                            else
                            {
                                // The last row, or any row reached after the outstanding quantity
                                // is used up, takes lgOrdQty minus everything written so far.
                                // lgRemainingQty is how far that remainder exceeds the stepped
                                // size, which is what an extra slice would carry. Example:
                                // outstanding 1050 in slices of 100 leaves 150 on the tenth row,
                                // so lgRemainingQty is 50.
                                lgNSEQty = lgOrdQty - lgQtyMID;
                                fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_QUANTITY].Index].Text = lgNSEQty.ToString();
                                fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(lgNSEQty);
                                lgPQQty = BALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                if (tbMultiOrd.SelectedIndex == 1)
                                {
                                    lgQuantity = lgNSEQty;
                                }
                                lgRemainingQty = lgQuantity - lgTempOrdQty;
                                //dealing with -ve slicing
                                if (fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_QUANTITY].Index].Text == "0")
                                {
                                    // A zero remainder means earlier rows already covered the
                                    // outstanding quantity: the empty row is removed, a count is
                                    // reported and Send is enabled.
                                    iPQNoOfOrders = l - 1;
                                    fpsMainSheet.Rows[iMainCtr].Remove();
                                    BALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + iPQNoOfOrders.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    btnSend.Enabled = true;
                                    return;
                                }
                                // A negative remainder means the earlier rows overshoot. It is
                                // added into the row at index l - 1 when their sum stays positive,
                                // lowering that row by the overshoot, and the negative row is
                                // removed. Example: a previous row of 300 and a remainder of -100
                                // leave 200.
                                if (BALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[iMainCtr, fpsMainSheet.Columns[col_QUANTITY].Index].Text) < 0)
                                {
                                    iPQNoOfOrders = l - 1;

                                    if (lgPQQty + BALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[iPQNoOfOrders, fpsMainSheet.Columns[col_QUANTITY].Index].Text) > 0)
                                    {
                                        lgPQQty = lgPQQty + BALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[iPQNoOfOrders, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                        fpsMainSheet.Cells[iPQNoOfOrders, fpsMainSheet.Columns[col_QUANTITY].Index].Text = lgPQQty.ToString();
                                        fpsMainSheet.Cells[iPQNoOfOrders, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(lgPQQty);
                                    }

                                    fpsMainSheet.Rows[iMainCtr].Remove();
                                    BALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + iMainCtr.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    btnSend.Enabled = true;
                                    return;
                                }
                                if (lgQtyMID > lgOrdQty)
                                {
                                    BALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    ClearRows();
                                    return;
                                }
                            }
                        }
                        if (iMainCtr > iCtrPrice)
                            fpsMainSheet.RowCount = iCtrPrice++;
                    }

                    // Last-slice check; only tab 1 reaches it, since tab 0 returned earlier. It
                    // runs when rdbNoOfOrders is not checked and lblPQPerVal is empty, and a last
                    // slice no larger than the typed order quantity enables Send at once.
                    if (tbMultiOrd.SelectedIndex == 0 || tbMultiOrd.SelectedIndex == 1)
                    {
                        if (!rdbNoOfOrders.Checked && lblPQPerVal.Text == String.Empty)
                        {
                            if (tbMultiOrd.SelectedIndex == 0 && lgQuantity <= BALCommon.gobjclsFunction.ConvertToLong(txtOrdQty.Text))
                            {
                                btnSend.Enabled = true;

                                return;
                            }
                            else if (tbMultiOrd.SelectedIndex == 1 && lgQuantity <= BALCommon.gobjclsFunction.ConvertToLong(txtPQOrdQty.Text))
                            {
                                btnSend.Enabled = true;

                                return;
                            }
                            // Otherwise the user is asked whether to split the oversized last
                            // slice; a return value of 2 keeps it as one order, any other value
                            // adds a new slice.
                            if (2 == BALCommon.gobjclsFunction.MessageBoxShowReturn("The current last slice order qty is more than specified quantity.\r\n Do you want to create additional slice with the remaining unadjusted quantity?", MessageBoxIcon.Question))
                            {
                                if (tbMultiOrd.SelectedIndex != 3)
                                {
                                    int idxValue = 0;
                                    // For non-EQUITY instruments the kept last row is compared
                                    // with freezeQuantity; above it, a message gives the excess
                                    // plus one and the click ends without enabling Send. Example:
                                    // a last row of 1900 with freeze quantity 1800 reports 101.
                                    if (txtInstrument.Text != "EQUITY")
                                    {
                                        idxValue = fpsMainSheet.NonEmptyRowCount - 1;
                                        lgPQQty = BALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[idxValue, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                        if (lgPQQty > freezeQuantity)
                                        {
                                            freezeQtyCheck = true;
                                        }
                                        else
                                        {
                                            freezeQtyCheck = false;
                                        }


                                        if (freezeQtyCheck)
                                        {
                                            lgPQQty = lgPQQty - freezeQuantity + 1;
                                            BALCommon.gobjclsFunction.MessageBoxShow("Your last Order Qty has exceeded freeze qty by " + lgPQQty.ToString() + ".", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        btnSend.Enabled = true;
                                    }
                                }
                                btnSend.Enabled = true;
                                return;
                            }
                            else
                            {
                                // At 350 orders or more no slice is added, but Send is still
                                // enabled so the existing rows can be sent.
                                if (lgNumofOrder >=  350)
                                {
                                    BALCommon.gobjclsFunction.MessageBoxShow("Additional slice can't be created as maximum number of slices allowed is 350.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    btnSend.Enabled = true;
                                    return;
                                }
                                double NOfOrdInc = 0.0;
                                int SliceIndex = 0;
                                long QuantityNew = 0;
                                string priceNew = String.Empty;
                                string DiscpriceNew = String.Empty;

                                // Both order-count boxes are raised by one, and lgNumofOrder with
                                // them, so both tabs show the new total.
                                NOfOrdInc = BALCommon.gobjclsFunction.ConvertToDouble(txtNoOfOrders.Text);
                                NOfOrdInc += 1;//Num of orders
                                txtNoOfOrders.Text = NOfOrdInc.ToString();
                                NOfOrdInc = 0.0;
                                NOfOrdInc = BALCommon.gobjclsFunction.ConvertToDouble(txtPQNoOfOrders.Text);
                                NOfOrdInc += 1;//Num of orders
                                txtPQNoOfOrders.Text = NOfOrdInc.ToString();
                                lgNumofOrder += 1;

                                // The split moves the excess out of the last row: it keeps
                                // lgQuantity - lgRemainingQty, the stepped size, and a new row
                                // below gets lgRemainingQty with the same exchange, price and
                                // limit price. Example: a last row of 150 with lgRemainingQty 50
                                // becomes 100, and the new row holds 50.
                                SliceIndex = fpsMainSheet.NonEmptyRowCount - 1;
                                QuantityNew = lgQuantity - lgRemainingQty;

                                fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = QuantityNew.ToString();
                                fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(QuantityNew);

                                priceNew = fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_PRICE].Index].Text;
                                DiscpriceNew = fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text;

                                //intializing the sheet with new row
                                fpsMainSheet.RowCount = fpsMainSheet.RowCount + 1;

                                SliceIndex++;
                                fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_EXCHANGE].Index].Text = cboExchange.Text;
                                fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_PRICE].Index].Text = priceNew;
                                fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = lgRemainingQty.ToString();
                                fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(lgRemainingQty);

                                fpsMainSheet.Cells[SliceIndex, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = DiscpriceNew;
                            }
                        }
                    }
                    // Reached after the row loop on paths that did not return, including when the
                    // last-slice check is skipped.
                    btnSend.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                BALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, "", this.Name + " btnGenerate_Click", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, DateTime.Now.ToString(), EnumRequestType.Other);
            }
        }

        #endregion

    }
}
