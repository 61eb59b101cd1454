/*
 * Runs the pending-trades form's button, key and grid-selection events, and the checks that lead
 * into trade modification. Refresh clears all four grids and reloads them, either from the spread
 * query object or through PopulatePendingTradesOrders, depending on the global
 * IsSpreadPendingTrades flag. The selection handlers set four flags naming the grid last touched,
 * and the key handler and TrdModify read those flags to pick a sheet. The correction buttons set
 * the global ClientCodeCorrection/ClientTypeCorrection flags before calling TrdModify.
 * TradeModification then runs CheckNseEqValidation, CheckModCanStatusTradeModify and
 * TrdDealerValidation in that order before opening the modify form. Every handler logs exceptions
 * through LogInformation and does not rethrow them.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using MiraVex = RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : System.Windows.Forms.Form
    {
        // Button cmdRefresh 
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The refresh button is disabled on entry, and nothing in this method sets it back
                // to enabled.
                cmdRefresh.Enabled = false;
                string strErr = string.Empty;

                // The global flag picks the source: true reloads from mobjSpreadClientQuery into
                // the four grids, false delegates to PopulatePendingTradesOrders with mobjQuery.
                if (MiraVex.clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                {

                    // All four sheets are unbound first, so no grid keeps showing the previous
                    // tables while the query runs or if it fails.
                    fpBuy_Sheet1.DataSource = null;
                    fpSell_Sheet1.DataSource = null;
                    fpSpreadBuy_Sheet1.DataSource = null;
                    fpSpreadSell_Sheet1.DataSource = null;

                    // The query refills the tables on mobjSpreadClientQuery and reports through
                    // strErr; IsSucessFull gets the outcome and message. The grids are rebound
                    // below whichever way it ends.
                    if (PopulatePendingTradesOrdersSpread(ref mobjSpreadClientQuery, out strErr))
                    {
                        IsSucessFull(true, strErr);
                    }
                    else
                    {
                        IsSucessFull(false, strErr);
                    }

                    // The order grids are bound through their sheets to the pending-order tables.
                    // Each grid's saved column layout is then loaded under its own key, buy and
                    // sell stored separately.
                    fpBuy_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadBuyPendOrd;
                    fpSell_Sheet1.DataSource = mobjSpreadClientQuery.DtSpreadSellPendOrd;
                    SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");

                    // The trade grids are bound on the spread controls rather than on their
                    // sheets, then get their column layouts from the "PreviousTrades" keys.
                    fpSpreadBuy.DataSource = mobjSpreadClientQuery.DtSpreadBuyPendTrade;
                    fpSpreadSell.DataSource = mobjSpreadClientQuery.DtSpreadSellPendTrade;
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                    SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");

                    // The Initialize calls run last, after binding and column settings, so they
                    // work on the final set of columns for each sheet.
                    InitializePendingOrdersSpread(ref fpBuy_Sheet1);
                    InitializePendingOrdersSpread(ref fpSell_Sheet1);
                    InitializeTradeSpread(ref fpSpreadBuy_Sheet1);
                    InitializeTradeSpread(ref fpSpreadSell_Sheet1);
                }
                else
                {
                    // In the non-spread path the sheets are unbound and all four grid controls
                    // disabled before PopulatePendingTradesOrders reloads from mobjQuery.
                    fpBuy_Sheet1.DataSource = null;
                    fpSell_Sheet1.DataSource = null;
                    fpSpreadBuy_Sheet1.DataSource = null;
                    fpSpreadSell_Sheet1.DataSource = null;

                    fpBuy.Enabled = false;
                    fpSell.Enabled = false;
                    fpSpreadBuy.Enabled = false;
                    fpSpreadSell.Enabled = false;
                    PopulatePendingTradesOrders(ref mobjQuery);
                }
            }
            catch (System.Exception ex)
            {
                // Failures are only logged with high criticality. The user gets no message, and
                // the grids may stay unbound.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                            "frmPendingTrades", "btnRefresh_Click", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.high, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        // cmdQuery
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Column settings for both grids are saved before the form is closed and disposed
                // below. Otherwise layout changes made on this form would be lost.
                SaveBuySpreadSettings();
                SaveSellSpreadSettings();

                // The same global flag decides which query form opens. That form receives this
                // form's query object so it starts from the current criteria.
                if (MiraVex.clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                {
                    clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.SELECTION_QUERY, "Selection Query");
                    clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateDetails(mobjSpreadClientQuery);
                }
                else
                {
                    clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.SELECTION_QUERY, "Selection Query");
                    clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(mobjQuery);
                }
                // The form closes and disposes itself once the query form is filled. Any code
                // after this call would run on a disposed form.
                this.Close();
                this.Dispose();
            }
            catch (System.Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                     "frmPendingTrades", "frmPendingTrades_btnQuery_Click", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.high, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        private void btnClientCodeCorrection_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Users with UserType 'H' and STOpType "G" are refused before any global flag
                // changes, so a refusal leaves earlier correction state as it was.
                if (MiraVex.clsBALCommon.gobjclsLogin.UserType == 'H' && MiraVex.clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                {
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("No privilege to Change Client Code.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The two correction flags are set as a pair, one true and one false, so the later
                // checks see exactly one mode. TRDModifyCalled_PT records that this form started
                // the modification.
                MiraVex.clsVariables.ClientCodeCorrection = true;
                MiraVex.clsVariables.ClientTypeCorrection = false;
                MiraVex.clsVariables.TRDModifyCalled_PT = true;
                // TrdModify reads these global flags, so they must be set before this call.
                TrdModify();
            }
            catch (System.Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                          "frmPendingTrades", "frmPendingTrades_btnClientCodeCorrection_Click", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.high, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        private void btnClientTypeCorrection_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Client type correction has an extra gate that code correction lacks: gstrAFI
                // must be true before the same user-type check runs.
                if (!MiraVex.clsVariables.gstrAFI)
                {
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("No privilege to Change Client Type.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MiraVex.clsBALCommon.gobjclsLogin.UserType == 'H' && MiraVex.clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                {
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("No privilege to Change Client Type.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // This mirrors the code-correction handler with the modes swapped. The later
                // checks may clear ClientTypeCorrection again when they reject the trade.
                MiraVex.clsVariables.ClientTypeCorrection = true;
                MiraVex.clsVariables.ClientCodeCorrection = false;
                MiraVex.clsVariables.TRDModifyCalled_PT = true;
                TrdModify();
            }
            catch (System.Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                         "frmPendingTrades", "frmPendingTrades_btnClientTypeCorrection_Click", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.high, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        private void frmPendingTrades_Keydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // With Shift held, F1 cancels and F2 modifies, but only when an order grid (buy or
                // sell) was last selected. The trade grids have no shifted shortcuts.
                if (e.Shift)
                {
                    if (buyGridSelected || sellGridSelected)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.F1)
                        {
                            cmdOrderCancel_Click(sender, e);
                        }
                        else if (e.KeyCode == System.Windows.Forms.Keys.F2)
                        {
                            cmdOrderModify_Click(sender, e);
                        }
                    }
                }
                else if (buyGridSelected || sellGridSelected || BuyTradesSpreadSelected || SellTradesSpreadSelected)
                {
                    // Without Shift, F1 and F2 open a snapshot from whichever grid flag is set,
                    // tested in the order buy, sell, buy trades, sell trades. The "BUY"/"SELL"
                    // argument follows the key, not the grid: F2 on the buy grid passes "SELL".
                    if (buyGridSelected)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.F1)
                        {
                            PopulateSnapshot(fpBuy_Sheet1, "BUY");
                        }
                        if (e.KeyCode == System.Windows.Forms.Keys.F2)
                        {
                            PopulateSnapshot(fpBuy_Sheet1, "SELL");
                        }
                    }
                    else if (sellGridSelected)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.F1)
                        {
                            PopulateSnapshot(fpSell_Sheet1, "BUY");
                        }
                        if (e.KeyCode == System.Windows.Forms.Keys.F2)
                        {
                            PopulateSnapshot(fpSell_Sheet1, "SELL");
                        }
                    }
                    else if (BuyTradesSpreadSelected)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.F1)
                        {
                            PopulateSnapshot(fpSpreadBuy_Sheet1, "BUY");
                        }
                        if (e.KeyCode == System.Windows.Forms.Keys.F2)
                        {
                            PopulateSnapshot(fpSpreadBuy_Sheet1, "SELL");
                        }
                    }
                    else if (SellTradesSpreadSelected)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.F1)
                        {
                            PopulateSnapshot(fpSpreadSell_Sheet1, "BUY");
                        }
                        if (e.KeyCode == System.Windows.Forms.Keys.F2)
                        {
                            PopulateSnapshot(fpSpreadSell_Sheet1, "SELL");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                                                            "frmPendingTrades_Keydown", "frmPendingTrades_Keydown", ex, string.Empty,
                                                            MiraVex.clsConstantsEnums.EnumCriticality.high,
                                                            MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED,
                                                            string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        /// <summary>
        /// The handler is empty, so closing runs no extra code here. Saving grid settings happens
        /// only in btnQuery_Click.
        /// </summary>
        private void frmPendingTrades_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void fpBuy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The four flags are exclusive: selecting the buy order grid clears the other
                // three, so TrdModify will then report that no trade row is selected.
                buyGridSelected = true; sellGridSelected = false;
                BuyTradesSpreadSelected = false; SellTradesSpreadSelected = false;
                // Button state changes only under the PENDING_TRADES_Q query. In other query modes
                // the cancel and modify buttons keep their previous state.
                if (MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PENDING_TRADES_Q)
                {
                    // The status comes from the active row's order-status column and is trimmed.
                    // For example, " MOD " becomes "MOD" and enables both buttons.
                    int Row = fpBuy_Sheet1.ActiveRowIndex;
                    string ST_ORD_STATUS = fpBuy_Sheet1.Cells[Row, fpBuy_Sheet1.Columns[colTrdORD_STATUS].Index].Text.Trim();
                    // NEW, MOD and C are the statuses that allow cancel or modify. Any other text,
                    // including empty, disables both buttons.
                    if (ST_ORD_STATUS == "NEW" ||
                        ST_ORD_STATUS == "MOD" ||
                        ST_ORD_STATUS == "C")
                    {
                        cmdOrderCancel.Enabled = true;
                        cmdOrderModify.Enabled = true;
                    }
                    else
                    {
                        cmdOrderCancel.Enabled = false;
                        cmdOrderModify.Enabled = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                                                             "frmPendingTrades", "frmPendingTrades_fpBuy_SelectionChanged", ex, string.Empty,
                                                             MiraVex.clsConstantsEnums.EnumCriticality.high,
                                                             MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED,
                                                             string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        private void fpSell_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Same as the buy handler but for the sell order grid: it sets sellGridSelected
                // alone and applies the same status rule to the sell sheet.
                buyGridSelected = false;
                sellGridSelected = true; BuyTradesSpreadSelected = false; SellTradesSpreadSelected = false;
                if (MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PENDING_TRADES_Q)
                {
                    int Row = fpSell_Sheet1.ActiveRowIndex;
                    string ST_ORD_STATUS = fpSell_Sheet1.Cells[Row, fpSell_Sheet1.Columns[colTrdORD_STATUS].Index].Text.Trim();
                    if (ST_ORD_STATUS == "NEW" ||
                        ST_ORD_STATUS == "MOD" ||
                        ST_ORD_STATUS == "C")
                    {
                        cmdOrderCancel.Enabled = true;
                        cmdOrderModify.Enabled = true;
                    }
                    else
                    {
                        cmdOrderCancel.Enabled = false;
                        cmdOrderModify.Enabled = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                                                            "frmPendingTrades", "frmPendingTrades_fpSell_SelectionChanged", ex, string.Empty,
                                                            MiraVex.clsConstantsEnums.EnumCriticality.high,
                                                            MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED,
                                                            string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        /// <summary>
        /// Method to Modify Orders
        /// </summary>
        private void TrdModify()
        {
            try
            {
                // The BSE check reads mobjQuery.Exchange. Unless a client code or type correction
                // is in progress, BSE stops here before any row is looked at.
                if (mobjQuery.Exchange == "BSE")
                {
                    if (!MiraVex.clsVariables.ClientCodeCorrection && !MiraVex.clsVariables.ClientTypeCorrection)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Trade modification not allowed for BSE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // Only the trade grids can be modified. The flags set by grid selection choose the
                // sheet and the "B"/"S" indicator passed on.
                if (BuyTradesSpreadSelected)
                {
                    TradeModification("B", fpSpreadBuy.ActiveSheet);
                }
                else if (SellTradesSpreadSelected)
                {
                    TradeModification("S", fpSpreadSell.ActiveSheet);
                }
                else
                {
                    // This path is taken when an order grid or no grid was last selected. It
                    // leaves the correction flags as the buttons set them.
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select a row from Trades block", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
               "Previous Trades", "TrdModify", ex, "",
               MiraVex.clsConstantsEnums.EnumCriticality.low,
               MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED,
               string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }

        /// <summary>
        /// Method to Modify Orders
        /// </summary>
        private void TradeModification(string BuySellIndicator, SheetView sheet)
        {
            // ModCan and mHandInst are reset before the try block, so they change even when a
            // validation below returns early.
            MiraVex.clsVariables.ModCan = 1;
            mHandInst = "0";
            try
            {

                // The three checks run in a fixed order, and each one shows its own message or
                // label text. The first false return stops the modification without opening the
                // modify form.
                if (!CheckNseEqValidation(BuySellIndicator, sheet))
                {
                    return;
                }
                // The status check reads the trade-status column; the selection handlers read the
                // order-status column.
                if (!CheckModCanStatusTradeModify(sheet))
                {
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow
                        ("Trades with confirmed status only can be modified", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (!TrdDealerValidation(sheet))
                {
                    return;
                }

                // SetPrevTrdSnapshotValues returns the snapshot that is kept. It is built from the
                // active row of the chosen sheet with the buy/sell indicator.
                prevTrdSnapShotobj = new PreviousTradesSnapShot();
                prevTrdSnapShotobj = SetPrevTrdSnapshotValues(BuySellIndicator, sheet);
                // The modify form is prepared and given the snapshot before the BSE, book,
                // privilege and client-type checks below. Those checks can therefore stop only the
                // final Show call.
                ShowTrdModify();
                clsMain.gobjFrmMdi.gobjfrmTrdModify.SnapShot(prevTrdSnapShotobj);

                // Failures from here on go to lblErrMsg on this form instead of a message box.
                if (prevTrdSnapShotobj.Exch.ToString() == "BSE")
                {
                    if (!MiraVex.clsVariables.ClientCodeCorrection && !MiraVex.clsVariables.ClientTypeCorrection)
                    {
                        lblErrMsg.Visible = true;
                        lblErrMsg.Text = "Trade Modification not allowed in BSE";
                        return;
                    }
                }
                // Only trades whose snapshot Book is "RL" pass; any other book type stops here.
                if (prevTrdSnapShotobj.Book.ToString() != "RL")
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Trade Modification Not allowed for this Book Type";
                    return;
                }
                // The loop walks every entry in structProdPriv and stops at the first NSE entry
                // whose TradePriv is false. For example, entries [BSE true, NSE false] stop at
                // index 1 with the NSE message. An empty array passes straight through.
                lPriv = 0;
                while (lPriv < clsVariables.structProdPriv.Length)
                {
                    if (clsVariables.structProdPriv[lPriv].exch == "NSE" && clsVariables.structProdPriv[lPriv].TradePriv == false)
                    {
                        lblErrMsg.Visible = true;
                        lblErrMsg.Text = "No Privilege to Trade on NSE Exchange";
                        return;
                    }
                    lPriv = lPriv + 1;
                }

                // ModCan is set to 1 again just before the client-type checks.
                MiraVex.clsVariables.ModCan = 1;
                // Client type correction has two more rules. The client must be of type "FI", and
                // the snapshot's sub client type must not be empty. A failure clears
                // ClientTypeCorrection so the mode does not carry over.
                if (MiraVex.clsVariables.ClientTypeCorrection)
                {
                    if (MiraVex.clsBALCommon.gobjclsValidation.GetClientType(prevTrdSnapShotobj.ClientId) != "FI")
                    {
                        lblErrMsg.Text = "Allowed Only For FI Clients.";
                        MiraVex.clsVariables.ClientTypeCorrection = false;
                        return;
                    }
                    if ((MiraVex.clsVariables.ClientTypeCorrection) && (prevTrdSnapShotobj.ClientType.ToString() == string.Empty))
                    {
                        lblErrMsg.Text = "Sub Client Type Can not be Blank";
                        MiraVex.clsVariables.ClientTypeCorrection = false;
                        return;
                    }
                }
                // The modify form is shown only after every check in this method has passed.
                clsMain.gobjFrmMdi.gobjfrmTrdModify.Show();
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                                                            "frmPendingTrades", "frmPendingTrades_TradeModification", ex, string.Empty,
                                                            MiraVex.clsConstantsEnums.EnumCriticality.low,
                                                            MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED,
                                                            string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
        }
        /// <summary>
        /// Method to Check for Nse Eq Validation
        /// </summary>
        private bool CheckNseEqValidation(string BuySellIndicator, SheetView sheet)
        {
            try
            {
                string strexch;
                // ActiveRowIndex is below zero when no row is active. This is caught here so the
                // cell reads below never get a negative row.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Select a Record to Modify ";
                    return false;
                }

                // The exchange and instrument type are read from the active row. Later rules
                // compare them exactly against "BSE", "NSE" and "EQUITY".
                strexch = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString());

                if (((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString()) == "BSE"))
                {
                    if (!MiraVex.clsVariables.ClientCodeCorrection && !MiraVex.clsVariables.ClientTypeCorrection)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Trades cannot be modified for BSE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                // Order matters below: the specific correction messages for NSE equity come before
                // the general NSE equity refusal, so the user sees why the chosen correction
                // failed.
                string strTempInstType = ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString()));

                // if cc or ct then it should be a drv trade
                if (strexch == "NSE" && MiraVex.clsVariables.ClientCodeCorrection && strTempInstType == "EQUITY")
                {
                    // When a correction is refused, its flag is cleared, so a later attempt must
                    // press the correction button again.
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction "
                                                                                 + " not allowed on NSE equity ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MiraVex.clsVariables.ClientCodeCorrection = false;
                    return false;
                }

                // strexch is already a string, so the extra ToString leaves the comparison
                // unchanged.
                if (strexch.ToString() == "NSE" && MiraVex.clsVariables.ClientTypeCorrection && strTempInstType == "EQUITY")
                {
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Client Type Correction  not allowed on NSE equity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MiraVex.clsVariables.ClientTypeCorrection = false;
                    return false;
                }

                // NSE equity is always refused here, whichever correction mode is set, so the two
                // checks above only decide which message is shown.
                if (strexch == "NSE" && strTempInstType == "EQUITY")
                {
                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Trades cannot be modified for NSE equity", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // For NSE non-equity trades only client code correction passes this check. Plain
                // modification gets the derivative refusal, and client type correction is refused
                // and cleared. For example, NSE with a non-equity instrument and only
                // ClientTypeCorrection set returns false.
                if (strexch == "NSE" && strTempInstType != "EQUITY" && !MiraVex.clsVariables.ClientCodeCorrection)
                {
                    if (!MiraVex.clsVariables.ClientTypeCorrection)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Trades cannot be modified for NSE derivative", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Client Type Correction not allowed on NSE derivative", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        MiraVex.clsVariables.ClientTypeCorrection = false;
                    }
                    return false;
                }


                // Only an NSE non-equity trade under client code correction reaches this check. It
                // is refused if the give-up flag cell reads "A".
                if (strexch == "NSE" && strTempInstType != "EQUITY")
                {
                    // If Give up(NSE W) has approved this trade
                    // Client code correction should not alloweds
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_GICE_UP_FLAG].Index].Text == "A")
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction is not allowed: Trade has been approved by CM", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return (false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                                                            "frmPendingTrades", "frmPendingTrades_CheckNseEqValidation", ex, "",
                                                            MiraVex.clsConstantsEnums.EnumCriticality.low,
                                                            MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED,
                                                            string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);
            }
            // True means the active row passed every exchange and instrument rule above.
            return true;
        }
        /// <summary>
        /// Method to CheckModCanStatus
        /// </summary>
        private bool CheckModCanStatusTradeModify(SheetView sheet)
        {
            try
            {
                // The status comes from the trade-status column's cell Value, not its display
                // text.
                string strorderStatus = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString());

                // NEW, MOD and C are the statuses accepted for modification. Any other value
                // returns false, and the caller then shows the confirmed-status message.
                if (strorderStatus == "NEW" || strorderStatus == "MOD" || strorderStatus == "C")
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_UI,
                                                            "frmPendingTrades", "frmPendingTrades_CheckModCanStatus", ex, "",
                                                            MiraVex.clsConstantsEnums.EnumCriticality.low,
                                                            MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACKONRED,
                                                            string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.SOCKET);

                // Any exception while reading the cell, such as an empty row or a missing value,
                // is logged and treated as not modifiable.
                return false;
            }
        }
    }
}
