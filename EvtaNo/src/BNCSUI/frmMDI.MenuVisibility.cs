/*
 * Sets the visibility, enabled state and some captions of the main window's menu items and toolbar
 * buttons for the current login, and for one login type also builds the window title. Control
 * first splits on whether the login is retail. Retail logins then apply common defaults, a branch
 * per retail login type, and a shared tail whose settings override the branch. Decisions read
 * process-wide state: flags and organisation strings in clsVariables, the login object in
 * clsBALCommon, and privilege strings queried from INSTRUMENT_MASTER. Some results are written
 * back into clsVariables and clsConstantsEnums for other code to read.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Defines the <see cref="frmMDI" />.
    /// </summary>
    public partial class frmMDI : Form
    {
        /// <summary>
        /// The ShowMenus.
        /// Shows menu.
        /// </summary>
        /// <param name="isRetail">is retail boolean.</param>
        /// <param name="retailLoginType">The retailLoginType<see cref="clsConstantsEnums.RetailLoginType"/>.</param>
        public void ShowMenus(bool isRetail, clsConstantsEnums.RetailLoginType retailLoginType)
        {
            // Everything runs inside one try block, so when a step throws, items already changed
            // keep their new state and the remaining steps are skipped. The error is logged, not
            // rethrown, and nothing is returned. Within a path, assignments run top to bottom and
            // the last write to a property wins, so the order of the blocks below decides the
            // final menu state. Menus or buttons that a path never touches keep whatever state
            // they had before the call.
            try
            {
                // These first settings apply to every caller, retail or not; the branches below
                // may change some of them again.
                mnuDmaOrderBook.Visible = false;
                // The heat map item first follows the login's HeatMap setting. The global flag can
                // only widen that: when set, it forces the item visible and enabled, and when
                // clear it leaves the login value in place.
                mnuHeatMap.Visible = clsBALCommon.gobjclsLogin.HeatMap;
                if (clsVariables.gbHeatMap)
                {
                    mnuHeatMap.Visible = true;
                    mnuHeatMap.Enabled = true;
                }
                // Market-by-order and the IPOT login item start hidden for every caller. No later
                // line in this method shows them again.
                mnuMarketByOrder.Visible = false;
                mnuLoginIPOT.Visible = false;

                // strSQL and dtbl are reused by every privilege query below. Each query replaces
                // dtbl, so a result is only read in the block that fetched it.
                string strSQL;
                DataTable dtbl = new DataTable();

                // isRetail chooses between the whole retail path, which includes all the
                // login-type branches and the shared tail, and the short non-retail path in the
                // final else.
                if (isRetail)
                {
                    #region "Common menus for Retail"
                    //MAKING MENUS INVISIBLE AND DISABLED
                    mnuRecoveQueries.Enabled = false;
                    // These hides run before the login-type branch, so a branch can turn an item
                    // back on. For example, mnuRecoveQueries is hidden here but enabled and shown
                    // again by the RetailLogin branch.
                    mnuRecoveQueries.Visible = false;
                    mnuNewOrderInstruction.Enabled = false;
                    mnuCreateBasket.Enabled = false;
                    mnuExpiditedOrderEntry.Enabled = false;
                    mnuUploadOrderInstructions.Enabled = false;
                    mnuBasketOrderEntry.Enabled = false;
                    mnuBasketBackOut.Enabled = false;
                    mnuOMSTradeAllocation.Enabled = false;
                    mnuTradeAllocation.Enabled = false;
                    // Order-instruction, basket, expedited, upload and allocation items stay
                    // hidden for every retail login, because none of the retail branches below
                    // touches them again.
                    mnuNewOrderInstruction.Visible = false;
                    mnuCreateBasket.Visible = false;
                    mnuBasketOrderEntry.Visible = false;
                    mnuBasketBackOut.Visible = false;
                    mnuExpiditedOrderEntry.Visible = false;
                    mnuOMSTradeAllocation.Visible = false;
                    mnuTradeAllocation.Visible = false;
                    mnuSimultaneousOrderEntry.Visible = false;
                    mnuUploadOrderInstructions.Visible = false;
                    // The IL series item is hidden here and is not revisited anywhere in the
                    // retail path.
                    mnuShowILSeries.Visible = false;
                    //pre orders.
                    mnuPreOpenSecurityMaster.Visible = false;
                    // Cover order starts hidden and disabled. The retail-login and
                    // back-office-client branches turn it back on only when one of their privilege
                    // queries returns at least one row.
                    mnuCoverOrder.Visible = false;
                    mnuCoverOrder.Enabled = false;

                    // The algo preferences item is hidden for all retail logins and stays hidden.
                    mnuAlgoPreferences.Visible = false;
                    // TO SHOW OR HIDE "Get Bank Balance" MENU
                    mnuGetBankBalance.Enabled = false;
                    // The item is reset first and then decided by the global flag. The if/else
                    // always assigns both properties, so the flag alone sets its final state for
                    // this stage of the retail path.
                    mnuGetBankBalance.Visible = false;
                    if (clsVariables.gbGetBankBalance)
                    {
                        mnuGetBankBalance.Visible = true;
                        mnuGetBankBalance.Enabled = true;
                    }
                    else
                    {
                        mnuGetBankBalance.Enabled = false;
                        mnuGetBankBalance.Visible = false;
                    }

                    // Cover open positions is hidden for every retail login; no retail branch
                    // re-enables it.
                    mnuCoverOpenPositions.Visible = false;
                    mnuCoverOpenPositions.Enabled = false;
                    //Fund Transfer
                    if (clsVariables.gstrOrganisation == "NORBENO")
                    {
                        // An organisation match shows the fund transfer item, but the
                        // gbFundTransfer if/else that follows always assigns both properties. The
                        // flag is therefore what the item ends with.
                        mnuFundTransfer.Visible = true;
                        mnuFundTransfer.Enabled = true;
                    }
                    // TO SHOW OR HIDE "FUND TRANSFER" MENU
                    if (clsVariables.gbFundTransfer)
                    {
                        // With gbFundTransfer set, the item is shown and enabled; otherwise it is
                        // hidden even when the organisation check above showed it.
                        mnuFundTransfer.Visible = true;
                        mnuFundTransfer.Enabled = true;
                    }
                    else
                    {
                        mnuFundTransfer.Enabled = false;
                        mnuFundTransfer.Visible = false;
                    }
                    // The four login types are tested in order with else-if. A RetailLoginType
                    // value that matches none of them skips straight to the shared tail with only
                    // the common retail defaults applied.
                    if (retailLoginType == clsConstantsEnums.RetailLoginType.RetailLogin)
                    {
                        #region RetailLogin

                        // The retail-login branch turns on all top-level menus, unlike the
                        // back-office and fund-transfer branches, which hide Orders and Utilities.
                        mnuAccess.Enabled = true;
                        mnuAccess.Visible = true;

                        mnuOrders.Enabled = true;
                        mnuOrders.Visible = true;
                        mnuUtilities.Enabled = true;
                        mnuUtilities.Visible = true;
                        mnuMarketView.Enabled = true;
                        mnuMarketView.Visible = true;
                        mnuQueries.Enabled = true;
                        mnuQueries.Visible = true;
                        mnuSettings.Enabled = true;
                        mnuSettings.Visible = true;
                        mnuCommon.Enabled = true;
                        mnuCommon.Visible = true;
                        mnuWindows.Enabled = true;
                        mnuWindows.Visible = true;
                        mnuHelpMenu.Enabled = true;
                        mnuHelpMenu.Visible = true;
                        // For the listed organisations this block hides the preferred-exchange
                        // item and lets gbDealerClientDetails decide the dealer client details
                        // item. For other organisations both items keep their earlier state.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            //hide lookup icon for interesting scripts.
                            mnuSORPreferredExch.Visible = false;
                            mnuSORPreferredExch.Enabled = false;                                                       
                            #region Dealer client details
                            // Both properties are always assigned, so the flag alone decides the
                            // dealer client details item for these organisations.
                            if (clsVariables.gbDealerClientDetails)
                            {
                                mnuDealerClientDetails.Visible = true;
                                mnuDealerClientDetails.Enabled = true;
                            }
                            else
                            {
                                mnuDealerClientDetails.Enabled = false;
                                mnuDealerClientDetails.Visible = false;
                            }
                            #endregion
                        }
                        #region CODE TO MODIFY MUTUAL FUND OPTIONS
                        // The mutual funds menu appears when at least one of the three mutual-fund
                        // flags is set, and is hidden only when all three are clear.
                        if ((clsVariables.gblnNSEMF) || (clsVariables.gblnBSEMF) || (clsVariables.gblnMFD))
                        {
                            mnuMutualFunds.Enabled = true;
                            mnuMutualFunds.Visible = true;
                        }
                        else
                        {
                            mnuMutualFunds.Enabled = false;
                            mnuMutualFunds.Visible = false;
                        }
                        #endregion

                        // The retail login shows every toolbar button, including the security list
                        // button that the back-office client login hides.
                        toolStripLabel1.Visible = true;
                        tsbBuy.Visible = true;
                        tsbSell.Visible = true;
                        tsbPendingOrders.Visible = true;
                        tsbMktWatch.Visible = true;
                        tsbAddSecurity.Visible = true;
                        toolStripSeparator1.Visible = true;
                        tsbMktbyPrice.Visible = true;
                        tsbOpenPosition.Visible = true;
                        tsbActivityLog.Visible = true;
                        tsbPreviousTrades.Visible = true;
                        tsbNetPosition.Visible = true;
                        tsbSecList.Visible = true;
                        toolStripSeparator2.Visible = true;
                        tsbPreferences.Visible = true;
                        tsbExit.Visible = true;
                        toolStripSeparator3.Visible = true;
                        tsbSysLock.Visible = true;

                        // Client authentication is hidden for the retail login, whatever the user
                        // type. The back-office branches decide it from UserType instead.
                        mnuClientAuthentication.Enabled = false;
                        mnuClientAuthentication.Visible = false;
                        mnuSystemLock.Enabled = true;
                        mnuSystemLock.Visible = true;
                        mnuChangePassword.Enabled = true;
                        mnuChangePassword.Visible = true;
                        mnuReconnect.Visible = true;
                        // Reconnect is always shown but only clickable while
                        // clsVariables.isConnectionLost is true, so the item reflects the
                        // connection state at the moment of this call.
                        if (clsVariables.isConnectionLost == true)
                            mnuReconnect.Enabled = true;
                        else
                            mnuReconnect.Enabled = false;

                        // The streamer toggle exists only for the MULTICAST and BLAZES broadcast
                        // modes. The shared retail tail repeats this decision later and has the
                        // final say.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MULTICAST || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BLAZES)
                        {
                            mnuDisconnectReconnectStreamer.Visible = true;
                            mnuDisconnectReconnectStreamer.Enabled = true;
                            mnuDisconnectReconnectStreamer.Text = "Disconnect Streamer";
                            // The caption is reset to the disconnect form and the shared
                            // lost-connection flag is cleared together. This keeps the toggle's
                            // caption and the flag agreeing when the menus are rebuilt.
                            clsConstantsEnums.gbIsStreamerConnectionLost = false;
                        }
                        else
                        {
                            mnuDisconnectReconnectStreamer.Visible = false;
                            mnuDisconnectReconnectStreamer.Enabled = false;
                        }
                        // Order entry items such as buy, sell, spread, bulk and portfolio are all
                        // available to the retail login.
                        mnuExit.Enabled = true;
                        mnuExit.Visible = true;
                        mnuBuy.Enabled = true;
                        mnuBuy.Visible = true;
                        mnuSell.Enabled = true;
                        mnuSell.Visible = true;
                        mnuSpreadOrderEntry.Enabled = true;
                        mnuSpreadOrderEntry.Visible = true;
                        mnuBulkOrderEntry.Enabled = true;
                        mnuBulkOrderEntry.Visible = true;
                        mnuBulkOrderMoidificationCancellation.Enabled = true;
                        mnuBulkOrderMoidificationCancellation.Visible = true;
                        mnuPortfolioOrderEntry.Enabled = true;
                        mnuPortfolioOrderEntry.Visible = true;
                        mnuadhocHoldRelease.Enabled = true;
                        mnuadhocHoldRelease.Visible = true;
                        mnuDematBalance.Enabled = true;
                        mnuDematBalance.Visible = true;
                        mnuCollateral.Enabled = true;
                        mnuCollateral.Visible = true;
                        // This reverses the common retail hide of mnuRecoveQueries, but only for
                        // this login type.
                        mnuRecoveQueries.Enabled = true;
                        mnuRecoveQueries.Visible = true;
                        // The organisation chain stops at the first match. An organisation in the
                        // first list gets Equity SIP with no DIY check, and mnuQuickSIP is left as
                        // it was.
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")
                        {
                            mnuEquitySIP.Enabled = true;
                            mnuEquitySIP.Visible = true;
                        }
                        else if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            // In this organisation branch the DIY flag gates only Equity SIP.
                            // Quick SIP is shown and enabled in both arms.
                            if (clsVariables.gblnDIYSIPAllow)
                            {
                                mnuEquitySIP.Enabled = true;
                                mnuEquitySIP.Visible = true;
                                mnuQuickSIP.Enabled = true;
                                mnuQuickSIP.Visible = true;
                            }
                            else
                            {
                                mnuEquitySIP.Enabled = false;
                                mnuEquitySIP.Visible = false;
                                mnuQuickSIP.Enabled = true;
                                mnuQuickSIP.Visible = true;
                            }
                        }
                        else
                        {
                            // Organisations outside both lists lose Equity SIP, while mnuQuickSIP
                            // keeps whatever state it already had.
                            mnuEquitySIP.Enabled = false;
                            mnuEquitySIP.Visible = false;
                        }

                        #region CODE TO SHOW OR HIDE COVER ORDER
                        // Each enabled segment flag triggers one INSTRUMENT_MASTER lookup. Any
                        // lookup that returns a row makes the cover order item visible, so one
                        // permitted segment is enough to show it.
                        if (clsVariables.gblnBSE)
                        {
                            // ExecuteReader returns a DataTable. When it is null or has no rows,
                            // the segment's flags in clsVariables keep their previous values and
                            // this block does not change the cover order item.
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' AND INS_INSTRUMENT_ID = 'EQUITY' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                // Only the first row is read. Each privilege column is turned into
                                // characters so that one position can be tested.
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // A flag is true only when the string has at least four characters
                                // and its fourth character is 'Y'. For example, "NNNY" gives true,
                                // "NNYN" gives false, and the three-character "NNY" gives false
                                // because of the length guard.
                                clsVariables.gblnBseBuy = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                clsVariables.gblnBseSell = (arrSell.Length >= 4 ? (arrSell[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        // This repeats the same two-flag parse for the NSE EQUITY row, storing
                        // into the gblnNse buy/sell flags.
                        if (clsVariables.gblnNSE)
                        {
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'EQUITY' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                clsVariables.gblnNseBuy = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                clsVariables.gblnNseSell = (arrSell.Length >= 4 ? (arrSell[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        // For FUTSTK only the buy column is consulted. The sell column is read
                        // into arrSell but does not affect gblnNseFutstkCover.
                        if (clsVariables.gblnNSEDrv)
                        {
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'FUTSTK' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                clsVariables.gblnNseFutstkCover = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                            // This second query in the same gblnNSEDrv block reuses strSQL and
                            // dtbl, so the FUTSTK result is gone once this line runs.
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'OPTSTK' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // For OPTSTK either column can grant the flag. With buy "NNNN" and
                                // sell "NNNY", the buy test fails, but the sell test has length 4
                                // and 'Y' at index 3, so the flag is true.
                                clsVariables.gblnNseOptStkCover = (arrBuy.Length >= 4 && arrBuy[3] == 'Y') || (arrSell.Length >= 4 && arrSell[3] == 'Y');
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        // This block checks gblnNSEDrv again for the index instruments, following
                        // the same pattern as the stock block above.
                        if (clsVariables.gblnNSEDrv)
                        {
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'FUTIDX' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // As with FUTSTK, only the buy column sets gblnNseFutidxCover.
                                clsVariables.gblnNseFutidxCover = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'OPTIDX' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // As with OPTSTK, a 'Y' at index 3 of either column sets
                                // gblnNseOptIdxCover. Each side is guarded by its own length
                                // check, so a short string on one side cannot throw.
                                clsVariables.gblnNseOptIdxCover = (arrBuy.Length >= 4 && arrBuy[3] == 'Y') || (arrSell.Length >= 4 && arrSell[3] == 'Y');
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        #endregion /* END OF CODE TO SHOW OR HIDE COVER ORDER */

                        //SHOW OR HIDE "OPTION CALCULATOR" MENU BASED ON DERIVATIVE SEGMENT THAT IS ALLOWED TO USER
                        mnuOptionCalculator.Enabled = true;
                        mnuOptionCalculator.Visible = true;
                        // The option calculator stays enabled but is hidden when both derivative
                        // flags are clear. If either gblnNSEDrv or gblnNSECdx is set, it stays
                        // visible.
                        if ((!clsVariables.gblnNSEDrv) && (!clsVariables.gblnNSECdx))
                        {
                            mnuOptionCalculator.Visible = false;
                        }

                        // Calculators, limits and open positions are on for the retail login.
                        // Currency, lot-share and index tools differ from the back-office client
                        // login, which hides them.
                        mnuFinancialCalculator.Enabled = true;
                        mnuFinancialCalculator.Visible = true;
                        mnuCurrencyConverter.Enabled = true;
                        mnuCurrencyConverter.Visible = true;
                        mnuLotShareConverter.Enabled = true;
                        mnuLotShareConverter.Visible = true;
                        mnuIndexCalculator.Enabled = true;
                        mnuIndexCalculator.Visible = true;
                        mnuViewLimits.Enabled = true;
                        mnuViewLimits.Visible = true;
                        mnuOpenPositions.Enabled = true;
                        mnuOpenPositions.Visible = true;
                        // Cash and share projections are hidden for the retail login but shown by
                        // both back-office branches.
                        mnuCashProjection.Enabled = false;
                        mnuCashProjection.Visible = false;
                        mnuShareProjection.Enabled = false;
                        mnuShareProjection.Visible = false;
                        mnuCostOfCarry.Enabled = true;
                        mnuCostOfCarry.Visible = true;
                        mnuOpenInterestQuery.Enabled = true;
                        mnuOpenInterestQuery.Visible = true;
                        mnuPutCallParity.Enabled = true;
                        mnuPutCallParity.Visible = true;
                        mnuOverdraft.Enabled = true;
                        mnuOverdraft.Visible = true;
                        // The freeze and account status items are hidden here and are not touched
                        // by any other branch in the method.
                        mnuFreezeUnfreeze.Enabled = false;
                        mnuFreezeUnfreeze.Visible = false;
                        mnuAccountStatus.Enabled = false;
                        mnuAccountStatus.Visible = false;
                        mnuFreezeAccount.Enabled = false;
                        mnuFreezeAccount.Visible = false;
                        mnuUnfreezeAccount.Enabled = false;
                        mnuUnfreezeAccount.Visible = false;
                        mnuMarketWatch.Enabled = true;
                        mnuMarketWatch.Visible = true;
                        mnuMktByPrice.Enabled = true;
                        mnuMktByPrice.Visible = true;
                        mnuDepthChain.Enabled = true;
                        mnuDepthChain.Visible = true;
                        mnuCumMBP.Enabled = true;
                        mnuCumMBP.Visible = true;
                        mnuDepthBar.Enabled = true;
                        mnuDepthBar.Visible = true;
                        mnuConsolMBP.Enabled = true;
                        mnuConsolMBP.Visible = true;
                        mnuMarketMovement.Enabled = true;
                        mnuMarketMovement.Visible = true;
                        mnuMultipleIndexInquiry.Enabled = true;
                        mnuMultipleIndexInquiry.Visible = true;
                        // mnuAlerts.Visible is set after EnableDisableAlerts returns, so the line
                        // below decides visibility for this login type whatever that call changes.
                        EnableDisableAlerts();
                        mnuAlerts.Visible = true;
                        mnuVWAPCalculator.Enabled = true;
                        mnuVWAPCalculator.Visible = true;
                        mnuPortfolioMaster.Enabled = true;
                        mnuPortfolioMaster.Visible = true;
                        mnuShortMBP.Enabled = true;
                        mnuShortMBP.Visible = true;
                        mnuTopGainersLosers.Enabled = true;
                        mnuTopGainersLosers.Visible = true;
                        mnuPendingOrders.Enabled = true;
                        mnuPendingOrders.Visible = true;
                        mnuGTDOrderBook.Enabled = true;
                        mnuGTDOrderBook.Visible = true;
                        mnuPreviousTrades.Enabled = true;
                        mnuPreviousTrades.Visible = true;
                        mnuBulkClientCodeCorrection.Enabled = true;
                        mnuBulkClientCodeCorrection.Visible = true;
                        mnuActivityLog.Enabled = true;
                        mnuActivityLog.Visible = true;
                        mnuNetPosition.Enabled = true;
                        mnuNetPosition.Visible = true;
                        mnuMasterView.Enabled = true;
                        mnuMasterView.Visible = true;
                        mnuOpenInterestLimits.Enabled = true;
                        mnuOpenInterestLimits.Visible = true;
                        mnuDontKnowMessages.Enabled = true;
                        mnuDontKnowMessages.Visible = true;
                        // FATCA is available for the retail and back-office client logins but
                        // hidden for the back-office and fund-transfer logins.
                        mnuFATCA.Visible = true; //Fatca Verfication
                        mnuFATCA.Enabled = true; //Fatca Verfication
                        mnuPreferences.Enabled = true;
                        mnuPreferences.Visible = true;
                        mnuUpdateMktStatus.Enabled = true;
                        mnuUpdateMktStatus.Visible = true;
                        mnuUpdateRequest.Enabled = true;
                        mnuUpdateRequest.Visible = true;
                        mnuEnableToolbar.Enabled = true;
                        mnuEnableToolbar.Visible = true;
                        mnuSecurityList.Enabled = true;
                        mnuSecurityList.Visible = true;
                        // Client and custodian lists are hidden for every retail login type that
                        // sets them.
                        mnuClientList.Enabled = false;
                        mnuClientList.Visible = false;
                        mnuCustodianList.Enabled = false;
                        mnuCustodianList.Visible = false;
                        mnuReports.Enabled = true;
                        mnuReports.Visible = true;

                        // Only Visible is changed for mnuUploadOrders here. Its Enabled state is
                        // whatever it was before the call.
                        mnuUploadOrders.Visible = true;
                        mnuOptrReports.Visible = true;
                        mnuOptrReports.Enabled = true;
                        // For the listed organisations the preferred-exchange item ends hidden and
                        // disabled in both arms, whether or not both equity exchanges are enabled.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            // part of arrowhead code
                            if (clsVariables.gblnNSE && clsVariables.gblnBSE)
                            {
                                mnuSORPreferredExch.Visible = false;
                                mnuSORPreferredExch.Enabled = false;
                            }
                            else
                            {
                                //Interesting scripts not to show
                                mnuSORPreferredExch.Visible = false;
                                mnuSORPreferredExch.Enabled = false;

                            }
                        }
                        // Offer-to-buy needs at least one equity exchange flag. mnuOfferList has
                        // only its Enabled state changed here, never its visibility.
                        if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                        {
                            mnuOfferToBuy.Enabled = true;
                            mnuOfferToBuy.Visible = true;
                            mnuOfferList.Enabled = true;
                        }
                        else
                        {
                            //disable views for Offer To Buy
                            mnuOfferList.Enabled = false;
                            mnuOfferToBuy.Enabled = false;
                            mnuOfferToBuy.Visible = false;

                        }
                        //end of code for offer to buy
                        mnuWebLinks.Enabled = true;
                        // Web links and charts are available, while historical data and its
                        // clearing item stay hidden in every branch that sets them.
                        mnuWebLinks.Visible = true;
                        mnuChart.Enabled = true;
                        mnuChart.Visible = true;
                        mnuHistorical.Enabled = false;
                        mnuHistorical.Visible = false;
                        mnuClearHistoricalData.Enabled = false;
                        mnuClearHistoricalData.Visible = false;

                        #endregion
                    }
                    else if (retailLoginType == clsConstantsEnums.RetailLoginType.BackOfficeLogin)
                    {
                        #region BackOfficeLogin
                        //MAKING MENUS INVISIBLE AND DISABLED
                        mnuRecoveQueries.Enabled = false;
                        // The back-office login keeps market view, queries, settings and access,
                        // but hides Orders and Utilities along with most order entry items.
                        mnuRecoveQueries.Visible = false;
                        mnuAccess.Enabled = true;
                        mnuAccess.Visible = true;
                        mnuOrders.Enabled = false;
                        mnuOrders.Visible = false;
                        mnuUtilities.Enabled = false;
                        mnuUtilities.Visible = false;
                        mnuMarketView.Enabled = true;
                        mnuMarketView.Visible = true;
                        mnuQueries.Enabled = true;
                        mnuQueries.Visible = true;
                        mnuSettings.Enabled = true;
                        mnuSettings.Visible = true;
                        mnuCommon.Enabled = true;
                        mnuCommon.Visible = true;
                        mnuWindows.Enabled = true;
                        mnuWindows.Visible = true;
                        mnuHelpMenu.Enabled = true;
                        mnuHelpMenu.Visible = true;
                        mnuFATCA.Enabled = false;//Fatca Verfication
                        mnuFATCA.Visible = false;//Fatca Verfication
                        // For the listed organisations the preferred-exchange item is hidden.
                        // Other organisations keep its earlier state.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            mnuSORPreferredExch.Visible = false;
                            mnuSORPreferredExch.Enabled = false;
                        }
                        #region CODE TO MODIFY MUTUAL FUND OPTIONS
                        // The mutual funds check is the same three-flag rule as in the retail
                        // login.
                        if ((clsVariables.gblnNSEMF) || (clsVariables.gblnBSEMF) || (clsVariables.gblnMFD))
                        {
                            mnuMutualFunds.Enabled = true;
                            mnuMutualFunds.Visible = true;
                        }
                        else
                        {
                            mnuMutualFunds.Enabled = false;
                            mnuMutualFunds.Visible = false;
                        }
                        #endregion
                        // The toolbar is reduced to market watch, add security, preferences, exit
                        // and system lock; trading and position buttons are hidden.
                        toolStripLabel1.Visible = false;
                        tsbBuy.Visible = false;
                        tsbSell.Visible = false;
                        tsbPendingOrders.Visible = false;
                        tsbMktWatch.Visible = true;
                        tsbAddSecurity.Visible = true;
                        toolStripSeparator1.Visible = true;
                        tsbMktbyPrice.Visible = false;
                        tsbActivityLog.Visible = false;
                        tsbPreviousTrades.Visible = false;
                        tsbNetPosition.Visible = false;
                        tsbOpenPosition.Visible = false;
                        tsbSecList.Visible = false;
                        toolStripSeparator2.Visible = false;
                        tsbPreferences.Visible = true;
                        tsbExit.Visible = true;
                        toolStripSeparator3.Visible = true;
                        tsbSysLock.Visible = true;
                        // The client authentication item is given its authentication caption
                        // before its visibility is decided, because the back-office client branch
                        // uses the same item with a logoff caption.
                        SetCliAuthMenuText("&Client Authentication");
                        // Only user types 'O' and 'W' are handled. Any other UserType value leaves
                        // mnuClientAuthentication with the state it had before this call.
                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            mnuClientAuthentication.Enabled = true;
                            mnuClientAuthentication.Visible = true;
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'W')
                        {
                            mnuClientAuthentication.Enabled = false;
                            mnuClientAuthentication.Visible = false;
                        }

                        mnuSystemLock.Enabled = true;
                        mnuSystemLock.Visible = true;
                        mnuChangePassword.Enabled = true;
                        mnuChangePassword.Visible = true;
                        mnuReconnect.Visible = true;
                        // Reconnect follows the same rule as in the retail login: always visible,
                        // enabled only after a lost connection.
                        if (clsVariables.isConnectionLost == true)
                            mnuReconnect.Enabled = true;
                        else
                            mnuReconnect.Enabled = false;

                        #region STREAMER MENU
                        // This is the same streamer decision as in the retail login, and it is
                        // repeated again by the shared tail for every retail type.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MULTICAST || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BLAZES)
                        {
                            mnuDisconnectReconnectStreamer.Visible = true;
                            mnuDisconnectReconnectStreamer.Enabled = true;
                            mnuDisconnectReconnectStreamer.Text = "Disconnect Streamer";
                            clsConstantsEnums.gbIsStreamerConnectionLost = false;
                        }
                        else
                        {
                            mnuDisconnectReconnectStreamer.Visible = false;
                            mnuDisconnectReconnectStreamer.Enabled = false;
                        }
                        #endregion /* END OF STREAMER MENU */
                        mnuExit.Enabled = true;
                        mnuExit.Visible = true;
                        // Buy and sell are removed, but spread order entry stays available for the
                        // back-office login.
                        mnuBuy.Enabled = false;
                        mnuBuy.Visible = false;
                        mnuSell.Enabled = false;
                        mnuSell.Visible = false;
                        mnuSpreadOrderEntry.Enabled = true;
                        mnuSpreadOrderEntry.Visible = true;
                        mnuBulkOrderEntry.Enabled = false;
                        mnuBulkOrderEntry.Visible = false;
                        mnuBulkOrderMoidificationCancellation.Enabled = false;
                        mnuBulkOrderMoidificationCancellation.Visible = false;
                        mnuPortfolioOrderEntry.Enabled = false;
                        mnuPortfolioOrderEntry.Visible = false;
                        mnuadhocHoldRelease.Enabled = false;
                        mnuadhocHoldRelease.Visible = false;
                        mnuDematBalance.Enabled = false;
                        mnuDematBalance.Visible = false;
                        mnuCollateral.Enabled = false;
                        mnuCollateral.Visible = false;
                        // Here the DIY flag gates both SIP items together; unlike the retail login
                        // there is no organisation check.
                        if (clsVariables.gblnDIYSIPAllow)
                        {
                            mnuEquitySIP.Enabled = true;
                            mnuEquitySIP.Visible = true;
                            mnuQuickSIP.Enabled = true;
                            mnuQuickSIP.Visible = true;
                        }
                        else
                        {
                            mnuEquitySIP.Enabled = false;
                            mnuEquitySIP.Visible = false;
                            mnuQuickSIP.Enabled = false;
                            mnuQuickSIP.Visible = false;
                        }
                        // The back-office login never runs the privilege queries, so cover order
                        // stays hidden and the clsVariables cover flags keep their previous
                        // values.
                        mnuCoverOrder.Enabled = false;
                        mnuCoverOrder.Visible = false;

                        mnuOptionCalculator.Enabled = false;
                        mnuOptionCalculator.Visible = false;

                        mnuFinancialCalculator.Enabled = false;
                        mnuFinancialCalculator.Visible = false;
                        mnuCurrencyConverter.Enabled = false;
                        mnuCurrencyConverter.Visible = false;
                        mnuLotShareConverter.Enabled = false;
                        mnuLotShareConverter.Visible = false;
                        mnuIndexCalculator.Enabled = false;
                        mnuIndexCalculator.Visible = false;
                        mnuViewLimits.Enabled = false;
                        mnuViewLimits.Visible = false;
                        mnuOpenPositions.Enabled = false;
                        mnuOpenPositions.Visible = false;
                        // Cash and share projections are shown for back-office users, while the
                        // calculators and limit views are hidden.
                        mnuCashProjection.Enabled = true;
                        mnuCashProjection.Visible = true;
                        mnuShareProjection.Enabled = true;
                        mnuShareProjection.Visible = true;
                        mnuCostOfCarry.Enabled = false;
                        mnuCostOfCarry.Visible = false;
                        mnuOpenInterestQuery.Enabled = false;
                        mnuOpenInterestQuery.Visible = false;
                        mnuPutCallParity.Enabled = false;
                        mnuPutCallParity.Visible = false;
                        mnuOverdraft.Enabled = false;
                        mnuOverdraft.Visible = false;
                        mnuMarketWatch.Enabled = true;
                        mnuMarketWatch.Visible = true;
                        mnuMktByPrice.Enabled = true;
                        mnuMktByPrice.Visible = true;
                        mnuDepthChain.Enabled = true;
                        mnuDepthChain.Visible = true;
                        mnuCumMBP.Enabled = true;
                        mnuCumMBP.Visible = true;
                        mnuDepthBar.Enabled = true;
                        mnuDepthBar.Visible = true;
                        mnuConsolMBP.Enabled = true;
                        mnuConsolMBP.Visible = true;
                        mnuMarketMovement.Enabled = true;
                        mnuMarketMovement.Visible = true;
                        mnuMultipleIndexInquiry.Enabled = true;
                        mnuMultipleIndexInquiry.Visible = true;
                        EnableDisableAlerts();
                        // Alerts are shown only to user type 'W'; any other user type hides them.
                        if (clsBALCommon.gobjclsLogin.UserType == 'W')
                        {
                            mnuAlerts.Visible = true;
                        }
                        else
                        {
                            mnuAlerts.Visible = false;
                        }
                        mnuVWAPCalculator.Enabled = true;
                        mnuVWAPCalculator.Visible = true;
                        mnuPortfolioMaster.Enabled = true;
                        mnuPortfolioMaster.Visible = true;
                        mnuShortMBP.Enabled = true;
                        mnuShortMBP.Visible = true;
                        mnuTopGainersLosers.Enabled = true;
                        mnuTopGainersLosers.Visible = true;
                        // Order book, trade and position views are hidden, because this login type
                        // has no order entry.
                        mnuPendingOrders.Enabled = false;
                        mnuPendingOrders.Visible = false;
                        mnuGTDOrderBook.Enabled = false;
                        mnuGTDOrderBook.Visible = false;
                        mnuPreviousTrades.Enabled = false;
                        mnuPreviousTrades.Visible = false;
                        mnuBulkClientCodeCorrection.Enabled = false;
                        mnuBulkClientCodeCorrection.Visible = false;
                        mnuActivityLog.Enabled = false;
                        mnuActivityLog.Visible = false;
                        mnuNetPosition.Enabled = false;
                        mnuNetPosition.Visible = false;
                        mnuMasterView.Enabled = true;
                        mnuMasterView.Visible = true;
                        mnuOpenInterestLimits.Enabled = false;
                        mnuOpenInterestLimits.Visible = false;
                        mnuDontKnowMessages.Enabled = true;
                        mnuDontKnowMessages.Visible = true;
                        mnuPreferences.Enabled = true;
                        mnuPreferences.Visible = true;
                        mnuUpdateMktStatus.Enabled = true;
                        mnuUpdateMktStatus.Visible = true;
                        mnuUpdateRequest.Enabled = true;
                        mnuUpdateRequest.Visible = true;
                        mnuEnableToolbar.Enabled = true;
                        mnuEnableToolbar.Visible = true;
                        mnuSecurityList.Enabled = true;
                        mnuSecurityList.Visible = true;
                        mnuClientList.Enabled = false;
                        mnuClientList.Visible = false;
                        mnuCustodianList.Enabled = false;
                        mnuCustodianList.Visible = false;
                        // General reports are hidden. For the listed organisations operator
                        // reports are shown instead and the preferred-exchange item is hidden
                        // again.
                        mnuReports.Enabled = false;
                        mnuReports.Visible = false;
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            mnuOptrReports.Visible = true;
                            mnuOptrReports.Enabled = true;

                            mnuSORPreferredExch.Visible = false;
                            mnuSORPreferredExch.Enabled = false;
                        }
                        // Stock details is hidden for the back-office login. The shared tail can
                        // hide it further but never shows it.
                        mnuStockDetails.Enabled = false;
                        mnuStockDetails.Visible = false;
                        #region this code is for dealer client details
                        // Both properties are assigned in each arm, so the dealer client details
                        // item follows gbDealerClientDetails for this login type.
                        if (clsVariables.gbDealerClientDetails)
                        {
                            mnuDealerClientDetails.Visible = true;
                            mnuDealerClientDetails.Enabled = true;
                        }
                        else
                        {
                            mnuDealerClientDetails.Enabled = false;
                            mnuDealerClientDetails.Visible = false;
                        }
                        #endregion
                        // Offer-to-buy and the offer list are disabled whatever the exchange
                        // flags; the offer list's visibility is not changed.
                        mnuOfferToBuy.Enabled = false;
                        mnuOfferToBuy.Visible = false;
                        mnuOfferList.Enabled = false;
                        // Only the listed organisations get the portfolio menu hidden; the
                        // back-office client branch shows it for the same organisations.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            mnuPortfolio.Visible = false;
                            mnuPortfolio.Enabled = false;
                        }

                        mnuWebLinks.Enabled = true;
                        mnuWebLinks.Visible = true;
                        mnuHistorical.Enabled = false;
                        mnuHistorical.Visible = false;
                        mnuClearHistoricalData.Enabled = false;
                        mnuClearHistoricalData.Visible = false;
                        mnuChart.Enabled = true;
                        mnuChart.Visible = true;

                        //For Dormant Client
                        mnuDormantClients.Enabled = false;
                        // Dormant clients is hidden for both back-office login types.
                        mnuDormantClients.Visible = false;
                        #endregion
                    }
                    else if (retailLoginType == clsConstantsEnums.RetailLoginType.BackOfficeClientLogin)
                    {
                        #region BackOfficeClientLogin
                        // The window title is assembled piece by piece: a prefix chosen by user
                        // type, then exchange IDs, and it is assigned to Text only once all the
                        // parts are in.
                        StringBuilder formtext = new StringBuilder();
                        // The title is cleared first, so a user type other than 'O' or 'W' with no
                        // NSE flags ends with an empty caption.
                        this.Text = "";
                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            // For user type 'O' the title starts with the company, login ID,
                            // client ID and client name. For example, company "C", user "U",
                            // client "1" and name "N" give "Operator Workstation - C : User - U
                            // Client - 1 (N)".
                            formtext.Append("Operator Workstation - " + clsBALCommon.gobjclsVariable.CompanyName + " : User - " + clsBALCommon.gobjclsVariable.LoginID + " Client - " + clsVariables.gstrClientId + " (" + clsVariables.gstrOWSClientName + ")");
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'W')
                        {
                            #region WEB UI LOGIN
                            // Only user type 'W' runs these extra settings for web links, charts,
                            // dealer client details, the upload item and bank balance; user type
                            // 'O' skips them.
                            mnuWebLinks.Enabled = true;
                            mnuWebLinks.Visible = true;
                            mnuChart.Enabled = true;
                            mnuChart.Visible = true;
                            mnuHistorical.Enabled = false;
                            mnuHistorical.Visible = false;
                            mnuClearHistoricalData.Enabled = false;
                            mnuClearHistoricalData.Visible = false;
                            if (clsVariables.gbDealerClientDetails)
                            {
                                mnuDealerClientDetails.Visible = true;
                                mnuDealerClientDetails.Enabled = true;
                            }
                            else
                            {
                                mnuDealerClientDetails.Enabled = false;
                                mnuDealerClientDetails.Visible = false;
                            }
                            // The upload-or-logs item is hidden for user type 'W'. No other branch
                            // in this method sets it.
                            mnuUploadOrLogs.Enabled = false;
                            mnuUploadOrLogs.Visible = false;
                            // TO SHOW OR HIDE "Get Bank Balance" MENU
                            if (clsVariables.gbGetBankBalance)
                            {
                                mnuGetBankBalance.Visible = true;
                                mnuGetBankBalance.Enabled = true;
                            }
                            else
                            {
                                mnuGetBankBalance.Enabled = false;
                                mnuGetBankBalance.Visible = false;
                            }
                            #region HEADER TEXT
                            // The title prefix depends on the organisation: one organisation gets
                            // its own terminal name, and all others share the generic one.
                            if (clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                formtext.Append("SpeedEx Terminal - " + clsBALCommon.gobjclsVariable.CompanyName);
                            }
                            else
                            {
                                formtext.Append("Direct Trade Terminal - " + clsBALCommon.gobjclsVariable.CompanyName);
                            }
                            // This check runs inside the 'W' branch, so for user type 'W' the user
                            // part is not added and the title goes straight from the company name
                            // to the client.
                            if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                            {
                                formtext.Append(" : User - " + clsBALCommon.gobjclsVariable.LoginID);
                            }
                            // The client ID and name are appended after the prefix, so a 'W' title
                            // reads like "Direct Trade Terminal - C Client - 1 (N)".
                            formtext.Append(" Client - " + clsVariables.gstrClientId + " (" + clsVariables.gstrOWSClientName + ")");
                            #endregion /* END OF HEADER TEXT */
                            #endregion /* END OF WEB UI LOGIN */
                        }
                        #region CODE TO MODIFY SETTLORS ID HEADER
                        // The exchange section is added only when the NSE cash or derivative flag
                        // is set. Each enabled segment adds its own user ID and settlor, read from
                        // a fixed index of ExchUserDetail.
                        if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                        {
                            formtext.Append(" - NSE ID : ");
                            if (clsVariables.gblnNSE)
                            {
                                // Index 0 of ExchUserDetail supplies the cash segment. With ID 11
                                // and settlor 22 this appends "CM-11 ( 22)", directly after " -
                                // NSE ID : ".
                                formtext.Append("CM-" + clsVariables.ExchUserDetail[0].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[0].Settlor.ToString() + ")");
                            }
                            if (clsVariables.gblnNSEDrv)
                            {
                                // Index 1 supplies the derivatives segment. The parts are appended
                                // with no separator, so with both segments set the title reads
                                // "CM-11 ( 22)FO-33 ( 44)".
                                formtext.Append("FO-" + clsVariables.ExchUserDetail[1].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[1].Settlor.ToString() + ")");
                            }
                            if (clsVariables.gblnNSECdx)
                            {
                                // Index 3 supplies this segment, and it is only reached when
                                // gblnNSE or gblnNSEDrv is also set, because it sits inside the
                                // outer check.
                                formtext.Append("FO-" + clsVariables.ExchUserDetail[3].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[3].Settlor.ToString() + ")");
                            }
                        }
                        #endregion /* END OF CODE TO MODIFY SETTLORS ID HEADER */
                        // The finished title is assigned once here. Any exception thrown while
                        // building it leaves the caption cleared by the earlier line.
                        this.Text = formtext.ToString();
                        mnuAccess.Enabled = true;
                        mnuAccess.Visible = true;
                        mnuOrders.Enabled = true;
                        mnuOrders.Visible = true;
                        mnuUtilities.Enabled = true;
                        mnuUtilities.Visible = true;
                        mnuMarketView.Enabled = true;
                        mnuMarketView.Visible = true;
                        mnuQueries.Enabled = true;
                        mnuQueries.Visible = true;
                        mnuSettings.Enabled = true;
                        mnuSettings.Visible = true;
                        // The index menu is shown only for the listed organisations; for others
                        // this branch leaves it as it was.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            mnuIndex.Enabled = true;
                            mnuIndex.Visible = true;
                        }
                        mnuCommon.Enabled = true;
                        mnuCommon.Visible = true;
                        mnuWindows.Enabled = true;
                        mnuWindows.Visible = true;
                        mnuHelpMenu.Enabled = true;
                        mnuHelpMenu.Visible = true;
                        #region CODE TO MODIFY MUTUAL FUND OPTIONS
                        // The mutual funds menu follows the same three-flag rule as the other
                        // retail branches.
                        if ((clsVariables.gblnNSEMF) || (clsVariables.gblnBSEMF) || (clsVariables.gblnMFD))
                        {
                            mnuMutualFunds.Enabled = true;
                            mnuMutualFunds.Visible = true;
                        }
                        else
                        {
                            mnuMutualFunds.Enabled = false;
                            mnuMutualFunds.Visible = false;
                        }
                        #endregion

                        // Every toolbar button except the security list is shown for this login
                        // type.
                        toolStripLabel1.Visible = true;
                        tsbBuy.Visible = true;
                        tsbSell.Visible = true;
                        tsbPendingOrders.Visible = true;
                        tsbMktWatch.Visible = true;
                        tsbAddSecurity.Visible = true;
                        toolStripSeparator1.Visible = true;
                        tsbMktbyPrice.Visible = true;
                        tsbActivityLog.Visible = true;
                        tsbPreviousTrades.Visible = true;
                        tsbNetPosition.Visible = true;
                        tsbOpenPosition.Visible = true;
                        tsbSecList.Visible = false;
                        toolStripSeparator2.Visible = true;
                        tsbPreferences.Visible = true;
                        tsbExit.Visible = true;
                        toolStripSeparator3.Visible = true;
                        tsbSysLock.Visible = true;
                        // The shared client authentication item is recaptioned for logging off.
                        // Its visibility is then decided by user type, in the same way as in the
                        // back-office login.
                        SetCliAuthMenuText("&Client Logoff");
                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            mnuClientAuthentication.Enabled = true;
                            mnuClientAuthentication.Visible = true;
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'W')
                        {
                            mnuClientAuthentication.Enabled = false;
                            mnuClientAuthentication.Visible = false;
                        }
                        mnuSystemLock.Enabled = true;
                        mnuSystemLock.Visible = true;
                        // The listed organisation loses the change password item for this login
                        // type; all other organisations keep it.
                        if (clsVariables.gstrOrganisation == "LANNELIA")
                        {
                            mnuChangePassword.Enabled = false;
                            mnuChangePassword.Visible = false;
                        }
                        else
                        {
                            mnuChangePassword.Enabled = true;
                            mnuChangePassword.Visible = true;
                        }
                        mnuReconnect.Visible = true;
                        if (clsVariables.isConnectionLost == true)
                            mnuReconnect.Enabled = true;
                        else
                            mnuReconnect.Enabled = false;

                        mnuExit.Enabled = true;
                        mnuExit.Visible = true;
                        mnuBuy.Enabled = true;
                        mnuBuy.Visible = true;
                        mnuSell.Enabled = true;
                        mnuSell.Visible = true;
                        // Bulk order entry is hidden here, but the later UserType check shows it
                        // again for any user type other than 'W'.
                        mnuBulkOrderEntry.Enabled = false;
                        mnuBulkOrderEntry.Visible = false;
                        mnuBulkOrderMoidificationCancellation.Enabled = true;
                        mnuBulkOrderMoidificationCancellation.Visible = true;
                        mnuPortfolioOrderEntry.Enabled = false;
                        mnuPortfolioOrderEntry.Visible = false;
                        mnuadhocHoldRelease.Enabled = true;
                        mnuadhocHoldRelease.Visible = true;
                        mnuDematBalance.Enabled = true;
                        mnuDematBalance.Visible = true;
                        mnuCollateral.Enabled = true;
                        mnuCollateral.Visible = true;
                        // As in the back-office login, the DIY flag gates both SIP items together.
                        if (clsVariables.gblnDIYSIPAllow)
                        {
                            mnuEquitySIP.Enabled = true;
                            mnuEquitySIP.Visible = true;
                            mnuQuickSIP.Enabled = true;
                            mnuQuickSIP.Visible = true;
                        }
                        else
                        {
                            mnuEquitySIP.Enabled = false;
                            mnuEquitySIP.Visible = false;
                            mnuQuickSIP.Enabled = false;
                            mnuQuickSIP.Visible = false;
                        }

                        #region CODE TO SHOW OR HIDE COVER ORDER
                        // These cover-order queries match the retail-login ones: they parse the
                        // same columns, write the same clsVariables flags and apply the same
                        // show-on-any-row rule.
                        if (clsVariables.gblnBSE)
                        {
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' AND INS_INSTRUMENT_ID = 'EQUITY' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // Index 3 of each column decides the BSE buy and sell flags.
                                // Strings shorter than four characters give false.
                                clsVariables.gblnBseBuy = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                clsVariables.gblnBseSell = (arrSell.Length >= 4 ? (arrSell[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        if (clsVariables.gblnNSE)
                        {
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'EQUITY' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // This is the same parse for the NSE EQUITY row, storing into
                                // gblnNseBuy and gblnNseSell.
                                clsVariables.gblnNseBuy = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                clsVariables.gblnNseSell = (arrSell.Length >= 4 ? (arrSell[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        if (clsVariables.gblnNSEDrv)
                        {
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'FUTSTK' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // Only the buy column decides the FUTSTK cover flag.
                                clsVariables.gblnNseFutstkCover = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'OPTSTK' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // Either column can set the OPTSTK cover flag.
                                clsVariables.gblnNseOptStkCover = (arrBuy.Length >= 4 && arrBuy[3] == 'Y') || (arrSell.Length >= 4 && arrSell[3] == 'Y');
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        if (clsVariables.gblnNSEDrv)
                        {
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'FUTIDX' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // Only the buy column decides the FUTIDX cover flag.
                                clsVariables.gblnNseFutidxCover = (arrBuy.Length >= 4 ? (arrBuy[3] == 'Y' ? true : false) : false);
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                            strSQL = "SELECT INS_BUY_PRODUCT_PRIV,INS_SELL_PRODUCT_PRIV FROM INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' AND INS_INSTRUMENT_ID = 'OPTIDX' ";
                            dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                char[] arrBuy = dtbl.Rows[0]["INS_BUY_PRODUCT_PRIV"].ToString().ToCharArray();
                                char[] arrSell = dtbl.Rows[0]["INS_SELL_PRODUCT_PRIV"].ToString().ToCharArray();
                                // Either column can set the OPTIDX cover flag.
                                clsVariables.gblnNseOptIdxCover = (arrBuy.Length >= 4 && arrBuy[3] == 'Y') || (arrSell.Length >= 4 && arrSell[3] == 'Y');
                                mnuCoverOrder.Enabled = true;
                                mnuCoverOrder.Visible = true;
                            }
                        }
                        #endregion /* END OF CODE TO SHOW OR HIDE COVER ORDER */

                        //SHOW OR HIDE "OPTION CALCULATOR" MENU BASED ON DERIVATIVE SEGMENT THAT IS ALLOWED TO USER
                        mnuOptionCalculator.Enabled = true;
                        mnuOptionCalculator.Visible = true;
                        // As in the retail login, the option calculator is hidden when both
                        // derivative flags are clear, but it stays enabled.
                        if ((!clsVariables.gblnNSEDrv) && (!clsVariables.gblnNSECdx))
                        {
                            mnuOptionCalculator.Visible = false;
                        }

                        mnuFinancialCalculator.Enabled = true;
                        mnuFinancialCalculator.Visible = true;
                        // Currency, lot-share and index tools are hidden for this login type,
                        // while limits, positions and projections are shown.
                        mnuCurrencyConverter.Enabled = false;
                        mnuCurrencyConverter.Visible = false;
                        mnuLotShareConverter.Enabled = false;
                        mnuLotShareConverter.Visible = false;
                        mnuIndexCalculator.Enabled = false;
                        mnuIndexCalculator.Visible = false;
                        mnuViewLimits.Enabled = true;
                        mnuViewLimits.Visible = true;
                        mnuOpenPositions.Enabled = true;
                        mnuOpenPositions.Visible = true;
                        mnuCashProjection.Enabled = true;
                        mnuCashProjection.Visible = true;
                        mnuShareProjection.Enabled = true;
                        mnuShareProjection.Visible = true;
                        mnuCostOfCarry.Enabled = true;
                        mnuCostOfCarry.Visible = true;
                        mnuOpenInterestQuery.Enabled = false;
                        mnuOpenInterestQuery.Visible = false;
                        mnuPutCallParity.Enabled = true;
                        mnuPutCallParity.Visible = true;
                        mnuOverdraft.Enabled = false;
                        mnuOverdraft.Visible = false;
                        mnuMarketWatch.Enabled = true;
                        mnuMarketWatch.Visible = true;
                        mnuMktByPrice.Enabled = true;
                        mnuMktByPrice.Visible = true;
                        mnuDepthChain.Enabled = true;
                        mnuDepthChain.Visible = true;
                        mnuCumMBP.Enabled = true;
                        mnuCumMBP.Visible = true;
                        mnuDepthBar.Enabled = true;
                        mnuDepthBar.Visible = true;
                        mnuConsolMBP.Enabled = true;
                        mnuConsolMBP.Visible = true;
                        mnuMarketMovement.Enabled = true;
                        mnuMarketMovement.Visible = true;
                        mnuMultipleIndexInquiry.Enabled = true;
                        mnuMultipleIndexInquiry.Visible = true;
                        // Alerts are again shown only to user type 'W' after EnableDisableAlerts
                        // has run.
                        EnableDisableAlerts();
                        if (clsBALCommon.gobjclsLogin.UserType == 'W')
                        {
                            mnuAlerts.Visible = true;
                        }
                        else
                        {
                            mnuAlerts.Visible = false;
                        }
                        mnuVWAPCalculator.Enabled = true;
                        mnuVWAPCalculator.Visible = true;
                        mnuPortfolioMaster.Enabled = true;
                        mnuPortfolioMaster.Visible = true;
                        mnuShortMBP.Enabled = true;
                        mnuShortMBP.Visible = true;
                        mnuTopGainersLosers.Enabled = true;
                        mnuTopGainersLosers.Visible = true;
                        mnuPendingOrders.Enabled = true;
                        mnuPendingOrders.Visible = true;
                        mnuGTDOrderBook.Enabled = true;
                        mnuGTDOrderBook.Visible = true;
                        mnuPreviousTrades.Enabled = true;
                        mnuPreviousTrades.Visible = true;
                        // Bulk client code correction and open interest limits are hidden; the
                        // order and trade views stay available.
                        mnuBulkClientCodeCorrection.Enabled = false;
                        mnuBulkClientCodeCorrection.Visible = false;
                        mnuActivityLog.Enabled = true;
                        mnuActivityLog.Visible = true;
                        mnuNetPosition.Enabled = true;
                        mnuNetPosition.Visible = true;
                        mnuMasterView.Enabled = true;
                        mnuMasterView.Visible = true;
                        mnuOpenInterestLimits.Enabled = false;
                        mnuOpenInterestLimits.Visible = false;
                        mnuDontKnowMessages.Enabled = true;
                        mnuDontKnowMessages.Visible = true;
                        //Fatca Verification
                        mnuFATCA.Enabled = true;
                        // FATCA is shown for the back-office client login.
                        mnuFATCA.Visible = true;
                        mnuPreferences.Enabled = true;
                        mnuPreferences.Visible = true;
                        mnuUpdateMktStatus.Enabled = true;
                        mnuUpdateMktStatus.Visible = true;
                        mnuUpdateRequest.Enabled = true;
                        mnuUpdateRequest.Visible = true;
                        mnuEnableToolbar.Enabled = true;
                        mnuEnableToolbar.Visible = true;
                        mnuSecurityList.Enabled = true;
                        mnuSecurityList.Visible = true;
                        mnuClientList.Enabled = false;
                        mnuClientList.Visible = false;
                        mnuCustodianList.Enabled = false;
                        mnuCustodianList.Visible = false;
                        // General reports are hidden for this login type.
                        mnuReports.Enabled = false;
                        mnuReports.Visible = false;

                        // The user type decides upload orders and bulk order entry together: any
                        // type other than 'W' gets both shown, and 'W' gets both hidden.
                        if (!clsBALCommon.gobjclsLogin.UserType.Equals('W'))
                        {
                            mnuUploadOrders.Visible = true;
                            mnuUploadOrders.Enabled = true;
                            mnuBulkOrderEntry.Visible = true;
                            mnuBulkOrderEntry.Enabled = true;
                        }
                        else
                        {
                            mnuUploadOrders.Visible = false;
                            mnuUploadOrders.Enabled = false;
                            mnuBulkOrderEntry.Visible = false;
                            mnuBulkOrderEntry.Enabled = false;
                        }

                        // These assignments come after the user-type check. mnuUploadOrders
                        // therefore ends hidden and disabled for this login type, while
                        // mnuBulkOrderEntry keeps the state the check gave it.
                        mnuOptrReports.Enabled = false;
                        mnuOptrReports.Visible = false;
                        mnuUploadOrders.Visible = false;
                        mnuUploadOrders.Enabled = false;
                        // Stock details is shown here, but the shared tail hides it again when
                        // neither equity exchange flag is set.
                        mnuStockDetails.Enabled = true;
                        mnuStockDetails.Visible = true;
                        if (clsVariables.gbDealerClientDetails)
                        {
                            // Only Visible is changed here. Client type "NR" hides the item, and
                            // any other client type shows it unless the user type is 'W', which
                            // keeps the state set in the 'W' branch. With gbDealerClientDetails
                            // clear, nothing here touches the item.
                            if (clsVariables.gstrOWSClientType == "NR")
                            {
                                mnuDealerClientDetails.Visible = false;
                            }
                            else if (!clsBALCommon.gobjclsLogin.UserType.Equals('W'))
                            {
                                mnuDealerClientDetails.Visible = true;
                            }
                        }
                        // For the listed organisations both arms hide the preferred-exchange item,
                        // whatever the equity exchange flags are.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            if (clsVariables.gblnNSE && clsVariables.gblnBSE)
                            {
                                mnuSORPreferredExch.Visible = false;
                                mnuSORPreferredExch.Enabled = false;
                            }
                            else
                            {
                                //Interesting scripts not to show
                                mnuSORPreferredExch.Visible = false;
                                mnuSORPreferredExch.Enabled = false;
                            }
                        }
                        // Offer-to-buy follows the same rule as in the retail login: at least one
                        // equity exchange flag is required.
                        if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                        {
                            mnuOfferToBuy.Enabled = true;
                            mnuOfferToBuy.Visible = true;
                            mnuOfferList.Enabled = true;
                        }
                        else
                        {
                            //disable views for Offer To Buy
                            mnuOfferList.Enabled = false;
                            mnuOfferToBuy.Enabled = false;
                            mnuOfferToBuy.Visible = false;

                        }
                        //end of code for offer to buy

                        //For Dormant Client
                        mnuDormantClients.Enabled = false;
                        // Dormant clients stays hidden for this login type as well.
                        mnuDormantClients.Visible = false;
                        //end of code for dormant client
                        //become sba clients
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            // The listed organisations get the portfolio menu shown, while the
                            // back-office login hides it for the same organisations.
                            mnuPortfolio.Visible = true;
                            mnuPortfolio.Enabled = true;
                        }
                        #endregion
                    }
                    else if (retailLoginType == clsConstantsEnums.RetailLoginType.FundTransferLogin)
                    {
                        #region FundTransferLogin
                        // The fund-transfer login keeps navigation, market view and settings, and
                        // hides Orders, Utilities and every trading or calculation item.
                        mnuAccess.Enabled = true;
                        mnuAccess.Visible = true;

                        mnuOrders.Enabled = false;
                        mnuOrders.Visible = false;
                        mnuUtilities.Enabled = false;
                        mnuUtilities.Visible = false;
                        mnuMarketView.Enabled = true;
                        mnuMarketView.Visible = true;
                        mnuQueries.Enabled = true;
                        mnuQueries.Visible = true;
                        mnuSettings.Enabled = true;
                        mnuSettings.Visible = true;
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            mnuIndex.Enabled = true;
                            mnuIndex.Visible = true;
                        }
                        mnuCommon.Enabled = true;
                        mnuCommon.Visible = true;
                        mnuWindows.Enabled = true;
                        mnuWindows.Visible = true;
                        mnuHelpMenu.Enabled = true;
                        mnuHelpMenu.Visible = true;
                        #region CODE TO MODIFY MUTUAL FUND OPTIONS
                        // Mutual funds is hidden here whatever the mutual-fund flags are.
                        mnuMutualFunds.Enabled = false;
                        mnuMutualFunds.Visible = false;
                        #endregion

                        toolStripLabel1.Visible = false;
                        tsbBuy.Visible = false;
                        tsbSell.Visible = false;
                        tsbPendingOrders.Visible = false;
                        tsbMktWatch.Visible = true;
                        tsbAddSecurity.Visible = true;
                        toolStripSeparator1.Visible = true;
                        tsbMktbyPrice.Visible = false;
                        tsbActivityLog.Visible = false;
                        tsbPreviousTrades.Visible = false;
                        tsbNetPosition.Visible = false;
                        tsbOpenPosition.Visible = false;
                        tsbSecList.Visible = false;
                        toolStripSeparator2.Visible = false;
                        tsbPreferences.Visible = true;
                        tsbExit.Visible = true;
                        toolStripSeparator3.Visible = true;
                        tsbSysLock.Visible = true;
                        // The caption is set to the authentication form, but the item is hidden
                        // for every user type under this login.
                        SetCliAuthMenuText("&Client Authentication");
                        mnuClientAuthentication.Enabled = false;
                        mnuClientAuthentication.Visible = false;
                        mnuSystemLock.Enabled = true;
                        mnuSystemLock.Visible = true;
                        mnuChangePassword.Enabled = true;
                        mnuChangePassword.Visible = true;
                        mnuReconnect.Visible = true;
                        if (clsVariables.isConnectionLost == true)
                            mnuReconnect.Enabled = true;
                        else
                            mnuReconnect.Enabled = false;
                        mnuExit.Enabled = true;
                        mnuExit.Visible = true;
                        // No order entry, SIP, cover order or calculator item is available to this
                        // login type. None of the privilege queries run, so the cover flags in
                        // clsVariables are not refreshed.
                        mnuBuy.Enabled = false;
                        mnuBuy.Visible = false;
                        mnuSell.Enabled = false;
                        mnuSell.Visible = false;
                        mnuSpreadOrderEntry.Enabled = false;
                        mnuSpreadOrderEntry.Visible = false;
                        mnuBulkOrderEntry.Enabled = false;
                        mnuBulkOrderEntry.Visible = false;
                        mnuBulkOrderMoidificationCancellation.Enabled = false;
                        mnuBulkOrderMoidificationCancellation.Visible = false;
                        mnuPortfolioOrderEntry.Enabled = false;
                        mnuPortfolioOrderEntry.Visible = false;
                        mnuadhocHoldRelease.Enabled = false;
                        mnuadhocHoldRelease.Visible = false;
                        mnuDematBalance.Enabled = false;
                        mnuDematBalance.Visible = false;
                        mnuCollateral.Enabled = false;
                        mnuCollateral.Visible = false;
                        mnuEquitySIP.Enabled = false;
                        mnuEquitySIP.Visible = false;
                        mnuCoverOrder.Enabled = false;
                        mnuCoverOrder.Visible = false;
                        mnuOptionCalculator.Enabled = false;
                        mnuOptionCalculator.Visible = false;
                        mnuFinancialCalculator.Enabled = false;
                        mnuFinancialCalculator.Visible = false;
                        mnuCurrencyConverter.Enabled = false;
                        mnuCurrencyConverter.Visible = false;
                        mnuLotShareConverter.Enabled = false;
                        mnuLotShareConverter.Visible = false;
                        mnuIndexCalculator.Enabled = false;
                        mnuIndexCalculator.Visible = false;
                        mnuViewLimits.Enabled = false;
                        mnuViewLimits.Visible = false;
                        mnuOpenPositions.Enabled = false;
                        mnuOpenPositions.Visible = false;
                        mnuCashProjection.Enabled = false;
                        mnuCashProjection.Visible = false;
                        mnuShareProjection.Enabled = false;
                        mnuShareProjection.Visible = false;
                        mnuCostOfCarry.Enabled = false;
                        mnuCostOfCarry.Visible = false;
                        mnuOpenInterestQuery.Enabled = false;
                        mnuOpenInterestQuery.Visible = false;
                        mnuPutCallParity.Enabled = false;
                        mnuPutCallParity.Visible = false;
                        mnuOverdraft.Enabled = false;
                        mnuOverdraft.Visible = false;
                        mnuMarketWatch.Enabled = true;
                        mnuMarketWatch.Visible = true;
                        mnuMktByPrice.Enabled = true;
                        mnuMktByPrice.Visible = true;
                        mnuDepthChain.Enabled = true;
                        mnuDepthChain.Visible = true;
                        mnuCumMBP.Enabled = true;
                        mnuCumMBP.Visible = true;
                        mnuDepthBar.Enabled = true;
                        mnuDepthBar.Visible = true;
                        mnuConsolMBP.Enabled = true;
                        mnuConsolMBP.Visible = true;
                        mnuMarketMovement.Enabled = true;
                        mnuMarketMovement.Visible = true;
                        mnuMultipleIndexInquiry.Enabled = true;
                        mnuMultipleIndexInquiry.Visible = true;
                        EnableDisableAlerts();
                        // Alerts are hidden for this login type whatever the user type.
                        mnuAlerts.Visible = false;
                        mnuVWAPCalculator.Enabled = true;
                        mnuVWAPCalculator.Visible = true;
                        mnuPortfolioMaster.Enabled = true;
                        mnuPortfolioMaster.Visible = true;
                        mnuShortMBP.Enabled = true;
                        mnuShortMBP.Visible = true;
                        mnuTopGainersLosers.Enabled = true;
                        mnuTopGainersLosers.Visible = true;
                        mnuPendingOrders.Enabled = false;
                        mnuPendingOrders.Visible = false;
                        mnuGTDOrderBook.Enabled = false;
                        mnuGTDOrderBook.Visible = false;
                        mnuPreviousTrades.Enabled = false;
                        mnuPreviousTrades.Visible = false;
                        mnuBulkClientCodeCorrection.Enabled = false;
                        mnuBulkClientCodeCorrection.Visible = false;
                        mnuActivityLog.Enabled = false;
                        mnuActivityLog.Visible = false;
                        mnuNetPosition.Enabled = false;
                        mnuNetPosition.Visible = false;
                        mnuMasterView.Enabled = true;
                        mnuMasterView.Visible = true;
                        mnuOpenInterestLimits.Enabled = false;
                        mnuOpenInterestLimits.Visible = false;
                        mnuDontKnowMessages.Enabled = true;
                        mnuDontKnowMessages.Visible = true;
                        mnuFATCA.Enabled = false;//Fatca Verfication
                        mnuFATCA.Visible = false;//Fatca Verfication
                        mnuPreferences.Enabled = true;
                        mnuPreferences.Visible = true;
                        mnuUpdateMktStatus.Enabled = true;
                        mnuUpdateMktStatus.Visible = true;
                        mnuUpdateRequest.Enabled = true;
                        mnuUpdateRequest.Visible = true;
                        mnuEnableToolbar.Enabled = true;
                        mnuEnableToolbar.Visible = true;
                        mnuSecurityList.Enabled = true;
                        mnuSecurityList.Visible = true;
                        mnuClientList.Enabled = false;
                        mnuClientList.Visible = false;
                        mnuCustodianList.Enabled = false;
                        mnuCustodianList.Visible = false;
                        mnuReports.Enabled = false;
                        mnuReports.Visible = false;
                        mnuOfferToBuy.Enabled = false;
                        mnuOfferToBuy.Visible = false;
                        // The offer list is only disabled here; its visibility is not changed.
                        mnuOfferList.Enabled = false;
                        #endregion
                    }
                    // From here on the code applies to every retail login type after its branch.
                    // These assignments win over anything the branch set for the same items.
                    mnuDontKnowMessages.Visible = false;
                    mnuDontKnowMessages.Enabled = false;
                    // Stock details is hidden when neither equity exchange flag is set. When
                    // either flag is set, the item keeps the state its branch gave it.
                    if ((!clsVariables.gblnNSE) && (!clsVariables.gblnBSE))
                    {
                        mnuStockDetails.Visible = false;
                        mnuStockDetails.Enabled = false;
                    }
                    // With both derivative flags clear, cost of carry, put-call parity and open
                    // interest query are hidden, overriding the retail login, which showed them.
                    if ((!clsVariables.gblnNSEDrv) && (!clsVariables.gblnNSECdx))
                    {
                        mnuCostOfCarry.Visible = false;
                        mnuCostOfCarry.Enabled = false;
                        mnuPutCallParity.Visible = false;
                        mnuPutCallParity.Enabled = false;
                        mnuOpenInterestQuery.Visible = false;
                        mnuOpenInterestQuery.Enabled = false;
                    }

                    #region STREAMER MENU
                    // This streamer decision also covers the back-office client and fund-transfer
                    // logins, which do not set the toggle in their own branches. It resets the
                    // caption and the shared flag in the same way.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MULTICAST || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BLAZES)
                    {
                        mnuDisconnectReconnectStreamer.Visible = true;
                        mnuDisconnectReconnectStreamer.Enabled = true;
                        mnuDisconnectReconnectStreamer.Text = "Disconnect Streamer";
                        clsConstantsEnums.gbIsStreamerConnectionLost = false;
                    }
                    else
                    {
                        mnuDisconnectReconnectStreamer.Visible = false;
                        mnuDisconnectReconnectStreamer.Enabled = false;
                    }
                    #endregion /* END OF STREAMER MENU */

                    #region REMOVE MENU DONT KNOW
                    // This repeats the hide done at the start of the tail, so the item ends hidden
                    // and disabled for every retail login type.
                    mnuDontKnowMessages.Visible = false;
                    mnuDontKnowMessages.Enabled = false;
                    #endregion

                    #region HIDE VWAP CALCULATOR
                    // The VWAP calculator ends hidden and disabled for every retail login type,
                    // even though the branches above showed it.
                    mnuVWAPCalculator.Enabled = false;
                    mnuVWAPCalculator.Visible = false;
                    #endregion
                    //ORS 6.1
                    if (clsVariables.oldORS == 1)
                    {
                        // The retail basket item is hidden only when clsVariables.oldORS equals 1.
                        // Any other value shows it.
                        mnuClientRetailBasket.Visible = false;
                    }
                    else
                    {
                        mnuClientRetailBasket.Visible = true;
                    }
                    #endregion
                }
                else
                {
                    // Non-retail path: the upload orders item is shown unless the user type is
                    // 'H'. For 'H' its visibility is left unchanged.
                    if (clsBALCommon.gobjclsLogin.UserType != 'H')
                        mnuUploadOrders.Visible = true;

                    // Non-retail logins get all the top-level menus and the full toolbar, with no
                    // login-type or organisation checks.
                    mnuAccess.Enabled = true;
                    mnuAccess.Visible = true;

                    mnuOrders.Enabled = true;
                    mnuOrders.Visible = true;
                    mnuUtilities.Enabled = true;
                    mnuUtilities.Visible = true;
                    mnuMarketView.Enabled = true;
                    mnuMarketView.Visible = true;
                    mnuQueries.Enabled = true;
                    mnuQueries.Visible = true;
                    mnuSettings.Enabled = true;
                    mnuSettings.Visible = true;
                    mnuCommon.Enabled = true;
                    mnuCommon.Visible = true;
                    mnuWindows.Enabled = true;
                    mnuWindows.Visible = true;
                    mnuHelpMenu.Enabled = true;
                    mnuHelpMenu.Visible = true;
                    #region CODE TO MODIFY MUTUAL FUND OPTIONS
                    // Mutual funds is hidden for every non-retail login, whatever the mutual-fund
                    // flags are.
                    mnuMutualFunds.Enabled = false;
                    mnuMutualFunds.Visible = false;
                    #endregion
                    toolStripLabel1.Visible = true;
                    tsbBuy.Visible = true;
                    tsbSell.Visible = true;
                    tsbPendingOrders.Visible = true;
                    tsbMktWatch.Visible = true;
                    tsbAddSecurity.Visible = true;
                    toolStripSeparator1.Visible = true;
                    tsbMktbyPrice.Visible = true;
                    tsbActivityLog.Visible = true;
                    tsbPreviousTrades.Visible = true;
                    tsbNetPosition.Visible = true;
                    tsbOpenPosition.Visible = true;
                    tsbSecList.Visible = true;
                    toolStripSeparator2.Visible = true;
                    tsbPreferences.Visible = true;
                    tsbExit.Visible = true;
                    toolStripSeparator3.Visible = true;
                    tsbSysLock.Visible = true;
                    // Client authentication is hidden, and its caption is not changed on this
                    // path.
                    mnuClientAuthentication.Visible = false;
                    // The basket items follow the login's BasketTrading setting. This is the only
                    // place in the method that can show them, because the retail path hides them.
                    if (clsBALCommon.gobjclsLogin.BasketTrading)
                    {
                        mnuCreateBasket.Visible = true;
                        mnuBasketOrderEntry.Visible = true;
                        mnuBasketBackOut.Visible = true;
                    }
                    else
                    {
                        mnuCreateBasket.Visible = false;
                        mnuBasketOrderEntry.Visible = false;
                        mnuBasketBackOut.Visible = false;
                    }
                    // On the non-retail path only Visible is set for these items, so their Enabled
                    // state is whatever it was before the call.
                    mnuadhocHoldRelease.Visible = false;
                    mnuDematBalance.Visible = false;
                    mnuCollateral.Visible = false;
                    mnuEquitySIP.Visible = false;
                    mnuCoverOrder.Visible = false;
                    // Cash and share projections are shown, while cover order, carry, parity, open
                    // interest and overdraft are hidden.
                    mnuCashProjection.Visible = true;
                    mnuShareProjection.Visible = true;
                    mnuCostOfCarry.Visible = false;
                    mnuOpenInterestQuery.Visible = false;
                    mnuPutCallParity.Visible = false;
                    mnuOverdraft.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged against this form and method and then swallowed, so the
                // caller cannot tell that the menu update stopped partway.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_UI, "frmMDI", "ShowMenus", ex);
            }
        }

    }
}
