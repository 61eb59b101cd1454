/*
 * Applies a market-by-price broadcast to the market watch grid. Each record is matched to grid
 * rows through token2tagMap, and every matching row gets its traded price, best buy and sell
 * level, totals, volume, change figures and direction image refreshed. Calls from other threads
 * are re-posted to the UI thread with BeginInvoke, and the work then runs there, taking a lock on
 * mwThread for each record. Rows go through one of two near-identical branches chosen by segment
 * code, which differ in formatting and rounding. Before a price or quantity cell is overwritten,
 * SetCellColorByValueAX receives both its old and its new value.
 */
#region NameSpaces

using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using BcastLib = RaldeVia.DrataVex.BcastLib;
using MiraVex = RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using System.Xml.Serialization;

#endregion NameSpaces

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : System.Windows.Forms.UserControl
    {
        #region Functions

        /// <summary>
        /// Entry point for one MBP broadcast, which may carry several records (NoOfRecords of them
        /// in MboMbpData). The method returns nothing. Its effects are cell writes on fpMainSheet,
        /// updates to rowLastRefreshTime and a possible tooltip refresh.
        /// </summary>
        public void UpdateFromBroadcast(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP)
        {
            try
            {
                // Grid cells may only be touched on the thread that owns the control. A call from
                // any other thread is forwarded, and nothing is done on the calling thread.
                if (this.InvokeRequired)
                {
                    // BeginInvoke posts the call and returns at once, so the caller does not wait
                    // for the grid update. The posted call re-enters this method on the UI thread,
                    // where InvokeRequired is false and the else branch runs. ORSResp must be a
                    // delegate whose signature matches this method for the re-entry to work.
                    this.BeginInvoke((new ORSResp(this.UpdateFromBroadcast)), new object[] { MBP });
                }
                else
                {
                    // With NoOfRecords at 0 the loop body never runs and the grid is left
                    // unchanged.
                    for (int MBPTILLNO = 0; MBPTILLNO < MBP.NoOfRecords; MBPTILLNO++)
                    {
                        // The lock is taken and released once per record rather than once for the
                        // whole broadcast. Other code locking mwThread can therefore run between
                        // records of the same broadcast. Enter is paired with the Exit in the
                        // finally below.
                        Monitor.Enter(mwThread);
                        try
                        {
                        // new string(char[]) keeps every character of mktType, so the key built
                        // next contains the whole array as it arrived.
                        string mtype = new string(MBP.MboMbpData[MBPTILLNO].mktType);
                        // The lookup key is the trimmed exchange id, then the token number, then
                        // the market type characters. For example, exchange " NSE " with token
                        // 1234 gives "NSE1234" followed by the mktType text. token2tagMap keys
                        // must be built in exactly this shape, or no row is ever found.
                        string mkey = (MBP.bHeader.ExchID.Trim() + MBP.MboMbpData[MBPTILLNO].Token_Id.ToString()) + mtype;
                        // A record whose key is not in the map is skipped without error; only
                        // instruments already shown in the grid are updated.
                        if (token2tagMap.ContainsKey(mkey))
                        {
                            // One instrument can sit in several rows, so the map yields a
                            // collection of row tags and each of those rows is updated with the
                            // same record.
                            foreach (string rowTag in token2tagMap[mkey])
                            {
                                // The row is found by its tag, and its model index is turned into
                                // a view index with GetViewRowFromModelRow before the cell is
                                // read. The text in the INSTRUMENT_TYPE cell is then looked up in
                                // GetSegment to get a segment code.
                                string strSegName = clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text];
                                // Segments "F" and "C" take this branch. Here prices are written
                                // through GetRTFString, and the percent change is rounded to
                                // DecimalPrecisionCdx digits. Every other segment takes the else
                                // branch, which writes raw numbers and rounds the percent change
                                // to 2 digits.
                                if ((strSegName == "F") || (strSegName == "C"))
                                {
                                    // Don't remove flickering
                                    rowLastRefreshTime[rowTag] = 2;
                                    // The colour call must come before the write on the next line.
                                    // It compares the cell's current text with the incoming
                                    // LastTradedPrice, and swapping the two steps would compare
                                    // the new value with itself. It is given the model row index,
                                    // while the cell reads use the view index.
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                            (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text),
                                            MBP.MboMbpData[MBPTILLNO].LastTradedPrice, BuySellIndicator.Buy);
                                    // The price is turned into a string and passed through
                                    // GetRTFString before being stored, so this cell holds that
                                    // result rather than a number.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = this.GetRTFString(MBP.MboMbpData[MBPTILLNO].LastTradedPrice.ToString());
                                    // NetPriceChange is used as the reference price. Net change is
                                    // LastTradedPrice minus NetPriceChange, rounded to
                                    // DecimalPrecision digits. For example, 105 and 100 give 5.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = Math.Round((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange), clsBALCommon.gobjclsVariable.DecimalPrecision);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = this.GetRTFString(MBP.MboMbpData[MBPTILLNO].AverageTradePrice.ToString());
                                    // The same NetPriceChange value is written into the
                                    // PREVIOUS_CLOSE column.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value = this.GetRTFString(MBP.MboMbpData[MBPTILLNO].NetPriceChange.ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = this.GetRTFString(MBP.MboMbpData[MBPTILLNO].HighPrice.ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = this.GetRTFString(MBP.MboMbpData[MBPTILLNO].LowPrice.ToString());
                                    // Only the first depth level, MBPRecords[0], is used for buy
                                    // and sell price and quantity. Each colour call again runs
                                    // before its write, for the same reason given above.
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                            (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text),
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = this.GetRTFString(MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyPrice.ToString());
                                    // For quantities, the old cell Value (not its Text) is given
                                    // to the colour call.
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value,
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyQty;
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                                            (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text),
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = this.GetRTFString(MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellPrice.ToString());
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value,
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellQty, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellQty;
                                    // Total buy and sell quantities and volume are written as
                                    // received, with no colour comparison.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].TotalSellQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].TotalBuyQty;
                                    // The cell type is set on the whole LTQ column on every update
                                    // of every row, before the quantity is written.
                                    fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].LastTradedQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].VolTradedToday;
                                    // Both checks keep the percent change from dividing by zero
                                    // and from showing a misleading figure. A zero NetPriceChange
                                    // would divide by zero, and a zero LastTradedPrice would show
                                    // -100%. In either case the cell is set to 0.
                                    if ((MBP.MboMbpData[MBPTILLNO].NetPriceChange != 0) && (MBP.MboMbpData[MBPTILLNO].LastTradedPrice != 0))
                                    {
                                        // Percent change is (LastTradedPrice − NetPriceChange) ×
                                        // 100 / NetPriceChange. For example, 105 and 100 give 5.
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = this.GetRTFString(Convert.ToString(Math.Round(((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange) * 100) / MBP.MboMbpData[MBPTILLNO].NetPriceChange, clsBALCommon.gobjclsVariable.DecimalPrecisionCdx)));
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                    }
                                    // The direction image follows the sign of LastTradedPrice −
                                    // NetPriceChange. A rise shows UpImage.
                                    if ((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange) > 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                    }
                                    else if ((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange) < 0 && MBP.MboMbpData[MBPTILLNO].LastTradedPrice != 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                    }
                                    else
                                    {
                                        // A zero difference, or a zero traded price, leaves the
                                        // indicator cell empty.
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                    }

                                    // PD and PD_PERCENT are updated only when UsergbBPSAllowed
                                    // equals 1 and the trimmed exchange id is exactly "NSE".
                                    // Otherwise those columns keep their previous values.
                                    if ((clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1) && (MBP.bHeader.ExchID.Trim() == "NSE"))
                                    {
                                        double pd_val, pd_percent_val;
                                        string strInsttype = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value.ToString();
                                        // LTP is read back from the LTP cell written earlier in
                                        // this branch, so it passes through ConvertToDouble on the
                                        // stored value. LTP2 comes from a column this method never
                                        // writes, so it holds whatever other code last put there.
                                        double LTP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value.ToString());
                                        double LTP2 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Text);
                                        // The instrument type is compared untrimmed and
                                        // case-sensitively to "EQUITY". The index-future check
                                        // below trims first.
                                        if (strInsttype == "EQUITY")
                                        {
                                            // A zero LTP is skipped so that the division cannot be
                                            // by zero; PD then keeps its old value.
                                            if (LTP != 0)
                                            {
                                                // For equity, the gap is measured against LTP. For
                                                // example, LTP 200 and LTP2 202 give
                                                // (200−202)/200×100 = −1.
                                                pd_val = ((LTP - LTP2) / LTP) * 100;
                                                // The same ratio without the ×100 is stored as text
                                                // with six decimals. For example, −0.01 becomes
                                                // "-0.010000".
                                                pd_percent_val = ((LTP - LTP2) / LTP);

                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = pd_val;
                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = pd_percent_val.ToString("f6");
                                            }
                                        }
                                        else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(strInsttype.Trim(), clsConstantsEnums.Instruments.FUTIDX))
                                        {
                                            // For index futures, the gap is measured against LTP2,
                                            // and a zero LTP2 skips the update.
                                            if (LTP2 != 0)
                                            {
                                                // The sign is reversed compared with equity. For
                                                // example, LTP2 202 and LTP 200 give
                                                // (202−200)/202×100 ≈ 0.990099, and the f6 text
                                                // gives "0.009901".
                                                pd_val = ((LTP2 - LTP) / LTP2) * 100;
                                                pd_percent_val = ((LTP2 - LTP) / LTP2);

                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = pd_val;
                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = pd_percent_val.ToString("f6");
                                            }
                                        }
                                    }

                                    // When the tooltip form is open and the mouse row equals this
                                    // row's model index, its content is reloaded so that it shows
                                    // the values just written.
                                    if ((gobjfrmToolTip != null) && (gobjfrmToolTip.Visible == true) && (RowOnMouse == fpMainSheet.Rows[rowTag].Index))
                                    {
                                        GetToolTipData(fpMainSheet.Rows[rowTag].Index);
                                    }
                                }
                                else
                                {
                                    // Don't remove flickering
                                    rowLastRefreshTime[rowTag] = 2;
                                    // Non-F/C segments compare and store raw Values instead of
                                    // Text, and no GetRTFString step is applied.
                                    SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index,
                                            (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value)
                                            , MBP.MboMbpData[MBPTILLNO].LastTradedPrice, BuySellIndicator.Buy);
                                    // LTP is stored as the number itself. The BPS block below
                                    // therefore reads it back without going through GetRTFString.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].LastTradedPrice;
                                    // Net change uses the same reference-price subtraction and
                                    // DecimalPrecision rounding as the other branch.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = Math.Round((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange), clsBALCommon.gobjclsVariable.DecimalPrecision);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].AverageTradePrice;
                                    // As in the F/C branch, NetPriceChange fills PREVIOUS_CLOSE,
                                    // here as a raw number.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].NetPriceChange;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].HighPrice;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].LowPrice;
                                    SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index,
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value,
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyPrice, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyPrice;
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index,
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value,
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyQty, BuySellIndicator.Buy);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].MBPRecords[0].BuyQty;
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index,
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value,
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellPrice, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellPrice;
                                    this.SetCellColorByValueAX(fpMainSheet.Rows[rowTag].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index,
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value,
                                            MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellQty, BuySellIndicator.Sell);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].MBPRecords[0].SellQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].TotalSellQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].TotalBuyQty;
                                    // The LTQ column cell type is reset on each update here too.
                                    fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].LastTradedQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MBP.MboMbpData[MBPTILLNO].VolTradedToday;
                                    // The same zero guards apply as in the F/C branch, giving 0
                                    // when either value is zero.
                                    if ((MBP.MboMbpData[MBPTILLNO].NetPriceChange != 0) && (MBP.MboMbpData[MBPTILLNO].LastTradedPrice != 0))
                                    {
                                        // The rounding is fixed at 2 digits here rather than taken
                                        // from DecimalPrecisionCdx. For example, 103 against 101
                                        // gives 1.98.
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = Math.Round(((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange) * 100) / MBP.MboMbpData[MBPTILLNO].NetPriceChange, 2);
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;
                                    }
                                    // The direction image uses the same three-way rule as the F/C
                                    // branch, including the non-zero LastTradedPrice condition for
                                    // DownImage.
                                    if ((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange) > 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                    }
                                    else if ((MBP.MboMbpData[MBPTILLNO].LastTradedPrice - MBP.MboMbpData[MBPTILLNO].NetPriceChange) < 0 && MBP.MboMbpData[MBPTILLNO].LastTradedPrice != 0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                    }
                                    else
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                                    }
                                    // The PD logic is the same as in the F/C branch, under the
                                    // same user flag and "NSE" condition.
                                    if ((clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1) && (MBP.bHeader.ExchID.Trim() == "NSE"))
                                    {
                                        double pd_val, pd_percent_val;
                                        string strInsttype = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value.ToString();
                                        double LTP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value.ToString());
                                        double LTP2 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Text);
                                        // Equity again uses LTP as the base, and the exact
                                        // untrimmed "EQUITY" match applies.
                                        if (strInsttype == "EQUITY")
                                        {
                                            if (LTP != 0)
                                            {
                                                pd_val = ((LTP - LTP2) / LTP) * 100;
                                                pd_percent_val = ((LTP - LTP2) / LTP);

                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = pd_val;
                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = pd_percent_val.ToString("f6");
                                            }
                                        }
                                        else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(strInsttype.Trim(), clsConstantsEnums.Instruments.FUTIDX))
                                        {
                                            // For index futures a zero LTP2 leaves PD and
                                            // PD_PERCENT untouched.
                                            if (LTP2 != 0)
                                            {
                                                // Same reversed-sign formula as above, using LTP2 as
                                                // the base.
                                                pd_val = ((LTP2 - LTP) / LTP2) * 100;
                                                pd_percent_val = ((LTP2 - LTP) / LTP2);

                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = pd_val;
                                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = pd_percent_val.ToString("f6");
                                            }
                                        }
                                    }

                                    // The tooltip is refreshed only for the row under the mouse,
                                    // and only while the tooltip is visible.
                                    if ((gobjfrmToolTip != null) && (gobjfrmToolTip.Visible == true) && (RowOnMouse == fpMainSheet.Rows[rowTag].Index))
                                    {
                                        GetToolTipData(fpMainSheet.Rows[rowTag].Index);
                                    }
                                }
                            }
                        }
                        }
                        finally
                        {
                            // This runs even when a cell write throws, so the lock is never left
                            // held. The exception still reaches the outer catch, and the remaining
                            // records of this broadcast are not processed.
                            Monitor.Exit(mwThread);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from this broadcast is logged with the class and method names and
                // is not rethrown. Neither the caller nor the BeginInvoke path sees it.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eRequest, "MWControl", "UpdateFromBroadcast", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLevel0A, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.eRespError, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.eRT_MarketWatch);
            }
        }

        #endregion Functions
    }
}
