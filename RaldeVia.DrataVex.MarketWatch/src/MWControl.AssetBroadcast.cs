/*
 * Applies a batch of market-by-price broadcast records to the market watch grid. When called off
 * the UI thread, the method re-posts itself with BeginInvoke and returns. On the UI thread it
 * works through the records one at a time. For each record it builds a flat lookup key and finds
 * the grid rows that token2tagMap lists under that key. Each matching row whose instrument segment
 * is "C" or "F" has its price, quantity, change, arrow and optional PD columns rewritten; for
 * several of these columns the cell colour is set from the old value before the new one is
 * written. Each record is handled while holding the lock on mwThread. Exceptions are logged, not
 * rethrown, so a failing record stops the rest of the batch.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;


namespace RaldeVia.DrataVex.MarketWatch
{
    /// <summary>
    /// MWControl
    /// </summary>
    public partial class MWControl : UserControl
    {
        /// <summary>
        /// Only the first NoOfRecords entries of MboMbpData are read; a packet with zero records
        /// leaves the grid untouched.
        /// </summary>
        public void UpdateFromAssetBroadcast(INT_MBP_BCAST MBP)
        {
            // NetChange is reused across rows and records, but it is always recomputed before it
            // is written.
            double NetChange = 0;
            try
            {
                // Grid cells may only be changed on the control's own thread, so a call from a
                // broadcast thread only queues itself and returns at once.
                if (InvokeRequired)
                {
                    BeginInvoke(new ORSResp(UpdateFromAssetBroadcast), new object[] { MBP });
                    return;
                }
                for (int i = 0; i < MBP.NoOfRecords; i++)
                {
                    // The lock is taken and released once per record, not once per batch, so other
                    // code locking mwThread can run between records.
                    Monitor.Enter(mwThread);
                    try
                    {
                    string mktType = new string(MBP.MboMbpData[i].mktType);
                    // Key example: ExchID " NSE " (trimmed to "NSE"), token 1234 and mktType "N"
                    // give "NSE1234N;F". mktType is not trimmed. A record whose key is not in
                    // token2tagMap changes no row.
                    string txtToken = MBP.bHeader.ExchID.Trim() + MBP.MboMbpData[i].Token_Id.ToString() + mktType + ";F";// Add F to built key for flat key
                    if (token2tagMap.ContainsKey(txtToken))
                    {
                        // The same token can be shown in several rows, so every row key listed for
                        // it is updated.
                        List<string> lstrRowIndex = token2tagMap[txtToken];
                        foreach (string strRow in lstrRowIndex)
                        {
                            // The segment comes from the instrument type text in this row's view
                            // position, looked up through GetSegment. Rows in any other segment
                            // are skipped.
                            string strSegment = clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text];
                            if (strSegment == "C" || strSegment == "F")
                            {
                                // Every applied update stamps this row's entry in
                                // rowLastRefreshTime.
                                rowLastRefreshTime[strRow] = 2;
                                // Setting color to cells before update.
                                SetCellColorByValueAX(fpMainSheet.Rows[strRow].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text, MBP.MboMbpData[i].LastTradedPrice, BuySellIndicator.Buy);
                                // The colour call above compares the old displayed LTP with the
                                // new price, so it must run before this write.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = GetRTFString(MBP.MboMbpData[i].LastTradedPrice.ToString());
                                // The code treats NetPriceChange as the previous close, since it
                                // also fills PREVIOUS_CLOSE below. Example: LTP 105.5 and
                                // NetPriceChange 100 give 5.5.
                                NetChange = Math.Round((MBP.MboMbpData[i].LastTradedPrice - MBP.MboMbpData[i].NetPriceChange), 4);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = GetRTFString(NetChange.ToString());
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = GetRTFString(MBP.MboMbpData[i].AverageTradePrice.ToString());
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value = GetRTFString(MBP.MboMbpData[i].NetPriceChange.ToString());
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = GetRTFString(MBP.MboMbpData[i].HighPrice.ToString());
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = GetRTFString(MBP.MboMbpData[i].LowPrice.ToString());
                                // Best buy and sell come only from the first depth level,
                                // MBPRecords[0].
                                SetCellColorByValueAX(fpMainSheet.Rows[strRow].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text, MBP.MboMbpData[i].MBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = GetRTFString(MBP.MboMbpData[i].MBPRecords[0].BuyPrice.ToString());
                                // Quantity colours compare against the cell's Value, while price
                                // colours compare against its Text.
                                SetCellColorByValueAX(fpMainSheet.Rows[strRow].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, MBP.MboMbpData[i].MBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MBP.MboMbpData[i].MBPRecords[0].BuyQty;
                                SetCellColorByValueAX(fpMainSheet.Rows[strRow].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text, MBP.MboMbpData[i].MBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = GetRTFString(MBP.MboMbpData[i].MBPRecords[0].SellPrice.ToString());
                                SetCellColorByValueAX(fpMainSheet.Rows[strRow].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, MBP.MboMbpData[i].MBPRecords[0].SellQty, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MBP.MboMbpData[i].MBPRecords[0].SellQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = MBP.MboMbpData[i].TotalSellQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = MBP.MboMbpData[i].TotalBuyQty;
                                // The LTQ column's cell type is reset on every row update, before
                                // the quantity is written.
                                fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = MBP.MboMbpData[i].LastTradedQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MBP.MboMbpData[i].VolTradedToday;
                                // This guard avoids dividing by a zero base, and it also skips the
                                // calculation when there is no trade price. Example: LTP 105.5 and
                                // base 100 give (5.5 × 100) / 100 = 5.5, rounded to
                                // DecimalPrecisionCdx places.
                                if (MBP.MboMbpData[i].NetPriceChange != 0 && MBP.MboMbpData[i].LastTradedPrice != 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = GetRTFString(System.Convert.ToString(Math.Round(((MBP.MboMbpData[i].LastTradedPrice - MBP.MboMbpData[i].NetPriceChange) * 100 / MBP.MboMbpData[i].NetPriceChange), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx)));
                                }
                                else
                                {
                                    // When either value is zero, the percent change shows 0.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value =0;
                                }
                                // A positive change shows UpImage. A negative change shows
                                // DownImage only when LTP is non-zero, so a zero LTP never gets a
                                // down arrow. Every other case clears the cell.
                                if ((MBP.MboMbpData[i].LastTradedPrice - MBP.MboMbpData[i].NetPriceChange) > 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                }
                                else if ((MBP.MboMbpData[i].LastTradedPrice - MBP.MboMbpData[i].NetPriceChange) < 0 && MBP.MboMbpData[i].LastTradedPrice != 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                }
                                else
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                }
                                // For PD and PD% calculation in NSE only
                                if (clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1 && MBP.bHeader.ExchID.Trim() == "NSE")
                                {
                                    double PDPrice;
                                    double PDPerc;
                                    string InstType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value.ToString();
                                    // LTP is read back from the cell written above, so it holds
                                    // this update's price. LTP2 comes from a column that this
                                    // method does not write.
                                    double LTP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value.ToString());
                                    double LTP2 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Text);
                                    if (InstType == "EQUITY")
                                    {
                                        if (LTP != 0)
                                        {
                                            // For equity, LTP is the base. PD is a percentage and
                                            // PD_PERCENT is the raw fraction shown to six places.
                                            // Example: LTP 200 and LTP2 198 give PD 1 and
                                            // PD_PERCENT "0.010000". A zero LTP leaves both cells
                                            // unchanged.
                                            PDPrice = ((LTP - LTP2) / LTP) * 100;
                                            PDPerc = (LTP - LTP2) / LTP;
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = PDPrice;
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = PDPerc.ToString("f6");
                                        }
                                    }
                                    else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(InstType.Trim(), clsConstantsEnums.Instruments.FUTURES))
                                    {
                                        // Futures use LTP2 as the base with the difference
                                        // reversed, and are skipped when LTP2 is zero. Instrument
                                        // types that are neither equity nor futures keep their
                                        // previous PD values.
                                        if (LTP2 != 0)
                                        {
                                            PDPrice = ((LTP2 - LTP) / LTP2) * 100;
                                            PDPerc = (LTP2 - LTP) / LTP2;
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = PDPrice;
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRow].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = PDPerc.ToString("f6");
                                        }
                                    }
                                }
                                // The tooltip is refreshed only when it exists, is visible and the
                                // mouse is over this row.
                                if (gobjfrmToolTip != null)
                                {
                                    if (gobjfrmToolTip.Visible)
                                    {
                                        if (RowOnMouse == fpMainSheet.Rows[strRow].Index)
                                        {
                                            GetToolTipData(fpMainSheet.Rows[strRow].Index);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    }
                    finally
                    {
                        // The lock is released even if a cell write throws, so later broadcasts
                        // and other users of mwThread are not blocked.
                        Monitor.Exit(mwThread);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here drops any remaining records of this packet; rows already updated
                // keep their new values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "MWControl", "UpdateFromAssetBroadcast", ex);
            }
        }
    }
}
