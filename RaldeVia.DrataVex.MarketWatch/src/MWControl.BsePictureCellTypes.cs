/*
 * Pushes market-picture broadcast records into the market-watch grid and sets up the cell formats
 * that grid uses. UpdateFromBroadcast moves itself onto the UI thread and then walks each record
 * in the broadcast. It builds a lookup key from the exchange id and token, finds every grid row
 * bound to that key through token2tagMap, and rewrites that row's price, quantity, change and
 * indicator cells. The mwThread lock is held for each record. The two initializer families fix
 * column-wide cell types and per-row numeric formats. The price columns then show the decimal
 * precision given for the row being formatted.
 */
#region :: Namespace ::

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.BcastLib;

#endregion

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        #region :: Comments ::

        /*******************************************************************************************************
         
          File : MWControl.cs

          Comment : This file contains the different types of functionality for Market watch...
         
         *******************************************************************************************************/

        #endregion :: comments ::

        #region :: Methods ::

        #region :: Received Response ::

        #region :: Bhavcopy respanse ::

        public void UpdateFromBroadcast(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            // Any exception thrown while a record is being applied ends the whole loop, because
            // the catch sits outside it. The exception is logged and not rethrown, so the
            // remaining records of this broadcast are dropped rather than crashing the caller.
            try
            {
                // Broadcasts arrive on a non-UI thread, and grid cells may only be touched on the
                // thread that owns the control.
                if (InvokeRequired)
                {
                    // BeginInvoke queues the same method with the same record onto the UI thread
                    // and returns at once. The call does not wait, so the caller learns nothing of
                    // success or failure. When the queued call runs, InvokeRequired is false and
                    // execution falls through to the loop.
                    this.BeginInvoke(new ORSRESP1(UpdateFromBroadcast), new object[] { MKT_PIC });
                    return;
                }

                // NoOfRecords bounds the loop rather than the array length. Each record is matched
                // and applied on its own, and a count of zero leaves the grid untouched.
                for (int rowcount = 0; rowcount < MKT_PIC.NoOfRecords; rowcount++)
                {
                    // The lock on mwThread is taken once per record, not once for the whole
                    // broadcast, so other code locking mwThread can interleave between records. It
                    // is acquired before the try so that the finally only exits a lock that was
                    // really entered.
                    Monitor.Enter(mwThread);
                    // Everything inside this try runs under the mwThread lock. The finally below
                    // releases it even when a cell write throws.
                    try
                    {
                    // The fixed suffix "NL" is appended to every key built here. Rows registered
                    // in token2tagMap under a different suffix are never matched by this method.
                    string mbpCode = "NL";
                    // The key is the trimmed exchange id, then the token number as text, then the
                    // suffix. For example, exchange id " AB " and token 123 give "AB123NL".
                    // Trimming matters because padded ids would otherwise never match the stored
                    // keys.
                    string token = MKT_PIC.bHeader.ExchID.Trim() + MKT_PIC.MboMbpData[rowcount].Token_Id.ToString() + mbpCode;

                    // Tokens with no grid row are skipped silently. Nothing is created for unknown
                    // instruments.
                    if (token2tagMap.ContainsKey(token))
                    {
                        // One instrument can be shown on several rows, so each row key mapped to
                        // the token is updated with the same record.
                        foreach (string sKey in token2tagMap[token])
                        {
                            // The row's INSTRUMENT_TYPE cell text is looked up in GetSegment to
                            // choose the branch. Only the result "F" takes this branch, and every
                            // other value takes the else branch. The lookup throws if the text is
                            // not a key of GetSegment, and the outer catch then ends the loop.
                            // Rows[sKey].Index is the model row, which GetViewRowFromModelRow maps
                            // to the view row before a cell is addressed.
                            if (clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text] == "F")  //For Futures
                            {
                                // Writes 2 into rowLastRefreshTime for this row key on every
                                // update, before any cell is changed. In this branch the prices
                                // (LTP, ATP, previous close, high, low, best buy and sell price)
                                // are written as strings through GetRTFString, and the colour
                                // comparisons for LTP and prices read the old cell Text. The else
                                // branch instead writes raw numbers and compares against cell
                                // Value. Net change is a rounded number in both branches.
                                rowLastRefreshTime[sKey] = 2;

                                //Set color before updation
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text,
                                        MKT_PIC.MboMbpData[rowcount].LastTradedPrice,
                                        BuySellIndicator.Buy);
                                //Display the LTP
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value =
                                    GetRTFString(MKT_PIC.MboMbpData[rowcount].LastTradedPrice.ToString());
                                //Calculate & Display the NET CHANGE
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value =
                                    Math.Round((MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice), clsBALCommon.gobjclsVariable.DecimalPrecision);
                                //Display the ATP
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value =
                                    GetRTFString(MKT_PIC.MboMbpData[rowcount].WeightedAverage.ToString());
                                //Display the PC
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value =
                                    GetRTFString(MKT_PIC.MboMbpData[rowcount].ClosePrice.ToString());
                                //Display the High Price
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value =
                                    GetRTFString(MKT_PIC.MboMbpData[rowcount].HighPrice.ToString());
                                //Display the Low Price
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value =
                                    GetRTFString(MKT_PIC.MboMbpData[rowcount].LowPrice.ToString());
                                // Only the first depth level, MBPRecords[0], is shown as the best
                                // buy and sell. Each SetCellColorByValueAX call receives the old
                                // cell content before it is overwritten on the next line, so the
                                // call must stay ahead of the write. It is given the model row
                                // index, while the read and the write go through the view row.
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyPrice,
                                        BuySellIndicator.Buy);
                                // The new best buy price is written only after the colour call
                                // above has seen the previous text.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value =
                                    GetRTFString(MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyPrice.ToString());
                                // Quantities are compared by cell Value even in this branch,
                                // because they are written as plain numbers rather than strings.
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyQty,
                                        BuySellIndicator.Buy);
                                // The buy quantity is stored as a raw number, so the
                                // integerCellTypeQty format set in InitializeColumnCellTypes
                                // decides how it appears.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyQty;
                                // The sell side passes BuySellIndicator.Sell, where the buy side
                                // passed Buy, so SetCellColorByValueAX can tell the two sides
                                // apart.
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellPrice,
                                        BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value =
                                    GetRTFString(MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellPrice.ToString());
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellQty,
                                        BuySellIndicator.Sell);
                                // The sell quantity is written after its colour comparison,
                                // following the same read-then-write order as the other fields.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellQty;
                                // The total buy and total sell quantities are written without any
                                // colour comparison.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].TotalBuyQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].TotalSellQty;

                                // The LTQ column's cell type is set again to integerCellTypeQty on
                                // every update, matching what InitializeColumnCellTypes sets. The
                                // last traded quantity written next therefore uses the quantity
                                // format.
                                this.fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = this.integerCellTypeQty;
                                // The last traded quantity and the volume traded today are copied
                                // straight from the record with no conversion.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].LastTradedQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].VolTradedToday;
                                // Percent change is computed only when both close and last traded
                                // price are non-zero. A zero close would divide by zero. A zero
                                // last price, meaning no trade yet, would otherwise show -100.
                                if (MKT_PIC.MboMbpData[rowcount].ClosePrice != 0 && MKT_PIC.MboMbpData[rowcount].LastTradedPrice != 0)
                                {
                                    // The formula is (LTP - close) * 100 / close, rounded to 2
                                    // places. For example, LTP 105 and close 100 give 5 * 100 /
                                    // 100 = 5. LTP 98.5 and close 100 give -1.5.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = Math.Round((MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice) * 100 / MKT_PIC.MboMbpData[rowcount].ClosePrice, 2);
                                    
                                }
                                else
                                {
                                    // Either price being zero shows a percent change of 0 rather
                                    // than a computed value.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                }

                                // The arrow follows the sign of LTP minus close. A rise gets
                                // UpImage. A fall gets DownImage only if LTP is non-zero. So LTP 0
                                // with close 100 clears the cell instead of showing a down arrow.
                                if (MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice > 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                             fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                }
                                else if (MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice < 0 && MKT_PIC.MboMbpData[rowcount].LastTradedPrice != 0)
                                {
                                    // This case needs a non-zero LTP, so a record with no trade
                                    // yet does not show a fall.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                                  fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                }
                                else
                                {
                                    // Equal prices, or no trade yet, leave the indicator empty.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                                  fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                }
                                //Change the mouse move tooltip data if it is visible...
                                if (gobjfrmToolTip != null && gobjfrmToolTip.Visible)
                                    if (RowOnMouse == fpMainSheet.Rows[sKey].Index)
                                        GetToolTipData(fpMainSheet.Rows[sKey].Index);
                            }
                            else  //For Other Type
                            {
                                // This is the branch for every segment other than "F". It writes
                                // the same cells in the same order, but prices go in as raw
                                // numbers, and colour comparisons read the old cell Value instead
                                // of Text. The numeric format set by InitializeDoubleCellTypes or
                                // InitializeDoubleCellTypesForUnderlyingSec then controls the
                                // decimal places shown. The refresh marker for the row key is set
                                // to 2 first, as in the other branch.
                                rowLastRefreshTime[sKey] = 2;

                                //Set color before updation
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value,
                                        MKT_PIC.MboMbpData[rowcount].LastTradedPrice,
                                        BuySellIndicator.Buy);
                                //Display the LTP
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value =
                                    MKT_PIC.MboMbpData[rowcount].LastTradedPrice;
                                //Calculate & Display the NET CHANGE
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value =
                                    Math.Round((MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice), clsBALCommon.gobjclsVariable.DecimalPrecision);
                                //Display the ATP
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value =
                                    MKT_PIC.MboMbpData[rowcount].WeightedAverage;
                                //Display the PC
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value =
                                    MKT_PIC.MboMbpData[rowcount].ClosePrice;
                                //Display the High Price
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value =
                                    MKT_PIC.MboMbpData[rowcount].HighPrice;
                                //Display the Low Price
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value =
                                    MKT_PIC.MboMbpData[rowcount].LowPrice;
                                // As in the other branch, each colour call must run before the
                                // write that follows it, so that it compares the previous cell
                                // value with the incoming one.
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyPrice,
                                        BuySellIndicator.Buy);
                                // The best buy price is stored as a number, not through
                                // GetRTFString.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyPrice;
                                // Buy quantity uses the same compare-then-write order and the same
                                // first depth level.
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyQty,
                                        BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].MBPRecords[0].BuyQty;
                                // This sell-side comparison passes BuySellIndicator.Sell.
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellPrice,
                                        BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellPrice;
                                SetCellColorByValueAX(fpMainSheet.Rows[sKey].Index,
                                        fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value,
                                        MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellQty,
                                        BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].MBPRecords[0].SellQty;
                                // The total buy and sell quantities are written with no colour
                                // step, as in the other branch.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].TotalBuyQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].TotalSellQty;

                                // The LTQ column's cell type is set again to integerCellTypeQty
                                // before the last traded quantity is written, as in the "F"
                                // branch.
                                this.fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = this.integerCellTypeQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].LastTradedQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value =
                                                                    MKT_PIC.MboMbpData[rowcount].VolTradedToday;
                                // The same zero guard applies here. For example, close 200 and LTP
                                // 210 give 10 * 100 / 200 = 5, while close 0 gives 0.
                                if (MKT_PIC.MboMbpData[rowcount].ClosePrice != 0 && MKT_PIC.MboMbpData[rowcount].LastTradedPrice != 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                        fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value =
                                        Math.Round((MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice) * 100 / MKT_PIC.MboMbpData[rowcount].ClosePrice, 2);

                                }
                                else
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                    fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                }

                                // The arrow rules match the other branch: up on any rise, down
                                // only on a fall with a non-zero LTP, and otherwise empty.
                                if (MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice > 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                             fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                }
                                else if (MKT_PIC.MboMbpData[rowcount].LastTradedPrice - MKT_PIC.MboMbpData[rowcount].ClosePrice < 0 && MKT_PIC.MboMbpData[rowcount].LastTradedPrice != 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                                  fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                }
                                else
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sKey].Index),
                                                  fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                }
                                //Change the mouse move tooltip data if it is visible...
                                if (gobjfrmToolTip != null && gobjfrmToolTip.Visible)
                                    if (RowOnMouse == fpMainSheet.Rows[sKey].Index)
                                        GetToolTipData(fpMainSheet.Rows[sKey].Index);
                            }
                        }
                    }
                    }
                    finally
                    {
                        // Releases the per-record lock. Because this sits in the finally, a failed
                        // cell write still unlocks mwThread before the exception reaches the outer
                        // catch.
                        Monitor.Exit(mwThread);
                    }
                }
            }
            catch (Exception Ex)
            {
                // The failure is logged under this class and method name and then swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "MWControl", "UpdateFromBroadcast", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Blank, string.Empty, clsConstantsEnums.EnumRequestType.Receive);
            }
        }

        #endregion :: end ::
        #endregion :: end ::

        #region :: Help Methods for Grid ::

        /// <summary>
        /// This method is used to set the cell type of the columns...
        /// </summary>
        private void InitializeColumnCellTypes()
        {
            // Sets formats for whole columns, so every row gets them unless a cell-level type
            // overrides it. The per-row price formats below are set on individual cells and take
            // precedence for those cells.
            try
            {
                // Identifier and descriptive columns use the shared textCellType, so their
                // contents are treated as text, including the strike price.
                this.fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].CellType = this.textCellType;
                this.fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].CellType = this.textCellType;
                this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].CellType = this.textCellType;
                this.fpMainSheet.Columns[HeaderTags.MARKET_TYPE.ToString()].CellType = this.textCellType;
                this.fpMainSheet.Columns[HeaderTags.OPTION_TYPE.ToString()].CellType = this.textCellType;
                // Only alignment is changed for the expiry date, so its existing cell type is
                // kept.
                this.fpMainSheet.Columns[HeaderTags.EXP_DATE.ToString()].HorizontalAlignment = CellHorizontalAlignment.Left;
                this.fpMainSheet.Columns[HeaderTags.STRIKE_PRICE.ToString()].CellType = this.textCellType;
                this.fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].CellType = this.textCellType;
                // The bid, ask, last traded and volume quantities share integerCellTypeQty. The
                // update method sets the same type on LTQ again before each write.
                this.fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].CellType = this.integerCellTypeQty;
                this.fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].CellType = this.integerCellTypeQty;
                this.fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = this.integerCellTypeQty;
                this.fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].CellType = this.integerCellTypeQty;
                // Open interest gets right alignment only, with no cell type change.
                this.fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].HorizontalAlignment = CellHorizontalAlignment.Right;
                // The total buy and sell columns use integerCellType, not the Qty variant used for
                // the per-level quantities.
                this.fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].CellType = this.integerCellType;
                this.fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].CellType = this.integerCellType;
            }
            catch (Exception Ex)
            {
                // Errors are logged and swallowed, so a missing column name stops the remaining
                // assignments but does not propagate.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "MWControl",
                    "InitializeColumnCellTypes",
                    Ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Blank,
                    string.Empty, clsConstantsEnums.EnumRequestType.Receive);
            }
        }

        /// <summary>
        /// Method to initialize celltype of double type cells of the given row
        /// to set the decimal places of price to passed decimal precision
        /// </summary>
        private void InitializeDoubleCellTypesForUnderlyingSec(int DecimalPrecision, int rownumber)
        {
            // Formats the price cells of one given row, so each row can show its own decimal
            // precision. The rownumber value is used directly as the cell's row index.
            try
            {
                // A new NumberCellType is made on each call and shared by every cell set below.
                // Rows formatted by separate calls do not share format objects.
                FarPoint.Win.Spread.CellType.NumberCellType cellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                // Values are bounded to plus or minus 99999999999999.0, and the digit grouping
                // separator is turned off.
                cellType.MinimumValue = -99999999999999.0;
                cellType.MaximumValue = 99999999999999.0;
                // The decimal places come from the caller. For example, a precision of 2 shows
                // 105.5 as 105.50, and a precision of 4 shows 0.0025 in full.
                cellType.DecimalPlaces = DecimalPrecision;
                // The separator is turned off, so large prices appear without grouping.
                cellType.ShowSeparator = false;

                // The prices, percent change, previous close and implied volatility all take this
                // one format. Percent change, which the update method rounds to 2 places, is still
                // shown with DecimalPrecision places.
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = cellType;
                // Percent change shares the row's price precision rather than a fixed two places.
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].CellType = cellType;
                // Implied volatility is also formatted with the price precision for this row.
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].CellType = cellType;
            }
            catch (Exception Ex)
            {
                // Failures are logged and swallowed, so a bad row index or missing column leaves
                // the cells set so far with the new format and the rest unchanged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "MWControl",
                    "InitializeDoubleCellTypes",
                    Ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Blank,
                    string.Empty, clsConstantsEnums.EnumRequestType.Receive);
            }
        }

        /// <summary>
        /// Method to initialize celltype of double type cells
        /// to set the decimal places of price to passed decimal precision
        /// </summary>
        private void InitializeDoubleCellTypes(int DecimalPrecision)
        {
            // Does the same per-cell price formatting, but for the sheet's active row. The caller
            // must make the target row active before calling, or another row is formatted.
            try
            {
                // A new NumberCellType is built per call with the same bounds and no separator as
                // the row-specific variant, and its decimal places come from DecimalPrecision.
                FarPoint.Win.Spread.CellType.NumberCellType cellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                cellType.MinimumValue = -99999999999999.0;
                cellType.MaximumValue = 99999999999999.0;
                cellType.DecimalPlaces = DecimalPrecision;
                cellType.ShowSeparator = false;

                // ActiveRowIndex is read again for each assignment. Every cell lands on whichever
                // row is active at that moment.
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].CellType = cellType;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].CellType = cellType;
                // Implied volatility is the last cell given the active row's price format.
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].CellType = cellType;
            }
            catch (Exception Ex)
            {
                // Exceptions are logged under the InitializeDoubleCellTypes name and not rethrown,
                // leaving any cells already formatted with the new type.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "MWControl", 
                    "InitializeDoubleCellTypes", 
                    Ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, 
                    clsConstantsEnums.EnumRespOutputColor.Blank, 
                    string.Empty, clsConstantsEnums.EnumRequestType.Receive);
            }
        }

        #endregion :: end ::

        #endregion :: end ::
    }
}
