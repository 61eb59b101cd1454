/*
 * Runs the previous trades window's two grids, one for buy rows and one for sell rows. Binding
 * picks either the regular or the spread trade tables by the shared IsSpreadPreviousTrades flag,
 * restores the saved column layouts, then formats each row. The refresh, query and close buttons
 * save those layouts and either reload rows locally or, in remote mode, route the request through
 * the MDI form. The two correction buttons set shared correction flags before calling TrdModify.
 * The selection and key handlers keep BuySpreadSelected and SellSpreadSelected so that F1, F2 and
 * Ctrl+Tab act on the grid chosen last, and GetSpreadOrderSnapShot turns the active row into an
 * order snapshot while filling the spread order entry object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : Form
    {
        /// <summary>
        /// Connects the grids to the tables held by mobjSpreadQuery or mobjQuery, then applies
        /// saved layouts and per-row formatting. Every step runs inside one try, so the first
        /// exception stops all later steps and is only logged. An unparsable date is one such
        /// exception.
        /// </summary>
        public void BindDatatableToDatasource()
        {
            try
            {
                // The flag picks which pair of tables is shown. The refresh, query and snapshot
                // code branch on the same flag, so they act on the pair chosen here.
                if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
                {
                    fpSpreadBuy.DataSource = mobjSpreadQuery.DtSpreadBuyPendTrade;
                    fpSpreadSell.DataSource = mobjSpreadQuery.DtSpreadSellPendTrade;
                }
                else
                {
                    fpSpreadBuy.DataSource = mobjQuery.DtBuyPendTrade;
                    fpSpreadSell.DataSource = mobjQuery.DtSellPendTrade;
                }


                // Each grid restores its layout under its own key. The refresh path reloads the
                // same two keys.
                SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, @"PreviousTrades");
                SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");

                // gstrAFI is a boolean here. When it is false, the colTrdORD_INT_REF_ID and
                // colTrdORD_GICE_UP_FLAG columns are hidden in both grids, and the client type
                // correction handler refuses to run.
                if (clsVariables.gstrAFI == false)
                {
                    // The column is looked up by its key and then addressed again by that column's
                    // index, so both lookups reach the same column.
                    fpSpreadBuy_Sheet1.Columns[fpSpreadBuy_Sheet1.Columns[colTrdORD_INT_REF_ID].Index].Visible = false;
                    fpSpreadSell_Sheet1.Columns[fpSpreadSell_Sheet1.Columns[colTrdORD_INT_REF_ID].Index].Visible = false;
                    fpSpreadBuy_Sheet1.Columns[fpSpreadBuy_Sheet1.Columns[colTrdORD_GICE_UP_FLAG].Index].Visible = false;
                    fpSpreadSell_Sheet1.Columns[fpSpreadSell_Sheet1.Columns[colTrdORD_GICE_UP_FLAG].Index].Visible = false;
                }
                // Walks the rows counted by NonEmptyRowCount, starting at row 0.
                for (int intOrdCount = 0; intOrdCount < fpSpreadBuy_Sheet1.NonEmptyRowCount; intOrdCount++)
                {
                    // Spread trades get no GTD column formatting; only the segment step below
                    // applies to them.
                    if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
                    {
                    }
                    else
                    {
                        // Rows whose ORD_GTC_FLG text is anything but "1", empty text included,
                        // show "NA" in the GTD column instead of a date.
                        if (fpSpreadBuy_Sheet1.Cells[intOrdCount, fpSpreadBuy_Sheet1.Columns["ORD_GTC_FLG"].Index].Text != "1")
                        {
                            fpSpreadBuy_Sheet1.Cells[intOrdCount, fpSpreadBuy_Sheet1.Columns[colTrd_ORD_GTDt].Index].Value = "NA";
                        }
                        else
                        {
                            // For flagged rows the cell text is parsed with the current culture
                            // and rewritten as day, abbreviated month and four-digit year. Text
                            // that DateTime.Parse rejects throws, which ends the whole method
                            // through the outer catch.
                            fpSpreadBuy_Sheet1.Cells[intOrdCount, fpSpreadBuy_Sheet1.Columns[colTrd_ORD_GTDt].Index].Text = DateTime.Parse(fpSpreadBuy_Sheet1.Cells[intOrdCount, fpSpreadBuy_Sheet1.Columns[colTrd_ORD_GTDt].Index].Text).ToString("dd MMM yyyy");
                        }
                    }
                    // The trimmed instrument text is the key into GetSegment. Where it maps to
                    // "F", the trade price and strike price cells switch to the shared
                    // doubleCellTypeForCdx cell type, and other rows keep the column's own type.
                    if (clsBALCommon.gobjclsVariable.GetSegment[fpSpreadBuy_Sheet1.Cells[intOrdCount, fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Text.Trim()] == "F")
                    {
                        this.fpSpreadBuy_Sheet1.Cells[intOrdCount, fpSpreadBuy_Sheet1.Columns[colTrdORD_TRD_PRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        this.fpSpreadBuy_Sheet1.Cells[intOrdCount, fpSpreadBuy_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                    }
                }

                // Same steps as the buy loop, applied to the sell grid.
                for (int intOrdCount = 0; intOrdCount < fpSpreadSell_Sheet1.NonEmptyRowCount; intOrdCount++)
                {
                    if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
                    {

                    }
                    else
                    {
                        if (fpSpreadSell_Sheet1.Cells[intOrdCount, fpSpreadSell_Sheet1.Columns["ORD_GTC_FLG"].Index].Text != "1")
                        {
                            fpSpreadSell_Sheet1.Cells[intOrdCount, fpSpreadSell_Sheet1.Columns[colTrd_ORD_GTDt].Index].Value = "NA";
                        }
                        else
                        {
                            fpSpreadSell_Sheet1.Cells[intOrdCount, fpSpreadSell_Sheet1.Columns[colTrd_ORD_GTDt].Index].Text = DateTime.Parse(fpSpreadSell_Sheet1.Cells[intOrdCount, fpSpreadSell_Sheet1.Columns[colTrd_ORD_GTDt].Index].Text).ToString("dd MMM yyyy");
                        }
                    }
                    if (clsBALCommon.gobjclsVariable.GetSegment[fpSpreadSell_Sheet1.Cells[intOrdCount, fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Index].Text.Trim()] == "F")
                    {
                        this.fpSpreadSell_Sheet1.Cells[intOrdCount, fpSpreadSell_Sheet1.Columns[colTrdORD_TRD_PRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        this.fpSpreadSell_Sheet1.Cells[intOrdCount, fpSpreadSell_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                    }
                }

                // For the two organisation codes listed, the ORD_ALGO_FLAG column is shown in both
                // grids under the caption "SOR Status". For any other value, its visibility stays
                // as it was after binding and layout loading.
                if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                {
                    fpSpreadBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpSpreadBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                    fpSpreadSell_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpSpreadSell_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                }


            }
            catch (Exception ex)
            {
                // Failures are logged as trace entries and not rethrown. The caller gets no
                // signal, and the grids keep whatever was applied before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades", "BindDatatableToDatasource", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }

        }



        /// <summary>
        /// To show Client query window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // In local mode the column layouts are saved first, and this form's own query
                // object is passed to PopulateDetails. In remote mode the query window is filled
                // only from parameters kept by the MDI form.
                if (!clsVariables.gbRemoteFlag)
                {
                    //Saving column positions of spread sheet this.fpSpreadBuy
                    this.saveBuySpreadSettings();
                    //Saving column positions of spread sheet this.fpSpreadSell
                    this.saveSellSpreadSettings();
                    if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades == true)
                    {
                        // The Populate calls come after the open call and go through the query
                        // window object held by the MDI form. In spread mode that window is filled
                        // twice: from mobjSpreadQuery and from the MDI form's spread parameters.
                        clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PREVIOUSTRADES, "Spread Previous Trades");
                        clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateDetails(this.mobjSpreadQuery);
                        clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateClientQueryDetails(clsMain.gobjFrmMdi.GetClientQuerySpreadParameters());
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.PREVIOUSTRADES, "Previous Trades");
                        clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(this.mobjQuery);
                    }
                }
                else
                {
                    if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades == true)
                    {
                        clsMain.gobjFrmMdi.OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PREVIOUSTRADES, "Spread Previous Trades");
                        clsMain.gobjFrmMdi._objfrmSpreadClientQuery.PopulateClientQueryDetails(clsMain.gobjFrmMdi.GetClientQuerySpreadParameters());
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.PREVIOUSTRADES, "Previous Trades");
                        // The snapshot used to fill the window is the one returned by
                        // GetQueryParameters. It is also kept in QuerySnapshot on this form.
                        QuerySnapshot = new OrdersQuerySnapShot();
                        QuerySnapshot = clsMain.gobjFrmMdi.GetQueryParameters();
                        clsMain.gobjFrmMdi._objfrmClientQuery.PopulateD2C1Details(QuerySnapshot);
                    }

                }

                //For disposing the form.
                this.Close();
                // The form is closed and disposed after the hand-over on both modes. An exception
                // thrown earlier skips both steps and leaves this form open.
                this.Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_btnQuery_Click", "frmPreviousTrades_btnQuery_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }
        }

        /// <summary>
        /// Close the previous trades window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Layouts are saved only in local mode. In remote mode, closing leaves the stored
                // layout as it was last saved.
                if (!clsVariables.gbRemoteFlag)
                {
                    //Saving column positions of spread sheet this.fpSpreadBuy
                    this.saveBuySpreadSettings();
                    //Saving column positions of spread sheet this.fpSpreadSell
                    this.saveSellSpreadSettings();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "btnClose_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }

        }

        /// <summary>
        /// To show modified information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // While the tables are replaced, the button panel and both grids are disabled and
                // unbound, so the user can't act on rows.
                pnlButtons.Enabled = false;
                string val = string.Empty;
                // The shared query type is set to previous trades before any load or request
                // starts.
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.PREVIOUSTRADES;
                fpSpreadBuy_Sheet1.DataSource = null;
                fpSpreadSell_Sheet1.DataSource = null;
                fpSpreadBuy.Enabled = false;
                fpSpreadSell.Enabled = false;

                if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
                {
                    if (!clsVariables.gbRemoteFlag)
                    {
                        // PopulateSpreadPreviousTrades refills mobjSpreadQuery by reference and
                        // reports text through val. Both the bool result and val go to
                        // isSucessFullSpreadPrevTrades, which is called on success and on failure
                        // alike.
                        if (this.PopulateSpreadPreviousTrades(ref mobjSpreadQuery, out val))
                        {
                            this.isSucessFullSpreadPrevTrades(true, val);
                        }
                        else
                        {
                            this.isSucessFullSpreadPrevTrades(false, val);
                        }

                        // The sheets are rebound to the refreshed tables, the layouts are reloaded
                        // under the same keys used at binding, and then the caption is updated.
                        this.fpSpreadBuy_Sheet1.DataSource = mobjSpreadQuery.DtSpreadBuyPendTrade;
                        this.fpSpreadSell_Sheet1.DataSource = mobjSpreadQuery.DtSpreadSellPendTrade;
                        SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                        SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");

                        this.DisplayCaptionForSpreadOrders();
                        // The panel and grids are re-enabled here only when btnRefresh is disabled
                        // at this point. Otherwise this method leaves them disabled.
                        if (this.btnRefresh.Enabled == false)
                        {
                            pnlButtons.Enabled = true;
                            fpSpreadBuy.Enabled = true;
                            fpSpreadSell.Enabled = true;
                        }
                    }
                    else
                    {
                        // Remote mode loads no rows here. It sends a query request built from the
                        // refresh parameters held by the MDI form, with "1L" as a fixed argument.
                        this.PendingRefreshOrders = new PendingOrdersSnapShot();
                        this.PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
                        clsMain.gobjFrmMdi.SendQueryRequest(this.PendingRefreshOrders.lnQryTcode, this.PendingRefreshOrders.Exch, this.PendingRefreshOrders.Book, this.PendingRefreshOrders.ClientId, this.PendingRefreshOrders.ordstatus, "1L", this.PendingRefreshOrders.Segment, this.PendingRefreshOrders.Product, this.PendingRefreshOrders.OMSId, this.PendingRefreshOrders.exchseg, this.PendingRefreshOrders.requestOrderNo, 0);
                    }

                }
                else
                {
                    if (!clsVariables.gbRemoteFlag)
                    {
                        // Regular trades reload through PopulatePreviousTrades, which receives
                        // mobjQuery by reference.
                        this.PopulatePreviousTrades(ref mobjQuery);
                    }
                    else
                    {
                        this.PendingRefreshOrders = new PendingOrdersSnapShot();
                        this.PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
                        // This request matches the remote spread request except for its final
                        // argument.
                        clsMain.gobjFrmMdi.SendQueryRequest(this.PendingRefreshOrders.lnQryTcode, this.PendingRefreshOrders.Exch, this.PendingRefreshOrders.Book, this.PendingRefreshOrders.ClientId, this.PendingRefreshOrders.ordstatus, "1L", this.PendingRefreshOrders.Segment, this.PendingRefreshOrders.Product, this.PendingRefreshOrders.OMSId, this.PendingRefreshOrders.exchseg, this.PendingRefreshOrders.requestOrderNo, 2);
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_btnRefresh_Click", "frmPreviousTrades_btnRefresh_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }
        }

        /// <summary>
        /// Request for Client Type correction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClientTypeCorrection_Click(object sender, EventArgs e)
        {
            try
            {
                // Client type correction is refused outright when gstrAFI is false; the client
                // code correction handler has no such check.
                if (clsVariables.gstrAFI == false)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No privilege to Change Client Type.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Users of type 'H' whose STOpType is "G" get a message and are refused, here and
                // in the client code correction handler.
                if (clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    if (clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No privilege to Change Client Type.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Exactly one of the two correction flags is set before TrdModify runs, and Convert's
                // MarktoDelivery is cleared. These are shared variables, so TrdModify reads them to
                // choose the correction type.
                clsVariables.ClientTypeCorrection = true;
                clsVariables.ClientCodeCorrection = false;
                clsVariables.MarktoDelivery = false;
                TrdModify();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_btnClientTypeCorrection_Click", "frmPreviousTrades_btnClientTypeCorrection_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }

        }

        /// <summary>
        /// Request for Client Code Correction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClientCodeCorrection_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    if (clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No privilege to Change Client Code.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Sets the same three shared flags as the client type correction handler, with the
                // two correction flags swapped.
                clsVariables.ClientCodeCorrection = true;
                clsVariables.ClientTypeCorrection = false;
                clsVariables.MarktoDelivery = false;
                TrdModify();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_btnClientCodeCorrection_Click", "frmPreviousTrades_btnClientCodeCorrection_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }
        }

        /// <summary>
        /// to show information of selected row of fpSpreadBuy , for selecting rows for modification in spread orders 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadBuy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The grid that last raised SelectionChanged becomes the target of F1 and F2. Both
                // handlers set the two flags as a pair.
                BuySpreadSelected = true;
                SellSpreadSelected = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_fpSpreadBuy_SelectionChanged", "frmPreviousTrades_fpSpreadBuy_SelectionChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }
        }

        /// <summary>
        /// to show information of selected row of fpSpreadSell , for selecting rows for modification in spread orders 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadSell_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                BuySpreadSelected = false;
                SellSpreadSelected = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_fpSpreadSell_SelectionChanged", "frmPreviousTrades_fpSpreadSell_SelectionChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }
        }

        /// <summary>
        /// Does nothing on closing. Column layouts are saved only by the Close and Query button
        /// handlers, not when the form closes another way.
        /// </summary>
        private void frmPreviousTrades_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// To open Modify Cancel windows for selected Row 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreviousTrades_keyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // F1 and F2 are ignored while Shift is held. F1 always requests a BUY snapshot and
                // F2 a SELL snapshot; the chosen grid only decides which sheet's row
                // PopulateSnapshot reads.
                if (e.Shift == false)
                {
                    if (BuySpreadSelected == true || SellSpreadSelected == true)
                    {
                        if (BuySpreadSelected == true)
                        {
                            if (e.KeyCode == Keys.F1)
                            {
                                PopulateSnapshot(fpSpreadBuy_Sheet1, "BUY");
                            }
                            if (e.KeyCode == Keys.F2)
                            {
                                PopulateSnapshot(fpSpreadBuy_Sheet1, "SELL");
                            }
                        }
                        else if (SellSpreadSelected == true)
                        {
                            if (e.KeyCode == Keys.F1)
                            {
                                PopulateSnapshot(fpSpreadSell_Sheet1, "BUY");
                            }
                            if (e.KeyCode == Keys.F2)
                            {
                                PopulateSnapshot(fpSpreadSell_Sheet1, "SELL");
                            }
                        }
                    }
                }
                // Ctrl+Tab is checked whether or not Shift is held. If the buy grid's active row
                // has its first cell selected, that selection is cleared, focus moves to the sell
                // grid, and the first cell of the sell grid's active row is selected. The reverse
                // happens from the sell grid, and if neither first cell is selected nothing
                // changes.
                if (e.Control && e.KeyCode == Keys.Tab)
                {
                    // Both active rows are captured before any selection changes, so each grid
                    // gets back its own last active row.
                    int intBuyActiveRowIndex = fpSpreadBuy_Sheet1.ActiveRowIndex;
                    int intSellActiveRowIndex = this.fpSpreadSell_Sheet1.ActiveRowIndex;
                    if (fpSpreadBuy_Sheet1.IsSelected(intBuyActiveRowIndex, 0) == true)
                    {
                        intBuyActiveRowIndex = this.fpSpreadBuy_Sheet1.ActiveRowIndex;
                        this.fpSpreadBuy_Sheet1.ClearSelection();
                        fpSpreadSell.Focus();
                        fpSpreadSell_Sheet1.AddSelection(intSellActiveRowIndex, 0, 1, 1);
                        BuySpreadSelected = false;
                        SellSpreadSelected = true;
                    }
                    else if (fpSpreadSell_Sheet1.IsSelected(intSellActiveRowIndex, 0) == true)
                    {
                        intSellActiveRowIndex = this.fpSpreadSell_Sheet1.ActiveRowIndex;
                        fpSpreadSell_Sheet1.ClearSelection();
                        fpSpreadBuy.Focus();
                        fpSpreadBuy_Sheet1.AddSelection(intBuyActiveRowIndex, 0, 1, 1);
                        BuySpreadSelected = true;
                        SellSpreadSelected = false;

                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_keyDown", "frmPreviousTrades_keyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }
        }

        /// <summary>
        /// Method to get snap shot of spread order previous trades
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="ordDtls"></param>
        /// <param name="buySell"></param>
        /// <returns></returns>
        private OrderSnapshot GetSpreadOrderSnapShot(SheetView sheet, DataRow ordDtls, string buySell)
        {
            // The snapshot is created before the try, so the caller always gets an object, even if
            // reading a cell fails partway.
            OrderSnapshot objOrderSnapShot = new OrderSnapshot();
            try
            {
                // To get the Instrument Type
                string strInstrType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                // The spread order entry object taken from the MDI form is filled alongside the
                // snapshot and assigned back at the end.
                clsOrderEntry objOrderEntry = clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder;
                // Direction fields are set only in spread mode. BUY gives "BSP" with leg
                // indicators 'S' then 'B', and SELL gives "SSP" with 'B' then 'S'. In any other
                // case, buySell and both indicators are left untouched.
                if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades == true && buySell == "BUY")
                {
                    objOrderSnapShot.buySell = "BSP";
                    objOrderEntry.BuySellIndicator1 = 'S';
                    objOrderEntry.BuySellIndicator2 = 'B';
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades == true && buySell == "SELL")
                {
                    objOrderSnapShot.buySell = "SSP";
                    objOrderEntry.BuySellIndicator1 = 'B';
                    objOrderEntry.BuySellIndicator2 = 'S';
                }

                objOrderSnapShot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                objOrderEntry.Exchange = objOrderSnapShot.exch;

                objOrderSnapShot.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
                objOrderEntry.BookType = objOrderSnapShot.book;

                // Segment is fixed to "D" for every entry filled here.
                objOrderEntry.Segment = "D";

                //To have the options information
                if (strInstrType != "E")
                {
                    // For instruments other than "E", the open/close, expiry and cover fields come
                    // from the ordDtls row, and strike and option type come from the grid. For "E"
                    // these fields keep the snapshot's defaults.
                    objOrderSnapShot.oc = ordDtls["ORD_OPEN_CLOSE"].ToString();
                    objOrderSnapShot.expDt = ordDtls[colTrdORD_EXP_DATE].ToString();

                    objOrderSnapShot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
                    objOrderSnapShot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();

                    objOrderSnapShot.uv = ordDtls["ORD_COVER_UNCOVER"].ToString();
                }

                objOrderSnapShot.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                objOrderEntry.Instrument = objOrderSnapShot.instrument;

                // securityId and symbol are both read from the symbol column, so they carry the
                // same text.
                objOrderSnapShot.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                objOrderEntry.SecurityID = objOrderSnapShot.securityId;

                objOrderSnapShot.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                objOrderEntry.Symbol = objOrderSnapShot.symbol;

                // Quantity, price and remark are left empty and the order type is set to "DAY".
                // The snapshot therefore carries instrument and client details but no size or
                // price.
                objOrderSnapShot.quantity = string.Empty;
                objOrderSnapShot.price = string.Empty;
                objOrderSnapShot.ordType = "DAY";

                objOrderSnapShot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();
                objOrderEntry.ClientID = objOrderSnapShot.clientId;

                objOrderSnapShot.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString();

                objOrderSnapShot.remark = string.Empty;
                // OINo comes from the internal reference column, which is the column hidden when
                // gstrAFI is false. Hiding a column does not stop its value being read.
                objOrderSnapShot.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString();


                // The pro/client field is filled only when a DataRow is supplied.
                if (ordDtls != null)
                {

                    objOrderSnapShot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();

                }

                // Writes the filled entry object back to the MDI form's spread order entry field.
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = objOrderEntry;
            }
            catch (Exception ex)
            {
                // Any failure, for example a cell whose Value is null, is logged, and the partly
                // filled snapshot is still returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_TRACE, "frmPreviousTrades_GetSpreadOrderSnapShot", "frmPreviousTrades_GetSpreadOrderSnapShot", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, string.Empty);
            }
            return objOrderSnapShot;
        }

    }
}
