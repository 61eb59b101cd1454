/*
 * Handles three actions on the selected row of a FarPoint pending-orders sheet: cancelling a
 * spread order, opening a spread order for modification, and copying a spread or single-leg order
 * into a new-order entry screen. Each method first reads the active row's order number, serial
 * number, instrument-derived segment code, exchange id and book type. The cancel and modify paths
 * then run a chain of gate checks (OICheckForSpread, CheckModCanStatus,
 * CheckPreviousStatusForModCancelSpread, CheckPriv, CheckSession), each of which re-enables the
 * buttons and returns on failure. The global clsVariables.gbRemoteFlag decides which columns are
 * read and whether order details come from the query objects mobjSpreadClientQuery and mobjQuery
 * or straight from the fpBuy and fpSell grids. Results go to entry forms and send methods owned by
 * clsMain.gobjFrmMdi, and any exception is logged and swallowed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using TormeDex;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : Form
    {
        #region Private Methods
        #region Spread Methods
        /// <summary>
        /// Builds and sends a cancellation for the spread order on the active row; orderModer is
        /// not read. In local mode the leg serial numbers and quantities are re-queried before
        /// sending. In remote mode both grids' DataTables are handed to the MDI form instead.
        /// </summary>
        private void PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet)
        {
            double orderNo = 0, orderOpenInterest = 0, internalRefId = 0;
            int serialNo = 0;
            int buySerialNo = 0;
            int sellSerialNo = 0;
            string exchangeId = string.Empty, originalOrderType = string.Empty;
            try
            {
                // A negative ActiveRowIndex means no row is selected, so the user gets the
                // resource message and nothing else is read.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                // An empty sheet returns silently, before any cell is dereferenced.
                if (sheet.NonEmptyRowCount == 0)
                    return;
                // Local mode keys orders by the internal ORD_ORDER_NO and remote mode by
                // EXCH_ORD_ORDER_NO. A failed parse leaves orderNo at 0.
                if (clsVariables.gbRemoteFlag == false)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);
                    orderOpenInterest = orderNo;
                }
                else if (clsVariables.gbRemoteFlag == true)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);
                    orderOpenInterest = orderNo;
                }
                // The grid serial is only provisional here. In local mode serialNo is overwritten
                // below by the per-leg maximum serial queries.
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out serialNo);
                string segment = string.Empty;
                if (clsVariables.gbRemoteFlag == true)
                {
                    segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();

                }
                else
                {
                    segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                }
                // The comparison is exact and happens before Trim/ToUpper, so only the literal
                // "EQUITY" is shortened to "E" before the GetSegment lookup. For example, a cell
                // holding "EQUITY" is looked up as GetSegment["E"].
                if (segment == "EQUITY")
                {
                    segment = "E";
                }
                // The key is trimmed and upper-cased so padded or lower-case instrument text still
                // matches the lookup. The result replaces segment and is the code used by every
                // later check and query.
                segment = clsBALCommon.gobjclsVariable.GetSegment[segment.Trim().ToUpper()];
                exchangeId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out internalRefId);
                originalOrderType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                // Remote rows carry no option type column, so optionType stays empty on that path.
                // Strike price is read through Text, the displayed string, rather than Value.
                string instrument = string.Empty, strikePrice = string.Empty, optionType = string.Empty;
                if (clsVariables.gbRemoteFlag == true)
                {
                    instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                    strikePrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Text.ToString();
                    optionType = string.Empty;
                }
                else
                {
                    instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                    strikePrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Text.ToString();
                    optionType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();
                }
                // The spread OI check here receives the internal reference id. On failure no
                // message is set in this method.
                if (!OICheckForSpread(internalRefId))
                {
                    DisableEnableButtons(true);
                    return;
                }
                // Only rows passing CheckModCanStatus may continue. The message mentions
                // modification even though this is the cancel path.
                if (CheckModCanStatus(sheet) == false)
                {
                    lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    DisableEnableButtons(true);
                    return;
                }
                // The in-transit check runs only in local mode. A failed result blocks just users
                // of type 'H' or 'T'; any other user type carries on to the privilege check.
                if (clsVariables.gbRemoteFlag == false)
                {
                    if (CheckPreviousStatusForModCancelSpread(orderNo, segment) == false)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                            DisableEnableButtons(true);
                            return;
                        }
                    }
                }
                if (!CheckPriv(exchangeId))
                {
                    DisableEnableButtons(true);
                    return;
                }
                // The session check is told the action is "Cancellation" and gets the row's book
                // type, so the same routine can serve modifications.
                if (!CheckSession(exchangeId, originalOrderType, segment, "Cancellation", string.Empty))
                {
                    DisableEnableButtons(true);
                    return;
                }
                // Side "1" and "2" are passed for the two legs. The returned maximum serial
                // numbers become the ones sent with the cancellation, and serialNo is reused as
                // scratch storage.
                if (clsVariables.gbRemoteFlag == false)
                {
                    //Fetch Buy Serial No
                    int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(orderNo, "1", segment).ToString(), out serialNo);
                    buySerialNo = serialNo;
                    //Fetch Sell Serial No
                    int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(orderNo, "2", segment).ToString(), out serialNo);
                    sellSerialNo = serialNo;
                    // Buttons are disabled once every gate has passed, before the remaining leg
                    // validations run.
                    DisableEnableButtons(false);
                    // Operator Speedex users skip the zero-serial check. For everyone else, a leg
                    // with no serial (0) stops the cancellation with a refresh prompt.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (buySerialNo == 0 || sellSerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            return;
                        }
                    }
                    // Quantities are fetched per side with the same "1"/"2" codes. The
                    // cancellation is sent only when both legs match: buy 50 and sell 50 sends,
                    // while buy 50 and sell 25 falls through with no message.
                    int.TryParse(mobjSpreadClientQuery.getOrderQuantity(orderNo, "1", segment).ToString(), out serialNo);
                    int buyQty = serialNo;
                    int.TryParse(mobjSpreadClientQuery.getOrderQuantity(orderNo, "2", segment).ToString(), out serialNo);
                    int sellQty = serialNo;
                    if (buyQty == sellQty)
                    {
                        clsMain.gobjFrmMdi.SendSpreadOrderCancellation(segment, orderNo, buySerialNo, sellSerialNo, instrument, strikePrice, optionType, originalOrderType);
                        // After a send the bulk-cancel flag is reset to 0.
                        clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
                    }
                }
                else
                {
                    DataTable buyDataTable = new DataTable();
                    DataTable sellDataTable = new DataTable();

                    // If the buy grid is selected, fpSell's table goes into buyDataTable and
                    // fpBuy's into sellDataTable. If the sell grid is selected, each table goes
                    // into its own variable. If neither flag is set, two empty tables are passed,
                    // and buySerialNo/sellSerialNo are still 0 on this path.
                    if (buyGridSelected == true)
                    {
                        sellDataTable = (DataTable)fpBuy.DataSource;
                        buyDataTable = (DataTable)fpSell.DataSource;
                    }
                    else if (sellGridSelected == true)
                    {
                        buyDataTable = (DataTable)fpBuy.DataSource;
                        sellDataTable = (DataTable)fpSell.DataSource;
                    }
                    clsMain.gobjFrmMdi.SendRemoteSpreadOrderCancellation(buyDataTable, sellDataTable, segment, orderNo, buySerialNo, sellSerialNo, instrument, strikePrice, optionType, originalOrderType);
                    clsBALCommon.gobjclsVariable.IsBulkCancel = 0;

                }
            }
            catch (Exception ex)
            {
                // Any exception is logged under this method's name and the method returns
                // normally, including a null cell Value hit by ToString or a failed segment
                // lookup.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.User, "frmPendingOrders", "frmPendingOrders-PopulateSpreadOrderCancellation", ex, string.Empty);
            }

        }

        /// <summary>
        /// Opens the spread order entry form in Modification mode, filled with both legs of the
        /// selected spread order. It uses the same selection and gate checks as the cancellation
        /// path.
        /// </summary>
        private void PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet)
        {
            double orderNo = 0, internalRefId = 0;
            int serialNo = 0;
            int buySerialNo = 0, sellSerialNo = 0;
            short spreadOrderSerialNo = 0;
            string exchangeId = string.Empty;
            DataTable spreadOrderTable = new DataTable();
            double orderOpenInterest = 0;
            string ordBTMBook = string.Empty;
            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                if (sheet.NonEmptyRowCount == 0)
                    return;
                if (clsVariables.gbRemoteFlag == false)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);
                    orderOpenInterest = orderNo;
                }
                else if (clsVariables.gbRemoteFlag == true)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);
                    orderOpenInterest = orderNo;
                }
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out serialNo);
                // The grid serial is narrowed to short for mobjSpreadOrder.SerialNo in local mode.
                // The full int serialNo is still the value passed to GetOrdDtls.
                spreadOrderSerialNo = (short)serialNo;
                string segment = string.Empty;
                if (clsVariables.gbRemoteFlag == true)
                {
                    segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();

                }
                else
                {
                    segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                }
                // No "EQUITY" substitution happens here before the lookup, so the instrument text
                // is used as the key directly.
                segment = clsBALCommon.gobjclsVariable.GetSegment[segment.Trim().ToUpper()];
                exchangeId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out internalRefId);
                // orderOpenInterest is overwritten with the internal reference id, so the OI check
                // below works on the same id as the cancellation path.
                orderOpenInterest = internalRefId;
                ordBTMBook = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                if (!OICheckForSpread(orderOpenInterest))
                {
                    // The label is cleared and then set to the dealer-ownership message shown when
                    // the OI check fails.
                    lblErrMsg.Text = string.Empty;
                    lblErrMsg.Text = "Can not Modify this order. This order was placed by other dealer";
                    DisableEnableButtons(true);
                    return;
                }
                if (CheckModCanStatus(sheet) == false)
                {
                    lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    DisableEnableButtons(true);
                    return;
                }
                if (clsVariables.gbRemoteFlag == false)
                {
                    if (CheckPreviousStatusForModCancelSpread(orderNo, segment) == false)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                            DisableEnableButtons(true);
                            return;
                        }
                    }
                }
                if (!CheckPriv(exchangeId))
                {
                    DisableEnableButtons(true);
                    return;
                }
                // The session check is told the action is "Modification" and gets the row's book
                // type.
                if (!CheckSession(exchangeId, ordBTMBook, segment, "Modification", string.Empty))
                {
                    DisableEnableButtons(true);
                    return;
                }
                if (clsVariables.gbRemoteFlag == false)
                {
                    // Local mode loads both legs' detail rows. An empty table returns silently.
                    // Rows[0] later becomes the buy snapshot and Rows[1] the sell snapshot, so two
                    // rows are expected whenever any are returned.
                    spreadOrderTable = mobjSpreadClientQuery.GetOrdDtls(segment, orderNo, serialNo);
                    if (spreadOrderTable.Rows.Count == 0)
                        return;
                }
                OrderSnapshot objBuySnapShot = new OrderSnapshot();
                OrderSnapshot objSellSnapShot = new OrderSnapshot();
                clsConstantsEnums.EnumOrderSide orderSideSelected = new clsConstantsEnums.EnumOrderSide();
                // The order side passed to the entry form is BSP when the buy grid is selected and
                // SSP when the sell grid is. Without spread pending-orders mode and a selected
                // grid, nothing is opened.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true && buyGridSelected == true)
                    orderSideSelected = clsConstantsEnums.EnumOrderSide.BSP;
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true && sellGridSelected == true)
                    orderSideSelected = clsConstantsEnums.EnumOrderSide.SSP;
                else
                    return;
                // The entry form is loaded for the SS market before its mobjSpreadOrder fields are
                // written. The instrument argument comes from a freshly constructed OrderSnapshot,
                // because the snapshots are filled only after this call.
                clsMain.gobjFrmMdi.ShowOrderEntry(clsGlobalVariable.EnumMarket.SS.ToString(), exchangeId, objBuySnapShot.instrument, frmMDI.EnumLoadUnload.Load, orderSideSelected);
                if (clsVariables.gbRemoteFlag == false)
                {
                    objBuySnapShot = GetSpreadOrderSnapShot(sheet, spreadOrderTable.Rows[0]);
                    objSellSnapShot = GetSpreadOrderSnapShot(sheet, spreadOrderTable.Rows[1]);
                }
                else
                {

                    // In remote mode the buy snapshot comes from the opposite grid and the sell
                    // snapshot from the active sheet. Both use the same ActiveRowIndex, so the two
                    // grids' rows are taken to line up by index.
                    if (buyGridSelected == true)
                    {
                        objBuySnapShot = GetSpreadOrderSnapShot(fpSell_Sheet1, orderNo, sheet.ActiveRowIndex);
                        objSellSnapShot = GetSpreadOrderSnapShot(sheet, orderNo, sheet.ActiveRowIndex);
                    }
                    else if (sellGridSelected == true)
                    {
                        objBuySnapShot = GetSpreadOrderSnapShot(fpBuy_Sheet1, orderNo, sheet.ActiveRowIndex);
                        objSellSnapShot = GetSpreadOrderSnapShot(sheet, orderNo, sheet.ActiveRowIndex);
                    }
                    // The remote serial number comes from the buy-side snapshot.
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.SerialNo = objBuySnapShot.SerialNo;
                }

                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                // The order number parsed as double is cast to long, dropping any fractional part.
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.OrderNo = (long)orderNo;
                if (clsVariables.gbRemoteFlag == false)
                {
                    // The maximum serials are re-queried here only to check that both legs are
                    // still pending. The form's SerialNo is then set from the grid serial, not
                    // from these maxima.
                    int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(orderNo, "1", segment).ToString(), out serialNo);
                    buySerialNo = serialNo;
                    int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(orderNo, "2", segment).ToString(), out serialNo);
                    sellSerialNo = serialNo;
                    DisableEnableButtons(false);
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.SerialNo = spreadOrderSerialNo;
                    // Operator Speedex users in local mode never get the form populated or shown.
                    // For everyone else, a missing leg serial (0) stops with the refresh message
                    // after buttons are already disabled.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (buySerialNo == 0 || sellSerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(objBuySnapShot, objSellSnapShot);
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                    }

                }
                else
                {
                    // The remote path always fills and shows the form, with no serial or user-type
                    // check.
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(objBuySnapShot, objSellSnapShot);
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();



                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under this method's name and swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.User, "frmPendingOrders", "frmPendingOrders-PopulateSpreadOrder", ex, string.Empty);
            }

        }
        /// <summary>
        /// Copies the selected order into a New-mode entry form so it can be placed again. The side
        /// comes from the buySell argument ("BUY" or "SELL"). Spread orders go to the spread entry
        /// form, and single-leg orders go to the equity or derivative form by segment code.
        /// </summary>
        private void PopulateSnapshot(FarPoint.Win.Spread.SheetView sheet, string buySell)
        {
            double dOrderNo = 0, internalRefId = 0;
            int serialNo = 0;
            double orderOpenInterest = 0;
            string exchangeId = string.Empty;
            string ordBTMBook = string.Empty;
            string segment;
            DataTable dtOrder = new DataTable();
            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                if (sheet.NonEmptyRowCount == 0)
                    return;
                // Operator Speedex users are treated like remote mode and read the exchange order
                // number, so the lookups below use that number for them.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gbRemoteFlag == true)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out dOrderNo);
                }
                else
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out dOrderNo);
                }
                orderOpenInterest = dOrderNo;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out serialNo);
                // Spread rows carry the instrument in SCM_INSTRUMENT_NAME1 and single-leg rows in
                // INSTRUMENT; the remote flag does not affect this choice.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true)
                {
                    segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                    segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();

                }
                else
                {
                    segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                }
                segment = clsBALCommon.gobjclsVariable.GetSegment[segment.Trim().ToUpper()];
                exchangeId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out internalRefId);
                ordBTMBook = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                // The spread branch always loads leg details through mobjSpreadClientQuery,
                // whatever the remote flag says. An empty result returns before any form is
                // opened.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true)
                {
                    dtOrder = mobjSpreadClientQuery.GetOrdDtls(segment, dOrderNo, serialNo);
                    if (dtOrder.Rows.Count == 0)
                        return;
                    OrderSnapshot objBuySnapShot = new OrderSnapshot();
                    OrderSnapshot objSellSnapShot = new OrderSnapshot();
                    clsConstantsEnums.EnumOrderSide ordSide = new clsConstantsEnums.EnumOrderSide();
                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true && buySell == "BUY")
                        ordSide = clsConstantsEnums.EnumOrderSide.BSP;
                    else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true && buySell == "SELL")
                        ordSide = clsConstantsEnums.EnumOrderSide.SSP;
                    else
                        return;
                    // The spread entry form is loaded before the snapshots are built, so the
                    // instrument argument is that of an empty snapshot.
                    clsMain.gobjFrmMdi.ShowOrderEntry(clsGlobalVariable.EnumMarket.SS.ToString(), exchangeId, objBuySnapShot.instrument, frmMDI.EnumLoadUnload.Load, ordSide);
                    objBuySnapShot = GetSpreadOrderSnapShot(sheet, dtOrder.Rows[0]);
                    objSellSnapShot = GetSpreadOrderSnapShot(sheet, dtOrder.Rows[1]);
                    // Only the buy-leg snapshot gets its side rewritten to the BSP/SSP name. The
                    // sell-leg snapshot keeps the side read from its detail row.
                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true && buySell == "BUY")
                        objBuySnapShot.buySell = clsConstantsEnums.EnumOrderSide.BSP.ToString();
                    else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders == true && buySell == "SELL")
                        objBuySnapShot.buySell = clsConstantsEnums.EnumOrderSide.SSP.ToString();
                    else
                        return;
                    // Price is blanked so the new order does not inherit the original price.
                    objBuySnapShot.price = string.Empty;
                    // Client-type mapping: proCli "C" becomes "FI" when the client type is FI and
                    // "CLI" when it is NC, and stays "C" otherwise. "W" is left untouched. Any
                    // other value becomes "PRO" and clientId is replaced by the account code from
                    // GetAccCode.
                    if (objBuySnapShot.proCli == enumOrderType.C.ToString())
                    {
                        string ClientType = clsBALCommon.gobjclsValidation.GetClientType(objBuySnapShot.clientId);
                        if (ClientType == enumOrderType.FI.ToString())
                        {
                            objBuySnapShot.proCli = enumOrderType.FI.ToString();
                        }
                        else if (ClientType == enumOrderType.NC.ToString())
                        {
                            objBuySnapShot.proCli = enumOrderType.CLI.ToString();
                        }
                    }
                    else if (objBuySnapShot.proCli != enumOrderType.W.ToString())
                    {
                        objBuySnapShot.proCli = enumOrderType.PRO.ToString();
                        objBuySnapShot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objBuySnapShot.clientId);
                    }

                    // The spread form is put in New mode, so the copy is placed as a fresh order
                    // rather than modifying the original.
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = clsOrderEntry.EnumOrderMode.New;
                    // As in modification, operator Speedex users do not get the populated form
                    // shown.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(objBuySnapShot, objSellSnapShot);
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                    }
                }
                else
                {
                    // Single-leg orders are looked up through mobjQuery in local mode. In remote
                    // mode dtOrder stays empty and the snapshot is built from the sheet alone.
                    if (clsVariables.gbRemoteFlag == false)
                    {
                        dtOrder = mobjQuery.GetOrdDtls(segment, dOrderNo, serialNo);
                        if (dtOrder.Rows.Count == 0)
                            return;
                    }
                    OrderSnapshot objsnapShot = new OrderSnapshot();
                    clsConstantsEnums.EnumOrderSide ordSide = new clsConstantsEnums.EnumOrderSide();
                    // buySell must exactly equal the enum names BUY or SELL; any other value
                    // returns without opening a form.
                    if (enumBuySell.BUY.ToString() == buySell)
                        ordSide = clsConstantsEnums.EnumOrderSide.BUY;
                    else if (enumBuySell.SELL.ToString() == buySell)
                        ordSide = clsConstantsEnums.EnumOrderSide.SELL;
                    else
                        return;
                    // Segment code E opens the equity entry form with EQUITY as the instrument,
                    // while D and F both open the derivative form. Any other segment code opens
                    // nothing.
                    if (segment == clsGlobalVariable.EnumMarket.E.ToString())
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(clsGlobalVariable.EnumMarket.E.ToString(), exchangeId, clsGlobalVariable.EnumMarket.EQUITY.ToString(), frmMDI.EnumLoadUnload.Load, ordSide);
                        if (clsVariables.gbRemoteFlag == false)
                        {
                            objsnapShot = GetOrderSnapShot(sheet, dtOrder.Rows[0]);
                        }
                        else
                        {
                            objsnapShot = GetOrderSnapShot(sheet);
                        }
                        if (enumBuySell.BUY.ToString() == buySell)
                        {
                            // The single-leg snapshot stores the short side names B or S, unlike
                            // the BSP/SSP names used for spreads.
                            objsnapShot.buySell = enumBuySell.B.ToString();
                        }
                        else if (enumBuySell.SELL.ToString() == buySell)
                        {
                            objsnapShot.buySell = enumBuySell.S.ToString();
                        }
                        objsnapShot.price = string.Empty;

                        // In this equity branch a "C" order becomes "CLI" when the client type is
                        // NC. The D and F branches test for a CLI client type instead.
                        if (objsnapShot.proCli == enumOrderType.C.ToString())
                        {
                            string ClientType = clsBALCommon.gobjclsValidation.GetClientType(objsnapShot.clientId);
                            if (ClientType == enumOrderType.FI.ToString())
                            {
                                objsnapShot.proCli = enumOrderType.FI.ToString();
                            }
                            else if (ClientType == enumOrderType.NC.ToString())
                            {
                                objsnapShot.proCli = enumOrderType.CLI.ToString();
                            }
                        }
                        else if (objsnapShot.proCli != enumOrderType.W.ToString())
                        {
                            objsnapShot.proCli = enumOrderType.PRO.ToString();
                            objsnapShot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objsnapShot.clientId);
                        }


                        // The mode is set before PopulateOrderData so the form treats the copied
                        // data as a new order.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.New;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(objsnapShot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else if (segment == clsGlobalVariable.EnumMarket.D.ToString())
                    {
                        // The derivative form is opened with the instrument of a still-empty
                        // snapshot, because the snapshot is filled just after.
                        clsMain.gobjFrmMdi.ShowOrderEntry(clsGlobalVariable.EnumMarket.D.ToString(), exchangeId, objsnapShot.instrument, frmMDI.EnumLoadUnload.Load, ordSide);
                        if (clsVariables.gbRemoteFlag == false)
                        {
                            objsnapShot = GetOrderSnapShot(sheet, dtOrder.Rows[0]);
                        }
                        else
                        {
                            objsnapShot = GetOrderSnapShot(sheet);
                        }
                        if (enumBuySell.BUY.ToString() == buySell)
                        {
                            objsnapShot.buySell = enumBuySell.B.ToString();
                        }
                        else if (enumBuySell.SELL.ToString() == buySell)
                        {
                            objsnapShot.buySell = enumBuySell.S.ToString();
                        }
                        objsnapShot.price = string.Empty;

                        // Same mapping as the equity branch, except that the CLI result is taken
                        // when GetClientType returns CLI.
                        if (objsnapShot.proCli == enumOrderType.C.ToString())
                        {
                            string ClientType = clsBALCommon.gobjclsValidation.GetClientType(objsnapShot.clientId);
                            if (ClientType == enumOrderType.FI.ToString())
                            {
                                objsnapShot.proCli = enumOrderType.FI.ToString();
                            }
                            else if (ClientType == enumOrderType.CLI.ToString())
                            {
                                objsnapShot.proCli = enumOrderType.CLI.ToString();
                            }
                        }
                        else if (objsnapShot.proCli != enumOrderType.W.ToString())
                        {
                            objsnapShot.proCli = enumOrderType.PRO.ToString();
                            objsnapShot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objsnapShot.clientId);
                        }

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.New;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(objsnapShot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else if (segment == clsGlobalVariable.EnumMarket.F.ToString())
                    {
                        // The F segment follows the same steps as D, also ending in the derivative
                        // entry form, with F passed as the market.
                        clsMain.gobjFrmMdi.ShowOrderEntry(clsGlobalVariable.EnumMarket.F.ToString(), exchangeId, objsnapShot.instrument, frmMDI.EnumLoadUnload.Load, ordSide);
                        if (clsVariables.gbRemoteFlag == false)
                        {
                            objsnapShot = GetOrderSnapShot(sheet, dtOrder.Rows[0]);
                        }
                        else
                        {
                            objsnapShot = GetOrderSnapShot(sheet);
                        }
                        if (enumBuySell.BUY.ToString() == buySell)
                        {
                            objsnapShot.buySell = enumBuySell.B.ToString();
                        }
                        else if (enumBuySell.SELL.ToString() == buySell)
                        {
                            objsnapShot.buySell = enumBuySell.S.ToString();
                        }
                        objsnapShot.price = string.Empty;

                        // Same client-type mapping as the D branch: FI stays FI, a CLI client type
                        // keeps CLI, W is left as is, and other values become PRO with the account
                        // code.
                        if (objsnapShot.proCli == enumOrderType.C.ToString())
                        {
                            string ClientType = clsBALCommon.gobjclsValidation.GetClientType(objsnapShot.clientId);
                            if (ClientType == enumOrderType.FI.ToString())
                            {
                                objsnapShot.proCli = enumOrderType.FI.ToString();
                            }
                            else if (ClientType == enumOrderType.CLI.ToString())
                            {
                                objsnapShot.proCli = enumOrderType.CLI.ToString();
                            }
                        }
                        else if (objsnapShot.proCli != enumOrderType.W.ToString())
                        {
                            objsnapShot.proCli = enumOrderType.PRO.ToString();
                            objsnapShot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objsnapShot.clientId);
                        }

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.New;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(objsnapShot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any branch, including a detail table with fewer rows than
                // indexed, are logged here and the method returns normally.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.User, "frmPendingOrders", "frmPendingOrders-PopulateSnapshot", ex, string.Empty);
            }

        }
        #endregion
        #endregion
    }
}
