/*
 * Applies one market broadcast packet to the market-watch grid, always doing the work on the UI
 * thread. For each record it builds a key from the exchange id, token id and market type, finds
 * the grid rows listed under that key in token2tagMap, and refreshes each row whose instrument
 * type maps to segment "F" or "C". A refresh writes prices, quantities, volume, net and percent
 * change and a direction image, and for NSE users with the BPS flag it also writes
 * price-differential columns. Each record is processed while holding the lock on mwThread, and any
 * exception is logged rather than rethrown.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RaldeVia.DrataVex.BcastLib;
using RaldeVia.MiraVex;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : System.Windows.Forms.UserControl
    {
        #region MktWatch

        #region MktWatch METHODS...

        /// <summary>
        /// Entry point for a market broadcast; it may be called from any thread and re-posts itself
        /// to the UI thread before touching the grid.
        /// </summary>
        public void UpdateCdxMktWatch(BcastLib.BroadcastStructures.INT_MKT_BCAST MKT)
        {
            // Declared once outside the loop, but every branch that uses it first reloads it from
            // the row's PREVIOUS_CLOSE cell.
            double prvClose = 0;
            try
            {
                // The Spread grid may only be touched from the thread that owns the control.
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the same packet without waiting, so the broadcast thread
                    // returns at once; the queued call runs with InvokeRequired false and falls
                    // through to the update.
                    BeginInvoke(new ORSResp4(UpdateCdxMktWatch), MKT);
                    return;
                }

                if (MKT.NoOfRecords == 0)
                    return;
                // The lock is taken and released once per record rather than around the whole
                // packet.
                for (int index = 0; index < MKT.NoOfRecords; index++)
                {
                    Monitor.Enter(mwThread);
                    try
                    {
                    string mktType = new string(MKT.MboMbpData[index].mktType);
                    // The key joins the trimmed exchange id, token id, market type and a fixed
                    // ";F" suffix, e.g. exchange "NSE", token 101 and type "1" give "NSE1011;F";
                    // it must match the way keys were stored in token2tagMap.
                    string key = MKT.bHeader.ExchID.Trim() + MKT.MboMbpData[index].Token_Id + mktType + ";" + "F";
                    // Records for tokens with no subscribed row are skipped.
                    if (token2tagMap.ContainsKey(key))
                    {
                        // One key can list several tags when the same instrument appears on
                        // several rows, and each of those rows is updated.
                        foreach (string tag in token2tagMap[key])
                        {
                            // Rows are found by tag, and the model index is converted to a view
                            // index because Cells is addressed by view row; SetCellColorByValueAX
                            // is passed the model index.
                            string sInstType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text;
                            string instTypeSegment = clsBALCommon.gobjclsVariable.GetSegment[sInstType];

                            clsBALCommon.gobjclsFunction.GetMktStatus(MKT.bHeader.ExchID.Trim(), instTypeSegment, mktType);
                            // Rows in any other segment are left untouched by this packet.
                            if (instTypeSegment == "F" || instTypeSegment == "C")
                            {
                                rowLastRefreshTime[tag] = 2;
                                // The colour is chosen by comparing the cell's current text with
                                // the incoming value, so it must run before the new value is
                                // written; swapping the two lines would always compare a value
                                // with itself.
                                SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Text, MKT.MboMbpData[index].AverageTradePrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = GetRTFString(MKT.MboMbpData[index].AverageTradePrice.ToString());

                                SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text, MKT.MboMbpData[index].LastTradedPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = GetRTFString(MKT.MboMbpData[index].LastTradedPrice.ToString());

                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Text == "")
                                    prvClose = 0;
                                else
                                    prvClose = Convert.ToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Text);
                                // Net change is rounded to 4 decimals, e.g. LTP 105.5 and previous
                                // close 100 give 5.5.
                                double Change = Math.Round(MKT.MboMbpData[index].LastTradedPrice - prvClose, 4);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Value = GetRTFString(Change.ToString());
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = GetRTFString(MKT.MboMbpData[index].HighPrice.ToString());
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = GetRTFString(MKT.MboMbpData[index].LowPrice.ToString());

                                SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text, MKT.MboMbpData[index].BuyPrice, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = GetRTFString(MKT.MboMbpData[index].BuyPrice.ToString());

                                // Quantity cells are compared by Value and stored as raw numbers,
                                // not through GetRTFString like the price cells.
                                SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value, MKT.MboMbpData[index].BuyQty, BuySellIndicator.Buy);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = MKT.MboMbpData[index].BuyQty;

                                SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text, MKT.MboMbpData[index].SellPrice, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = GetRTFString(MKT.MboMbpData[index].SellPrice.ToString());

                                SetCellColorByValueAX(fpMainSheet.Rows[tag].Index, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value, MKT.MboMbpData[index].SellQty, BuySellIndicator.Sell);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = MKT.MboMbpData[index].SellQty;

                                // The LTQ column's cell type is set again on every row update.
                                fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = MKT.MboMbpData[index].LastTradedQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = MKT.MboMbpData[index].VolTradedToday;
                                // Percent change needs both values non-zero so that a missing
                                // close is never divided by, e.g. (105.5 - 100) * 100 / 100 = 5.5;
                                // otherwise 0 is shown.
                                if (prvClose != 0 && MKT.MboMbpData[index].LastTradedPrice != 0)
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = GetRTFString((Math.Round(((MKT.MboMbpData[index].LastTradedPrice - prvClose) * 100) / prvClose, 2)).ToString());
                                else
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = 0;

                                // The up image shows for a positive change; the down image needs a
                                // non-zero LTP, so an untraded row with a previous close gets no
                                // image instead of a false drop.
                                if (MKT.MboMbpData[index].LastTradedPrice - prvClose > 0)
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                                else if (MKT.MboMbpData[index].LastTradedPrice - prvClose < 0 && MKT.MboMbpData[index].LastTradedPrice != 0)
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                                else
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;

                                // Price-differential columns are filled only when the user's BPS
                                // flag is 1 and the packet comes from NSE.
                                if (clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1 && MKT.bHeader.ExchID.Trim() == "NSE")
                                {
                                    string sInst = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value.ToString();
                                    double dLTP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value.ToString());
                                    double dLTP2 = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.LTP2.ToString()].Index].Text);
                                    if (sInst == "EQUITY")
                                    {
                                        // Equity rows divide by their own LTP, so a zero LTP
                                        // leaves PD and PD_PERCENT unchanged; e.g. LTP 200 and
                                        // LTP2 198 give PD 1 and PD_PERCENT "0.010000".
                                        if (dLTP != 0)
                                        {
                                            double dblPD = ((dLTP - dLTP2) / dLTP) * 100;
                                            double dblPDPrcnt = ((dLTP - dLTP2) / dLTP);
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = dblPD;
                                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = dblPDPrcnt.ToString("f6");
                                        }
                                    }
                                    else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(sInst.Trim(), clsConstantsEnums.Instruments.DERIVATIVES) && dLTP2 != 0)
                                    {
                                        // Derivative rows divide by LTP2 instead, guarded by dLTP2
                                        // != 0; e.g. LTP2 210 and LTP 200 give PD about 4.7619 and
                                        // PD_PERCENT "0.047619".
                                        double dblPD = ((dLTP2 - dLTP) / dLTP2) * 100;
                                        double dblPDPrcnt = ((dLTP2 - dLTP) / dLTP2);
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PD.ToString()].Index].Value = dblPD;
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].Index].Value = dblPDPrcnt.ToString("f6");
                                    }
                                }
                                // An open tooltip is rebuilt only when the mouse is over the row
                                // that just changed, so its figures stay current without redrawing
                                // it for other rows.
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
                        // Running in finally releases the lock even when a cell read or conversion
                        // throws.
                        Monitor.Exit(mwThread);
                    }
                }
            }
            catch (Exception e)
            {
                // The catch sits outside the loop, so an error in one record also skips the rest
                // of the packet; it is logged to the client logs and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOGS, "MWControl", "UpdateCdxMktWatch", e, string.Empty, clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.RESP_RED, string.Empty, clsConstantsEnums.EnumRequestType.CONTROL_CLASSES);
            }
        }

        #endregion MktWatch METHODS...
        #endregion
    }
}
