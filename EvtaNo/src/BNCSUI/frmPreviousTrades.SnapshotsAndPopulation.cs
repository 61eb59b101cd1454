/*
 * Turns the selected row of the previous-trades grid into a pre-filled order entry form, and loads
 * the trade lists behind that grid. PopulateSnapshot is the entry point for a buy or sell action.
 * It reads the order number, serial number, segment and exchange from the active row and fetches
 * order details through mobjSpreadQuery or mobjQuery. It then opens the matching entry form with
 * ShowOrderEntry and fills it from an OrderSnapshot built by GetOrderSnapShot, or by
 * GetSpreadOrderSnapShot for spreads. Both GetOrderSnapShot overloads also write row fields onto
 * the mobjOrder of the equity or derivatives entry form, while PopulatePreviousTrades and
 * PopulateSpreadPreviousTrades store the query objects that PopulateSnapshot later reads. All
 * methods except SetPosition catch and log exceptions instead of rethrowing them.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : Form
    {
        #region Get Spread OrderSnapShot
        /// <summary>
        /// To Get Spread SnapShot Function
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(SheetView sheet, DataRow ordDtls)
        {
            // Reads the active row of sheet into a new snapshot, using ordDtls only for the
            // pro/client flag. It mirrors exchange, book type, segment, instrument, security ID,
            // symbol, client and side onto the mobjOrder of the equity entry form for segment "E",
            // or of the derivatives form for any other segment. Quantity, disclosed quantity,
            // price, trigger price and remark are left empty, market protection is "0" and order
            // type is "DAY". If an exception is thrown, the partly filled snapshot is still
            // returned.
            OrderSnapshot orderSnapshot = new OrderSnapshot();
            try
            {
                clsOrderEntry objOrder;
                string strSegment = string.Empty;
                strSegment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                // The instrument cell is trimmed and upper-cased before the GetSegment lookup. The
                // mapped code, not the raw instrument text, decides which form's order object is
                // used and which fields are read.
                strSegment = clsBALCommon.gobjclsVariable.GetSegment[strSegment.Trim().ToUpper()];
                if (strSegment == "E")
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }

                // If neither spread flag is set, buySell stays unset and the order's indicator
                // keeps its previous value. PopulateSnapshot sets buySell afterwards from its own
                // argument on the single-leg path.
                if (BuySpreadSelected)
                {
                    orderSnapshot.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (SellSpreadSelected)
                {
                    orderSnapshot.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }
                orderSnapshot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                objOrder.Exchange = orderSnapshot.exch;
                orderSnapshot.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
                objOrder.BookType = orderSnapshot.book;
                objOrder.Segment = strSegment;
                // Open/close, expiry, strike, option type and cover/uncover are read only outside
                // segment "E", so equity snapshots leave them unset.
                if (strSegment != "E")
                {
                    orderSnapshot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_OPENCLOSE].Index].Value.ToString();
                    orderSnapshot.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Value.ToString();
                    orderSnapshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
                    orderSnapshot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
                    orderSnapshot.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_COVERUNCOVER].Index].Value.ToString();
                }

                orderSnapshot.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                objOrder.Instrument = orderSnapshot.instrument;
                // securityId and symbol are both taken from the symbol column, so the two fields
                // always hold the same text.
                orderSnapshot.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                objOrder.SecurityID = orderSnapshot.securityId;
                orderSnapshot.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                objOrder.Symbol = orderSnapshot.symbol;
                orderSnapshot.quantity = string.Empty;
                orderSnapshot.DQQty = string.Empty;
                orderSnapshot.price = string.Empty;
                orderSnapshot.mProt = "0";
                orderSnapshot.trgPrice = string.Empty;
                orderSnapshot.ordType = "DAY";
                orderSnapshot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();
                objOrder.ClientID = orderSnapshot.clientId;
                orderSnapshot.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString();
                orderSnapshot.remark = string.Empty;
                orderSnapshot.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString();
                // When ordDtls is null, proCli keeps the value of a freshly created snapshot. The
                // caller's pro/client mapping then acts on that value.
                if (ordDtls != null)
                {
                    orderSnapshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
                // Stores objOrder back into the form it was taken from, chosen again by the same
                // segment test.
                if (strSegment == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;
                }

                // The handle instruction is looked up only while the blotter form exists, keyed by
                // OINo converted to a double. Without a blotter the field is left unset.
                if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                {
                    orderSnapshot.HandleInst = clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction(clsBALCommon.gobjclsFunction.ConvertToDouble(orderSnapshot.OINo));
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmPreviousTrades_GetOrderSnapShot",
                    "frmPreviousTrades_GetOrderSnapShot",
                    exp, string.Empty,
                   clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red,
                   string.Empty, clsConstantsEnums.EnumRequestType.NewOrder);
            }
            return orderSnapshot;
        }
        #endregion
        /// <summary>
        /// Handles a buy or sell request on the selected grid row, with buySell expected to be
        /// "BUY" or "SELL". In spread mode it builds two legs for the spread entry form. Otherwise
        /// it builds one leg for the equity or derivatives form, chosen by segment. Every early
        /// return leaves the entry forms untouched, except that the spread path opens its form
        /// before the legs are read.
        /// </summary>
        private void PopulateSnapshot(SheetView sheet, string buySell)
        {
            double intMessageSeqNo = 0;
            int intSerialNo = 0;
            double intOINo = 0;
            int serialNo = 0;
            string exchangeID = string.Empty;
            DataTable ordDtls = new DataTable();
            try
            {
                // The row check comes first, so an empty sheet with no active row shows the
                // select-row message, and only an empty sheet that still has an active row returns
                // silently.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                else if (sheet.NonEmptyRowCount == 0)
                {
                    return;
                }
                // For the speedex-operator user type or in remote mode, the lookup key is the
                // trade number; otherwise it is the order number. If the cell does not parse,
                // TryParse leaves 0. For example, "12345" gives 12345.0.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gbRemoteFlag)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_NO].Index].Value.ToString(), out intMessageSeqNo);

                }
                else
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out intMessageSeqNo);
                }
                intOINo = intMessageSeqNo;
                // A serial number that is not an integer also becomes 0 through TryParse. Segment,
                // order number and serial together form the key for the order-detail queries
                // below.
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Value.ToString(), out serialNo);
                intSerialNo = serialNo;
                string strSegmentID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                strSegmentID = clsBALCommon.gobjclsVariable.GetSegment[strSegmentID.Trim().ToUpper()];
                exchangeID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();

                // Spread mode uses mobjSpreadQuery, which PopulateSpreadPreviousTrades stored.
                // Single-leg mode uses mobjQuery, which PopulatePreviousTrades stored.
                if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
                {
                    ordDtls = mobjSpreadQuery.GetOrdDtls(strSegmentID, intOINo, intSerialNo);
                    // With no order details the method returns before any form is opened.
                    if (ordDtls.Rows.Count == 0)
                    {
                        return;
                    }
                    OrderSnapshot objFirstLegSnap = new OrderSnapshot();
                    OrderSnapshot objSecondLegSnap = new OrderSnapshot();
                    clsConstantsEnums.EnumOrderSide orderSide;
                    // IsSpreadPreviousTrades is already true here, so only buySell decides the
                    // side. Any value other than "BUY" or "SELL" returns without opening the
                    // spread form.
                    if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades && buySell == "BUY")
                    {
                        orderSide = clsConstantsEnums.EnumOrderSide.BuySpread;
                    }
                    else if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades && buySell == "SELL")
                    {
                        orderSide = clsConstantsEnums.EnumOrderSide.SellSpread;
                    }
                    else
                    {
                        return;
                    }
                    // Opens the spread entry form with code "SS" in Load mode for the chosen side.
                    // This happens before the legs are read from the order details.
                    clsMain.gobjFrmMdi.ShowOrderEntry("SS",
                           exchangeID,
                           objFirstLegSnap.instrument,
                           frmMDI.EnumLoadUnload.Load, orderSide);
                    // Rows 0 and 1 of the order details supply the first and second leg, in that
                    // order.
                    objFirstLegSnap = GetSpreadOrderSnapShot(sheet, ordDtls.Rows[0], buySell);
                    objSecondLegSnap = GetSpreadOrderSnapShot(sheet, ordDtls.Rows[1], buySell);
                    // Only the first leg has its price cleared and its pro/client flag remapped;
                    // the second leg keeps what GetSpreadOrderSnapShot returned.
                    objFirstLegSnap.price = "";
                    // For "C", the client type from GetClientType decides: "FI" stays "FI", "NC"
                    // becomes "CLI", and any other type leaves "C". "W" is left as is. Any other
                    // flag becomes "PRO", and the client ID is replaced by its account code. For
                    // example, flag "P" with client "X1" becomes "PRO" with GetAccCode("X1").
                    if (objFirstLegSnap.proCli == "C")
                    {
                        string strClientType = clsBALCommon.gobjclsValidation.GetClientType(objFirstLegSnap.clientId);
                        if (strClientType == "FI")
                        {
                            objFirstLegSnap.proCli = "FI";
                        }
                        else if (strClientType == "NC")
                        {
                            objFirstLegSnap.proCli = "CLI";
                        }
                    }
                    else if (objFirstLegSnap.proCli == "W")
                    {

                    }
                    else
                    {
                        objFirstLegSnap.proCli = "PRO";
                        objFirstLegSnap.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objFirstLegSnap.clientId);
                    }

                    // The spread order is put in Complete mode before the form is filled.
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode =
                                                                    clsOrderEntry.EnumOrderMode.Complete;
                    // For the speedex-operator user type, the order mode is set but the spread
                    // form is neither filled nor shown.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {

                        clsMain.gobjFrmMdi
                                 .gobjfrmSpreadOrderEntry.PopulateOrderData(objFirstLegSnap, objSecondLegSnap);
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                    }
                }
                else
                {
                    // The single-leg path goes on only when not in remote mode; in remote mode it
                    // returns before querying or opening any form.
                    if (!clsVariables.gbRemoteFlag)
                    {
                        // Order and trade details come from mobjQuery with the same segment, order
                        // number and serial key. An empty result returns before any form is
                        // opened.
                        ordDtls = mobjQuery.GetOrdTradeDtls(strSegmentID, intOINo, intSerialNo);
                        if (ordDtls.Rows.Count == 0)
                            return;
                    }
                    else
                    {
                        return;
                    }

                    OrderSnapshot objFirstLegSnap = new OrderSnapshot();
                    clsConstantsEnums.EnumOrderSide orderSide;
                    // An unrecognised buySell returns after the query has run but before any form
                    // is opened.
                    if ("BUY" == buySell)
                        orderSide = clsConstantsEnums.EnumOrderSide.Buy;
                    else if ("SELL" == buySell)
                        orderSide = clsConstantsEnums.EnumOrderSide.Sell;
                    else
                        return;

                    // Segment "E" opens the equity form with the fixed instrument "EQUITY". "D"
                    // and "F" both use the derivatives form and differ only in the code passed to
                    // ShowOrderEntry. Any other segment code opens nothing.
                    if (strSegmentID == "E")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("E",
                               exchangeID,
                               "EQUITY",
                               frmMDI.EnumLoadUnload.Load, orderSide);

                        // When not in remote mode, the overload that takes the first detail row is
                        // used. The grid-only overload below fills price, quantities and order
                        // type from the row instead.
                        if (!clsVariables.gbRemoteFlag)
                        {
                            objFirstLegSnap = GetOrderSnapShot(sheet, ordDtls.Rows[0]);
                        }
                        else
                        {
                            objFirstLegSnap = GetOrderSnapShot(sheet);
                        }

                        // The side comes from the button argument, overriding whatever the spread
                        // flags set inside GetOrderSnapShot.
                        if ("BUY" == buySell)
                            objFirstLegSnap.buySell = "B";
                        else if ("SELL" == buySell)
                            objFirstLegSnap.buySell = "S";

                        // The price is cleared so the form opens without one, even when the
                        // grid-only overload filled it.
                        objFirstLegSnap.price = string.Empty;
                        // Applies the same pro/client mapping as the spread branch, here to the
                        // only leg.
                        if (objFirstLegSnap.proCli == "C")
                        {
                            string strClientType = clsBALCommon.gobjclsValidation.GetClientType(objFirstLegSnap.clientId);
                            if (strClientType == "FI")
                            {
                                objFirstLegSnap.proCli = "FI";
                            }
                            else if (strClientType == "NC")
                            {
                                objFirstLegSnap.proCli = "CLI";
                            }
                        }
                        else if (objFirstLegSnap.proCli == "W")
                        {

                        }
                        else
                        {
                            objFirstLegSnap.proCli = "PRO";
                            objFirstLegSnap.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objFirstLegSnap.clientId);
                        }
                        // The entry form's order is set to Complete mode before PopulateOrderData
                        // receives the snapshot, and the form is shown last.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Complete;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(objFirstLegSnap);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else if (strSegmentID == "D")
                    {
                        // Derivatives segment "D" opens the derivatives entry form, and the steps
                        // below match the equity branch.
                        clsMain.gobjFrmMdi.ShowOrderEntry("D",
                               exchangeID,
                               objFirstLegSnap.instrument,
                               frmMDI.EnumLoadUnload.Load, orderSide);
                        if (!clsVariables.gbRemoteFlag)
                        {
                            objFirstLegSnap = GetOrderSnapShot(sheet, ordDtls.Rows[0]);
                        }
                        else
                        {
                            objFirstLegSnap = GetOrderSnapShot(sheet);
                        }

                        if ("BUY" == buySell)
                            objFirstLegSnap.buySell = "B";
                        else if ("SELL" == buySell)
                            objFirstLegSnap.buySell = "S";
                        objFirstLegSnap.price = string.Empty;
                        // In the derivatives branches the client type "NC" maps to "CLI". If "C"
                        // has any other client type, proCli stays "C".
                        if (objFirstLegSnap.proCli == "C")
                        {
                            string strClientType = clsBALCommon.gobjclsValidation.GetClientType(objFirstLegSnap.clientId);
                            if (strClientType == "FI")
                            {
                                objFirstLegSnap.proCli = "FI";
                            }
                            else if (strClientType == "NC")
                            {
                                objFirstLegSnap.proCli = "CLI";
                            }
                        }
                        else if (objFirstLegSnap.proCli == "W")
                        {

                        }
                        else
                        {
                            objFirstLegSnap.proCli = "PRO";
                            objFirstLegSnap.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objFirstLegSnap.clientId);
                        }
                        // The derivatives form's order gets Complete mode before being filled and
                        // shown, as in the equity branch.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode =
                                                                clsOrderEntry.EnumOrderMode.Complete;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(objFirstLegSnap);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else if (strSegmentID == "F")
                    {
                        // Segment "F" also uses the derivatives entry form; only the code passed
                        // to ShowOrderEntry differs from "D".
                        clsMain.gobjFrmMdi.ShowOrderEntry("F",
                              exchangeID,
                              objFirstLegSnap.instrument,
                              frmMDI.EnumLoadUnload.Load, orderSide);
                        if (!clsVariables.gbRemoteFlag)
                        {
                            objFirstLegSnap = GetOrderSnapShot(sheet, ordDtls.Rows[0]);
                        }
                        else
                        {
                            objFirstLegSnap = GetOrderSnapShot(sheet);
                        }

                        if ("BUY" == buySell)
                            objFirstLegSnap.buySell = "B";
                        else if ("SELL" == buySell)
                            objFirstLegSnap.buySell = "S";
                        objFirstLegSnap.price = string.Empty;
                        if (objFirstLegSnap.proCli == "C")
                        {
                            string strClientType = clsBALCommon.gobjclsValidation.GetClientType(objFirstLegSnap.clientId);
                            if (strClientType == "FI")
                            {
                                objFirstLegSnap.proCli = "FI";
                            }
                            else if (strClientType == "NC")
                            {
                                objFirstLegSnap.proCli = "CLI";
                            }
                        }
                        else if (objFirstLegSnap.proCli == "W")
                        {

                        }
                        else
                        {
                            objFirstLegSnap.proCli = "PRO";
                            objFirstLegSnap.clientId = clsBALCommon.gobjclsValidation.GetAccCode(objFirstLegSnap.clientId);
                        }
                        // Same finishing order as the "D" branch: Complete mode, then fill, then
                        // show.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Complete;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(objFirstLegSnap);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures are only logged; lblErrMsg is not updated, so the user sees no message.
                clsBALCommon.gobjclsFunction.LogInformation(
                     clsConstantsEnums.EnumLogFOR.ERROR, "frmPreviousTrades_PopulateSnapshot",
                     "frmPreviousTrades_PopulateSnapshot",
                     exp, string.Empty,
                      clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red,
                      string.Empty, clsConstantsEnums.EnumRequestType.NewOrder);
            }
        }
        #region Get Organized Orderpad
        /// <summary>
        /// Builds a full snapshot from the active grid row alone, using named columns for price,
        /// remaining quantity, disclosed quantity, trigger price, order type, settlement type,
        /// remarks, settler and pro/client flag. Like the other overload, it writes the shared
        /// fields onto the equity or derivatives form's mobjOrder, and it also sets SettType.
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(SheetView sheet)
        {
            clsOrderEntry objOrder;
            string strPrice = "";
            string quantity = "";
            string DqQuantity = string.Empty;
            string strSegment = string.Empty;
            double strOINO = 0;
           
            OrderSnapshot orderSnapshot = new OrderSnapshot();
            try
            {
                strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value.ToString();
                strSegment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                // The local named quantity holds the market-flag column. It is used only in the
                // BSE pre-open price check below.
                quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_FLG"].Index].Value.ToString();
                double.TryParse((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value).ToString(), out strOINO);

                strSegment = clsBALCommon.gobjclsVariable.GetSegment[strSegment.Trim().ToUpper()];
                if (strSegment == "E")
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }

                if (BuySpreadSelected)
                {
                    orderSnapshot.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (SellSpreadSelected)
                {
                    orderSnapshot.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }
                orderSnapshot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                objOrder.Exchange = orderSnapshot.exch;
                orderSnapshot.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
                objOrder.BookType = orderSnapshot.book;
                objOrder.Segment = strSegment;
                if (strSegment != "E")
                {
                    orderSnapshot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    orderSnapshot.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Value.ToString();
                    orderSnapshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
                    orderSnapshot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
                    orderSnapshot.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();
                }

                orderSnapshot.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                objOrder.Instrument = orderSnapshot.instrument;
                orderSnapshot.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                objOrder.SecurityID = orderSnapshot.securityId;
                orderSnapshot.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                objOrder.Symbol = orderSnapshot.symbol;
                orderSnapshot.settType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_CLIENT_SETT_TYPE].Index].Value.ToString();
                // The settlement type text is stored on the snapshot as read, and on the order
                // object as a short obtained through GetSettlementType.
                objOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(orderSnapshot.settType);

                orderSnapshot.quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString();
                // The session is read from the order object. In "PreOpen" no disclosed quantity is
                // given. Otherwise, when the disclosed flag is "1", the disclosed quantity is
                // capped at the remaining quantity: disclosed 500 with 300 remaining gives "300",
                // and disclosed 200 gives "200". Any other flag gives empty.
                if (objOrder.Session == "PreOpen")
                {
                    orderSnapshot.DQQty = string.Empty;
                }
                else
                {
                    string dqFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_DQ_FLG_COL"].Index].Value.ToString();
                    DqQuantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC"].Index].Value.ToString();
                    if (dqFlg == "1")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(DqQuantity) > clsBALCommon.gobjclsFunction.ConvertToInt(orderSnapshot.quantity))
                        {
                            orderSnapshot.DQQty = orderSnapshot.quantity;
                        }
                        else
                        {
                            orderSnapshot.DQQty = DqQuantity;
                        }
                    }
                    else
                    {
                        orderSnapshot.DQQty = string.Empty;

                    }
                }
                // On BSE, if GetMktStatus reports "PreOpen" for the segment, book "RL" with market
                // flag "1" gives price "MKT". Every other BSE case takes the grid price.
                if (orderSnapshot.exch == "BSE")
                {
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(orderSnapshot.exch, strSegment, "NL") == "PreOpen")
                    {
                        if (orderSnapshot.book == "RL" && quantity == "1")
                        {
                            orderSnapshot.price = "MKT";
                        }
                        else
                        {
                            orderSnapshot.price = strPrice;
                        }
                    }
                    else
                    {
                        orderSnapshot.price = strPrice;
                    }

                }
                else if (orderSnapshot.exch == "NSE")
                {
                    // On NSE, any price that converts to 0, such as "0.00", becomes "MKT". Other
                    // exchanges pass the grid price through unchanged.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strPrice) == 0)
                    {
                        orderSnapshot.price = "MKT";
                    }
                    else
                    {
                        orderSnapshot.price = strPrice;
                    }
                }
                else
                {
                    orderSnapshot.price = strPrice;
                }
                orderSnapshot.mProt = "0";
                orderSnapshot.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString();
                orderSnapshot.ordType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDERTYPE_COL"].Index].Value.ToString();
                // Order-type codes are mapped: "1" to "DAY", "2" to "GTC" and "3" to "IOC". "6"
                // becomes "SES" only on BSE. Code "6" on other exchanges, and any other code, keep
                // the raw grid text.
                if (orderSnapshot.ordType == "1")
                {
                    orderSnapshot.ordType = "DAY";
                }
                else if (orderSnapshot.ordType == "2")
                {
                    orderSnapshot.ordType = "GTC";
                }
                else if (orderSnapshot.ordType == "3")
                {
                    orderSnapshot.ordType = "IOC";
                }
                else if (orderSnapshot.ordType == "6")
                {
                    if (orderSnapshot.exch == "BSE")                    
                        orderSnapshot.ordType = "SES";                             
                }                              
                orderSnapshot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();
                objOrder.ClientID = orderSnapshot.clientId;
                orderSnapshot.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString();
                orderSnapshot.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                orderSnapshot.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString();
                orderSnapshot.custId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
                // In this overload the pro/client flag comes from the grid column, not from order
                // details.
                orderSnapshot.proCli = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();

                // Stores the order object back into the same segment's form, as in the other
                // overload.
                if (strSegment == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmPendingOrders-GetOrderSnapShotD2C1",
                   string.Empty, exp, string.Empty,
                   clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red,
                   string.Empty, clsConstantsEnums.EnumRequestType.NewOrder);
            }
            return orderSnapshot;
        }
        #endregion
        /// <summary>
        /// Centres the form on the MDI parent through SetFormPosition and applies the computed top
        /// and left. Height grows by 30 on every call, so repeated calls keep enlarging the form.
        /// </summary>
        private void SetPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.Center, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
            this.Height += 30;
            this.Width = this.Width;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Stores the spread query and loads buy ("B") then sell ("S") trades. It returns false
        /// with the no-data message only when both tables are empty. An exception is logged and the
        /// method returns true with an empty message.
        /// </summary>
        public bool PopulateSpreadPreviousTrades(ref clsSpreadClientQuery objQuery, out string msg)
        {
            msg = string.Empty;
            try
            {
                mobjSpreadQuery = objQuery;
                mobjSpreadQuery.ShowResultsForTrades("B");
                mobjSpreadQuery.ShowResultsForTrades("S");
                if (mobjSpreadQuery.DtSpreadSellPendTrade.Rows.Count == 0 && mobjSpreadQuery.DtSpreadBuyPendTrade.Rows.Count == 0)
                {
                    msg = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                    return false;
                }
                return true; ;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                     clsConstantsEnums.EnumLogFOR.ERROR, "PopulateSpreadPreviousTrades",
                     "PopulateSpreadPreviousTrades",
                     exp, string.Empty,
                     clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red,
                     string.Empty, clsConstantsEnums.EnumRequestType.NewOrder);
            }
            return true;
        }
        /// <summary>
        /// This method is used to populate the previous trades through the background worker thread,
        /// or directly while queries are being recovered
        /// </summary>
        /// <param name="objQuery"></param>
        public void PopulatePreviousTrades(ref clsClientQueries objQuery)
        {
            try
            {
                // While the worker is busy the request is dropped and mobjQuery keeps its old
                // value. Each accepted request logs the recover flag and the current time.
                if (!bwprevioustrades.IsBusy)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "bwPreviousTrades", "bwPreviousTrades_withBWChanges   clsVariables.gbRecoverQueries : " + clsVariables.gbRecoverQueries + " " + DateTime.Now);
                    mobjQuery = objQuery;
                    // During query recovery the work runs synchronously through ManualDoWork on
                    // the calling thread. Otherwise the background worker receives mobjQuery as
                    // its argument.
                    if (clsVariables.gbRecoverQueries)
                    {
                        ManualDoWork(ref mobjQuery);
                    }
                    else
                    {
                        bwprevioustrades.RunWorkerAsync(mobjQuery);
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                     clsConstantsEnums.EnumLogFOR.ERROR, "PopulatePreviousTrades",
                     "PopulatePreviousTrades",
                     exp, string.Empty,
                     clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red,
                     string.Empty, clsConstantsEnums.EnumRequestType.NewOrder);
            }
        }

        /// <summary>
        /// Synchronous load: stores the query and calls GetPartQueries before any results are
        /// fetched. BuySellInd "BUY" or "SELL" fetches that side only, and any other value fetches
        /// both.
        /// </summary>
        public bool PopulatePreviousTrades(ref clsClientQueries objQuery, out string msg)
        {
            msg = string.Empty;
            try
            {
                mobjQuery = objQuery;
                mobjQuery.GetPartQueries();
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResultsPreviousTrades(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResultsPreviousTrades(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResultsPreviousTrades("BUY");
                    mobjQuery.ShowResultsPreviousTrades("SELL");
                }
                // Returns false with the no-data message only when both buy and sell tables are
                // empty. An exception is logged and the method returns true with an empty message.
                if (mobjQuery.DtBuyPendTrade.Rows.Count == 0 && mobjQuery.DtSellPendTrade.Rows.Count == 0)
                {
                    msg = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                    return false;
                }
                return true; ;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                     clsConstantsEnums.EnumLogFOR.ERROR, "PopulatePreviousTrades",
                     "PopulatePreviousTrades",
                     exp, string.Empty,
                     clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red,
                     string.Empty, clsConstantsEnums.EnumRequestType.NewOrder);
            }
            return true;
        }
    }
}
