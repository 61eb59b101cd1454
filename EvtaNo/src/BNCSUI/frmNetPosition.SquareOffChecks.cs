/*
 * Validates the active net-position row and opens a square-off order for it, and binds the pending
 * buy and sell order grids. checkingForSquareOff runs a chain of checks on the selected row, and
 * each failed check shows a message and returns. It then picks the exchange, the order side and
 * the order-entry kind. Next it opens the matching order-entry screen through the main window and
 * fills it with the position's fields held on this form. PopulatePendingOrderNetPosition binds the
 * "BuyPending" and "SellPending" tables to two sheets, applies saved column layouts, hides columns
 * for one user type and sets per-row price cell types.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win;
using Microsoft.VisualBasic;
using System.Linq;
using System.Data.SqlClient;
namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : Form
    {
        /// <summary>
        /// Hands this form's current exchange, segment and market type to the bulk order entry
        /// form, which builds the bulk square-off entries from them.
        /// </summary>
        public void BulkSquareOff()
        {
            clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Populate_Bulk_SquareOff_OE(this.lsExchange, this.lsSegment, this.lsMarketType);
        }
        /// <summary>
        /// Each check below works on the sheet's ActiveRowIndex, so the row the user has selected
        /// decides every value read here. Any exception from a cell read or number conversion is
        /// caught at the end and only logged.
        /// </summary>
        public void checkingForSquareOff()
        {
            try
            {
                string lsExchangeTemp = string.Empty;
                // With interoperability on, the security is checked against both exchanges, and
                // the exchange the order goes to is chosen from the results. The chosen exchange
                // is stored in lstrExchange only in this branch.
                if (clsBALCommon.gobjclsVariable.Interoperability)
                {
                    bool NSEAllow = false;
                    bool BSEAllow = false;
                    bool NSEDrvAllow = false;
                    bool BSEDrvAllow = false;
                    string errorMessage = string.Empty;

                    // Column 4 holds the instrument, and column 3 holds the security ID passed to
                    // the validators. Equity rows use the equity validator, and every other
                    // instrument uses the derivative one.
                    if (fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 4].Value.ToString().Equals("EQUITY"))
                    {
                        clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString(), "NSE", 0, string.Empty, out NSEAllow, out errorMessage);
                        clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString(), "BSE", 0, string.Empty, out BSEAllow, out errorMessage);

                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI,
                        "frmNetPosition : checkingForSquareOff() ", "Security ID; " + fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString() + " NSE Validity : " + NSEAllow.ToString());
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI,
                                                           "frmNetPosition : checkingForSquareOff() ", "Security ID; " + fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString() + " BSE Validity : " + BSEAllow.ToString());
                        // Both exchanges allowed gives the user's configured exchange. Only NSE
                        // allowed gives "NSE", and only BSE allowed gives "BSE". Neither gives an
                        // empty string, which the check below turns into a refusal. For example,
                        // NSEAllow true and BSEAllow false yields "NSE".
                        lsExchangeTemp = (NSEAllow & BSEAllow) ? clsBALCommon.gobjclsVariable.UserExchange : NSEAllow ? "NSE" : BSEAllow ? "BSE" : string.Empty;
                    }
                    else
                    {
                        clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString(),
                                                                            "NSE",
                                                                            fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 5].Value.ToString(),
                                                                            fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 4].Value.ToString(),
                                                                            fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 7].Value.ToString(),
                                                                            fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 6].Value.ToString(),
                                                                            string.IsNullOrEmpty(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 8].Value.ToString().Trim()) ? 0 : Convert.ToDouble(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 8].Value.ToString()),
                                                                             out NSEDrvAllow, out errorMessage);
                        clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString(),
                                                                           "BSE",
                                                                           fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 5].Value.ToString(),
                                                                           fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 4].Value.ToString(),
                                                                           fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 7].Value.ToString(),
                                                                           fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 6].Value.ToString(),
                                                                           string.IsNullOrEmpty(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 8].Value.ToString().Trim()) ? 0 : Convert.ToDouble(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 8].Value.ToString()),
                                                                             out BSEDrvAllow, out errorMessage);
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI,
                        "frmNetPosition : checkingForSquareOff() ", "Security ID; " + fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString() + " NSEDrv Validity : " + NSEDrvAllow.ToString());
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI,
                                                           "frmNetPosition : checkingForSquareOff() ", "Security ID; " + fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString() + " BSEDrv Validity : " + BSEDrvAllow.ToString());
                        // Same selection rule as the equity branch, applied to the derivative
                        // results.
                        lsExchangeTemp = (NSEDrvAllow & BSEDrvAllow) ? clsBALCommon.gobjclsVariable.UserExchange : NSEDrvAllow ? "NSE" : BSEDrvAllow ? "BSE" : string.Empty;
                        
                    }
                    // An empty result means neither exchange accepted the security, so no
                    // square-off order can be routed.
                    if (string.IsNullOrEmpty(lsExchangeTemp))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Security is not allowed on any exchange. Cannot be squared off...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    lstrExchange = lsExchangeTemp;
                }
                else
                {
                    lsExchangeTemp = fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, fpNetPosition_Sheet1.Columns[0].Index].Value.ToString();
                }

               

                // Collateral-sell, cover and encash product positions are refused outright before
                // any order screen is opened.
                if (lstrProductId == "PLEDGE-SELL")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot place Square-Off Orders for Collateral Sell Orders", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (lstrProductId == "COVER")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot place Square-Off Orders for Cover Orders", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (lstrProductId == "ENCASH")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot place Square-Off Orders for Encash Orders", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // lsChannel gets a text suffix that depends on whether the logged-in user type
                // matches the configured operator user type.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    this.lsChannel = " from " + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL.ToString() + " Channel";
                }
                else
                {
                    this.lsChannel = " from TWS Channel";
                }

                // The square-off side is the opposite of the position. For example, a net quantity
                // of 50 gives "S" (sell) and -25 gives "B" (buy). Text that cannot be parsed as a
                // number throws here and ends in the catch block.
                if (Convert.ToDouble(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, frmNetPosition_mnCOL_NET_NETQTY].Text) > 0)
                { this.lsBuySell = "S"; }
                else if (Convert.ToDouble(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, frmNetPosition_mnCOL_NET_NETQTY].Text) < 0)
                { this.lsBuySell = "B"; }
                else if (Convert.ToDouble(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, frmNetPosition_mnCOL_NET_NETQTY].Text) == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Net quantity is zero. Cannot be squarred off...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // An empty or null instrument field is treated as a blank row and stops the
                // square-off.
                if (lstrInstrument == "" || lstrInstrument == null)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Blank row selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // For one configured organisation value, rows marked E-MARGIN in column 2 are
                // refused here and directed to another screen.
                if ((fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 2].Text.Trim() == "E-MARGIN") && clsVariables.gstrOrganisation == "NORBENO")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("E-Margin Positions can be squared off from Open Positions Screen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The net quantity is read again, this time from the cell value, to choose the
                // order side passed to the order-entry screen. A zero quantity falls through to
                // the final else.
                if (Convert.ToDouble(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Index].Value.ToString()) < 0)
                {
                    this.lsBuySell = "B";
                    // The order-entry kind comes from the instrument lookups. Futures or options
                    // that are neither an index nor a stock give "F". Futures or options that are
                    // an index or a stock give "D". Anything else gives "E". The instrument name
                    // is trimmed before each lookup.
                    if ((clsBALCommon.gobjclsVariable.coll_FUTURES[lstrInstrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrInstrument.Trim()])
                        && (!clsBALCommon.gobjclsVariable.coll_INDEXES[lstrInstrument.Trim()]) && (!clsBALCommon.gobjclsVariable.coll_STOCKS[lstrInstrument.Trim()]))
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("F",
                                                          lstrExchange,
                                                          lstrInstrument,
                                                          frmMDI.EnumLoadUnload.Load,
                                                          clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lstrInstrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrInstrument.Trim()])
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("D",
                                                           lstrExchange,
                                                           lstrInstrument, 
                                                           frmMDI.EnumLoadUnload.Load,
                                                           clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("E",
                                                    lstrExchange,
                                                    lstrInstrument,
                                                    frmMDI.EnumLoadUnload.Load,
                                                    clsConstantsEnums.EnumOrderSide.BUY);
                    }
                }
                else if (Convert.ToDouble(fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Index].Value.ToString()) > 0)
                {
                    this.lsBuySell = "S";
                    // The sell side uses the same three-way instrument rule as the buy side above,
                    // with SELL as the order side.
                    if ((clsBALCommon.gobjclsVariable.coll_FUTURES[lstrInstrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrInstrument.Trim()])
                        && (!clsBALCommon.gobjclsVariable.coll_INDEXES[lstrInstrument.Trim()]) && (!clsBALCommon.gobjclsVariable.coll_STOCKS[lstrInstrument.Trim()]))
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("F", lstrExchange, lstrInstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lstrInstrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrInstrument.Trim()])
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("D", lstrExchange, lstrInstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("E", lstrExchange, lstrInstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Net quantity is zero. Cannot be squared off...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // This runs only after the order-entry screen has been shown for the chosen side.
                // Equity instruments go to the equity order form, and all others go to the
                // derivative form. Both receive the absolute quantity, so a position of -75 loads
                // a quantity of 75.
                if (clsBALCommon.gobjclsVariable.coll_EQUITIES[lstrInstrument.Trim()])
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.LoadSquareoff(this.lstrClientId, this.lstrSecurityId, this.lstrExchange, this.lstrProductId,
                        Convert.ToString(Math.Abs(Convert.ToInt32(ldQty))), lsSett.Trim());
                }
                else
                {
                    // for options
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.LoadDrvSquareoff(this.lstrClientId, this.lstrExchange, this.lstrExpiryDt, this.lstrSymbol, this.lstrProductId, this.lsStrikePrice, this.lsOptType, Convert.ToDouble(Math.Abs(Convert.ToInt32(ldQty))),lsSett.Trim());
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the square-off button-action labels, and no message
                // box is shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "btnSquareOff_Click", "btnSquareOff_Click",
                ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red,
                string.Empty, clsConstantsEnums.EnumRequestType.BTN_ACTION);
            }
        }
        /// <summary>
        /// Binds the pending buy and sell orders to their two sheets and then formats those sheets
        /// and the net-position sheet. The "SYMBOL" values of equity rows in the passed DataSet's
        /// tables are changed in place.
        /// </summary>
        public void PopulatePendingOrderNetPosition(DataSet ldatasetOrdersReturn)
        {
                try
                {
                    // Auto sizing and automatic cell types are switched off so the widths and cell
                    // types come from the saved settings and the loops below, not from the bound
                    // table's data types. Column moving is also disabled on both grids.
                    fpBuySpread_Sheet1.DataAutoSizeColumns = false;
                    fpSellSpread_Sheet1.DataAutoSizeColumns = false;
                    fpBuySpread_Sheet1.DataAutoCellTypes = false;
                    fpSellSpread_Sheet1.DataAutoCellTypes = false;
                    fpBuySpread.AllowColumnMove = false;
                    fpSellSpread.AllowColumnMove = false;
                    
                    DataTable ldatatableBuyPendingOrdersReturn = new DataTable();
                    DataTable ldatatableSellPendingOrdersReturn = new DataTable();

                    // Looking up a table by name returns null when the DataSet has no table of
                    // that name. That null is checked before the rows are touched.
                    ldatatableBuyPendingOrdersReturn = ldatasetOrdersReturn.Tables["BuyPending"];
                    ldatatableSellPendingOrdersReturn = ldatasetOrdersReturn.Tables["SellPending"];
                    if (ldatatableBuyPendingOrdersReturn != null)
                    {
                        for (int i = 0; i < ldatatableBuyPendingOrdersReturn.Rows.Count; i++)
                        {
                            // For equity rows the symbol column is overwritten with the security
                            // ID, so the grid shows the security ID where other instruments show
                            // their symbol.
                            if (ldatatableBuyPendingOrdersReturn.Rows[i]["INSTRUMENT"].ToString() == "EQUITY")
                            {
                                ldatatableBuyPendingOrdersReturn.Rows[i]["SYMBOL"] = ldatatableBuyPendingOrdersReturn.Rows[i]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                            }
                        }
                    }
                    if (ldatatableSellPendingOrdersReturn != null && ldatatableSellPendingOrdersReturn.Rows.Count != 0)
                    {
                        for (int i = 0; i < ldatatableSellPendingOrdersReturn.Rows.Count; i++)
                        {
                            if (ldatatableSellPendingOrdersReturn.Rows[i]["INSTRUMENT"].ToString() == "EQUITY")
                            {
                                ldatatableSellPendingOrdersReturn.Rows[i]["SYMBOL"] = ldatatableSellPendingOrdersReturn.Rows[i]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                            }
                        }
                    }
                    // Binding happens before the saved column settings are loaded, so the named
                    // layouts apply to the columns the binding created.
                    fpBuySpread.DataSource = ldatatableBuyPendingOrdersReturn;
                    fpSellSpread.DataSource = ldatatableSellPendingOrdersReturn;
                    SettingsManager.LoadFarPointColumnSettting(fpBuySpread_Sheet1, "PENDING_ORDERS_D2C1");
                    SettingsManager.LoadFarPointColumnSettting(fpSellSpread_Sheet1, "PENDING_ORDERS_D2C1_SELL");

                    // For user type 'W', client ID, cover/uncover, settlement type, remarks,
                    // open/close, multiplier and account code columns are hidden on both
                    // pending-order sheets. Each column is found by name and then addressed by its
                    // index.
                    if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                    {
                        fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                        fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                        fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                        fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                        fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                        fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                        fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                        fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                        fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                        fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                        fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                        fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                        fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_ACC_CODE"].Index].Visible = false;
                        fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_ACC_CODE"].Index].Visible = false;
                    }

                        // The net-position sheet gets its own saved layout. For the same user type
                        // it hides client ID, settlement type and multiplier columns.
                        SettingsManager.LoadFarPointColumnSettting(fpNetPosition_Sheet1, "NetPositionD2C1");
                        if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                        {
                            fpNetPosition_Sheet1.Columns[fpNetPosition_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                            fpNetPosition_Sheet1.Columns[fpNetPosition_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                            fpNetPosition_Sheet1.Columns[fpNetPosition_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                        }
                        
                        // Only the non-empty rows are visited. A row whose trimmed instrument maps
                        // to segment "F" gets the shared double cell type on order, strike and
                        // trigger price. Other rows keep their default cell type, because
                        // automatic cell types are off.
                        for (int i = 0; i < fpBuySpread_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["INSTRUMENT"].Index].Text.Trim()] == "F")
                            {
                                fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                                fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                                fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;

                            }
                        }
                        // The same per-row cell type rule is applied to the sell sheet.
                        for (int i = 0; i < fpSellSpread_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["INSTRUMENT"].Index].Text.Trim()] == "F")
                            {
                                fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                                fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                                fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            }
                        }
                        // The form's buttons are enabled once both grids have been bound and
                        // formatted.
                        DisableEnableButtons(true);
                        // For two configured organisation values, the algo flag column is shown on
                        // both sheets under the label "SOR Status".
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            fpBuySpread_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                            fpBuySpread_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                            fpSellSpread_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                            fpSellSpread_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                        }

                
                }
                catch (Exception ex)
                {
                    // Any failure while binding or formatting is logged and swallowed, so the
                    // sheets may be left partly set up.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmNetPositions", "frmNetPositions_PopulatePendingOrderNetPosition", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTN_ACTION);
                }  
        }
    }
}
