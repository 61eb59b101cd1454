/*
 * Handles order-response messages for the pending-orders form and holds helpers that place the
 * form, toggle row check boxes and build the spread caption. Every response handler follows one
 * pattern. If it is called off the UI thread, it re-invokes itself through the ORSResp delegate
 * with the same byte array and returns. On the UI thread it calls DisableEnableButtons(true), then
 * clicks the refresh button and calls the MDI parent's SetAutoRefreshFocus, but only when the
 * user's auto-refresh setting is 1 and the remote flag is false. Only the first handler reads the
 * payload, and it acts only when the parsed GTC term is '1'. Exceptions are logged and not
 * rethrown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : System.Windows.Forms.Form
    {
        #region Initialization

        /// <summary>
        /// This is the only handler here that parses the payload. clsVariables.oldORS picks which
        /// structure layout the bytes are read into. Buttons are re-enabled and the grid refreshed
        /// only when the parsed GTC term is '1'. Any other term leaves the form untouched.
        /// </summary>
        private void mobjMatrixSock_TC_INT_OC_CONFIRMATION_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Control.Invoke runs the call on the UI thread and blocks this thread until
                    // it finishes. In that re-entered call InvokeRequired is false, so the work
                    // runs there. The return keeps the rest of the method from running a second
                    // time on the background thread.
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_OC_CONFIRMATION_RESP_Recieved), new object[] { data });
                    return;
                }

                // A value of exactly 1 selects the ORDER_OLD layout. Any other value, including 0,
                // falls through to the ORDER layout below.
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.ORDER_OLD structOrderResponse = new InteractiveStructure.ORDER_OLD();
                    // GetStructure builds the structure from the raw bytes and replaces the
                    // instance created on the line above.
                    structOrderResponse = StructureFactory<InteractiveStructure.ORDER_OLD>.GetStructure(data);
                    // Twiddle is called before any field is read, so the GTC term check below sees
                    // the structure as it is after that call.
                    structOrderResponse.Twiddle();

                    // The term is compared as a char. A '0' or any other character skips the
                    // button and refresh work entirely.
                    if (structOrderResponse.OrderTerms.GTCTerm == '1')
                    {
                        DisableEnableButtons(true);
                        // Both conditions must hold: for example, a setting of 1 with gbRemoteFlag
                        // true does not refresh, and neither does a setting of 0.
                        if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                        {
                            // Button.PerformClick raises the Click event only when the button can
                            // be selected, so if cmdRefresh is hidden or disabled at this point,
                            // nothing is refreshed.
                            this.cmdRefresh.PerformClick();
                            clsMain.gobjFrmMdi.SetAutoRefreshFocus();

                        }
                    }
                }
                else
                {
                    // Same sequence as the branch above, but the bytes are read into the ORDER
                    // layout.
                    InteractiveStructure.ORDER structOrderResponse = new InteractiveStructure.ORDER();
                    structOrderResponse = StructureFactory<InteractiveStructure.ORDER>.GetStructure(data);
                    structOrderResponse.Twiddle();
                    if (structOrderResponse.OrderTerms.GTCTerm == '1')
                    {
                        DisableEnableButtons(true);
                        if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                        {
                            this.cmdRefresh.PerformClick();
                            clsMain.gobjFrmMdi.SetAutoRefreshFocus();

                        }
                    }
                }

            }
            catch (Exception Ex)
            {

                // The failure is logged asynchronously and swallowed, so a bad message does not
                // propagate to the socket caller. When the body ran through Invoke, the inner call
                // has already logged its own exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is not parsed. Any response of this kind re-enables the buttons and may
        /// refresh, whatever it contains.
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Same thread hand-off as the first handler: this runs synchronously on the UI
                    // thread, then the background call returns.
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved), new object[] { data });
                    return;
                }
                // Runs before the refresh click so that the button state is set before
                // PerformClick checks whether cmdRefresh can be selected.
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();

                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is ignored. The handler only restores the buttons and, under the same
        /// auto-refresh conditions, refreshes the grid.
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is ignored. The handler follows the same Invoke, re-enable and conditional
        /// refresh sequence as the others.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is ignored. The handler re-enables the buttons and refreshes only when
        /// auto-refresh is 1 and the remote flag is false.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CMD_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CMD_ORDER_CANCEL_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();

                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_CMD_ORDER_CANCEL_RSP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is ignored. The handler follows the same Invoke, re-enable and conditional
        /// refresh sequence as the others.
        /// </summary>
        private void mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();

                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        #endregion
        #region For F&O
        /// <summary>
        /// The body is identical to the other payload-free handlers. It re-enables the buttons and
        /// may click refresh once on the UI thread.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {

                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }

            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is ignored. The handler follows the same Invoke, re-enable and conditional
        /// refresh sequence as the others.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CURR_NSE_OC_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CURR_NSE_OC_RESP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }

            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_CURR_NSE_OM_RESP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is ignored. The handler re-enables the buttons and refreshes only when
        /// auto-refresh is 1 and the remote flag is false.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }

        /// <summary>
        /// The payload is ignored. The handler follows the same Invoke, re-enable and conditional
        /// refresh sequence as the others.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CURR_NSE_SPD_OC_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OC_RESP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    this.cmdRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders",
                                "frmPendingOrders_mobjMatrixSock_TC_INT_CURR_NSE_SPD_OC_RESP_Recieved", Ex, string.Empty,
                                clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }
        #endregion

        /// <summary>
        /// Positions the form relative to the MDI parent and enlarges its height.
        /// </summary>
        private void SetPosition()
        {
            // SetFormPosition receives this form's size and the MDI parent's size with the CENTER
            // option, and writes the computed top and left through the _top and _left fields.
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height,
                                         clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.CENTER, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
            // The height grows by 15 pixels on every call, so calling this twice adds 30.
            this.Height += 15;
            this.Width = this.Width;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Toggles the check box in column 0 of the active row and keeps the column-header check
        /// box in step. Locked rows are left unchanged.
        /// </summary>
        private void CellClick(FarPoint.Win.Spread.SheetView sheet)
        {
            try
            {
                int count = 0;
                // A locked cell in the active row makes the click a no-op, so neither the row nor
                // the header changes.
                if (sheet.Cells[sheet.ActiveRowIndex, 0].Locked == false)
                {
                    if (Convert.ToBoolean(sheet.Cells[sheet.ActiveRowIndex, 0].Value))
                    {
                        sheet.Cells[sheet.ActiveRowIndex, 0].Value = false;
                        // Unchecking any row means not all rows are checked, so the header box is
                        // cleared if it was set.
                        if (Convert.ToBoolean(sheet.ColumnHeader.Cells[0, 0].Value))
                        {
                            sheet.ColumnHeader.Cells[0, 0].Value = false;
                        }
                    }
                    else
                    {

                        // The row is checked before the count below, so it is included in the
                        // tally.
                        sheet.Cells[sheet.ActiveRowIndex, 0].Value = true;
                        // Counts checked cells in column 0 across the first NonEmptyRowCount rows.
                        // Convert.ToBoolean turns a null value into false, so an unset cell is not
                        // counted.
                        for (int i = 0; i < sheet.NonEmptyRowCount; i++)
                        {
                            if (Convert.ToBoolean(sheet.Cells[i, 0].Value) == true)
                            {
                                count++;
                            }
                        }

                        // The header box is set only when every counted row is checked. For
                        // example, with 3 rows of which 2 were already checked, clicking the third
                        // gives count 3, which equals 3, so the header is set.
                        if (count == sheet.NonEmptyRowCount)
                        {
                            sheet.ColumnHeader.Cells[0, 0].Value = true;
                        }
                    }

                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders", "frmPendingOrders_CellClick",
                    Ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                    clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }
        /// <summary>
        /// Builds the window caption from the spread query and the current query type, and sets the
        /// enable state of the cancel and modify buttons along the way.
        /// </summary>
        private void DisplayFormCaptionForSpread()
        {
            StringBuilder sb = new StringBuilder();        
            try
            {
                sb.Append(mobjSpreadClientQuery.SpreadType + " Spread");

                // Cancel and modify are enabled for PENDING, ALLOUTSTANDING and BULKMODIFYCANCEL,
                // and disabled for the other listed types. POLLING and any unlisted value leave
                // both buttons as they were.
                switch (clsBALCommon.gobjclsVariable.Queries)
                {

                    case clsConstantsEnums.EnumQueries.PENDING:

                        this.cmdOrderCancel.Enabled = true;
                        this.cmdOrderModify.Enabled = true;
                        sb.Append(" Pending Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.TRANSIT:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        sb.Append(" Transit Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.ALLOUTSTANDING:
                        this.cmdOrderCancel.Enabled = true;
                        this.cmdOrderModify.Enabled = true;
                        sb.Append(" All Outstanding Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.EXPIRED:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        sb.Append(" Expired Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.CANCELLED:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        sb.Append(" Cancelled Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.FROZEN:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        sb.Append(" Frozen Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.RETURNED:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        sb.Append(" Returned Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.MODIFIED:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        sb.Append(" Modified Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.FLOPPY:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        sb.Append(" Floppy Order ");
                        break;
                    case clsConstantsEnums.EnumQueries.BULKMODIFYCANCEL:
                        this.cmdOrderCancel.Enabled = true;
                        this.cmdOrderModify.Enabled = true;
                        sb.Append(" Bulk Order Modification/Cancellation");
                        break;
                    case clsConstantsEnums.EnumQueries.POLLING:
                        sb.Append(" Net Position");
                        break;
                }

                // An empty client ID produces " for All Clients and ". Otherwise the ID is
                // followed by the name from GetClientname.
                if (mobjSpreadClientQuery.ClientID == string.Empty)
                {
                    sb.Append(" for All Clients and ");
                }
                else
                {
                    sb.Append(" for Client " + mobjSpreadClientQuery.ClientID + " " + clsBALCommon.gobjclsValidation.GetClientname(mobjSpreadClientQuery.ClientID) + " And ");
                }
                // Both branches call SetVisibleFieldsForSpread(true). Only a specific symbol also
                // shows the ORD_MKT_FLG column on both the buy and the sell sheet.
                if (mobjSpreadClientQuery.Symbol == string.Empty || mobjSpreadClientQuery.Symbol == null)
                {
                    this.SetVisibleFieldsForSpread(true);
                    sb.Append(" of All Securities ");
                }
                else
                {
                    this.SetVisibleFieldsForSpread(true);
                    this.fpBuy_Sheet1.Columns["ORD_MKT_FLG"].Visible = true;
                    this.fpSell_Sheet1.Columns["ORD_MKT_FLG"].Visible = true;
                    sb.Append(" for Security " + mobjSpreadClientQuery.Symbol + " ");
                }
                // The expiry text is appended only when it is non-null, not blank after trimming,
                // and not exactly the literal value checked here. Values that fail any test add
                // nothing to the caption.
                if (mobjSpreadClientQuery.CombExpDt != null && mobjSpreadClientQuery.CombExpDt.Trim() != string.Empty && mobjSpreadClientQuery.CombExpDt.Trim() != "01JAN-01JAN1")
                {
                    sb.Append(mobjSpreadClientQuery.CombExpDt + " ");
                }
                // Only a non-zero strike price reaches the caption. For example, 0 adds nothing,
                // while 150 adds "150 ".
                if (mobjSpreadClientQuery.StrikePrice.ToString() != string.Empty)
                {
                    if (mobjSpreadClientQuery.StrikePrice.ToString() != null)
                    {
                        if (mobjSpreadClientQuery.StrikePrice != 0)
                        {
                            sb.Append(mobjSpreadClientQuery.StrikePrice + " ");
                        }
                    }
                }
                // The option type is skipped when it is empty, null or "XX". Otherwise it is
                // appended followed by a space.
                if (mobjSpreadClientQuery.OptType != string.Empty && mobjSpreadClientQuery.OptType != null && mobjSpreadClientQuery.OptType != "XX")
                {
                    sb.Append(mobjSpreadClientQuery.OptType + " ");
                }
                // The date uses the current culture's month abbreviation. For example, with
                // PENDING, no client and no symbol, the caption reads "<SpreadType> Spread Pending
                // Order  for All Clients and  of All Securities  as on <date> for <Exchange>
                // Exch."
                sb.Append(" as on " + DateTime.Now.ToString("dd-MMM-yyyy") + " for " + mobjSpreadClientQuery.Exchange + " Exch.");
                this.Text = sb.ToString();
                // Runs after the caption is set, and is skipped if any earlier step throws.
                this.SelectSpreadRow();
            }
            catch (Exception Ex)
            {
                // Any failure while building the caption is logged and swallowed, so the caption
                // and button states may be left partly updated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DOT_NET_LOG, "frmPendingOrders-DisplayFormCaption", "frmPendingOrders-DisplayFormCaption",
                    Ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR_MSG, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                    clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }
    }
}
