/*
 * Takes a pending order selected in a FarPoint grid, checks whether it may be modified, and opens
 * the matching order entry form filled with its details. PopulateOrder handles equity and
 * derivative orders and PopulateSpreadOrder handles two-leg spread orders; both read the active
 * row, run status, privilege and session checks, load order details, and hand a snapshot to a form
 * owned by the MDI parent. GetSpreadOrderSnapShot builds a spread snapshot and also writes fields
 * onto the spread form's order object, so it must run after that form has been loaded.
 * PopulateBulkOrderModification validates every ticked buy and sell row before it sends any bulk
 * modification.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RKLib.ExportData;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : Form
    {
        /// <summary>
        /// Passed to PopulateOrder to say whether a modify or a cancel was asked for; the explicit
        /// values start at 1, so the default value 0 of this enum matches neither member.
        /// </summary>
        private enum ModifyCancel
        {
            Modify = 1,
            Cancel = 2
        }

        #region Private Functions

        /// <summary>
        /// Reads the active row of the given sheet and, when all checks pass, opens the equity or
        /// derivative order entry form in Modification mode with that order loaded. Every failed
        /// check returns early, usually with a message in lblErrMsg and the buttons re-enabled, so
        /// nothing is shown. Exceptions are logged as critical and are not rethrown, so the caller
        /// sees a normal return.
        /// </summary>
        private void PopulateOrder(clsConstantsEnums.EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet, ModifyCancel modcan)
        {
            double dblOrderNumber = 0;
            int intSerialNo = 0;
            double validOrderNumber = 0;
            int validSerialNo = 0;
            string strValidExchange = string.Empty;
            string bookType = string.Empty;

            try
            {


                // ActiveRowIndex is negative when no row is active, and every cell read below
                // indexes by this row.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Please select row";
                    return;
                }

                // TryParse leaves the number at 0 when the cell text is not numeric, so a bad cell
                // yields order number 0 and the lookups below run with that value.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dblOrderNumber);
                validOrderNumber = dblOrderNumber;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Value.ToString(), out intSerialNo);
                validSerialNo = intSerialNo;

                string strValidInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                // Only the exact text "EQUITY" maps to segment "E"; any other instrument text,
                // including an empty one, is handled as a derivative "D".
                if (strValidInstrument == "EQUITY")
                {
                    strValidInstrument = "E";
                }
                else
                {
                    strValidInstrument = "D";
                }
                strValidExchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(), out dblOrderNumber);
                bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();

                // Checked before the in-transit and privilege checks, so an order that fails the
                // status rule never reaches them.
                if (!CheckModCanStatus(sheet))
                {
                    lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    DisableEnableButtons(true);
                    return;
                }
                // The in-transit result only blocks user types 'H' and 'T'; for any other user
                // type an order still in transit falls through to the remaining checks.
                if (!CheckPreviousStatusForModCancel(validOrderNumber, strValidInstrument))
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                        DisableEnableButtons(true);
                        return;
                    }
                }

                // These shared flags are only set when one of the grids has a block selection;
                // with neither selected they keep whatever values an earlier call left.
                if (fpBuy_Sheet1.IsBlockSelected)
                {
                    clsVariables.gbModCanBuy = true;
                    clsVariables.gbModCanSELL = false;
                }
                else if (fpSell_Sheet1.IsBlockSelected)
                {
                    clsVariables.gbModCanBuy = false;
                    clsVariables.gbModCanSELL = true;
                }
                if (!CheckPriv(strValidExchange))			//privilege of the trader
                {
                    DisableEnableButtons(true);
                    return;
                }
                if (!CheckSession(strValidExchange, bookType)) //session checking till in trade or pre open
                {
                    DisableEnableButtons(true);
                    return;
                }

                // An empty result ends the method without a message and without re-enabling
                // buttons.
                DataTable dtValidOrder = mobjQuery.GetOrdDtls(strValidInstrument, validOrderNumber, validSerialNo);
                if (dtValidOrder.Rows.Count == 0)
                {
                    return;
                }

                // A reserved value of "7" in the first detail row is refused, before any order
                // entry form is opened.
                if (dtValidOrder.Rows[0]["ORD_Reserved"].ToString() == "7")
                {
                    lblErrMsg.Text = "Modification of Algo Order is not allowed";
                    return;
                }

                OrderSnapshot obj = new OrderSnapshot();
                clsConstantsEnums.EnumOrderSide orderSide;
                // The spread-client flag must equal 1 for a spread side to be chosen; otherwise
                // the side follows the selected grid, and with no grid selected the method returns
                // silently.
                if (clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1 && buyGridSelected)
                {
                    orderSide = clsConstantsEnums.EnumOrderSide.SpreadB;
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1 && sellGridSelected)
                {
                    orderSide = clsConstantsEnums.EnumOrderSide.SpreadS;
                }
                else if (buyGridSelected)
                {
                    orderSide = clsConstantsEnums.EnumOrderSide.Buy;
                }
                else if (sellGridSelected)
                {
                    orderSide = clsConstantsEnums.EnumOrderSide.Sell;
                }
                else
                {
                    return;
                }

                if (strValidInstrument == "E")
                {
                    // The form is loaded first so that gobjfrmOrderEntry and its mobjOrder exist
                    // before the snapshot, mode, order number and serial number are written to
                    // them.
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", strValidExchange, "EQUITY", frmMDI.EnumLoadUnload.Load, orderSide);


                    obj = GetOrderSnapShot(sheet, dtValidOrder.Rows[0]);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.OrderNo = (long)validOrderNumber;

                    // Operator and remote users skip the serial lookup entirely, so for them the
                    // equity form keeps whatever SerialNo its order object already had.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
                    {
                        // The new serial is one past the highest stored serial: a stored maximum
                        // of 3 gives SerialNo 4. If the lookup text does not parse, intSerialNo
                        // becomes 0 and SerialNo becomes 1.
                        int.TryParse(mobjQuery.GetMaxSerialNo(validOrderNumber, "E").ToString(), out intSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(intSerialNo + 1);

                        // After the increment and the cast to short, zero results when the stored
                        // maximum is -1, which is taken to mean no pending order is left.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(obj);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(obj);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }

                }
                else if (strValidInstrument == "D")
                {
                    // The derivative form is loaded before its order object is written, as in the
                    // equity branch above.
                    clsMain.gobjFrmMdi.ShowOrderEntry("D", strValidExchange, obj.instrument, frmMDI.EnumLoadUnload.Load, orderSide);

                    obj = GetOrderSnapShot(sheet, dtValidOrder.Rows[0]);

                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)validOrderNumber;
                    // Unlike the equity branch, the derivative serial is looked up and set for
                    // every user type; only the zero check and message depend on the user type
                    // below.
                    int.TryParse(mobjQuery.GetMaxSerialNo(validOrderNumber, "D").ToString(), out intSerialNo);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(intSerialNo + 1);

                    // Operator and remote users go straight to populating and showing the form
                    // without the zero-serial check.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(obj);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(obj);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmPendingTrades", "frmPendingTrades_PopulateOrder", Ex, "", clsConstantsEnums.EnumCriticality.Critical
                    , clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Terminal);
            }
        }
        /// <summary>
        /// Spread counterpart of PopulateOrder: reads the active row, runs the spread checks unless
        /// orderModer is View, loads both legs and opens the spread order entry form. buySell is
        /// compared with "BSP" and "SSP" to choose the side. Unlike PopulateOrder, exceptions are
        /// rethrown to the caller, and failed checks here do not re-enable the buttons.
        /// </summary>
        private void PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet,string buySell)
        {
            double dblOrderNumber = 0;
            int intSerialNo = 0;
            double validOrderNumber = 0;
            int validSerialNo = 0;
            int ValidBuySerialNo = 0;
            int validSellSerialNo = 0;
            string strValidInstrument = "";
            string strValidExchange = "";
            double InternalRefNumber = 0;
            string bookType = "";
            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Please select row";
                    return;
                }

                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dblOrderNumber);
                validOrderNumber = dblOrderNumber;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Value.ToString(), out intSerialNo);
                validSerialNo = intSerialNo;

                // Rows from the spread trade grids carry the instrument in the ordinary instrument
                // column; other grids use "SCM_INSTRUMENT_NAME1" for the first leg.
                if (BuyTradesSpreadSelected || SellTradesSpreadSelected)
                {
                    strValidInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                }
                else
                {
                    strValidInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                }

                // The instrument name is replaced by its segment code through GetSegment, and that
                // code is what the detail and in-transit lookups receive.
                strValidInstrument = clsBALCommon.gobjclsVariable.GetSegment[strValidInstrument];
                strValidExchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();

                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(), out dblOrderNumber);
                InternalRefNumber = dblOrderNumber;
                bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
                // In View mode every check below is skipped, so a row can be shown read-only
                // whatever its status, owner or session.
                if (orderModer != clsConstantsEnums.EnumOrderMode.View)
                {

                    // The internal reference number read from the row is what decides whether this
                    // dealer may touch the order.
                    if (!OICheckForSpread(InternalRefNumber))
                    {
                        lblErrMsg.Text = string.Empty;
                        lblErrMsg.Text = "Can not Modify this order. This order was placed by other dealer";
                        DisableEnableButtons(true);
                        return;
                    }

                    if (!CheckModCanStatus(sheet))
                    {
                        lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                        return;
                    }
                    // As in PopulateOrder, an order still in transit only blocks user types 'H'
                    // and 'T'.
                    if (!CheckPreviousStatusForModCancelSpread(validOrderNumber, strValidInstrument))
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                            return;
                        }
                    }

                    if (!CheckPriv(strValidExchange))			//privilege of the trader
                    {
                        return;
                    }
                    if (!CheckSession(strValidExchange, bookType)) //session checking till in trade or pre open
                    {
                        return;
                    }
                }

                DataTable dtValidOrder = null;
                dtValidOrder = mobjSpreadClientQuery.GetOrdDtls(strValidInstrument, validOrderNumber, validSerialNo);
                if (dtValidOrder.Rows.Count == 0)
                {
                    return;
                }

                OrderSnapshot objBuy = new OrderSnapshot();
                OrderSnapshot objSell = new OrderSnapshot();
                clsConstantsEnums.EnumOrderSide orderSide = clsConstantsEnums.EnumOrderSide.None;
                // Both grid branches map "BSP" to SpreadB and "SSP" to SpreadS; any other buySell
                // text leaves the side as None and the form is still opened. If no spread grid is
                // selected, or IsSpreadPendingTrades is false, the method returns without a
                // message.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades && (buyGridSelected || BuyTradesSpreadSelected))
                {
                    if (buySell == "BSP")
                        orderSide = clsConstantsEnums.EnumOrderSide.SpreadB;
                    else if (buySell == "SSP")
                        orderSide = clsConstantsEnums.EnumOrderSide.SpreadS;
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades && (sellGridSelected || SellTradesSpreadSelected))
                {
                    if (buySell == "SSP")
                        orderSide = clsConstantsEnums.EnumOrderSide.SpreadS;
                    else if (buySell == "BSP")
                        orderSide = clsConstantsEnums.EnumOrderSide.SpreadB;
                }
                else
                {
                    return;
                }


                // The spread form must be loaded before the snapshots are built, because
                // GetSpreadOrderSnapShot reads and writes gobjfrmSpreadOrderEntry.mobjSpreadOrder.
                clsMain.gobjFrmMdi.ShowOrderEntry("SS", strValidExchange, objBuy.instrument, frmMDI.EnumLoadUnload.Load, orderSide);

                // Row 0 and row 1 each give one leg's snapshot; the same active grid row and
                // buySell text feed both calls, so the two snapshots differ only in the detail row
                // they read. With a single detail row the row indexer throws and the catch below
                // rethrows it.
                objBuy = GetSpreadOrderSnapShot(sheet, dtValidOrder.Rows[0], buySell);
                objSell = GetSpreadOrderSnapShot(sheet, dtValidOrder.Rows[1], buySell);

                // View opens the form with mode None, order number 0 and serial 0, so it carries
                // no order identity to modify.
                if (orderModer == clsConstantsEnums.EnumOrderMode.View)
                {
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = clsOrderEntry.EnumOrderMode.None;
                    validOrderNumber = 0;
                    intSerialNo = 0;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    // Each leg's highest serial is fetched separately, leg "1" then leg "2";
                    // intSerialNo is overwritten by the second call.
                    int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(validOrderNumber, "1", "D").ToString(), out intSerialNo);
                    ValidBuySerialNo = intSerialNo;

                    int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(validOrderNumber, "2", "D").ToString(), out intSerialNo);
                    validSellSerialNo = intSerialNo;

                }
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.OrderNo = (long)validOrderNumber;
                // SerialNo receives the leg "2" maximum as stored, without adding one, or 0 in
                // View mode.
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.SerialNo = (short)intSerialNo;


                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
                {
                    // A zero serial on either leg stops a modification here, but View mode passes
                    // even though both leg serials stay 0.
                    if ((ValidBuySerialNo == 0 || validSellSerialNo == 0) && orderModer != clsConstantsEnums.EnumOrderMode.View)
                    {
                        lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                        return;
                    }
                    // activeFrmLeft holds this form's horizontal midpoint only while the spread
                    // form is populated and shown, then is reset to 0: Left 100 and Width 800 give
                    // 500.
                    clsBALCommon.gobjclsVariable.activeFrmLeft = this.Left + this.Width / 2;
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(objBuy, objSell);
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                    clsBALCommon.gobjclsVariable.activeFrmLeft = 0;
                }
                else
                {
                    clsBALCommon.gobjclsVariable.activeFrmLeft = this.Left + this.Width / 2;
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(objBuy, objSell);
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                    clsBALCommon.gobjclsVariable.activeFrmLeft = 0;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Works in two passes over both grids. First every ticked row in the buy and then the sell
        /// grid must pass OICheck; one failure ends the method before anything is sent. Only then
        /// is a bulk modification sent for each ticked row, buy rows before sell rows. Exceptions
        /// are logged and not rethrown.
        /// </summary>
        private void PopulateBulkOrderModification()
        {
            try
            {
                string strValidExchange = string.Empty;
                double dblOrderNumber, dblOINumber;
                int intOrderNumber, intSerialNo;
                bool blnIsSelect;
                string strInstrument, strSymbol;
                double validOINumber;

                for (int iRow = 0; iRow < fpBuy_Sheet1.RowCount; iRow++)
                {
                    // Column 0 is the tick column; a null cell counts as unticked, and text that
                    // is not "true" or "false" parses to false.
                    if (fpBuy_Sheet1.Cells[iRow, 0].Value != null)
                    {
                        bool.TryParse(fpBuy_Sheet1.Cells[iRow, 0].Value.ToString(), out blnIsSelect);
                        if (blnIsSelect)
                        {
                            double.TryParse(fpBuy_Sheet1.Cells[iRow, fpBuy_Sheet1.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(), out dblOINumber);
                            //Validating Internal Ref No
                            validOINumber = dblOINumber;
                            if (!OICheck(validOINumber))
                            {
                                return;
                            }
                        }
                    }
                }
                for (int iRow = 0; iRow < fpSell_Sheet1.RowCount; iRow++)
                {
                    if (fpSell_Sheet1.Cells[iRow, 0].Value != null)
                    {
                        bool.TryParse(fpSell_Sheet1.Cells[iRow, 0].Value.ToString(), out blnIsSelect);
                        if (blnIsSelect)
                        {
                            double.TryParse(fpSell_Sheet1.Cells[iRow, fpSell_Sheet1.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(), out dblOINumber);
                            //Validating Internal Ref No
                            validOINumber = dblOINumber;
                            if (!OICheck(validOINumber))
                            {
                                return;
                            }
                        }
                    }
                }
                // Sending starts only after both validation loops have finished without returning.
                for (int iRow = 0; iRow < fpBuy_Sheet1.RowCount; iRow++)
                {
                    if (fpBuy_Sheet1.Cells[iRow, 0].Value != null)
                    {
                        bool.TryParse(fpBuy_Sheet1.Cells[iRow, 0].Value.ToString(), out blnIsSelect);
                        if (blnIsSelect)
                        {
                            double.TryParse(fpBuy_Sheet1.Cells[iRow, fpBuy_Sheet1.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dblOrderNumber);
                            strInstrument = fpBuy_Sheet1.Cells[iRow, fpBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
                            strSymbol = fpBuy_Sheet1.Cells[iRow, fpBuy_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                            strValidExchange = clsBALCommon.gobjclsVariable.GetSegment[strInstrument];

                            // intOrderNumber receives the highest stored serial for the order,
                            // always looked up with segment "E" whatever the row's instrument.
                            int.TryParse(mobjQuery.GetMaxSerialNo(dblOrderNumber, "E").ToString(), out intSerialNo);
                            intOrderNumber = intSerialNo;
                            // A zero serial stops the whole batch, but modifications already sent
                            // for earlier rows are not undone.
                            if (intOrderNumber == 0)
                            {
                                lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                return;
                            }
                            // The exchange argument is the segment that GetSegment maps from the
                            // row's instrument text.
                            SendBulkOrderMoification(strValidExchange, dblOrderNumber, intOrderNumber, strInstrument, strSymbol);
                        }
                    }
                }
                // Same sending step as the buy loop, for ticked sell rows.
                for (int iRow = 0; iRow < fpSell_Sheet1.RowCount; iRow++)
                {
                    if (fpSell_Sheet1.Cells[iRow, 0].Value != null)
                    {
                        bool.TryParse(fpSell_Sheet1.Cells[iRow, 0].Value.ToString(), out blnIsSelect);
                        if (blnIsSelect)
                        {
                            double.TryParse(fpSell_Sheet1.Cells[iRow, fpSell_Sheet1.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dblOrderNumber);
                            strInstrument = fpSell_Sheet1.Cells[iRow, fpSell_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
                            strSymbol = fpSell_Sheet1.Cells[iRow, fpSell_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                            strValidExchange = clsBALCommon.gobjclsVariable.GetSegment[strInstrument];

                            int.TryParse(mobjQuery.GetMaxSerialNo(dblOrderNumber, "E").ToString(), out intSerialNo);
                            intOrderNumber = intSerialNo;
                            if (intOrderNumber == 0)
                            {
                                lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                return;
                            }
                            SendBulkOrderMoification(strValidExchange, dblOrderNumber, intOrderNumber, strInstrument, strSymbol);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmPendingTrades", "frmPendingTrades_PopulateBulkOrderModification", Ex, "",
                       clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Terminal);
            }
        }

        /// <summary>
        /// Builds a snapshot of the active spread row and, along the way, writes exchange, book
        /// type, segment, instrument, security, symbol, client and buy/sell indicators onto the
        /// spread form's order object. ordDtls supplies the expiry date and pro/client flag; every
        /// other value comes from grid cells. The spread form must already be loaded, since its
        /// mobjSpreadOrder is read here.
        /// </summary>
        private OrderSnapshot GetSpreadOrderSnapShot(FarPoint.Win.Spread.SheetView sheet, DataRow ordDtls, string buySell)
        {
            clsOrderEntry obj;
            string strValidInstrument = "";
            if (BuyTradesSpreadSelected || SellTradesSpreadSelected)
            {
                strValidInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
            }
            else
            {
                strValidInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
            }
            // obj is the form's own order object, so the writes below change it directly; it is
            // assigned back to the form before returning.
            obj = clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder;
            OrderSnapshot snap = new OrderSnapshot();
            // The indicators depend only on buySell: "BSP" sets leg 1 to 'S' and leg 2 to 'B', and
            // "SSP" sets leg 1 to 'B' and leg 2 to 'S'. With IsSpreadPendingTrades false, or no
            // matching grid, snap.buySell and the indicators are left unchanged.
            if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
            {
                if (buyGridSelected || BuyTradesSpreadSelected)
                {
                    if (buySell == "BSP")
                    {
                        snap.buySell = "BSP";
                        obj.BuySellIndicator1 = 'S';
                        obj.BuySellIndicator2 = 'B';
                    }
                    else if (buySell == "SSP")
                    {
                        snap.buySell = "SSP";
                        obj.BuySellIndicator1 = 'B';
                        obj.BuySellIndicator2 = 'S';
                    }
                }
            }
            if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
            {
                if (sellGridSelected || SellTradesSpreadSelected)
                {
                    if (buySell == "SSP")
                    {
                        snap.buySell = "SSP";
                        obj.BuySellIndicator1 = 'B';
                        obj.BuySellIndicator2 = 'S';
                    }
                    else if (buySell == "BSP")
                    {
                        snap.buySell = "BSP";
                        obj.BuySellIndicator1 = 'S';
                        obj.BuySellIndicator2 = 'B';
                    }
                }
            }

            snap.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
            obj.Exchange = snap.exch;

            snap.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
            obj.BookType = snap.book;

            // The segment is always set to "D" for spread orders, whatever the instrument.
            obj.Segment = "D";
            // The comparison uses the raw instrument text read above, not the GetSegment code, so
            // any instrument text other than "E" fills the option fields.
            if (strValidInstrument != "E")
            {
                // Spread trade rows have no open/close or cover/uncover columns, so these two
                // fields default to "O" and "U" and strike and option type come from the ordinary
                // columns.
                if (BuyTradesSpreadSelected || SellTradesSpreadSelected)
                {
                    snap.oc = "O";
                    snap.expDt = ordDtls[colTrdORD_EXP_DATE].ToString();
                    snap.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
                    snap.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
                    snap.uv = "U";
                }
                else
                {
                    // Other spread rows take open/close, cover/uncover, strike and option type
                    // from the first-leg "SCM_..." columns.
                    snap.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    snap.expDt = ordDtls[colTrdORD_EXP_DATE].ToString();
                    snap.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Value.ToString();
                    snap.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();
                    snap.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();
                }
            }
            // Rows from the spread trade grids leave quantity, price and remark empty, and the
            // order type is "DAY" in both branches.
            if (BuyTradesSpreadSelected || SellTradesSpreadSelected)
            {
                snap.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                obj.Instrument = snap.instrument;
                // Security id and symbol are both read from the same symbol column.
                snap.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                obj.SecurityID = snap.securityId;
                snap.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                obj.Symbol = snap.symbol;

                snap.quantity = "";
                snap.price = "";
                snap.ordType = "DAY";

                snap.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();
                obj.ClientID = snap.clientId;
                snap.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString();

                snap.remark = "";
                snap.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString();
                // The pro/client flag is read only when a detail row was passed; otherwise
                // snap.proCli keeps its default.
                if (ordDtls != null)
                {
                    snap.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
            }
            else
            {
                snap.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                obj.Instrument = snap.instrument;
                snap.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value.ToString();
                obj.SecurityID = snap.securityId;
                snap.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value.ToString();
                obj.Symbol = snap.symbol;
                // Quantity is the remaining quantity and price is the spread price difference of
                // the row.
                snap.quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString();
                snap.price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SPREAD_PRICE_DIFF"].Index].Value.ToString();
                // The trigger price is filled from the first leg's strike price column.
                snap.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Value.ToString();
                snap.ordType = "DAY";
                snap.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();
                obj.ClientID = snap.clientId;
                snap.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString();
                snap.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                snap.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString();
                if (ordDtls != null)
                {
                    snap.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
            }
            // Puts the modified order object back on the spread form, so later reads of
            // mobjSpreadOrder see the fields set above.
            clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = obj;
            return snap;
        }

        #endregion Private Functions


    }
}
