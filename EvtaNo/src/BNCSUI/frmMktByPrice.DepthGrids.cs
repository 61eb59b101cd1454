/*
 * Fills the market-by-price screen's NSE and BSE depth grids and quote text boxes from a depth
 * response, and records which exchange grid the user last touched. LoadExchData and
 * LoadExchDataNew take their two response shapes through the same steps. Each picks the buy and
 * sell sheets for the exchange, writes five buy levels from records 0–4 and five sell levels from
 * records 5–9, and puts total quantity and quantity-weighted average price in row 5. It then fills
 * that exchange's quote boxes. Both methods catch and log every exception, so a bad response
 * leaves the display part-updated. The click handlers set the shared field
 * msExchangeInConsideration, and the BSE double-click handlers also raise MBP_SIM_TO_ORDERS for an
 * order on the opposite side of the clicked grid.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RaldeVia.MiraVex;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmMktByPrice : System.Windows.Forms.Form
    {
        /// <summary>
        /// Renders one INT_MBP_RESP into the grids and text boxes of the exchange named by
        /// lstrExchID. The id must be exactly "NSE" or "BSE", or nothing is touched. MBPRecords
        /// must hold at least ten entries: indexes 0–4 feed buy sheet rows 0–4, and indexes 5–9
        /// feed sell sheet rows 0–4. Prices are formatted through Moneyformat with mintDecimalCount
        /// decimals, and counts with none.
        /// </summary>
        private void LoadExchData(INT_MBP_RESP lobjMBP, string lstrExchID)
        {
            // Any failure, such as a null response or fewer than ten records, goes to the catch
            // below. Cells and boxes written before the failure keep their new values, while the
            // rest keep what they showed before.
            try
            {

                // Buy-side cursor into MBPRecords, starting at the first record.
                int lintIndex = 0;
                // Sell-side cursor; for both exchanges the sell levels start at record 5, straight
                // after the five buy levels.
                int lintBSEIndex = 5;
                // Running sums for the row 5 summary. Quantities are kept as long; price×quantity
                // is kept as double so the weighted average keeps its fraction.
                long llngTotBuyQty = 0;
                long llngTotSellQty = 0;
                double ldblTotalBuy = 0;
                double ldblTotalSell = 0;
                FarPoint.Win.Spread.SheetView BuySheet;
                FarPoint.Win.Spread.SheetView SellSheet;

                // The comparison is exact and untrimmed, so a padded id such as "NSE " returns
                // below. The Trim calls inside the loop therefore only ever see one of the two
                // exact ids.
                if (lstrExchID == "NSE")
                {
                    BuySheet = fpNSEBuy_Sheet1;
                    SellSheet = fpNSESell_Sheet1;
                }
                else if (lstrExchID == "BSE")
                {
                    BuySheet = fpBSEBuy_Sheet1;
                    SellSheet = fpBSESell_Sheet1;
                }
                else
                    return;

                // Five levels per side. lintCount is the grid row, while lintIndex and
                // lintBSEIndex move separately through the record array.
                for (int lintCount = 0; lintCount <= 4; lintCount++)
                {
                    // Buy sheet columns come from enumMktByPriceColIndex; order counts and
                    // quantities use zero decimals.
                    BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Order].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintIndex].NoOfOrders.ToString(), 0);
                    BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintIndex].Qty.ToString(), 0);

                    // The buy price cell shows "ATO" instead of a number in two cases: on NSE's
                    // fifth row when TradingStatus equals 6, or on a BSE level that has quantity
                    // but a price of zero or less. For example, BSE Qty 50 with Price 0 shows
                    // "ATO", while Qty 0 with Price 0 shows the formatted 0.
                    if ((lstrExchID.Trim() == "NSE" && lintCount == 4 && lobjMBP.TradingStatus == 6)
                   || (lstrExchID.Trim() == "BSE" && lobjMBP.MBPRecords[lintIndex].Qty > 0
                   && lobjMBP.MBPRecords[lintIndex].Price <= 0))
                    {
                        // The cell type switches to textCellType so the cell can hold the word. It
                        // is right-aligned to line up with the numeric prices in the other rows.
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].CellType = textCellType;
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].HorizontalAlignment = CellHorizontalAlignment.Right;
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].Text = "ATO";
                    }
                    else
                    {
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintIndex].Price.ToString(), mintDecimalCount);
                    }

                    // Every level adds to the totals, ATO rows included: their quantity counts and
                    // their raw price×quantity is added. For example, 100 at 10 and 200 at 11 give
                    // a quantity of 300 and a value of 3200.
                    llngTotBuyQty += lobjMBP.MBPRecords[lintIndex].Qty;
                    ldblTotalBuy += (lobjMBP.MBPRecords[lintIndex].Price * lobjMBP.MBPRecords[lintIndex].Qty);
                    // The cursor advances only after the display and the totals have both read the
                    // current record.
                    lintIndex++;

                    // The same ATO rule applies to the sell level, read at the sell cursor. For
                    // NSE it depends on the grid row and TradingStatus, not on the record's own
                    // values.
                    if ((lstrExchID.Trim() == "NSE" && lintCount == 4 && lobjMBP.TradingStatus == 6)
                    || (lstrExchID.Trim() == "BSE" && lobjMBP.MBPRecords[lintBSEIndex].Qty > 0
                    && lobjMBP.MBPRecords[lintBSEIndex].Price <= 0))
                    {
                        // Sell sheet columns are literal numbers: price in column 0 and orders in
                        // column 2. Only the quantity column uses the enum.
                        SellSheet.Cells[lintCount, 0].CellType = textCellType;
                        SellSheet.Cells[lintCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                        SellSheet.Cells[lintCount, 0].Text = "ATO";
                    }
                    else
                    {
                        SellSheet.Cells[lintCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBSEIndex].Price.ToString(), mintDecimalCount);
                    }
                    SellSheet.Cells[lintCount, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBSEIndex].Qty.ToString(), 0);
                    SellSheet.Cells[lintCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBSEIndex].NoOfOrders.ToString(), 0);
                    // Sell totals build up in the same way as the buy totals.
                    llngTotSellQty += lobjMBP.MBPRecords[lintBSEIndex].Qty;
                    ldblTotalSell += (lobjMBP.MBPRecords[lintBSEIndex].Price * lobjMBP.MBPRecords[lintBSEIndex].Qty);
                    lintBSEIndex++;
                }
                // Row 5 is the summary row under the five levels, with total quantity here and
                // average price in the price column.
                BuySheet.Cells[5, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(llngTotBuyQty.ToString(), 0);
                SellSheet.Cells[5, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(llngTotSellQty.ToString(), 0);

                // Average price is the sum of price×quantity divided by total quantity; 3200 over
                // 300 gives 10.666…, shown to mintDecimalCount places. A zero total writes the
                // plain number 0, because double division of 0 by 0 would give NaN.
                if (llngTotBuyQty == 0)
                    BuySheet.Cells[5, (int)enumMktByPriceColIndex.Price].Value = 0d;
                else
                    BuySheet.Cells[5, (int)enumMktByPriceColIndex.Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblTotalBuy / llngTotBuyQty), mintDecimalCount);

                // The sell average goes in literal column 0, with the same zero-quantity guard.
                if (llngTotSellQty == 0)
                    SellSheet.Cells[5, 0].Value = 0d;
                else
                    SellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblTotalSell / llngTotSellQty), mintDecimalCount);

                // Quote boxes for the chosen exchange. The NSE and BSE branches set the same
                // response fields, each on its own controls.
                if (lstrExchID == "NSE")
                {
                    txtNSEOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), mintDecimalCount);
                    txtNSEClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), mintDecimalCount);
                    txtNSEHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    txtNSELow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    // NetPriceChange is shown as received, formatted like a price, with no further
                    // calculation.
                    txtNSEPctChg.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.NetPriceChange.ToString(), mintDecimalCount);
                    txtNSEATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), mintDecimalCount);
                    txtNSELTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), mintDecimalCount);
                    // Volume and total buy/sell quantities are whole counts, so they use zero
                    // decimals.
                    txtNSEVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.VolTradedToday.ToString(), 0);
                    txtNSEBuy.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyQty.ToString(), 0);
                    txtNSESell.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellQty.ToString(), 0);
                    // A last-traded time of 0 blanks the box instead of being converted. The BSE
                    // branch below has no such check.
                    if (lobjMBP.LastTradedTime != 0)
                    {
                        txtNSELastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.LastTradedTime).ToString();
                    }
                    else
                    {
                        txtNSELastTrdTime.Text = string.Empty;
                    }

                    // The 52-week high shown is the larger of today's HighPrice and FiftyTwoHigh.
                    // For example, a high of 120 against a FiftyTwoHigh of 115 shows 120; a tie
                    // shows FiftyTwoHigh.
                    if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
                        txtNSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    else
                        txtNSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);

                    // Likewise, the 52-week low shown is the smaller of today's LowPrice and
                    // FiftyTwoLow, and a tie uses FiftyTwoLow.
                    if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
                        txtNSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    else
                        txtNSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);

                    // Unlike the other prices, the circuit limits are divided by 100 and formatted
                    // to exactly two decimals, shown as "lower - upper". For example, limits of
                    // 95000 and 105000 become 950 and 1050 before formatting.
                    txtNSEUpCkt.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) +
                                      " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
                    fpNSEBuy_Sheet1 = BuySheet;
                    fpNSESell_Sheet1 = SellSheet;
                }
                else if (lstrExchID == "BSE")
                {
                    txtBSEOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), mintDecimalCount);
                    txtBSEClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), mintDecimalCount);
                    txtBSEHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    txtBSELow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    txtBSEPctChg.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.NetPriceChange.ToString(), mintDecimalCount);
                    txtBSEATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), mintDecimalCount);
                    txtBSELTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), mintDecimalCount);
                    txtBSEVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.VolTradedToday.ToString(), 0);
                    txtBSEBuy.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyQty.ToString(), 0);
                    txtBSESell.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellQty.ToString(), 0);
                    // The time is converted unconditionally, so a zero LastTradedTime is passed to
                    // Convert_To_Date as it is.
                    txtBSELastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.LastTradedTime).ToString();
                    // Same larger-of rule for the high and smaller-of rule for the low as in the
                    // NSE branch.
                    if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
                        txtBSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    else
                        txtBSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);

                    if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
                        txtBSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    else
                        txtBSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);

                    // Same scaling by 100 and fixed two decimals as the NSE circuit range.
                    txtBSEUpCkt.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) +
                                      " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
                    fpBSEBuy_Sheet1 = BuySheet;
                    fpBSESell_Sheet1 = SellSheet;
                }


            }
            catch (Exception ex)
            {
                // The error is logged under the form and method name with Error criticality. The
                // caller gets no sign that the update failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Function, "frmMktByPrice", "LoadExchData", ex, "", clsConstantsEnums.EnumCriticality.Error);
            }

        }

        /// <summary>
        /// Renders the INT_MBP_RESP_NEW response shape with exactly the same steps as LoadExchData.
        /// The two bodies match line for line, so any change to the grid layout, the ATO rule, the
        /// totals or the quote boxes has to be made in both.
        /// </summary>
        private void LoadExchDataNew(INT_MBP_RESP_NEW lobjMBP, string lstrExchID)
        {
            // Failures are logged under "LoadExchDataNew" and swallowed, so the display can be
            // left part-updated, as in LoadExchData.
            try
            {

                int lintIndex = 0;
                // Sell levels start at record 5 here as well, so at least ten records are needed.
                int lintBSEIndex = 5;
                long llngTotBuyQty = 0;
                long llngTotSellQty = 0;
                double ldblTotalBuy = 0;
                double ldblTotalSell = 0;
                FarPoint.Win.Spread.SheetView BuySheet;
                FarPoint.Win.Spread.SheetView SellSheet;

                if (lstrExchID == "NSE")
                {
                    BuySheet = fpNSEBuy_Sheet1;
                    SellSheet = fpNSESell_Sheet1;
                }
                else if (lstrExchID == "BSE")
                {
                    BuySheet = fpBSEBuy_Sheet1;
                    SellSheet = fpBSESell_Sheet1;
                }
                else
                    return;

                for (int lintCount = 0; lintCount <= 4; lintCount++)
                {
                    BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Order].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintIndex].NoOfOrders.ToString(), 0);
                    BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintIndex].Qty.ToString(), 0);

                    // ATO condition for the buy side, the same as in LoadExchData: NSE fifth row
                    // with TradingStatus 6, or a BSE level with positive quantity and a price of
                    // zero or less.
                    if ((lstrExchID.Trim() == "NSE" && lintCount == 4 && lobjMBP.TradingStatus == 6)
                     || (lstrExchID.Trim() == "BSE" && lobjMBP.MBPRecords[lintIndex].Qty > 0
                     && lobjMBP.MBPRecords[lintIndex].Price <= 0))
                    {
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].CellType = textCellType;
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].HorizontalAlignment = CellHorizontalAlignment.Right;
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].Text = "ATO";
                    }
                    else
                    {
                        BuySheet.Cells[lintCount, (int)enumMktByPriceColIndex.Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintIndex].Price.ToString(), mintDecimalCount);
                    }

                    // ATO rows still add their quantity and raw price×quantity to the buy totals.
                    llngTotBuyQty += lobjMBP.MBPRecords[lintIndex].Qty;
                    ldblTotalBuy += (lobjMBP.MBPRecords[lintIndex].Price * lobjMBP.MBPRecords[lintIndex].Qty);
                    lintIndex++;

                    // The sell side uses the same ATO test, read at the sell cursor.
                    if ((lstrExchID.Trim() == "NSE" && lintCount == 4 && lobjMBP.TradingStatus == 6)
                    || (lstrExchID.Trim() == "BSE" && lobjMBP.MBPRecords[lintBSEIndex].Qty > 0
                    && lobjMBP.MBPRecords[lintBSEIndex].Price <= 0))
                    {
                        SellSheet.Cells[lintCount, 0].CellType = textCellType;
                        SellSheet.Cells[lintCount, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                        SellSheet.Cells[lintCount, 0].Text = "ATO";
                    }
                    else
                    {
                        SellSheet.Cells[lintCount, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBSEIndex].Price.ToString(), mintDecimalCount);
                    }



                    // Sell quantity goes in the enum's Qty column, and orders go in literal column
                    // 2.
                    SellSheet.Cells[lintCount, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBSEIndex].Qty.ToString(), 0);
                    SellSheet.Cells[lintCount, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBSEIndex].NoOfOrders.ToString(), 0);
                    llngTotSellQty += lobjMBP.MBPRecords[lintBSEIndex].Qty;
                    ldblTotalSell += (lobjMBP.MBPRecords[lintBSEIndex].Price * lobjMBP.MBPRecords[lintBSEIndex].Qty);
                    lintBSEIndex++;
                }
                BuySheet.Cells[5, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(llngTotBuyQty.ToString(), 0);
                SellSheet.Cells[5, (int)enumMktByPriceColIndex.Qty].Value = clsBALCommon.gobjclsFunction.Moneyformat(llngTotSellQty.ToString(), 0);

                // Weighted average for the summary row, with a zero quantity writing 0 instead of
                // the NaN that division would give.
                if (llngTotBuyQty == 0)
                    BuySheet.Cells[5, (int)enumMktByPriceColIndex.Price].Value = 0d;
                else
                    BuySheet.Cells[5, (int)enumMktByPriceColIndex.Price].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblTotalBuy / llngTotBuyQty), mintDecimalCount);

                if (llngTotSellQty == 0)
                    SellSheet.Cells[5, 0].Value = 0d;
                else
                    SellSheet.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblTotalSell / llngTotSellQty), mintDecimalCount);

                if (lstrExchID == "NSE")
                {
                    txtNSEOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), mintDecimalCount);
                    txtNSEClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), mintDecimalCount);
                    txtNSEHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    txtNSELow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    txtNSEPctChg.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.NetPriceChange.ToString(), mintDecimalCount);
                    txtNSEATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), mintDecimalCount);
                    txtNSELTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), mintDecimalCount);
                    txtNSEVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.VolTradedToday.ToString(), 0);
                    txtNSEBuy.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyQty.ToString(), 0);
                    txtNSESell.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellQty.ToString(), 0);
                    // As in LoadExchData, only the NSE branch blanks the box for a zero time.
                    if (lobjMBP.LastTradedTime != 0)
                    {
                        txtNSELastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.LastTradedTime).ToString();
                    }
                    else
                    {
                        txtNSELastTrdTime.Text = string.Empty;
                    }

                    if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
                        txtNSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    else
                        txtNSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);

                    if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
                        txtNSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    else
                        txtNSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);

                    // Circuit limits are divided by 100, use two fixed decimals and are shown as
                    // "lower - upper".
                    txtNSEUpCkt.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) +
                                      " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
                    fpNSEBuy_Sheet1 = BuySheet;
                    fpNSESell_Sheet1 = SellSheet;
                }
                else if (lstrExchID == "BSE")
                {
                    txtBSEOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), mintDecimalCount);
                    txtBSEClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), mintDecimalCount);
                    txtBSEHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    txtBSELow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    txtBSEPctChg.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.NetPriceChange.ToString(), mintDecimalCount);
                    txtBSEATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), mintDecimalCount);
                    txtBSELTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), mintDecimalCount);
                    txtBSEVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.VolTradedToday.ToString(), 0);
                    txtBSEBuy.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyQty.ToString(), 0);
                    txtBSESell.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellQty.ToString(), 0);
                    // The BSE time is converted even when it is zero.
                    txtBSELastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.LastTradedTime).ToString();
                    if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
                        txtBSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    else
                        txtBSEWkHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);

                    if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
                        txtBSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    else
                        txtBSEWkLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);

                    txtBSEUpCkt.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2) +
                                      " - " + clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
                    fpBSEBuy_Sheet1 = BuySheet;
                    fpBSESell_Sheet1 = SellSheet;
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Function, "frmMktByPrice", "LoadExchDataNew", ex, "", clsConstantsEnums.EnumCriticality.Error);
            }

        }

        /// <summary>
        /// A single click only records which exchange's grid was touched, in
        /// msExchangeInConsideration. The buy and sell grids of one exchange set the same value.
        /// </summary>
        private void fpBSEBuy_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "BSE";
        }

        private void fpBSESell_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "BSE";
        }

        /// <summary>
        /// The NSE grids set "NSE", the same id string that LoadExchData compares against.
        /// </summary>
        private void fpNSEBuy_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "NSE";
        }

        private void fpNSESell_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "NSE";
        }

        /// <summary>
        /// Double-clicking the BSE buy depth raises MBP_SIM_TO_ORDERS for a BSE sell order, passing
        /// the F2 key. BeginInvoke is called with no callback or state, so the handler returns
        /// without waiting for the result. With no subscriber, only the exchange is recorded.
        /// </summary>
        private void fpBSEBuy_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "BSE";
            if (MBP_SIM_TO_ORDERS != null)
                MBP_SIM_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F2), clsConstantsEnums.EnumMBP.BSE, clsConstantsEnums.EnumOrderSide.Sell, null, null);

        }

        /// <summary>
        /// The mirror case: double-clicking the BSE sell depth raises MBP_SIM_TO_ORDERS for the buy
        /// side, passing the F1 key.
        /// </summary>
        private void fpBSESell_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            msExchangeInConsideration = "BSE";
            if (MBP_SIM_TO_ORDERS != null)
                MBP_SIM_TO_ORDERS.BeginInvoke(sender, new KeyEventArgs(Keys.F1), clsConstantsEnums.EnumMBP.BSE, clsConstantsEnums.EnumOrderSide.Buy, null, null);

        }
    }





}
