/*
 * Hooks this form to socket-layer responses and `DbUpdate` notifications, and handles the Modify
 * and Cancel buttons on the buy and sell pending-order grids. Each button handler gates on a block
 * selection or the global bulk-modify flag and refuses type 'H' users whose `STOpType` is "G". It
 * then switches on the global `Queries` mode and hands the chosen sheet to a spread, single-order
 * or bulk routine. Shared state lives in static flags on `clsBALCommon.gobjclsVariable` and
 * `clsVariables`, which these handlers set before calling those routines. Exceptions in either
 * handler are logged to the error log rather than shown to the user.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.Diagnostics;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : Form
    {
        #region Private Methods



        /// <summary>
        /// Each `+=` adds another delegate, so calling this twice makes every handler run twice per
        /// event. Socket handlers are attached only when `mobjMatrixSock` is already assigned; if
        /// this runs before the socket exists, socket responses reach no handler on this form.
        /// </summary>
        private void SubscribeEvents()
        {
            // The two `DbUpdate` subscriptions do not depend on the socket, so the grids still get
            // data-update callbacks without a socket connection.
            DbUpdate.UpdatedOrders += new UpdateOrders(this.UpdateForm);
            DbUpdate.UpdatedSelOrders += new UpdateSelOrders(UpdateSelForm);
            if (mobjMatrixSock != null)
            {
                // Error responses from the socket layer get their own handler, separate from the
                // per-segment modify and cancel responses below.
                mobjMatrixSock.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_ERROR_RSP_Received);

                // Equity and derivative modify and cancel responses each have a separate handler,
                // one per message type.
                mobjMatrixSock.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved);
                mobjMatrixSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved);
                mobjMatrixSock.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved);
                mobjMatrixSock.TC_INT_DRV_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved);

                // Spread-order modify and cancel responses are separate events from the plain
                // derivative order ones above.
                mobjMatrixSock.TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved);
                mobjMatrixSock.TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved);

                // Response data for a modify/cancel order query arrives on its own event.
                mobjMatrixSock.TcpObj_QryModCanOrderRespData += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TcpObj_QryModCanOrderRespData_Recieved);

                // Confirmation responses and trailing-order detail responses are handled here too.
                mobjMatrixSock.TC_INT_OC_CONFIRMATION_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OC_CONFIRMATION_RESP_Recieved);
                mobjMatrixSock.TC_INT_TRAILING_ORDER_DTLS_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved);

                // Currency segment modify and cancel responses, first for plain orders and then
                // for spread orders.
                mobjMatrixSock.TC_INT_CURR_NSE_OM_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved);
                mobjMatrixSock.TC_INT_CURR_NSE_OC_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_OC_RESP_Recieved);

                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OM_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved);
                mobjMatrixSock.TC_INT_CURR_NSE_SPD_OC_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OC_RESP_Recieved);

                // Offline order cancel responses, one event per segment.
                mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjMatrixSock.TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjMatrixSock.TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received);

                // Two further offline cancel responses, each with its own handler.
                mobjMatrixSock.TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received);
                mobjMatrixSock.TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received);

                // Modify and cancel responses for the CMD segment.
                mobjMatrixSock.TC_INT_CMD_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved);
                mobjMatrixSock.TC_INT_CMD_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CMD_ORDER_CANCEL_RSP_Recieved);

                // Offline entry and offline modify responses share one handler, so that handler
                // must cope with both message kinds.
                mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received);
                mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received);


                // Market-watch responses, on both the older event and the `_NEW` variant, are also
                // consumed by this form.
                mobjMatrixSock.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                mobjMatrixSock.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);




            }
        }

        /// <summary>
        /// Event cmdOrderModify_Click to modify order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOrderModify_Click(object sender, EventArgs e)
        {
            try
            {
                // This flag is set before any check and is cleared only when no grid is selected,
                // not on the other early returns below.
                clsBALCommon.gobjclsVariable.isPendingModify = true;
                // Stays null when neither grid flag is set, which triggers the early return below.
                SheetView fpGrid = null;

                // If both flags were true the buy sheet wins, because it is tested first.
                if (buyGridSelected)
                {
                    fpGrid = fpBuy_Sheet1;
                }
                else if (sellGridSelected)
                {
                    fpGrid = fpSell_Sheet1;
                }

                // Cleared on every click, before any validation, so later code sees this modify as
                // not coming from the demat path.
                RaldeVia.MiraVex.clsVariables.gstrCalledFromDemat = false;
                // The "no grid selected" return is the only exit that also resets
                // `isPendingModify`.
                if (fpGrid == null)
                {
                    lblErrMsg.Text = "Please select Proper row";
                    clsBALCommon.gobjclsVariable.isPendingModify = false;
                    DisableEnableButtons(true);
                    return;
                }
                // An empty sheet only shows a message. Buttons are not re-enabled here and
                // `isPendingModify` stays true.
                if (fpGrid.NonEmptyRowCount == 0)
                {
                    lblErrMsg.Text = "Please select Proper row";


                }
                else
                {
                    // The gate checks block selection on both sheets, not only on `fpGrid`, so a
                    // block on the sell sheet lets a buy-flagged click through. A bulk-modify flag
                    // of 1 passes even with no block selected.
                    if (fpBuy_Sheet1.IsBlockSelected || fpSell_Sheet1.IsBlockSelected || clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                    {
                        // Only the combination of user type 'H' with `STOpType` "G" is refused.
                        // Every other user type skips this check.
                        if (clsBALCommon.gobjclsLogin.UserType == 'H')
                        {
                            if (clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                            {
                                lblErrMsg.Text = "No privilege to modify orders.";
                                DisableEnableButtons(true);
                                return;
                            }
                        }

                        // `Queries` values not listed below fall through the switch, and the click
                        // then does nothing.
                        switch (clsBALCommon.gobjclsVariable.Queries)
                        {
                            case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.OrderQuery:
                            case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.TState2:
                            case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.TState4:
                            case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.LTP:
                            case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.Trigger:
                            case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.Trailing:



                                // The two `clsVariables` flags are set as a mutually exclusive
                                // pair and record the side being modified. If neither grid flag is
                                // set, both keep their previous values.
                                if (buyGridSelected)
                                {
                                    clsVariables.gbModCanBuy = true;
                                    clsVariables.gbModCanSELL = false;

                                }
                                else if (sellGridSelected)
                                {
                                    clsVariables.gbModCanBuy = false;
                                    clsVariables.gbModCanSELL = true;
                                }


                                // Spread mode is tested before the plain cases, so with
                                // `IsSpreadPendingOrders` true a selected grid always goes to
                                // `PopulateSpreadOrder`. The active sheet of the `fpBuy` or
                                // `fpSell` control is passed, not `fpGrid` itself.
                                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected)
                                {
                                    PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.ModifyOrder, fpBuy.ActiveSheet);
                                }
                                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected)
                                {
                                    PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.ModifyOrder, fpSell.ActiveSheet);
                                }
                                else if (buyGridSelected)
                                {
                                    PopulateOrder(clsConstantsEnums.EnumOrderMode.ModifyOrder, fpBuy.ActiveSheet, ModifyCancel.Modify);
                                }
                                else if (sellGridSelected)
                                {
                                    PopulateOrder(clsConstantsEnums.EnumOrderMode.ModifyOrder, fpSell.ActiveSheet, ModifyCancel.Modify);
                                }
                                break;
                            // For pro orders, only the bulk path acts. If `IsBulkModifyClick` is
                            // not 1, the case breaks without doing anything.
                            case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.PendingProOrder:
                                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                                {
                                    bool boolValue;
                                    int count = 0;
                                    // Counts ticked rows by parsing column 0 of each row on both
                                    // sheets. A failed `TryParse` yields false, so null or
                                    // non-boolean cells count as unticked. For example, buy rows
                                    // holding "True", "True", null and a sell row holding "False"
                                    // give a count of 2, which is enough to proceed.
                                    for (int rowbuy = 0; rowbuy < fpBuy_Sheet1.RowCount; rowbuy++)
                                    {
                                        if (fpBuy_Sheet1.Cells[rowbuy, 0].Value != null)
                                        {
                                            bool.TryParse(fpBuy_Sheet1.Cells[rowbuy, 0].Value.ToString(), out boolValue);
                                            if (boolValue == true)
                                            {
                                                count = count + 1;
                                            }
                                        }
                                    }
                                    for (int rowsell = 0; rowsell < fpSell_Sheet1.RowCount; rowsell++)
                                    {
                                        if (fpSell_Sheet1.Cells[rowsell, 0].Value != null)
                                        {
                                            bool.TryParse(fpSell_Sheet1.Cells[rowsell, 0].Value.ToString(), out boolValue);
                                            if (boolValue == true)
                                            {
                                                count = count + 1;
                                            }
                                        }
                                    }
                                    // One ticked row on either side is enough to start bulk
                                    // modification, which is logged to the error log before it
                                    // runs.
                                    if (count > 0)
                                    {

                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrders", "cmdOrderModify_Click-Bulk Modify to MKT");
                                        PopulateBulkOrderModification();

                                    }
                                    else
                                    {
                                        // With nothing ticked, the buttons are re-enabled before
                                        // returning so the user can retry.
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Any Row For Update", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        DisableEnableButtons(true);
                                        return;
                                    }
                                }
                                break;

                        }
                    }
                    else
                    {
                        // Reached when there is no block selection and bulk mode is off. The
                        // message is shown, but buttons are not re-enabled and `isPendingModify`
                        // is not reset on this path.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Any Row For Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the populate routines is swallowed here after logging, so the
                // user sees no error dialog.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrders-cmdOrderModify", "frmPendingOrders-cmdOrderModify", ex);
            }
        }

        /// <summary>
        /// Event cmdOrderCancel_Click to cancel order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOrderCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike modify, cancel has no null-grid or empty-sheet check and does not touch
                // `isPendingModify`. It relies on this same block-selection or bulk-flag gate.
                if (fpBuy_Sheet1.IsBlockSelected || fpSell_Sheet1.IsBlockSelected || clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    // Same privilege rule as modify: a type 'H' user with `STOpType` "G" is
                    // stopped before any cancellation is built.
                    if (clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        if (clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                        {
                            lblErrMsg.Text = "No privilege to cancel orders.";
                            DisableEnableButtons(true);
                            return;
                        }
                    }

                    // The set of handled modes differs from modify: `TState2` has no case here, so
                    // cancelling in that mode does nothing. `NSEOrderQuery` is handled here but
                    // not in modify.
                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.OrderQuery:
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.LTP:
                            // Spread cancellation takes precedence when `IsSpreadPendingOrders` is
                            // set and a grid flag is true.
                            if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CancelOrder, fpBuy.ActiveSheet);
                            }
                            else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CancelOrder, fpSell.ActiveSheet);
                            }
                            else if (buyGridSelected)
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            else if (sellGridSelected)
                            {
                                PopulateOrderCancellation(fpSell.ActiveSheet);
                            }
                            else
                            {
                                // When neither grid flag is set, cancellation falls back to the
                                // buy sheet rather than stopping. If spread mode is on in that
                                // case, this fallback still uses the plain cancel routine.
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            break;
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.TState4:
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.Trailing:
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.Trigger:

                            // This branch repeats the cascade above, including the buy-sheet
                            // fallback, for the `TState4`, `Trailing` and `Trigger` modes.
                            if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CancelOrder, fpBuy.ActiveSheet);
                            }
                            else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CancelOrder, fpSell.ActiveSheet);
                            }
                            else if (buyGridSelected)
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            else if (sellGridSelected)
                            {
                                PopulateOrderCancellation(fpSell.ActiveSheet);
                            }
                            else
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            break;
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.PendingProOrder:

                            // Pro-order cancel chooses between spread and plain bulk cancellation
                            // using `IsSpreadBulkModifyClick`, not `IsBulkModifyClick`. Unlike
                            // modify, no ticked-row count is taken here before calling.
                            if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick == 1)
                            {
                                SpreadBulkOrderCancellation();
                            }
                            else
                            {
                                BulkOrderCancellation();
                            }
                            break;
                        case RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.NSEOrderQuery:
                            // The NSE order query uses the same cascade and buy-sheet fallback as
                            // the other cancel cases.
                            if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CancelOrder, fpBuy.ActiveSheet);
                            }
                            else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CancelOrder, fpSell.ActiveSheet);
                            }
                            else if (buyGridSelected)
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            else if (sellGridSelected)
                            {
                                PopulateOrderCancellation(fpSell.ActiveSheet);
                            }
                            else
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            break;
                    }
                }
                else
                {
                    // Shown when there is no block selection and bulk mode is off. The message
                    // text mentions "Update" even though this is the cancel button.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Any Row For Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under a cancel-specific source name and are otherwise
                // swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrders-cmdOrderCancel", "frmPendingOrders-cmdOrderCancel", ex);
            }
        }
        #endregion
    }
}
