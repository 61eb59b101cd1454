/*
 * Wires the bulk order entry form to response events on the shared mobjSocket and to the hold
 * button's click event, and refreshes the bulk order grid after an operation. SubscribeEvents
 * attaches the handlers and UnSubscribeEvents detaches them, so the two are meant to be called in
 * pairs over the form's lifetime. BulkOrderEntryRefresh reloads an order into the grid and selects
 * a row, but only when the order-book view's exchange filter matches.
 */
using System;
using System.Windows.Forms;
using RaldeVia;
using RaldeVia.MiraVex;
namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each += adds one more invocation, so calling this twice without UnSubscribeEvents in
        /// between makes each handler run twice per response.
        /// </summary>
        private void SubscribeEvents()
        {
            // Any exception is logged and swallowed, so a failure part-way leaves the handlers
            // added before it attached and the rest unattached.
            try
            {
                mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_ERROR_RSP_Received);
                mobjSocket.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_DRV_2L_ERROR_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_2L_ERROR_RSP_Received);
                mobjSocket.TC_INT_CURR_NSE_OE_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_CURR_NSE_OE_RESP_Received);
                mobjSocket.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received);
                mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                click_btn += new button(btnHold_Click);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, string.Empty, " SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.OutputDebugString, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Logging);
            }
        }
        private void UnSubscribeEvents()
        {
            try
            {
                // Removal works with a freshly constructed delegate because delegates compare
                // equal when they wrap the same method on the same instance; each -= removes one
                // earlier subscription.
                mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_ERROR_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_ERROR_RSP_Received);
                mobjSocket.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_DRV_2L_ERROR_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_2L_ERROR_RSP_Received);
                mobjSocket.TC_INT_CURR_NSE_OE_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_CURR_NSE_OE_RESP_Received);
                mobjSocket.TC_INT_CURR_NSE_OE_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_CMD_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received);
                mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                click_btn -= new button(btnHold_Click);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, string.Empty, " UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.OutputDebugString, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Logging);
            }
        }
        /// <summary>
        /// Only the Bulkorderbook case changes anything, and only when the exchange combo shows ALL
        /// or equals the exchange passed in; for example, exchange "A" with the combo on "B" leaves
        /// the grid untouched.
        /// </summary>
        public void BulkOrderEntryRefresh(double orderno, int orderserialno, string exchange, string query, clsConstantsEnums.BulkOrderOperationType lastoperation)
        {
            try
            {
                if (lastoperation == clsConstantsEnums.BulkOrderOperationType.SendingBulkOrder)
                {
                }
                else if (lastoperation == clsConstantsEnums.BulkOrderOperationType.Bulkorderbook)
                {
                    if ((cboExchange.Text == "ALL") || (cboExchange.Text == exchange))
                    {
                        // The serial number and the current count of non-empty rows are passed to
                        // RefreshOrder with the segment fixed to EQUITY, whatever the exchange
                        // value is.
                        RefreshOrder(orderserialno, fpsBulkOrder_Sheet1.NonEmptyRowCount, "EQUITY", string.Empty);
                        fpsBulkOrder.Focus();
                        fpsBulkOrder_Sheet1.ActiveRowIndex = fpsBulkOrder_Sheet1.Rows.Count;
                        // Selects one full row, starting at column 0 and spanning every column, at
                        // index Rows.Count, the same index just made active.
                        fpsBulkOrder_Sheet1.AddSelection(fpsBulkOrder_Sheet1.Rows.Count, 0, 1, fpsBulkOrder_Sheet1.Columns.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the method name and not rethrown, so callers see no
                // failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, string.Empty, " BulkOrderEntryRefresh", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.OutputDebugString, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Logging);
            }
        }
    }
}
