/*
 * Fills the market-by-price quote window from one INT_MBP_RESP. The response is first matched
 * against the security currently shown, and a mismatch returns before any control changes. On a
 * match it writes the circuit limits and execution range, then the five buy and five sell depth
 * rows with a totals row in the two spread sheets, then the day statistics in text boxes. Segment
 * "F" uses a different price divisor and decimal settings and renders depth prices through
 * GetRTFString with buyString and sellString; other segments use Moneyformat with
 * mintDecimalCount. Any exception is logged and swallowed, so a partial update can stay on screen.
 */
using System;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmMBP : Form
	{
		/// <summary>
		/// Security ID that an EQUITY response on NSE must carry in SecIDToken.strSettler, or it is
		/// ignored; if it is null, the Equals call throws and the catch block logs it.
		/// </summary>
		private string mstrNSEIntSecID;
		/// <summary>
		/// Same as the NSE field, but checked when cboExchId shows BSE.
		/// </summary>
		private string mstrBSEIntSecID;


        /// <summary>
        /// One shared text cell type, reused by every depth price cell that shows "ATO"; setting a
        /// cell's CellType back to null later restores the sheet's default type.
        /// </summary>
        private static TextCellType textCellType = new TextCellType();

        /// <summary>
        /// Load Exchange Data 
        /// </summary>
        /// <param name="lobjMBP"></param>
        /// <param name="lstrExchID"></param>
		private void  LoadExchData(InteractiveStructure.INT_MBP_RESP lobjMBP, string lstrExchID)
		{
			// Every step sits in one try block, so a bad record or a failed format logs the error
			// and ends the update at that point.
			try
			{
				// MBPRecords is read as ten levels: indexes 0-4 are the bid side and 5-9 the ask
				// side, and both cursors advance once per row.
				int lintLimitIndex = 0;
				// Start of the ask levels in MBPRecords.
				int lintBookIndex = 5;
				long llngBuyQty = 0;
				long llngSellQty = 0;
				double ldblBuyValue = 0;
				double ldblSellValue = 0;
				
				// ExcgId is a char array; the resulting string is trimmed before each NSE or BSE
				// comparison in the depth loop.
				string lstrExch = new string(lobjMBP.IntRespHeader.ExcgId);
				
				// EQUITY picks the per-exchange ID from the selected exchange; any other
				// instrument compares against msSecID. Under EQUITY with an exchange that is
				// neither NSE nor BSE, no ID check runs and the response is shown.
				if (cboInst.Text.Trim().Equals("EQUITY"))
				{
					if (cboExchId.Text.Trim().Equals("NSE"))
					{
						if (!mstrNSEIntSecID.Equals(Convert.ToString(clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler))))
						{
							return ;
						}
					}
					else if (cboExchId.Text.Trim().Equals("BSE"))
					{
						if (!mstrBSEIntSecID.Equals(Convert.ToString(clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler))))
						{
							return ;
						}
					}
				}
				else
				{
					if (!msSecID.Equals(Convert.ToString(clsBALCommon.gobjclsFunction.getString(lobjMBP.SecIDToken.strSettler))))
					{
						return ;
					}
				}
				
				// Raw prices are divided by 100, so a LowerCktLimit of 12345 is shown as 123.45.
				txtCirLmtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2);
				txtCirLmtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
				txtTERLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowExecPrice.ToString()) / 100), 2);
				txtTERHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.HighExecPrice.ToString()) / 100), 2);
				// For segment "F" the divisor is 1e+007 with DecimalPrecisionCdx digits, so
				// 250000000 becomes 25.
				if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
				{
                    txtCirLmtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 1e+007), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                    txtCirLmtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 1e+007), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                    txtTERLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowExecPrice.ToString()) / 1e+007), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                    txtTERHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.HighExecPrice.ToString()) / 1e+007), clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
				}
				else
				{
					txtCirLmtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowerCktLimit.ToString()) / 100), 2);
					txtCirLmtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.UpperCktLimit.ToString()) / 100), 2);
					txtTERLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.LowExecPrice.ToString()) / 100), 2);
					txtTERHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.HighExecPrice.ToString()) / 100), 2);
				}
				// These statements reformat the text already in the boxes; for segment "F" they
				// use DecimalSettingforCdx.
				if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
				{
                    txtCirLmtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtLow.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtCirLmtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtHigh.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtTERLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtTERLow.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtCirLmtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtHigh.Text.Trim(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    // Total traded value is formatted as received, with no divisor applied.
                    txtTotalTrdValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalTradedvalue.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
				}
				else
				{
					txtCirLmtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtLow.Text.Trim(), 2);
					txtTERHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtTERHigh.Text.Trim(), 2);
					txtTERLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtTERLow.Text.Trim(), 2);
					txtTERHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtTERHigh.Text.Trim(), 2);
					txtTotalTrdValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalTradedvalue.ToString(), 2);
				}
				// Rows 0-4 hold the depth levels; row 5 is filled after the loop with totals and
				// averages.
				for (int lintRow = 0; lintRow <= 4; lintRow++)
				{
					//Bid 
					fpBuy_Sheet1.Cells[lintRow, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintLimitIndex].NoOfOrders.ToString(), 0);
					// The bid sheet uses column 0 for order count, 1 for quantity and 2 for price.
					// The ask sheet mirrors this, with price in 0, quantity in 1 and orders in 2.
					fpBuy_Sheet1.Cells[lintRow, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintLimitIndex].Qty.ToString(), 0);
					
					if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
					{
						// A cell shows "ATO" instead of a price in two cases: on NSE only the
						// fifth row when TradingStatus is 6, and on BSE any level with positive
						// quantity and a price of zero or less. The cell is switched to a
						// right-aligned text type so the literal displays.
						if ((lstrExch.Trim() == "NSE" && lintRow == 4 && lobjMBP.TradingStatus == 6) || (lstrExch.Trim() == "BSE" && lobjMBP.MBPRecords[lintLimitIndex].Qty > 0 && lobjMBP.MBPRecords[lintLimitIndex].Price <= 0))
						{
							fpBuy_Sheet1.Cells[lintRow, 2].CellType = textCellType;
							fpBuy_Sheet1.Cells[lintRow, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
							fpBuy_Sheet1.Cells[lintRow, 2].Text = "ATO";
						}
						else
						{
							// Resetting CellType clears a text type that an earlier update may
							// have left on this reused cell.
							fpBuy_Sheet1.Cells[lintRow, 2].CellType = null;
							fpBuy_Sheet1.Cells[lintRow, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MBPRecords[lintLimitIndex].Price.ToString(), buyString);
						}
					}
					else if ((lstrExch.Trim() == "NSE" && lintRow == 4 && lobjMBP.TradingStatus == 6) || (lstrExch.Trim() == "BSE" && lobjMBP.MBPRecords[lintLimitIndex].Qty > 0 && lobjMBP.MBPRecords[lintLimitIndex].Price <= 0))
					{
						fpBuy_Sheet1.Cells[lintRow, 2].CellType = textCellType;
						fpBuy_Sheet1.Cells[lintRow, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
						fpBuy_Sheet1.Cells[lintRow, 2].Text = "ATO";
					}
					else
					{
						fpBuy_Sheet1.Cells[lintRow, 2].CellType = null;
						fpBuy_Sheet1.Cells[lintRow, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintLimitIndex].Price.ToString(), mintDecimalCount);
					}
					// Totals include "ATO" levels, whose non-positive price adds zero or less to
					// the value. For example, bids of 100 at 50 and 200 at 49 give a quantity of
					// 300, a value of 14800 and an average of about 49.33.
					llngBuyQty = llngBuyQty + lobjMBP.MBPRecords[lintLimitIndex].Qty;
					ldblBuyValue = ldblBuyValue + (lobjMBP.MBPRecords[lintLimitIndex].Price * lobjMBP.MBPRecords[lintLimitIndex].Qty);
					
					// The bid cursor must advance before the ask side is read.
					lintLimitIndex = lintLimitIndex + 1;
					
					//Ask
					fpSell_Sheet1.Cells[lintRow, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBookIndex].Qty.ToString(), 0);
					// On the ask sheet the order count goes in column 2, the reverse of the bid
					// sheet.
					fpSell_Sheet1.Cells[lintRow, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBookIndex].NoOfOrders.ToString(), 0);
					if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
					{
						// Same "ATO" rule as the bid side, tested on the ask record; the NSE case
						// is still tied to row 4.
						if ((lstrExch.Trim() == "NSE" && lintRow == 4 && lobjMBP.TradingStatus == 6) || (lstrExch.Trim() == "BSE" && lobjMBP.MBPRecords[lintBookIndex].Qty > 0 && lobjMBP.MBPRecords[lintBookIndex].Price <= 0))
						{
							fpSell_Sheet1.Cells[lintRow, 0].CellType = textCellType;
							fpSell_Sheet1.Cells[lintRow, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
							fpSell_Sheet1.Cells[lintRow, 0].Text = "ATO";
						}
						else
						{
							// Segment "F" prices use GetRTFString with sellString instead of
							// Moneyformat.
							fpSell_Sheet1.Cells[lintRow, 0].CellType = null;
							fpSell_Sheet1.Cells[lintRow, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.MBPRecords[lintBookIndex].Price.ToString(), sellString);
						}
					}
					else if ((lstrExch.Trim() == "NSE" && lintRow == 4 && lobjMBP.TradingStatus == 6) || (lstrExch.Trim() == "BSE" && lobjMBP.MBPRecords[lintBookIndex].Qty > 0 && lobjMBP.MBPRecords[lintBookIndex].Price <= 0))
					{
						fpSell_Sheet1.Cells[lintRow, 0].CellType = textCellType;
						fpSell_Sheet1.Cells[lintRow, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
						fpSell_Sheet1.Cells[lintRow, 0].Text = "ATO";
					}
					else
					{
						fpSell_Sheet1.Cells[lintRow, 0].CellType = null;
						fpSell_Sheet1.Cells[lintRow, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lintBookIndex].Price.ToString(), mintDecimalCount);
					}
					// Same accumulation as the bid side, using the ask record.
					llngSellQty = llngSellQty + lobjMBP.MBPRecords[lintBookIndex].Qty;
					ldblSellValue = ldblSellValue + (lobjMBP.MBPRecords[lintBookIndex].Price * lobjMBP.MBPRecords[lintBookIndex].Qty);
					
					// After the fifth row the ask cursor stops at 10, one past the last ask level.
					lintBookIndex = lintBookIndex + 1;
				}

				// Totals go in row 5, in the quantity column of each sheet.
				fpBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(llngBuyQty), 0);
				fpSell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(llngSellQty), 0);
				
				if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
				{
					// With no quantity the average would be 0/0, which is NaN for double division,
					// so 0 is shown instead.
					if (llngBuyQty == 0)
					{
						fpBuy_Sheet1.Cells[5, 2].Value = 0d;
					}
					else
					{
						fpBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(ldblBuyValue / llngBuyQty), buyString);
					}
					if (llngSellQty == 0)
					{
						fpSell_Sheet1.Cells[5, 0].Value = 0d;
					}
					else
					{
						// The weighted average is the value divided by the quantity, e.g. 14800 /
						// 300 ≈ 49.33 before formatting.
						fpSell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(Convert.ToString(ldblSellValue / llngSellQty), sellString);
					}
				}
				else
				{
					if (llngBuyQty == 0)
					{
						fpBuy_Sheet1.Cells[5, 2].Value = 0d;
					}
					else
					{
						fpBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblBuyValue / llngBuyQty), mintDecimalCount);
					}
					if (llngSellQty == 0)
					{
						fpSell_Sheet1.Cells[5, 0].Value = 0d;
					}
					else
					{
						fpSell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(ldblSellValue / llngSellQty), mintDecimalCount);
					}
				}
				
				// Day statistics use DecimalSettingforCdx for segment "F" and mintDecimalCount
				// otherwise.
				if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
				{
                    txtOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    // The 52-week high shows today's high when it is above the stored value, e.g.
                    // high 120 with a stored 52-week high of 110 shows 120.
                    if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
                    {
                        txt52WeekHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        txt52WeekHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    // In the same way, a low below the stored 52-week low replaces it on screen.
                    if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
                    {
                        txt52WeekLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    else
                    {
                        txt52WeekLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
                    }
                    txtPrevClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), RaldeVia.MiraVex.clsVariables.DecimalSettingforCdx);
				}
				else
				{
					txtOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPrice.ToString(), mintDecimalCount);
					txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
					txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
					txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(), mintDecimalCount);
					txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(), mintDecimalCount);
					txt52WeekHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);
					txt52WeekLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);
					// The same high and low comparison as the "F" branch, applied with
					// mintDecimalCount.
					if (lobjMBP.HighPrice > lobjMBP.FiftyTwoHigh)
					{
						txt52WeekHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(), mintDecimalCount);
					}
					else
					{
						txt52WeekHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoHigh.ToString(), mintDecimalCount);
					}
					if (lobjMBP.LowPrice < lobjMBP.FiftyTwoLow)
					{
						txt52WeekLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(), mintDecimalCount);
					}
					else
					{
						txt52WeekLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.FiftyTwoLow.ToString(), mintDecimalCount);
					}
					txtPrevClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.ClosePrice.ToString(), mintDecimalCount);
				}
				
				// Quantities are formatted with zero decimals.
				txtLTQ.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradeQty.ToString(), 0);
				txtTotalTrededVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.VolTradedToday.ToString(), 0);
				txtTotalBuyQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyQty.ToString(), 0);
				txtTotalSellQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellQty.ToString(), 0);
				
				// NetPriceChange is formatted first; a "-" indicator is prefixed only if the text
				// lacks one, so 1.25 with "-" becomes "-1.25".
				txtPercentChange.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.NetPriceChange.ToString(), mintDecimalCount);
				if (lobjMBP.NetChangeIndicator.ToString() == "-" && !txtPercentChange.Text.Contains(lobjMBP.NetChangeIndicator.ToString()))
				{
					txtPercentChange.Text = lobjMBP.NetChangeIndicator.ToString() + txtPercentChange.Text;
				}

                // A zero LastTradedTime leaves the box empty instead of being converted to a date.
                if (lobjMBP.LastTradedTime != 0)
                {
                    txtLastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.LastTradedTime).ToString();
                }
                else
                {
                    txtLastTrdTime.Text = string.Empty;
                }
			}
			catch (Exception ex)
			{
                // The error is logged with the form and method names and is not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIxtreePopup, "frmMBP", "LoadExchData", ex);
			}
		}
	}
}
