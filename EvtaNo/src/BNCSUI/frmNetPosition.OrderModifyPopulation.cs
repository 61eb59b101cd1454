/*
 * Prepares an order selected in one of this form's order grids for modification and opens the
 * matching order-entry window filled with its details. PopulateSpreadOrder handles two-legged
 * spread orders and PopulateOrder handles equity ("E") and derivative ("D" or "F") orders. Both
 * read keys from the active row and run a chain of gates: modifiable status, in-transit status,
 * trade privilege and trading session. They then load the order details, pick an order side from
 * the buy/sell grid flags, and set mode, order number and serial number on the entry form before
 * populating and showing it. Most failing gates re-enable the buttons with
 * DisableEnableButtons(true) and return, and exceptions are logged rather than raised.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System.IO.Compression;
using System.Drawing.Printing;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread.CellType;
using System.Data.SqlClient;
using static RaldeVia.MiraVex.clsConstantsEnums;
using MonthCalendar = System.Windows.Forms.MonthCalendar;

namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        #region "Order"

        /// <summary>
        /// Populates the spread order.
        /// </summary>
        private void PopulateSpreadOrder(EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet)
        {

            // ordNo first takes the order number, which is copied into internalID, and is then
            // overwritten by the internal reference ID; internalID is what the later queries use.
            double ordNo = 0;
            int serialNo = 0;
            double internalID = 0;
            int serial = 0;
            int serialspd1 = 0;
            int serialspd2 = 0;
            string exch = string.Empty;
            string bookType = string.Empty;
            try
            {
                // A negative ActiveRowIndex means no row is selected.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                // An empty sheet returns silently, with no message.
                if (sheet.NonEmptyRowCount == 0)
                {
                    return;
                }
                // If TryParse fails, ordNo stays 0, so internalID and every later lookup use order
                // number 0.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out ordNo);

                internalID = ordNo;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out serialNo);
                serial = serialNo;
                string instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                // GetSegment maps the trimmed, upper-cased instrument name to the segment code
                // that the status, details and serial queries take.
                instrument = clsBALCommon.gobjclsVariable.GetSegment[instrument.Trim().ToUpper()];
                exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out ordNo);

                bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                if (!CheckModCanStatus(sheet))
                {
                    lblErrorMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    DisableEnableButtons(true);
                    return;
                }

                // A failed in-transit check blocks only user types 'H' and 'T'; every other user
                // type continues to the privilege check.
                if (!CheckPreviousStatusForModCancelSpread(internalID, instrument))
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        lblErrorMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                        DisableEnableButtons(true);
                        return;
                    }
                }

                // CheckPriv writes its own error text, so only the buttons are reset here.
                if (!CheckPriv(exch))
                {
                    DisableEnableButtons(true);
                    return;
                }

                // Spread orders pass an empty trading symbol to the session check.
                if (!CheckSession(exch, bookType, instrument, "Modification", string.Empty))
                {
                    DisableEnableButtons(true);
                    return;
                }

                // No detail rows means a silent return, and the buttons are left as they were.
                DataTable dt = mobjQuerySpread.GetOrdDtls(instrument, internalID, serial);
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                OrderSnapshot snapBuy = default(OrderSnapshot);
                OrderSnapshot snapSell = default(OrderSnapshot);

                EnumOrderSide enumOrdSide;

                // Only spread pending orders continue: the buy grid maps to a bid advertisement
                // and the sell grid to an offer advertisement. In any other case the method
                // returns without a message.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    if (buyGridSelected)
                    {
                        enumOrdSide = EnumOrderSide.Spread_Bid_Advertisement;
                    }
                    else if (sellGridSelected)
                    {
                        enumOrdSide = EnumOrderSide.Spread_Offer_Advertisement;
                    }
                    else { return; }
                }
                else
                {
                    return;
                }

                // Loads the spread order-entry window so that gobjfrmSpreadOrderEntry is available
                // for the assignments that follow.
                clsMain.gobjFrmMdi.ShowOrderEntry("SS", exch, snapBuy.instrument, frmMDI.EnumLoadUnload.Load, enumOrdSide);
                // Row 0 of the details feeds the buy snapshot and row 1 feeds the sell snapshot,
                // so this reads two rows of dt.
                snapBuy = GetSpreadOrderSnapShot(sheet, dt.Rows[0]);
                snapSell = GetSpreadOrderSnapShot(sheet, dt.Rows[1]);

                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = clsOrderEntry.EnumOrderMode.Modfy;
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.OrderNo = (long)internalID;
                // The highest serial is fetched separately for leg "1" and leg "2". A failed parse
                // or a zero for either leg leaves 0, which stops non-Speedex users below.
                int.TryParse(mobjQuerySpread.GetMaxSerialNo(internalID, "1", instrument).ToString(), out serialNo);
                serialspd1 = serialNo;
                int.TryParse(mobjQuerySpread.GetMaxSerialNo(internalID, "2", instrument).ToString(), out serialNo);
                serialspd2 = serialNo;
                DisableEnableButtons(false);

                // The form gets the grid row's serial; the per-leg maximum serials serve only as
                // the pending-order check.
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.SerialNo = (short)serial;

                // For the Speedex operator user type, the spread form is loaded and configured but
                // not populated or shown here.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (serialspd1 == 0 || serialspd2 == 0)
                    {
                        lblErrorMsg.Text = "No pending orders found for order. Please refresh the screen.";
                        return;
                    }

                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(snapBuy, snapSell);
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller sees a normal return.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForebug, "frmNetPosition", "frmNetPosition-PopulateSpreadOrder", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Unknown);
            }
        }

        /// <summary> 
        /// Function to check privalage
        /// </summary>
        /// <param name="exch"></param>
        private bool CheckPriv(string exch)
        {
            // Scans every product-privilege entry and fails on the first one for this exchange
            // whose TradePriv is false. An exchange with no entry at all passes.
            try
            {
                for (int i = 0; i <= clsVariables.structProdPriv.Length - 1; i++)
                {
                    if (clsVariables.structProdPriv[i].exch == exch)
                    {
                        if (clsVariables.structProdPriv[i].TradePriv == false)
                        {
                            lblErrorMsg.Text = "No privilege to trade on " + exch + " Exchange";
                            DisableEnableButtons(true);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForebug, "frmNetPosition-CheckPriv", "frmNetPosition-CheckPriv", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.Red, "", EnumRequestType.OrderModify);
            }


            // Reached only after an exception, so a privilege lookup error counts as no privilege.
            return false;

        }

        /// <summary>
        /// Returns true only when GetOrdStatus reports 0 for this order and segment; any other
        /// status returns false.
        /// </summary>
        private bool CheckPreviousStatusForModCancel(double orderNO, string segment)
        {
            try
            {

                int intOrdStatus = mobjQuery.GetOrdStatus(orderNO, segment);

                if (intOrdStatus == 0)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForebug, "frmNetPosition", "frmNetPosition-CheckPreviousStatusForModCancel", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Unknown);
            }
            // Reached only after a logged exception, so a failed status query does not block the
            // modification.
            return true;
        }

        /// <summary>
        /// Populates the order.
        /// </summary>
        private void PopulateOrder(EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet, ModifyCancel modcan)
        {
            // dt starts as an empty table so that remote mode, which skips the details query,
            // still has a non-null value.
            double ordNo = 0;
            int serialNo = 0;
            double internalID = 0;
            int serial = 0;
            string exch = string.Empty;
            string bookType = string.Empty;
            DataTable dt = new DataTable();
            string tradingsymbol = string.Empty;
            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                if (sheet.NonEmptyRowCount == 0)
                {
                    lblErrorMsg.Text = "Please select Proper row";
                    return;
                }

                // Remote mode reads the exchange order number column instead of the local order
                // number; either way the value becomes internalID.
                if (!(clsVariables.gbRemoteFlag))
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out ordNo);
                    internalID = ordNo;
                }

                else if ((clsVariables.gbRemoteFlag))
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out ordNo);
                    internalID = ordNo;
                }

                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out serialNo);
                serial = serialNo;
                string instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                // Unlike the spread path, the instrument name is used as a key here without
                // trimming or upper-casing.
                instrument = clsBALCommon.gobjclsVariable.GetSegment[instrument];
                exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out ordNo);
                bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                // The trading symbol is read only to pass it to the session check.
                tradingsymbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();

                if (!CheckModCanStatus(sheet))
                {
                    lblErrorMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    DisableEnableButtons(true);
                    return;
                }

                // The in-transit check runs only outside remote mode.
                if (!clsVariables.gbRemoteFlag)
                {
                    if (!CheckPreviousStatusForModCancel(internalID, instrument))
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            lblErrorMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                            DisableEnableButtons(true);
                            return;
                        }
                    }
                }
                if (!CheckPriv(exch))
                {
                    DisableEnableButtons(true);
                    return;
                }

                if (!CheckSession(exch, bookType, instrument, "Modification", tradingsymbol))
                {
                    DisableEnableButtons(true);
                    return;
                }

                // Remote mode skips the details query, and its snapshot is later built from the
                // sheet alone.
                if (!clsVariables.gbRemoteFlag)
                {
                    dt = mobjQuery.GetOrdDtls(instrument, internalID, serial);
                    if (dt.Rows.Count == 0)
                    {
                        return;
                    }
                }
                OrderSnapshot snap = default(OrderSnapshot);
                EnumOrderSide enumOrdSide;

                // Spread pending orders map to advertisement sides, and other orders map to plain
                // Buy or Sell. If neither grid is selected, the method returns without a message.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    if (buyGridSelected)
                    {
                        enumOrdSide = EnumOrderSide.Spread_Bid_Advertisement;
                    }
                    else if (sellGridSelected)
                    {
                        enumOrdSide = EnumOrderSide.Spread_Offer_Advertisement;
                    }
                    else { return; }
                }
                else
                {
                    if (buyGridSelected)
                    {
                        enumOrdSide = EnumOrderSide.Buy;
                    }
                    else if (sellGridSelected)
                    {
                        enumOrdSide = EnumOrderSide.Sell;
                    }
                    else { return; }
                }

                // Segment "E" opens the equity form and "D" or "F" opens the derivative form; any
                // other segment code ends the method with no further action.
                if (instrument == "E")
                {
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", exch, "EQUITY", frmMDI.EnumLoadUnload.Load, enumOrdSide);
                    if (!clsVariables.gbRemoteFlag)
                        snap = GetOrderSnapShot(sheet, dt.Rows[0]);
                    else
                        snap = GetOrderSnapShot(sheet);

                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modfy;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.OrderNo = (long)internalID;
                    DisableEnableButtons(false);

                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER & (!clsVariables.gbRemoteFlag))
                    {
                        // The new serial is the stored maximum plus one: a maximum of 3 gives
                        // SerialNo 4. A failed parse leaves 0, which gives 1.
                        int.TryParse(mobjQuery.GetMaxSerialNo(internalID, "E").ToString(), out serialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(serialNo + 1);
                        // SerialNo becomes 0 only when serialNo + 1 truncates to 0 as a short, for
                        // example when the maximum comes back as -1.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo == 0)
                        {
                            lblErrorMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }

                       clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(snap);

                       clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else
                    {
                        // For Speedex operators or in remote mode, the serial comes from the grid
                        // row plus one: a row serial of 2 gives 3.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(serial + 1);

                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(snap);

                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                }
                else if (instrument == "D" || instrument == "F")
                {
                    // Segments "D" and "F" share the single derivative order-entry form.
                    clsMain.gobjFrmMdi.ShowOrderEntry("D", exch, snap.instrument, frmMDI.EnumLoadUnload.Load, enumOrdSide);
                    if (!clsVariables.gbRemoteFlag)
                        snap = GetOrderSnapShot(sheet, dt.Rows[0]);
                    else
                        snap = GetOrderSnapShot(sheet);

                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modfy;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)internalID;
                    DisableEnableButtons(false);
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER & (!clsVariables.gbRemoteFlag))
                    {
                        // Passes the row's segment code ("D" or "F") so that the maximum serial is
                        // looked up in that segment.
                        int.TryParse(mobjQuery.GetMaxSerialNo(internalID, instrument).ToString(), out serialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(serialNo + 1);
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo == 0)
                        {
                            lblErrorMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }

                        // Populates the derivative form only after the serial check passes, so a
                        // zero serial never reaches the form.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(snap);

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else
                    {
                        // For Speedex operators or in remote mode, sets the mode and order number
                        // again, takes the grid-based serial, and shows the form without querying
                        // the maximum serial.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modfy;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)internalID;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(serial + 1);

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(snap);

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForebug, "frmNetPosition", "frmNetPosition-PopulateSnapshot", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Unknown);
            }
        }
        #endregion
    }
}
