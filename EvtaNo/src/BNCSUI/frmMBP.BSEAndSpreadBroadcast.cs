/*
 * Shows the market-by-price depth window for one selected contract. Broadcast handlers take
 * incoming packets, find the record whose token matches the form's selected security, and write
 * five price levels into the buy and sell grids plus summary text boxes. Both handlers take one
 * static lock, so concurrent updates to the grids and text boxes are serialized. The rest of the
 * file handles the form itself: it fills the selection controls from a query and then
 * re-subscribes, routes keyboard shortcuts and grid double-clicks to order entry, and tears the
 * form down so the MDI parent's reference and the F6 flag are reset together.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : Form
    {
        /// <summary>
        /// Static, so the lock is shared by every instance of the form and by both broadcast
        /// handlers; an update from one packet finishes writing all cells before another packet
        /// starts.
        /// </summary>
        private static object mbpThread = new object();

        /// <summary>
        /// Walks every record in a BSE depth packet and redraws the form only for the record whose
        /// token, as a string, equals mstrBSEExchSecID; records for other tokens are ignored. Any
        /// exception is logged as a warning and swallowed, so a failure can leave the grids partly
        /// updated.
        /// </summary>
        public void UpdateFromBSEBroadcast(INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {
            try
            {
                // These running sums are declared outside the record loop and are never reset
                // inside it, so they start at zero for each packet.
                long totalBuyQty = 0L;
                long totalSellQty = 0L;
                long totalBuyOrders = 0L;
                long totalSellOrders = 0L;
                double buyValue = 0.0;
                double sellValue = 0.0;
                int level = 0;
                int row = 0;
                for (int i = 0; i < lobjMBP.NoOfRecords; i++)
                {
                    if (lobjMBP.MboMbpData[i].Token_Id.ToString() == mstrBSEExchSecID)
                    {
                        // The lock is taken only once a matching record is found, so scanning
                        // non-matching records costs no locking.
                        System.Threading.Monitor.Enter(mbpThread);
                        try
                        {
                        row = 0;
                        // Exactly five levels (0 to 4) are read and written to grid rows 0 to 4;
                        // the record's MBPRecords array must hold at least five entries or the
                        // indexer throws and the catch logs it.
                        for (level = 0; level <= 4; level++)
                        {
                            // Buy grid layout is column 0 order count, column 1 quantity, column 2
                            // price; the sell grid mirrors it with price in column 0 and order
                            // count in column 2.
                            fpBuy_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[level].BestBuyOrders.ToString(), 0);
                            fpBuy_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[level].BuyQty.ToString(), 0);
                            // A level with positive quantity but a price of zero or less shows the
                            // text "ATO" instead of a number. The cell is switched to a text cell
                            // and right-aligned so it lines up with the numeric prices.
                            if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[i].MBPRecords[level].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[i].MBPRecords[level].BuyPrice.ToString()) <= 0.0)
                            {
                                fpBuy_Sheet1.Cells[row, 2].CellType = textCellType;
                                fpBuy_Sheet1.Cells[row, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpBuy_Sheet1.Cells[row, 2].Value = "ATO";
                            }
                            else
                            {
                                fpBuy_Sheet1.Cells[row, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[level].BuyPrice.ToString(), mintDecimalCount);
                            }
                            // Price times quantity is summed so the total row can show a
                            // quantity-weighted average price. The "ATO" levels have price zero or
                            // less, so they add quantity but little or no value, which pulls the
                            // average down.
                            totalBuyQty += lobjMBP.MboMbpData[i].MBPRecords[level].BuyQty;
                            buyValue += lobjMBP.MboMbpData[i].MBPRecords[level].BuyPrice * lobjMBP.MboMbpData[i].MBPRecords[level].BuyQty;
                            totalBuyOrders += lobjMBP.MboMbpData[i].MBPRecords[level].BestBuyOrders;
                            // Same "ATO" rule as the buy side, applied to the sell price in column
                            // 0.
                            if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[i].MBPRecords[level].SellQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[i].MBPRecords[level].SellPrice.ToString()) <= 0.0)
                            {
                                fpSell_Sheet1.Cells[row, 0].CellType = textCellType;
                                fpSell_Sheet1.Cells[row, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSell_Sheet1.Cells[row, 0].Value = "ATO";
                            }
                            else
                            {
                                fpSell_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[level].SellPrice.ToString(), mintDecimalCount);
                            }
                            fpSell_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[level].SellQty.ToString(), 0);
                            fpSell_Sheet1.Cells[row, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[level].BestSellOrders.ToString(), 0);
                            totalSellQty += lobjMBP.MboMbpData[i].MBPRecords[level].SellQty;
                            sellValue += lobjMBP.MboMbpData[i].MBPRecords[level].SellPrice * lobjMBP.MboMbpData[i].MBPRecords[level].SellQty;
                            totalSellOrders += lobjMBP.MboMbpData[i].MBPRecords[level].BestSellOrders;
                            // row tracks level one-for-one here; it is kept separately so the grid
                            // row and the depth level could diverge.
                            row++;
                        }
                        // High, low, average and last prices use the form's mintDecimalCount;
                        // quantities and volumes use zero decimals.
                        txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].HighPrice.ToString(), mintDecimalCount);
                        txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].LowPrice.ToString(), mintDecimalCount);
                        // Percent change is (LTP - close) / close * 100, for example LTP 105 and
                        // close 100 gives 5. A zero close price leaves the box empty instead of
                        // dividing by zero.
                        if (lobjMBP.MboMbpData[i].ClosePrice != 0.0)
                        {
                            txtPercentChange.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((lobjMBP.MboMbpData[i].LastTradedPrice - lobjMBP.MboMbpData[i].ClosePrice) / lobjMBP.MboMbpData[i].ClosePrice * 100.0), mintDecimalCount);
                        }
                        else
                        {
                            txtPercentChange.Text = string.Empty;
                        }
                        txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].WeightedAverage.ToString(), mintDecimalCount);
                        txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].LastTradedPrice.ToString(), mintDecimalCount);
                        txtLTQ.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].LastTradedQty.ToString(), 0);
                        // The total buy and sell quantity boxes show the packet's own totals,
                        // while the grid's total row uses the five-level sums computed above; the
                        // two can differ.
                        txtTotalBuyQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].TotalBuyQty.ToString(), 0);
                        txtTotalSellQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].TotalSellQty.ToString(), 0);
                        txtTotalTrededVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].VolTradedToday.ToString(), 0);
                        // The previous close is always formatted with two decimals, not
                        // mintDecimalCount.
                        txtPrevClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].ClosePrice.ToString(), 2);
                        // A last-traded time of zero means no trade yet, so the box is blanked
                        // instead of converting zero to a date.
                        if (lobjMBP.MboMbpData[i].LastTradedTime != 0)
                        {
                            txtLastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.MboMbpData[i].LastTradedTime).ToString();
                        }
                        else
                        {
                            txtLastTrdTime.Text = string.Empty;
                        }
                        txtTotalTrdValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].TotalTradedValue.ToString(), mintDecimalCount);
                        // Row 5 of each grid is the totals row: it holds summed quantity and, in
                        // the price column, the weighted average price.
                        fpBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(totalBuyQty.ToString(), 0);
                        fpSell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(totalSellQty.ToString(), 0);
                        // With zero total quantity, a plain 0.0 is stored to avoid dividing by
                        // zero. For example, levels of 100 at 10.0 and 200 at 10.5 give value 3100
                        // over quantity 300, an average of about 10.33.
                        if (totalBuyQty == 0L)
                        {
                            fpBuy_Sheet1.Cells[5, 2].Value = 0.0;
                        }
                        else
                        {
                            fpBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(buyValue / totalBuyQty), mintDecimalCount);
                        }
                        if (totalSellQty == 0L)
                        {
                            fpSell_Sheet1.Cells[5, 0].Value = 0.0;
                        }
                        else
                        {
                            fpSell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(sellValue / totalSellQty), mintDecimalCount);
                        }
                        }
                        finally
                        {
                        // Release happens in finally, so an exception while writing cells still
                        // frees the lock before the outer catch logs it.
                        System.Threading.Monitor.Exit(mbpThread);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.const_FT_Activity, "frmMBP", "UpdateFromBSEBroadcast", e, "", clsConstantsEnums.EnumCriticality.const_Warn, clsConstantsEnums.EnumRespOutputColor.const_Blue, "", clsConstantsEnums.EnumRequestType.const_InternalRequest);
            }
        }

        /// <summary>
        /// Handles an NSE spread depth packet. A record matches when its two leg tokens joined as
        /// "Token1-Token2" equal mstrNSEExchSecID; only that record is drawn. Exceptions are logged
        /// and swallowed.
        /// </summary>
        public void UpdateFromNSESpreadBroadcast(INT_SPREAD_MBP_BCAST lobjMBP)
        {
            try
            {
                int level = 0;
                int row = 0;
                for (int i = 0; i < lobjMBP.NoOfrecord; i++)
                {
                    if (lobjMBP.SpreadMbpInfo[i].Token1.ToString() + "-" + lobjMBP.SpreadMbpInfo[i].Token2.ToString() == mstrNSEExchSecID)
                    {
                        System.Threading.Monitor.Enter(mbpThread);
                        try
                        {
                        // The segment is looked up from the instrument currently in cboInst, so a
                        // change to that combo between packets changes how later packets are
                        // formatted.
                        string segment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
                        row = 0;
                        // For segment "F", prices go through GetRTFString with the form's
                        // buyString and sellString instead of plain number formatting. Order
                        // counts and quantities are formatted the same way in both branches.
                        if (segment == "F")
                        {
                            for (level = 0; level <= 4; level++)
                            {
                                fpBuy_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].BuyNoOfOrders.ToString(), 0);
                                fpBuy_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].BuyQty.ToString(), 0);
                                fpBuy_Sheet1.Cells[row, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].BuyPrice.ToString(), buyString);
                                // Sell columns are written in reverse order of the buy side: order
                                // count in column 2, quantity in 1, price in 0, matching the BSE
                                // layout.
                                fpSell_Sheet1.Cells[row, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].SellNoOfOrders.ToString(), 0);
                                fpSell_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].SellQty.ToString(), 0);
                                fpSell_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].SellPrice.ToString(), sellString);
                                row++;
                            }
                        }
                        else
                        {
                            // Every other segment formats prices with mintDecimalCount.
                            for (level = 0; level <= 4; level++)
                            {
                                fpBuy_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].BuyNoOfOrders.ToString(), 0);
                                fpBuy_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].BuyQty.ToString(), 0);
                                fpBuy_Sheet1.Cells[row, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].BuyPrice.ToString(), mintDecimalCount);
                                fpSell_Sheet1.Cells[row, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].SellNoOfOrders.ToString(), 0);
                                fpSell_Sheet1.Cells[row, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].SellQty.ToString(), 0);
                                fpSell_Sheet1.Cells[row, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].SpreadMBPRecords[level].SellPrice.ToString(), mintDecimalCount);
                                row++;
                            }
                        }
                        // Spread high, low and last are price differences between the legs.
                        // Segment "F" uses the shared DecimalSettingforCdx precision, others a
                        // fixed two decimals.
                        if (segment == "F")
                        {
                            txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].DayHighPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].DayLowPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                            txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].LastTradedPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                        }
                        else
                        {
                            txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].DayHighPriceDiff.ToString(), 2);
                            txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].DayLowPriceDiff.ToString(), 2);
                            txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].LastTradedPriceDiff.ToString(), 2);
                        }
                        // The spread record supplies no close or average price here, so percent
                        // change and average price are cleared, not left over from a previous
                        // contract.
                        txtPercentChange.Text = string.Empty;
                        txtATP.Text = string.Empty;
                        txtTotalBuyQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].TotalBuyVol.ToString(), 0);
                        txtTotalSellQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].TotalSellVol.ToString(), 0);
                        txtTotalTrededVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbpInfo[i].TradedVolume.ToString(), 0);
                        // Zero last-updated time blanks the box, same rule as the BSE handler.
                        if (lobjMBP.SpreadMbpInfo[i].LastUpdatedTime != 0)
                        {
                            txtLastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.SpreadMbpInfo[i].LastUpdatedTime).ToString();
                        }
                        else
                        {
                            txtLastTrdTime.Text = string.Empty;
                        }
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(mbpThread);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.const_FT_Activity, "frmMBP", "UpdateFromNSESpreadBroadcast", e, "", clsConstantsEnums.EnumCriticality.const_Warn, clsConstantsEnums.EnumRespOutputColor.const_Blue, "", clsConstantsEnums.EnumRequestType.const_InternalRequest);
            }
        }

        /// <summary>
        /// Fills the selection controls from a query result, clears the grids, then subscribes the
        /// new token. If any step throws, for example an expiry string that cannot be parsed as a
        /// date, the exception is logged and the clearing and subscription steps are skipped.
        /// </summary>
        public void PopulateDataFrmQuery(string exch, string inst, string symbol, string expDt, string opt, string strikePrc, string token, string mktTyp)
        {
            try
            {
                cboExchId.Text = exch;
                cboMktTyp.Text = mktTyp;
                // marketType is read back from the combo after assignment, so it holds whatever
                // text the combo actually kept, not necessarily mktTyp.
                marketType = cboMktTyp.Text;
                cboInst.Text = inst;
                txtSymbol.Text = symbol;
                if (!string.IsNullOrEmpty(expDt))
                {
                    // The expiry is normalized to dd-MMM-yyyy so it can match the combo's items;
                    // an empty or null expiry is left as is.
                    expDt = Convert.ToDateTime(expDt).ToString("dd-MMM-yyyy");
                }
                // The instrument's kind is found by looking up the trimmed instrument text in the
                // futures collection first and then in the options collection. Futures set only
                // the expiry; options also set strike and option type.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] == true)
                {
                    if (expDt != null)
                    {
                        if (cboMktTyp.Text == "SS")
                        {
                            cboCombExpDt.Text = expDt;
                        }
                        else
                        {
                            cboCombExpDt.Text = expDt;
                        }
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()] == true)
                {
                    if (expDt != null)
                    {
                        cboCombExpDt.Text = expDt;
                    }
                    if (strikePrc != null)
                    {
                        // The whole-number part of the strike is prepared as a fallback, for
                        // example "1500.00" becomes "1500". Without a decimal point it stays
                        // empty.
                        string wholeStrike = string.Empty;
                        if (strikePrc.Contains("."))
                        {
                            wholeStrike = strikePrc.Substring(0, strikePrc.IndexOf('.'));
                        }
                        cboStrikePrice.Text = strikePrc;
                        // If the combo did not keep the exact strike text, it is retried with the
                        // whole-number part. With no decimal point, this fallback sets an empty
                        // string.
                        if (cboStrikePrice.Text != strikePrc)
                        {
                            cboStrikePrice.Text = wholeStrike;
                        }
                    }
                    if (opt != null)
                    {
                        cboOptType.Text = opt;
                    }
                }
                else
                {
                    // Any other instrument clears expiry, strike and option type so values from a
                    // previous contract are not carried over.
                    cboCombExpDt.Text = "";
                    cboStrikePrice.Text = "";
                    cboOptType.Text = "";
                }
                // Grids are cleared before subscribing so rows from the old contract do not stay
                // on screen until the first new packet arrives.
                ClearGrids();
                AddTokenIdToBcast();
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.const_FT_Activity, "frmMBP", "PopulateDataFrmQuery", e, "", clsConstantsEnums.EnumCriticality.const_Warn, clsConstantsEnums.EnumRespOutputColor.const_Blue, "", clsConstantsEnums.EnumRequestType.const_InternalRequest);
            }
        }

        /// <summary>
        /// Closes this window through the normal unload path before asking the MDI parent to open
        /// the query screen.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                UnloadForm();
                clsMain.gobjFrmMdi.OpenMBPQuery();
            }
            catch (Exception e2)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.const_FT_Activity, "frmMBP", "btnQuery_Click", e2, "", clsConstantsEnums.EnumCriticality.const_Warn, clsConstantsEnums.EnumRespOutputColor.const_Blue, "", clsConstantsEnums.EnumRequestType.const_InternalRequest);
            }
        }

        /// <summary>
        /// Double-clicking the buy grid raises MBP_TO_ORDERS with F2 and the sell side, and the
        /// sell grid does the reverse with F1 and buy. The delegate is started with BeginInvoke, so
        /// it runs asynchronously and no result is collected.
        /// </summary>
        private void fpBuy_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (MBP_TO_ORDERS != null)
            {
                MBP_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F2), clsConstantsEnums.EnumMBP.const_fromMBP, clsConstantsEnums.EnumOrderSide.enmSell, null, null);
            }
        }

        private void fpSell_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (MBP_TO_ORDERS != null)
            {
                MBP_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F1), clsConstantsEnums.EnumMBP.const_fromMBP, clsConstantsEnums.EnumOrderSide.enmBuy, null, null);
            }
        }

        /// <summary>
        /// Escape unloads the form but does not return, so the same key event still runs through
        /// the checks below.
        /// </summary>
        private void frmMBP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }
            if (e.Alt)
            {
                // Alt+F4 is suppressed and routed through UnloadForm, so the focus handoff, global
                // reference and flag reset happen instead of a plain close.
                if (e.KeyCode == Keys.F4)
                {
                    e.SuppressKeyPress = true;
                    UnloadForm();
                }
                // Alt+F6 opens net position, except for an operator user with no client id or a
                // user of type 'Q'.
                if (e.KeyCode == Keys.F6)
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && (clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null))
                    {
                        return;
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    {
                        return;
                    }
                    e.SuppressKeyPress = true;
                    clsMain.gobjFrmMdi.mnuNetPosition_Click(sender, e);
                }
            }
            // The same gate applies to every order shortcut below: for these users, function keys
            // do nothing.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && (clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null))
            {
                return;
            }
            if (clsBALCommon.gobjclsLogin.UserType == 'Q')
            {
                return;
            }
            // The numeric keypad plus and minus keys act as F1 and F2. Each handled key returns so
            // at most one menu action runs.
            if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.Add)
            {
                clsMain.gobjFrmMdi.mnuBuy_Click(sender, e);
                return;
            }
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Subtract)
            {
                clsMain.gobjFrmMdi.mnuSell_Click(sender, e);
                return;
            }
            if (e.KeyCode == Keys.F3)
            {
                clsMain.gobjFrmMdi.mnuPendingOrders_Click(sender, e);
                return;
            }
            if (e.KeyCode == Keys.F8)
            {
                clsMain.gobjFrmMdi.mnuPreviousTrades_Click(sender, e);
                return;
            }
            if (e.KeyCode == Keys.F7)
            {
                clsMain.gobjFrmMdi.mnuActivityLog_Click(sender, e);
            }
        }

        /// <summary>
        /// Closing through the button uses the same unload path as Escape and Alt+F4.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            UnloadForm();
        }

        /// <summary>
        /// Tears down the form in a fixed order: hand focus back or release from the MDI parent,
        /// close, null the parent's reference, and reset the F6 flag. A failure at any step is
        /// logged and the later steps are skipped.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                // When this window was opened by F6 from an order-entry screen, focus goes back to
                // that screen's quantity field instead of releasing the form from the parent. Each
                // case checks for a null or disposed form first, so a closed caller is skipped.
                if (clsBALCommon.gobjclsVariable.F6InvokedFromF1F2)
                {
                    switch (clsBALCommon.gobjclsVariable.F6InvokedFromScreen)
                    {
                        case clsConstantsEnums.EnumForms.const_frmOrderEntry:
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmOrderEntry == null || clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsDisposed)
                                {
                                    break;
                                }
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetFocusOnQty();
                                break;
                            }
                        case clsConstantsEnums.EnumForms.const_frmOrderEntryDrv:
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv == null || clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsDisposed)
                                {
                                    break;
                                }
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetFocusOnQty();
                                break;
                            }
                        case clsConstantsEnums.EnumForms.const_frmSpreadOrderEntry:
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry == null || clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsDisposed)
                                {
                                    break;
                                }
                                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.SetFocusOnQty();
                                break;
                            }
                    }
                }
                else
                {
                    // This release only runs when the form was not opened through F6.
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                }
                Close();
                // The parent's reference is nulled so it does not point at a closed form. The
                // closing handler does the same for closes that bypass UnloadForm.
                clsMain.gobjFrmMdi.gobjfrmMBP = null;
                clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 = false;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.const_FT_Activity, "frmMBP", "UnloadForm", e, "", clsConstantsEnums.EnumCriticality.const_Warn, clsConstantsEnums.EnumRespOutputColor.const_Blue, "", clsConstantsEnums.EnumRequestType.const_InternalRequest);
            }
        }

        private void frmMBP_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Covers closes that do not go through UnloadForm, such as system-initiated ones,
                // so the parent's reference never points at a closed form.
                clsMain.gobjFrmMdi.gobjfrmMBP = null;
            }
            catch (Exception e2)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.const_FT_Activity, "frmMBP", "frmMBP_FormClosing", e2, "", clsConstantsEnums.EnumCriticality.const_Warn, clsConstantsEnums.EnumRespOutputColor.const_Blue, "", clsConstantsEnums.EnumRequestType.const_InternalRequest);
            }
        }

        /// <summary>
        /// Moving the mouse over the error label clears its message, so an error stays visible only
        /// until the user points at it.
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
            }
            catch (Exception e2)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.const_FT_Activity, "frmMBP", "lblErrMsg_MouseMove", e2, "", clsConstantsEnums.EnumCriticality.const_Warn, clsConstantsEnums.EnumRespOutputColor.const_Blue, "", clsConstantsEnums.EnumRequestType.const_InternalRequest);
            }
        }
    }
}
