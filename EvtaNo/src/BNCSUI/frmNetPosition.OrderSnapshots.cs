/*
 * Builds a modify-order form from the selected row of a Net Position grid. PopulateSnapshot reads
 * the active row's order number, serial, instrument and exchange, maps the instrument to a segment
 * code through GetSegment, fetches order detail rows, opens the matching order-entry window
 * through ShowOrderEntry, and then fills an OrderSnapshot that it passes to that window's
 * PopulateOrderData in Modification mode. GetSpreadOrderSnapShot and GetOrderSnapShot read the
 * same active row and also write exchange, book, segment, instrument, symbol and client fields
 * into the order object held by the spread or regular entry form, then store that object back on
 * the form. Both helpers take the side from the class fields buyGridSelected and sellGridSelected
 * rather than from the buySell argument. Each method logs and swallows its exceptions, so a getter
 * returns whatever snapshot fields were set before a failure.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Net.Sockets;
using RaldeVia.MiraVex;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        /// <summary>
        /// This procedure is used to populate snapshot based on Net Position.
        /// </summary>
        private void PopulateSnapshot(SheetView sheet, string buySell)
        {
            // Parse target for the order number; double.TryParse sets it to 0 when the cell text
            // is not numeric, so an unreadable order number reaches GetOrdDtls as 0.
            double dblOrderNo = 0;
            int intOrderSerial = 0;
            double orderNo = 0;
            int orderSerial = 0;
            string exch;
            string sInstrument = string.Empty;
            DataTable dtOrdDtls = new DataTable();

            try
            {
                // ActiveRowIndex is negative when no row is active; the resource message is shown
                // and the method stops before any cell is read.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                // An empty grid returns silently, with no message.
                if (sheet.NonEmptyRowCount == 0)
                    return;
                // Speedex operators take the order number from the exchange order number column,
                // while all other users take it from the internal order number column.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out dblOrderNo);
                }
                else
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out dblOrderNo);
                }
                orderNo = dblOrderNo;
                // The serial number is 0 when the cell does not parse as an int.
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out intOrderSerial);
                orderSerial = intOrderSerial;
                // The global IsSpreadPendingOrders flag decides which instrument column is read
                // here and, further down, whether the spread path or the regular path runs.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    sInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                    sInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                } else
                    sInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                // The cell text is trimmed and upper-cased before the lookup so that padded or
                // lower-case names match; from here sInstrument holds the segment code ("E", "D"
                // or "F") that the branches below test and that is passed to the detail queries.
                sInstrument = clsBALCommon.gobjclsVariable.GetSegment[sInstrument.Trim().ToUpper()];
                exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out dblOrderNo);
                string bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    // The spread query result is indexed at Rows[0] and Rows[1] below, one row per
                    // leg; only the zero-row case returns early here.
                    dtOrdDtls = mobjQuerySpread.GetOrdDtls(sInstrument, orderNo, orderSerial);

                    if (dtOrdDtls.Rows.Count == 0)
                        return;
                    MiraVex.OrderSnapshot orderSnapshot, orderSnapshot2 ;
                    orderSnapshot = new MiraVex.OrderSnapshot();
                    orderSnapshot2 = new MiraVex.OrderSnapshot();
                    MiraVex.clsConstantsEnums.EnumOrderSide side;
                    // BUY maps to BackToBack and SELL to ShortBackToBack; any other buySell value
                    // returns before a form is opened.
                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && "BUY" == buySell)
                        side = MiraVex.clsConstantsEnums.EnumOrderSide.BackToBack;
                    else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && "SELL" == buySell)
                        side = MiraVex.clsConstantsEnums.EnumOrderSide.ShortBackToBack;
                    else
                        return;

                    // The spread entry form is shown with mode "SS" before the snapshots are
                    // built, and GetSpreadOrderSnapShot then reads and replaces that form's
                    // mobjSpreadOrder.
                    clsMain.gobjFrmMdi.ShowOrderEntry("SS", exch, orderSnapshot.instrument, frmMDI.EnumLoadUnload.Load, side);
                    // Both legs read the same grid row for most fields; only the values taken from
                    // the detail row, such as expiry, settler and pro/client, differ between leg
                    // one (Rows[0]) and leg two (Rows[1]).
                    orderSnapshot = GetSpreadOrderSnapShot(sheet, dtOrdDtls.Rows[0]);
                    orderSnapshot2 = GetSpreadOrderSnapShot(sheet, dtOrdDtls.Rows[1]);
                    // Only the first leg's buySell is overwritten from the argument; the second
                    // leg keeps the value GetSpreadOrderSnapShot set from the grid flags.
                    if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && "BUY" == buySell)
                        orderSnapshot.buySell = "BSP";
                    else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && "SELL" == buySell)
                        orderSnapshot.buySell = "SSP";
                    else
                        return;

                    // Only the first leg's price is blanked; orderSnapshot2 keeps the spread
                    // difference read from the grid.
                    orderSnapshot.price = string.Empty; // Allow blank Price while SL Market order

                    // A "C" order whose client type is "FI" becomes "FI", type "NC" becomes "CLI",
                    // and any other type leaves "C"; a value other than "C" or "W" becomes "PRO"
                    // with the client id replaced by its account code, and "W" is left unchanged.
                    if (orderSnapshot.proCli == "C") {
                        string clientType = (clsBALCommon.gobjclsValidation.GetClientType(orderSnapshot.clientId));
                        if (clientType == "FI")
                            orderSnapshot.proCli = "FI";
                        else if (clientType == "NC")
                            orderSnapshot.proCli = "CLI";
                    }
                    else if (orderSnapshot.proCli != "W")
                    {
                        orderSnapshot.proCli = "PRO";
                        orderSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(orderSnapshot.clientId);
                    }
                    // The mode is set to Modification before PopulateOrderData so the form treats
                    // the data as a change to an existing order.
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = MiraVex.clsOrderEntry.EnumOrderMode.Modification;
                    // For Speedex operators the spread form is loaded above but is neither
                    // populated nor shown.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(orderSnapshot, orderSnapshot2);
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                    }
                }
                else
                {
                    // When gbRemoteFlag is set no detail query runs, dtOrdDtls stays an empty
                    // table, and each branch below calls the overload that takes only the sheet.
                    if (!clsVariables.gbRemoteFlag)
                    {
                        dtOrdDtls = mobjQuery.GetOrdDtls(sInstrument, orderNo, orderSerial); // Remote Access Issue
                        if (dtOrdDtls.Rows.Count == 0)
                            return;
                    }
                    MiraVex.OrderSnapshot orderSnapshot;
                    orderSnapshot = new MiraVex.OrderSnapshot();
                    MiraVex.clsConstantsEnums.EnumOrderSide side;
                    // On the regular path BUY maps to Buy and SELL to Sell; any other value
                    // returns without opening a form.
                    if ("BUY" == buySell)
                        side = MiraVex.clsConstantsEnums.EnumOrderSide.Buy;
                    else if ("SELL" == buySell)
                        side = MiraVex.clsConstantsEnums.EnumOrderSide.Sell;
                    else
                        return;

                    // Segment "E" opens the equity entry form with the fixed instrument label
                    // "EQUITY"; "D" and "F" both use the derivative form gobjfrmOrderEntryDrv; any
                    // other code opens nothing.
                    if (sInstrument == "E")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("E", exch, "EQUITY", frmMDI.EnumLoadUnload.Load, side);

                        // Only the first detail row is used for a regular order.
                        if (!clsVariables.gbRemoteFlag)
                            orderSnapshot = GetOrderSnapShot(sheet, dtOrdDtls.Rows[0]);
                        else // Remote Access Issue
                            orderSnapshot = GetOrderSnapShot(sheet);

                        // The side from the argument overrides the value GetOrderSnapShot derived
                        // from buyGridSelected or sellGridSelected.
                        if ("BUY" == buySell)
                            orderSnapshot.buySell = "B";
                        else if ("SELL" == buySell)
                            orderSnapshot.buySell = "S";

                        orderSnapshot.price = string.Empty; // Allow blank Price while SL Market order

                        // In this equity branch a client type of "NC" maps to "CLI"; the D and F
                        // branches below test for "CLI" instead, and all three branches map "FI"
                        // the same way.
                        if (orderSnapshot.proCli == "C") {
                            string clientType = (clsBALCommon.gobjclsValidation.GetClientType(orderSnapshot.clientId));
                            if (clientType == "FI")
                                orderSnapshot.proCli = "FI";
                            else if (clientType == "NC")
                                orderSnapshot.proCli = "CLI";
                        } else if (orderSnapshot.proCli != "W") {
                            orderSnapshot.proCli = "PRO";
                            orderSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(orderSnapshot.clientId);
                        }
                        // Mode, then data, then Show: the order object is switched to Modification
                        // before the snapshot is pushed into the form.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = MiraVex.clsOrderEntry.EnumOrderMode.Modification;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(orderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    }
                    else if (sInstrument == "D")
                    {
                        // Same sequence as the equity branch, but it opens the derivative form and
                        // passes the instrument field of the still-empty snapshot.
                        clsMain.gobjFrmMdi.ShowOrderEntry("D", exch, orderSnapshot.instrument, frmMDI.EnumLoadUnload.Load, side);
                        if (!clsVariables.gbRemoteFlag)
                            orderSnapshot = GetOrderSnapShot(sheet, dtOrdDtls.Rows[0]);
                        else // Remote Access Issue
                            orderSnapshot = GetOrderSnapShot(sheet);

                        if ("BUY" == buySell)
                            orderSnapshot.buySell = "B";
                        else if ("SELL" == buySell)
                            orderSnapshot.buySell = "S";

                        orderSnapshot.price = string.Empty; // Allow blank Price while SL Market order

                        // Client type "FI" becomes "FI" and "CLI" stays "CLI"; a non-"C", non-"W"
                        // value becomes "PRO" with its account code.
                        if (orderSnapshot.proCli == "C") {
                            string clientType = (clsBALCommon.gobjclsValidation.GetClientType(orderSnapshot.clientId));
                            if (clientType == "FI")
                                orderSnapshot.proCli = "FI";
                            else if (clientType == "CLI")
                                orderSnapshot.proCli = "CLI";
                        }
                        else if (orderSnapshot.proCli != "W")
                        {
                            orderSnapshot.proCli = "PRO";
                            orderSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(orderSnapshot.clientId);
                        }
                        // The derivative form's order object receives Modification mode before the
                        // data is loaded.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = MiraVex.clsOrderEntry.EnumOrderMode.Modification;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(orderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                    else if (sInstrument == "F")
                    {
                        // Segment "F" follows exactly the same steps and uses the same derivative
                        // form as "D".
                        clsMain.gobjFrmMdi.ShowOrderEntry("F", exch, orderSnapshot.instrument, frmMDI.EnumLoadUnload.Load, side);
                        if (!clsVariables.gbRemoteFlag)
                            orderSnapshot = GetOrderSnapShot(sheet, dtOrdDtls.Rows[0]);
                        else // Remote Access Issue
                            orderSnapshot = GetOrderSnapShot(sheet);

                        if ("BUY" == buySell)
                            orderSnapshot.buySell = "B";
                        else if ("SELL" == buySell)
                            orderSnapshot.buySell = "S";

                        orderSnapshot.price = string.Empty; // Allow blank Price while SL Market order

                        // The pro/client mapping here matches the "D" branch.
                        if (orderSnapshot.proCli == "C") {
                            string clientType = (clsBALCommon.gobjclsValidation.GetClientType(orderSnapshot.clientId));
                            if (clientType == "FI")
                                orderSnapshot.proCli = "FI";
                            else if (clientType == "CLI")
                                orderSnapshot.proCli = "CLI";
                        }
                        else if (orderSnapshot.proCli != "W")
                        {
                            orderSnapshot.proCli = "PRO";
                            orderSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(orderSnapshot.clientId);
                        }
                        // The derivative form is reused for "F" orders as well.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = MiraVex.clsOrderEntry.EnumOrderMode.Modification;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(orderSnapshot);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                }
            }
            catch (Exception objException)
            {
                // Failures are only logged, under the frmPendingOrders labels; the user sees no
                // message and any form already opened stays open.
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Exception, "frmPendingOrders", "frmPendingOrders-PopulateSnapshot",
                    objException, string.Empty);
            }
        }

        // Spread Order | To Populate Snapshot for Spread Modify from Net Position
        private MiraVex.OrderSnapshot GetSpreadOrderSnapShot(SheetView sheet, DataRow ordDtls)
        {
            // Created outside the try so that the caller always receives an object, even if a cell
            // read throws partway through.
            MiraVex.OrderSnapshot returnOrderSnapshot = new MiraVex.OrderSnapshot();
            try
            {
                MiraVex.clsOrderEntry mobjOrder;
                string sInstrument = string.Empty;
                // Here the raw cell text is the GetSegment key, with no Trim or ToUpper as in
                // PopulateSnapshot.
                sInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                sInstrument = clsBALCommon.gobjclsVariable.GetSegment[sInstrument];
                // mobjOrder refers to the spread form's order object; the writes below go to it,
                // and it is assigned back to the form at the end.
                mobjOrder = clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder;

                // Side Opposite of Leg2.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected)
                {
                    // Buy grid: snapshot "BSP", leg one 'S' and leg two 'B'; sell grid: "SSP", leg
                    // one 'B' and leg two 'S'; when neither flag is set, buySell and the
                    // indicators are left as they were.
                    returnOrderSnapshot.buySell = "BSP";
                    mobjOrder.BuySellIndicator1 = 'S';
                    mobjOrder.BuySellIndicator2 = 'B';
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected)
                {
                    returnOrderSnapshot.buySell = "SSP";
                    mobjOrder.BuySellIndicator1 = 'B';
                    mobjOrder.BuySellIndicator2 = 'S';
                }
                // The exchange is copied into both the snapshot and the order object, so the
                // spread form holds the same value as the snapshot it receives.
                returnOrderSnapshot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                mobjOrder.Exchange = returnOrderSnapshot.exch;

                // BookType and Segment must be set, for Spread Books
                returnOrderSnapshot.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                mobjOrder.BookType = returnOrderSnapshot.book;
                // The segment code from GetSegment is what is stored as Segment, not the
                // instrument name.
                mobjOrder.Segment = sInstrument;
                // Open/close, expiry, strike, option type and cover flag are read only for
                // non-equity segments; expiry comes from the per-leg detail row, the others from
                // the grid's leg-one columns.
                if (sInstrument != "E")
                {
                    returnOrderSnapshot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    returnOrderSnapshot.expDt = ordDtls["EXPIRY_DATE"].ToString();
                    // The strike is read from the cell's displayed Text rather than its Value, so
                    // it carries the grid's formatting.
                    returnOrderSnapshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Text.ToString();
                    returnOrderSnapshot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();
                    returnOrderSnapshot.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();
                }
                // Instrument, security id and symbol are mirrored into the order object as well as
                // the snapshot; security id and symbol both come from SCM_SYMBOL1.
                returnOrderSnapshot.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                mobjOrder.Instrument = returnOrderSnapshot.instrument;
                returnOrderSnapshot.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value.ToString();
                mobjOrder.SecurityID = returnOrderSnapshot.securityId;
                returnOrderSnapshot.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value.ToString();
                mobjOrder.Symbol = returnOrderSnapshot.symbol;
                // The quantity offered for modification is the remaining quantity, not the
                // original order quantity.
                returnOrderSnapshot.quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString();


                // Spread Price is Basis/Differential. so if Read from Grid and send in revised order then Wrong Spread Price will be executed.
                // so using different grid.
                returnOrderSnapshot.price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SPREAD_PRICE_DIFF"].Index].Value.ToString();
                // The trigger price is copied as shown in the grid.
                returnOrderSnapshot.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString();
                // The order type is always "DAY" for spread snapshots; no detail flag changes it
                // here.
                returnOrderSnapshot.ordType = "DAY";
                returnOrderSnapshot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                mobjOrder.ClientID = returnOrderSnapshot.clientId;
                returnOrderSnapshot.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                returnOrderSnapshot.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                // OINo carries the internal reference id, which identifies the order being
                // modified.
                returnOrderSnapshot.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();
                // Settler and pro/client come from the detail row; PopulateSnapshot then maps
                // proCli to FI, CLI or PRO.
                if (ordDtls != null)
                {
                    returnOrderSnapshot.custId = ordDtls["ORD_SETTLER"].ToString();
                    returnOrderSnapshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
                // Writes the updated order object back to the spread form.
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = mobjOrder;
            }
            catch (Exception Ex)
            {
                // Logged and swallowed; the partly filled snapshot is still returned.
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Exception, "frmPendingOrders", "frmPendingOrders-GetSpreadOrderSnapShot",
                    Ex, string.Empty);
            }
            return returnOrderSnapshot;
        }

        // TO get order snapshot
        private MiraVex.OrderSnapshot GetOrderSnapShot(SheetView sheet, DataRow ordDtls)
        {
            // Points either to the equity form's order object or to the derivative form's, chosen
            // by segment below.
            MiraVex.clsOrderEntry mobjOrder;
            string ordMktFlag = "";
            double ord_order_no = 0;
            string orderQuantity = "";
            string cumuQty = "";
            string remQty = "";
            string DQYN = "";
            string sInstrument = string.Empty;
            string strAccordingToMktFlag = string.Empty;
            double dblOrderNo = 0;
            MiraVex.OrderSnapshot returnOrderSnapshot = new MiraVex.OrderSnapshot();
            try
            {
                sInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                // The market flag is used only when deciding whether a BSE pre-open order is shown
                // as "MKT".
                ordMktFlag = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_FLG"].Index].Value.ToString();

                // The order number parses to 0 when unreadable and is the key for GetOrderDetails
                // below.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out dblOrderNo);
                ord_order_no = dblOrderNo;

                // After this lookup sInstrument is the segment code, which decides both the target
                // form and whether derivative fields are read.
                sInstrument = clsBALCommon.gobjclsVariable.GetSegment[sInstrument];
                if (sInstrument == "E")
                {
                    mobjOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    mobjOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }
                // The side comes from whichever grid flag is set; when neither is, buySell and
                // BuySellIndicator are left unchanged.
                if (buyGridSelected)
                {
                    returnOrderSnapshot.buySell = "B";
                    mobjOrder.BuySellIndicator = 'B';
                }
                else if (sellGridSelected)
                {
                    returnOrderSnapshot.buySell = "S";
                    mobjOrder.BuySellIndicator = 'S';
                }
                returnOrderSnapshot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                mobjOrder.Exchange = returnOrderSnapshot.exch;
                returnOrderSnapshot.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                mobjOrder.BookType = returnOrderSnapshot.book;
                mobjOrder.Segment = sInstrument;
                if (sInstrument != "E")
                {
                    returnOrderSnapshot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    returnOrderSnapshot.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    returnOrderSnapshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Value.ToString();
                    returnOrderSnapshot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    returnOrderSnapshot.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();
                }
                returnOrderSnapshot.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                mobjOrder.Instrument = returnOrderSnapshot.instrument;
                returnOrderSnapshot.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                mobjOrder.SecurityID = returnOrderSnapshot.securityId;
                returnOrderSnapshot.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                mobjOrder.Symbol = returnOrderSnapshot.symbol;
                returnOrderSnapshot.settType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Value.ToString();
                // The settlement type text is kept on the snapshot, and its numeric code, narrowed
                // to short, goes to the order object.
                mobjOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(returnOrderSnapshot.settType);
                //Set OrderQuantity, Cumqty, RemQty and DQYN
                clsBALCommon.gobjclsClientQueries.GetOrderDetails(ord_order_no, sInstrument, out orderQuantity, out cumuQty, out remQty, out DQYN);
                returnOrderSnapshot.quantity = orderQuantity;
                // Disclosed quantity is blank in PreOpen or when DQYN is not "1"; otherwise it is
                // the smaller of the remaining and order quantities, for example remQty 500 and
                // orderQuantity 200 give "200", and remQty 150 gives "150".
                if (mobjOrder.Session == "PreOpen")
                {
                    returnOrderSnapshot.DQQty = "";
                }
                else if (DQYN == "1")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(remQty) > clsBALCommon.gobjclsFunction.ConvertToInt(orderQuantity))
                        returnOrderSnapshot.DQQty = orderQuantity;
                    else
                        returnOrderSnapshot.DQQty = remQty;
                }
                else
                {
                    returnOrderSnapshot.DQQty = "";
                }

                // The grid's order price, the default price unless an exchange rule below shows
                // "MKT".
                strAccordingToMktFlag = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value.ToString();

                // Fields in Position dialog might be different from Order Snapshot.
                if (returnOrderSnapshot.exch == "BSE")
                {
                    // On BSE only a pre-open RL-book order with market flag "1" shows "MKT"; every
                    // other BSE order keeps the grid price.
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(returnOrderSnapshot.exch, sInstrument, "NL") == "PreOpen")
                    {
                        if (returnOrderSnapshot.book == "RL" && ordMktFlag == "1") // Market Order
                        {
                            returnOrderSnapshot.price = "MKT";
                        }
                        else // Limit
                        {
                            returnOrderSnapshot.price = strAccordingToMktFlag;
                        }
                    }
                    else
                    {
                        returnOrderSnapshot.price = strAccordingToMktFlag;
                    }
                }
                else if (returnOrderSnapshot.exch == "NSE" && clsBALCommon.gobjclsFunction.ConvertToDouble(strAccordingToMktFlag) == 0)
                {
                    // A market order modified from position is shown as Market in the order entry
                    returnOrderSnapshot.price = "MKT";

                }
                else
                {
                    // Any other exchange, or a non-zero NSE price, keeps the grid price.
                    returnOrderSnapshot.price = strAccordingToMktFlag;
                }

                // Market protection is always reset to "0".
                returnOrderSnapshot.mProt = "0";

                returnOrderSnapshot.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString();

                // Defaults to "DAY"; a BSE day flag of "0" changes it to "SES" and an IOC flag of
                // "1" to "IOC", and since IOC is checked last an order with both flags ends as
                // "IOC".
                returnOrderSnapshot.ordType = "DAY";
                returnOrderSnapshot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                mobjOrder.ClientID = returnOrderSnapshot.clientId;
                returnOrderSnapshot.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                returnOrderSnapshot.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                returnOrderSnapshot.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();
                if (ordDtls != null)
                {
                    if (ordDtls["ORD_DAY_FLG"].ToString() == "0" && returnOrderSnapshot.exch == "BSE")
                    {
                        returnOrderSnapshot.ordType = "SES";
                    }
                    if (ordDtls["ORD_IOC_FLG"].ToString() == "1")
                    {
                        returnOrderSnapshot.ordType = "IOC";
                    }
                    // On BSE a basket order number of "-1" marks the snapshot as a block deal.
                    if (ordDtls["ORD_BOB_BASKET_ORD_NO"].ToString() == "-1" && returnOrderSnapshot.exch == "BSE") // BASKET ORDER
                    {
                        returnOrderSnapshot.isblockDeal = true;
                    }
                    returnOrderSnapshot.custId = ordDtls["ORD_SETTLER"].ToString();
                    returnOrderSnapshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                    returnOrderSnapshot.SourceFlg = ordDtls["ORD_SOURCE_FLG"].ToString();
                }
                // Leg-two price, trailing price and amount, book profit, AT order type and
                // trailing reference are converted from the detail row's text.
                returnOrderSnapshot.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(ordDtls["ORD_LEG2_PRICE"].ToString());
                returnOrderSnapshot.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(ordDtls["ORD_TRAIL_PRICE"].ToString());
                returnOrderSnapshot.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(ordDtls["ORD_TRAIL_AMOUNT"].ToString());
                returnOrderSnapshot.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(ordDtls["ORD_BOOK_PROFIT"].ToString());
                returnOrderSnapshot.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(ordDtls["ORD_AT_ORDER_TYPE"].ToString());
                returnOrderSnapshot.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(ordDtls["ORD_TRL_ORD_REFID"].ToString());
                // Only the first character of the trailing-at-market flag is kept; an empty value
                // becomes a space.
                if (!string.IsNullOrEmpty(ordDtls["ORD_TRL_AT_MKT_FLAG"].ToString()))
                    returnOrderSnapshot.TrlAtMktFlag = ordDtls["ORD_TRL_AT_MKT_FLAG"].ToString().ToCharArray()[0];
                else
                    returnOrderSnapshot.TrlAtMktFlag = ' ';
                // Writes the order object back to the form it was taken from, chosen by the same
                // segment test.
                if (sInstrument == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = mobjOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = mobjOrder;
                }

                // AFI Modify issue: For AFI, HandleInst has to be also sent
                if (clsVariables.gstrAFI)
                {
                    // The handle instruction is looked up in the blotter by the internal reference
                    // id, converted to a double.
                    returnOrderSnapshot.HandleInst = clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction(clsBALCommon.gobjclsFunction.ConvertToDouble(returnOrderSnapshot.OINo));
                }
            }
            catch (Exception Ex)
            {
                // Logged and swallowed; the caller gets the snapshot as far as it was filled.
                clsBALCommon.gobjclsFunction.LogInformation(
                    MiraVex.clsConstantsEnums.EnumLogFOR.Exception, "frmNetPosition-GetOrderSnapShot", string.Empty,
                    Ex, string.Empty);
            }
            return returnOrderSnapshot;
        }
    }
}
