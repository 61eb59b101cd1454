/*
 * Turns the quantity, price and strategy fields of the multi-order form into a block of order rows
 * added to fpsMainSheet, one row per requested order. A single method reads the inputs once and
 * then loops over the new rows. For each row it writes the exchange, a price that may be stepped
 * from the row before by a percent or an absolute value and then held against the limit price, the
 * limit price shown, and a quantity split by the chosen strategy. It relies on state kept
 * elsewhere in the partial class: _snapshot.MktType sets the price floor and the no-limit marker,
 * freezeQuantity and chkForLastSliceOrder flag an oversized last order, and mbclear is checked
 * after each GetQuantityLot call and makes the run clear the rows and stop. Invalid prices or
 * quantities end the run early with a message box, and the run either calls ClearRows or leaves
 * the rows written so far.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;


using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        /// <summary>
        /// Fills the new rows in one pass per requested order. Price and limit cells always go to
        /// row lnCnt, which walks down from the first new row, while some strategies write
        /// quantities to lnNewRow, which walks up from the last new row. Nothing is returned: the
        /// results live only in the sheet, any exception is logged rather than raised, and exchange
        /// is copied unchanged into every new row.
        /// </summary>
        private void CreatePriceSlices(string exchange)
        {
            Int64 llTotalQuantity = 0;
            // Counts the passes made by the Residual and Acc. strategies; it is compared with
            // llSlice to gate their quantity step.
            Int64 llMaxSlice = 0;
            Int64 llQuantity = 0;
            Int64 llOrderQty = 0;
            // Running sum of the quantities written so far; the fixed-size splits compare it with
            // llTotalQuantity to find what is left.
            Int64 llCnt = 0;
            Int64 llSlice = 0;
            Int64 llTotalSlice = 0;
            Int64 llLotSize = 0;
            Int64 llQuantityLot = 0;
            double lTotalQuantity = 0;
            Int64 lStepMultiple = 0;
            // Carry between passes: for Residual it holds the lots left over by the integer
            // division, and for the Acc. strategies it holds the lots already handed out.
            Int64 lMaxMultiple = 0;
            string lsPrice = string.Empty;
            int lnRow = 0;
            int lnCnt = 0;
            int lnNewRow = 0;
            string lsPriceType = string.Empty;
            // Signed percent step used when the percent option is chosen; a decrement is stored as
            // a negative number.
            double lIncValue = 0;
            // Signed absolute price step used when the value option is chosen; despite its name it
            // also holds increments. At most one of lIncValue and lDecValue is non-zero, because
            // each option sets only its own variable and both start at 0.
            double lDecValue = 0;
            double lCalclteValue = 0;
            // Bound taken from txtPLimitPrice; 0 and 999999 act as no-limit markers depending on
            // the market type, as set below.
            double lLimitPrice = 0;
            try
            {
                // Reset to true on every run; only a last slice larger than freezeQuantity sets it
                // back to false.
                chkForLastSliceOrder = true;
                lblErrMessage.Text = "";
                llTotalQuantity = clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text);
                // Outstanding quantity minus what the requested orders would take at the fixed
                // order size. For example, 1000 outstanding with 300 per order and 3 orders gives
                // 100.
                llQuantity = llTotalQuantity - clsBALCommon.gobjclsFunction.ConvertToLong(txtOrdQty.Text) * clsBALCommon.gobjclsFunction.ConvertToLong(txtNoOfOrders.Text);
                llOrderQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtOrdQty.Text);
                // Number of orders, and so of new rows; it also bounds the loop and drops by one
                // whenever Residual or Acc. At End removes a zero-quantity row.
                llTotalSlice = clsBALCommon.gobjclsFunction.ConvertToLong(txtNoOfOrders.Text);

                #region Percent/Value
                // Only one step field is used: a non-empty txtInc wins, otherwise a non-empty
                // txtDec is used negated, otherwise there is no step.
                if (rdbPercent.Checked == true)
                {
                    if (txtInc.Text == "")
                    {
                        if (txtDec.Text == "")
                        {
                            lIncValue = 0;
                        }
                        else
                        {
                            // Example: with the increment empty and a decrement of 2 the value is
                            // -2, so each row is 2% below the row before.
                            lIncValue = -1 * clsBALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text);
                        }
                    }
                    else
                    {
                        if (txtInc.Text == "")
                        {
                            lIncValue = 0;
                        }
                        else
                        {
                            // txtInc has text in this branch, so any decrement entered with it is
                            // ignored.
                            lIncValue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text);
                        }
                    }
                }
                else if (rdbVal.Checked == true)
                {
                    // Same precedence as the percent branch, but the result is an absolute amount
                    // added to each row's price.
                    if (txtInc.Text == "")
                    {
                        if (txtDec.Text == "")
                        {
                            lDecValue = 0;
                        }
                        else
                        {
                            lDecValue = -1 * clsBALCommon.gobjclsFunction.ConvertToDouble(txtDec.Text);
                        }
                    }
                    else
                    {
                        if (txtInc.Text == "")
                        {
                            lDecValue = 0;
                        }
                        else
                        {
                            lDecValue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtInc.Text);
                        }
                    }
                }
                #endregion

                lsPriceType = cboPrice.Text.ToString();
                // A market order carries no price, so the base price becomes 0.00 and the rows
                // later show MKT instead of a number.
                if (lsPriceType == "MKT")
                {
                    lsPrice = "0.00";
                }
                else
                {
                    lsPrice = txtPrice.Text;
                }
                #region Limit Price
                // An empty limit price means no limit. Outside SS it is stored as 0 and inside SS
                // as 999999, and the later checks and the limit column test for the matching
                // marker.
                if (_snapshot.MktType != "SS")
                {
                    if (txtPLimitPrice.Text != "")
                    {
                        lLimitPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPLimitPrice.Text);
                    }
                    else
                    {
                        lLimitPrice = 0;
                    }

                }
                else
                {
                    if (txtPLimitPrice.Text != "")
                    {
                        lLimitPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPLimitPrice.Text);

                    }
                    else
                    {
                        // The BSP and SSP checks and the limit column all read 999999 as no limit.
                        lLimitPrice = 999999;
                    }
                }


                #endregion
                // Turns the leftover from above into the size of a final slice: with 100 left over
                // and 300 per order it becomes 400, and with nothing left over it is just the
                // order size.
                if (llQuantity > 0)
                {
                    llQuantity += llOrderQty;
                }
                else
                {
                    llQuantity = llOrderQty;
                }
                // Fixed copy of the requested order count; unlike llTotalSlice it is never reduced
                // when a row is removed, so the Residual and Acc. calculations keep dividing by
                // the original count.
                llSlice = llTotalSlice;

                // Grows the sheet so that the existing non-empty rows plus llTotalSlice new rows
                // fit. lnCnt starts one before the first new row, because it is incremented before
                // each write. lnNewRow starts at the last new row and counts down for
                // the strategies that fill from the bottom.
                lnRow = (fpsMainSheet.RowCount + 1);
                lnCnt = fpsMainSheet.NonEmptyRowCount - 1;
                // Example: with 2 non-empty rows and 3 orders, lnCnt starts at 1 so the first
                // write goes to row 2, lnNewRow is 4, and the sheet is sized to 5 rows.
                lnNewRow = fpsMainSheet.NonEmptyRowCount + clsBALCommon.gobjclsFunction.ConvertToInt(llTotalSlice.ToString()) - 1;
                lnRow = lnNewRow + 1;
                fpsMainSheet.RowCount = lnRow;
                // The bound is re-read on every pass, because Residual and Acc. At End lower
                // llTotalSlice and step i back after removing a row.
                for (int i = 0; i < llTotalSlice; i++)
                {
                    // RowCount is assigned before lnRow is incremented, so the first pass keeps
                    // the size set above.
                    fpsMainSheet.RowCount = lnRow++;
                    lnCnt++;
                    // lnCnt is incremented before any write, so this is the next new row counting
                    // from the top.
                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_EXCHANGE]).Index].Text = exchange;

                    #region Fill Price

                    // On the tab with index 2 the price is never stepped or checked against the
                    // limit; every row gets the entered price, or MKT.
                    if ((tbMultiOrd.SelectedIndex) != 2)
                    {
                        if (lsPriceType != "MKT")
                        {
                            // The step is skipped only for sheet row 0 or when no step was
                            // entered. When the sheet already holds rows, even the first new row
                            // is stepped from the base price.
                            if (lnCnt == 0 || (lIncValue == 0 && lDecValue == 0))
                            {
                                fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lsPrice;
                            }
                            else
                            {
                                if (lIncValue == 0 && lDecValue != 0)
                                {
                                    // Absolute step that builds row by row: a base of 100.00 with
                                    // a step of 0.50 gives 100.50, then 101.00, and so on.
                                    lCalclteValue = clsBALCommon.gobjclsFunction.ConvertToDouble(lsPrice) + lDecValue;
                                    // The cell gets the _priceFormat text, while lsPrice below
                                    // keeps the full value.
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lCalclteValue.ToString(_priceFormat);
                                    // lsPrice keeps the unformatted result, so the next row steps
                                    // from this row's price rather than from the base price.
                                    lsPrice = lCalclteValue.ToString();
                                    if (_snapshot.MktType != "SS")
                                    {
                                        // Outside SS a stepped price below 1 is raised to 1.00;
                                        // the check under Price Validation then treats 1.00 as too
                                        // low and ends the run.
                                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsPrice) < 1)
                                        {
                                            lsPrice = "1.00";
                                            fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lsPrice;
                                        }
                                    }

                                }
                                else if (lIncValue != 0 && lDecValue == 0)
                                {
                                    // Percent step taken on the previous row's price, so it
                                    // compounds: a base of 100 at +1.5% gives 101.5, then
                                    // 103.0225, which the rounding below brings to 103.00.
                                    lCalclteValue = clsBALCommon.gobjclsFunction.ConvertToDouble(lsPrice) + ((clsBALCommon.gobjclsFunction.ConvertToDouble(lsPrice)) * lIncValue / 100);
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lCalclteValue.ToString(_priceFormat);

                                    // Rounds the price down to a multiple of 0.05 by working in
                                    // hundredths: 101.23 becomes 10123, minus 10123 % 5 = 3, which
                                    // gives 10120 and so 101.20. A price that is itself a multiple
                                    // of 5 is only scaled.
                                    if ((lCalclteValue % 5) == 0)
                                    {
                                        lCalclteValue = lCalclteValue * 100;
                                    }
                                    else
                                    {
                                        lCalclteValue = (lCalclteValue * 100) - ((lCalclteValue * 100) % 5);
                                    }

                                    lCalclteValue = lCalclteValue / 100;

                                    // Overwrites the unrounded value written above, so the cell
                                    // ends up with the rounded price, which also becomes the base
                                    // for the next row.
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lCalclteValue.ToString(_priceFormat);
                                    lsPrice = lCalclteValue.ToString();
                                    if (_snapshot.MktType != "SS")
                                    {
                                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsPrice) < 1)
                                        {
                                            lsPrice = "1.00";
                                            fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lsPrice;
                                        }
                                    }
                                }

                            }

                        }
                        else
                        {
                            // Market orders show MKT in the price column instead of a number.
                            fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = "MKT";
                        }


                        #region Price Validation

                        // Validation runs for every priced row, including rows that kept the base
                        // price unchanged.
                        if (lsPriceType != "MKT")
                        {
                            if (_snapshot.MktType != "SS")
                            {
                                // Outside SS any price of 1 or less, including the 1.00 floor set
                                // above, clears the rows and stops the run.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsPrice) <= 1)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Order price becomes zero or less than zero. Check increment/decrement!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ClearRows();
                                    return;
                                }
                            }
                            // Buy: the cell is capped at the limit when a positive limit is set.
                            // Only the cell changes; lsPrice keeps the uncapped value, so later
                            // rows go on stepping from it.
                            if (txtBuySell.Text.ToUpper() == "B")
                            {
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text) > lLimitPrice && lLimitPrice > 0)
                                {
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lLimitPrice.ToString(_priceFormat);
                                }
                            }
                            else if (txtBuySell.Text.ToUpper() == "S")
                            {
                                // Sell: the cell is raised to the limit when the price falls below
                                // a positive limit.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text) < lLimitPrice && lLimitPrice > 0)
                                {
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lLimitPrice.ToString(_priceFormat);
                                }
                            }
                            else if (txtBuySell.Text.ToUpper() == "BSP")
                            {
                                // BSP and SSP use 999999 rather than 0 as the no-limit marker;
                                // apart from that they cap or raise like B and S.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text) > lLimitPrice && lLimitPrice != 999999)
                                {
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lLimitPrice.ToString(_priceFormat);
                                }
                            }
                            else if (txtBuySell.Text.ToUpper() == "SSP")
                            {
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text) < lLimitPrice && lLimitPrice != 999999)
                                {
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lLimitPrice.ToString(_priceFormat);
                                }
                            }
                        }
                        #endregion

                    }
                    else
                    {
                        // On the index 2 tab there is no stepping, no flooring and no limit check.
                        if (lsPriceType != "MKT")
                        {
                            fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = lsPrice;
                        }
                        else
                        {
                            fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_PRICE]).Index].Text = "MKT";
                        }

                    }
                    #endregion

                    #region Fill Limit Price

                    // The limit column shows a number only when a limit was entered; the 0 and
                    // 999999 markers and market orders leave it empty.
                    if (lsPriceType != "MKT")
                    {
                        if (_snapshot.MktType != "SS")
                        {
                            if (lLimitPrice == 0)
                            {
                                fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_LIMITPRICE]).Index].Text = "";
                            }
                            else
                            {
                                fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_LIMITPRICE]).Index].Text = lLimitPrice.ToString(_priceFormat);
                            }

                        }
                        else
                        {
                            if (lLimitPrice == 999999)
                            {
                                fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_LIMITPRICE]).Index].Text = "";
                            }
                            else
                            {
                                fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_LIMITPRICE]).Index].Text = lLimitPrice.ToString(_priceFormat);
                            }

                        }
                    }
                    else
                    {
                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_LIMITPRICE]).Index].Text = "";

                    }

                    #endregion

                    #region Fill qty

                    // With the number-of-orders option the strategy chooses the split; otherwise
                    // the fixed-size split further down is used for every strategy and only its
                    // direction changes.
                    if (rdbNoOfOrders.Checked == true)
                    {
                        switch (cboPriceStrategy.Text.ToString())
                        {
                            case "Remaining At End":

                                // Full order-size slices are written top-down while quantity
                                // remains and this is not the last pass. The last pass, or any
                                // pass after the total is used up, takes the remainder. Example:
                                // 1000 outstanding, 300 per order and 3 orders gives 300, 300,
                                // 400.
                                if (llTotalQuantity - llCnt > 0 && i != (llTotalSlice - 1))
                                {
                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llOrderQty.ToString();
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llOrderQty);
                                    }
                                    else
                                    {
                                        // Non-equity quantities go through GetQuantityLot, and
                                        // both the quantity and disclosed columns take its result;
                                        // mbclear is checked right after so the run can stop with
                                        // the rows cleared.
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    // Adds the value read back from the cell, so the running total
                                    // counts the lot-adjusted quantity that was actually written.
                                    llCnt += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                                }
                                else
                                {
                                    // Whatever the earlier slices left of the total; it is zero or
                                    // negative when the order size times the slices written so far
                                    // already reaches the total.
                                    llQuantity = llTotalQuantity - llCnt;
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llQuantity.ToString();
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llQuantity);
                                    llCnt += llQuantity;
                                    // A freezeQuantity of 0 turns the check off. An oversized last
                                    // slice is still written, but the user is told and
                                    // chkForLastSliceOrder is cleared.
                                    if (freezeQuantity != 0 && llQuantity > freezeQuantity)
                                    {
                                        // Example: a remainder of 1900 against a freeze quantity
                                        // of 1800 puts 101 in the message.
                                        Int64 diffInQty = llQuantity - freezeQuantity + 1;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + diffInQty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        chkForLastSliceOrder = false;
                                    }
                                    // Example: 900 outstanding, 300 per order and 5 orders fills
                                    // three rows, then finds nothing left, blanks the fourth row
                                    // and reports 3 orders; the rows already written stay in the
                                    // sheet.
                                    if (llQuantity == 0)
                                    {
                                        fpsMainSheet.Cells[lnCnt, 0, lnCnt, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    else if (llQuantity < 0)
                                    {
                                        Int64 llPrevQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i - 1, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                                        if (llPrevQty + llQuantity > 0)
                                        {
                                            fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Value = llPrevQty + llQuantity;
                                            fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Value = CalcDiscQty(llPrevQty + llQuantity);
                                        }
                                        fpsMainSheet.Cells[lnCnt, 0, lnCnt, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);


                                        return;
                                    }
                                    else if (llCnt > llTotalQuantity)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ClearRows();
                                        return;
                                    }
                                }


                                break;

                            // Same split as Remaining At End, but quantities go into lnNewRow
                            // counting up from the bottom. When all passes run, the remainder
                            // slice lands in the topmost new row while prices still run top-down.
                            case "Remaining At Start":

                                if (llTotalQuantity - llCnt > 0 && i != (llTotalSlice - 1))
                                {
                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llOrderQty.ToString();
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llOrderQty);
                                    }
                                    else
                                    {
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    llCnt += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                                }
                                else
                                {
                                    llQuantity = llTotalQuantity - llCnt;
                                    fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llQuantity.ToString();
                                    fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llQuantity);
                                    llCnt += llQuantity;
                                    if (freezeQuantity != 0 && llQuantity > freezeQuantity)
                                    {
                                        Int64 diffInQty = llQuantity - freezeQuantity + 1;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + diffInQty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        chkForLastSliceOrder = false;
                                    }
                                    if (llQuantity == 0)
                                    {
                                        fpsMainSheet.Cells[lnNewRow, 0, lnNewRow, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    else if (llQuantity < 0)
                                    {
                                        Int64 llPrevQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i - 1, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                                        if (llPrevQty + llQuantity > 0)
                                        {
                                            fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Value = llPrevQty + llQuantity;
                                            fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Value = CalcDiscQty(llPrevQty + llQuantity);
                                        }
                                        fpsMainSheet.Cells[lnNewRow, 0, lnNewRow, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    else if (llCnt > llTotalQuantity)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ClearRows();
                                        return;
                                    }
                                }
                                // Moves one row up for the next pass, after either the fixed-size
                                // path or the remainder path.
                                lnNewRow--;

                                break;

                            // Spreads the total as whole lots as evenly as possible, carrying the
                            // lots left by each integer division into the next pass.
                            case "Residual":

                                // llMaxSlice counts passes from 0, and row removals keep the pass
                                // count at the original order count, so this test holds on every
                                // pass.
                                if (llMaxSlice <= llSlice)
                                {
                                    llLotSize = GetQuantityLot(1);
                                    // Whole number of lots in the total. The division is on Int64
                                    // values, so a part lot is dropped, and a lot size of 0 throws
                                    // DivideByZeroException, which the catch below logs.
                                    lTotalQuantity = (llTotalQuantity) / llLotSize;
                                    // Example: 1000 with a lot of 50 is 20 lots over 3 orders. The
                                    // first pass gives 20/3 = 6 lots carrying 2, the second
                                    // (2+20)/3 = 7 carrying 1, the third (1+20)/3 = 7 carrying 0,
                                    // so the rows get 300, 350, 350.
                                    lStepMultiple = (Int64)(lMaxMultiple + lTotalQuantity) / llSlice;
                                    lMaxMultiple = (Int64)(lMaxMultiple + lTotalQuantity) % llTotalSlice;
                                    llQuantityLot = lStepMultiple * llLotSize;

                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        // Equity rows take the lot-multiple quantity as it is,
                                        // with a disclosed quantity from CalcDiscQty.
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llQuantityLot.ToString();
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llQuantityLot);
                                    }
                                    else
                                    {
                                        // For non-equity only the quantity column is set here; the
                                        // disclosed column is left as it was.
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = GetQuantityLot(llQuantityLot).ToString();
                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }

                                    }
                                    llMaxSlice++;
                                    // A slice of zero lots is removed from the sheet. Lowering
                                    // llTotalSlice while stepping i and lnCnt back keeps the
                                    // number of remaining passes the same and makes the next pass
                                    // reuse this row position.
                                    if (llQuantityLot == 0)
                                    {
                                        fpsMainSheet.Rows[lnCnt].Remove();
                                        llTotalSlice--;
                                        i--;
                                        lnCnt--;
                                    }
                                }

                                break;

                            // Hands out lots by dividing what is still unassigned by the passes
                            // still to come. It writes bottom-up from lnNewRow, so the larger
                            // slices end up nearer the top.
                            case "Acc. At Beginning":

                                if (llMaxSlice <= llSlice)
                                {
                                    llLotSize = GetQuantityLot(1);
                                    lTotalQuantity = (llTotalQuantity) / llLotSize;
                                    // llSlice - i is at least 1, because i stays below
                                    // llTotalSlice, which never exceeds llSlice. Example: 20 lots
                                    // over 3 orders gives 20/3 = 6, then 14/2 = 7, then 7/1 = 7;
                                    // written bottom-up, the rows read 7, 7, 6 from the top.
                                    lStepMultiple = (Int64)(lTotalQuantity - lMaxMultiple) / (llSlice - i);
                                    // lMaxMultiple keeps the lots assigned so far, so the last
                                    // pass receives all that remain.
                                    lMaxMultiple += lStepMultiple;
                                    llQuantityLot = lStepMultiple * llLotSize;

                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llQuantityLot.ToString();
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llQuantityLot);
                                    }
                                    else
                                    {
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = GetQuantityLot(llQuantityLot).ToString();
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = GetQuantityLot(llQuantityLot).ToString();
                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    llMaxSlice++;
                                    lnNewRow--;
                                }

                                break;

                            // Same calculation as Acc. At Beginning but written top-down, so the
                            // smaller slices come first: 20 lots over 3 orders gives rows of 6, 7,
                            // 7.
                            case "Acc. At End":

                                if (llMaxSlice <= llSlice)
                                {
                                    llLotSize = GetQuantityLot(1);
                                    lTotalQuantity = (llTotalQuantity) / llLotSize;
                                    lStepMultiple = (Int64)(lTotalQuantity - lMaxMultiple) / (llSlice - i);
                                    lMaxMultiple += lStepMultiple;
                                    llQuantityLot = lStepMultiple * llLotSize;

                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llQuantityLot.ToString();
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llQuantityLot);
                                    }
                                    else
                                    {
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = GetQuantityLot(llQuantityLot).ToString();
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = GetQuantityLot(llQuantityLot).ToString();
                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    llMaxSlice++;
                                    // As in Residual, a zero-lot slice is removed and the pass is
                                    // repeated on the same row position.
                                    if (llQuantityLot == 0)
                                    {
                                        fpsMainSheet.Rows[lnCnt].Remove();
                                        llTotalSlice--;
                                        i--;
                                        lnCnt--;
                                    }
                                }

                                break;
                        }
                    }
                    else
                    {
                        #region Quantity

                        // Without the number-of-orders option every row gets the fixed order size
                        // and the last pass takes the remainder; these two strategies fill
                        // bottom-up and every other strategy fills top-down.
                        if ((cboPriceStrategy.Text.ToString() == "Remaining At Start") || (cboPriceStrategy.Text.ToString() == "Acc. At Beginning"))
                        {
                            if (llTotalQuantity - llCnt > 0 && i != (llTotalSlice - 1))
                            {
                                if (txtInstrument.Text == "EQUITY")
                                {
                                    fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llOrderQty.ToString();
                                    fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llOrderQty);
                                }
                                else
                                {
                                    fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                    fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                    if (mbclear)
                                    {
                                        ClearRows();
                                        return;
                                    }
                                }
                                // Adds the lot-adjusted amount read back from the cell, as in the
                                // strategy branches above.
                                llCnt += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                            }
                            else
                            {
                                llQuantity = llTotalQuantity - llCnt;
                                fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llQuantity.ToString();
                                fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llQuantity);
                                llCnt += llQuantity;
                                if (freezeQuantity != 0 && llQuantity > freezeQuantity)
                                {
                                    Int64 diffInQty = llQuantity - freezeQuantity + 1;
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + diffInQty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    chkForLastSliceOrder = false;
                                }
                                if (llQuantity == 0)
                                {
                                    fpsMainSheet.Cells[lnNewRow, 0, lnNewRow, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                else if (llQuantity < 0)
                                {
                                    Int64 llPrevQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i - 1, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                                    if (llPrevQty + llQuantity > 0)
                                    {
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_QUANTITY]).Index].Value = llPrevQty + llQuantity;
                                        fpsMainSheet.Cells[lnNewRow, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Value = CalcDiscQty(llPrevQty + llQuantity);
                                    }
                                    fpsMainSheet.Cells[lnNewRow, 0, lnNewRow, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                else if (llCnt > llTotalQuantity)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ClearRows();
                                    return;
                                }

                            }
                            // Moves the bottom-up cursor one row up for the next pass.
                            lnNewRow--;

                        }
                        else
                        {
                            // Top-down fixed-size split, following the same rules as Remaining At
                            // End.
                            if (llTotalQuantity - llCnt > 0 && i != (llTotalSlice - 1))
                            {
                                if (txtInstrument.Text == "EQUITY")
                                {
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llOrderQty.ToString();
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llOrderQty);
                                }
                                else
                                {
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                    fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = GetQuantityLot(llOrderQty).ToString();
                                    if (mbclear)
                                    {
                                        ClearRows();
                                        return;
                                    }
                                }
                                llCnt += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                            }
                            else
                            {
                                llQuantity = llTotalQuantity - llCnt;
                                fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text = llQuantity.ToString();
                                fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Text = CalcDiscQty(llQuantity);
                                llCnt += llQuantity;
                                // Same freeze check as above: it warns and clears
                                // chkForLastSliceOrder but still keeps the oversized last slice.
                                if (freezeQuantity != 0 && llQuantity > freezeQuantity)
                                {
                                    Int64 diffInQty = llQuantity - freezeQuantity + 1;
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + diffInQty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    chkForLastSliceOrder = false;
                                }
                                if (llQuantity == 0)
                                {
                                    fpsMainSheet.Cells[lnCnt, 0, lnCnt, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                else if (llQuantity < 0)
                                {
                                    Int64 llPrevQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i - 1, (fpsMainSheet.Columns[col_QUANTITY]).Index].Text);
                                    if (llPrevQty + llQuantity > 0)
                                    {
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_QUANTITY]).Index].Value = llPrevQty + llQuantity;
                                        fpsMainSheet.Cells[lnCnt, (fpsMainSheet.Columns[col_DISCLOSED_QTY]).Index].Value = CalcDiscQty(llPrevQty + llQuantity);
                                    }
                                    fpsMainSheet.Cells[lnCnt, 0, lnCnt, fpsMainSheet.Columns.Count - 1].Text = string.Empty;
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + (i).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                else if (llCnt > llTotalQuantity)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ClearRows();
                                    return;
                                }
                            }
                        }

                        #endregion


                    }

                    #endregion

                }
            }
            catch (Exception exp)
            {
                // Any exception ends the run and is only logged; rows written before it stay in
                // the sheet.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FROMCATCH, string.Empty, this.Name + " CreatePTSlice", exp, string.Empty, EnumCriticality.Informative, EnumRespOutputColor.Blue, DateTime.Now.ToString(), EnumRequestType.UIInstruction);
            }
        }
    }
}
