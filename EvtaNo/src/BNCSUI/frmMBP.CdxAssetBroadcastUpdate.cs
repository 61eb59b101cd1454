/*
 * Fills the market-depth form from a market-by-price broadcast packet, but only for the instrument
 * selected in cboInst and only when its segment lookup gives "F" or "C". For each packet record
 * whose token matches mstrNSEExchSecID, it takes the mbpThread lock, writes five buy and five sell
 * levels into fpBuy_Sheet1 and fpSell_Sheet1, and adds a sixth row of totals and weighted
 * averages. It then refreshes the price, quantity and time text boxes and stores the last traded
 * price in msNSESpotPrice. For futures instruments, that stored price and the best bid and offer
 * give annualised buy and sell carry-cost percentages. Any exception is logged and swallowed, so a
 * failed update can leave the form partly refreshed.
 */
#region "Imports"
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
#endregion
namespace EvtaNo.BNCSUI
{
    #region "class frmMBP"
    public partial class frmMBP : System.Windows.Forms.Form
    {

        #region "Variable Declaration"
        #region "private"
        #endregion "private"
        #region "static"
        #endregion "static"
        #endregion
        #region methods/subs
        #region "private"
        #region "NSECdxAssetBroadcast"
        /// <summary>
        /// Called with one broadcast packet. Depth rows 0 to 4 and totals row 5 of both grids, the
        /// summary text boxes and the carry-cost labels are all written while mbpThread is held.
        /// Records for other tokens are skipped without touching the form.
        /// </summary>
        public void UpdateFromNSECdxAssetBroadcast(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST lobjMBP)
        {
            try
            {
                // p and s sum price times quantity for the buy and sell sides, and i and k sum the
                // quantities. They are declared outside the record loop, so if two records in one
                // packet match the token, the totals and averages cover both.
                double p = 0;
                double s = 0;
                long i = 0;
                long k = 0;
                // x indexes MBPRecords (the depth level), and y is the grid row it is written to.
                // Both advance together, so level n lands on row n.
                int x; //counter for rows
                int y;//counter for columns
                // The segment comes from a lookup keyed by the instrument text currently in
                // cboInst. Only "F" and "C" lead to any update, and every other value leaves the
                // form untouched.
                string segment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
                if (segment == "F"|| segment == "C")
                {
                    // Bounded by NoOfRecords from the packet rather than by the length of
                    // MboMbpData, so the count in the packet decides how many entries are read.
                    for (int l = 0; l < lobjMBP.NoOfRecords; l++)
                    {
                        // Token_Id is compared as a string against mstrNSEExchSecID, so only the
                        // security this form is showing is drawn.
                        if (lobjMBP.MboMbpData[l].Token_Id.ToString() == mstrNSEExchSecID)
                        {
                            // Monitor.Enter is taken before the try, and the finally releases it
                            // even on an exception or the early return further down. Anything else
                            // that locks mbpThread waits while the grids are being written.
                            System.Threading.Monitor.Enter(mbpThread);
                            try
                            {
                            // Row index restarts at 0 for each matching record, so a later
                            // matching record overwrites the rows of an earlier one.
                            y = 0;

                            //record one at a time as record with lowest price comes first
                            if (segment == "F" || segment == "C")
                            {
                                // Exactly five depth levels (x from 0 to 4) fill rows 0 to 4. Row
                                // 5 is kept for the totals written after the loop.
                                for (x = 0; x <= 4; x++)
                                {
                                    // Buy grid layout: column 0 holds the order count, column 1
                                    // the quantity, and column 2 the price.
                                    fpBuy_Sheet1.Cells[y, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyNoOfOrders.ToString(), 0);
                                    // When the first character of BbBuySellFlg is '1', the
                                    // quantity goes into Text with a trailing "*" instead of into
                                    // Value. The same flag marks the sell quantity in this level
                                    // as well.
                                    if (lobjMBP.MboMbpData[l].MBPRecords[x].BbBuySellFlg[0] == '1')
                                    {
                                        fpBuy_Sheet1.Cells[y, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty.ToString(), 0) + "*";
                                    }
                                    else
                                    {
                                        fpBuy_Sheet1.Cells[y, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty.ToString(), 0);
                                    }
                                    // ExchID is trimmed before comparison, so a space-padded
                                    // header still matches. A header that is neither "NSE" nor
                                    // "BSE" leaves the price cells as they were from the last
                                    // update.
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {
                                        // On NSE, only the fifth level (x == 4) can show "ATO",
                                        // and only when the record-level BbTotalSellFlg reads "1".
                                        // The other four levels always show a price.
                                        if (x == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[l].BbTotalSellFlg) == "1")
                                        {
                                            // The cell is switched to the text cell type and
                                            // right-aligned so the "ATO" string is shown in the
                                            // price column like a number.
                                            fpBuy_Sheet1.Cells[y, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[y, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[y, 2].Value = "ATO";
                                        }
                                        else
                                        {
                                            // CellType is reset to null in the price branch
                                            // because the same cell may have been switched to text
                                            // for "ATO" on an earlier packet. Without the reset,
                                            // that text type would stay on the cell.
                                            fpBuy_Sheet1.Cells[y, 2].CellType = null;
                                            // The price is formatted by GetRTFString using
                                            // buyString, not by Moneyformat.
                                            fpBuy_Sheet1.Cells[y, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice.ToString(), buyString);
                                        }
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        // On BSE, "ATO" is decided per level: quantity above 0
                                        // with a price of 0 or less. For example, BuyQty 500 with
                                        // BuyPrice 0 shows "ATO", while BuyQty 0 with BuyPrice 0
                                        // shows the price 0.
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice.ToString()) <= 0)
                                        {
                                            fpBuy_Sheet1.Cells[y, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[y, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[y, 2].Value = "ATO";
                                        }
                                        else
                                        {
                                            fpBuy_Sheet1.Cells[y, 2].CellType = null;
                                            fpBuy_Sheet1.Cells[y, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice.ToString(), buyString);
                                        }
                                    }

                                    // The quantity is added even for a level shown as "ATO". Such
                                    // a level adds to i, and its price times quantity (0 for a
                                    // zero price) adds to p.
                                    i += lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty;
                                    // This builds the numerator of the weighted average bid. For
                                    // example, 100 at 10 and 200 at 11 give i = 300 and p = 3200,
                                    // and row 5 later shows 3200 / 300 ≈ 10.667.
                                    p += (lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice * lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty);
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {
                                        // The sell side applies the same NSE rule to its price in
                                        // column 0: "ATO" appears only on the fifth level and only
                                        // when BbTotalSellFlg reads "1".
                                        if (x == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[l].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[y, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[y, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[y, 0].Value = "ATO";
                                        }
                                        else
                                        {
                                            fpSell_Sheet1.Cells[y, 0].CellType = null;
                                            fpSell_Sheet1.Cells[y, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[l].MBPRecords[x].SellPrice.ToString(), sellString);
                                        }
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        // The BSE sell-side "ATO" test uses SellQty and SellPrice
                                        // of the same level.
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[l].MBPRecords[x].SellQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[l].MBPRecords[x].SellPrice.ToString()) <= 0)
                                        {
                                            fpSell_Sheet1.Cells[y, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[y, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[y, 0].Value = "ATO";
                                        }
                                        else
                                        {
                                            fpSell_Sheet1.Cells[y, 0].CellType = null;
                                            fpSell_Sheet1.Cells[y, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MboMbpData[l].MBPRecords[x].SellPrice.ToString(), sellString);
                                        }
                                    }

                                    // The sell grid is mirrored from the buy grid: price in column
                                    // 0, quantity in column 1 and order count in column 2. The "*"
                                    // marker uses the same BbBuySellFlg as the buy side.
                                    if (lobjMBP.MboMbpData[l].MBPRecords[x].BbBuySellFlg[0] == '1')
                                    {
                                        fpSell_Sheet1.Cells[y, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellQty.ToString(), 0) + "*";
                                    }
                                    else
                                    {
                                        fpSell_Sheet1.Cells[y, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellQty.ToString(), 0);
                                    }
                                    fpSell_Sheet1.Cells[y, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellNoOfOrders.ToString(), 0);

                                    // k and s feed the weighted average offer in the same way that
                                    // i and p feed the bid.
                                    k += lobjMBP.MboMbpData[l].MBPRecords[x].SellQty;
                                    s += (lobjMBP.MboMbpData[l].MBPRecords[x].SellPrice * lobjMBP.MboMbpData[l].MBPRecords[x].SellQty);
                                    y += 1;
                                }
                            }
                            else
                            {
                                for (x = 0; x <= 4; x += 1)
                                {
                                    fpBuy_Sheet1.Cells[y, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyNoOfOrders.ToString(), 0);
                                    if (lobjMBP.MboMbpData[l].MBPRecords[x].BbBuySellFlg[0] == '1')
                                    {
                                        fpBuy_Sheet1.Cells[y, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty.ToString(), 0) + "*";
                                    }
                                    else
                                    {
                                        fpBuy_Sheet1.Cells[y, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty.ToString(), 0);
                                    }
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {

                                        if (x == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[l].BbTotalSellFlg) == "1")
                                        {
                                            fpBuy_Sheet1.Cells[y, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[y, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[y, 2].Value = "ATO";
                                        }
                                        else
                                        {
                                            fpBuy_Sheet1.Cells[y, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice.ToString(), mintDecimalCount);
                                        }

                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice.ToString()) <= 0)
                                        {
                                            fpBuy_Sheet1.Cells[y, 2].CellType = textCellType;
                                            fpBuy_Sheet1.Cells[y, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpBuy_Sheet1.Cells[y, 2].Value = "ATO";
                                        }
                                        else
                                        {
                                            fpBuy_Sheet1.Cells[y, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice.ToString(), mintDecimalCount);
                                        }
                                    }
                                    i += lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty;
                                    p += (lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice * lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty);
                                    if (lobjMBP.bHeader.ExchID.Trim() == "NSE")
                                    {
                                        if (x == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[l].BbTotalSellFlg) == "1")
                                        {
                                            fpSell_Sheet1.Cells[y, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[y, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[y, 0].Value = "ATO";
                                        }
                                        else
                                        {
                                            fpSell_Sheet1.Cells[y, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellPrice.ToString(), mintDecimalCount);
                                        }
                                    }
                                    else if (lobjMBP.bHeader.ExchID.Trim() == "BSE")
                                    {
                                        if (clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[l].MBPRecords[x].BuyQty.ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[l].MBPRecords[x].BuyPrice.ToString()) <= 0)
                                        {
                                            fpSell_Sheet1.Cells[y, 0].CellType = textCellType;
                                            fpSell_Sheet1.Cells[y, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            fpSell_Sheet1.Cells[y, 0].Value = "ATO";
                                        }
                                        else
                                        {
                                            fpSell_Sheet1.Cells[y, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellPrice.ToString(), mintDecimalCount);
                                        }
                                    }
                                    if (lobjMBP.MboMbpData[l].MBPRecords[x].BbBuySellFlg[0] == '1')
                                    {
                                        fpSell_Sheet1.Cells[y, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellQty.ToString(), 0) + "*";
                                    }
                                    else
                                    {
                                        fpSell_Sheet1.Cells[y, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellQty.ToString(), 0);
                                    }
                                    fpSell_Sheet1.Cells[y, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].MBPRecords[x].SellNoOfOrders.ToString(), 0);
                                    k += lobjMBP.MboMbpData[l].MBPRecords[x].SellQty;
                                    s += (lobjMBP.MboMbpData[l].MBPRecords[x].SellPrice * lobjMBP.MboMbpData[l].MBPRecords[x].SellQty);
                                    y += 1;
                                }
                            }
                            if (segment == "F" || segment == "C")
                            {
                                // High, low and average trade price use DecimalSettingforCdx
                                // decimals. txtPrevClose is filled from NetPriceChange with the
                                // same precision.
                                txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].HighPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].LowPrice.ToString(), clsVariables.DecimalSettingforCdx);
                                txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].AverageTradePrice.ToString(), clsVariables.DecimalSettingforCdx);
                                txtPrevClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].NetPriceChange.ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].HighPrice.ToString(), 2);
                                txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].LowPrice.ToString(), 2);
                                txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].AverageTradePrice.ToString(), 2);
                                txtPrevClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].NetPriceChange.ToString(), 0);
                            }

                            // The percent change treats NetPriceChange as its base: (LTP −
                            // NetPriceChange) / NetPriceChange × 100. For example, LTP 105 and
                            // NetPriceChange 100 give 5.00. A zero base would divide by zero, so
                            // the box is cleared instead.
                            if (lobjMBP.MboMbpData[l].NetPriceChange != 0)
                            {
                                txtPercentChange.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((lobjMBP.MboMbpData[l].LastTradedPrice - lobjMBP.MboMbpData[l].NetPriceChange) / lobjMBP.MboMbpData[l].NetPriceChange * 100), 2);
                            }
                            else
                            {
                                txtPercentChange.Text = string.Empty;
                            }

                            // For message code 2 with BbTotalSellFlg "1", txtLTP is set to "0"
                            // only while GetMktStatus reports "PreOpen". In any other market
                            // status it keeps its previous text, and the segment-based LTP
                            // branches below are skipped.
                            if (lobjMBP.bHeader.MsgCode == 2 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[l].BbTotalSellFlg) == "1")
                            {
                                if (clsBALCommon.gobjclsFunction.GetMktStatus("NSE", "E", "NL") == "PreOpen")
                                {
                                    txtLTP.Text = "0";
                                }
                            }
                            else if (segment == "F" || segment == "C")
                            {
                                txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx);
                            }
                            else
                            {
                                txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].LastTradedPrice.ToString(), 2);
                            }
                            // Last traded quantity, total buy and sell quantities and traded
                            // volume are shown with no decimals.
                            txtLTQ.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].LastTradedQty.ToString(), 0);
                            txtTotalBuyQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].TotalBuyQty.ToString(), 0);
                            txtTotalSellQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].TotalSellQty.ToString(), 0);
                            txtTotalTrededVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].VolTradedToday.ToString(), 0);
                            // A LastTradedTime of 0 clears the box. Any other value is turned into
                            // a date by Convert_To_Date and shown with its default ToString.
                            if (lobjMBP.MboMbpData[l].LastTradedTime != 0)
                            {
                                txtLastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date((lobjMBP.MboMbpData[l].LastTradedTime)).ToString();
                            }
                            else
                            {
                                txtLastTrdTime.Text = string.Empty;
                            }
                            // Row 5 is the totals row. Column 1 of each grid holds the summed
                            // quantity of the five levels drawn above.
                            fpBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(i.ToString(), 0);
                            fpSell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(k.ToString(), 0);
                            if (segment == "F" || segment == "C")
                            {
                                // A zero quantity total would make p / i a division by zero, so
                                // the average cell shows 0 instead. The average is placed in the
                                // price column: column 2 for buy and column 0 for sell.
                                if (i == 0)
                                {
                                    fpBuy_Sheet1.Cells[5, 2].Value = 0d;
                                }
                                else
                                {
                                    // The weighted average bid is rendered with GetRTFString and
                                    // buyString, the same way as the level prices.
                                    fpBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(p / i), buyString);
                                }
                                if (k == 0)
                                {
                                    fpSell_Sheet1.Cells[5, 0].Value = 0d;
                                }
                                else
                                {
                                    fpSell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(s / k), sellString);
                                }
                                // msNSESpotPrice keeps the formatted last traded price, using
                                // DecimalPrecisionCdx decimals. The carry-cost step below reads it
                                // back as its spot price.
                                msNSESpotPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].LastTradedPrice.ToString(), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                            }
                            else
                            {
                                if (i == 0)
                                {
                                    fpBuy_Sheet1.Cells[5, 2].Value = 0d;
                                }
                                else
                                {
                                    fpBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(p / i), 2);
                                }
                                if (k == 0)
                                {
                                    fpSell_Sheet1.Cells[5, 0].Value = 0d;
                                }
                                else
                                {
                                    fpSell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(s / k), 2);
                                }
                                msNSESpotPrice = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[l].LastTradedPrice.ToString(), 2);
                            }

                            //Calculation for the making Carry cost
                            if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()]) //Calculated Carry Cost only for futures.
                            {
                                DateTime d1;
                                DateTime d2;

                                // If cboCombExpDt does not parse, TryParse leaves d1 at
                                // DateTime.MinValue. The day count then comes out negative and the
                                // buy label is cleared.
                                DateTime.TryParse(cboCombExpDt.Text, out d1);
                                // gsServerDate is overwritten with today's local date and parsed
                                // back, so d2 is today at midnight. noOfDays then counts whole
                                // days to expiry; for example, an expiry 30 days ahead gives 30.
                                gsServerDate = DateTime.Now.ToString("dd MM yyyy");
                                DateTime.TryParseExact(gsServerDate, "dd MM yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d2);

                                TimeSpan t = d1 - d2;
                                int noOfDays = t.Days;
                                //Different among two dates 

                                if (noOfDays <= 0)
                                {
                                    // Only the buy label is cleared here. lblSellCarryCost, lblBob
                                    // and lblCOC keep whatever they showed before.
                                    lblBuyCarryCost.Text = "";
                                }
                                else
                                {
                                    // Returning here leaves the method without processing any
                                    // further records, but the finally block still releases
                                    // mbpThread. Everything above this point has already been
                                    // written to the form.
                                    if (msNSESpotPrice == "" || msNSESpotPrice == "0")
                                        return;

                                    lblBob.Text = "Buy CoC%";
                                    // Annualised continuous carry: ln(best bid / spot) / days ×
                                    // 100 × 365. For example, a bid of 101, spot 100 and 30 days
                                    // give ln(1.01) ≈ 0.00995, then /30 × 36500 ≈ 12.11. Only the
                                    // first depth level, MBPRecords[0], is used.
                                    double Tempbuy = (Math.Log(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[l].MBPRecords[0].BuyPrice.ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(msNSESpotPrice))) / noOfDays * 100 * 365;
                                    // A zero best bid would make the logarithm negative infinity,
                                    // so the result is forced to 0.
                                    if (lobjMBP.MboMbpData[l].MBPRecords[0].BuyPrice == 0)
                                    {
                                        Tempbuy = 0;
                                    }
                                    if (segment == "F" || segment == "C")
                                    {
                                        // The F and C segments show four decimals.
                                        lblBuyCarryCost.Text = Tempbuy.ToString("f4");
                                    }
                                    else
                                    {
                                        lblBuyCarryCost.Text = Tempbuy.ToString("f2");
                                    }

                                    lblCOC.Text = "Sell CoC%";
                                    // The sell carry uses the best offer, MBPRecords[0].SellPrice,
                                    // divided by the same spot price and annualised over the same
                                    // noOfDays.
                                    double Tempsell = (Math.Log(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[l].MBPRecords[0].SellPrice.ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(msNSESpotPrice))) / noOfDays * 100 * 365;
                                    // A zero best offer is reset to 0 for the same reason, to
                                    // avoid a negative-infinity logarithm.
                                    if (lobjMBP.MboMbpData[l].MBPRecords[0].SellPrice == 0)
                                    {
                                        Tempsell = 0;
                                    }
                                    if (segment == "F" || segment == "C")
                                    {
                                        // Four decimals, matching the buy carry-cost label.
                                        lblSellCarryCost.Text = Tempsell.ToString("f4");
                                    }
                                    else
                                    {
                                        lblSellCarryCost.Text = Tempsell.ToString("f2");
                                    }
                                }

                            }
                            }
                            finally
                            {
                                // This is the one release for the Monitor.Enter taken above. It
                                // runs on normal completion, on the early return and on an
                                // exception, so the lock is not left held.
                                System.Threading.Monitor.Exit(mbpThread);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the broadcast status text log under this form and
                // method name and is not rethrown. Cells and boxes filled before the failure keep
                // their new values, and the rest keep their old ones.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFilesBcastStatusLog, "frmMBP", "UpdateFromNSECdxAssetBroadcast", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.WHITE, "", clsConstantsEnums.EnumRequestType.SendMessage);
            }

        }
        #endregion "NSECdxAssetBroadcast"
        #endregion "private"
        #endregion
    }

    #endregion "class frmMBP"
}
