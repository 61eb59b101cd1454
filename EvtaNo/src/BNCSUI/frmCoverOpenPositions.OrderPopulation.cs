/*
 * Turns a row in the open-positions grid into an order-modification session, and also handles
 * closing the form, resetting the grid when the instrument changes, and looking up an order's
 * custodian. Both PopulateOrder overloads read a row's order number, serial number, instrument,
 * exchange and side, then map the instrument to a segment code. They set the shared remote flag
 * from the user type, load and screen the stored order details when the flag is false, and open
 * the equity or derivatives order-entry form in Modification mode with a snapshot and a serial
 * number. State passes through process-wide globals (clsVariables flags, clsBALCommon tables) and
 * the tempcustodianId field. The Modify, Close and View buttons stay disabled once an order-entry
 * form has been opened from here.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Any exception from CloseForm is logged with High criticality and a timestamp rather than
        /// rethrown.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                CloseForm();
            }
            catch (System.Exception objError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.strLOGERS, string.Empty, this.Name + " btnClose_Click", objError, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Changing the instrument clears the screen so no rows from the previous instrument stay
        /// visible.
        /// </summary>
        private void cboInst_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // A custom format of a single space makes the picker show blank text without
                // changing its Value.
                dtpExpiryDate.Format = DateTimePickerFormat.Custom;
                dtpExpiryDate.CustomFormat = " ";
                fpOpenCover_Sheet1.Rows.Clear();
                // Adds 20 rows to the count left after the clear, giving the grid empty
                // placeholder rows.
                fpOpenCover_Sheet1.Rows.Count = fpOpenCover_Sheet1.Rows.Count + 20;
            }
            catch (System.Exception objError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.strLOGERS, "frmCoverOpenPositions", "frmCoverOpenPositions_cboInst_SelectedValueChanged", objError, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Reloads the global custodian-orders table by running the given query on every call, then
        /// filters it in memory. The result is kept in the tempcustodianId field. If nothing
        /// matches or the query throws, the field is not updated, so the value from an earlier call
        /// is returned.
        /// </summary>
        private string GetCustodianId(double ordNo, string QueryCustodian)
        {
            try
            {
                clsBALCommon.gobjclsVariable.gdtCustodianOrders = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(QueryCustodian);
                // The filter compares the order number as text, so an ordNo of 1001 produces
                // ORD_ORDER_NO = '1001'.
                var arrOrder = clsBALCommon.gobjclsVariable.gdtCustodianOrders.Select("ORD_ORDER_NO = '" + ordNo.ToString() + "'");
                if (arrOrder != null && arrOrder.Length != 0)
                {
                    // If several rows share the order number, only the first row's settler is
                    // used.
                    tempcustodianId = arrOrder[0]["ORD_SETTLER"].ToString();
                }
            }
            catch (System.Exception objError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.strLOGERS, "frmCoverOpenPositions", "frmCoverOpenPositions_GetCustodianId", objError, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }

            return tempcustodianId;
        }

        /// <summary>
        /// Works on the sheet's active row. It checks the selection, reads the row's keys, decides
        /// the remote flag, and for non-remote orders loads the stored details. It then opens the
        /// matching order-entry form and fills it for modification. Validation failures show a
        /// message in lblErrMsg and return without opening anything.
        /// </summary>
        private void PopulateOrder(SheetView sheet, string securitySymbol, string lsExpDt)
        {
            int liOrdSerialNo = 0;
            double ldOrdNo = 0;
            int liMaxSerialNo = 0;
            string exchangeId = string.Empty;
            string QueryTypeOfOrder = string.Empty;
            var dtOrdDetails = new DataTable();
            OrderSnapshot udtOrderSnapshot = default(OrderSnapshot);
            string stInstrument = string.Empty;
            try
            {
                // ActiveRowIndex is negative when the sheet has no active row.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }

                if (sheet.NonEmptyRowCount == 0)
                {
                    lblErrMsg.Text = "Please select Proper row";
                    return;
                }

                // The order number is read as a double and later cast to long for the order-entry
                // form.
                ldOrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, dbOrderNumber].Value.ToString());

                // If the serial cell does not parse, liOrdSerialNo stays 0, so the non-lookup path
                // below uses serial 1.
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, dbOrdSerialNo].Value.ToString(), out liOrdSerialNo);
                liMaxSerialNo = liOrdSerialNo;

                string instrument = sheet.Cells[sheet.ActiveRowIndex, dbInstrument].Value.ToString();
                instrument = instrument.ToUpper();
                // The upper-cased instrument text is replaced by its segment code. Only "E", "D"
                // and "F" reach an order-entry form. Any other code falls through both branches
                // and nothing is opened.
                instrument = clsBALCommon.gobjclsVariable.GetSegment[instrument];
                exchangeId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                var lsOrderType = sheet.Cells[sheet.ActiveRowIndex, dbBookType].Value.ToString();

                stInstrument = securitySymbol;
                // User type "O" always takes the remote path. For type "T", the client-id check
                // decides. For any other type, gbRemoteFlag keeps whatever value an earlier call
                // left in it.
                if (clsVariables.gstrUserType == 'O'.ToString())
                {
                    clsVariables.gbRemoteFlag = true;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    clsVariables.gbRemoteFlag = clsBALCommon.gobjclsValidation.ValidateClientD2C1(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString());
                }

                // The stored details are only fetched on the non-remote path. An empty result
                // returns silently. An ORD_Reserved value of "7" is rejected as an algo order.
                if (!clsVariables.gbRemoteFlag)
                {
                    dtOrdDetails = mobjQuery.GetOrdDtls(instrument, ldOrdNo, liOrdSerialNo);
                    if (dtOrdDetails != null)
                    {
                        if (dtOrdDetails.Rows.Count == 0)
                            return;
                        if (dtOrdDetails.Rows[0]["ORD_Reserved"].ToString() == "7")
                        {
                            lblErrMsg.Text = "Modification of Algo Order is not allowed";
                            return;
                        }
                    }
                }

                var lenumOrderSide = clsConstantsEnums.EnumOrderSide.Neutral;

                // The side comes from fpOpenCover_Sheet1's active row, not from the sheet
                // parameter. BUY and SELL set the two global modify flags to opposite values. Any
                // other text leaves the side Neutral and the flags unchanged.
                if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Value.ToString() == "BUY")
                {
                    lenumOrderSide = clsConstantsEnums.EnumOrderSide.Buy;
                    clsVariables.gbModCanBuy = true;
                    clsVariables.gbModCanSELL = false;
                }
                else if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Value.ToString() == "SELL")
                {
                    lenumOrderSide = clsConstantsEnums.EnumOrderSide.Sell;
                    clsVariables.gbModCanBuy = false;
                    clsVariables.gbModCanSELL = true;
                }

                if (instrument == "E")
                {
                    // The equity form is shown before the snapshot and order fields are set,
                    // because the lines below write into gobjfrmOrderEntry.
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", exchangeId, "EQUITY", frmMDI.EnumLoadUnload.Load, lenumOrderSide);

                    // Non-remote orders build the snapshot from the stored detail row. Remote
                    // orders build it from the grid row and the expiry text.
                    if (!clsVariables.gbRemoteFlag)
                        udtOrderSnapshot = GetOrderSnapShot(sheet, dtOrdDetails.Rows[0], stInstrument);
                    else
                        udtOrderSnapshot = GetOrderSnapShot(sheet, stInstrument, lsExpDt);

                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.OrderNo = (long)ldOrdNo;
                    // The buttons are disabled while the order-entry form is in use. Only the
                    // zero-serial failure below re-enables them here.
                    DisableEnableButtons(false);
                    // For non-"O" users on the non-remote path, the next serial is based on the
                    // database maximum rather than the grid. A maximum of 3 gives SerialNo 4.
                    if (clsBALCommon.gobjclsLogin.UserType != 'O' && !clsVariables.gbRemoteFlag)
                    {
                        liMaxSerialNo = 0;
                        int.TryParse(mobjQuery.GetMaxSerialNo(ldOrdNo, "E").ToString(), out liMaxSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(liMaxSerialNo + 1);

                        // SerialNo is 0 only when liMaxSerialNo + 1 truncates to 0 as a short. For
                        // example, a maximum of -1 gives -1 + 1 = 0. That case is treated as no
                        // pending order.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else
                    {
                        // Here the serial comes from the grid row, so a grid serial of 2 gives
                        // SerialNo 3.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(liOrdSerialNo + 1);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    // Runs after the form has been populated and shown, with the same snapshot, on
                    // both serial paths.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateDataCoverOpenPositions(udtOrderSnapshot);
                }
                else if (instrument == "D" || instrument == "F")
                {
                    // The derivatives form is opened under segment "D" for both "D" and "F" rows,
                    // on the row's instrument. The lookup below still passes the mapped segment.
                    clsMain.gobjFrmMdi.ShowOrderEntry("D", exchangeId, sheet.Cells[sheet.ActiveRowIndex, dbInstrument].Value.ToString(), frmMDI.EnumLoadUnload.Load, lenumOrderSide);

                    // The snapshot is built the same way as in the equity branch, but after the
                    // derivatives form has been shown.
                    if (!clsVariables.gbRemoteFlag)
                        udtOrderSnapshot = GetOrderSnapShot(sheet, dtOrdDetails.Rows[0], stInstrument);
                    else
                        udtOrderSnapshot = GetOrderSnapShot(sheet, stInstrument, lsExpDt);

                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)ldOrdNo;
                    DisableEnableButtons(false);
                    // The same serial rule as the equity branch, except the maximum is looked up
                    // under the mapped segment, "D" or "F".
                    if (clsBALCommon.gobjclsLogin.UserType != 'O' && !clsVariables.gbRemoteFlag)
                    {
                        liMaxSerialNo = 0;
                        int.TryParse(mobjQuery.GetMaxSerialNo(ldOrdNo, instrument).ToString(), out liMaxSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(liMaxSerialNo + 1);
                        // A derived serial of 0 aborts with a refresh message and re-enables the
                        // buttons before returning.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else
                    {
                        // Mode and order number were already set above. They are written again
                        // here before the grid-based serial is applied.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)ldOrdNo;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(liOrdSerialNo + 1);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    // Runs after PopulateOrderData and Show on both serial paths.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateDataCoverOpenPositions(udtOrderSnapshot);
                }
            }
            catch (Exception objError)
            {
                // Both overloads log under the same "PopulateSnapshot" tag, so log entries alone
                // do not show which overload failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.strLOGERS, "frmCoverOpenPositions", "frmCoverOpenPositions-PopulateSnapshot", objError, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Works on an explicit row index instead of the active row, and passes that row on to the
        /// GetOrderSnapShot overloads. A row is accepted only when its checkbox cell is ticked. The
        /// remaining steps match the active-row overload.
        /// </summary>
        private void PopulateOrder(SheetView sheet, string securitySymbol, string lsExpDt, int row)
        {
            int liOrdSerialNo = 0;
            double ldOrdNo = 0;
            int liMaxSerialNo = 0;
            string exchangeId = string.Empty;
            string QueryTypeOfOrder = string.Empty;
            var dtOrdDetails = new DataTable();
            OrderSnapshot udtOrderSnapshot = default(OrderSnapshot);
            string stInstrument = string.Empty;
            try
            {
                // Convert.ToBoolean returns false for an empty (null) cell, so unticked and blank
                // checkbox cells are both rejected.
                if (!Convert.ToBoolean(sheet.Cells[row, dbChkBoxColumn].Value))
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }

                // The NonEmptyRowCount check applies to the whole sheet, not to the given row.
                if (sheet.NonEmptyRowCount == 0)
                {
                    lblErrMsg.Text = "Please select Proper row";
                    return;
                }

                ldOrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[row, dbOrderNumber].Value.ToString());

                int.TryParse(sheet.Cells[row, dbOrdSerialNo].Value.ToString(), out liOrdSerialNo);
                liMaxSerialNo = liOrdSerialNo;

                string instrument = sheet.Cells[row, dbInstrument].Value.ToString();
                instrument = instrument.ToUpper();
                // The row's instrument text is mapped to a segment code. Only "E", "D" and "F"
                // lead to an order-entry form.
                instrument = clsBALCommon.gobjclsVariable.GetSegment[instrument];
                exchangeId = sheet.Cells[row, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                var lsOrderType = sheet.Cells[row, dbBookType].Value.ToString();

                stInstrument = securitySymbol;
                // As in the other overload, user types other than "O" and "T" keep the earlier
                // remote flag.
                if (clsVariables.gstrUserType == 'O'.ToString())
                {
                    clsVariables.gbRemoteFlag = true;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    clsVariables.gbRemoteFlag = clsBALCommon.gobjclsValidation.ValidateClientD2C1(sheet.Cells[row, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString());
                }

                // A detail table with no rows returns without a message. An ORD_Reserved value of
                // "7" stops the modification of an algo order.
                if (!clsVariables.gbRemoteFlag)
                {
                    dtOrdDetails = mobjQuery.GetOrdDtls(instrument, ldOrdNo, liOrdSerialNo);
                    if (dtOrdDetails != null)
                    {
                        if (dtOrdDetails.Rows.Count == 0)
                            return;
                        if (dtOrdDetails.Rows[0]["ORD_Reserved"].ToString() == "7")
                        {
                            lblErrMsg.Text = "Modification of Algo Order is not allowed";
                            return;
                        }
                    }
                }

                var lenumOrderSide = clsConstantsEnums.EnumOrderSide.Neutral;

                // The side is read from fpOpenCover_Sheet1 at the given row index, even when a
                // different sheet is passed in.
                if (fpOpenCover_Sheet1.Cells[row, dbSide].Value.ToString() == "BUY")
                {
                    lenumOrderSide = clsConstantsEnums.EnumOrderSide.Buy;
                    clsVariables.gbModCanBuy = true;
                    clsVariables.gbModCanSELL = false;
                }
                else if (fpOpenCover_Sheet1.Cells[row, dbSide].Value.ToString() == "SELL")
                {
                    lenumOrderSide = clsConstantsEnums.EnumOrderSide.Sell;
                    clsVariables.gbModCanBuy = false;
                    clsVariables.gbModCanSELL = true;
                }

                if (instrument == "E")
                {
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", exchangeId, "EQUITY", frmMDI.EnumLoadUnload.Load, lenumOrderSide);

                    // The row index is passed so the snapshot is built from the same row that was
                    // validated.
                    if (!clsVariables.gbRemoteFlag)
                        udtOrderSnapshot = GetOrderSnapShot(sheet, dtOrdDetails.Rows[0], stInstrument, row);
                    else
                        udtOrderSnapshot = GetOrderSnapShot(sheet, stInstrument, lsExpDt, row);

                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.OrderNo = (long)ldOrdNo;
                    DisableEnableButtons(false);
                    // For non-"O" users on the non-remote path, the serial is the database maximum
                    // plus one.
                    if (clsBALCommon.gobjclsLogin.UserType != 'O' && !clsVariables.gbRemoteFlag)
                    {
                        liMaxSerialNo = 0;
                        int.TryParse(mobjQuery.GetMaxSerialNo(ldOrdNo, "E").ToString(), out liMaxSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(liMaxSerialNo + 1);

                        // A maximum that yields 0 after the +1 and the short cast aborts and
                        // re-enables the buttons.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else
                    {
                        // Otherwise the grid serial plus one is used.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(liOrdSerialNo + 1);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateDataCoverOpenPositions(udtOrderSnapshot);
                }
                else if (instrument == "D" || instrument == "F")
                {
                    // The derivatives form is shown under segment "D", with the row's original
                    // instrument text.
                    clsMain.gobjFrmMdi.ShowOrderEntry("D", exchangeId, sheet.Cells[row, dbInstrument].Value.ToString(), frmMDI.EnumLoadUnload.Load, lenumOrderSide);

                    if (!clsVariables.gbRemoteFlag)
                        udtOrderSnapshot = GetOrderSnapShot(sheet, dtOrdDetails.Rows[0], stInstrument, row);
                    else
                        udtOrderSnapshot = GetOrderSnapShot(sheet, stInstrument, lsExpDt, row);

                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)ldOrdNo;
                    DisableEnableButtons(false);
                    if (clsBALCommon.gobjclsLogin.UserType != 'O' && !clsVariables.gbRemoteFlag)
                    {
                        liMaxSerialNo = 0;
                        // The maximum serial is looked up with the mapped segment, not a literal.
                        int.TryParse(mobjQuery.GetMaxSerialNo(ldOrdNo, instrument).ToString(), out liMaxSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(liMaxSerialNo + 1);
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else
                    {
                        // Mode and order number are written again before the grid-based serial is
                        // set.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)ldOrdNo;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(liOrdSerialNo + 1);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(udtOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    // The cover-position data is filled in after the form has been shown.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateDataCoverOpenPositions(udtOrderSnapshot);
                }
            }
            catch (Exception objError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.strLOGERS, "frmCoverOpenPositions", "frmCoverOpenPositions-PopulateSnapshot", objError, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Passing true enables the Modify, Close and View buttons together, and passing false
        /// disables all three.
        /// </summary>
        public void DisableEnableButtons(bool enableDisable)
        {
            btnModify.Enabled = enableDisable;
            btnClose.Enabled = enableDisable;
            btnView.Enabled = enableDisable;
        }

        /// <summary>
        /// Returns true when the stored status for the order in the given segment is 0, and false
        /// for any other status. If the lookup throws, the error is logged and the method falls
        /// through to return true.
        /// </summary>
        private bool CheckPreviousStatusForModCancel(double orderNO, string segment)
        {
            try
            {
                if (mobjQuery.GetOrdStatus(orderNO, segment) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception objError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.strLOGERS, "frmCoverOpenPositions", "frmCoverOpenPositions-CheckPreviousStatusForModCancel", objError, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
            }

            return true;
        }
    }
}
