/*
 * Builds an OrderSnapshot from one row of the cover/open-positions grid and, at the same time,
 * fills the order object held by the equity or derivatives order-entry form on the MDI parent. It
 * then stores that object back on the same form. Two overloads take a DataRow of order details and
 * fetch quantity, limit price and disclosed quantity through GetOrderDetails; the other two work
 * from grid columns alone and take the expiry from an argument. Each pair has one version for the
 * sheet's active row and one for an explicit row index. Every overload logs any exception and
 * returns the snapshot with whatever fields it set before the failure; the file also handles the
 * security-id double-click and form closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : Form
    {
        #region createordersnapshot
        /// <summary>
        /// Active-row variant with order details: quantity, limit price, disclosed quantity and a
        /// flag come from GetOrderDetails by order number and segment. Order-day, basket number,
        /// settler and pro/client come from ordDtls. The side is read from the form's own grid,
        /// fpOpenCover_Sheet1, at its active row, so that row must match the active row of the
        /// sheet argument.
        /// </summary>
        OrderSnapshot GetOrderSnapShot(SheetView sheet, DataRow ordDtls, string tempSymbol)
        {
            clsOrderEntry objOrder;
            string hid = "", orderqty, disclsdqty, proThroQty;
            double orderNo = 0.0;
             orderqty = "";
             proThroQty = "";
             disclsdqty = "";
            string strLimitPrice = "", segment = string.Empty;
            double dOrderNumber;
            OrderSnapshot objOrderssnpshot = new OrderSnapshot();
            try
            {
                // The instrument cell is read first as the key for the segment lookup; the same
                // raw text is later stored as the snapshot's instrument.
                segment = sheet.Cells[sheet.ActiveRowIndex, dbInstrument].Value.ToString();
                // When the cell text is not a number, TryParse leaves dOrderNumber at 0, and
                // GetOrderDetails is then asked for order 0.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, dbOrderNumber].Value.ToString(), out dOrderNumber);
                orderNo = dOrderNumber;
                // This grid value is replaced by the out parameter of GetOrderDetails further
                // down, so the price in the snapshot comes from the order details, not from this
                // cell.
                strLimitPrice = sheet.Cells[sheet.ActiveRowIndex, dbLimitPrice].Value.ToString();

                // The instrument text is turned into a segment code through the shared lookup; "E"
                // selects the equity order-entry form and any other code selects the derivatives
                // form.
                segment = clsBALCommon.gobjclsVariable.GetSegment[segment];
                if (segment == "E")
                {
                    // Fields are set on this order object below, and the object is stored back on
                    // the same form near the end of the try block.
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }
               

                // "B", or any casing of "BUY", gives buy; "S" or any casing of "SELL" gives sell.
                // Any other text leaves buySell unset and leaves the order's BuySellIndicator as
                // it was before the call.
                if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Text.ToString() == "B" || fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Text.ToString().ToUpper() == "BUY")
                {
                    objOrderssnpshot.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Value.ToString() == "S" || fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Text.ToString().ToUpper() == "SELL")
                {
                    objOrderssnpshot.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }
                // Name-based column lookups depend on the sheet having columns with these names.
                // The exchange code read here decides which price rule applies below.
                objOrderssnpshot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                objOrder.Exchange = objOrderssnpshot.exch;
                // In this overload the book type is fixed at "SL" for both the snapshot and the
                // order, whatever the row holds.
                objOrderssnpshot.book = "SL";
                objOrder.BookType = objOrderssnpshot.book;
                objOrder.Segment = segment;
                // Open/close, expiry, strike, option type and cover/uncover are read only for
                // non-equity segments. For equity these snapshot fields keep their defaults.
                if (segment != "E")
                {
                    objOrderssnpshot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    objOrderssnpshot.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    objOrderssnpshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, dbStrikePrice].Value.ToString();
                    objOrderssnpshot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    objOrderssnpshot.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();

                }
                objOrderssnpshot.instrument = sheet.Cells[sheet.ActiveRowIndex, dbInstrument].Value.ToString();
                objOrder.Instrument = objOrderssnpshot.instrument;
                
                // tempSymbol fills both the security id and the symbol, on the snapshot and on the
                // order alike.
                objOrderssnpshot.securityId = tempSymbol;
                objOrder.SecurityID = objOrderssnpshot.securityId;
                objOrderssnpshot.symbol = tempSymbol;
                objOrder.Symbol = objOrderssnpshot.symbol;
                objOrderssnpshot.settType = sheet.Cells[sheet.ActiveRowIndex, dbSETTLEMENT_TYPE].Value.ToString();
                // The settlement text from the grid is mapped to a numeric type and cast to short
                // for the order object.
                objOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(objOrderssnpshot.settType);
                // The lookup is keyed by order number and segment. Its outputs replace the empty
                // locals and the limit price read from the grid at the start.
                clsBALCommon.gobjclsClientQueries.GetOrderDetails(orderNo, segment, out orderqty, out strLimitPrice, out disclsdqty, out proThroQty);
                
                objOrderssnpshot.quantity = orderqty;
                // Disclosed quantity is blank when the order object's session is "PreOpen" or when
                // the returned flag is not "1". Otherwise it is capped at the order quantity:
                // disclosed 500 with order 200 gives "200", and disclosed 100 with order 200 gives
                // "100".
                if (objOrder.Session == "PreOpen")
                    objOrderssnpshot.DQQty = "";
                else if (proThroQty == "1")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(disclsdqty) > clsBALCommon.gobjclsFunction.ConvertToInt(orderqty))
                        objOrderssnpshot.DQQty = orderqty;
                    else
                        objOrderssnpshot.DQQty = disclsdqty;
                }
                else
                    objOrderssnpshot.DQQty = "";

                /*Change for market order for NSE/BSE*/
                if (objOrderssnpshot.exch == "BSE")
                {
                    // For BSE, the market status is asked for this segment with "NL". In pre-open,
                    // only the book "RL" together with hid "1" is priced "MKT"; every other case
                    // passes the limit price through.
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(objOrderssnpshot.exch, segment, "NL") == "PreOpen")
                    {
                        if (objOrderssnpshot.book == "RL" && hid == "1")//MutalFund
                            objOrderssnpshot.price = "MKT";
                        else
                            objOrderssnpshot.price = strLimitPrice;
                    }
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else if (objOrderssnpshot.exch == "NSE")
                {
                    // For NSE, a limit price that converts to zero is sent as "MKT" (for example
                    // "0" becomes "MKT", while "125.50" is kept). Exchanges other than BSE and NSE
                    // keep the limit price.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strLimitPrice) == 0)
                        objOrderssnpshot.price = "MKT";
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else
                    objOrderssnpshot.price = strLimitPrice;
                // Market protection is fixed at "0" for every snapshot built here.
                objOrderssnpshot.mProt = "0";

                // The trigger price is copied from the grid as text, with no conversion.
                objOrderssnpshot.trgPrice = sheet.Cells[sheet.ActiveRowIndex, dbTriggerPrice].Value.ToString();

                // The default validity is "DAY"; the ordDtls check below may change it to "SES"
                // for BSE.
                objOrderssnpshot.ordType = "DAY";
                // The client id goes to both the snapshot and the shared order object.
                objOrderssnpshot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                objOrder.ClientID = objOrderssnpshot.clientId;
                objOrderssnpshot.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();

                // With no order details, the order type stays "DAY", isblockDeal keeps its
                // default, and custId and proCli are not set.
                if (ordDtls != null)
                {
                    //////Added for DAY ORDER for BSE Bug Id: 23788
                    if ((ordDtls["ORD_DAY_FLG"].ToString() == "0") && (objOrderssnpshot.exch == "BSE"))
                        objOrderssnpshot.ordType = "SES";
                    // A basket order number of "-1" on BSE marks the snapshot as a block deal;
                    // every other combination sets the flag to false explicitly.
                    if ((ordDtls["ORD_BOB_BASKET_ORD_NO"].ToString() == "-1") && (objOrderssnpshot.exch == "BSE"))
                        objOrderssnpshot.isblockDeal = true;
                    else
                        objOrderssnpshot.isblockDeal = false;//1-24897
                    // In this overload the settler and pro/client values come from the DataRow,
                    // not from grid columns.
                    objOrderssnpshot.custId = ordDtls["ORD_SETTLER"].ToString();
                    objOrderssnpshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
                // Stores the order object back on the form it was taken from, so that form holds
                // the side, exchange, book, segment, symbol, settlement and client set above. This
                // step is skipped when an earlier step throws.
                if (segment == "E")
                {
                   clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;
                }
                // When gstrAFI is set, the handling instruction is fetched from the blotter using
                // OINo converted to a double.
                if (clsVariables.gstrAFI)
                    objOrderssnpshot.HandleInst = clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction(clsBALCommon.gobjclsFunction.ConvertToDouble(objOrderssnpshot.OINo));
            }
            catch (Exception ex)
            {
                // Failures such as a missing column, a cell whose Value is null, or a failed
                // lookup are logged to the client trace file. The method still returns the partly
                // filled snapshot.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ClientTraceFile, "frmCoverOpenPositions-GetOrderSnapShot", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CriticalType, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
            return objOrderssnpshot;
        }
        /// <summary>
        /// Same flow as the active-row overload, but every read uses the given row index. This lets
        /// a caller build snapshots for rows other than the selection. One difference: the book
        /// type comes from the row's column 12 text instead of the fixed "SL".
        /// </summary>
        OrderSnapshot GetOrderSnapShot(SheetView sheet, DataRow ordDtls, string tempSymbol,int row)
        {
            clsOrderEntry objOrder;
            string hid = "", orderqty, disclsdqty, proThroQty;
            double orderNo = 0.0;
            orderqty = "";
            proThroQty = "";
            disclsdqty = "";
            string strLimitPrice = "", segment = string.Empty;
            double dOrderNumber;
            OrderSnapshot objOrderssnpshot = new OrderSnapshot();
            try
            {
                // Reading by explicit row means the result does not depend on which row the user
                // has selected.
                segment = sheet.Cells[row, dbInstrument].Value.ToString();
                double.TryParse(sheet.Cells[row, dbOrderNumber].Value.ToString(), out dOrderNumber);
                orderNo = dOrderNumber;
                strLimitPrice = sheet.Cells[row, dbLimitPrice].Value.ToString();

                segment = clsBALCommon.gobjclsVariable.GetSegment[segment];
                if (segment == "E")
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }


                // The side is read from the form's own grid at the same row index, so row must be
                // valid on both that grid and the sheet argument.
                if (fpOpenCover_Sheet1.Cells[row, dbSide].Text.ToString() == "B" || fpOpenCover_Sheet1.Cells[row, dbSide].Text.ToString().ToUpper() == "BUY")
                {
                    objOrderssnpshot.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (fpOpenCover_Sheet1.Cells[row, dbSide].Value.ToString() == "S" || fpOpenCover_Sheet1.Cells[row, dbSide].Text.ToString().ToUpper() == "SELL")
                {
                    objOrderssnpshot.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }
                objOrderssnpshot.exch = sheet.Cells[row, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                objOrder.Exchange = objOrderssnpshot.exch;
                // The book type is the displayed text of column 12 in this row. It feeds both the
                // order's BookType and the BSE pre-open "RL" test below.
                objOrderssnpshot.book = sheet.Cells[row, 12].Text;
                objOrder.BookType = objOrderssnpshot.book;
                objOrder.Segment = segment;
                if (segment != "E")
                {
                    objOrderssnpshot.oc = sheet.Cells[row, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    objOrderssnpshot.expDt = sheet.Cells[row, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    objOrderssnpshot.strPrice = sheet.Cells[row, dbStrikePrice].Value.ToString();
                    objOrderssnpshot.opt = sheet.Cells[row, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    objOrderssnpshot.uv = sheet.Cells[row, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();

                }
                objOrderssnpshot.instrument = sheet.Cells[row, dbInstrument].Value.ToString();
                objOrder.Instrument = objOrderssnpshot.instrument;

                objOrderssnpshot.securityId = tempSymbol;
                objOrder.SecurityID = objOrderssnpshot.securityId;
                objOrderssnpshot.symbol = tempSymbol;
                objOrder.Symbol = objOrderssnpshot.symbol;
                objOrderssnpshot.settType = sheet.Cells[row, dbSETTLEMENT_TYPE].Value.ToString();
                objOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(objOrderssnpshot.settType);
                // As in the active-row overload, these outputs replace the limit price read from
                // the grid at the start.
                clsBALCommon.gobjclsClientQueries.GetOrderDetails(orderNo, segment, out orderqty, out strLimitPrice, out disclsdqty, out proThroQty);

                objOrderssnpshot.quantity = orderqty;
                if (objOrder.Session == "PreOpen")
                    objOrderssnpshot.DQQty = "";
                else if (proThroQty == "1")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(disclsdqty) > clsBALCommon.gobjclsFunction.ConvertToInt(orderqty))
                        objOrderssnpshot.DQQty = orderqty;
                    else
                        objOrderssnpshot.DQQty = disclsdqty;
                }
                else
                    objOrderssnpshot.DQQty = "";

                /*Change for market order for NSE/BSE*/
                if (objOrderssnpshot.exch == "BSE")
                {
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(objOrderssnpshot.exch, segment, "NL") == "PreOpen")
                    {
                        // Here the book comes from the grid, so a row showing "RL" takes this
                        // branch when hid is "1".
                        if (objOrderssnpshot.book == "RL" && hid == "1")//MutalFund
                            objOrderssnpshot.price = "MKT";
                        else
                            objOrderssnpshot.price = strLimitPrice;
                    }
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else if (objOrderssnpshot.exch == "NSE")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strLimitPrice) == 0)
                        objOrderssnpshot.price = "MKT";
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else
                    objOrderssnpshot.price = strLimitPrice;
                objOrderssnpshot.mProt = "0";

                objOrderssnpshot.trgPrice = sheet.Cells[row, dbTriggerPrice].Value.ToString();

                objOrderssnpshot.ordType = "DAY";
                objOrderssnpshot.clientId = sheet.Cells[row, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                objOrder.ClientID = objOrderssnpshot.clientId;
                objOrderssnpshot.product = sheet.Cells[row, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();

                // Order-type, block-deal, settler and pro/client handling match the active-row
                // overload exactly.
                if (ordDtls != null)
                {
                    //////Added for DAY ORDER for BSE Bug Id: 23788
                    if ((ordDtls["ORD_DAY_FLG"].ToString() == "0") && (objOrderssnpshot.exch == "BSE"))
                        objOrderssnpshot.ordType = "SES";
                    if ((ordDtls["ORD_BOB_BASKET_ORD_NO"].ToString() == "-1") && (objOrderssnpshot.exch == "BSE"))
                        objOrderssnpshot.isblockDeal = true;
                    else
                        objOrderssnpshot.isblockDeal = false;//1-24897
                    objOrderssnpshot.custId = ordDtls["ORD_SETTLER"].ToString();
                    objOrderssnpshot.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
                // The write-back happens before the gstrAFI lookup, so the order-entry form is
                // already updated even if that lookup throws.
                if (segment == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;
                }
                if (clsVariables.gstrAFI)
                    objOrderssnpshot.HandleInst = clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction(clsBALCommon.gobjclsFunction.ConvertToDouble(objOrderssnpshot.OINo));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ClientTraceFile, "frmCoverOpenPositions-GetOrderSnapShot", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CriticalType, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
            return objOrderssnpshot;
        }
        /// <summary>
        /// Active-row variant with no order details: there is no DataRow and no GetOrderDetails
        /// call. The segment is "E" only when the instrument text upper-cases to "EQUITY", and "D"
        /// otherwise. Expiry comes from lsExpDt, quantity from the open-quantity column, and
        /// product through ProductValuesRev. Settler and pro/client come from grid columns, while
        /// security id and symbol come from tempSymbol.
        /// </summary>
        OrderSnapshot GetOrderSnapShot(SheetView sheet, string symbol, string lsExpDt)
        {
            clsOrderEntry objOrder;
            string hid = "", orderqty, disclsdqty, proThroQty;
            orderqty = "";
            proThroQty = "";
            disclsdqty = "";
            string strLimitPrice = "", segment = string.Empty;
            double orderNo = 0.0;
            OrderSnapshot objOrderssnpshot = new OrderSnapshot();
            string expireDate = string.Empty;
            try
            {
                // A non-blank expiry is parsed with Convert.ToDateTime, which follows the current
                // culture, and rewritten as day/month/four-digit year. A blank one leaves
                // expireDate empty.
                if (lsExpDt.Trim() != "" || lsExpDt.Trim() != string.Empty)
                    expireDate = Convert.ToDateTime(lsExpDt.Trim()).ToString("dd/MM/yyyy");
                // Since this overload makes no details lookup, the grid's limit price is the one
                // used for pricing below.
                strLimitPrice = sheet.Cells[sheet.ActiveRowIndex, dbLimitPrice].Value.ToString();
                segment = sheet.Cells[sheet.ActiveRowIndex, dbInstrument].Value.ToString();
                // Upper-casing lets "Equity" or "equity" match the test below. Any other text,
                // such as "Futures", becomes "D".
                segment = segment.ToUpper();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, dbOrderNumber].Value.ToString(), out orderNo);

                if (segment == "EQUITY")
                    segment = "E";
                else
                    segment = "D";
                if (segment == "E")
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }
                    

                if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Text.ToString() == "B" || fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Text.ToString().ToUpper() == "BUY")
                {
                    objOrderssnpshot.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Text.ToString() == "S" || fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbSide].Text.ToString().ToUpper() == "SELL")
                {
                    objOrderssnpshot.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }

                objOrderssnpshot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                objOrder.Exchange = objOrderssnpshot.exch;
                // As in the first overload, the book type is fixed at "SL" here.
                objOrderssnpshot.book = "SL";
                objOrder.BookType = objOrderssnpshot.book;
                objOrder.Segment = segment;

                if (segment != "E")
                {
                    objOrderssnpshot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    // The expiry comes from the reformatted argument rather than the EXPIRY_DATE
                    // column.
                    objOrderssnpshot.expDt = expireDate;
                    objOrderssnpshot.strPrice = sheet.Cells[sheet.ActiveRowIndex, dbStrikePrice].Value.ToString();
                    objOrderssnpshot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    objOrderssnpshot.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();

                }
                objOrderssnpshot.instrument = sheet.Cells[sheet.ActiveRowIndex, dbInstrument].Value.ToString();
                objOrder.Instrument = objOrderssnpshot.instrument;

                objOrderssnpshot.securityId = tempSymbol;
                objOrder.SecurityID = objOrderssnpshot.securityId;
                objOrderssnpshot.symbol = tempSymbol;
                objOrder.Symbol = objOrderssnpshot.symbol;
                objOrderssnpshot.settType = sheet.Cells[sheet.ActiveRowIndex, dbSETTLEMENT_TYPE].Value.ToString();
                objOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(objOrderssnpshot.settType);

                // The quantity is the row's open-order quantity, taken as text from the grid.
                objOrderssnpshot.quantity = sheet.Cells[sheet.ActiveRowIndex, dbOpenOrderQty].Value.ToString();
                if (objOrder.Session == "PreOpen")
                    objOrderssnpshot.DQQty = "";
                else if (proThroQty == "1")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(disclsdqty) > clsBALCommon.gobjclsFunction.ConvertToInt(orderqty))
                        objOrderssnpshot.DQQty = orderqty;
                    else
                        objOrderssnpshot.DQQty = disclsdqty;
                }
                else
                    objOrderssnpshot.DQQty = "";

                /*Change for market order for NSE/BSE*/
                if (objOrderssnpshot.exch == "BSE")
                {
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(objOrderssnpshot.exch, segment, "NL") == "PreOpen")
                    {
                        if (objOrderssnpshot.book == "RL" && hid == "1")//MutalFund
                            objOrderssnpshot.price = "MKT";
                        else
                            objOrderssnpshot.price = strLimitPrice;
                    }
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else if (objOrderssnpshot.exch == "NSE")
                {
                    // The zero test here applies to the grid's limit price, because no details
                    // lookup replaced it.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strLimitPrice) == 0)
                        objOrderssnpshot.price = "MKT";
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else
                    objOrderssnpshot.price = strLimitPrice;
                objOrderssnpshot.mProt = "0";

                objOrderssnpshot.trgPrice = sheet.Cells[sheet.ActiveRowIndex, dbTriggerPrice].Value.ToString();

                objOrderssnpshot.ordType = "DAY";
                objOrderssnpshot.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                objOrder.ClientID = objOrderssnpshot.clientId;
                // The product cell text is mapped through the reverse product table, whereas the
                // DataRow overloads store the cell text unchanged.
                objOrderssnpshot.product = clsConstantsEnums.ProductValuesRev[sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString()];
                // Settler and pro/client come from dedicated grid columns, so the sheet must carry
                // ORD_SETTLER_COL and ORD_PRO_CLIENT_COL.
                objOrderssnpshot.custId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
                objOrderssnpshot.proCli = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();
                // This pair of overloads writes the order object back but never sets HandleInst.
                if (segment == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;
                }
                
            }
            catch (Exception ex)
            {
                // Logged under its own method tag, separate from the DataRow overloads; the partly
                // filled snapshot is still returned.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ClientTraceFile, "frmCoverOpenPositions-GetOrderSnapShotD2C1", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CriticalType, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
            return objOrderssnpshot;


        }
        /// <summary>
        /// Explicit-row version of the preceding overload. All reads use row, and the book type
        /// comes from column 12's displayed text instead of the fixed "SL".
        /// </summary>
        OrderSnapshot GetOrderSnapShot(SheetView sheet, string symbol, string lsExpDt,int row)
        {
            clsOrderEntry objOrder;
            string hid = "", orderqty, disclsdqty, proThroQty;
            orderqty = "";
            proThroQty = "";
            disclsdqty = "";
            string strLimitPrice = "", segment = string.Empty;
            double orderNo = 0.0;
            OrderSnapshot objOrderssnpshot = new OrderSnapshot();
            string expireDate = string.Empty;
            try
            {
                // The same culture-dependent parse and day/month/year reformat as the active-row
                // version; a blank argument leaves the expiry empty.
                if (lsExpDt.Trim() != "" || lsExpDt.Trim() != string.Empty)
                    expireDate = Convert.ToDateTime(lsExpDt.Trim()).ToString("dd/MM/yyyy");
                strLimitPrice = sheet.Cells[row, dbLimitPrice].Value.ToString();
                segment = sheet.Cells[row, dbInstrument].Value.ToString();
                // Upper-cased so that any casing of "EQUITY" maps to "E"; everything else maps to
                // "D".
                segment = segment.ToUpper();
                double.TryParse(sheet.Cells[row, dbOrderNumber].Value.ToString(), out orderNo);

                if (segment == "EQUITY")
                    segment = "E";
                else
                    segment = "D";
                if (segment == "E")
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }


                // The side comes from the form's own grid at this row index, with the same
                // "B"/"BUY" and "S"/"SELL" rules.
                if (fpOpenCover_Sheet1.Cells[row, dbSide].Text.ToString() == "B" || fpOpenCover_Sheet1.Cells[row, dbSide].Text.ToString().ToUpper() == "BUY")
                {
                    objOrderssnpshot.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (fpOpenCover_Sheet1.Cells[row, dbSide].Text.ToString() == "S" || fpOpenCover_Sheet1.Cells[row, dbSide].Text.ToString().ToUpper() == "SELL")
                {
                    objOrderssnpshot.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }

                objOrderssnpshot.exch = sheet.Cells[row, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                objOrder.Exchange = objOrderssnpshot.exch;
                // Column 12's displayed text becomes the book type, so "RL" from the grid can
                // reach the BSE pre-open test.
                objOrderssnpshot.book = sheet.Cells[row, 12].Text;
                objOrder.BookType = objOrderssnpshot.book;
                objOrder.Segment = segment;

                if (segment != "E")
                {
                    objOrderssnpshot.oc = sheet.Cells[row, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    objOrderssnpshot.expDt = expireDate;
                    objOrderssnpshot.strPrice = sheet.Cells[row, dbStrikePrice].Value.ToString();
                    objOrderssnpshot.opt = sheet.Cells[row, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    objOrderssnpshot.uv = sheet.Cells[row, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();

                }
                objOrderssnpshot.instrument = sheet.Cells[row, dbInstrument].Value.ToString();
                objOrder.Instrument = objOrderssnpshot.instrument;

                objOrderssnpshot.securityId = tempSymbol;
                objOrder.SecurityID = objOrderssnpshot.securityId;
                objOrderssnpshot.symbol = tempSymbol;
                objOrder.Symbol = objOrderssnpshot.symbol;
                objOrderssnpshot.settType = sheet.Cells[row, dbSETTLEMENT_TYPE].Value.ToString();
                objOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(objOrderssnpshot.settType);

                // The quantity is the open-order quantity from this row.
                objOrderssnpshot.quantity = sheet.Cells[row, dbOpenOrderQty].Value.ToString();
                if (objOrder.Session == "PreOpen")
                    objOrderssnpshot.DQQty = "";
                else if (proThroQty == "1")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(disclsdqty) > clsBALCommon.gobjclsFunction.ConvertToInt(orderqty))
                        objOrderssnpshot.DQQty = orderqty;
                    else
                        objOrderssnpshot.DQQty = disclsdqty;
                }
                else
                    objOrderssnpshot.DQQty = "";

                /*Change for market order for NSE/BSE*/
                if (objOrderssnpshot.exch == "BSE")
                {
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(objOrderssnpshot.exch, segment, "NL") == "PreOpen")
                    {
                        if (objOrderssnpshot.book == "RL" && hid == "1")//MutalFund
                            objOrderssnpshot.price = "MKT";
                        else
                            objOrderssnpshot.price = strLimitPrice;
                    }
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else if (objOrderssnpshot.exch == "NSE")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strLimitPrice) == 0)
                        objOrderssnpshot.price = "MKT";
                    else
                        objOrderssnpshot.price = strLimitPrice;

                }
                else
                    objOrderssnpshot.price = strLimitPrice;
                objOrderssnpshot.mProt = "0";

                objOrderssnpshot.trgPrice = sheet.Cells[row, dbTriggerPrice].Value.ToString();

                objOrderssnpshot.ordType = "DAY";
                objOrderssnpshot.clientId = sheet.Cells[row, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                objOrder.ClientID = objOrderssnpshot.clientId;
                // Product text goes through the reverse product table, as in the active-row
                // version.
                objOrderssnpshot.product = clsConstantsEnums.ProductValuesRev[sheet.Cells[row, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString()];
                objOrderssnpshot.custId = sheet.Cells[row, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
                objOrderssnpshot.proCli = sheet.Cells[row, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();
                if (segment == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;
                }

            }
            catch (Exception ex)
            {
                // Shares the log tag of the active-row version of this variant, so trace entries
                // do not tell the two apart.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ClientTraceFile, "frmCoverOpenPositions-GetOrderSnapShotD2C1", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CriticalType, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
            return objOrderssnpshot;


        }
        #endregion

        /// <summary>
        /// Clears any earlier error message before opening the security list. Exceptions from
        /// showing the list are logged and not rethrown.
        /// </summary>
        private void txtSecurityId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                ShowSecurityList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientTraceFile, "frmCoverOpenPositions", "frmCoverOpenPositions_txtClientId_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.CriticalType, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
        }

        /// <summary>
        /// Teardown runs in order: unsubscribe events, bring this window's handle to the
        /// foreground, release the form from the MDI parent, then clear the parent's reference. Any
        /// exception is logged.
        /// </summary>
        private void frmCoverOpenPositions_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Clearing the MDI field means the parent no longer holds this closed instance.
                clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientTraceFile, "frmCoverOpenPositions", "frmCoverOpenPositions_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.CriticalType, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);
            }
        }
    }
}
