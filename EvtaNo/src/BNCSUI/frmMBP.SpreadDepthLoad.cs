/*
 * Fills the form's spread market-by-price view from an exchange response. Responses whose combined
 * security id differs from msSecID are ignored. For NSE responses, the day low and high
 * price-difference band is looked up in SPREAD_CMB_MASTER using the symbol and combined expiry
 * shown on screen. The method then formats the band, writes five depth levels to the buy and sell
 * sheets, and fills the open/high/low/last price differences and the volume totals. Segment "F"
 * uses clsVariables.DecimalSettingforCdx decimals, while other segments use mintDecimalCount.
 */
using EvtaNo;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmMBP :System.Windows.Forms.Form
    {
        private void LoadExchSpreadData(InteractiveStructure.INT_DRV_SPREAD_MBP_RESP lobjMBP, string lstrExchID)
        {
            try
            {
                int X = 0;
                int RowNumber = 0;
                string lStrSQLQueryBand = string.Empty;
                DataTable lobjQueryDtBand = null;
                string lstrExchOfRespnce = string.Empty;
                // ExcgId is a character array, so it is turned into a string and trimmed of
                // padding before the exchange comparison below.
                lstrExchOfRespnce = new string(lobjMBP.IntRespHeader.ExcgId).Trim();
                string SecId = string.Empty;
                // The key joins both legs with a dash, for example ids 101 and 202 give "101-202".
                // It must match msSecID exactly, otherwise the method returns before touching any
                // control.
                SecId = clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId1) + "-" + clsBALCommon.gobjclsFunction.getString(lobjMBP.SecurityId2);
                if (msSecID.Equals(SecId) == false)
                {
                    return;
                }
                if (lstrExchOfRespnce.Trim() == "NSE")
                {
                    // Single quotes in the symbol and expiry are doubled so they stay inside the
                    // SQL string literals. Column 0 of the result is the day-low range and column
                    // 1 the day-high range, which is why the high textbox reads index 1.
                    lStrSQLQueryBand = "Select DAYLOW_PRICEDIFF_RANGE,DAYHIGH_PRICEDIFF_RANGE  from SPREAD_CMB_MASTER where SCM_SYMBOL1= '" + txtSymbol.Text.Replace("'", "''") + "'  and SCM_COMB_EXP =  '" + cboCombExpDt.Text.Replace("'", "''") + "'";
                    lobjQueryDtBand = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrSQLQueryBand);
                    if (lobjQueryDtBand.Rows.Count > 0)
                    {
                        txtCirLmtHigh.Text = lobjQueryDtBand.Rows[0][1].ToString();
                        txtCirLmtLow.Text = lobjQueryDtBand.Rows[0][0].ToString();
                    }
                    else
                    {
                        // With no matching master row, the band shows "--". That text still passes
                        // through Moneyformat below.
                        txtCirLmtHigh.Text = "--";
                        txtCirLmtLow.Text = "--";
                    }

                }
                // This formatting runs for every exchange, so for non-NSE responses it reformats
                // whatever band text the textboxes already hold.
                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                {
                    txtCirLmtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtLow.Text.Trim(), clsVariables.DecimalSettingforCdx);
                    txtCirLmtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtHigh.Text.Trim(), clsVariables.DecimalSettingforCdx);
                }
                else
                {
                    txtCirLmtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtLow.Text.Trim(), 2);
                    txtCirLmtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtCirLmtHigh.Text.Trim(), 2);
                }
                RowNumber = 0;
                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                {
                    // Exactly five depth levels are copied, indexes 0 to 4. SpreadMbp and both
                    // sheets must have at least five entries, otherwise the out-of-range error is
                    // caught and logged below, leaving earlier rows updated.
                    for (X = 0; X <= 4; X++)
                    {
                        fpBuy_Sheet1.Cells[RowNumber, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].BuyNoOfOrders.ToString(), 0);
                        fpBuy_Sheet1.Cells[RowNumber, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].buyqty.ToString(), 0);
                        // In segment "F" the buy price goes through GetRTFString with buyString
                        // instead of Moneyformat. The buy sheet runs orders, quantity, price.
                        fpBuy_Sheet1.Cells[RowNumber, 2].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.SpreadMbp[X].BuyPrice.ToString(), buyString);

                        // The sell sheet mirrors the buy column order (price, quantity, orders),
                        // so both prices sit next to each other in the middle.
                        fpSell_Sheet1.Cells[RowNumber, 0].Value = clsBALCommon.gobjclsFunction.GetRTFString(lobjMBP.SpreadMbp[X].SellPrice.ToString(), sellString);
                        fpSell_Sheet1.Cells[RowNumber, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].SellQty.ToString(), 0);
                        fpSell_Sheet1.Cells[RowNumber, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].SellNoOfOrders.ToString(), 0);

                        RowNumber = RowNumber + 1;
                    }

                }
                else
                {
                    // Outside segment "F", prices are formatted with the form's mintDecimalCount.
                    // Order counts and quantities always use zero decimals.
                    for (X = 0; X <= 4; X++)
                    {
                        fpBuy_Sheet1.Cells[RowNumber, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].BuyNoOfOrders.ToString(), 0);
                        fpBuy_Sheet1.Cells[RowNumber, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].buyqty.ToString(), 0);
                        fpBuy_Sheet1.Cells[RowNumber, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].BuyPrice.ToString(), mintDecimalCount);

                        fpSell_Sheet1.Cells[RowNumber, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].SellPrice.ToString(), mintDecimalCount);
                        fpSell_Sheet1.Cells[RowNumber, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].SellQty.ToString(), 0);
                        fpSell_Sheet1.Cells[RowNumber, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.SpreadMbp[X].SellNoOfOrders.ToString(), 0);

                        RowNumber = RowNumber + 1;
                    }
                }
                if (lobjMBP.IntRespHeader.Segment.ToString() == "F")
                {
                    // These four values are price differences for the spread, not single-leg
                    // prices. They follow the same segment-based decimal choice as the depth rows.
                    txtOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), clsVariables.DecimalSettingforCdx);
                    txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayHighPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                    txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayLowPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);
                    txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), clsVariables.DecimalSettingforCdx);

                }
                else
                {
                    txtOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.OpenPriceDifference.ToString(), mintDecimalCount);
                    txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayHighPriceDiff.ToString(), mintDecimalCount);
                    txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.DayLowPriceDiff.ToString(), mintDecimalCount);
                    txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPriceDiff.ToString(), mintDecimalCount);

                }

                // Totals are formatted with zero decimals whatever the segment.
                txtTotalTrededVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TradedVolume.ToString(), 0);
                txtTotalBuyQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyVol.ToString(), 0);
                txtTotalSellQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellVol.ToString(), 0);
            }
            catch (Exception e)
            {
                // Failures are logged as critical and not rethrown, so the caller sees no error
                // and the display may be only partly refreshed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMBP", "LoadExchSpreadData", e, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.Default, string.Empty, clsConstantsEnums.EnumRequestType.MasterRequest);
            }
        }
    }
}
