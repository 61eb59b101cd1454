/*
 * Finishes the background query for pending orders and trades, and lets other code read the
 * security id of the active trade row. If all four result tables are empty, it turns refresh back
 * on and reports "no data" through the client query form. Otherwise it shows the pending-trades
 * form held by the MDI parent and closes the query form. It then binds the four tables to the four
 * sheets, applies saved column layouts and sheet setup, and unlocks the grids. GetSecurityId uses
 * the buyGridSelected and sellGridSelected flags to choose which trade sheet to read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : Form
    {
        private void bwPendingTrades_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The run counts as empty only when every table has zero rows, so a single
                // non-empty table is enough to open the form.
                if (mobjQuery.DtBuyPendOrd.Rows.Count == 0 && mobjQuery.DtSellPendOrd.Rows.Count == 0 && mobjQuery.DtBuyPendTrade.Rows.Count == 0 && mobjQuery.DtSellPendTrade.Rows.Count == 0)
                {
                    // Turning refresh back on lets the user retry after an empty result.
                    cmdRefresh.Enabled = true;
                    bool blnIsPendingTradesQry = false;
                    clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(blnIsPendingTradesQry, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                }
                else
                {
                    // Owner, taskbar and start position are set before Show, so the form opens
                    // centred over the MDI parent.
                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.StartPosition = FormStartPosition.CenterParent;

                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.Show();

                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.ShowPendingTrades();
                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.SelectSpreadRow();
                    // The null check skips closing when no client query form exists.
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.Close();
                    }

                    this.fpBuy_Sheet1.DataSource = mobjQuery.DtBuyPendOrd;
                    this.fpSell_Sheet1.DataSource = mobjQuery.DtSellPendOrd;
                    this.fpSpreadBuy_Sheet1.DataSource = mobjQuery.DtBuyPendTrade;
                    this.fpSpreadSell_Sheet1.DataSource = mobjQuery.DtSellPendTrade;
                    // Layouts are applied after the data sources are set, and each sheet has its
                    // own settings key.
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_SELL");
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
                    InitializePendingOrdersSpread(ref fpBuy_Sheet1);
                    InitializePendingOrdersSpread(ref fpSell_Sheet1);
                    InitializeTradeSpread(ref fpSpreadBuy_Sheet1);
                    InitializeTradeSpread(ref fpSpreadSell_Sheet1);
                    
                    // Grids and refresh are unlocked and the caption redrawn only while refresh is
                    // still disabled, so a later completion with refresh already on skips this
                    // block.
                    if (!cmdRefresh.Enabled)
                    {
                        cmdRefresh.Enabled = true;

                        fpBuy.Enabled = true;
                        fpSell.Enabled = true;
                        fpSpreadBuy.Enabled = true;
                        fpSpreadSell.Enabled = true;
                        DisplayFormCaption();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged at high criticality and swallowed, which can leave the
                // sheets partly bound.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "bwPendingTrades_RunWorkerCompleted", "bwPendingTrades_RunWorkerCompleted", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NotSpecified);
            }
        }

        /// <summary>
        /// Reads the active row of the buy trade sheet when buyGridSelected is set, which wins if
        /// both flags are set, and otherwise of the sell sheet. With neither flag set, or when
        /// reading the cell throws (as for a null value), it returns an empty string.
        /// </summary>
        public string GetSecurityId()
        {
            String strSecurityId = string.Empty;
            try
            {
                if (buyGridSelected)
                {
                    strSecurityId = fpSpreadBuy_Sheet1.Cells[fpSpreadBuy_Sheet1.ActiveRowIndex, fpSpreadBuy_Sheet1.Columns[colTrdORD_SECURITY_ID].Index].Value.ToString();
                }
                else if (sellGridSelected)
                {
                    strSecurityId = fpSpreadSell_Sheet1.Cells[fpSpreadSell_Sheet1.ActiveRowIndex, fpSpreadSell_Sheet1.Columns[colTrdORD_SECURITY_ID].Index].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "GetSecurityId", "GetSecurityId", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NotSpecified);
            }
            return strSecurityId;
        }

    }
}
