/*
 * Handles the bulk order grid's check-box column and the gateway responses to the orders sent from
 * that grid. Clicks and the space key toggle column 0 of fpsBulkOrder_Sheet1, and the header check
 * box is kept in step with the rows. Each response handler receives a raw byte array, re-enters
 * itself on the form thread and parses a response structure. When the header sequence number
 * matches MultiOrdSeqNum, it deletes the offline row for miSerialNo and sets gbBulkOrderSendRecv.
 * Some handlers also count responses and call ResetAfterSend only once complete is set and
 * noOfOrdersReceived equals noOfOrdersSent; the others reset as soon as complete is set.
 */
using System;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;


using RaldeVia.BRAVERELComponentLayer.InteractiveLib;



using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        #region fpsBulkOrder_CellClick
        /// <summary>
        /// A click on column 0's header works as select-all. It flips the header box and copies the
        /// new value to every row whose column 1 holds a value, so empty rows stay unchecked. A
        /// click on any other cell goes to CheckSelectedRow, which ignores clicks outside column 0.
        /// </summary>
        private void fpsBulkOrder_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.ColumnHeader)
                {
                    if (e.Column == 0)
                    {
                        // Convert.ToBoolean turns a null header value into false, so a header that
                        // was never set counts as unchecked and the first click checks everything.
                        if (Convert.ToBoolean(fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value))
                        {
                            fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                            // Rows are checked against column 1 rather than against RowCount
                            // alone, so blank rows at the end of the sheet never get a checked
                            // box.
                            for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                                if (fpsBulkOrder_Sheet1.Cells[i, 1].Value != null)
                                    fpsBulkOrder_Sheet1.Cells[i, 0].Value = false;
                        }
                        else
                        {

                            fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                            for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                                if (fpsBulkOrder_Sheet1.Cells[i, 1].Value != null)
                                    fpsBulkOrder_Sheet1.Cells[i, 0].Value = true;
                        }
                    }
                }
                else
                {
                    CheckSelectedRow(e.Row, e.Column);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at low criticality and then swallowed, so a failure in
                // the grid event never reaches the form's caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, "fpsBulkOrder_CellClick-CellClick", "Exception", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black,
                    "", clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// The space key toggles the active row as if its check-box cell had been clicked. Column 0
        /// is passed on purpose so the toggle happens whichever column is active.
        /// </summary>
        private void fpsBulkOrder_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    CheckSelectedRow(fpsBulkOrder_Sheet1.ActiveRowIndex, 0);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, "fpsBulkOrder_KeyDown", "Exception", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black,
                    "", clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// Toggles column 0 of one row, but only for column 0 and only when that cell is not
        /// locked. It loops over every row and acts only where the index equals row. Unchecking a
        /// row clears the header box. Checking a row counts the checked rows from index 0 up to
        /// NonEmptyRowCount - 1 and sets the header box when all of them are checked.
        /// </summary>
        private void CheckSelectedRow(int row, int column)
        {
            int count = 0;
            for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
            {
                // A locked check-box cell is left untouched, so locked rows cannot be selected by
                // a click or by the space key.
                if (column == 0 && i == row && !fpsBulkOrder_Sheet1.Cells[i, 0].Locked)
                {
                    if (Convert.ToBoolean(fpsBulkOrder_Sheet1.Cells[i, 0].Value))
                    {
                        fpsBulkOrder_Sheet1.Cells[i, 0].Value = false;
                        // With even one row unchecked, the select-all state no longer holds, so
                        // the header box is cleared.
                        if (Convert.ToBoolean(fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value))
                            fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    }
                    else
                    {
                        fpsBulkOrder_Sheet1.Cells[i, 0].Value = true;
                        // Example: NonEmptyRowCount is 3 and rows 0 and 1 are already checked.
                        // Checking row 2 makes count 3, which equals NonEmptyRowCount, so the
                        // header box becomes true. The count starts at 0 on each call and grows
                        // only in this branch.
                        for (int j = 0; j < fpsBulkOrder_Sheet1.NonEmptyRowCount; j++)
                        {
                            if (Convert.ToBoolean(fpsBulkOrder_Sheet1.Cells[j, 0].Value))
                            {
                                count++;
                            }
                        }
                        if (count == fpsBulkOrder_Sheet1.NonEmptyRowCount)
                            fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                    }
                }
            }
        }
        #endregion

        #region frmBulkOrderEntry_FormClosing
        private void frmBulkOrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing sets the same shared flag that each matched gateway response sets.
                clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, "frmSpreadClientQuery_FormClosing", "frmSpreadClientQuery_FormClosing", ex, "", clsConstantsEnums.EnumCriticality.Low,clsConstantsEnums.EnumRespOutputColor.Black,
                   "", clsConstantsEnums.EnumRequestType.System);
            }
        }
        #endregion

        #region cboMktType_SelectedIndexChanged
        /// <summary>
        /// A change of market type first undoes any select-all, clearing the header box and the
        /// boxes of the filled rows. The buy/sell list is rebuilt only when viewPortfolioOrders is
        /// false. NL gets ALL/BUY/SELL and SS gets ALL/BSP/SSP.
        /// </summary>
        private void cboMktType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToBoolean(fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value))
                {
                    fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                        if (fpsBulkOrder_Sheet1.Cells[i, 1].Value != null)
                            fpsBulkOrder_Sheet1.Cells[i, 0].Value = false;
                }

                if (!clsBALCommon.gobjclsVariable.viewPortfolioOrders)
                {
                    if (cboMktType.Text == "NL")
                    {
                        // WinForms throws if Items is changed while DataSource is set, so the
                        // binding is dropped before the list is cleared and refilled.
                        cboBuySell.DataSource = null;
                        cboBuySell.Items.Clear();
                        cboBuySell.Items.Add("ALL");
                        cboBuySell.Items.Add("BUY");
                        cboBuySell.Items.Add("SELL");
                        btnSave.Enabled = true;
                    }
                    else if (cboMktType.Text == "SS")
                    {
                        cboBuySell.DataSource = null;
                        cboBuySell.Items.Clear();
                        cboBuySell.Items.Add("ALL");
                        cboBuySell.Items.Add("BSP");
                        cboBuySell.Items.Add("SSP");
                        btnSave.Enabled = true;
                    }
                    // Index 0 is "ALL" for NL and SS. Any other market type keeps the existing
                    // list and selects its first entry. If that list is empty, this throws, and
                    // the catch below logs the exception.
                    cboBuySell.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, " cboMktType_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low,
                clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }
        #endregion


        #region Event GateWay Response Recieved 
        /// <summary>
        /// Handles the offline equity order response. It is read as INT_ERRORRESPONCESEND, whose
        /// ErrorMessage carries the internal order number. This handler does not raise
        /// noOfOrdersReceived, and it resets on complete alone.
        /// </summary>
        private void TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the call on the form thread finishes. The return stops this
                // worker-thread call from going on to parse the same data a second time.
                this.Invoke(new ORSResp(TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received), new object[] { data });
                return;
            }
            string orderQuery = string.Empty;
            try
            {
                INT_ERRORRESPONCESEND orderstruct = new INT_ERRORRESPONCESEND();

                orderstruct = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                orderstruct.Twiddle();

                // A response whose SeqNo differs from MultiOrdSeqNum is ignored. Nothing is
                // deleted, no message is sent and the shared flag is left unchanged.
                if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                {
                    // gbBulkSqrOff chooses between the BSO_ table and the ordinary offline table.
                    // The row key is the form's current miSerialNo, not a value taken from the
                    // response.
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        orderQuery = "delete from  equity_orders_offline where ordo_serial_no = " + miSerialNo + " ";
                    else
                        orderQuery = "delete from BSO_equity_orders_offline where ordo_serial_no = " + miSerialNo + " ";
                    // The internal order number is the first frmBulkOrderEntry_MProt characters of
                    // ErrorMessage. A shorter message is used whole.
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER ENTRY ON " + clsBALCommon.gobjclsFunction.getString(orderstruct.IntRespHeader.ExcgId) + ". Internal Order No : " + orderstruct.ErrorMessage.Substring(0, Math.Min(frmBulkOrderEntry_MProt, orderstruct.ErrorMessage.Length)) + " for Client: " + msclient);

                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                    clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                    // Clearing complete after ResetAfterSend keeps a later response from resetting
                    // the form a second time.
                    if (complete)
                    {
                        ResetAfterSend();
                        complete = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// Handles the equity order response. oldORS == 1 selects the OE_RESPONSE_OLD layout and
        /// any other value selects OE_RESPONSE. Only the OE_RESPONSE branch counts responses and
        /// waits until all sent orders are answered; the old-layout branch resets as soon as
        /// complete is set.
        /// </summary>
        private void TC_INT_EQU_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                return;
            }

            string orderQuery = string.Empty;
            try
            {
                if (clsVariables.oldORS == 1)
                {
                    OE_RESPONSE_OLD orderstruct = new OE_RESPONSE_OLD();

                    orderstruct = StructureFactory<OE_RESPONSE_OLD>.GetStructure(data);
                    orderstruct.Twiddle();

                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            orderQuery = "delete from  equity_orders_offline where ordo_serial_no = " + miSerialNo + " ";
                        else
                            orderQuery = "delete from BSO_equity_orders_offline where ordo_serial_no = " + miSerialNo + " ";

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        if (complete)
                        {
                            ResetAfterSend();
                            complete = false;
                        }
                    }
                }
                else
                {
                    OE_RESPONSE orderstruct = new OE_RESPONSE();

                    orderstruct = StructureFactory<OE_RESPONSE>.GetStructure(data);
                    orderstruct.Twiddle();

                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            orderQuery = "delete from  equity_orders_offline where ordo_serial_no = " + miSerialNo + " ";
                        else
                            orderQuery = "delete from BSO_equity_orders_offline where ordo_serial_no = " + miSerialNo + " ";

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        noOfOrdersReceived++;
                        // Example: noOfOrdersSent is 3 and complete is set. The third matched
                        // response brings noOfOrdersReceived to 3, so ResetAfterSend runs once.
                        // Responses one and two only delete their rows.
                        if (complete && noOfOrdersReceived == noOfOrdersSent)
                        {
                            ResetAfterSend();
                            complete = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// Handles a generic error response. There is no SeqNo check, so every error response is
        /// passed to OrderResponse and counted toward noOfOrdersSent. The StringBuilder collects a
        /// trace that is logged on success and attached to the exception log on failure.
        /// </summary>
        private void TC_INT_ERROR_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(TC_INT_ERROR_RSP_Received), new object[] { data });
                return;
            }

            StringBuilder sb = new StringBuilder();
            try
            {
                // The timestamp uses seven fractional-second digits, and the same trace shows when
                // the response was handled.
                sb.AppendLine("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                INT_ERRORRESPONCESEND orderstruct = new INT_ERRORRESPONCESEND();
                orderstruct = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                orderstruct.Twiddle();
                sb.AppendLine("Response recived: " + clsBALCommon.gobjclsFunction.StructureToString(orderstruct));
                OrderResponse(orderstruct);
                // Counting here keeps the completion check working when some orders are answered
                // with errors instead of acknowledgements.
                noOfOrdersReceived++;
                if (complete && noOfOrdersReceived == noOfOrdersSent)
                {
                    ResetAfterSend();
                    complete = false;
                }
                sb.AppendLine("After calling order response.");
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, "frmBulkOrderEntry:TC_INT_ERROR_RSP_Received", sb.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, this.Name + " TC_INT_ERROR_RSP_Received", ex, sb.ToString(), clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// Handles the derivative order response, which deletes from orders_offline or
        /// BSO_orders_offline rather than from the equity tables. Here it is the old-layout branch
        /// that counts responses and waits for noOfOrdersSent, while the OE_RESPONSE branch resets
        /// on complete alone.
        /// </summary>
        private void TC_INT_DRV_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(TC_INT_DRV_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                return;
            }

            string orderQuery = string.Empty;
            try
            {
                if (clsVariables.oldORS == 1)
                {
                    OE_RESPONSE_OLD orderstruct = new OE_RESPONSE_OLD();

                    orderstruct = StructureFactory<OE_RESPONSE_OLD>.GetStructure(data);
                    orderstruct.Twiddle();

                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            orderQuery = "delete from orders_offline where ordo_serial_no = " + miSerialNo + " ";
                        else
                            orderQuery = "delete from BSO_orders_offline where ordo_serial_no = " + miSerialNo + " ";

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        noOfOrdersReceived++;
                        if (complete && noOfOrdersReceived == noOfOrdersSent)
                        {
                            ResetAfterSend();
                            complete = false;
                        }
                    }
                }
                else
                {
                    OE_RESPONSE orderstruct = new OE_RESPONSE();

                    orderstruct = StructureFactory<OE_RESPONSE>.GetStructure(data);
                    orderstruct.Twiddle();

                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            orderQuery = "delete from orders_offline where ordo_serial_no = " + miSerialNo + " ";
                        else
                            orderQuery = "delete from BSO_orders_offline where ordo_serial_no = " + miSerialNo + " ";

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        if (complete)
                        {
                            ResetAfterSend();
                            complete = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// This handler marshals to the UI thread, so ResetAfterSend runs on the form thread.
        /// </summary>
        private void TC_INT_CMD_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(TC_INT_CMD_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                return;
            }
            string orderQuery = string.Empty;
            try
            {
                // For the commodity response, both layouts delete from the same derivative offline
                // tables and reset on complete alone. Neither branch raises noOfOrdersReceived.
                if (clsVariables.oldORS == 1)
                {
                    OE_RESPONSE_OLD orderstruct = new OE_RESPONSE_OLD();

                    orderstruct = StructureFactory<OE_RESPONSE_OLD>.GetStructure(data);
                    orderstruct.Twiddle();

                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            orderQuery = "delete from orders_offline where ordo_serial_no = " + miSerialNo + " ";
                        else
                            orderQuery = "delete from BSO_orders_offline where ordo_serial_no = " + miSerialNo + " ";

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        if (complete)
                        {
                            ResetAfterSend();
                            complete = false;
                        }
                    }
                }
                else
                {
                    OE_RESPONSE orderstruct = new OE_RESPONSE();

                    orderstruct = StructureFactory<OE_RESPONSE>.GetStructure(data);
                    orderstruct.Twiddle();

                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            orderQuery = "delete from orders_offline where ordo_serial_no = " + miSerialNo + " ";
                        else
                            orderQuery = "delete from BSO_orders_offline where ordo_serial_no = " + miSerialNo + " ";

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        if (complete)
                        {
                            ResetAfterSend();
                            complete = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// Handles the two-leg spread response with the single OE_RESPONSE_SPREAD_2L layout. The
        /// InvokeRequired check sits inside the try, so an exception thrown by Invoke is logged
        /// here rather than escaping to the caller.
        /// </summary>
        private void TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                    return;
                }

                string orderQuery = string.Empty;
                OE_RESPONSE_SPREAD_2L orderstruct = new OE_RESPONSE_SPREAD_2L();

                orderstruct = StructureFactory<OE_RESPONSE_SPREAD_2L>.GetStructure(data);
                orderstruct.Twiddle();

                // Only a matched response deletes the row and counts toward noOfOrdersSent, so
                // unmatched spread responses never bring the reset closer.
                if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == orderstruct.IntRespHeader.SeqNo)
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        orderQuery = "delete from orders_offline where ordo_serial_no = " + miSerialNo + " ";
                    else
                        orderQuery = "delete from BSO_orders_offline where ordo_serial_no = " + miSerialNo + " ";

                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                    clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                    noOfOrdersReceived++;
                    if (complete && noOfOrdersReceived == noOfOrdersSent)
                    {
                        ResetAfterSend();
                        complete = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, " TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }

        /// <summary>
        /// Handles the two-leg error response. There is no SeqNo check, and the offline row is kept
        /// rather than deleted: the error text is stored on it and shown as a system message. The
        /// response still counts toward noOfOrdersSent, so a rejected order does not stall the
        /// completion check.
        /// </summary>
        private void TC_INT_DRV_2L_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_DRV_2L_ERROR_RSP_Received), new object[] { data });
                    return;
                }

                string orderQuery = string.Empty;

                INT_ERRORRESPONCESEND orderstruct = new INT_ERRORRESPONCESEND();
                orderstruct = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                orderstruct.Twiddle();

                // A null ErrorMessage is stored as an empty string. Each single quote is doubled
                // so the text stays inside the SQL literal; for example, can't becomes can''t. The
                // WHERE clause always targets ORDERS_OFFLINE, whatever gbBulkSqrOff holds.
                orderQuery = "UPDATE ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + (orderstruct.ErrorMessage ?? string.Empty).Replace("'", "''") + "' WHERE ORDO_SERIAL_NO = " + miSerialNo;
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(orderQuery);
                // The system message shows the raw, unescaped text. A null message concatenates as
                // empty.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(" Reason :" + orderstruct.ErrorMessage);
                clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                noOfOrdersReceived++;
                if (complete && noOfOrdersReceived == noOfOrdersSent)
                {
                    ResetAfterSend();
                    complete = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Monitoring, string.Empty, " TC_INT_DRV_2L_ERROR_RSP_Received", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.System);
            }
        }
        #endregion
    }
}
