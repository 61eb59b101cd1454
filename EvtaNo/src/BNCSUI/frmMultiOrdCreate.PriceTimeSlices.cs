/*
 * Splits one exchange's quantity into timed slices and writes them into fpsMainSheet, one row per
 * slice. When the exchange box says "ALL" it first checks that the NSE and BSE shares add up, then
 * reads that exchange's total, per-order size, order count, price and limit price from the form. A
 * single loop writes each row's exchange, price and limit price, and the chosen strategy sets the
 * row's quantity, disclosed quantity and time. Rows are filled top-down from From Time or
 * bottom-up from the latest time. The run stops when mbclear is found set after a GetQuantityLot
 * call, and it ends by warning if the last filled row is later than To Time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using EvtaNo.BNCSUI;
namespace EvtaNo.BNCSUI
{
	public partial class frmMultiOrdCreate : Form
    {
        /// <summary>
        /// Fills the grid with one row per slice for the given exchange. Quantity and send time
        /// depend on the chosen strategy, and the method returns early with a message whenever the
        /// slices cannot be built as requested.
        /// </summary>
        void CreatePTSlice(string exchange)
        {

            // tot_qty is this exchange's total and p_qty the running sum already written, so
            // tot_qty - p_qty is what the remainder branches place. disp_qty starts as the
            // per-order size, but the lot-based strategies overwrite it on each pass with that
            // slice's share count. qty_lot is reused in turn for the leftover, the remainder and a
            // slice's lot count.
            long tot_qty = 0;
            long qty_lot = 0;
            // s_cnt is the slice count and the loop bound. The Residual and "Acc. At End"
            // strategies lower it when they drop a slice that came to zero lots.
            long s_cnt = 0;
            // i_qty is the zero-based pass number. It also drives timing: pass 0 gets the starting
            // time and each later pass moves one interval from the previous one.
            int i_qty = 0;
            long p_qty = 0;
            long disp_qty = 0;
            double limit_price = 0;
            string order_price = string.Empty;
            string price_text = string.Empty;
            System.DateTime orderTime;
            // s_cnt1 keeps the original slice count once it is copied below, so the lot-based
            // strategies divide by a number that does not shrink with s_cnt. i_qty1 counts passes
            // through those strategies, and resi carries a lot count from one pass to the next,
            // with a meaning that differs per strategy.
            long s_cnt1 = 0;
            long i_qty1 = 0;
            double per_qty = 0;
            long multi_lot = 0;
            long resi = 0;

            // These hold the parsed pieces of the interval text: dStr the text being parsed, dInt
            // the seconds part, Tint the minutes part and sec the offset applied. They are
            // recomputed on each pass that needs them, unlike orderTime, which keeps its value
            // between passes.
            string dStr = string.Empty;
            double dInt = 0;
            double Tint = 0;
            double sec = 0;
            // rowIndex1 is the top-down write position and rowIndex the bottom-up one. Each pass
            // moves rowIndex1 down one row, and the bottom-up strategies move rowIndex up one row.
            int rowCount = 0;
            int rowIndex = 0;
            int rowIndex1 = 0;
            try
            {
                // This starts as true and is set false only when the last slice goes over the
                // freeze quantity. It tells later code that the final slice needs attention.
                chkForLastSliceOrder = true;

                // Clearing the label first means a message from an earlier attempt does not stay
                // visible after a run that passes validation.
                lblErrMessage.Text = "";
                // The split check runs only when both exchanges are being filled. For a single
                // exchange the per-exchange boxes are used as they stand, and nothing is compared
                // against txtOutQuantity.
                if (cboExchange.Text == "ALL")
                {
                    // rdbPTQty picks the form of the split: exact quantities when checked,
                    // percentages otherwise.
                    if (rdbPTQty.Checked)
                    {
                        // When splitting across both exchanges, the two exchange quantities must
                        // add up exactly to the outstanding quantity, or nothing is generated.
                        if ((clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text) + clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text)) != clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text))
                        {
                            lblErrMessage.Text = "Sum of NSE & BSE Quantity must be Equal to Total Quantity ";
                            // This return happens before any change to the grid, so rows already
                            // present stay as they were.
                            return;
                        }
                    }
                    else
                    {
                        // In percentage mode the two shares must add up to exactly 100. The
                        // floating-point sum is compared directly, and the same message is shown
                        // as in quantity mode.
                        if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNsePer.Text) + clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBsePer.Text)) != 100)
                        {
                            lblErrMessage.Text = "Sum of NSE & BSE Quantity must be Equal to Total Quantity ";
                            return;
                        }
                    }
                }

                // orderTime starts at From Time. The timing branches add to or subtract from its
                // current value, so each slice's time depends on the steps taken on the passes
                // before it.
                orderTime = dtpPTFromTime.Value;
                // Only the exact text "NSE" reads the NSE boxes. Any other exchange value,
                // including "BSE", falls to the else branch and reads the BSE boxes.
                if (exchange == "NSE")
                {
                    tot_qty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text);
                    // This is what is left after the configured slices. With total 1050, 100 per
                    // order and 10 orders, 50 is left over.
                    qty_lot = tot_qty - (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTOrdNSE.Text) * clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdNSE.Text));
                    // disp_qty is the per-order size typed for this exchange and serves as the
                    // fixed slice size for the strategies that do not split by lots.
                    disp_qty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTOrdNSE.Text);
                    // s_cnt is the number of orders typed for this exchange and bounds the loop
                    // below.
                    s_cnt = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdNSE.Text);
                }
                else
                {
                    tot_qty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text);
                    qty_lot = tot_qty - (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTOrdBSE.Text) * clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdBSE.Text));
                    disp_qty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTOrdBSE.Text);
                    s_cnt = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdBSE.Text);
                }
                // order_price keeps the original selection for the comparisons inside the loop,
                // while price_text may be replaced by the typed price just below.
                order_price = cboPTPrice.Text;
                price_text = cboPTPrice.Text;
                // "MYPRICE" means the price typed by the user goes into the grid, formatted to two
                // decimals. Any other choice is copied as text, for example "MKT".
                if (price_text == "MYPRICE")
                {
                    price_text = txtPTPrice.Text;
                }

                // An empty limit price means 0 for ordinary markets. For "SS" it is stored as
                // 99999, which marks it as unset and is written to the grid as an empty cell
                // further down.
                if (txtPTLmtPrice.Text != string.Empty)
                {
                    // A typed limit price is used as entered for every market type, "SS" included.
                    limit_price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTLmtPrice.Text);
                }
                else if (_snapshot.MktType != "SS")
                {
                    limit_price = 0;
                }
                else
                {
                    limit_price = 99999;
                }

                // Any leftover is added on top of one slice, so in the example above it becomes
                // 150. Zero or a shortfall leaves a single slice size.
                if (qty_lot > 0)
                {
                    qty_lot += disp_qty;
                }
                else
                {
                    qty_lot = disp_qty;
                }
                // s_cnt1 is taken before the loop, so it still holds the original count if s_cnt
                // is later lowered for dropped slices.
                s_cnt1 = s_cnt;

                rowCount = fpsMainSheet.RowCount + 1;
                // rowIndex1 is the row before the first new one. The top-down strategies increment
                // it before each write.
                rowIndex1 = fpsMainSheet.NonEmptyRowCount - 1;


                if (cboExchange.Text == "ALL")
                {
                    // For "ALL" this is the second exchange's pass, so its block starts below the
                    // rows already filled. rowIndex is the last row of the new block, for example
                    // 3 existing rows and 4 slices gives row 6. The bottom-up strategies start
                    // writing there.
                    rowIndex = clsBALCommon.gobjclsFunction.ConvertToInt(s_cnt.ToString()) - 1 + fpsMainSheet.NonEmptyRowCount;
                }
                else
                {
                    // For a single exchange the bottom-up position starts at row s_cnt - 1 counted
                    // from the top of the sheet, so 4 slices are written to rows 3, 2, 1 and 0 in
                    // that order.
                    rowIndex = clsBALCommon.gobjclsFunction.ConvertToInt(s_cnt.ToString()) - 1;
                }

                // This makes room for the existing rows plus this block. The loop then adjusts
                // RowCount again as it goes.
                rowCount = fpsMainSheet.NonEmptyRowCount + rowIndex + 1;


                // The sheet is sized before the loop so the bottom-up strategies can write their
                // first slice straight into the last row of the block.
                fpsMainSheet.RowCount = rowCount;

                // s_cnt and i_qty are re-read at every test. When a zero-lot slice is removed and
                // both are lowered, the loop therefore runs until the kept slices reach the
                // lowered count.
                for (i_qty = 0; i_qty < s_cnt; i_qty++)
                {
                    // The post-increment assigns the current rowCount before adding one. The first
                    // pass keeps the size set above, and each later pass grows the sheet by one
                    // row.
                    fpsMainSheet.RowCount = rowCount++;
                    // rowIndex1 advances on every pass whatever the strategy, because exchange,
                    // price and limit price are always written at rowIndex1. These columns hold
                    // the same values on every row of the block, so it makes no difference that
                    // the bottom-up strategies write quantity and time at rowIndex instead.
                    rowIndex1 += 1;

                    fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_EXCHANGE].Index].Text = exchange;
                    if (order_price != "MYPRICE")
                    {
                        // Any selection other than "MYPRICE", such as "MKT", is copied to the
                        // price cell as the same text on every row.
                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_PRICE].Index].Text = price_text;
                    }
                    else
                    {
                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_PRICE].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(price_text, 2).ToString();
                    }
                    // Market orders never carry a limit price, so the cell is cleared whatever
                    // limit price was entered.
                    if (order_price != "MKT")
                    {
                        // For markets other than "SS" the limit price is written even when it is
                        // 0, so an empty limit box shows as 0 in the grid.
                        if (_snapshot.MktType != "SS")
                        {
                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text =
                                     limit_price.ToString();
                        }
                        else
                        {
                            if (limit_price == 99999)
                            {
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text =
                                        string.Empty;
                            }
                            else
                            {
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text =
                                        limit_price.ToString();
                            }
                        }
                    }
                    else
                    {
                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = string.Empty;
                    }


                    // The strategy list is used only for auto-generation or the number-of-orders
                    // condition. Otherwise only the direction matters: bottom-up for the
                    // "Start"/"Beginning" strategies and top-down for all others.
                    if (chkPTAutoGen.Checked | rdbPTNoOrdCond.Checked)
                    {
                        // Each case writes the current pass's quantity, disclosed quantity and
                        // time, at rowIndex1 for the top-down cases and at rowIndex for the
                        // bottom-up ones. A strategy text that matches no case leaves those three
                        // columns empty on the row.
                        switch (cboPTStrategy.Text)
                        {
                            // Worked through with total 1050, slice size 100 and 10 slices: nine
                            // rows of 100 bring p_qty to 900, and the tenth row gets 150.
                            case "Remaining At End":
                                // Every slice except the last gets the fixed slice size. The last
                                // one, or any slice reached once the total is used up, takes
                                // whatever remains, so the slices always add up to the total.
                                if ((tot_qty - p_qty) > 0 & i_qty != s_cnt - 1)
                                {
                                    // Equity slices are written at the typed size, and their
                                    // disclosed quantity comes from CalcDiscQty. Other instruments
                                    // go through GetQuantityLot, called once for each cell, and
                                    // its result fills both the quantity and the disclosed
                                    // quantity. mbclear is tested only after both calls.
                                    if ((txtInstrument.Text == "EQUITY"))
                                    {
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = disp_qty.ToString();
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(disp_qty);
                                    }
                                    else
                                    {
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(disp_qty).ToString();
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                        // GetQuantityLot can set mbclear. When it does, the whole
                                        // generated block is dropped and nothing further is
                                        // written.
                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    // The running total is read back from the cell, so it counts
                                    // the lot-adjusted quantity actually shown rather than
                                    // disp_qty.
                                    p_qty += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                }
                                else
                                {
                                    qty_lot = tot_qty - p_qty;
                                    // The remainder is written as computed, without going through
                                    // GetQuantityLot. Its disclosed quantity comes from
                                    // CalcDiscQty for equity and other instruments alike.
                                    fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = qty_lot.ToString();
                                    fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(qty_lot);

                                    // After this addition p_qty equals tot_qty.
                                    p_qty += qty_lot;

                                    // This is a warning, not a stop. The oversized last slice
                                    // stays in the grid. The reported excess is qty - freeze + 1,
                                    // so 600 against a freeze of 500 reports 101.
                                    if ((freezeQuantity != 0) && (qty_lot > freezeQuantity))
                                    {
                                        long qtyDiff = (qty_lot) - (freezeQuantity) + 1;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + qtyDiff.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        chkForLastSliceOrder = false;
                                    }
                                    // A zero remainder means the earlier slices already covered
                                    // the total. The empty row is blanked and only the slices made
                                    // so far are reported.
                                    if (qty_lot == 0)
                                    {
                                        // The four-part index covers the whole row, from the first
                                        // column to the last, in one assignment.
                                        fpsMainSheet.Cells[rowIndex1, 0, rowIndex1, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                        // i_qty is zero-based, so it equals the number of slices
                                        // written before this row. A zero remainder on the fourth
                                        // pass reports 3.
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    else if (qty_lot < 0)
                                    {

                                        // A negative remainder means the slices placed so far
                                        // already add up to more than the total. This branch ends
                                        // the run: the current row is blanked across all columns
                                        // and the number of slices before it is reported.
                                        tot_qty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i_qty - 1, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                        if (tot_qty + qty_lot > 0)
                                        {
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Value = tot_qty + qty_lot;
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Value = CalcDiscQty(tot_qty + qty_lot);
                                        }
                                        fpsMainSheet.Cells[rowIndex1, 0, rowIndex1, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;

                                    }
                                    else if (p_qty > tot_qty)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ClearRows();
                                        return;


                                    }
                                }

                                // The first top-down slice goes out at From Time, and each later
                                // slice is one interval after the one before it.
                                if (i_qty == 0)
                                {
                                    // ORDERTIME holds the formatted time and ORDERTIMESEC the same
                                    // moment in seconds from ConvertTime2Seconds. Every timing
                                    // branch writes the two cells together.
                                    fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                    fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                }
                                else
                                {

                                    // The interval is read as minutes.seconds, not as decimal
                                    // minutes. The part after the separator is multiplied by 100
                                    // to give seconds, so "2.30" gives 2*60 + 30 = 150 seconds,
                                    // not 2.5 minutes. Search_Decimal returns the 1-based position
                                    // of the separator, which is why Substring takes position - 1
                                    // characters.
                                    if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                                    {
                                        // Mid starts at the separator, so the separator stays in
                                        // the text passed on. For "2.30" that text is ".30".
                                        dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                        dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                        // A separator in the first position, as in ".45", leaves
                                        // no minutes part, so the minutes are zero and the
                                        // interval is just 45 seconds.
                                        if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1))
                                        {
                                            Tint = 0;
                                        }
                                        else
                                        {
                                            dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                            // For "2.30" the separator is at position 2, so
                                            // Substring takes one character, "2", as the minutes.
                                            Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                        }

                                        sec = Tint * 60 + dInt;
                                        // orderTime keeps the new value. With From Time 09:15:00
                                        // and an interval of "2.30", the slices are timed
                                        // 09:15:00, 09:17:30 and 09:20:00.
                                        orderTime = orderTime.AddSeconds(sec);
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                    }
                                    else
                                    {
                                        // With no separator the value is whole minutes, converted
                                        // to seconds here.
                                        sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                                        // An interval of "3" adds 180 seconds for each slice.
                                        orderTime = orderTime.AddSeconds(sec);
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                    }
                                }
                                // rowIndex is left alone here because this top-down strategy never
                                // writes there.
                                break;
                            case "Remaining At Start":
                                // The quantity rules match "Remaining At End", but rows are
                                // written at rowIndex, which moves up one row per pass. The
                                // remainder therefore lands in the top row, timed at From Time.
                                // With total 1050, slice 100 and 10 slices, the top row gets 150
                                // and the nine rows below it get 100 each.
                                if ((tot_qty - p_qty) > 0 & i_qty != s_cnt - 1)
                                {
                                    if ((txtInstrument.Text == "EQUITY"))
                                    {
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = disp_qty.ToString();
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(disp_qty);
                                    }
                                    else
                                    {
                                        // Non-equity slices go through GetQuantityLot here as
                                        // well, and mbclear is checked once both cells are
                                        // written.
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(disp_qty).ToString();
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = GetQuantityLot(disp_qty).ToString();


                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    p_qty += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                }
                                else
                                {
                                    // This branch is reached on the last pass, or earlier once the
                                    // total is used up. The row it writes is the current bottom-up
                                    // position, which on the last pass is the top row of the
                                    // block.
                                    qty_lot = tot_qty - p_qty;
                                    fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = qty_lot.ToString();
                                    fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(qty_lot);

                                    p_qty += qty_lot;

                                    if ((freezeQuantity != 0) && (qty_lot > freezeQuantity))
                                    {
                                        long qtyDiff = (qty_lot) - (freezeQuantity) + 1;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + qtyDiff.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        chkForLastSliceOrder = false;
                                    }
                                    if (qty_lot == 0)
                                    {
                                        fpsMainSheet.Cells[rowIndex, 0, rowIndex, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    else if (qty_lot < 0)
                                    {

                                        tot_qty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i_qty - 1, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                        if (tot_qty + qty_lot > 0)
                                        {
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Value = tot_qty + qty_lot;
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Value = CalcDiscQty(tot_qty + qty_lot);
                                        }
                                        fpsMainSheet.Cells[rowIndex, 0, rowIndex, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;

                                    }
                                    else if (p_qty > tot_qty)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ClearRows();
                                        return;


                                    }
                                }

                                // Pass 0 writes the bottom row, so its time is the latest in the
                                // block and is computed once here. Later passes only step back
                                // from it.
                                if (i_qty == 0)
                                {
                                    if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                                    {
                                        dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                        dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                        if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                                        {
                                            Tint = 0;
                                        }
                                        else
                                        {
                                            dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                            Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                        }

                                        // This strategy fills rows from the bottom up. The first
                                        // slice goes into the last row with the latest time, which
                                        // is From Time plus (slices - 1) intervals. With 5 slices
                                        // at 2 minutes, that first slice is timed 8 minutes after
                                        // From Time. Later slices step back one interval each, so
                                        // the top row ends at From Time.
                                        sec = (Tint * 60 + dInt) * (s_cnt - 1);
                                        orderTime = orderTime.AddSeconds(sec);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                    }
                                    else
                                    {
                                        // With no separator the interval is whole minutes, so it
                                        // goes through AddMinutes after being multiplied by
                                        // (slices - 1).
                                        sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * (s_cnt - 1);
                                        orderTime = orderTime.AddMinutes(sec);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                    }

                                }
                                else
                                {

                                    if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                                    {
                                        dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                        dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                        if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1))
                                        {
                                            Tint = 0;
                                        }
                                        else
                                        {
                                            dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                            Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                        }

                                        sec = Tint * 60 + dInt;
                                        // The interval is subtracted because each later pass
                                        // writes the row above and must be one interval earlier.
                                        orderTime = orderTime.AddSeconds(-sec);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();

                                    }
                                    else
                                    {
                                        // sec holds whole minutes in this branch, and the negative
                                        // value passed to AddMinutes moves the time back by one
                                        // interval.
                                        sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text);
                                        orderTime = orderTime.AddMinutes(-sec);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();

                                    }

                                }
                                // This moves the write position up one row for the next slice. The
                                // bottom-up strategies depend on rowIndex starting at the last row
                                // of this exchange's block.
                                rowIndex -= 1;
                                break;
                            case "Residual":
                                // i_qty1 counts passes through this block, removed slices
                                // included, and the block runs only while that count is at most
                                // the original slice count s_cnt1.
                                if (i_qty1 <= s_cnt1)
                                {
                                    // Residual works in lots. The total is turned into a lot
                                    // count, which is split evenly over the slices, and the
                                    // integer-division remainder is carried in resi. For example,
                                    // 1000 shares with a lot of 50 gives 20 lots; over 3 slices
                                    // the first gets 6 lots (300 shares) and resi becomes 2.
                                    multi_lot = GetQuantityLot(1);
                                    // tot_qty and multi_lot are both long, so this is integer
                                    // division and any part lot is dropped: 1030 shares with a lot
                                    // of 50 still gives 20 lots. A lot of 0 throws
                                    // DivideByZeroException, which the catch below logs.
                                    per_qty = tot_qty / multi_lot;
                                    qty_lot = (resi + (long)per_qty) / s_cnt1;
                                    // Continuing with 20 lots over 3 slices: the second pass gives
                                    // (2 + 20) / 3 = 7 lots with resi 1, and the third gives (1 +
                                    // 20) / 3 = 7 with resi 0. The slices are 6, 7 and 7, which
                                    // add up to the 20 lots.
                                    resi = ((resi + (long)per_qty) % s_cnt);
                                    // The slice's lot count is turned back into shares here, so 7
                                    // lots of 50 give 350.
                                    disp_qty = qty_lot * multi_lot;

                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        // Equity rows in this strategy carry only whole lots,
                                        // because disp_qty was rebuilt from a lot count. Their
                                        // disclosed quantity comes from CalcDiscQty.
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = disp_qty.ToString();
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(disp_qty);
                                    }
                                    else
                                    {
                                        // For other instruments the share count goes through
                                        // GetQuantityLot before it is shown, and mbclear is
                                        // checked right after.
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }

                                    // i_qty1 is raised before the zero check below, so a removed
                                    // slice still counts toward the s_cnt1 limit.
                                    i_qty1 += 1;

                                    // Residual fills rows top-down, so its timing matches
                                    // "Remaining At End": From Time on pass 0, then one interval
                                    // more on each later pass.
                                    if (i_qty == 0)
                                    {
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();

                                    }
                                    else
                                    {
                                        if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                                        {
                                            dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                            dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                            if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                                            {
                                                Tint = 0;
                                            }
                                            else
                                            {
                                                dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                                Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                            }

                                            sec = Tint * 60 + dInt;
                                            orderTime = orderTime.AddSeconds(sec);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                        }
                                        else
                                        {
                                            sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                                            orderTime = orderTime.AddSeconds(sec);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                        }
                                    }

                                    // A slice that works out to zero lots is not kept. The row is
                                    // removed and both the slice count and the loop counter go
                                    // back one, so the same position is reused.
                                    if (disp_qty == 0)
                                    {
                                        fpsMainSheet.Rows[rowIndex1].Remove();
                                        s_cnt -= 1;
                                        i_qty -= 1;
                                        rowIndex1 -= 1;
                                        // The pre-decrement lowers rowCount before assigning it,
                                        // so the sheet shrinks along with the removed row.
                                        fpsMainSheet.RowCount = --rowCount;
                                    }
                                }

                                break;
                            // Rows are filled bottom-up here, so the 6, 7, 7 sequence ends up with
                            // the larger slices at the earlier times.
                            case "Acc. At Beginning":
                                if (i_qty1 <= s_cnt1)
                                {
                                    // Lots are counted the same way as in Residual, with any part
                                    // lot dropped by the integer division.
                                    multi_lot = GetQuantityLot(1);
                                    per_qty = tot_qty / multi_lot;
                                    // Lots still to place are divided by slices still to fill, and
                                    // resi keeps the lots placed so far. For 20 lots over 3 slices
                                    // this gives 6, 7, 7. Integer division rounds down, so the
                                    // larger slices come last in calculation order.
                                    qty_lot = (long)(per_qty - resi) / (s_cnt1 - i_qty);
                                    // In this strategy resi is the number of lots already placed,
                                    // not a remainder, so per_qty - resi is what is left to share
                                    // out.
                                    resi += qty_lot;
                                    disp_qty = qty_lot * multi_lot;

                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = disp_qty.ToString();
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(disp_qty);
                                    }
                                    else
                                    {
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(disp_qty).ToString();
                                        fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    i_qty1 += 1;
                                    // Pass 0 writes the bottom row of this bottom-up block, so it
                                    // is timed at the latest point, and later passes step back one
                                    // interval each.
                                    if (i_qty == 0)
                                    {
                                        if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                                        {
                                            dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                            dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;

                                            if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                                            {
                                                Tint = 0;
                                            }
                                            else
                                            {
                                                dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                                Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                            }

                                            // The first computed slice is timed at From Time plus
                                            // (slices - 1) intervals, the same as "Remaining At
                                            // Start".
                                            sec = (Tint * 60 + dInt) * (s_cnt - 1);
                                            orderTime = orderTime.AddSeconds(sec);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                        }
                                        else
                                        {
                                            sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * (s_cnt - 1);
                                            orderTime = orderTime.AddMinutes(sec);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                        }

                                    }
                                    else
                                    {


                                        if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                                        {
                                            dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                            dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                            if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1))
                                            {
                                                Tint = 0;
                                            }
                                            else
                                            {
                                                dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                                Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                            }

                                            sec = Tint * 60 + dInt;
                                            orderTime = orderTime.AddSeconds(-sec);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                        }
                                        else
                                        {
                                            sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text);
                                            orderTime = orderTime.AddMinutes(-sec);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();

                                        }
                                    }
                                    // The decrement sits inside the i_qty1 check, so rowIndex
                                    // moves up only on passes where this block runs.
                                    rowIndex -= 1;
                                }

                                break;
                            // The same calculation as the beginning variant, written top-down, so
                            // the larger slices go to the later times.
                            case "Acc. At End":
                                if (i_qty1 <= s_cnt1)
                                {
                                    // Lots are counted as in Residual, with part lots dropped.
                                    multi_lot = GetQuantityLot(1);
                                    per_qty = tot_qty / multi_lot;
                                    // Traced top-down for 20 lots over 3 slices: 20 / 3 = 6 at
                                    // From Time, then (20 - 6) / 2 = 7 one interval later, then
                                    // (20 - 13) / 1 = 7 at the third time. When no slice has been
                                    // dropped, the last pass divides by 1 and takes every lot
                                    // still left.
                                    qty_lot = (long)(per_qty - resi) / (s_cnt1 - i_qty);
                                    resi += qty_lot;
                                    // resi is the running count of lots placed, as in "Acc. At
                                    // Beginning".
                                    disp_qty = qty_lot * multi_lot;

                                    if (txtInstrument.Text == "EQUITY")
                                    {
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = disp_qty.ToString();
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(disp_qty);
                                    }
                                    else
                                    {
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(disp_qty).ToString();
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                        if (mbclear)
                                        {
                                            ClearRows();
                                            return;
                                        }
                                    }
                                    i_qty1 += 1;

                                    if (i_qty == 0)
                                    {
                                        // This strategy fills rows top-down, so pass 0 is timed at
                                        // From Time and each later pass adds one interval.
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                        fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                    }
                                    else
                                    {
                                        if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                                        {
                                            dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                            dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                            if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1))
                                            {
                                                Tint = 0;
                                            }
                                            else
                                            {
                                                dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                                Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                            }

                                            sec = Tint * 60 + dInt;
                                            orderTime = orderTime.AddSeconds(sec);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                        }
                                        else
                                        {
                                            sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                                            orderTime = orderTime.AddSeconds(sec);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                                        }
                                    }

                                    if (disp_qty == 0)
                                    {
                                        fpsMainSheet.Rows[rowIndex1].Remove();
                                        s_cnt -= 1;
                                        i_qty -= 1;
                                        rowIndex1 -= 1;
                                        fpsMainSheet.RowCount = --rowCount;
                                    }

                                }
                                break;
                        }
                    }
                    else if (cboPTStrategy.Text == "Remaining At Start" || cboPTStrategy.Text == "Acc. At Beginning")
                    {
                        if ((tot_qty - p_qty) > 0 & i_qty != s_cnt - 1)
                        {
                            if ((txtInstrument.Text == "EQUITY"))
                            {
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = disp_qty.ToString();
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(disp_qty);
                            }
                            else
                            {
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                if (mbclear)
                                {
                                    ClearRows();
                                    return;
                                }
                            }
                            // As in the switch, p_qty adds the quantity read back from the cell,
                            // so a lot-adjusted value is what gets counted.
                            p_qty += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                        }
                        else
                        {
                            qty_lot = tot_qty - p_qty;
                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Text = qty_lot.ToString();
                            fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(qty_lot);

                            p_qty += qty_lot;

                            if ((freezeQuantity != 0) && (qty_lot > freezeQuantity))
                            {
                                long qtyDiff = (qty_lot) - (freezeQuantity) + 1;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + qtyDiff.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                chkForLastSliceOrder = false;
                            }
                            if (qty_lot == 0)
                            {
                                fpsMainSheet.Cells[rowIndex, 0, rowIndex, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (qty_lot < 0)
                            {

                                // As in the switch, a negative remainder ends the run. The current
                                // row is blanked and the number of earlier slices is reported.
                                tot_qty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i_qty - 1, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                if (tot_qty + qty_lot > 0)
                                {
                                    fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_QUANTITY].Index].Value = tot_qty + qty_lot;
                                    fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Value = CalcDiscQty(tot_qty + qty_lot);
                                }
                                fpsMainSheet.Cells[rowIndex, 0, rowIndex, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;

                            }
                            else if (p_qty > tot_qty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearRows();
                                return;
                            }
                        }

                        // As in the switch's bottom-up cases, the first pass sets the latest time
                        // and each later pass steps back one interval.
                        if (i_qty == 0)
                        {
                            if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                            {
                                dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                                {
                                    Tint = 0;
                                }
                                else
                                {
                                    dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                    Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                }

                                sec = (Tint * 60 + dInt) * (s_cnt - 1);
                                orderTime = orderTime.AddSeconds(sec);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                            }
                            else
                            {
                                // The interval is whole minutes here, so it is added through AddMinutes.
                                sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * (s_cnt - 1);
                                orderTime = orderTime.AddMinutes(sec);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                            }

                        }
                        else
                        {
                            if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                            {
                                dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1))
                                {
                                    Tint = 0;
                                }
                                else
                                {
                                    dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                    Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                }

                                sec = Tint * 60 + dInt;
                                orderTime = orderTime.AddSeconds(-sec);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();

                            }
                            else
                            {
                                sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text);
                                orderTime = orderTime.AddMinutes(-sec);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                fpsMainSheet.Cells[rowIndex, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();

                            }

                        }

                        // Decrementing after the write leaves rowIndex on the row that the next
                        // pass fills, one interval earlier.
                        rowIndex -= 1;
                    }
                    else
                    {
                        // This handles all top-down strategies without auto-generation: fixed
                        // slices with the remainder in the last one.
                        if ((tot_qty - p_qty) > 0 & i_qty != s_cnt - 1)
                        {
                            // Equity slices use the typed size. Other instruments take
                            // GetQuantityLot's result for both quantity and disclosed quantity,
                            // and a set mbclear drops the block.
                            if (txtInstrument.Text == "EQUITY")
                            {
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = disp_qty.ToString();
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text =
                                   CalcDiscQty(disp_qty);
                            }
                            else
                            {
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = GetQuantityLot(disp_qty).ToString();

                                if (mbclear)
                                {
                                    ClearRows();
                                    return;
                                }
                            }
                            p_qty += clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[rowIndex1,
                                                                             fpsMainSheet.Columns[col_QUANTITY].Index].Text);


                        }
                        else
                        {
                            // The remainder goes into the row written on the last pass, which in
                            // this top-down fill is the bottom row of the block and carries the
                            // latest time.
                            qty_lot = tot_qty - p_qty;
                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Text = qty_lot.ToString();
                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Text = CalcDiscQty(qty_lot);

                            p_qty += qty_lot;

                            if ((freezeQuantity != 0) && (qty_lot > freezeQuantity))
                            {
                                long qtyDiff = (qty_lot) - (freezeQuantity) + 1;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Your last order qty has exceeded freeze qty by " + qtyDiff.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                chkForLastSliceOrder = false;
                            }
                            if (qty_lot == 0)
                            {
                                fpsMainSheet.Cells[rowIndex1, 0, rowIndex1, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else if (qty_lot < 0)
                            {

                                tot_qty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsMainSheet.Cells[i_qty - 1, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                                if (tot_qty + qty_lot > 0)
                                {
                                    fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_QUANTITY].Index].Value = tot_qty + qty_lot;
                                    fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_DISCLOSED_QTY].Index].Value = CalcDiscQty(tot_qty + qty_lot);
                                }
                                fpsMainSheet.Cells[rowIndex1, 0, rowIndex1, (fpsMainSheet.Columns.Count - 1)].Text = string.Empty;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No. Of Orders Generated is " + i_qty.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;

                            }
                            else if (p_qty > tot_qty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Quantity is exceeding the outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearRows();
                                return;
                            }
                        }

                        // Top-down timing follows the same rules as the switch's top-down cases:
                        // From Time on pass 0, then the previous slice's time plus one interval.
                        if (i_qty == 0)
                        {
                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                            fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                            {
                                dStr = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                dInt = clsBALCommon.gobjclsFunction.ConvertToDouble(dStr) * 100;
                                if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1))
                                {
                                    Tint = 0;
                                }
                                else
                                {
                                    dStr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                    Tint = clsBALCommon.gobjclsFunction.ConvertToLong(dStr);
                                }

                                sec = Tint * 60 + dInt;
                                orderTime = orderTime.AddSeconds(sec);
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                            }
                            else
                            {
                                sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                                orderTime = orderTime.AddSeconds(sec);
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = orderTime.ToString(_timeStringFormat);
                                fpsMainSheet.Cells[rowIndex1, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime).ToString();
                            }
                        }
                    }

                }

                // The warning is based on the last filled row's time. For a bottom-up block that
                // is the latest slice, and for a top-down block it is the last one generated.
                if (fpsMainSheet.Cells[fpsMainSheet.NonEmptyRowCount - 1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text != string.Empty)
                {
                    // Only the time of day is taken from To Time for the midnight test. The
                    // comparison below uses the full picker value.
                    TimeSpan ts10 = Convert.ToDateTime(dtpPTToTime.Value).TimeOfDay;
                    // A To Time of exactly midnight is treated as not set, and the end-time check
                    // is skipped.
                    if (ts10.TotalSeconds != 0)
                    {
                        // A negative Compare result means To Time is earlier than the last row's
                        // time. The message is only a warning, and the rows stay in place. If the
                        // cell text cannot be read as a date, Convert.ToDateTime throws and the
                        // catch below logs the error.
                        if (DateTime.Compare(dtpPTToTime.Value,
                                   Convert.ToDateTime(
                                       fpsMainSheet.Cells[fpsMainSheet.NonEmptyRowCount - 1,
                                           fpsMainSheet.Columns[col_ORDERTIME].Index].Text)) < 0)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Some slices are exceeding the defined To Time", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the grid may be left partly filled when
                // an exception occurs.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, string.Empty,
                                                this.Name + " CreatePTSlice", ex, string.Empty,
                                                clsConstantsEnums.EnumCriticality.Critical,
                                                clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(),
                                                clsConstantsEnums.EnumRequestType.StartUp);
            }

        }
    }
}
