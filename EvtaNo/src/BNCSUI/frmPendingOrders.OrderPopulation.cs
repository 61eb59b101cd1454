/*
 * Opens the selected pending order in an entry screen for modification. PopulateOrder reads the
 * active grid row and runs a chain of checks that stop at the first failure. When
 * clsVariables.gbRemoteFlag is off it also loads the stored order details from the database. It
 * then routes by AT order type, book type and segment to the cover-order screen, gobjfrmOrderEntry
 * or gobjfrmOrderEntryDrv. In the regular-entry branches GetOrderSnapShot runs after
 * ShowOrderEntry; it builds the OrderSnapshot the form is filled from and also writes key fields
 * into that form's mobjOrder. Both methods log exceptions and return without rethrowing.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsOrderEntry;

namespace EvtaNo.BNCSUI {
    public partial class frmPendingOrders : Form {
        /// <summary>
        /// Validates the active row and hands the order to an entry form in Modification mode. Most
        /// rejections set lblErrMsg and call DisableEnableButtons(true). A successful hand-off
        /// calls DisableEnableButtons(false) before the form is filled and shown.
        /// </summary>
        private void PopulateOrder(clsConstantsEnums.EnumOrderMode orderModer, SheetView sheet, ModifyCancel modcan) {
            double lDoubleTemp = 0;
            int lintSerialNo = 0;
            double lDblOrderNo = 0;
            int lintTradeNo = 0;
            string lstrOps = string.Empty;
            double lDblIntRefId = 0;
            string lstrBookType = string.Empty;
            DataTable ldsOrderDetails = new DataTable();
            string slstrSymbol = string.Empty;
            string slstrOrdTyp = string.Empty;
            try {
                // A negative active row means nothing is selected. Both guards return before any
                // cell is read, so every indexing below works on a real row.
                if ((sheet.ActiveRowIndex < 0)) {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                if (sheet.NonEmptyRowCount == 0) {
                    lblErrMsg.Text = "Please select Proper row";
                    return;
                }
                // The order-number column depends on the mode: ORD_ORDER_NO locally,
                // EXCH_ORD_ORDER_NO when gbRemoteFlag is set. TryParse yields 0 when the cell text
                // is not numeric.
                if (!clsVariables.gbRemoteFlag) {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out lDoubleTemp);
                    lDblOrderNo = lDoubleTemp;
                }
                else if (clsVariables.gbRemoteFlag) {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out lDoubleTemp);
                    lDblOrderNo = lDoubleTemp;
                }
                // lintSerialNo keeps the grid serial. It is the base for SerialNo on the remote
                // and speedex-operator paths, which do not query the database maximum.
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out lintSerialNo);
                lintTradeNo = lintSerialNo;
                string lstrSegment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                clsConstantsEnums.dictOrderType.TryGetValue(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_AT_ORDER_TYPE"].Index].Value.ToString(), out slstrOrdTyp);
                // Maps the INSTRUMENT text to the one-letter segment code compared below: "E"
                // opens gobjfrmOrderEntry, and "D", "F" or "G" open gobjfrmOrderEntryDrv.
                lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[lstrSegment];
                // lstrOps holds the exchange id. It is passed to the privilege and session checks
                // and to ShowOrderEntry.
                lstrOps = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out lDoubleTemp);
                lDblIntRefId = lDoubleTemp;
                lstrBookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                slstrSymbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                // The checks run in a fixed order: OICheck on the internal reference id, the
                // confirmed-status check, the in-transit check, privilege, then session. Each
                // failure re-enables the buttons and ends the method.
                if ((OICheck(lDblIntRefId) == false)) {
                    lblErrMsg.Text = string.Empty;
                    lblErrMsg.Text = "Can not Modify this order. This order was placed by other dealer";
                    DisableEnableButtons(true);
                    return;
                }
                if (!CheckModCanStatus(sheet)) {
                    lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    DisableEnableButtons(true);
                    return;
                }
                // The in-transit check runs only in local mode. A failed check blocks only user
                // types 'H' and 'T'; other user types fall through to the privilege check.
                if ((!clsVariables.gbRemoteFlag && !CheckPreviousStatusForModCancel(lDblOrderNo, lstrSegment))) {
                    if (((clsBALCommon.gobjclsLogin.UserType == 'H') || (clsBALCommon.gobjclsLogin.UserType == 'T'))) {
                        lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                        DisableEnableButtons(true);
                        return;
                    }
                }
                // CheckPriv and CheckSession failures set no message here; only the buttons are
                // re-enabled.
                if (!CheckPriv(lstrOps)) {
                    DisableEnableButtons(true);
                    return;
                }
                if (!CheckSession(lstrOps, lstrBookType, lstrSegment, "Modification", slstrSymbol)) {
                    DisableEnableButtons(true);
                    return;
                }
                // Stored details are fetched only in local mode, and an empty result returns
                // silently. This return guarantees that ldsOrderDetails.Rows[0] exists for every
                // later local-mode read. In remote mode the table stays the empty one created
                // above.
                if (!clsVariables.gbRemoteFlag) {
                    ldsOrderDetails = mobjQuery.GetOrdDtls(lstrSegment, lDblOrderNo, lintSerialNo);
                    if ((ldsOrderDetails.Rows.Count == 0)) {
                        return;
                    }
                    // An ORD_Reserved value of "7" marks an algo order, which this screen refuses
                    // to modify.
                    if (ldsOrderDetails.Rows[0]["ORD_Reserved"].ToString() == "7") {
                        lblErrMsg.Text = "Modification of Algo Order is not allowed";
                        return;
                    }
                }
                OrderSnapshot typOrderSnapshot = new OrderSnapshot();
                EnumOrderSide orderSide;
                // The side passed to the entry form comes from which grid is selected. The spread
                // flag turns Buy or Sell into SpreadBuy or SpreadSell. With neither grid selected,
                // the method returns with no message.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected) {
                    orderSide = EnumOrderSide.SpreadBuy;
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected) {
                    orderSide = EnumOrderSide.SpreadSell;
                }
                else if (buyGridSelected) {
                    orderSide = EnumOrderSide.Buy;
                }
                else if (sellGridSelected) {
                    orderSide = EnumOrderSide.Sell;
                }
                else {
                    return;
                }
                // AT order types 1 to 3 on the SL book go to the cover-order screen instead of the
                // regular entry forms. Remote mode has no stored row, so a new row of the empty
                // table is passed. TrailingOrderMode is set to Modification before
                // PopulateCoverOrderData fills the screen.
                if (clsBALCommon.gobjclsFunction.ConvertToShort(slstrOrdTyp) == 1 || clsBALCommon.gobjclsFunction.ConvertToShort(slstrOrdTyp) == 2 || clsBALCommon.gobjclsFunction.ConvertToShort(slstrOrdTyp) == 3) {
                    if (lstrBookType == "SL") {
                        if (!clsVariables.gbRemoteFlag) {
                            typOrderSnapshot = GetCOverOrderSnapShot(sheet, ldsOrderDetails.Rows[0]);
                        }
                        else {
                            typOrderSnapshot = GetCOverOrderSnapShot(sheet, ldsOrderDetails.NewRow());
                        }
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry();
                        clsMain.gobjFrmMdi.gobjfrmCoverOrders.mobjOrder.TrailingOrderMode = clsOrderEntry.EnumOrderMode.Modification;
                        clsMain.gobjFrmMdi.gobjfrmCoverOrders.PopulateCoverOrderData(typOrderSnapshot);
                        DisableEnableButtons(false);
                        return;
                    }
                }
                // AT order types 1 to 3 on the RL book take the same segment routing as the
                // general branch below. Every path inside that opens a form returns, so the
                // general branch handles only the remaining types, books and segments.
                if (clsBALCommon.gobjclsFunction.ConvertToShort(slstrOrdTyp) == 1 || clsBALCommon.gobjclsFunction.ConvertToShort(slstrOrdTyp) == 2 || clsBALCommon.gobjclsFunction.ConvertToShort(slstrOrdTyp) == 3) {
                    if (lstrBookType == "RL") {
                        if (lstrSegment == "E") {
                            // The form is loaded first, so GetOrderSnapShot writes into the
                            // mobjOrder of the form that is then filled and shown.
                            clsMain.gobjFrmMdi.ShowOrderEntry("E", lstrOps, "EQUITY", frmMDI.EnumLoadUnload.Load, orderSide);
                            if (!clsVariables.gbRemoteFlag) {
                                typOrderSnapshot = GetOrderSnapShot(sheet, ldsOrderDetails.Rows[0]);
                            }
                            else {
                                typOrderSnapshot = GetOrderSnapShot(sheet);
                            }
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.OrderNo = (long)lDblOrderNo;
                            DisableEnableButtons(false);
                            // Outside remote mode, and for users other than the speedex operator,
                            // SerialNo is the database maximum for this order plus one; for
                            // example, a maximum of 5 gives 6. A result of 0, as when the maximum
                            // is -1, counts as no pending order and stops before the form is
                            // shown.
                            if (!(clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && !clsVariables.gbRemoteFlag) {
                                int.TryParse(mobjQuery.GetMaxSerialNo(lDblOrderNo, "E").ToString(), out lintSerialNo);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                                if (clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo == 0) {
                                    lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                    DisableEnableButtons(true);
                                    return;
                                }
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(typOrderSnapshot);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                                return;
                            }
                            else {
                                // On the remote or speedex-operator path there is no database
                                // lookup. The grid serial plus one is used, for example 3 gives 4,
                                // and there is no zero check.
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(typOrderSnapshot);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                                return;
                            }
                        }
                        else if (lstrSegment == "D" || lstrSegment == "F" || lstrSegment == "G") {
                            // This call passes "D" as the segment for D, F and G alike, whereas
                            // the general branch below passes lstrSegment itself.
                            clsMain.gobjFrmMdi.ShowOrderEntry("D", lstrOps, typOrderSnapshot.instrument, frmMDI.EnumLoadUnload.Load, orderSide);
                            if (!clsVariables.gbRemoteFlag) {
                                typOrderSnapshot = GetOrderSnapShot(sheet, ldsOrderDetails.Rows[0]);
                            }
                            else {
                                typOrderSnapshot = GetOrderSnapShot(sheet);
                            }
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)lDblOrderNo;
                            DisableEnableButtons(false);
                            if (!(clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && !clsVariables.gbRemoteFlag) {
                                // For this form the serial maximum is looked up with the actual
                                // segment code rather than "E".
                                int.TryParse(mobjQuery.GetMaxSerialNo(lDblOrderNo, lstrSegment).ToString(), out lintSerialNo);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo == 0) {
                                    lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                    DisableEnableButtons(true);

                                    return;
                                }
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(typOrderSnapshot);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                                return;
                            }
                            else {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)lDblOrderNo;
                                // SerialNo comes from the grid serial plus one, not from the
                                // database.
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(typOrderSnapshot);
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                                return;
                            }
                        }
                    }
                }
                // General route for every order that did not return above, with the same loading,
                // snapshot and serial rules. A segment other than E, D, F or G leaves the method
                // without opening a form or setting a message.
                if (lstrSegment == "E") {
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", lstrOps, "EQUITY", frmMDI.EnumLoadUnload.Load, orderSide);
                    if (!clsVariables.gbRemoteFlag) {
                        typOrderSnapshot = GetOrderSnapShot(sheet, ldsOrderDetails.Rows[0]);
                    }
                    else {
                        typOrderSnapshot = GetOrderSnapShot(sheet);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.OrderNo = (long)lDblOrderNo;
                    DisableEnableButtons(false);
                    if (!(clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && !clsVariables.gbRemoteFlag) {
                        int.TryParse(mobjQuery.GetMaxSerialNo(lDblOrderNo, "E").ToString(), out lintSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo == 0) {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(typOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(typOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                }
                else if (lstrSegment == "D" || lstrSegment == "F" || lstrSegment == "G") {
                    clsMain.gobjFrmMdi.ShowOrderEntry(lstrSegment, lstrOps, typOrderSnapshot.instrument, frmMDI.EnumLoadUnload.Load, orderSide);
                    if (!clsVariables.gbRemoteFlag) {
                        typOrderSnapshot = GetOrderSnapShot(sheet, ldsOrderDetails.Rows[0]);
                    }
                    else {
                        typOrderSnapshot = GetOrderSnapShot(sheet);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)lDblOrderNo;
                    DisableEnableButtons(false);
                    if (!(clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && !clsVariables.gbRemoteFlag) {
                        int.TryParse(mobjQuery.GetMaxSerialNo(lDblOrderNo, lstrSegment).ToString(), out lintSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo == 0) {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);

                            return;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(typOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modification;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.OrderNo = (long)lDblOrderNo;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.SerialNo = (short)(lintSerialNo + 1);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(typOrderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                }
            }
            catch (Exception ex) {
                // Any exception while reading the grid or routing is logged to the trader log and
                // swallowed. The user sees no message from this path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmPendingOrders", "frmPendingOrders-PopulateSnapshot", ex);
            }
        }

        /// <summary>
        /// Builds the snapshot from the active grid row, adding fields from the stored order row
        /// when ordDtls is not null. It mirrors exchange, book, segment, instrument, symbol,
        /// settlement and client into the target form's mobjOrder. Prices and quantities stay as
        /// text, and the trailing values are converted to numbers.
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(SheetView sheet, DataRow ordDtls) {
            clsOrderEntry objOrder;
            string mkt = "";
            double lDoubleTemp = 0;
            double orderNo = 0;
            string lStrQty = "";
            string limPrice = "";
            string lStrDQQty = "";
            string disQty = "";

            string lstrTemp = string.Empty;

            double lDblTemp = 0;
            string slstrOrderTyp = string.Empty;
            OrderSnapshot orderSnapshot = new OrderSnapshot();
            try {
                // lstrTemp first holds the instrument text and then the segment code from
                // GetSegment. "E" selects the gobjfrmOrderEntry order object; anything else
                // selects the Drv one.
                lstrTemp = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                mkt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_FLG"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out lDblTemp);
                orderNo = lDblTemp;

                lstrTemp = clsBALCommon.gobjclsVariable.GetSegment[lstrTemp];

                if ((lstrTemp == "E")) {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }

                if ((this.buyGridSelected == true)) {
                    orderSnapshot.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if ((this.sellGridSelected == true)) {
                    orderSnapshot.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }

                orderSnapshot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                objOrder.Exchange = orderSnapshot.exch; // set value of exchange to objOrder

                orderSnapshot.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                objOrder.BookType = orderSnapshot.book; // set value of booktype to objOrder

                objOrder.Segment = lstrTemp; // set value of lstrTemp to objOrder 

                // Open/close, expiry, strike, option type and cover/uncover are read only for
                // non-equity segments. For "E" they keep their defaults.
                if (!(lstrTemp == "E")) {
                    orderSnapshot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    orderSnapshot.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    orderSnapshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Value.ToString();
                    orderSnapshot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    orderSnapshot.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();
                }

                orderSnapshot.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                objOrder.Instrument = orderSnapshot.instrument; // set value of instrument to objOrder

                // The SYMBOL cell feeds both securityId and symbol.
                orderSnapshot.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                objOrder.SecurityID = orderSnapshot.securityId; // set value of securityId to objOrder

                orderSnapshot.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                objOrder.Symbol = orderSnapshot.symbol; // set value of symbol to objOrder

                // The settlement text stays in the snapshot. objOrder gets the numeric code from
                // GetSettlementType, narrowed to Int16.
                orderSnapshot.settType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Value.ToString();
                objOrder.SettType = (Int16)clsBALCommon.gobjclsFunction.GetSettlementType(orderSnapshot.settType); // set value of SettType to objOrder

                // GetOrderDetails supplies the quantity, the disclosed quantity and a
                // disclosed-quantity flag. The limit price it returns is replaced below by the
                // grid's ORD_ORDER_PRICE.
                clsBALCommon.gobjclsClientQueries.GetOrderDetails(orderNo, lstrTemp, out lStrQty, out limPrice, out lStrDQQty, out disQty);
                orderSnapshot.quantity = lStrQty;
                // Disclosed quantity is blank in PreOpen or when the flag is not "1". Otherwise it
                // is capped at the order quantity: quantity 100 with disclosed 150 gives 100,
                // while disclosed 40 stays 40.
                if ((objOrder.Session == "PreOpen")) {
                    orderSnapshot.DQQty = "";
                }
                else if ((disQty == "1")) {
                    if (!(clsBALCommon.gobjclsFunction.ConvertToInt(lStrDQQty) <= clsBALCommon.gobjclsFunction.ConvertToInt(lStrQty))) {
                        orderSnapshot.DQQty = lStrQty;
                    }
                    else {
                        orderSnapshot.DQQty = lStrDQQty;
                    }
                }
                else {
                    orderSnapshot.DQQty = "";
                }

                limPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value.ToString();

                // On BSE, "MKT" is shown only when ORD_MKT_FLG is "1" and the book matches the
                // market state: RL in PreOpen, SL when Open. On NSE, a grid price that converts to
                // 0 shows "MKT". Every other case keeps the grid price, and the single & evaluates
                // both operands.
                if ((orderSnapshot.exch == "BSE")) {
                    if ((clsBALCommon.gobjclsFunction.GetMktStatus(orderSnapshot.exch, lstrTemp, "NL") == "PreOpen")) {
                        if ((orderSnapshot.book == "RL" & mkt == "1")) {
                            orderSnapshot.price = "MKT";
                        }
                        else {
                            orderSnapshot.price = limPrice;
                        }
                    }
                    else if ((clsBALCommon.gobjclsFunction.GetMktStatus(orderSnapshot.exch, lstrTemp, "NL") == "Open")) {
                        if ((orderSnapshot.book == "SL" & mkt == "1")) {
                            orderSnapshot.price = "MKT";
                        }
                        else {
                            orderSnapshot.price = limPrice;
                        }
                    }
                    else {
                        orderSnapshot.price = limPrice;
                    }
                }
                else if (((orderSnapshot.exch == "NSE") & (clsBALCommon.gobjclsFunction.ConvertToDouble(limPrice) == 0))) {
                    orderSnapshot.price = "MKT";
                }
                else {
                    orderSnapshot.price = limPrice;
                }

                // mProt is fixed at "0" and ordType starts as "DAY"; the stored row below may
                // change ordType.
                orderSnapshot.mProt = "0";
                orderSnapshot.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString();
                orderSnapshot.ordType = "DAY";
                orderSnapshot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                objOrder.ClientID = orderSnapshot.clientId; // set value of clientId to objOrder

                orderSnapshot.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                orderSnapshot.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                orderSnapshot.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();
                if ((lstrTemp == "E")) {
                    orderSnapshot.GdTDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_GOOD_TILL_DATE"].Index].Value.ToString();
                }
                // Without a stored row, ordType stays DAY and custId, proCli and SourceFlg stay
                // unset. The IOC test runs after the SES test, so an IOC flag of "1" overrides a
                // BSE day flag of "0". A BSE basket number of "-1" marks a block deal.
                if (!(ordDtls == null)) {
                    if ((ordDtls["ORD_DAY_FLG"].ToString() == "0" & orderSnapshot.exch == "BSE")) {
                        orderSnapshot.ordType = "SES";
                    }
                    if ((ordDtls["ORD_IOC_FLG"].ToString() == "1")) {
                        orderSnapshot.ordType = "IOC";
                    }
                    if ((ordDtls["ORD_BOB_BASKET_ORD_NO"].ToString() == "-1" & orderSnapshot.exch == "BSE")) {
                        orderSnapshot.isblockDeal = true;
                    }
                    orderSnapshot.custId = ordDtls["ORD_SETTLER"].ToString();
                    orderSnapshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                    orderSnapshot.SourceFlg = ordDtls["ORD_SOURCE_FLG"].ToString();
                }
                // Assigns the updated order object back to the same form it was taken from.
                if ((lstrTemp == "E")) {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder; // set value of object order to order entry
                }
                else {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder; // set value of object order to order entry
                }

                // With gstrAFI on, the handling instruction is looked up from the blotter by the
                // internal reference id.
                if ((clsVariables.gstrAFI)) {
                    orderSnapshot.HandleInst = clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction((clsBALCommon.gobjclsFunction.ConvertToDouble(orderSnapshot.OINo)));
                }
                // The leg-2, trail and book-profit values are converted to double, unlike the text
                // fields above.
                orderSnapshot.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_LEG2_PRICE"].Index].Value.ToString());
                orderSnapshot.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_PRICE"].Index].Value.ToString());
                orderSnapshot.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_AMOUNT"].Index].Value.ToString());
                orderSnapshot.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BOOK_PROFIT"].Index].Value.ToString());
                // The AT order type goes through dictOrderType as in PopulateOrder, so both
                // methods see the same numeric code.
                clsConstantsEnums.dictOrderType.TryGetValue(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_AT_ORDER_TYPE"].Index].Value.ToString(), out slstrOrderTyp);
                orderSnapshot.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(slstrOrderTyp);
                orderSnapshot.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_ORD_REFID"].Index].Value.ToString());
                // Only a cell value of exactly "Y" is kept. Any other value, including an empty
                // one, becomes 'N'.
                if ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString() == "Y")) {
                    orderSnapshot.TrlAtMktFlag = Convert.ToChar((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString()));
                }
                else {
                    orderSnapshot.TrlAtMktFlag = 'N';
                }
            }
            catch (Exception ex) {
                // Errors are logged and the snapshot built so far is returned, so the caller
                // receives a partly filled snapshot without any signal.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmPendingOrders-GetOrderSnapShot", string.Empty, ex);
            }
            return orderSnapshot;
        }
    }
}
