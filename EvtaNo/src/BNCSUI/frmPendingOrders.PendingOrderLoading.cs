/*
 * Loads pending buy and sell orders into two grids and keeps the window's controls in step with
 * each load. When the background query finishes, bwPendingOrders_RunWorkerCompleted either reports
 * that nothing was found or shows this form, binds the query tables and selects a row.
 * PopulatePendingOrder takes a DataSet with BuyPending and SellPending tables, totals quantity and
 * weighted price per side, pairs spread legs, binds both grids and picks a column layout for
 * normal, spread or bulk-modify mode. Global flags such as IsBulkModifyClick and
 * IsSpreadPendingOrders steer that layout, so they must be set before a load. A socket callback
 * moves incoming response bytes to the UI thread and decodes them only when the header carries the
 * expected message code, and DisplayErrorMsg sets or clears the status label.
 */
#region Using

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

#endregion Using

namespace EvtaNo.BNCSUI
{
    #region frmPendingOrders class

    public partial class frmPendingOrders : System.Windows.Forms.Form
    {
        #region Variable Declaration

        /// <summary>
        /// Source of the DtBuyPendOrd and DtSellPendOrd tables read when the background load
        /// completes; it must be assigned before that handler runs.
        /// </summary>
        private RaldeVia.MiraVex.clsClientQueries mobjQuery = null;
        internal System.Windows.Forms.Button cmdOrderModify;
        internal System.Windows.Forms.Button cmdOrderCancel;
        internal System.Windows.Forms.Button cmdRefresh;
        internal System.Windows.Forms.Label lblErrMsg;
        internal System.Windows.Forms.Label lblSellVal;
        /// <summary>
        /// Total quantity labels receive the multiplier-weighted sums computed in
        /// PopulatePendingOrder, and are cleared when a load finds no rows.
        /// </summary>
        internal System.Windows.Forms.Label txtTotalBuyQty;
        internal System.Windows.Forms.Label lblTotSellQty;
        internal System.Windows.Forms.Label lblBuyVal;
        internal System.Windows.Forms.Label lblTotBuyValue;
        internal System.Windows.Forms.Label lblSellValue;
        /// <summary>
        /// Buy and sell grids; each is bound to a DataTable and shows it through its one sheet
        /// view, which is where columns, cell types and row visibility are set.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpBuy;
        private FarPoint.Win.Spread.SheetView fpBuy_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSell;
        private FarPoint.Win.Spread.SheetView fpSell_Sheet1;
        internal System.Windows.Forms.Button btnLinkOI;
        private System.Windows.Forms.Panel pnlButtons;
        /// <summary>
        /// Show the weighted average prices from PopulatePendingOrder, formatted with the user's
        /// net position price decimal setting.
        /// </summary>
        internal System.Windows.Forms.Label txtAvgBuyPrice;
        internal System.Windows.Forms.Label txtAvgSellPrice;
        internal System.Windows.Forms.Button btnActivityLog;
        internal System.Windows.Forms.Button btnViewDetails;
        /// <summary>
        /// Password box switched together with lblPwd by enable_disablePassword in bulk-modify mode
        /// for some organisation values.
        /// </summary>
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblPwd;

        #endregion Variable Declaration

        #region Backgroundworker's events

        /// <summary>
        /// Runs after the background pending-order query; it decides between a no-data outcome and
        /// showing and binding this form.
        /// </summary>
        private void bwPendingOrders_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Both query tables are empty, so totals and averages are cleared to stop figures
                // from a previous load staying on screen, and the grids are left untouched.
                if (mobjQuery.DtSellPendOrd.Rows.Count == 0 && mobjQuery.DtBuyPendOrd.Rows.Count == 0)
                {
                    this.txtTotalBuyQty.Text = "";
                    this.lblBuyVal.Text = "";
                    this.lblTotSellQty.Text = "";
                    this.lblSellVal.Text = "";
                    this.txtAvgBuyPrice.Text = "";
                    this.txtAvgSellPrice.Text = "";

                    // When a client query form is open, the no-data result is reported there with
                    // blnProceed false instead of on this form.
                    bool blnProceed = false;
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(blnProceed, clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                    }
                    else
                    {
                        // The message is shown only if the grids are also empty, so an earlier
                        // successful load stays visible without a misleading no-data text.
                        if (this.fpBuy_Sheet1.NonEmptyRowCount == 0 && this.fpSell_Sheet1.NonEmptyRowCount == 0)
                        {
                            this.lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                        }
                        // A disabled refresh button marks the controls as locked during the load;
                        // they are unlocked here so the form is usable again even though nothing
                        // was found.
                        if (!this.cmdRefresh.Enabled)
                        {
                            this.pnlButtons.Enabled = true;
                            this.fpBuy.Enabled = true;
                            this.fpSell.Enabled = true;
                            this.cmdRefresh.Enabled = true;
                            DisplayFormCaption();
                        }
                    }

                    return;
                }

                // Only the no-data text is cleared; any other message already in the label is
                // kept.
                if (this.lblErrMsg.Text == clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"))
                {
                    this.lblErrMsg.Text = string.Empty;
                }
                // The form is owned by the MDI window and kept out of the taskbar, so it stays
                // with that window instead of showing as a separate window.
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Show();

                // The bulk-modify flag is set before the binding steps below; PopulatePendingOrder
                // reads IsBulkModifyClick to choose the bulk column layout and button captions.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PendBulkModify)
                {
                    clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
                }

                BindDatatableToDatasource();
                ShowPendingOrder();
                SelectSpreadRow();
                // With the result now shown here, the client query form that started the query is
                // closed.
                if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                {
                    clsMain.gobjFrmMdi._objfrmClientQuery.Close();
                }
                // Same unlock step as in the no-data branch, done after binding so the user cannot
                // act on half-loaded grids.
                if (!this.cmdRefresh.Enabled)
                {
                    this.pnlButtons.Enabled = true;
                    this.fpBuy.Enabled = true;
                    this.fpSell.Enabled = true;
                    this.cmdRefresh.Enabled = true;
                    DisplayFormCaption();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                // Any exception is logged as critical and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SystemLog, "bwPendingOrders_RunWorkerCompleted", "bwPendingOrders_RunWorkerCompleted", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Application);
            }
        }

        #endregion Backgroundworker's events

        #region ORS Receive

        /// <summary>
        /// Callback for raw response bytes from the socket, which may arrive on a thread other than
        /// the form's.
        /// </summary>
        private void mobjMatrixSock_TcpObj_QryModCanOrderRespData_Recieved(byte[] data)
        {
            try
            {
                // Invoke re-runs this same method on the form's thread with the same byte array
                // and waits for it, so the rest of the method always runs on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TcpObj_QryModCanOrderRespData_Recieved), new object[] { data });
                    return;
                }
                // Error Check
                InteractiveStructure.INT_RESP_HEADER objIntRespHeader = new InteractiveStructure.INT_RESP_HEADER();
                // oldORS == 1 selects the older response layout; both branches read the header
                // from offset 0 and apply Twiddle to it before reading MsgCode.
                if ((clsVariables.oldORS == 1))
                {
                    InteractiveStructure.INT_ORD_MOD_CAN_QRY_RESP_OLD objQryRespOld = new InteractiveStructure.INT_ORD_MOD_CAN_QRY_RESP_OLD();
                    objIntRespHeader = (InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, objIntRespHeader.GetType());
                    objIntRespHeader = objIntRespHeader.Twiddle();
                    // Responses with any other message code are ignored.
                    if (objIntRespHeader.MsgCode != -6744)
                    {
                        return;
                    }
                    // The full response struct is read again from offset 0, so it includes the
                    // header bytes already parsed.
                    objQryRespOld = (InteractiveStructure.INT_ORD_MOD_CAN_QRY_RESP_OLD)clsVariables.RawDeserialize(data, 0, objQryRespOld.GetType());
                    objQryRespOld = objQryRespOld.Twiddle();
                }
                else
                {
                    InteractiveStructure.INT_ORD_MOD_CAN_QRY_RESP objQryResp = new InteractiveStructure.INT_ORD_MOD_CAN_QRY_RESP();
                    objIntRespHeader = (InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, objIntRespHeader.GetType());
                    objIntRespHeader = objIntRespHeader.Twiddle();
                    // Same message-code filter as the older layout, applied before the newer
                    // struct is read.
                    if (objIntRespHeader.MsgCode != -6744)
                    {
                        return;
                    }
                    objQryResp = (InteractiveStructure.INT_ORD_MOD_CAN_QRY_RESP)clsVariables.RawDeserialize(data, 0, objQryResp.GetType());
                    objQryResp = objQryResp.Twiddle();
                }
            }
            catch (Exception ex)
            {
                // Decoding errors are logged as critical and not rethrown to the socket caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SystemLog, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_mobjMatrixSock_TcpObj_QryModCanOrderRespData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Application);
            }
        }

        #endregion ORS Receive

        #region Form Level user define methods

        /// <summary>
        /// Fills both grids from the BuyPending and SellPending tables: row values are adjusted and
        /// totals built first, then the tables are bound, then columns, cell types and row
        /// visibility are set for the current mode.
        /// </summary>
        public void PopulatePendingOrder(DataSet ldatasetOrdersReturn)
        {
            double ldblBuyQty = 0;
            double ldblBuyPrice = 0;
            double ldbAvgPrise = 0;
            double ldblSellQty = 0;
            double ldblTotalqty = 0;
            double ldblSellrate = 0;
            double ldblSellVal = 0;
            double ldblSellbuyAvrgQty = 0;
            // The multiplier starts at 1 but is overwritten from each row's MULTIPLIER_FACTOR
            // before use.
            double ldblDecQty = 1;
            double ldblExchOrdOrderNo = 0;
            string lstrExpDate = string.Empty;
            int lintLegNo = 0;

            try
            {
                // Auto sizing and automatic cell types are turned off before binding so the data
                // source does not set widths and cell types ahead of the column settings loaded
                // later.
                fpBuy_Sheet1.DataAutoSizeColumns = false;
                fpSell_Sheet1.DataAutoSizeColumns = false;
                fpBuy_Sheet1.DataAutoCellTypes = false;
                fpSell_Sheet1.DataAutoCellTypes = false;
                fpBuy.AllowColumnMove = false;
                fpSell.AllowColumnMove = false;

                // The empty tables created here are replaced at once by the DataSet's own tables,
                // so every edit below changes the caller's DataSet.
                DataTable dtbBuyPend = new DataTable();
                DataTable dtbSellPend = new DataTable();
                dtbBuyPend = ldatasetOrdersReturn.Tables["BuyPending"];
                dtbSellPend = ldatasetOrdersReturn.Tables["SellPending"];

                //Remove Last Updated Time
                dtbBuyPend.Columns.Remove("LAST_UPDT_TIME");
                // Columns.Remove throws if a table lacks LAST_UPDT_TIME, which sends the whole
                // load to the catch block.
                dtbSellPend.Columns.Remove("LAST_UPDT_TIME");

                // Quantity is remaining quantity times MULTIPLIER_FACTOR, and the average is total
                // value over total quantity. Example: rows (10 at 100, factor 1) and (5 at 110,
                // factor 2) give quantity 10 + 10 = 20, value 1000 + 1100 = 2100, average 105.
                for (int liCnt = 0; liCnt < dtbBuyPend.Rows.Count; liCnt++)
                {
                    ldblDecQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbBuyPend.Rows[liCnt]["MULTIPLIER_FACTOR"].ToString());
                    ldblTotalqty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbBuyPend.Rows[liCnt]["ORD_QTY_REMAINING"].ToString());
                    ldblBuyQty = ldblBuyQty + ldblTotalqty * ldblDecQty;

                    ldblBuyPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbBuyPend.Rows[liCnt]["ORD_ORDER_PRICE"].ToString());
                    ldblSellrate = ldblSellrate + ldblTotalqty * ldblBuyPrice * ldblDecQty;
                    // The average is recomputed on each row, so after the loop it covers all rows;
                    // with no rows it keeps its initial 0.
                    ldblSellbuyAvrgQty = (ldblSellrate / ldblBuyQty);

                    // For equity rows the SYMBOL column is overwritten with the value in
                    // ORD_SEM_SMST_SECURITY_ID.
                    if (dtbBuyPend.Rows[liCnt]["INSTRUMENT"].ToString() == "EQUITY")
                    {
                        dtbBuyPend.Rows[liCnt]["SYMBOL"] = dtbBuyPend.Rows[liCnt]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                    }

                    // In spread mode a buy leg is paired with the sell row carrying the same
                    // exchange order number, and SCM_COMB_EXP gets both expiries combined.
                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                    {
                        ldblExchOrdOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbBuyPend.Rows[liCnt]["EXCH_ORD_ORDER_NO"].ToString());
                        lstrExpDate = dtbBuyPend.Rows[liCnt]["EXPIRY_DATE"].ToString();
                        // The order number is converted to double and back to text for the filter;
                        // only the first matching row is used.
                        DataRow[] drow = dtbSellPend.Select("EXCH_ORD_ORDER_NO = '" + ldblExchOrdOrderNo.ToString() + "'");
                        if ((drow != null && drow.Length > 0))
                        {
                            string lstrCompExpDate = drow[0]["EXPIRY_DATE"].ToString();
                            // The leg number is the matching sell leg's.
                            lintLegNo = clsBALCommon.gobjclsFunction.ConvertToInt(drow[0]["ORD_LEG_NO"].ToString());
                            // If the sell row is leg 2 the buy expiry comes first, otherwise the
                            // sell expiry does. The sell loop applies the same rule from its own
                            // leg number, so both rows of a pair get the same combined value.
                            if (lintLegNo == 2)
                            {
                                dtbBuyPend.Rows[liCnt]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(lstrExpDate, lstrCompExpDate);
                            }
                            else
                            {
                                dtbBuyPend.Rows[liCnt]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(lstrCompExpDate, lstrExpDate);
                            }
                        }
                    }
                }
                // Totals use the default double-to-string format, while averages go through
                // Moneyformat with the user's decimal setting.
                this.txtTotalBuyQty.Text = ldblBuyQty.ToString();
                this.txtAvgBuyPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(ldblSellbuyAvrgQty.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                // Same accumulation for the sell side, giving the sell total and weighted average
                // price; ldblBuyPrice is reused to hold this row's price.
                for (int liCnt = 0; liCnt < dtbSellPend.Rows.Count; liCnt++)
                {
                    ldblDecQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbSellPend.Rows[liCnt]["MULTIPLIER_FACTOR"].ToString());
                    ldblTotalqty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbSellPend.Rows[liCnt]["ORD_QTY_REMAINING"].ToString());
                    ldblSellQty = ldblSellQty + ldblTotalqty * ldblDecQty;

                    ldblBuyPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbSellPend.Rows[liCnt]["ORD_ORDER_PRICE"].ToString());
                    ldblSellVal = ldblSellVal + ldblTotalqty * ldblBuyPrice * ldblDecQty;
                    ldbAvgPrise = ldblSellVal / ldblSellQty;

                    if (dtbSellPend.Rows[liCnt]["INSTRUMENT"].ToString() == "EQUITY")
                    {
                        dtbSellPend.Rows[liCnt]["SYMBOL"] = dtbSellPend.Rows[liCnt]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                    }

                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                    {
                        ldblExchOrdOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtbSellPend.Rows[liCnt]["EXCH_ORD_ORDER_NO"].ToString());
                        lstrExpDate = dtbSellPend.Rows[liCnt]["EXPIRY_DATE"].ToString();
                        // Here the leg number comes from the sell row itself, and the buy row
                        // supplies the other expiry.
                        lintLegNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtbSellPend.Rows[liCnt]["ORD_LEG_NO"].ToString());
                        DataRow[] drow = dtbBuyPend.Select("EXCH_ORD_ORDER_NO = '" + ldblExchOrdOrderNo.ToString() + "'");
                        if ((drow != null && drow.Length > 0))
                        {
                            string lstrCompExpDate = drow[0]["EXPIRY_DATE"].ToString();
                            if (lintLegNo == 2)
                            {
                                dtbSellPend.Rows[liCnt]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(lstrCompExpDate, lstrExpDate);
                            }
                            else
                            {
                                dtbSellPend.Rows[liCnt]["SCM_COMB_EXP"] = clsBALCommon.gobjclsFunction.getConcatenateDate(lstrExpDate, lstrCompExpDate);
                            }
                        }
                    }
                }
                this.lblTotSellQty.Text = ldblSellQty.ToString();
                this.txtAvgSellPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(ldbAvgPrise.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                // Binding comes after all row edits, so the grids show the rewritten SYMBOL and
                // SCM_COMB_EXP values.
                this.fpBuy.DataSource = dtbBuyPend;
                this.fpSell.DataSource = dtbSellPend;
                fpSell_Sheet1.ActiveRowIndex = 0;
                fpBuy_Sheet1.ActiveRowIndex = 0;
                // The value labels and the link button are hidden in every mode.
                lblSellVal.Visible = false;
                lblBuyVal.Visible = false;
                lblTotBuyValue.Visible = false;
                lblSellValue.Visible = false;
                btnLinkOI.Visible = false;
                // In bulk-modify layout extra buttons are hidden, a bulk column set is loaded, and
                // column 0 is cleared to false in the header and every row.
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    btnLinkOI.Visible = false;
                    btnViewDetails.Visible = false;

                    // For two organisation values the password label and box are switched off
                    // through enable_disablePassword.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, false, false);
                    }

                    this.fpBuy.AllowColumnMove = false;
                    this.fpSell.AllowColumnMove = false;
                    btnActivityLog.Visible = false;

                    // Spread bulk modify uses one settings key for both grids; plain bulk modify
                    // uses a separate key for the sell grid.
                    if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                    {
                        SettingsManager.LoadFarPointColumnSettting(this.fpBuy_Sheet1, "PENDING_SPREAD_ORDERS_BULK_D2C1");
                        SettingsManager.LoadFarPointColumnSettting(this.fpSell_Sheet1, "PENDING_SPREAD_ORDERS_BULK_D2C1");
                    }
                    else
                    {
                        SettingsManager.LoadFarPointColumnSettting(this.fpBuy_Sheet1, "PENDING_ORDERS_BULK_D2C1");
                        SettingsManager.LoadFarPointColumnSettting(this.fpSell_Sheet1, "PENDING_ORDERS_BULK_D2C1_SELL");
                    }

                    // ORD_INTERNALREFID is hidden unless gstrAFI is true; the lookup needs that
                    // column in the loaded layout.
                    if (clsVariables.gstrAFI == false)
                    {
                        this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                        this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_INTERNALREFID"].Index].Visible = false;
                    }
                    // Column 0 is made visible after the settings load, so it shows whatever the
                    // saved layout says; the header cell gets the cell type held in lchkType.
                    this.fpBuy_Sheet1.Columns[0].Visible = true;
                    this.fpSell_Sheet1.Columns[0].Visible = true;
                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    // RowCount is used here rather than NonEmptyRowCount, so every sheet row is
                    // reset.
                    for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                    {
                        fpBuy_Sheet1.Cells[i, 0].Value = false;
                    }

                    for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                    {
                        fpSell_Sheet1.Cells[i, 0].Value = false;
                    }
                    // Change the caption for the Order Modify and Order Cancel
                    // order modify -- Modify to MKT
                    // order cancel -- Bulk Cancel
                    this.cmdOrderModify.Text = "&Modify to MKT";
                    // Spread bulk mode offers only Bulk Cancel, so the modify button is hidden.
                    if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                    {
                        cmdOrderModify.Visible = false;
                    }
                    this.cmdOrderCancel.Text = "Bulk Ca&ncel";
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    SettingsManager.LoadFarPointColumnSettting(this.fpBuy_Sheet1, "PENDING_SPREAD_ORDERS_D2C1");
                    SettingsManager.LoadFarPointColumnSettting(this.fpSell_Sheet1, "PENDING_SPREAD_ORDERS_D2C1");
                }
                else
                {
                    SettingsManager.LoadFarPointColumnSettting(this.fpBuy_Sheet1, "PENDING_ORDERS_D2C1");
                    SettingsManager.LoadFarPointColumnSettting(this.fpSell_Sheet1, "PENDING_ORDERS_D2C1_SELL");
                }

                // Users of type 'W' get client, cover, settlement, remark, open/close, multiplier
                // and account columns hidden on both grids.
                if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                    this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                    this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                    this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                    this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                    this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                    this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                    this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                    this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                    this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                    this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                    this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                    this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_ACC_CODE"].Index].Visible = false;
                    this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_ACC_CODE"].Index].Visible = false;
                    // ORD_GOOD_TILL_DATE stays visible on a side only if that side has at least
                    // one EQUITY row.
                    DataRow[] drowBuy = dtbBuyPend.Select("INSTRUMENT = 'EQUITY'");
                    DataRow[] drowSell = dtbSellPend.Select("INSTRUMENT = 'EQUITY'");
                    if (drowBuy == null || drowBuy.Length == 0)
                    {
                        this.fpBuy_Sheet1.Columns[this.fpBuy_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Visible = false;
                    }
                    if (drowSell == null || drowSell.Length == 0)
                    {
                        this.fpSell_Sheet1.Columns[this.fpSell_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Visible = false;
                    }
                }
                // Rows whose instrument maps to segment F through GetSegment get
                // doubleCellTypeForCdx on their price columns, and in spread mode leg-1 rows are
                // hidden so each pair shows as one row.
                string lstrSegment;
                for (int i = 0; i < fpBuy_Sheet1.NonEmptyRowCount; i++)
                {
                    lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["INSTRUMENT"].Index].Text.Trim()].ToString();
                    if (lstrSegment == "F")
                    {
                        fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                        {
                            fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                    }
                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                    {
                        // Visibility is reset to true first so rows hidden by an earlier load can
                        // reappear.
                        fpBuy_Sheet1.Rows[i].Visible = true;
                        if (fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_LEG_NO"].Index].Text.Trim() == "1")
                        {
                            fpBuy_Sheet1.Rows[i].Visible = false;
                        }
                    }
                }
                // Same segment and leg pass for the sell grid, limited to its non-empty rows.
                for (int i = 0; i < fpSell_Sheet1.NonEmptyRowCount; i++)
                {
                    lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["INSTRUMENT"].Index].Text.Trim()].ToString();
                    if (lstrSegment == "F")
                    {
                        fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_ORDER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["STRIKE_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                        {
                            fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_SPREAD_PRICE_DIFF"].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                    }
                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                    {
                        fpSell_Sheet1.Rows[i].Visible = true;
                        if (fpSell_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_LEG_NO"].Index].Text.Trim() == "1")
                        {
                            fpSell_Sheet1.Rows[i].Visible = false;
                        }
                    }
                }

                // For two organisation values ORD_ALGO_FLAG is shown with the header "SOR Status".
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    fpBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                    fpSell_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpSell_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                }
                // Buttons are re-enabled and the row selection restored only once the grids are
                // fully set up.
                DisableEnableButtons(true);
                SelectSpreadRow();
            }
            catch (Exception ex)
            {
                // The catch also re-enables the buttons so a failed load does not leave them
                // disabled.
                DisableEnableButtons(true);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SystemLog, "frmPendingOrders", "frmPendingOrders_PopulatePendingOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Application);
            }
        }

        /// <summary>
        /// 1 shows the fixed no-records text and 2 clears the label; any other value leaves the
        /// label unchanged.
        /// </summary>
        public void DisplayErrorMsg(int error)
        {
            if (error == 1)//Error
            {
                lblErrMsg.Text = "No Records Found";
            }
            else if (error == 2)//Clear Error
            {
                lblErrMsg.Text = string.Empty;
            }
        }

        #endregion Form Level user define methods
    }

    #endregion frmPendingOrders class
}
