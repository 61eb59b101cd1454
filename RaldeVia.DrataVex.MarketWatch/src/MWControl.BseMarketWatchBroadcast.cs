/*
 * Applies a batch of BSE market-picture records to the market-watch grid, marshalling the work
 * onto the UI thread first when called from another thread. For each record it builds a lookup key
 * from the exchange ID, the token and the suffix "NL", and finds every grid row tag registered
 * under that key in token2tagMap. Each matching row gets fresh price and quantity cells, with
 * colours set from the old cell value before it is overwritten, plus a derived net change, percent
 * change and direction image. Each record's updates run while holding the lock on mwThread, and
 * any exception is logged instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        #region "Update Functions From ClsBroadcaster"

        /// <summary>
        /// Valid for BSE only as of now
        /// </summary>
        public void UpdateMktWatchBSE(INT_MKT_WATCH_DETAIL_BCAST_BSE MKT_PIC)
        {
            // Declared outside the loops and reused for every row, so each branch must read the
            // row's own previous close before using it.
            double prevClosePrice=0;
            try
            {
                // The grid may only be touched on the thread that created the control, and
                // broadcast records can arrive on a worker thread.
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues this same method on the UI thread and returns without
                    // waiting, so the caller continues before the grid changes; the queued call
                    // finds InvokeRequired false and takes the update path.
                    this.BeginInvoke(new ORSRESP5(UpdateMktWatchBSE), new object[] { MKT_PIC });
                }
                else
                {  
                    // Only the first NoOfRecords entries of MboMbpData are read; if it is zero or
                    // negative the loop body never runs and nothing changes.
                    for (int j = 0; j < MKT_PIC.NoOfRecords; j++)
                    {
                        // The lock is taken once per record rather than once per batch, so other
                        // code locking mwThread can run between records; the finally below
                        // releases it even when a cell update throws.
                        Monitor.Enter(mwThread);
                        try
                        {
                        string reqType = "NL";
                        // Example: an ExchID of " BSE " with Token_Id 500112 gives the key
                        // "BSE500112NL", which must match the exact form used when rows were
                        // registered in token2tagMap.
                        string token = MKT_PIC.bHeader.ExchID.Trim() + MKT_PIC.MboMbpData[j].Token_Id.ToString() + reqType;
                        // A record whose key has no registered rows is skipped silently.
                        if (this.token2tagMap.ContainsKey(token))
                        {
                            // One token can map to several tags, so the same instrument shown in
                            // several rows gets every row updated from the same record.
                            List<string> curTags = this.token2tagMap[token];
                            foreach (string tag in curTags)
                            {
                                // The instrument-type cell text of the row is passed to the
                                // GetSegment lookup, and the result picks the branch: a result of
                                // "F" writes prices through GetRTFString as formatted text, and
                                // any other result writes the raw numbers. A type text that the
                                // lookup cannot resolve throws, and the catch then ends the whole
                                // batch.
                                if (clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text] == "F")
                                {
                                    // Both branches set the row's refresh marker to 2 before
                                    // writing any cells.
                                    rowLastRefreshTime[tag] = 2;
                                    // The colour helper compares the LTP cell's current text with
                                    // the incoming price, so it has to run before the next line
                                    // overwrites the cell. Rows are addressed by tag, and the
                                    // tag's index is converted with GetViewRowFromModelRow before
                                    // any cell access.
                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text, MKT_PIC.MboMbpData[j].LastTradedPrice, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = GetRTFString(MKT_PIC.MboMbpData[j].LastTradedPrice.ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = GetRTFString(MKT_PIC.MboMbpData[j].AverageTradePrice.ToString());
                                    // Previous close is read back from the grid rather than taken
                                    // from the broadcast record.
                                    prevClosePrice = Convert.ToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value);
                                    // Example: with LTP 105.5 and previous close 100, net change
                                    // is 5.5, rounded to the configured DecimalPrecision.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = Math.Round((MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice), clsBALCommon.gobjclsVariable.DecimalPrecision);
                                    // Percent change is computed only when both prices are
                                    // non-zero, which avoids dividing by a zero previous close and
                                    // a spurious -100% for a missing trade price. Example: (105.5
                                    // - 100) * 100 / 100 gives 5.5 at two decimals.
                                    if (prevClosePrice != 0 && MKT_PIC.MboMbpData[j].LastTradedPrice != 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = Math.Round(((MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice) * 100 / prevClosePrice), 2);
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                    }

                                    // With previous close 100, an LTP of 105.5 shows the up image.
                                    // An LTP of 95 shows the down image. An LTP of 100, or an LTP
                                    // of 0, clears the indicator.
                                    if (MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice > 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                    }
                                    else if (MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice < 0 && MKT_PIC.MboMbpData[j].LastTradedPrice != 0)
                                    {
                                        // The LTP != 0 test in the condition above keeps a record
                                        // with no trade price from showing a downward arrow.
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                    }
                                    else
                                    {
                                        // Equal prices, or a zero LTP, leave the indicator cell
                                        // empty.
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                    }

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = GetRTFString(MKT_PIC.MboMbpData[j].HighPrice.ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = GetRTFString(MKT_PIC.MboMbpData[j].LowPrice.ToString());
                                    // Each colour call reads the current cell before the following
                                    // assignment replaces it, so the colour reflects the move from
                                    // the last shown value to the new one. Buy-side fields pass
                                    // BuySellIndicator.Buy and sell-side fields pass
                                    // BuySellIndicator.Sell.
                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text, MKT_PIC.MboMbpData[j].BuyPrice, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = GetRTFString(MKT_PIC.MboMbpData[j].BuyPrice.ToString());

                                    // Quantity cells are compared by Value rather than Text,
                                    // because they hold plain numbers instead of formatted
                                    // strings.
                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, MKT_PIC.MboMbpData[j].BuyQty, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MKT_PIC.MboMbpData[j].BuyQty;

                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text, MKT_PIC.MboMbpData[j].SellPrice, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = GetRTFString(MKT_PIC.MboMbpData[j].SellPrice.ToString());
                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, MKT_PIC.MboMbpData[j].SellQty, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MKT_PIC.MboMbpData[j].SellQty;
                                    
                                    // The LTQ column's cell type is reassigned on every row
                                    // update, before the traded quantity is written.
                                    fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = MKT_PIC.MboMbpData[j].LastTradedQty;

                                    
                                    // Volume traded today is written as the raw value, without a
                                    // colour comparison.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MKT_PIC.MboMbpData[j].VolTradedToday; 

                                    // The open tooltip is refreshed only when it is visible and
                                    // the mouse is over this same row, so its contents track the
                                    // values just written.
                                    if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[tag].Index)
                                    {
                                        GetToolTipData(fpMainSheet.Rows[tag].Index);
                                    }

                                }
                                else
                                {
                                    // This branch mirrors the "F" branch field for field but
                                    // stores numeric values directly, so the grid's own cell types
                                    // format them.
                                    rowLastRefreshTime[tag] = 2;
                                    // The comparison here uses the cell's Value instead of its
                                    // Text, because this branch stores numbers rather than
                                    // formatted strings.
                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value, MKT_PIC.MboMbpData[j].LastTradedPrice, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = MKT_PIC.MboMbpData[j].LastTradedPrice;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = MKT_PIC.MboMbpData[j].AverageTradePrice;
                                    prevClosePrice = 0;
                                    // Reset to 0 on the previous line and then overwritten here by
                                    // the row's own previous-close cell.
                                    prevClosePrice = Convert.ToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value);
                                    // The same net-change, percent-change and indicator rules as
                                    // the "F" branch apply, with identical zero guards and
                                    // rounding.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = Math.Round((MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice), clsBALCommon.gobjclsVariable.DecimalPrecision);
                                    if (prevClosePrice != 0 && MKT_PIC.MboMbpData[j].LastTradedPrice != 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = Math.Round(((MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice) * 100 / prevClosePrice), 2);
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                    }

                                    if (MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice > 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                    }
                                    else if (MKT_PIC.MboMbpData[j].LastTradedPrice - prevClosePrice < 0 && MKT_PIC.MboMbpData[j].LastTradedPrice != 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                    }

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = MKT_PIC.MboMbpData[j].HighPrice;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = MKT_PIC.MboMbpData[j].LowPrice;
                                    // Each colour call again runs before its cell is overwritten,
                                    // keeping the old-versus-new comparison valid.
                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value, MKT_PIC.MboMbpData[j].BuyPrice, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = MKT_PIC.MboMbpData[j].BuyPrice;

                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, MKT_PIC.MboMbpData[j].BuyQty, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MKT_PIC.MboMbpData[j].BuyQty;

                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value, MKT_PIC.MboMbpData[j].SellPrice, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = MKT_PIC.MboMbpData[j].SellPrice;
                                    SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, MKT_PIC.MboMbpData[j].SellQty, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MKT_PIC.MboMbpData[j].SellQty;            

                                // As in the other branch, the quantity cell type for the LTQ
                                // column is set before the last traded quantity is stored.
                                fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = MKT_PIC.MboMbpData[j].LastTradedQty;

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MKT_PIC.MboMbpData[j].VolTradedToday;

                                    // Same tooltip rule: only the row under the mouse triggers
                                    // GetToolTipData.
                                    if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[tag].Index)
                                    {
                                        GetToolTipData(fpMainSheet.Rows[tag].Index);
                                    }
                                }
                            }
                        }
                        }
                        finally
                        {
                        // Releasing here pairs with the Monitor.Enter at the top of each record's
                        // iteration, so an exception never leaves mwThread locked.
                        Monitor.Exit(mwThread);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the record loop, so the first failure stops every
                // remaining record in this batch. Rows already written keep their new values, and
                // the error is logged with high criticality under the market-watch-detail request
                // type.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION_FILE_SYSTEM, "MWControl", "UpdateFromBroadcast", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.MARKET_WATCH_DETAIL);
            }
        }

        #endregion
    }
}
