/*
 * Fills the pending-orders form's totals, caption and grid selection, opens a new order prefilled
 * from a selected order, and undoes the form's wiring when it unloads. A load finishes through
 * IsSucessFull, which checks InvokeRequired; it and OpenPendingTrades marshal onto the form thread
 * with Invoke before touching controls. OpenPendingTrades then routes to ShowPendingTradesSpread
 * or ShowPendingTrades by the IsSpreadPendingTrades flag. The form reads its query through
 * mobjQuery and shares state with the rest of the program through global flag objects such as
 * gobjclsVariable, which UnLoadForm resets. The column-layout saves choose their keys from those
 * same flags, so they give the intended keys only while the flags still hold this form's values.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Drawing.Printing;
using EvtaNo.BNCSUI;
using RKLib.ExportData;
using System.Data;
using System.Text;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades
    {
        /// <summary>
        /// Refreshes the caption and writes the pending-quantity, total quantity, value and average
        /// price boxes for the side held in mobjQuery.BuySellInd; any value other than BUY or SELL
        /// fills both sides. Errors are logged and swallowed, so a failure part way leaves the
        /// boxes partly filled.
        /// </summary>
        public void ShowPendingTrades()
        {
            try
            {
                DisplayFormCaption();
                // In bulk-modify mode, column 0 of both order grids becomes visible with the
                // checkbox type in its header. The header and every row are set unchecked, so no
                // order starts selected. The button captions change to match, and
                // BulkModifyPendingOrder is raised to 1.
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    fpBuy_Sheet1.Columns[0].Visible = true;
                    fpSell_Sheet1.Columns[0].Visible = true;
                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    for (int z = 0; z < fpBuy_Sheet1.RowCount; z++)
                    {
                        fpBuy_Sheet1.Cells[z, 0].Value = false;
                    }
                    for (int z = 0; z < fpSell_Sheet1.RowCount; z++)
                    {
                        fpSell_Sheet1.Cells[z, 0].Value = false;
                    }
                    cmdOrderModify.Text = "Modify to MKT";
                    cmdOrderCancel.Text = "Bulk Cancel";
                    clsBALCommon.gobjclsVariable.BulkModifyPendingOrder = 1;
                }
                // The pending-quantity boxes are written for the chosen side only, so with BUY the
                // sell box keeps whatever it held before.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    txtTotalBuyQty.Text = Convert.ToString(mobjQuery.TotBuyQtyPendingOrders);

                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    lblTotSellQty.Text = Convert.ToString(mobjQuery.TotSellQtyPendingOrders);
                }
                else
                {
                    txtTotalBuyQty.Text = Convert.ToString(mobjQuery.TotBuyQtyPendingOrders);
                    lblTotSellQty.Text = Convert.ToString(mobjQuery.TotSellQtyPendingOrders);
                }
                // Each value text is run through Moneyformat with the user's net-position decimal
                // setting before the average is taken. The average therefore divides the formatted
                // value text, converted back by ConvertToDouble, by the quantity text.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    txtBuyQty.Text = Convert.ToString(mobjQuery.TotBuyQty);
                    txtBuyVal.Text = Convert.ToString(mobjQuery.TotBuyVal);
                    txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    txtAvgBuyPr.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text));
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    txtSellQty.Text = Convert.ToString(mobjQuery.TotSellQty);
                    txtSellVal.Text = Convert.ToString(mobjQuery.TotSellVal);
                    txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    txtAvgSellPr.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text));
                }
                else
                {
                    txtBuyQty.Text = Convert.ToString(mobjQuery.TotBuyQty);
                    txtBuyVal.Text = Convert.ToString(mobjQuery.TotBuyVal);
                    txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    txtSellQty.Text = Convert.ToString(mobjQuery.TotSellQty);
                    txtSellVal.Text = Convert.ToString(mobjQuery.TotSellVal);
                    txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                    // Both-sides mode guards the division: an empty or "0" quantity gives an
                    // average of "0" instead of dividing. Example: if the value converts back to
                    // 1500 and the quantity is 10, the average is 150, which is then formatted on
                    // the next step.
                    if (txtBuyQty.Text != string.Empty && txtBuyQty.Text != "0")
                    {
                        txtAvgBuyPr.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text));
                    }
                    else
                    {
                        txtAvgBuyPr.Text = "0";
                    }
                    txtAvgBuyPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgBuyPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    // Same guard and formatting for the sell side, using the sell value and
                    // quantity boxes.
                    if (txtSellQty.Text != string.Empty && txtSellQty.Text != "0")
                    {
                        txtAvgSellPr.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text));
                    }
                    else
                    {
                        txtAvgSellPr.Text = "0";
                    }
                    txtAvgSellPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgSellPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_ShowPendingTrades", ex);
            }
        }

        /// <summary>
        /// Builds the window title from the current query filters, one phrase per filter, then
        /// today's date and the exchange. Example: with gstrAFI false, an empty client and symbol,
        /// no expiry, a zero strike and an empty option type, the title reads "Pending Orders and
        /// Trades  For All Clients And  For All Securities And  as on", then the date in
        /// dd-MMM-yyyy, then " For Exchange " and the exchange. Each piece carries its own spaces,
        /// so doubled spaces appear.
        /// </summary>
        private void DisplayFormCaption()
        {
            StringBuilder strbldr = new StringBuilder();
            try
            {
                strbldr.Append("Pending Orders and Trades ");
                // The OI phrase is added only when gstrAFI is true and OMSType is ALL or OMS; any
                // other OMS type adds nothing here.
                if (clsVariables.gstrAFI)
                {
                    if (mobjQuery.OMSType == "ALL")
                    {
                        strbldr.Append(" Of All OI and");
                    }
                    else if (mobjQuery.OMSType == "OMS")
                    {
                        strbldr.Append(" For OI Number " + Convert.ToString(mobjQuery.InternalRefID) + " And ");
                    }
                }
                if (mobjQuery.ClientID == string.Empty)
                {
                    strbldr.Append(" For All Clients And ");
                }
                else
                {
                    strbldr.Append(" For client " + mobjQuery.ClientID + " And ");
                }
                if (mobjQuery.Symbol == string.Empty)
                {
                    strbldr.Append(" For All Securities And ");
                }
                else
                {

                    // Both branches append the same phrase, so OMSType does not change the
                    // security text.
                    if (mobjQuery.OMSType == "Non-OMS")
                    {
                        strbldr.Append(" For Security " + mobjQuery.Symbol + " And ");
                    }
                    else
                    {
                        strbldr.Append(" For Security " + mobjQuery.Symbol + " And ");
                    }
                }
                // Expiry, strike and option type are appended bare, each followed by a space, and
                // only when present; a strike of 0 counts as absent.
                if (mobjQuery.ExpDt != null && mobjQuery.ExpDt.Trim() != string.Empty)
                {
                    strbldr.Append(Convert.ToString(mobjQuery.ExpDt) + " ");
                }
                if (Convert.ToString(mobjQuery.StrikePrice) != string.Empty && mobjQuery.StrikePrice != 0)
                {
                    strbldr.Append(Convert.ToString(mobjQuery.StrikePrice) + " ");
                }

                if (mobjQuery.OptType != string.Empty)
                {
                    strbldr.Append(Convert.ToString(mobjQuery.OptType) + " ");
                }
                strbldr.Append(" as on " + DateTime.Now.ToString("dd-MMM-yyyy") + " For Exchange " + mobjQuery.Exchange);
                this.Text = strbldr.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_DisplayFormCaption", ex);
            }
        }

        /// <summary>
        /// Completion handler for a load, called with whether data was found and a message. On
        /// success it hands off to OpenPendingTrades, which does its own thread marshalling. On
        /// failure it moves onto the UI thread itself and then shows msg in lblErrMsg. The refresh
        /// button is enabled again after either outcome, so another refresh can be started.
        /// </summary>
        private void IsSucessFull(bool isVal, string msg)
        {
            try
            {
                if (isVal)
                {
                    OpenPendingTrades();
                }
                else
                {
                    // Off the UI thread, the call is replayed through Invoke with the same
                    // arguments and this call returns at once. The label and the refresh button
                    // are then set by the replayed call.
                    if (InvokeRequired)
                    {
                        this.Invoke(new delNoDataFound(IsSucessFull), new object[] { isVal, msg });
                        return;
                    }
                    lblErrMsg.Text = msg;
                }
                cmdRefresh.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_isSucessFull", ex);
            }
        }

        /// <summary>
        /// Clears any earlier error text and redraws the grids in the view the
        /// IsSpreadPendingTrades flag selects; it marshals itself to the UI thread first because it
        /// touches controls.
        /// </summary>
        private void OpenPendingTrades()
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new delOpenPendingTrade(OpenPendingTrades));
                    return;
                }
                lblErrMsg.Text = string.Empty;
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                {
                    ShowPendingTradesSpread();
                }
                else
                {
                    ShowPendingTrades();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_OpenPendingTrades", ex);
            }
        }

        /// <summary>
        /// Handler for DbUpdate.UpdatedOrders, which UnLoadForm detaches. After moving to the UI
        /// thread, it refreshes only when the user's auto-refresh setting is 1 and gbRemoteFlag is
        /// false. PerformClick sends the refresh through the same handler as a manual click, and
        /// SetAutoRefreshFocus is called afterwards.
        /// </summary>
        public void UpdateForm()
        {
            if (InvokeRequired)
            {
                this.Invoke(new UpdateOrders(UpdateForm), null);
                return;
            }
            if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && !clsVariables.gbRemoteFlag)
            {
                cmdRefresh.PerformClick();
                clsMain.gobjFrmMdi.SetAutoRefreshFocus();
            }
        }

        /// <summary>
        /// Turns the close, query, refresh and two correction buttons on or off together; the order
        /// cancel and modify buttons are handled separately by DisableEnableButtons.
        /// </summary>
        public void EnableControls(bool lEnableBoolean)
        {
            btnClose.Enabled = lEnableBoolean;
            btnQuery.Enabled = lEnableBoolean;
            cmdRefresh.Enabled = lEnableBoolean;
            btnClientCodeCorrection.Enabled = lEnableBoolean;
            btnClientTypeCorrection.Enabled = lEnableBoolean;
        }

        /// <summary>
        /// Enables or disables the cancel and modify buttons as a pair.
        /// </summary>
        private void DisableEnableButtons(bool enableDisable)
        {
            cmdOrderCancel.Enabled = enableDisable;
            cmdOrderModify.Enabled = enableDisable;
        }

        /// <summary>
        /// Picks the first grid with data in a fixed order: pending buy, pending sell, buy trades,
        /// sell trades. It selects that grid's first row across every column; AddSelection takes
        /// row 0, column 0, one row and the column count. The selected flags record which grid
        /// holds the selection, and with all four grids empty nothing changes.
        /// </summary>
        public void SelectSpreadRow()
        {
            try
            {
                if (fpBuy_Sheet1.NonEmptyRowCount > 0)
                {
                    buyGridSelected = true;
                    sellGridSelected = false;
                    fpBuy.Focus();
                    fpBuy_Sheet1.AddSelection(0, 0, 1, fpBuy_Sheet1.Columns.Count);
                }
                else if (fpSell_Sheet1.NonEmptyRowCount > 0)
                {
                    // The sell grid takes focus only when the buy grid has no rows at all;
                    // otherwise its first row is selected without moving focus.
                    if (fpBuy_Sheet1.Rows.Count <= 0)
                    {
                        fpSell.Focus();
                    }
                    fpSell_Sheet1.AddSelection(0, 0, 1, fpSell_Sheet1.Columns.Count);
                    buyGridSelected = false;
                    sellGridSelected = true;
                }
                else if (fpSpreadBuy_Sheet1.NonEmptyRowCount > 0)
                {
                    BuyTradesSpreadSelected = true;
                    SellTradesSpreadSelected = false;
                    fpSpreadBuy.Focus();
                    fpSpreadBuy_Sheet1.AddSelection(0, 0, 1, fpSpreadBuy_Sheet1.Columns.Count);
                }
                else if (fpSpreadSell_Sheet1.NonEmptyRowCount > 0)
                {
                    if (fpSpreadSell_Sheet1.Rows.Count <= 0)
                    {
                        fpSpreadSell.Focus();
                    }
                    fpSpreadSell_Sheet1.AddSelection(0, 0, 1, fpSpreadSell_Sheet1.Columns.Count);
                    BuyTradesSpreadSelected = false;
                    SellTradesSpreadSelected = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "SelectSpreadRow", "Exception", ex);
            }
        }

        /// <summary>
        /// Detaches this form from the update event and the socket response events, so they stop
        /// calling into it after it unloads. It then sets the bulk-modify, client-query and spread
        /// flags and both modify/cancel side flags back to off, so later code does not see this
        /// form's modes. Finally it releases the form from the MDI parent and clears the parent's
        /// reference to it.
        /// </summary>
        private void UnLoadForm()
        {
            try
            {
                DbUpdate.UpdatedOrders -= UpdateForm;
                // The socket handlers and both selection-changed handlers are removed only when a
                // socket object exists.
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.TC_INT_ERROR_RSP_Received -= mobjMatrixSock_TC_INT_ERROR_RSP_Received;
                    mobjMatrixSock.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved -= mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved;
                    mobjMatrixSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved;
                    mobjMatrixSock.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved;
                    mobjMatrixSock.TC_INT_DRV_ORDER_CANCEL_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved;
                    fpBuy.SelectionChanged -= fpBuy_SelectionChanged;
                    fpSell.SelectionChanged -= fpSell_SelectionChanged;
                }
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
                }
                if (clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1)
                {
                    clsBALCommon.gobjclsVariable.IsSpreadClientQuery = 0;
                }
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true)
                {
                    clsBALCommon.gobjclsVariable.IsSpreadPendingTrades = false;
                }
                clsVariables.gbModCanBuy = false;
                clsVariables.gbModCanSELL = false;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_UnLoadForm", ex);
            }
        }

        /// <summary>
        /// Persists the buy-side column layouts under keys chosen by the form's mode. A client
        /// query saves only the pending grid; spread mode saves it as derivative orders plus the
        /// trades grid. The default saves it as plain pending orders plus the trades grid.
        /// SaveSettings runs after the column saves, so they are written together.
        /// </summary>
        private void SaveBuySpreadSettings()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.SaveSettings();
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.SaveFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                    SettingsManager.SaveSettings();
                }
                else
                {
                    SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS");
                    SettingsManager.SaveFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                    SettingsManager.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_SaveBuySpreadSettings", ex);
            }
        }

        /// <summary>
        /// Sell-side counterpart of SaveBuySpreadSettings. In spread and default modes the keys
        /// carry a _SELL or _Sell suffix, keeping them apart from the buy layouts; a client query
        /// saves under the same key the buy side uses.
        /// </summary>
        private void SaveSellSpreadSettings()
        {
            try
            {

                if (clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS");
                    SettingsManager.SaveSettings();
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                {
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_DRV_ORDERS_SELL");
                    SettingsManager.SaveFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
                    SettingsManager.SaveSettings();
                }
                else
                {
                    SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_SELL");
                    SettingsManager.SaveFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
                    SettingsManager.SaveSettings();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_SaveSellSpreadSettings", ex);
            }
        }

        /// <summary>
        /// Opens a new order prefilled from the active row of the given grid, with buySell choosing
        /// the side. It reads the order number, serial number, instrument and exchange from that
        /// row and fetches the order's details. An OrderSnapshot is then filled through
        /// GetOrderSnapShot from the first detail row. The new order is put in ADD mode with an
        /// empty price, so it is a fresh order, not an edit of the selected one.
        /// </summary>
        private void PopulateSnapshot(FarPoint.Win.Spread.SheetView sheet, string buySell)
        {
            try
            {
                double ordNo = 0;
                int serialNo = 0;
                double intRefId = 0;
                int ordRefId = 0;
                string exch = string.Empty;

                // ActiveRowIndex is below 0 when no row is active; the user is asked to select one
                // and nothing opens.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Please select row";
                    return;
                }
                // TryParse leaves 0 when the cell text does not parse, and that 0 is what reaches
                // GetOrdDtls as the id.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value.ToString(),out ordNo);
                intRefId = ordNo;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Value.ToString(),out serialNo);
                ordRefId = serialNo;
                System.Data.DataTable orderDtls;
                string instType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                // Any instrument text other than EQUITY is treated as derivative.
                if (instType == "EQUITY")
                {
                    instType = "E";
                }
                else
                {
                    instType = "D";
                }
                exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(),out ordNo);
                orderDtls = mobjQuery.GetOrdDtls(instType, intRefId, ordRefId);
                // With no matching order details there is nothing to prefill, so it returns
                // without opening a window; a buySell other than BUY or SELL also returns before
                // any window is opened.
                if (orderDtls.Rows.Count == 0)
                {
                    return;
                }
                OrderSnapshot orderSnapShot = new OrderSnapshot();
                clsConstantsEnums.EnumOrderSide side;

                if ("BUY" == buySell)
                {
                    side = clsConstantsEnums.EnumOrderSide.OrderSideBuy;
                }
                else if ("SELL" == buySell)
                {
                    side = clsConstantsEnums.EnumOrderSide.OrderSideSell;
                }
                else
                    return;
                // The equity order window is loaded through ShowOrderEntry before
                // gobjfrmOrderEntry is set to ADD mode and filled; the derivative branch does the
                // same with gobjfrmOrderEntryDrv.
                if (instType == "E")
                {
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", exch, "EQUITY", frmMDI.EnumLoadUnload.Load, side);
                    orderSnapShot = GetOrderSnapShot(sheet, orderDtls.Rows[0]);
                    if ("BUY" == buySell)
                    {
                        orderSnapShot.buySell = "B";
                    }
                    else if ("SELL" == buySell)
                    {
                        orderSnapShot.buySell = "S";
                    }
                    orderSnapShot.price = string.Empty;
                    // Client type mapping: a C order becomes FI or CLI from the client's looked-up
                    // type, with NC mapping to CLI here, and keeps C for any other type. A W order
                    // is left as is. Every other value becomes PRO, and its client id is replaced
                    // by the account code.
                    if (orderSnapShot.proCli == "C")
                    {
                        string str = clsBALCommon.gobjclsValidation.GetClientType(orderSnapShot.clientId);
                        if (str == "FI")
                        {
                            orderSnapShot.proCli = "FI";
                        }
                        else if (str == "NC")
                        {
                            orderSnapShot.proCli = "CLI";
                        }
                    }
                    else if (orderSnapShot.proCli != "W")
                    {
                        orderSnapShot.proCli = "PRO";
                        orderSnapShot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(orderSnapShot.clientId);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.EnumADD;
                    // For the OPERATOR_SPEEDEX_USER type, the window is loaded and set to ADD mode
                    // but is not filled or shown here.
                    if(clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(orderSnapShot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();    
                    }
                    
                }
                else if (instType == "D")
                {
                    clsMain.gobjFrmMdi.ShowOrderEntry("D", exch, orderSnapShot.instrument, frmMDI.EnumLoadUnload.Load, side);
                    orderSnapShot = GetOrderSnapShot(sheet, orderDtls.Rows[0]);
                    if ("BUY" == buySell)
                    {
                        orderSnapShot.buySell = "B";
                    }
                    else if ("SELL" == buySell)
                    {
                        orderSnapShot.buySell = "S";
                    }
                    orderSnapShot.price = string.Empty;
                    // Same mapping as the equity branch, except that a looked-up client type of
                    // CLI, not NC, maps to CLI.
                    if (orderSnapShot.proCli == "C")
                    {
                        string str = clsBALCommon.gobjclsValidation.GetClientType(orderSnapShot.clientId);
                        if (str == "FI")
                        {
                            orderSnapShot.proCli = "FI";
                        }
                        else if (str == "CLI")
                        {
                            orderSnapShot.proCli = "CLI";
                        }
                    }
                    else if (orderSnapShot.proCli != "W")
                    {
                        orderSnapShot.proCli = "PRO";
                        orderSnapShot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(orderSnapShot.clientId);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.EnumADD;
                    // The same user-type check as the equity branch decides whether the derivative
                    // window is filled and shown.
                    if(clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(orderSnapShot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_PopulateSnapshot", ex);
            }
        }

        /// <summary>
        /// Column layouts are saved before Close, so the settings reflect the grids as the user
        /// left them. A failure in either save is logged inside that method and does not stop the
        /// close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                SaveBuySpreadSettings();
                SaveSellSpreadSettings();
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORErrorLog, "frmPendingTrades", "frmPendingTrades_btnClose_Click", ex);
            }
        }
    }
}
