/*
 * Recomputes profit and loss in the open-positions grid when a new last traded price (LTP) arrives
 * for one instrument key, then refreshes the gross P&L and gross unrealized P&L boxes.
 * RefreshPLRealTime moves itself onto the UI thread and finds the grid rows that SecList lists for
 * the key. For each row whose price moved, it works out profit and profit percent from net
 * quantity and average trade price. The gross P&L textbox holds the running total: each row reads
 * it, adds its change and writes it back. After the rows, the key's current price is copied into
 * the old-M2M price dictionary.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : Form
    {
        /// <summary>
        /// Takes the full key; the price dictionaries and GetOldLTP/SetLTP use the shortened
        /// PSKeyString instead, while SecList uses the full key.
        /// </summary>
        public void RefreshPLRealTime(string keystring)
        {
            double DGross_PL = 0;
            double DGross_unrealized_PL_numerator = 0;
            double DGross_unrealized_PL_denominator= 0;
            // Unlike DGross_PL, these sums start at zero on each call and only cover the rows
            // whose price changed during this call.
            double Tot_GUPL_numerator = 0;
            double Tot_GUPL_denominator= 0;
            double currentltp = 0;
            double diff_ltp = 0;
            double oldltp = 0;
            double t_pl = 0;
            double newprofit = 0;
            // Drops characters 4 to 9, so "ABCD123456XYZ" becomes "ABCDXYZ"; a key shorter than 10
            // characters throws here, before the try block, so that exception reaches the caller.
            string PSKeyString = keystring.Substring(0, 4) + keystring.Substring(10);
            StringBuilder strlog = new StringBuilder();
            try
            {
                // Invoke blocks until the UI thread has run the same method with the same key, and
                // that nested call does all the work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateCrossThreading(RefreshPLRealTime), keystring);

                }
                else
                {
                    List<int> dummylist = new List<int>();
                   
                    // SecList maps the key to grid row indices; with no entry nothing changes,
                    // including the old-M2M dictionary.
                    if (SecList.TryGetValue(keystring, out dummylist))
                    {
                        foreach (var entry in dummylist)//key value pair
                        {
                            diff_ltp = 0;
                            oldltp = GetOldLTP(entry, PSKeyString);
                            currentltp = SetLTP(entry, PSKeyString);

                            diff_ltp = currentltp - oldltp;

                            // Rows whose LTP has not moved are skipped entirely, so they add
                            // nothing to the gross or unrealized sums.
                            if (diff_ltp != 0)
                            {
                                // Value.ToString() is used here while the other cells are read
                                // through Text; an empty Value throws and lands in the catch
                                // below.
                                double netqty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbNetQty].Value.ToString());
                                double avgtradeprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbAvgTradePrice].Value.ToString());
                                double currentprofit = clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbProfitorLoss].Text);
                                double ProfitPerc = clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbProfitorLoss + 1].Text);
                                double profit = 0;
                                double ProfitPercalculate = 0;

                                // Re-read for every row, because the previous row has already
                                // written its updated total back into txtGrossPL.
                                DGross_PL = clsBALCommon.gobjclsFunction.ConvertToDouble(txtGrossPL.Text);

                                // A net quantity of zero falls into the short branch, which gives
                                // a profit of zero.
                                if (netqty > 0)
                                {
                                    // Long example: quantity 5, average 100, LTP 110 gives 5 × 10
                                    // = 50 and a percent of 10; a short of -5 at the same prices
                                    // gives -50 and -10.
                                    profit = Math.Abs(netqty) * ((currentltp - avgtradeprice));
                                    ProfitPercalculate = ((currentltp - avgtradeprice) / avgtradeprice) * 100;
                                }
                                else
                                {
                                    profit = Math.Abs(netqty) * ((avgtradeprice - currentltp));
                                    ProfitPercalculate = ((avgtradeprice - currentltp) / avgtradeprice) * 100;
                                }


                                if (currentprofit != profit)
                                {
                                    // The gross total moves by the difference from the displayed
                                    // profit: shown 150 and new 200 add 50.
                                    newprofit = profit - currentprofit;
                                    // "#.##" rounds to two decimals, so 1234.567 becomes "1234.57"
                                    // and exactly 0 becomes an empty string.
                                    fpOpenPosition_Sheet1.Cells[entry, dbProfitorLoss].Text = profit.ToString("#.##");
                                }

                                if (ProfitPerc != ProfitPercalculate)
                                {
                                    fpOpenPosition_Sheet1.Cells[entry, (dbProfitorLoss + 1)].Text = ProfitPercalculate.ToString("#.##");
                                }

                                DGross_PL = DGross_PL + newprofit;

                                strlog.Append(Environment.NewLine + "P&L for keystring: " + keystring + " on Row : " + entry + " is: " + clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbProfitorLoss].Text.Trim().Replace(",", String.Empty)));

                                strlog.Append(" Gross PL: " + DGross_PL);

                                // These figures come from the cells' text with thousands
                                // separators removed, and the LTP cell has not yet been rewritten
                                // for this tick; that happens further down.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbNetQty].Text.Trim().Replace(",", String.Empty)) > 0)
                                {
                                    DGross_unrealized_PL_numerator = DGross_unrealized_PL_numerator + (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbNetQty].Text.Trim().Replace(",", String.Empty)) * (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbLTP].Text.Trim().Replace(",", String.Empty)) - clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbAvgTradePrice].Text.Trim().Replace(",", String.Empty))));

                                }
                                else
                                {
                                    DGross_unrealized_PL_numerator = DGross_unrealized_PL_numerator + (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbNetQty].Text.Trim().Replace(",", String.Empty)) * (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbAvgTradePrice].Text.Trim().Replace(",", String.Empty)) - clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbLTP].Text.Trim().Replace(",", String.Empty))));
                                }

                                // The denominator is quantity × average price with the sign kept,
                                // so short rows lower it.
                                DGross_unrealized_PL_denominator = DGross_unrealized_PL_denominator + (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbNetQty].Text.Trim().Replace(",", String.Empty))) * clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbAvgTradePrice].Text.Trim().Replace(",", String.Empty));
                                strlog.Append(Environment.NewLine + "Unrealized P&L for keystring: " + keystring + " on Row : " + entry + " is Numerator: " + DGross_unrealized_PL_numerator + " Denominator: " + DGross_unrealized_PL_denominator + " Total: " + ((DGross_unrealized_PL_numerator / DGross_unrealized_PL_denominator) * 100));

                                // The sums above already run over the rows, so the totals take them
                                // as they are: after rows with numerators 10 and 20 the total is 30.
                                Tot_GUPL_numerator = DGross_unrealized_PL_numerator;
                                Tot_GUPL_denominator = DGross_unrealized_PL_denominator;
                                strlog.Append(Environment.NewLine + "Gross Unrealized P&L for keystring: " + keystring + " on Row : " + entry + " is Numerator: " + Tot_GUPL_numerator + " Denominator: " + Tot_GUPL_denominator + " Total: " + ((Tot_GUPL_numerator / Tot_GUPL_denominator) * 100));

                                // The formatted text is what the next row reads back as its
                                // starting gross P&L.
                                txtGrossPL.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(DGross_PL), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                if (DGross_PL >= 0)
                                {
                                    txtGrossPL.ForeColor = Color.Blue;
                                }
                                else if (DGross_PL < 0)
                                {
                                    txtGrossPL.ForeColor = Color.Red;
                                }
                                // strlog is not cleared during the call, so each log entry also
                                // repeats the text of all earlier rows.
                                strlog.Append(Environment.NewLine + "Set the value of the pl as " + txtGrossPL.Text);


                                // A zero denominator makes t_pl infinite or NaN; a NaN passes
                                // neither colour test, so the box keeps its previous colour.
                                t_pl = (Tot_GUPL_numerator / Tot_GUPL_denominator) * 100;
                                txtGrossUnrealizedPL.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(t_pl), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                if (t_pl >= 0)
                                {
                                    txtGrossUnrealizedPL.ForeColor = Color.Blue;
                                }
                                else if (t_pl < 0)
                                {
                                    txtGrossUnrealizedPL.ForeColor = Color.Red;
                                }
                                strlog.Append(Environment.NewLine + "Set the value of Unrealized pl as " + txtGrossUnrealizedPL.Text);
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.QueueLog, "frmOpenPositions:RefreshPLRealTime", strlog.ToString());

                                // The LTP cell is written only when its parsed text differs from
                                // currentltp, and it uses the same two-decimal format as the
                                // profit.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[entry, dbLTP].Text) != currentltp)
                                {
                                    fpOpenPosition_Sheet1.Cells[entry, dbLTP].Text = currentltp.ToString("#.##");
                                }
                            }
                        }
                        // Runs once after all rows, so every row in the loop sees the dictionary
                        // as it was before this update; Remove followed by Add overwrites an
                        // existing entry.
                        if (dictOLDM2MLtpValuesOpenPos.ContainsKey(PSKeyString))
                        {
                            if (dictLtpValuesOpenPos.ContainsKey(PSKeyString))
                            {
                                double dltp = dictLtpValuesOpenPos[PSKeyString];
                                dictOLDM2MLtpValuesOpenPos.Remove(PSKeyString);
                                dictOLDM2MLtpValuesOpenPos.Add(PSKeyString, dltp);
                            }
                        }
                        else
                        {
                            // Nothing is stored when the current-price dictionary has no value for
                            // the key.
                            if (dictLtpValuesOpenPos.ContainsKey(PSKeyString))
                            {
                                double dltp = dictLtpValuesOpenPos[PSKeyString];
                                dictOLDM2MLtpValuesOpenPos.Add(PSKeyString, dltp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The try block wraps the whole loop, so an error on one row skips the remaining
                // rows and the old-M2M update, and is only logged.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.QueueLog, "frmOpenPositions", "RefreshPLRealTime", ex, "", EnumCriticality.Information, EnumRespOutputColor.Blue, "", EnumRequestType.Diagnostics);
            }
        }
        private void tmOpenpositionRefresh_Tick(object sender, EventArgs e)
        { }
    }
}
