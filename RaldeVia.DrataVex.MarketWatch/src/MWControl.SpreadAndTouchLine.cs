/*
 * Applies exchange market-data broadcasts to the watched rows of the grid fpMainSheet. Each
 * handler can be called from any thread. It reposts itself to the UI thread with BeginInvoke, then
 * walks the records in the message and builds a lookup key for each record. It finds the matching
 * rows through token2tagMap. For each matching row it sets rowLastRefreshTime, hands the old and
 * new value of each coloured cell to SetCellColorByValueAX before overwriting the cell, and
 * refreshes the tooltip when the tooltip is showing that row. Each record is applied while holding
 * the lock on mwThread, and any exception ends the batch and is logged.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;
using around = System.MidpointRounding;

namespace RaldeVia.DrataVex.MarketWatch
{
    #region MWControl
    public partial class MWControl : UserControl
    {
        #region ".. For Spread Broadcast"
        /// <summary>
        /// Applies a spread depth broadcast to rows keyed by a pair of leg tokens. isCDX only
        /// changes the lookup key by adding a suffix, so rows registered under the plain key and
        /// under the suffixed key receive different broadcasts.
        /// </summary>
        public void UpdateSpreadBcastFromBroadcast(INT_SPREAD_MBP_BCAST MBP, bool isCDX)
        {
            string token = string.Empty;
            try
            {
                // When called off the UI thread, the call is queued to the UI thread with the same
                // arguments and this invocation returns at once. The queued call runs with
                // InvokeRequired false and does the work, so every grid write below happens on the
                // UI thread.
                if (InvokeRequired)
                {
                    // ORSRespSpread must match this method's (INT_SPREAD_MBP_BCAST, bool)
                    // signature, or the delegate cannot be built.
                    BeginInvoke(new ORSRespSpread(UpdateSpreadBcastFromBroadcast), new object[] { MBP, isCDX });
                    return;
                }

                // NoOfrecord sets how many SpreadMbpInfo entries are read, and zero does nothing.
                // If it exceeds the array length, the index exception jumps to the outer catch.
                // Records already applied stay applied, and the rest of the batch is dropped.
                for (int i = 0; i < MBP.NoOfrecord; i++)
                {
                    // The lock is taken and released once per record rather than once per batch,
                    // so another thread locking mwThread can run between records. Exit in the
                    // finally releases the lock even when a cell write throws.
                    Monitor.Enter(mwThread);
                    try
                    {

                    string strToken = "SS";

                    // The key is the trimmed exchange id, the first leg token, a dash, the second
                    // leg token, SS, and ;F for CDX. Exchange id "AB " with tokens 101 and 202
                    // gives "AB101-202SS", or "AB101-202SS;F" when isCDX is true. It must equal
                    // the key the row was registered under, character for character, or the record
                    // is ignored.
                    if (isCDX == true)
                        token = (MBP.bHeader.ExchID.Trim()) + MBP.SpreadMbpInfo[i].Token1 + "-" + MBP.SpreadMbpInfo[i].Token2 + strToken + ";F";
                    else
                        token = (MBP.bHeader.ExchID.Trim()) + MBP.SpreadMbpInfo[i].Token1 + "-" + MBP.SpreadMbpInfo[i].Token2 + strToken;

                    // A key with no watched row is skipped silently. One key can map to several
                    // entries, and each one is updated. Each entry is used both to index
                    // rowLastRefreshTime and to pick a row from fpMainSheet.Rows.
                    if (token2tagMap.ContainsKey(token))
                    {
                        foreach (var item in token2tagMap[token])
                        {
                            // Branches on the segment looked up from the text of the row's
                            // INSTRUMENT_TYPE cell. Rows whose segment is "F" get their price
                            // cells written as strings built by GetRTFString, and their old prices
                            // read from Text. Other rows get raw numeric values, with old values
                            // read from Value. Cells are addressed by view row through
                            // GetViewRowFromModelRow, so writes land on the displayed row even
                            // when the display order differs from the model.
                            if (clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text] == "F")
                            {
                                // Set to 2 on every update of this row, before any cell of the row
                                // is written.
                                rowLastRefreshTime[item] = 2;

                                // The colour call receives the LTP cell's current text before the
                                // next statement overwrites it, so it compares the previous price
                                // with the new LastTradedPriceDiff. Writing first would hand it
                                // the new value on both sides. It is given the model row index,
                                // while the cell read uses the view row.
                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text, MBP.SpreadMbpInfo[i].LastTradedPriceDiff, BuySellIndicator.Buy);

                                // The price is turned into text and passed through GetRTFString,
                                // so this branch stores a string rather than a number.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = GetRTFString(MBP.SpreadMbpInfo[i].LastTradedPriceDiff.ToString());
                                // High and low are written without a colour call, so only their
                                // values change.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = GetRTFString(MBP.SpreadMbpInfo[i].DayHighPriceDiff.ToString());
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = GetRTFString(MBP.SpreadMbpInfo[i].DayLowPriceDiff.ToString());

                                // Only SpreadMBPRecords[0], the first depth level, is shown. The
                                // buy price and quantity come first, then the sell price and
                                // quantity. Each is coloured from its old value before being
                                // replaced.
                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = GetRTFString(MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyPrice.ToString());

                                // Quantities are compared through Value and stored as raw numbers
                                // even in this branch. Only prices go through GetRTFString.
                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyQty;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = GetRTFString(MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellPrice.ToString());

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellQty, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellQty;

                                // Total buy and sell volumes are written only in the
                                // EODAfterMktIndicator broadcast mode. In any other mode those
                                // cells keep whatever they held.
                                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.EODAfterMktIndicator)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = MBP.SpreadMbpInfo[i].TotalSellVol;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = MBP.SpreadMbpInfo[i].TotalBuyVol;
                                }

                                // Traded volume is written on every update, with no colour call.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MBP.SpreadMbpInfo[i].TradedVolume;

                                //*********** Put Show Tooltip Code Here ***************
                                if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[item].Index)
                                {
                                    // Runs after every cell of the row is written, so whatever it
                                    // gathers from the row reflects this record. The tooltip is
                                    // refreshed only for the row under the mouse, and only while
                                    // the tooltip form exists and is visible.
                                    GetToolTipData(fpMainSheet.Rows[item].Index);
                                }
                            }
                            else
                            {
                                // Same fields as the "F" branch, but cells receive the raw
                                // broadcast numbers, and old values come from Value instead of
                                // Text. SetCellColorByValueAX therefore gets numeric objects here
                                // rather than cell text.
                                rowLastRefreshTime[item] = 2;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value, MBP.SpreadMbpInfo[i].LastTradedPriceDiff, BuySellIndicator.Buy);

                                // Writing the number itself keeps the cell numeric, unlike the
                                // string stored for "F" rows.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = MBP.SpreadMbpInfo[i].LastTradedPriceDiff;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = MBP.SpreadMbpInfo[i].DayHighPriceDiff;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = MBP.SpreadMbpInfo[i].DayLowPriceDiff;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyPrice;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].BuyQty;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellPrice;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellQty, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MBP.SpreadMbpInfo[i].SpreadMBPRecords[0].SellQty;

                                // Traded volume is written before the EOD totals here. The writes
                                // touch different cells, so this order gives the same result as in
                                // the "F" branch.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MBP.SpreadMbpInfo[i].TradedVolume;

                                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.EODAfterMktIndicator)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = MBP.SpreadMbpInfo[i].TotalSellVol;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = MBP.SpreadMbpInfo[i].TotalBuyVol;
                                }

                                //*********** Put Show Tooltip Code Here ***************
                                if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[item].Index)
                                {
                                    GetToolTipData(fpMainSheet.Rows[item].Index);
                                }
                            }
                        }

                    }
                    }
                    finally
                    {
                        Monitor.Exit(mwThread);
                    }

                }
            }
            catch (Exception ex)
            {
                // Logged under this method's name, and the caller sees no error. For a marshalled
                // call this runs on the UI thread inside the queued invocation, not in the
                // broadcast thread.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "MWControl", "UpdateSpreadBcastFromBroadcast", ex);
            }
        }
        #endregion ".. For Broadcast"

        #region ".. For Non Bcast"
        /// <summary>
        /// To Update Touchline using MBO/MBP Broadcast
        /// </summary>
        public void UpdateFromBroadcast(INT_TOUCHLINE_INFO TOUCH_LINE)
        {
            try
            {
                // Same UI-thread marshalling as the spread handler, using the ORSRESP2 delegate
                // that matches this one-argument signature.
                if (this.InvokeRequired)
                {
                    BeginInvoke(new ORSRESP2(UpdateFromBroadcast), new object[] { TOUCH_LINE });
                    return;
                }
                // NoOfRecords bounds how many MboMbpData entries are read. Zero does nothing, and
                // a count past the array's end ends the batch in the catch.
                for (int i = 0; i < TOUCH_LINE.NoOfRecords; i++)
                {
                    // Per-record lock on mwThread, released in the finally as in the spread
                    // handler.
                    Monitor.Enter(mwThread);
                    try
                    {

                    string strToken = "NL";

                    // The key is the trimmed exchange id, the single instrument token and NL.
                    // Exchange id "AB" with token 101 gives "AB101NL". Spread keys end in SS or
                    // ;F, so a touchline key can never equal a spread key, and the two kinds of
                    // row stay apart in token2tagMap.
                    string token = (TOUCH_LINE.bHeader.ExchID.Trim()) + TOUCH_LINE.MboMbpData[i].Token + strToken;

                    if (token2tagMap.ContainsKey(token))
                    {
                        foreach (var item in token2tagMap[token])
                        {
                            // Touchline updates only LTP and the best buy and sell price and
                            // quantity. High, low, traded volume and totals are left untouched.
                            // The "F" / non-"F" split follows the spread handler.
                            if (clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text] == "F")
                            {
                                // Marked on every touchline update of the row, as in the spread
                                // handler.
                                rowLastRefreshTime[item] = 2;

                                // The old LTP text goes to the colour call before the cell is
                                // replaced with the new price string.
                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text, TOUCH_LINE.MboMbpData[i].LastTradedPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = GetRTFString(TOUCH_LINE.MboMbpData[i].LastTradedPrice.ToString());

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text, TOUCH_LINE.MboMbpData[i].BuyPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = GetRTFString(TOUCH_LINE.MboMbpData[i].BuyPrice.ToString());

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, TOUCH_LINE.MboMbpData[i].BuyQty, BuySellIndicator.Buy);
                                // Quantity cells are compared and written as raw numbers in both
                                // branches.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = TOUCH_LINE.MboMbpData[i].BuyQty;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text, TOUCH_LINE.MboMbpData[i].SellPrice, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = GetRTFString(TOUCH_LINE.MboMbpData[i].SellPrice.ToString());

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, TOUCH_LINE.MboMbpData[i].SellQty, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = TOUCH_LINE.MboMbpData[i].SellQty;

                                //*********** Put Show Tooltip Code Here ***************
                                if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[item].Index)
                                {
                                    // Refreshes the visible tooltip only when it shows this row,
                                    // after all of the row's cells are written.
                                    GetToolTipData(fpMainSheet.Rows[item].Index);
                                }
                            }
                            else
                            {
                                // Non-"F" rows receive the same fields as raw numbers, with old
                                // values taken from Value.
                                rowLastRefreshTime[item] = 2;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value, TOUCH_LINE.MboMbpData[i].LastTradedPrice, BuySellIndicator.Buy);
                                // Stored as a number, so the cell keeps a numeric value rather
                                // than text.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = TOUCH_LINE.MboMbpData[i].LastTradedPrice;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value, TOUCH_LINE.MboMbpData[i].BuyPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = TOUCH_LINE.MboMbpData[i].BuyPrice;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, TOUCH_LINE.MboMbpData[i].BuyQty, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = TOUCH_LINE.MboMbpData[i].BuyQty;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value, TOUCH_LINE.MboMbpData[i].SellPrice, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = TOUCH_LINE.MboMbpData[i].SellPrice;

                                SetCellColorByValueAX(fpMainSheet.Rows[item].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                               fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, TOUCH_LINE.MboMbpData[i].SellQty, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[item].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = TOUCH_LINE.MboMbpData[i].SellQty;

                                //*********** Put Show Tooltip Code Here ***************
                                if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[item].Index)
                                {
                                    // Same tooltip refresh rule as the "F" branch, run only for
                                    // the row under the mouse.
                                    GetToolTipData(fpMainSheet.Rows[item].Index);
                                }
                            }
                        }
                    }
                    }
                    finally
                    {
                        Monitor.Exit(mwThread);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions end the remaining records and are logged under this method's name,
                // and the caller is not told.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "MWControl", "UpdateFromBroadcast", ex);
            }
        }
        #endregion ".. For Non Bcast"
    }
    #endregion CMWControl
}
