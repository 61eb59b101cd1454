/*
 * Fills a market-depth form from an exchange depth response and clears it again. LoadExchDataNew
 * drops any response whose security token does not match the security selected on the form. It
 * then writes the price limits, five buy and five sell levels, their totals and the day's trade
 * statistics into the spread sheets and text boxes. The segment code "F" in the response header
 * picks a different price scale and decimal setting from every other segment. ClearGrids empties
 * both sheets, calls GetFarSpreadSettings again and blanks most of the text boxes.
 */
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Linq;

namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : Form
    {
        /// <summary>
        /// Copies one depth response onto the form, on both sheets and in the text boxes, and
        /// returns without changes if the response is for a different security. The order in the
        /// response matters: MBPRecords[0..4] feed the buy sheet and MBPRecords[5..9] feed the sell
        /// sheet, row by row. Any exception is logged and not rethrown. Controls already written
        /// before the failure keep their new values, so the form can show a mix of old and new
        /// data.
        /// </summary>
        private void LoadExchDataNew(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MBP_RESP_NEW lobjMBP, string lstrExchID)
        {
            // Index into MBPRecords for the buy side; it starts at the first record.
            int lintCounter = 0;
            // The sell side starts at record 5, right after the five buy records.
            int lintSellerCounter = 5;
            // Running sums of quantity and of price × quantity for each side; they give the total
            // volume and weighted average price in summary row 5.
            long llngTotalBuyerVol = 0L;
            long llngTotalSellerVol = 0L;
            double ldblBuyerTotalOrderVal = 0;
            double ldblSellerTotalOrderVal = 0;
            try
            {
                // The exchange code built from the header's char array; the ATO rules below
                // compare it to "NSE" and "BSE" after Trim.
                string vstrInputMsg = new string(lobjMBP.IntRespHeader.ExcgId);
                // Security filter. For EQUITY, the expected id comes from the NSE or BSE field,
                // picked by the exchange combo; an EQUITY response with any other exchange text is
                // not filtered. For other instruments the token must equal msSecID.
                if ("EQUITY".Equals(cboInst.Text.Trim()))
                {
                    if ("NSE".Equals(cboExchId.Text.Trim()))
                    {
                        if (!mstrNSEIntSecID.Equals(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler)))
                            return;
                    }
                    else if ("BSE".Equals(cboExchId.Text.Trim()) && !mstrBSEIntSecID.Equals(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler)))
                        return;
                }
                else if (!msSecID.Equals(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler)))
                    return;
                // These /100, two-decimal values are always replaced by one of the two branches
                // below; they are not what finally shows.
                txtCirLmtLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100.0), 2);
                txtCirLmtHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100.0), 2);
                txtTERLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowExecPrice.ToString()) / 100.0), 2);
                txtTERHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.HighExecPrice.ToString()) / 100.0), 2);
                // Segment "F" limits arrive in a finer unit: 12345000000 / 10,000,000 = 1234.5,
                // formatted with DecimalPrecisionCdx. Other segments use /100, so 123450 becomes
                // 1234.50.
                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                {
                    txtCirLmtLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 10000000.0), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                    txtCirLmtHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 10000000.0), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                    txtTERLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowExecPrice.ToString()) / 10000000.0), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                    txtTERHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.HighExecPrice.ToString()) / 10000000.0), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                }
                else
                {
                    txtCirLmtLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100.0), 2);
                    txtCirLmtHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100.0), 2);
                    txtTERLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowExecPrice.ToString()) / 100.0), 2);
                    txtTERHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((double)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.HighExecPrice.ToString()) / 100.0), 2);
                }
                // Second pass over the text just written. For "F" the final decimal count comes
                // from DecimalSettingforCdx, which can differ from DecimalPrecisionCdx above;
                // other segments stay at 2. Total traded value is formatted as received, with no
                // scaling.
                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                {
                    txtCirLmtLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtLow.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtCirLmtHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtHigh.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtTERLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtTERLow.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtTERHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtTERHigh.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtTotalTrdValue.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalTradedvalue.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                }
                else
                {
                    txtCirLmtLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtLow.Text.Trim(), 2);
                    txtCirLmtHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtHigh.Text.Trim(), 2);
                    txtTERLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtTERLow.Text.Trim(), 2);
                    txtTERHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(txtTERHigh.Text.Trim(), 2);
                    txtTotalTrdValue.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalTradedvalue.ToString(), 2);
                }
                // Five depth levels per side. MBPRecords needs at least ten entries; with fewer,
                // the indexing throws and the catch leaves the sheets half filled.
                for (int lintbuyerSellerRow = 0; lintbuyerSellerRow <= 4; ++lintbuyerSellerRow)
                {
                    // Buy sheet columns: 0 = number of orders, 1 = quantity, 2 = price.
                    fpBuy_Sheet1.Cells[lintbuyerSellerRow, 0].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCounter].NoOfOrders.ToString(), 0);
                    fpBuy_Sheet1.Cells[lintbuyerSellerRow, 1].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCounter].Qty.ToString(), 0);
                    // Resets the price cell's type on every refresh, so a text "ATO" cell from an
                    // earlier update does not stay on a row that now has a numeric price.
                    fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].CellType = null;
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        // "ATO" replaces the price in two cases: NSE, the last row (4), and
                        // TradingStatus 6; or BSE with a positive quantity at a price of zero or
                        // less. Otherwise an "F" price goes through GetRTFString with buyString
                        // instead of plain number formatting.
                        if ((vstrInputMsg.Trim() == "NSE" && lintbuyerSellerRow == 4 && lobjMBP.TradingStatus == 6) || (vstrInputMsg.Trim() == "BSE" && lobjMBP.MBPRecords[lintCounter].Qty > 0L && lobjMBP.MBPRecords[lintCounter].Price <= 0.0))
                        {
                            fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].CellType = textCellType;
                            fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                            fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].Text = "ATO";
                        }
                        else
                            fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MBPRecords[lintCounter].Price.ToString(), this.buyString);
                    } else if ((vstrInputMsg.Trim() == "NSE" && lintbuyerSellerRow == 4 && lobjMBP.TradingStatus == 6) || (vstrInputMsg.Trim() == "BSE" && lobjMBP.MBPRecords[lintCounter].Qty > 0L && lobjMBP.MBPRecords[lintCounter].Price <= 0.0))
                    {
                        // Non-"F" segments follow the same ATO rule, but a real price is formatted
                        // with mintDecimalCount.
                        fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].CellType = textCellType;
                        fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].Text = "ATO";
                    }
                    else
                        fpBuy_Sheet1.Cells[lintbuyerSellerRow, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintCounter].Price.ToString(), mintDecimalCount);
                    // ATO rows still count: their quantity and their price × quantity go into the
                    // totals like any other level.
                    llngTotalBuyerVol += lobjMBP.MBPRecords[lintCounter].Qty;
                    // Price × quantity is summed in double. Example: 100 at 10 plus 200 at 11
                    // gives 3200 against a volume of 300.
                    ldblBuyerTotalOrderVal += lobjMBP.MBPRecords[lintCounter].Price * lobjMBP.MBPRecords[lintCounter].Qty;
                    // Moves on to the next buy record; the sell index moves separately below.
                    ++lintCounter;
                    // The sell sheet mirrors the buy sheet: 0 = price, 1 = quantity, 2 = number of
                    // orders.
                    fpSell_Sheet1.Cells[lintbuyerSellerRow, 1].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintSellerCounter].Qty.ToString(), 0);
                    fpSell_Sheet1.Cells[lintbuyerSellerRow, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintSellerCounter].NoOfOrders.ToString(), 0);
                    // Same cell-type reset as the buy side, here on the sell sheet's price column
                    // 0.
                    fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].CellType = null;
                    if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                    {
                        // Same ATO rule as the buy side, checked against the seller record; "F"
                        // prices use sellString.
                        if ((vstrInputMsg.Trim() == "NSE" && lintbuyerSellerRow == 4 && lobjMBP.TradingStatus == 6) || (vstrInputMsg.Trim() == "BSE" && lobjMBP.MBPRecords[lintSellerCounter].Qty > 0L && lobjMBP.MBPRecords[lintSellerCounter].Price <= 0.0))
                        {
                            fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].CellType = textCellType;
                            fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                            fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].Text = "ATO";
                        }
                        else
                            fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MBPRecords[lintSellerCounter].Price.ToString(), this.sellString);
                    } else if ((vstrInputMsg.Trim() == "NSE" && lintbuyerSellerRow == 4 && lobjMBP.TradingStatus == 6) || (vstrInputMsg.Trim() == "BSE" && lobjMBP.MBPRecords[lintSellerCounter].Qty > 0L && lobjMBP.MBPRecords[lintSellerCounter].Price <= 0.0))
                    {
                        fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].CellType = textCellType;
                        fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].Text = "ATO";
                    }
                    else
                        fpSell_Sheet1.Cells[lintbuyerSellerRow, 0].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintSellerCounter].Price.ToString(), mintDecimalCount);
                    // Sell-side totals feed the sell summary row in the same way as the buy side.
                    llngTotalSellerVol += lobjMBP.MBPRecords[lintSellerCounter].Qty;
                    ldblSellerTotalOrderVal += lobjMBP.MBPRecords[lintSellerCounter].Price * lobjMBP.MBPRecords[lintSellerCounter].Qty;
                    // Ends at 10 after the loop; nothing reads it afterwards.
                    ++lintSellerCounter;
                }
                // Row 5 holds the totals. Total volume goes in column 1 on both sheets; the
                // average price goes in column 2 on the buy sheet and column 0 on the sell sheet.
                fpBuy_Sheet1.Cells[5, 1].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(llngTotalBuyerVol.ToString(), 0);
                fpSell_Sheet1.Cells[5, 1].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(llngTotalSellerVol.ToString(), 0);
                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                {
                    // A zero total volume writes 0 instead of dividing by it; without this check
                    // the division would give NaN or Infinity.
                    if (llngTotalBuyerVol == 0L)
                        fpBuy_Sheet1.Cells[5, 2].Value = 0d;
                    else
                        fpBuy_Sheet1.Cells[5, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(ldblBuyerTotalOrderVal / llngTotalBuyerVol), this.buyString);
                    if (llngTotalSellerVol == 0L)
                        fpSell_Sheet1.Cells[5, 0].Value = 0d;
                    else
                        fpSell_Sheet1.Cells[5, 0].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(ldblSellerTotalOrderVal / llngTotalSellerVol), this.sellString);
                }
                else
                {
                    // Non-"F" segments: same zero-volume check, with the average formatted to
                    // mintDecimalCount decimals.
                    if (llngTotalBuyerVol == 0L)
                        fpBuy_Sheet1.Cells[5, 2].Value = 0d;
                    else
                        fpBuy_Sheet1.Cells[5, 2].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblBuyerTotalOrderVal / llngTotalBuyerVol), mintDecimalCount);
                    if (llngTotalSellerVol == 0L)
                        fpSell_Sheet1.Cells[5, 0].Value = 0d;
                    else
                        fpSell_Sheet1.Cells[5, 0].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblSellerTotalOrderVal / llngTotalSellerVol), mintDecimalCount);
                }
                // Trade statistics for "F" use DecimalSettingforCdx; the other branch uses
                // mintDecimalCount.
                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                {
                    txtOpen.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtATP.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtLTP.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    // The displayed 52-week high is the larger of today's high and the stored
                    // 52-week high. For example, a high of 120 against a stored 115 shows 120.
                    if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
                        txt52WeekHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    else
                        txt52WeekHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    // The displayed 52-week low is the smaller of today's low and the stored
                    // 52-week low.
                    if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
                        txt52WeekLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    else
                        txt52WeekLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtPrevClose.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                }
                else
                {
                    // Values are formatted as received, with no division, unlike the circuit
                    // limits above.
                    txtOpen.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), mintDecimalCount);
                    txtHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    txtLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    txtATP.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), mintDecimalCount);
                    txtLTP.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), mintDecimalCount);
                    // Both 52-week boxes are set here and then set again by the comparisons below,
                    // so the comparison result is what shows.
                    txt52WeekHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);
                    txt52WeekLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);
                    if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
                        txt52WeekHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
                    else
                        txt52WeekHigh.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);
                    if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
                        txt52WeekLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
                    else
                        txt52WeekLow.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);
                    txtPrevClose.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), mintDecimalCount);
                }
                // Quantities and volumes are formatted with zero decimals.
                txtLTQ.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);
                txtTotalTrededVol.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.VolTradedToday.ToString(), 0);
                txtTotalBuyQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyQty.ToString(), 0);
                txtTotalSellQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellQty.ToString(), 0);
                // The sign is handled separately from the amount: NetChangeIndicator carries the
                // direction.
                txtPercentChange.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.NetPriceChange.ToString(), mintDecimalCount);
                // Adds the sign only when it is missing. Example: "2.50" with indicator '-'
                // becomes "-2.50", while a text that already has '-' is not given a second one.
                if (lobjMBP.NetChangeIndicator.ToString() == "-" && !txtPercentChange.Text.Contains(lobjMBP.NetChangeIndicator.ToString()))
                    txtPercentChange.Text = lobjMBP.NetChangeIndicator.ToString() + txtPercentChange.Text;
                // Zero means no last-trade time, which shows as an empty box rather than a
                // converted date.
                if (lobjMBP.LastTradedTime != 0)
                    txtLastTrdTime.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.LastTradedTime).ToString();
                else
                    txtLastTrdTime.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // Only logs the exception and does not rethrow, so callers are never told the
                // update failed.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmMBP), nameof(LoadExchDataNew), ex, "", clsConstantsEnums.EnumCriticality.Moderate, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.Default);
            }
        }

        /// <summary>
        /// Resets the depth view to empty. Both sheets lose their rows, and GetFarSpreadSettings
        /// runs after the clear, so the sheet setup it applies starts from an empty grid.
        /// </summary>
        private void ClearGrids()
        {
            try
            {
                // Clears both sheets before GetFarSpreadSettings; anything it sets up would be
                // removed if the order were reversed.
                fpBuy_Sheet1.Rows.Clear();
                fpSell_Sheet1.Rows.Clear();
                GetFarSpreadSettings();

                // Blanks the statistics boxes. The TER boxes, total traded value and last-trade
                // time are not cleared here, so they keep their last values until LoadExchDataNew
                // writes them again.
                txtOpen.Text = "";
                txtHigh.Text = "";
                txtLow.Text = "";
                txtPercentChange.Text = "";
                txtATP.Text = "";
                txtLTP.Text = "";
                txtLTQ.Text = "";
                txtPrevClose.Text = "";
                txtTotalTrededVol.Text = "";
                txtTotalBuyQty.Text = "";
                txtTotalSellQty.Text = "";
                txt52WeekHigh.Text = "";
                txt52WeekLow.Text = "";
                txtCirLmtHigh.Text = "";
                txtCirLmtLow.Text = "";
            }
            catch (Exception ex)
            {
                // Errors are logged with Moderate criticality, the same as in LoadExchDataNew, and
                // not rethrown.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ERROR, nameof(frmMBP), nameof(ClearGrids), ex, "", EnumCriticality.Moderate, EnumRespOutputColor.White, "", EnumRequestType.Default);
            }
        }

    }
}
