/*
 * Finishes the client query form's four queries: pending orders, pending trades, previous trades
 * and activity log. Each result callback shows the matching MDI child window when the query
 * succeeded, or puts the message in lblError when it did not, and then re-enables OK. The form
 * also saves and restores the column order chosen in lstbxSort through SettingsManager.
 * GetSortingOrder fills sortList, and the two GetSortList methods turn lstbxSort's items into an
 * order-by string through that map. DisplayErrorMsg turns numeric result codes into label text,
 * using a shared static flag for previous-trades queries.
 */
#region Namespace
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using RaldeVia.MiraVex;
using System.Diagnostics;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RKLib.ExportData;
#endregion



namespace EvtaNo.BNCSUI
{
    public partial class frmClientQuery : System.Windows.Forms.Form
    {
        /// <summary>
        /// Callback after successfull data from responce for pending order data retrieval
        /// </summary>
        private void isSucessFullPendingOrder(bool isVal, string msg)
        {
            // Any exception is logged and swallowed. If it is raised before btnOk is re-enabled,
            // the button keeps its current state.
            try
            {
                // On success the open method moves itself onto the UI thread, so only the failure
                // branch needs its own thread check here.
                if (isVal)
                    OpenPendingOrder();
                else
                {
                    // When called from a worker thread, this runs the same callback with the same
                    // arguments on the UI thread and returns. Invoke waits for it to finish, so
                    // the label and button in this branch are set only on the UI thread.
                    if (InvokeRequired) { Invoke(new delNoDataFound(isSucessFullPendingOrder), new object[] { isVal, msg }); return; }
                    lblError.Text = msg;
                }
                // Reached after both branches so OK can be pressed for another query. On the
                // failure path this happens in the marshalled call.
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_isSucessFullPendingOrder", ex);
            }
        }

        /// <summary>
        /// Shows Pending Orders data
        /// </summary>
        void OpenPendingOrder()
        {
            try
            {
                // Invoke blocks until the UI-thread copy has finished. The return keeps the window
                // from being shown and filled a second time on the calling thread.
                if (InvokeRequired) { Invoke(new delOpenDelegate(OpenPendingOrder)); return; }
                lblError.Text = string.Empty;
                // The target window is shown before its data is loaded, and frmClientQueryClosing
                // is called only after both steps have finished.
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Show();
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.ShowPendingOrder();
                frmClientQueryClosing();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_OpenPendingOrder", ex);
            }
        }

        /// <summary>
        /// Callback after successfull data from responce for pending trades data retrieval
        /// </summary>
        private void isSucessFullPendingTrades(bool isVal, string msg)
        {
            try
            {
                if (isVal)
                    OpenPendingTrades();
                else
                {
                    // Same thread hand-off as the pending-order callback, re-entering with the
                    // same arguments.
                    if (InvokeRequired) { Invoke(new delNoDataFound(isSucessFullPendingTrades), new object[] { isVal, msg }); return; }
                    lblError.Text = msg;
                }
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_isSucessFullPendingTrades", ex);
            }
        }

        /// <summary>
        /// Callback after successfull data from responce for activity log data retrieval
        /// </summary>
        private void isSucessActivityLog(bool isVal, string msg)
        {
            try
            {
                // Success hands off to OpenActivityLog, which does its own thread check. Failure
                // shows msg in lblError.
                if (isVal)
                    OpenActivityLog();
                else
                {
                    // Same thread hand-off as the other callbacks.
                    if (InvokeRequired) { Invoke(new delNoDataFound(isSucessActivityLog), new object[] { isVal, msg }); return; }
                    lblError.Text = msg;
                }
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_isSucessActivityLog", ex);
            }
        }

        /// <summary>
        /// Callback after successfull data from responce for previous trades data retrieval
        /// </summary>
        private void isSucessFullTrades(bool isVal, string msg)
        {
            try
            {
                if (isVal)
                    OpenPrevTrades();
                else
                {
                    // Same thread hand-off as the other callbacks, here for the previous-trades
                    // query.
                    if (InvokeRequired) { Invoke(new delNoDataFound(isSucessFullTrades), new object[] { isVal, msg }); return; }
                    lblError.Text = msg;
                }
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_isSucessFullTrades", ex);
            }
        }

        /// <summary>
        /// Displays Pending Trades data
        /// </summary>
        void OpenPendingTrades()
        {
            try
            {
                // Same marshalling as OpenPendingOrder, then the pending-trades window is shown
                // and filled.
                if (InvokeRequired) { Invoke(new delOpenDelegate(OpenPendingTrades)); return; }
                lblError.Text = string.Empty;
                clsMain.gobjFrmMdi.gobjfrmPendingTrades.Show();
                clsMain.gobjFrmMdi.gobjfrmPendingTrades.ShowPendingTrades();
                frmClientQueryClosing();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_OpenPendingTrades", ex);
            }
        }

        /// <summary>
        /// Displays Previous Trades data
        /// </summary>
        void OpenPrevTrades()
        {
            try
            {
                // Same marshalling as OpenPendingOrder, for the previous-trades window.
                if (InvokeRequired) { Invoke(new delOpenDelegate(OpenPrevTrades)); return; }
                lblError.Text = string.Empty;
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Show();
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowPreviousTrades();
                frmClientQueryClosing();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_OpenPrevTrades", ex);
            }
        }

        /// <summary>
        /// Displays Activity Log Data
        /// </summary>
        void OpenActivityLog()
        {
            try
            {
                // Same marshalling as OpenPendingOrder, for the activity-log window.
                if (InvokeRequired) { Invoke(new delOpenDelegate(OpenActivityLog)); return; }
                lblError.Text = string.Empty;
                clsMain.gobjFrmMdi.gobjfrmActivityLog.Show();
                clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowActivityLog();
                frmClientQueryClosing();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "client Query", "frmClientQuery_OpenActivityLog", ex);
            }
        }

        /// <summary>
        /// Saves Sorting Order
        /// </summary>
        void SaveSortSetting(string pstrsheet)
        {
            try
            {
                // Stores lstbxSort's current items under the sheet key first, so the SaveSettings
                // call that follows writes out the new order. Swapping these two steps would save
                // the old order.
                SettingsManager.SetSortingOrderForClientQuery(pstrsheet, lstbxSort);
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "frmClientQuery", "frmClientQuery_savesortsetting", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
        }

        /// <summary>
        /// Gets Sorting Order
        /// </summary>
        void GetSortingOrder(string pstrsheet)
        {
            try
            {
                // Settings are reloaded from ApplicationSettingsXMLPath on every call, so sortList
                // reflects the file's current content rather than anything cached earlier.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                // sortList is passed by ref and filled for this sheet. Both order-by builders
                // below read it, so this call must come first.
                SettingsManager.GetSortingOrderForClientQuery(pstrsheet, ref sortList);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "frmClientQuery", "frmClientQuery_getSortingOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
        }

        /// <summary>
        /// Gets Sort List For Sell order
        /// </summary>
        private string GetSortListSell()
        {
            try
            {
                string strOrderBy = string.Empty;
                string order = string.Empty;
                // Walks the list in its displayed order, so the position of an item in lstbxSort
                // sets its priority in the result.
                for (int index = 0; index < lstbxSort.Items.Count; index++)
                {
                    sortList.TryGetValue(lstbxSort.Items[index].ToString(), out order);
                    // Only items whose mapped column name is not empty add anything to the result.
                    if (order != string.Empty)
                    {
                        strOrderBy += order;
                        // In this sell variant only the order number, trade number and time
                        // columns sort descending. Every other column is added with no direction.
                        switch (order)
                        {
                            case "ORD_ORDER_NO":
                                // The comma is left off when this item's text equals the last
                                // item's text, so the string does not end in a separator.
                                if (lstbxSort.Items[index].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += " desc";
                                else
                                    strOrderBy += " desc,";
                                break;
                            case "ORD_TRD_EXCH_TRADE_NO":
                            case "EXCHTRDORDERNO":
                                if (lstbxSort.Items[index].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += " desc";
                                else
                                    strOrderBy += " desc,";
                                break;
                            case "ORD_TRADE_TIME":
                            case "DATETIME":
                                if (lstbxSort.Items[index].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += " desc";
                                else
                                    strOrderBy += " desc,";
                                break;
                            default:
                                // A column with no direction only gets a separating comma, and
                                // gets nothing at all when it matches the last item.
                                if (lstbxSort.Items[index].ToString() != lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += ",";
                                break;
                        }
                    }
                }
                return strOrderBy;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "frmClientQuery", "getSortList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
                // An empty return tells the caller to apply no ordering.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets Sorting List
        /// </summary>
        private string GetSortList()
        {
            try
            {
                string strOrderBy = string.Empty;
                string order = string.Empty;
                for (int index = 0; index < lstbxSort.Items.Count; index++)
                {
                    sortList.TryGetValue(lstbxSort.Items[index].ToString(), out order);
                    // Only items mapped to a non-empty column name are added to the string.
                    if (order.Length > 0)
                    {
                        strOrderBy += order;
                        // Example: items mapped to ORD_ORDER_NO and then ORD_TRADE_TIME give
                        // "ORD_ORDER_NO desc,ORD_TRADE_TIME desc". The first item is not the last,
                        // so it gets " desc," and the second gets " desc".
                        switch (order)
                        {
                            case "ORD_ORDER_NO":
                                if (lstbxSort.Items[index].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += " desc";
                                else
                                    strOrderBy += " desc,";
                                break;
                            case "ORD_TRD_EXCH_TRADE_NO":
                            case "EXCHTRDORDERNO":
                                if (lstbxSort.Items[index].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += " desc";
                                else
                                    strOrderBy += " desc,";
                                break;
                            case "ORD_TRADE_TIME":
                            case "DATETIME":
                            // Unlike GetSortListSell, LAST_UPDT_TIME sorts descending here.
                            case "LAST_UPDT_TIME":
                                if (lstbxSort.Items[index].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += " desc";
                                else
                                    strOrderBy += " desc,";
                                break;
                            // ORD_ORDER_PRICE also sorts descending only in this variant. In the
                            // sell variant it falls to the default case and gets no direction.
                            case "ORD_ORDER_PRICE":
                                if (lstbxSort.Items[index].ToString() == lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += " desc";
                                else
                                    strOrderBy += " desc,";
                                break;
                            default:
                                if (lstbxSort.Items[index].ToString() != lstbxSort.Items[lstbxSort.Items.Count - 1].ToString())
                                    strOrderBy += ",";
                                break;
                        }
                    }
                }
                return strOrderBy;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTIMEMONITOR, "frmClientQuery", "getSortList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
                // An empty return tells the caller to apply no ordering.
                return string.Empty;
            }
        }

        #region Event handler

        /// <summary>
        /// Choosing "ALL" disables the client id field. Any other choice enables it only when the
        /// user is not OPERATOR_SPEEDEX_USER, so for that user type the field keeps its current
        /// Enabled state.
        /// </summary>
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboProCli.Text.ToString() == "ALL")
            {
                txtClientId.Enabled = false;
            }
            else if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) { txtClientId.Enabled = true; }
        }

        private void dtpFrom_Enter(object sender, EventArgs e)
        {
            // Sets the picker's focus using the day-month-year hour-minute format when the user
            // enters the from-date control.
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpFrom, clsConstantsEnums.DateTimePickerFormat.DDMMYYYYHHMM);
        }

        private void dtpToTime_Enter(object sender, EventArgs e)
        {
            // Same focus handling as dtpFrom, for the to-time picker.
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpToTime, clsConstantsEnums.DateTimePickerFormat.DDMMYYYYHHMM);
        }

        #endregion

        /// <summary>
        /// Displays Error messages based on the result from response
        /// </summary>
        public void DisplayErrorMsg(int error)
        {
            // OK is re-enabled before any branch is taken, so it happens for every code.
            btnOk.Enabled = true;

            // Code 3 clears any earlier message. Codes 1 and 2 set text, and any other code leaves
            // the label unchanged.
            if (error == 3)
                lblError.Text = string.Empty;
            else
            {
                // For previous-trades queries, the first report while the shared gbChkForNoRecords
                // flag is false only sets the flag and shows nothing. Example: with the flag
                // false, code 1 sets the flag and leaves the label as it is. A later code 1 then
                // shows "No Records Found".
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries.Equals(RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.QTPreviousTrades)
                && (!RaldeVia.MiraVex.clsVariables.gbChkForNoRecords))
                {
                    RaldeVia.MiraVex.clsVariables.gbChkForNoRecords = true;
                }
                else if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries.Equals(RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.QTPreviousTrades))
                {

                    if (RaldeVia.MiraVex.clsVariables.gbChkForNoRecords)
                    {
                        if (error == 1)
                            lblError.Text = "No Records Found";
                        else if (error == 2)
                            lblError.Text = "Some error has occurred. Please contact system administrator";
                    }
                }
                else
                {
                    // Every other query type shows the message for codes 1 and 2 straight away,
                    // with no flag check.
                    if (error == 1)
                        lblError.Text = "No Records Found";
                    else if (error == 2)
                        lblError.Text = "Some error has occurred. Please contact system administrator";
                }
            }
        }
    }
}
