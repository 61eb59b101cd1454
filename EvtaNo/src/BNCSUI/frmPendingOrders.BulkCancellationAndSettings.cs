/*
 * Part of the pending-orders form: it tears the form down on close, moves background load results
 * onto the UI thread, cancels every checked row of the buy and sell grids in one pass, saves grid
 * column layouts under keys picked from the current view flags, and runs the order query on a
 * BackgroundWorker. bwPendingOrders_DoWork stores the query object it receives in mobjQuery, and
 * BulkOrderCancellation later uses that field to look up serial numbers. Closing the form goes
 * through frmPendingOrders_FormClosed to UnLoadForm, which detaches event handlers and resets the
 * shared bulk-modify flags. UpdateForm is a handler of the DbUpdate.UpdatedOrders event and
 * refreshes only when auto-refresh is on for the user.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : Form
    {
        #region " Private Subs "

        /// <summary>
        /// Detaches this form from the static DbUpdate events and the socket events, resets shared
        /// flags, closes child windows and releases the form from the MDI parent. A static event
        /// keeps a reference to each handler's target, so any handler left attached keeps the
        /// closed form reachable and can still run against its disposed controls.
        /// </summary>
        private void UnLoadForm()
        {
            RaldeVia.MiraVex.DbUpdate.UpdatedOrders -= UpdateForm;
            RaldeVia.MiraVex.DbUpdate.UpdatedSelOrders -= UpdateSelForm;
            clsBALCommon.gobjclsDbUpdate.makeEventNull();

            // The socket object may never have been assigned, and removing a handler through a
            // null reference would throw, so the whole block is skipped in that case.
            if (mobjMatrixSock != null)
            {
                mobjMatrixSock.TC_INT_ERROR_RSP_Received -= mobjMatrixSock_TC_INT_ERROR_RSP_Received;
                mobjMatrixSock.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved -= mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved;
                mobjMatrixSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved;
                mobjMatrixSock.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved;
                mobjMatrixSock.TC_INT_DRV_ORDER_CANCEL_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved;
                mobjMatrixSock.TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved -= mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved;
                mobjMatrixSock.TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved -= mobjMatrixSock_TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved;
                mobjMatrixSock.TcpObj_QryModCanOrderRespData -= mobjMatrixSock_TcpObj_QryModCanOrderRespData_Recieved;
                mobjMatrixSock.TC_INT_TRAILING_ORDER_DTLS_RESP -= mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved;
                mobjMatrixSock.TC_INT_CURR_NSE_OM_RESP_Recieved -= mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved;
                mobjMatrixSock.TC_INT_CURR_NSE_OC_RESP_Recieved -= mobjMatrixSock_TC_INT_CURR_NSE_OC_RESP_Recieved;
                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OM_RESP_Recieved -= mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved;
                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OC_RESP_Recieved -= mobjMatrixSock_TC_INT_CURR_NSE_SPD_OC_RESP_Recieved;
                mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received -= mobjMatrixSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received;
                mobjMatrixSock.TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received -= mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received;
                mobjMatrixSock.TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received -= mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received;
                mobjMatrixSock.TC_INT_OC_CONFIRMATION_RESP_Recieved -= mobjMatrixSock_TC_INT_OC_CONFIRMATION_RESP_Recieved;
                mobjMatrixSock.TC_INT_CMD_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved;
                mobjMatrixSock.TC_INT_CMD_ORDER_CANCEL_RSP_Recieved -= mobjMatrixSock_TC_INT_CMD_ORDER_CANCEL_RSP_Recieved;
                mobjMatrixSock.TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received -= mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received;
                mobjMatrixSock.TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received -= mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received;

                mobjMatrixSock.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received -= mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received;
                mobjMatrixSock.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW -= mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW;
            }

            // The flags are reset only when they equal 1, so any other value is left as it is. For
            // example, a flag holding 2 is still 2 after unload.
            if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
            {
                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
            }

            if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
            {
                clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
            }

            // The GTD child window is closed only if the MDI parent still holds a reference to it.
            if (clsMain.gobjFrmMdi.gobjfrmGTD != null)
            {
                clsMain.gobjFrmMdi.gobjfrmGTD.Close();
            }

            clsVariables.gbModCanBuy = false;
            clsVariables.gbModCanSELL = false;

            // Uses the Win32 call to bring this window's handle to the foreground while the child
            // windows are still being closed.
            clsUICommon.Win32Helper.SetForegroundWindow(Handle);

            if (clsMain.gobjFrmMdi.frmTrailingOrderDetails != null)
            {
                clsMain.gobjFrmMdi.frmTrailingOrderDetails.FormClose();
            }

            // The MDI reference is cleared after the release, so later code on the parent sees no
            // open pending-orders form.
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
            clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
        }

        /// <summary>
        /// Callback matching delNoDataFound for the spread view. When called off the UI thread it
        /// calls itself again through Invoke with the same arguments and returns, so the rest runs
        /// only once, on the UI thread. Success opens the spread view and failure shows msg. In
        /// both cases cmdRefresh is enabled again, but only on the UI-thread pass.
        /// </summary>
        private void isSuccessFullSpreadPendingOrd(bool isVal, string msg)
        {
            if (isVal)
            {
                if (InvokeRequired)
                {
                    Invoke(new delNoDataFound(isSuccessFullSpreadPendingOrd), new object[] { isVal, msg });
                    return;
                }
                OpenSpreadPendingOrder();
            }
            else
            {
                if (InvokeRequired)
                {
                    Invoke(new delNoDataFound(isSuccessFullSpreadPendingOrd), new object[] { isVal, msg });
                    return;
                }
                else
                {
                    lblErrMsg.Text = msg;
                }
            }
            cmdRefresh.Enabled = true;
        }

        /// <summary>
        /// Same pattern as isSuccessFullSpreadPendingOrd for the normal view. Success opens the
        /// pending-order grid, failure puts msg in lblErrMsg, and the refresh button is enabled
        /// again on the UI thread.
        /// </summary>
        private void isSucessFull(bool isVal, string msg)
        {
            if (isVal)
            {
                if (InvokeRequired)
                {
                    Invoke(new delNoDataFound(isSucessFull), new object[] { isVal, msg });
                    return;
                }
                OpenPendingOrder();
            }
            else
            {
                if (InvokeRequired)
                {
                    Invoke(new delNoDataFound(isSucessFull), new object[] { isVal, msg });
                    return;
                }
                else
                {
                    lblErrMsg.Text = msg;
                }
            }
            cmdRefresh.Enabled = true;
        }

        /// <summary>
        /// Checks the thread itself, so callers on any thread can use it. The old error text is
        /// cleared before the grid is rebuilt by ShowPendingOrder.
        /// </summary>
        private void OpenPendingOrder()
        {
            if (InvokeRequired)
            {
                Invoke(new delOpenPendingOrder(OpenPendingOrder), new object[] { });
                return;
            }
            this.lblErrMsg.Text = string.Empty;

            ShowPendingOrder();
        }

        /// <summary>
        /// Spread counterpart of OpenPendingOrder. It also marshals to the UI thread itself before
        /// clearing the error label and calling ShowSpreadPendingOrder.
        /// </summary>
        private void OpenSpreadPendingOrder()
        {
            if (InvokeRequired)
            {
                Invoke(new delOpenSpreadPendingOrder(OpenSpreadPendingOrder), new object[] { });
                return;
            }
            this.lblErrMsg.Text = string.Empty;

            ShowSpreadPendingOrder();
        }

        /// <summary>
        /// Works in two passes over both grids. The first pass counts the checked rows and aborts
        /// before any order is sent if any checked row has product COVER. After a Yes confirmation,
        /// the second pass sends one cancellation per checked row, buy grid first. Any per-row
        /// failure (session check or a zero serial) returns at once, so rows already sent stay sent
        /// and later rows are never processed.
        /// </summary>
        private void BulkOrderCancellation()
        {
            try
            {
                // isBool is reused for every row. TryParse sets it to false when parsing fails, so
                // a checkbox cell whose text is not a boolean counts as unchecked.
                bool isBool = false;
                int selCnt = 0, lngMaxSerialNo = 0, intMaxSerialNo = 0;
                double brnOrdNo;
                string segment = string.Empty, mstrExchId = string.Empty, bookType = string.Empty, symbol = string.Empty;

                for (int loopCount = 0; loopCount < fpBuy_Sheet1.RowCount; loopCount++)
                {
                    if (fpBuy_Sheet1.Cells[loopCount, 0].Value != null)
                    {
                        bool.TryParse(fpBuy_Sheet1.Cells[loopCount, 0].Value.ToString(), out isBool);
                        if (isBool)
                        {
                            if (fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["ORD_PRODUCTID"].Index].Value.ToString() == "COVER")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("COVER Orders cancellation not allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            // selCnt counts across both grids: 2 checked buy rows and 1 checked
                            // sell row give 3. Only whether it is above zero matters.
                            selCnt = selCnt + 1;
                        }
                    }
                }

                for (int loopCount = 0; loopCount < fpSell_Sheet1.RowCount; loopCount++)
                {
                    if (fpSell_Sheet1.Cells[loopCount, 0].Value != null)
                    {
                        bool.TryParse(fpSell_Sheet1.Cells[loopCount, 0].Value.ToString(), out isBool);
                        if (isBool)
                        {
                            if (fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["ORD_PRODUCTID"].Index].Value.ToString() == "COVER")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("COVER Orders cancellation not allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            selCnt = selCnt + 1;
                        }
                    }
                }

                if (selCnt > 0)
                {
                    DialogResult res = MessageBox.Show("Do you want to cancel the order?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Any answer other than Yes re-enables the buttons and leaves every order
                    // untouched.
                    if (res != DialogResult.Yes)
                    {
                        DisableEnableButtons(true);
                        return;
                    }

                    if (res == DialogResult.Yes)
                    {
                        DisableEnableButtons(false);
                    }


                    for (int loopCount = 0; loopCount < fpBuy_Sheet1.RowCount; loopCount++)
                    {
                        if (fpBuy_Sheet1.Cells[loopCount, 0].Value != null)
                        {
                            bool.TryParse(fpBuy_Sheet1.Cells[loopCount, 0].Value.ToString(), out isBool);
                            if (isBool)
                            {


                                // UserType 'T' without the remote flag takes the order number from
                                // ORD_ORDER_NO; every other case uses EXCH_ORD_ORDER_NO. The
                                // number is parsed as a double, and text that does not parse gives
                                // 0.
                                if (clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gbRemoteFlag == false)
                                {
                                    double.TryParse(fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out brnOrdNo);
                                }
                                else
                                {
                                    double.TryParse(fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out brnOrdNo);
                                }
                                // The segment is looked up from the row's INSTRUMENT text and is
                                // then used by the session check, the serial lookup and the send
                                // call.
                                segment = clsBALCommon.gobjclsVariable.GetSegment[fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString()];
                                mstrExchId = fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                                bookType = fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                                symbol = fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["SYMBOL"].Index].Value.ToString();
                                // A failed session check stops the whole bulk operation at this
                                // row and re-enables the buttons; rows processed before it have
                                // already been sent.
                                if (!CheckSession(mstrExchId, bookType, segment, "Cancellation", symbol))
                                {
                                    DisableEnableButtons(true);
                                    return;
                                }

                                // Local users other than the Speedex operator type get the latest
                                // serial from the database through mobjQuery, which must already
                                // be set by bwPendingOrders_DoWork. Speedex or remote users take
                                // it from the grid's ORD_SERIAL_NO column. In both cases a value
                                // that does not parse as an int becomes 0.
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gbRemoteFlag == false)
                                {
                                    int.TryParse(mobjQuery.GetMaxSerialNo(brnOrdNo, segment).ToString(), out intMaxSerialNo);
                                    lngMaxSerialNo = intMaxSerialNo;
                                }
                                else
                                {
                                    int.TryParse(fpBuy_Sheet1.Cells[loopCount, fpBuy_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out intMaxSerialNo);
                                    lngMaxSerialNo = intMaxSerialNo;
                                }

                                // A zero serial, whether none was found or the value did not
                                // parse, stops the operation with a refresh hint.
                                if (lngMaxSerialNo == 0)
                                {
                                    lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                    DisableEnableButtons(true);
                                    return;
                                }


                                // Local mode sends through SendOrderCancellation. Remote mode
                                // sends through Send_Remote_Ord_Cancel, which also receives the
                                // sheet the row came from.
                                if (clsVariables.gbRemoteFlag == false)
                                {
                                    DisableEnableButtons(false);
                                    clsMain.gobjFrmMdi.SendOrderCancellation(segment, brnOrdNo, lngMaxSerialNo);
                                }
                                else
                                {
                                    DisableEnableButtons(false);
                                    clsMain.gobjFrmMdi.Send_Remote_Ord_Cancel(segment, brnOrdNo, lngMaxSerialNo, fpBuy_Sheet1,"");
                                }
                            }
                        }
                    }

                    // The sell grid goes through the same per-row steps as the buy grid and stops
                    // on the same failures.
                    for (int loopCount = 0; loopCount < fpSell_Sheet1.RowCount; loopCount++)
                    {
                        if (fpSell_Sheet1.Cells[loopCount, 0].Value != null)
                        {
                            bool.TryParse(fpSell_Sheet1.Cells[loopCount, 0].Value.ToString(), out isBool);
                            if (isBool)
                            {
                                if (clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gbRemoteFlag == false)
                                {
                                    double.TryParse(fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out brnOrdNo);
                                }
                                else
                                {
                                    double.TryParse(fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out brnOrdNo);
                                }
                                segment = clsBALCommon.gobjclsVariable.GetSegment[fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString()];
                                mstrExchId = fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                                bookType = fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                                symbol = fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["SYMBOL"].Index].Value.ToString();
                                if (!CheckSession(mstrExchId, bookType, segment, "Cancellation", symbol))
                                {
                                    DisableEnableButtons(true);
                                    return;
                                }


                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gbRemoteFlag == false)
                                {
                                    int.TryParse(mobjQuery.GetMaxSerialNo(brnOrdNo, segment).ToString(), out intMaxSerialNo);
                                    lngMaxSerialNo = intMaxSerialNo;
                                }
                                else
                                {
                                   
                                    int.TryParse(fpSell_Sheet1.Cells[loopCount, fpSell_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out intMaxSerialNo);
                                    lngMaxSerialNo = intMaxSerialNo;
                                    
                                }

                                if
                                (lngMaxSerialNo == 0)
                                {
                                    lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                    DisableEnableButtons(true);
                                    return;
                                }

                                if (clsVariables.gbRemoteFlag == false)
                                {
                                    DisableEnableButtons(false);
                                    clsMain.gobjFrmMdi.SendOrderCancellation(segment, brnOrdNo, lngMaxSerialNo);
                                }
                                else
                                {
                                    DisableEnableButtons(false);
                                    clsMain.gobjFrmMdi.Send_Remote_Ord_Cancel(segment, brnOrdNo, lngMaxSerialNo, fpSell_Sheet1,"");
                                }
                            }
                        }
                    }
                    // IsBulkCancel is reset only when both loops finish. Early returns and
                    // exceptions leave it unchanged.
                    clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
                }
                else
                {
                    // Shown when no row in either grid is checked.
                    System.Windows.Forms.MessageBox.Show("Please Select Any Row For Cancellation", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                    DisableEnableButtons(true);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the buttons are not re-enabled here,
                // so they stay as the last DisableEnableButtons call left them.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "frmPendingOrders_BulkOrderCancellation", "frmPendingOrders_BulkOrderCancellation", ex);
            }
        }

        /// <summary>
        /// The settings key is chosen in priority order: spread pending orders, then spread bulk
        /// modify, then bulk modify, then the default. For example, IsSpreadPendingOrders false
        /// with IsSpreadBulkModifyClick 1 saves under SPREAD_PENDING_ORDERS_BULK_BUY. UnLoadForm
        /// resets both bulk flags to 0, so a save after unload falls through to the default key.
        /// </summary>
        private void SaveBuySpreadSettings()
        {
            try
            {
                // In spread pending mode both grids are saved, so calling both save methods writes
                // these two layouts twice.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");
                    SettingsManager.SaveSettings();
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "SPREAD_PENDING_ORDERS_BULK_BUY");
                    SettingsManager.SaveSettings();
                }
                else if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS_BULK_BUY");
                    SettingsManager.SaveSettings();
                }
                else
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS");
                    SettingsManager.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "SaveBuySpreadSettings", string.Empty, ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.UI_Update);
            }
        }

        /// <summary>
        /// Mirror of SaveBuySpreadSettings for the sell grid, with the same order of checks and the
        /// same spread pending branch that saves both grids.
        /// </summary>
        private void SaveSellSpreadSettings()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");
                    SettingsManager.SaveSettings();
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "SPREAD_PENDING_ORDERS_BULK_SELL");
                    SettingsManager.SaveSettings();
                }
                else if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_BULK_SELL");
                    SettingsManager.SaveSettings();
                }
                else
                {
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_SELL");
                    SettingsManager.SaveSettings();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "SaveSellSpreadSettings", string.Empty, ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.UI_Update);
            }

        }

        /// <summary>
        /// Prefers the buy grid whenever it has non-empty rows. It focuses the grid, calls its
        /// Enter handler directly and clears any sell selection. If neither grid has data, nothing
        /// changes.
        /// </summary>
        public void SelectSpreadRow()
        {
            try
            {
                EventArgs e = new EventArgs();
                if (fpBuy_Sheet1.NonEmptyRowCount > 0)
                {
                    buyGridSelected = true;
                    sellGridSelected = false;
                    fpBuy.Focus();
                    fpBuy_Enter(this, e);
                    fpSell_Sheet1.ClearSelection();
                    if (fpBuy_Sheet1.ActiveRowIndex == 0)
                    {
                        // Selects the whole first row: start at row 0, column 0, one row, all
                        // columns. This happens only when the active row is 0.
                        fpBuy_Sheet1.AddSelection(0, 0, 1, fpBuy_Sheet1.Columns.Count);
                    }
                }
                else if (fpSell_Sheet1.NonEmptyRowCount > 0)
                {
                    // Focus moves to the sell grid only when the buy grid has no rows at all. If
                    // the buy grid has rows that are all empty, the flags switch to the sell grid
                    // but focus stays where it was.
                    if (fpBuy_Sheet1.Rows.Count <= 0)
                    {
                        fpSell.Focus();
                        fpSell_Enter(this, e);
                    }
                    if (fpSell_Sheet1.ActiveRowIndex == 0)
                    {
                        fpSell_Sheet1.AddSelection(0, 0, 1, fpSell_Sheet1.Columns.Count);
                    }
                    buyGridSelected = false;
                    sellGridSelected = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "SelectSpreadRow", "Exception", ex, "", 0, clsConstantsEnums.EnumRespOutputColor.YELLOW, "", clsConstantsEnums.EnumRequestType.UI_Update);
            }
        }

        /// <summary>
        /// Handler for DbUpdate.UpdatedOrders. It re-invokes itself on the UI thread, and nothing
        /// happens unless UserAutoRefOrdersTrd is 1.
        /// </summary>
        public void UpdateForm()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new RaldeVia.MiraVex.UpdateOrders(UpdateForm));
                    return;
                }


                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    // Only local mode clicks Refresh programmatically and returns focus through
                    // the MDI parent. Remote mode only records that auto-refresh is on.
                    if (clsVariables.gbRemoteFlag == false)
                    {
                        cmdRefresh.PerformClick();
                        clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                    }
                    isAutoRefreshOn = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "frmPendingOrders_UpdateForm", "frmPendingOrders_UpdateForm", ex, "", 0, clsConstantsEnums.EnumRespOutputColor.YELLOW, "", clsConstantsEnums.EnumRequestType.UI_Update);
            }
        }

        /// <summary>
        /// Any pointer movement over the form clears the current error text.
        /// </summary>
        private void frmPendingOrders_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }
        #endregion

        /// <summary>
        /// Records this form as the active form in the shared variables each time it is activated.
        /// </summary>
        private void frmPendingOrders_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Wraps UnLoadForm so a failure is logged instead of escaping the close. Steps after the
        /// failing one are then skipped, which can leave handlers attached.
        /// </summary>
        private void frmPendingOrders_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnLoadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "frmPendingOrder_FormClosing", "frmPendingOrder_FormClosing", ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.UI_Update);
            }
        }

        /// <summary>
        /// Runs on the worker thread and stores the argument in mobjQuery, the same field
        /// BulkOrderCancellation reads for serial numbers. BuySellInd "BUY" or "SELL" loads that
        /// side only; any other value loads both, BUY first.
        /// </summary>
        private void bwPendingOrders_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "bwPendingOrders_DoWork", "In bwPendingOrders_DoWork " + System.DateTime.Now.ToString());
                mobjQuery = (clsClientQueries)e.Argument;
                mobjQuery.GetPartQueriesPendingOrders();
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResults(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResults(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResults("BUY");
                    mobjQuery.ShowResults("SELL");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LG_TRACE_FILE, "bwPendingOrders_dowork", "bwPendingOrders_dowork", ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.UI_Update);
            }
        }

    }
}
