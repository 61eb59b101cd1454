/*
 * Handles the Previous Trades form's row drill-down, result display, auto-refresh,
 * product-conversion panel and Excel export. InitializeQryForActivityLog copies the active grid
 * row into the shared query field (mobjSpreadQuery or mobjQuery, chosen by a global flag).
 * ManualDoWork runs that query for one or both sides and then calls ManualRunWorkerCompleted
 * directly to show or report the result. Auto-refresh works in two steps: UpdateSelForm, called
 * with change notifications, only sets isAutoRefreshOn when the notification matches the current
 * query. The two-second tmrAutoRefresh tick then clicks Refresh once and clears the flag, so
 * several notifications between ticks cause a single refresh.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : Form
    {
        /// <summary>
        /// Fills a query object from the sheet's active row and sets the form caption from that
        /// row's status. The global IsSpreadPreviousTrades flag decides which field is rebuilt:
        /// mobjSpreadQuery or mobjQuery. The other field is left as it was. Any exception, such as
        /// a null cell Value reaching ToString, is logged. In that case the query keeps whatever
        /// fields were set before the failure.
        /// </summary>
        private bool InitializeQryForActivityLog(FarPoint.Win.Spread.SheetView sheet)
        {
            // Stays 0 when the order-number text does not parse as a whole number, because
            // TryParse writes 0 on failure.
            Int64 intRefID = 0;
            bool isSpread;

            try
            {
                // This global flag, not the sheet passed in, picks the branch. In the spread
                // branch mobjQuery is not touched.
                isSpread = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades;
                if (isSpread)
                {
                    // The constructor gets the global query kind; the Pending case below reads the
                    // same value again to choose the caption.
                    mobjSpreadQuery = new clsSpreadClientQuery(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries);
                    mobjSpreadQuery.Exchange = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                    mobjSpreadQuery.Instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                    mobjSpreadQuery.BookType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                    mobjSpreadQuery.Symbol = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                    // The segment comes from the GetSegment lookup keyed by the row's instrument
                    // value, so an instrument missing from that map raises an exception here.
                    mobjSpreadQuery.Segment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString()];
                    // Reset to 0 first; the nested checks below are the only place that replaces
                    // it with the grid value.
                    mobjSpreadQuery.StrikePrice = 0;
                    mobjSpreadQuery.ExpDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Text.Trim();
                    mobjSpreadQuery.OptType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value).ToString();
                    mobjSpreadQuery.OrderStatusNetPos = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Text;
                    // The expiry text is trimmed, and the combined expiry is a copy of that same
                    // trimmed value.
                    mobjSpreadQuery.OrderNumber1 = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Text; mobjSpreadQuery.CombExpDt = mobjSpreadQuery.ExpDt;
                    // In this branch the internal reference ID is parsed from the order-number
                    // column. Text such as "12345" gives 12345, and non-numeric text gives 0.
                    Int64.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Text, out intRefID);
                    mobjSpreadQuery.InternalRefID = intRefID;
                    // The strike price is taken from the grid only when exchange and instrument
                    // are both specific (not "ALL") and a symbol is present. Otherwise it stays 0.
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Text != "ALL")
                    {
                        if ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString() != "ALL")
                        {
                            if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Text.Length > 0)
                            {
                                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text.Length == 0)
                                {
                                    mobjSpreadQuery.StrikePrice = 0;
                                }
                                else
                                {
                                    double dblStrikePrice = 0;
                                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text.Length > 0)
                                    {
                                        // A failed parse leaves 0. For example "1500.5" gives
                                        // 1500.5, while "abc" gives 0.
                                        double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text, out dblStrikePrice);
                                    }
                                    mobjSpreadQuery.StrikePrice = dblStrikePrice;
                                }
                            }
                        }
                    }
                    mobjSpreadQuery.ClientStatus = "Local";
                    // The row's status text picks both the window caption and OrderStatus. Status
                    // text that matches no case leaves both unchanged from their earlier values.
                    switch (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Text)
                    {
                        case "Pending":
                            // For "Pending", the caption also depends on which global query kind
                            // is active, but OrderStatus is the same for every kind.
                            if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PreviousTradesDetail)
                            {
                                this.Text = "Previous Trades Selection";
                            }
                            else if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ActivityLog)
                            {
                                this.Text = "ActivityLog Details";
                            }
                            else if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PendingTrades)
                            {
                                this.Text = "PendingTrades Selection Details";
                            }
                            else
                            {
                                this.Text = "Pending Order Selection";
                            }
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.OrdPsnding;
                            break;
                        case "Transit":
                            this.Text = "Transit Order Selection";
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.TransitSellOrder;
                            break;
                        case "Modified":
                            this.Text = "Modified Order Selection";
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.ModifiedOrder;
                            break;
                        case "Cancelled":
                            this.Text = "Cancelled Order Selection";
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.CancelledOrder;
                            break;
                        case "Frozen":
                            this.Text = "Frozen Order Selection";
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.FrozenOrder;
                            break;
                        case "Expired":
                            this.Text = "Expired Order Selection";
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.Expired;
                            break;
                        case "Returned":
                            this.Text = "Returned Order Selection";
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.ReturnedOrder;
                            break;
                        case "ALL":
                            this.Text = "ALL Outstanding Order Selection";
                            mobjSpreadQuery.OrderStatus = clsConstantsEnums.EnumQueries.AllOutStandingOrder;
                            break;
                    }
                    // BookType is assigned again here from the cell's Text. This overwrites the
                    // Value-based assignment made earlier.
                    mobjSpreadQuery.ProCli = "";
                    mobjSpreadQuery.ClientID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text;
                    mobjSpreadQuery.BookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Text;
                    mobjSpreadQuery.BookID = "";
                    mobjSpreadQuery.Product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Text;
                    mobjSpreadQuery.OMSType = "Non-OMS";
                    // From and To are both set to the current time of day in TimeSpan text form,
                    // giving a zero-length window at the moment of the call.
                    mobjSpreadQuery.FromTime = DateTime.Now.TimeOfDay.ToString();
                    mobjSpreadQuery.ToTime = DateTime.Now.TimeOfDay.ToString();
                }
                else
                {
                    // The non-spread path mirrors the spread path, with a few differences: it sets
                    // an algo flag, takes the reference ID from the internal-reference column and
                    // has one extra status case.
                    mobjQuery = new clsClientQueries(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries);
                    mobjQuery.Exchange = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                    mobjQuery.Instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                    mobjQuery.BookType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                    mobjQuery.Symbol = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                    mobjQuery.Segment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString()];
                    mobjQuery.StrikePrice = 0;
                    mobjQuery.ExpDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Text.Trim();
                    mobjQuery.OptType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value).ToString();
                    mobjQuery.OrderStatusNetPos = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Text;
                    // This column is looked up by the literal key "ORD_ALGO_FLAG" instead of a
                    // column-name field, so renaming that column breaks this line.
                    mobjQuery.AlgoNonalgo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ALGO_FLAG"].Index].Text;
                    mobjQuery.OrderNumberPending = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Text;
                    // Unlike the spread path, the reference ID here is parsed from the
                    // internal-reference column. Unparseable text gives 0.
                    Int64.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Text, out intRefID);
                    mobjQuery.InternalRefID = intRefID;
                    // Same rule as the spread path: the grid strike price is used only for a
                    // specific exchange and instrument that has a symbol.
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Text != "ALL")
                    {
                        if ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString() != "ALL")
                        {
                            if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Text.Length > 0)
                            {
                                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text.Length == 0)
                                {
                                    mobjQuery.StrikePrice = 0;
                                }
                                else
                                {
                                    double dblStrikePrice = 0;
                                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text.Length > 0)
                                    {
                                        double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text, out dblStrikePrice);
                                    }
                                    mobjQuery.StrikePrice = dblStrikePrice;
                                }
                            }
                        }
                    }
                    mobjQuery.ClientStatus = "Local";
                    switch (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Text)
                    {
                        case "Pending":
                            if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PreviousTradesDetail)
                            {
                                this.Text = "Previous Trades Selection";
                            }
                            else if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ActivityLog)
                            {
                                this.Text = "ActivityLog Details";
                            }
                            else if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PendingTrades)
                            {
                                this.Text = "PendingTrades Selection Details";
                            }
                            else
                            {
                                this.Text = "Pending Order Selection";
                            }
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.OrdPsnding;
                            break;
                        case "Transit":
                            this.Text = "Transit Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.TransitSellOrder;
                            break;
                        case "Modified":
                            this.Text = "Modified Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.ModifiedOrder;
                            break;
                        case "Cancelled":
                            this.Text = "Cancelled Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.CancelledOrder;
                            break;
                        case "Frozen":
                            this.Text = "Frozen Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.FrozenOrder;
                            break;
                        case "Expired":
                            this.Text = "Expired Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Expired;
                            break;
                        case "Returned":
                            this.Text = "Returned Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.ReturnedOrder;
                            break;
                        case "ALL":
                            this.Text = "ALL Outstanding Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.AllOutStandingOrder;
                            break;
                        // This status exists only in the non-spread path. A spread row with this
                        // status falls through its switch without changes.
                        case "GTDt Blocked":
                            this.Text = "GTDt Blocked Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.GTD_blocked;
                            break;
                    }
                    mobjQuery.ProCli = "";
                    mobjQuery.ClientID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text;
                    mobjQuery.BookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Text;
                    mobjQuery.BookID = "";
                    mobjQuery.Product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Text;
                    mobjQuery.OMSType = "Non-OMS";
                    mobjQuery.FromTime = DateTime.Now.TimeOfDay.ToString();
                    mobjQuery.ToTime = DateTime.Now.TimeOfDay.ToString();
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "InitializeQryForActivityLog", ex, "",
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
            return true;
        }

        /// <summary>
        /// Runs the given query on the calling thread and then shows the results. The ref argument
        /// is stored in the mobjQuery field, so every later read of mobjQuery on this form sees
        /// this object.
        /// </summary>
        private void ManualDoWork(ref clsClientQueries mobjquery)
        {
            try
            {
                mobjQuery = mobjquery;
                // Part queries must be prepared before the result calls below run.
                mobjQuery.GetPartQueries();
                // "BUY" or "SELL" loads only that side. Any other value, such as an empty string,
                // loads both sides, buy first.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResultsPreviousTrades(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResultsPreviousTrades(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResultsPreviousTrades("BUY");
                    mobjQuery.ShowResultsPreviousTrades("SELL");
                }
                // Called directly, not raised by a background worker, so it runs right after the
                // queries on the same thread.
                ManualRunWorkerCompleted();
            }
            catch (Exception ex)
            {

                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "ManualDoWork", ex, "",
                   clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// This method checks whether the dataview if empty and if empty displays appropriate & the form will be not be shown
        /// Else the dataview will be binded to the DataSource for PreviousTrades and then shows the result
        /// </summary>
        private void ManualRunWorkerCompleted()
        {
            try
            {
                // Both tables must be empty for the no-data path; a single row on either side
                // shows the form.
                if (mobjQuery.DtBuyPendTrade.Rows.Count == 0 && mobjQuery.DtSellPendTrade.Rows.Count == 0)
                {
                    btnRefresh.Enabled = true;
                    bool blnShowBulkSelWindow = false;
                    // When the client query form is open, the no-data message goes to it. That
                    // form gets false, so no bulk selection window is shown.
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(blnShowBulkSelWindow, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                    }
                    else
                    {
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                        if (btnRefresh.Enabled == false)
                        {
                            pnlButtons.Enabled = true;
                            fpSpreadBuy.Enabled = true;
                            fpSpreadSell.Enabled = true;
                            this.DisplayFormCaption();
                        }
                    }
                    return;
                }
                // These calls work on the MDI form's shared gobjfrmPreviousTrades instance, which
                // is not necessarily this object. The form is shown first, then its data is bound,
                // displayed and a row selected, in that order.
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Show();
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.BindDatatableToDatasource();
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowPreviousTrades();
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.SelectSpreadRow();
                // After results are shown, the client query form that started the search is closed
                // if it is open.
                if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                {
                    clsMain.gobjFrmMdi._objfrmClientQuery.Close();
                }
                // The buttons panel and both grids are enabled again only when the Refresh button
                // is disabled.
                if (btnRefresh.Enabled == false)
                {
                    pnlButtons.Enabled = true;
                    fpSpreadBuy.Enabled = true;
                    fpSpreadSell.Enabled = true;
                    this.DisplayFormCaption();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "ManualRunWorkerCompleted", ex, "",
            clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// Starts or stops the auto-refresh timer from the user setting. Only the value 1 turns it
        /// on; any other value stops it.
        /// </summary>
        public void EnableDisableTimer()
        {
            try
            {
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    tmrAutoRefresh.Enabled = true;
                    // Ticks every 2000 ms (two seconds), which caps how often notifications can
                    // turn into a refresh.
                    tmrAutoRefresh.Interval = 2000;
                    tmrAutoRefresh.Start();
                }
                else
                {
                    tmrAutoRefresh.Enabled = false;
                    tmrAutoRefresh.Stop();
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "EnableDisableTimer", ex, "",
         clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// Refreshes only when UpdateSelForm has set the flag since the last refresh. Clearing it
        /// afterwards means several notifications received within one interval give just one
        /// refresh.
        /// </summary>
        private void tmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isAutoRefreshOn)
                {
                    // Reuses the Refresh button's click handler, so an auto-refresh does the same
                    // work as a manual one.
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                    isAutoRefreshOn = false;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades_tmrAutoRefresh_Tick", "", ex, "",
         clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);

            }
        }

        /// <summary>
        /// Sends the product conversion for whichever grid is marked selected, with "B" for buy and
        /// "S" for sell. Buy is checked first and wins if both flags are set. If neither is set,
        /// nothing happens.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (BuySpreadSelected)
                {
                    SendMultipleProductConversion("B", fpSpreadBuy_Sheet1);
                }
                else if (SellSpreadSelected)
                {
                    SendMultipleProductConversion("S", fpSpreadSell_Sheet1);
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "btnOK_Click", ex, "",
         clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// Closes the product-conversion panel and undoes its layout change.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                pnlProdConversion.Visible = false;
                // Shrinks the form by 32 pixels and re-enables Convert. This only restores the
                // original size if the panel was opened with the matching IncDecHeight(true).
                IncDecHeight(false);
                cboToProduct.Items.Clear();
                // The trade modify form is closed too, if one is open.
                if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null) { clsMain.gobjFrmMdi.gobjfrmTrdModify.Close(); }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "btnCancel_Click", ex, "",
         clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        private void cboToProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Receives change notifications and, on the UI thread, marks that a refresh is due. The
        /// refresh itself is not done here. It happens on the next tmrAutoRefresh tick.
        /// </summary>
        public void UpdateSelForm(RaldeVia.MiraVex.clsConstantsEnums.AutoRefreshParameters autoRefresh)
        {
            try
            {
                // Calls from another thread are re-sent synchronously through Invoke to the UI
                // thread, then this call returns. Only the UI-thread pass does the matching.
                if (this.InvokeRequired)
                {
                    this.Invoke(new RaldeVia.MiraVex.UpdateSelOrders(this.UpdateSelForm), autoRefresh);
                    return;
                }
                // Notifications are ignored unless the user's auto-refresh setting is 1.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    if (this.mobjQuery != null)
                    {
                        string strSecId = string.Empty;
                        // For equity ("E") the notification's security ID is compared with the
                        // query's Symbol; for other segments it is compared with SecurityID.
                        if (autoRefresh.Segment == "E")
                        {
                            strSecId = this.mobjQuery.Symbol;
                        }
                        else
                        {
                            strSecId = this.mobjQuery.SecurityID;
                        }
                        // All four conditions must pass. An empty security or client on the query,
                        // and "ALL" for exchange or segment, each match any value. For example,
                        // with Segment "E", Symbol "ABC", an empty ClientID, Exchange "ALL" and
                        // query Segment "E", a notification for "ABC" on any exchange for any
                        // client sets the flag.
                        if ((autoRefresh.SecurityId == strSecId || string.IsNullOrEmpty(strSecId)) &&
                                (autoRefresh.Client == this.mobjQuery.ClientID || string.IsNullOrEmpty(this.mobjQuery.ClientID)) &&
                            (autoRefresh.Exch == this.mobjQuery.Exchange || this.mobjQuery.Exchange == "ALL") &&
                                (autoRefresh.Segment == this.mobjQuery.Segment || this.mobjQuery.Segment == "ALL"))
                        {
                            isAutoRefreshOn = true;
                        }
                    }
                    else
                    {
                        // With no query yet, the global auto-refresh parameters are used for
                        // matching.
                        var checkParam = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.autoRef;
                        if (autoRefresh.SecurityId == checkParam.SecurityId || string.IsNullOrEmpty(checkParam.SecurityId))
                        {
                            if (autoRefresh.Client == checkParam.Client || string.IsNullOrEmpty(checkParam.Client))
                            {
                                if (autoRefresh.Exch == checkParam.Exch || checkParam.Exch == "ALL")
                                {
                                    if (autoRefresh.Segment.Equals("E"))
                                    {
                                        if ("EQU".Equals(checkParam.Segment))
                                        {
                                            isAutoRefreshOn = true;
                                        }
                                    }
                                    else if (autoRefresh.Segment.Equals("D"))
                                    {
                                        if ("FUTIDX".Equals(checkParam.Segment) || "FUTIVX".Equals(checkParam.Segment)
                                                || "FUTSTK".Equals(checkParam.Segment) || "OPTIDX".Equals(checkParam.Segment)
                                                || "OPTSTK".Equals(checkParam.Segment))
                                        {
                                            isAutoRefreshOn = true;
                                        }
                                    }
                                }
                            }
                        }
                        isAutoRefreshOn = true;
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades:UpdateForm", "", ex, "",
         clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// Grows (true) or shrinks (false) the form by 32 pixels. Calls must be paired, because
        /// each one changes the current height and does not set an absolute value. Shrinking also
        /// re-enables the Convert button.
        /// </summary>
        public void IncDecHeight(bool val)
        {
            try
            {
                if (val)
                {
                    this.Height = this.Height + 32;
                }
                else
                {
                    this.Height = this.Height - 32;
                    btnConvert.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "IncDecHeight", ex, "",
       clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// Exports non-empty buy and sell grids into one Excel workbook in the background. The
        /// Export button stays disabled until the export task finishes or the dialog is cancelled,
        /// which blocks overlapping exports.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                btnExport.Enabled = false;
                string lstrFileName = "";
                SaveFileDialog sfd = new SaveFileDialog();
                // The default name is "PreviousTrades_" followed by the abbreviated month and
                // two-digit day of the current date.
                sfd.FileName = "PreviousTrades_" + DateTime.Now.ToString("MMMdd");
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Clones are exported so that renaming the sheets does not change the live
                    // grids.
                    FarPoint.Win.Spread.SheetView tempSheets1 = fpSpreadBuy_Sheet1.Clone();
                    FarPoint.Win.Spread.SheetView tempSheets2 = fpSpreadSell_Sheet1.Clone();

                    lstrFileName = sfd.FileName;

                    tempSheets1.SheetName = "Buy";
                    tempSheets2.SheetName = "Sell";

                    FarPoint.Win.Spread.FpSpread DummySpread = new FarPoint.Win.Spread.FpSpread();
                    // A side with no rows is left out of the workbook.
                    if (this.fpSpreadBuy_Sheet1.Rows.Count > 0)
                    {
                        DummySpread.Sheets.Add(tempSheets1);
                    }
                    if (this.fpSpreadSell_Sheet1.Rows.Count > 0)
                    {
                        DummySpread.Sheets.Add(tempSheets2);
                    }
                    // The export runs on a thread-pool task. The continuation is scheduled on the
                    // UI context because it touches a control. It runs whether or not the export
                    // succeeded, and any exception inside the task is not seen by the catch below.
                    Task.Run(() =>
                    {
                        // ".xls" is always appended, so choosing "trades.xls" in the dialog writes
                        // "trades.xls.xls".
                        RaldeVia.MiraVex.clsFunctions.ExportData
                            (DummySpread, lstrFileName + ".xls");
                    }).ContinueWith(t => { btnExport.Enabled = true; }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else
                {
                    btnExport.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmPreviousTrades", "btnExport_Click", ex, "",
        clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(). The base form disposal
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
