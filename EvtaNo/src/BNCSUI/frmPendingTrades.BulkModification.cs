/*
 * Fills order-entry objects from pending orders and sends bulk modifications of stored orders. Two
 * snapshot builders read the active row of a grid sheet into an OrderSnapshot and copy key fields
 * into order-entry objects held on the main MDI form. The normal builder picks the equity or
 * derivative entry object; the spread builder always uses the spread entry object.
 * SendBulkOrderMoification reloads one order through mobjQuery and turns it into a market-priced
 * modify request for the order-routing link. The background worker assigns mobjQuery, so it has to
 * run before any bulk send that relies on it. The click handlers toggle the column-0 checkboxes
 * only while bulk-modify mode is on, and the remaining handlers track the selected grid, save
 * column layouts and register or unload the form.
 */
using RKLib.ExportData;
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;


namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : Form
    {
        #region "Private Methods"
        /// <summary>
        /// Builds a snapshot of the spread order in the sheet's active row and pushes exchange,
        /// book, instrument, security, symbol, client and leg buy/sell indicators into the spread
        /// order-entry object. Every cell is read with Value.ToString(), so a null cell throws; the
        /// catch logs it and the method still returns the snapshot with only the fields set before
        /// the failure. ordDtls may be null, which skips the expiry date and the pro/client field.
        /// </summary>
        private OrderSnapshot GetSpreadOrderSnapShot(FarPoint.Win.Spread.SheetView sheet, DataRow ordDtls)
        {
            OrderSnapshot objSnap = new OrderSnapshot();
            try
            {
               string orderInstrument = string.Empty;
                orderInstrument = ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value)).ToString();                
                // Works on the spread entry form's current order object, and the same reference is
                // assigned back at the end of the try block.
                clsOrderEntry objOrder = clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder;
                // The leg indicators are set only when the global spread-client-query flag is 1
                // and one of the grid flags is true. Otherwise buySell stays unset and the legs
                // keep whatever they held before.
                if (clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1 && buyGridSelected == true)
                {
                    // A buy-grid spread is tagged "BSP" with leg 1 selling and leg 2 buying; the
                    // sell grid mirrors this as "SSP" with leg 1 buying and leg 2 selling.
                    objSnap.buySell = "BSP";
                    objOrder.BuySellIndicator1 = 'S';
                    objOrder.BuySellIndicator2 = 'B';
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1 && sellGridSelected == true)
                {
                    objSnap.buySell = "SSP";
                    objOrder.BuySellIndicator1 = 'B';
                    objOrder.BuySellIndicator2 = 'S';
                }
                
                objSnap.exch = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                objOrder.Exchange = objSnap.exch;
                objSnap.book = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                objOrder.BookType = objSnap.book;
                // The segment is always "D" here, whatever the row's instrument.
                objOrder.Segment = "D";
                // Open/close, expiry, strike, option type and cover/uncover are read only when the
                // instrument cell is anything other than "E".
                if (orderInstrument != "E")
                {
                    objSnap.oc = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value).ToString();
                    // The expiry date is read from ordDtls only when a row is supplied.
                    if (ordDtls != null)
                    {
                        objSnap.expDt = ordDtls[colTrdORD_EXP_DATE].ToString();
                    }
                    objSnap.strPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Value).ToString();
                    objSnap.opt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value).ToString();
                    objSnap.uv = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value).ToString();
                }
                objSnap.instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value).ToString();
                objOrder.Instrument = objSnap.instrument;
                objSnap.securityId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value).ToString();
                objOrder.SecurityID = objSnap.securityId;
                // Security ID and symbol are both read from the SCM_SYMBOL1 column.
                objSnap.symbol = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value).ToString();
                objOrder.Symbol = objSnap.symbol;
                objSnap.quantity = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value).ToString();
                // The spread price difference column is used as the snapshot's price, and the
                // order type is fixed at "DAY".
                objSnap.price = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SPREAD_PRICE_DIFF"].Index].Value).ToString();
                objSnap.trgPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Value).ToString();
                objSnap.ordType = "DAY";
                objSnap.clientId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value).ToString();
                objOrder.ClientID = objSnap.clientId;
                objSnap.product = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value).ToString();
                objSnap.remark = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value).ToString();
                objSnap.OINo = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value).ToString();
                if (ordDtls != null)
                {
                    objSnap.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
                
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = objOrder;
            }
            catch (Exception exec)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmPendingTrades", "frmPendingTrades_GetSpreadOrderSnapShot", exec, string.Empty, clsConstantsEnums.EnumCriticality.H,
                    clsConstantsEnums.EnumRespOutputColor.Back, string.Empty, clsConstantsEnums.EnumRequestType.API);
            }
            return objSnap;
        }
        
        /// <summary>
        /// Builds a snapshot of the regular order in the active row and loads key fields into
        /// either the equity or the derivative order-entry object on the main form. The same
        /// null-cell rule applies: any thrown exception is logged, and a partly filled snapshot is
        /// returned without the handle-instruction lookup.
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(FarPoint.Win.Spread.SheetView sheet, DataRow ordDtls)
        {
            OrderSnapshot objSnap = new OrderSnapshot();
            try
            {
                clsOrderEntry objOrder;
                string segment = "";
                // The instrument column decides the segment. For example, "EQUITY" becomes "E" and
                // uses the equity entry form, while any other text, such as an options instrument
                // name, becomes "D" and uses the derivative entry form.
                segment = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                if (segment == "EQUITY")
                {
                    segment = "E";
                }
                else
                {
                    segment =  "D";          
                }
                if (segment == "E")
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                else
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;

              
                // The buy/sell side comes only from the grid flags. If both are false, as they are
                // right after a trades-grid selection change, buySell stays unset and the entry
                // object's indicator keeps its previous value.
                if (buyGridSelected == true)
                {
                    objSnap.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (sellGridSelected == true)
                {
                    objSnap.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }
                objSnap.exch = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value).ToString();
                objOrder.Exchange = objSnap.exch;
                objSnap.book = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value).ToString();
                objOrder.BookType = objSnap.book;
               
                objOrder.Segment = segment;
                if (segment != "E")
                {
                    // For derivatives, open/close is fixed at "O" and cover/uncover at "U" rather
                    // than read from the row.
                    objSnap.oc = "O";
                    objSnap.expDt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Value).ToString();
                    objSnap.strPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value).ToString();
                    objSnap.opt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Value).ToString();
                    objSnap.uv = "U";
                }

                objSnap.instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value).ToString();
                objOrder.Instrument = objSnap.instrument;
                objSnap.securityId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                objOrder.SecurityID = objSnap.securityId;
                objSnap.symbol = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Value).ToString();
                objOrder.Symbol = objSnap.symbol;
                objSnap.quantity = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value).ToString();
                // Disclosed quantity is captured only by this builder, not by the spread builder.
                objSnap.DQQty = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC"].Index].Value).ToString();
                objSnap.price = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value).ToString();
                // Market protection is always "0" in the snapshot.
                objSnap.mProt = "0";
                // The trigger price is read from the strike-price column.
                objSnap.trgPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Value).ToString();
                objSnap.ordType = "DAY";
                objSnap.clientId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value).ToString();
                objOrder.ClientID = objSnap.clientId;
                objSnap.product = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Value).ToString();
                objSnap.remark = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value).ToString();
                objSnap.OINo = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value).ToString();
                if (ordDtls != null)
                {
                    objSnap.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }

                // Assigns the object back to the same entry form it was taken from, chosen again
                // by segment.
                if (segment == "E")
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                else
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;

            // Runs only after every field above succeeded. The internal reference ID is converted
            // to a double and passed to the blotter to get the handle instruction.
            objSnap.HandleInst=clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction(clsBALCommon.gobjclsFunction.ConvertToDouble(objSnap.OINo));
            }
            catch (Exception exec)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmPendingTrades", "frmPendingTrades_GetOrderSnapShot", exec, string.Empty, clsConstantsEnums.EnumCriticality.H,
                     clsConstantsEnums.EnumRespOutputColor.Back, string.Empty, clsConstantsEnums.EnumRequestType.API);
            }
            return objSnap;
        }

        /// <summary>
        /// Loads one stored order by segment, order number and serial number, rebuilds it as a
        /// market-priced modify request and sends the encoded bytes. It does nothing when no row
        /// comes back or when ORD_Reserved is "7". Any exception is logged with high criticality
        /// and nothing is sent; the caller gets no return value to tell whether the send happened.
        /// </summary>
        private void SendBulkOrderMoification(string segment, double orderNo, int srNo, string inst, string symbol)
        {
            // Only the first row of the result is read throughout.
            DataTable objOrderData = new DataTable();
            try
            {
                // mobjQuery is the query object assigned by the background worker.
                objOrderData = mobjQuery.GetOrdDtls(segment, orderNo, srNo);
                if (objOrderData.Rows.Count != 0)
                {
                    // These temporaries are reused by every TryParse below. A failed parse writes
                    // 0, or '\0' for chars, and the code then uses that value.
                    double dblTemp;
                    int intTemp;
                    short shrTemp;
                    char chrTemp;

                    clsOrderEntry objOrder = new clsOrderEntry();
                    // Marks the request as a bulk-mode order for the encoder.
                    objOrder.orderMode = clsOrderEntry.EnumOrderMode.BULK;
                    if (objOrderData.Rows[0]["ORD_Reserved"].ToString() == "7")
                    {
                        return;
                    }

                    // Only "E" and "D" set a transcode, open/close, cover/uncover and give-up
                    // flag. Any other segment leaves those fields at the new object's defaults.
                    if (segment == "E")
                    {
                        objOrder.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.MODIFY_EQ_REQUEST;
                        objOrder.OC = 'O';
                        objOrder.UV = 'U';
                        objOrder.GiveUpFlg = "0";
                    }
                    else if (segment == "D")
                    {
                        objOrder.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.MODIFY_DRIVATIVE_REQUEST;

                        // char.TryParse succeeds only for a one-character string. For example, "C"
                        // keeps 'C', while an empty or longer value yields '\0' and falls back to
                        // 'O'.
                        char.TryParse(objOrderData.Rows[0]["ORD_OPEN_CLOSE"].ToString(), out chrTemp);

                        if (chrTemp == 'O'||chrTemp=='C')
                            objOrder.OC = chrTemp;
                        else
                            objOrder.OC = 'O';

                         objOrder.GiveUpFlg = "P";
                        
                        // Same fallback for cover/uncover: only 'V' or 'U' is kept, and anything
                        // else becomes 'U'.
                        char.TryParse(objOrderData.Rows[0]["ORD_COVER_UNCOVER"].ToString(), out chrTemp);

                        if (chrTemp=='V'|| chrTemp == 'U')
                            objOrder.UV = chrTemp;
                        else
                            objOrder.UV = 'U';

                        objOrder.ExpDt = objOrderData.Rows[0][colTrdORD_EXP_DATE].ToString();
                        
                        // To check for future segments , no option type and sp
                        if(!clsBALCommon.gobjclsVariable.coll_FUTURES[inst.Trim()])
                        {
                            double dblstrikePrice = 0;
                            double.TryParse(objOrderData.Rows[0][colTrdORD_STRIKEPRICE].ToString(), out dblstrikePrice);
                            objOrder.StrikePrice = dblstrikePrice;
                            objOrder.OptType = objOrderData.Rows[0][colTrdORD_OPTTYPE].ToString();
                        }
                        else
                        {
                            objOrder.StrikePrice = 0;
                            objOrder.OptType = string.Empty;

                        }
                    }
                    objOrder.SettType = 0;
                    objOrder.Instrument = inst;
                    objOrder.Symbol = symbol;
                    objOrder.Exchange = objOrderData.Rows[0][colTrdORD_EXCH_ID].ToString();
                    objOrder.Segment = segment;
                    objOrder.SecurityID = objOrderData.Rows[0][colTrdORD_SECURITY_ID].ToString();
                    objOrder.EntityID = objOrderData.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString();
                    objOrder.ClientID = objOrderData.Rows[0][colTrdORD_CLIENT_ID].ToString();
                    objOrder.ProCli = objOrderData.Rows[0]["ORD_PRO_CLIENT"].ToString();
                    objOrder.ParticipantType = objOrderData.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString();
                    objOrder.ParticipantCode = objOrderData.Rows[0]["ORD_PARTICIPANT_CODE"].ToString();
                    objOrder.MFFlg = objOrderData.Rows[0]["ORD_MIN_FILL_FLG"].ToString();

                    // The counter-broker code depends on the exchange. BSE orders in the "NT" book
                    // carry the stored code, other BSE books get two spaces, and every other
                    // exchange gets "CB".
                    if (objOrder.Exchange == "BSE")
                    {
                        if (objOrderData.Rows[0][colTrdORD_BTM_BOOK_TYPE].ToString() == "NT")
                        {
                            objOrder.CBrokerCode = objOrderData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                        }
                        else
                        {
                            objOrder.CBrokerCode = "  ";
                        }
                    }
                    else
                    {
                        objOrder.CBrokerCode = "CB";
                    }
                    objOrder.OrdSessType = 'N';
                    // The order number is truncated to long. The serial number sent is the stored
                    // serial plus one, cast to short; for example, srNo 4 sends 5.
                    objOrder.OrderNo = (long)orderNo;
                    objOrder.SerialNo = (short)(srNo + 1);
                    objOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                    objOrder.D2C1Flg = "N";
                    objOrder.RetailFiFlg = "L";
                    objOrder.AccCode = objOrderData.Rows[0][colTrdORD_ORD_ACC_CODE].ToString();
                    objOrder.BookType = objOrderData.Rows[0][colTrdORD_BTM_BOOK_TYPE].ToString();

                    
                    // Only 'B' or 'S' is accepted from the stored side; any other value, including
                    // a failed parse, sends a blank indicator.
                    char.TryParse(objOrderData.Rows[0]["ORD_BUY_SELL_IND"].ToString(), out chrTemp);

                    if(chrTemp=='B' || chrTemp=='S')
                        objOrder.BuySellIndicator = chrTemp;
                    else
                        objOrder.BuySellIndicator = ' ';

                    // The modification is always sent as a market order with price 0 and the
                    // market flag "1", whatever the stored price type was.
                    objOrder.PriceType = "MKT";
                    objOrder.OrdPrice = 0;
                    objOrder.MKTFlg = "1";
                    objOrder.AuctionNo = 0;
                     objOrder.DayFlg = objOrderData.Rows[0]["ORD_DAY_FLG"].ToString();
                    objOrder.DQFlg = objOrderData.Rows[0]["ORD_DISC_QTY_FLG"].ToString();
                    objOrder.GTCFlg = objOrderData.Rows[0]["ORD_GTC_FLG"].ToString();
                    objOrder.IOCFlg = objOrderData.Rows[0]["ORD_IOC_FLG"].ToString();
                    objOrder.AONFlg = objOrderData.Rows[0]["ORD_AON_FLG"].ToString();
                    objOrder.MktType = objOrderData.Rows[0][colTrdORD_TM_EMM_MKT_TYPE].ToString();
                    objOrder.Settler = objOrderData.Rows[0][colTrdORD_ORDSETTLER].ToString();
                    objOrder.StopLossFlg = objOrderData.Rows[0]["ORD_STOP_LOSS_FLG"].ToString();
                    // MITFlg is "1" only for the "MT" book type.
                    if (objOrder.BookType == "MT")
                    {
                        objOrder.MITFlg = "1";
                    }
                    else
                    {
                        objOrder.MITFlg = "0";
                    }

                    // For all-or-none orders the minimum fill quantity stays 0. DiscQty and
                    // DiscQtyRem are assigned again from the stored row further down.
                    if (objOrder.AONFlg == "1")
                    {
                        objOrder.MinFillQty = 0;
                        objOrder.DiscQty = 0;
                        objOrder.DiscQtyRem = 0;
                    }
                    // An unparseable trigger price or good-till-days value becomes 0.
                    double.TryParse(objOrderData.Rows[0]["ORD_TRIGGER_PRICE"].ToString(), out dblTemp);
                    objOrder.TrgPrice = dblTemp;
                    short.TryParse(objOrderData.Rows[0]["ORD_GOOD_TILL_DAYS"].ToString(), out shrTemp);
                    objOrder.GoodTillDays = shrTemp;
                    objOrder.GoodTillDt = objOrderData.Rows[0]["ORD_GOOD_TILL_DATE"].ToString();
                    // The buy-back flag follows the live market status for this exchange, segment
                    // and market type: "P" during "PreOpen", otherwise "N".
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(objOrder.Exchange, objOrder.Segment, objOrder.MktType) == "PreOpen")
                    {
                        objOrder.BuyBackFlg = "P";
                    }
                    else
                    {
                        objOrder.BuyBackFlg = "N";
                    }

                    objOrder.SecSeriesInd = 'N';
                    objOrder.CAClientType = 0;
                    objOrder.Remarks = objOrderData.Rows[0]["ORD_REMARKS"].ToString();
                    // Disclosed, remaining, disclosed-remaining and original quantities each
                    // default to 0 when their stored text isn't an int.
                    int.TryParse(objOrderData.Rows[0]["ORD_QTY_DISC"].ToString(), out intTemp);
                    objOrder.DiscQty = intTemp;

                    int.TryParse(objOrderData.Rows[0]["ORD_QTY_REMAINING"].ToString(), out intTemp);
                    objOrder.TotQtyRem = intTemp;
                    int.TryParse(objOrderData.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString(), out intTemp);
                    objOrder.DiscQtyRem = intTemp;

                    int.TryParse(objOrderData.Rows[0]["ORD_QTY_ORIGINAL"].ToString(), out intTemp);
                    objOrder.TotQty = intTemp;
                   
                    // Only a positive stored disclosed quantity is kept, and it is replaced by
                    // the disclosed remaining quantity when it exceeds the total remaining; any
                    // other value becomes 0. DiscQtyRem is then forced to equal the result.
                    if (objOrder.DiscQty > 0)
                    {
                        if (objOrder.DiscQty > objOrder.TotQtyRem)
                        {
                            // For example, a stored DiscQty of 500 with TotQtyRem 300 and
                            // DiscQtyRem 100 becomes 100, and DiscQtyRem is then also 100.
                            objOrder.DiscQty = objOrder.DiscQtyRem;
                        }
                        else
                        {
                            objOrder.DiscQty = objOrder.DiscQty;
                        }
                    }
                    else
                    {
                        objOrder.DiscQty = 0;
                    }
                    objOrder.DiscQtyRem = objOrder.DiscQty;
                    
                    double.TryParse(objOrderData.Rows[0][colTrdORD_INT_REF_ID].ToString(), out dblTemp);
                    objOrder.InternalRefID = dblTemp;
                    // Handle instruction is always '0' here, unlike the snapshot builder, which
                    // looks it up from the blotter.
                    objOrder.HandleInst = '0';
                    objOrder.Reserved = objOrderData.Rows[0]["ORD_Reserved"].ToString();
                    double.TryParse(objOrderData.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString(), out dblTemp);
                    objOrder.BasketOrdNo = dblTemp;
                    // The product ID keeps only a one-character value; a longer value fails the
                    // parse and becomes '\0'.
                    char.TryParse(objOrderData.Rows[0][colTrdORD_PROD_ID].ToString(), out chrTemp);
                    objOrder.ProdID = chrTemp;
                    // Market-protection percentage is taken from the row only for equity;
                    // derivatives send 0.
                    if (segment == "E")
                    {
                        short.TryParse(objOrderData.Rows[0]["ORD_MKT_PROTECT_PER"].ToString(), out shrTemp);
                        objOrder.MProtPctg = shrTemp;
                    }
                    else
                    {
                        objOrder.MProtPctg = 0;
                    }
                    objOrder.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(objOrderData.Rows[0]["ORD_LEG2_PRICE"].ToString());
                    objOrder.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(objOrderData.Rows[0]["ORD_TRAIL_PRICE"].ToString());
                    objOrder.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(objOrderData.Rows[0]["ORD_TRAIL_AMOUNT"].ToString());
                    objOrder.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(objOrderData.Rows[0]["ORD_BOOK_PROFIT"].ToString());
                    objOrder.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(objOrderData.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());
                    objOrder.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(objOrderData.Rows[0]["ORD_TRL_ORD_REFID"].ToString());
                    // The trailing-at-market flag is 'Y' only when the stored value is exactly
                    // "Y", otherwise 'N'.
                    if (objOrderData.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString() == "Y")
                    {
                        objOrder.TrlAtMktFlag = Convert.ToChar(objOrderData.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString());
                    }
                    else
                    {
                        objOrder.TrlAtMktFlag = Convert.ToChar("N");
                    }
                    // The transcode chosen above selects the request layout that SetOrderReqData
                    // encodes, and the bytes go out through the main form's order-routing send.
                    byte[] sendData = objOrder.SetOrderReqData((clsConstantsEnums.EnumInternalTranscode)objOrder.Transcode);
                    clsMain.gobjFrmMdi.SendDataToOrs(sendData);
                }
            }
            catch (Exception exec)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmPendingTrades", "frmPendingTrades_SendBulkOrderMoification", exec, string.Empty, clsConstantsEnums.EnumCriticality.H,
                     clsConstantsEnums.EnumRespOutputColor.Back, string.Empty, clsConstantsEnums.EnumRequestType.API);
            }
        }
        #endregion

        #region "Event"
         #region "Window Events"
         /// <summary>
         /// Handles clicks on the buy pending-orders grid, and only while the global bulk-modify
         /// flag equals 1. Clicking the column-0 header flips the header checkbox and sets every
         /// row's column 0 to the new state. Clicking a column-0 data cell flips only that row.
         /// </summary>
         private void fpBuy_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
         {
             try
             {
                 if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                 {
                     if (e.ColumnHeader == true)
                     {
                         if (e.Column == 0)
                         {
                             // The header toggle runs only when the header cell's type is the
                             // checkbox type held in lchkType.
                             if ((fpBuy_Sheet1.ColumnHeader.Cells[0, 0].CellType == lchkType)) 
                             {
                                 // Convert.ToBoolean reads the current header state; a null value
                                 // counts as false, so the first click checks all rows.
                                 if (Convert.ToBoolean(fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value))
                                 {
                                     fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                                     for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                                     {
                                         fpBuy_Sheet1.Cells[i, 0].Value = false;
                                     }
                                 }
                                 else
                                 {
                                     fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                     for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                                     {
                                         fpBuy_Sheet1.Cells[i, 0].Value = true;
                                     }
                                 }
                             }
                         }
                     }
                     else
                     {
                         // The loop visits every row but changes only the one matching e.Row, and
                         // only when column 0 was clicked.
                         for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                         {
                             if (e.Column == 0)
                             {
                                 if (i == e.Row)
                                 {
                                     bool optvalue;
                                     // A null cell value makes ToString throw, and the catch logs
                                     // it. Text that isn't "True" or "False" parses as false, so
                                     // the cell becomes true.
                                     bool.TryParse(fpBuy_Sheet1.Cells[i, 0].Value.ToString(), out optvalue);
                                     if (optvalue == true)
                                     {
                                         fpBuy_Sheet1.Cells[i, 0].Value = false;
                                     }
                                     else if (optvalue == false)
                                     {
                                         fpBuy_Sheet1.Cells[i, 0].Value = true;
                                     }
                                 }
                             }
                         }
                     }
                 }
             }
             catch (Exception err)
             {
                 clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmPendingTrades", "frmPendingTrades_fpBuy_CellClick", err, string.Empty, clsConstantsEnums.EnumCriticality.H,
                     clsConstantsEnums.EnumRespOutputColor.Back, string.Empty, clsConstantsEnums.EnumRequestType.API);
             }
         }
         /// <summary>
         /// Same checkbox logic for the sell grid, except the header toggle runs without checking
         /// the header cell's type.
         /// </summary>
         private void fpSell_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
         {
             try
             {
                 if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                 {
                     if (e.ColumnHeader == true)
                     {
                         if (e.Column == 0)
                         {
                             if (Convert.ToBoolean(fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value))
                             {
                                 fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                                 for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                                 {
                                     fpSell_Sheet1.Cells[i, 0].Value = false;
                                 }
                             }
                             else
                             {
                                 fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                 for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                                 {
                                     fpSell_Sheet1.Cells[i, 0].Value = true;
                                 }
                             }
                         }
                     }
                     else
                     {
                         for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                         {
                             if (e.Column == 0)
                             {
                                 if (i == e.Row)
                                 {
                                     bool optvalue;
                                     bool.TryParse(fpSell_Sheet1.Cells[i, 0].Value.ToString(), out optvalue);
                                     if (optvalue == true)
                                     {
                                         fpSell_Sheet1.Cells[i, 0].Value = false;
                                     }
                                     else if (optvalue == false)
                                     {
                                         fpSell_Sheet1.Cells[i, 0].Value = true;
                                     }
                                 }
                             }
                         }
                     }
                 }
             }
             catch (Exception err)
             {
                 clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmPendingTrades", "frmPendingTrades_fpSell_CellClick", err, string.Empty, clsConstantsEnums.EnumCriticality.H,
                     clsConstantsEnums.EnumRespOutputColor.Back, string.Empty, clsConstantsEnums.EnumRequestType.API);
             }
         }
         #endregion
        
         /// <summary>
         /// Selecting in the buy trades grid marks it as active and clears both pending-order grid
         /// flags. A later snapshot call then leaves buy/sell unset until one of those flags is set
         /// true again.
         /// </summary>
         private void fpSpreadBuy_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
         {
             BuyTradesSpreadSelected = true;
             SellTradesSpreadSelected = false;
             buyGridSelected = false;
             sellGridSelected = false;
         }
         /// <summary>
         /// Mirror of the buy handler for the sell trades grid.
         /// </summary>
         private void fpSpreadSell_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
         {
             BuyTradesSpreadSelected = false;
             SellTradesSpreadSelected = true;
             buyGridSelected = false;
             sellGridSelected = false;
         }

         #region "Row Drag Events"
         /// <summary>
         /// After a column is dragged, the sheet's layout is saved under its key, the settings are
         /// persisted, and the layout is loaded back so the sheet matches what was stored. Each of
         /// the four grids uses its own key.
         /// </summary>
         private void fpBuy_ColumnDragMoveCompleted(object sender, FarPoint.Win.Spread.DragMoveCompletedEventArgs e)
         {
             SettingsManager.SaveFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS");
             SettingsManager.SaveSettings();
             SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "PENDING_ORDERS");
         }
         private void fpSell_ColumnDragMoveCompleted(object sender, FarPoint.Win.Spread.DragMoveCompletedEventArgs e)
         {
             SettingsManager.SaveFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_SELL");
             SettingsManager.SaveSettings();
             SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "PENDING_ORDERS_SELL");
         }

         private void fpSpreadBuy_ColumnDragMoveCompleted(object sender, FarPoint.Win.Spread.DragMoveCompletedEventArgs e)
         {
             SettingsManager.SaveFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
             SettingsManager.SaveSettings();
             SettingsManager.LoadFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
         }

         private void fpSpreadSell_ColumnDragMoveCompleted(object sender, FarPoint.Win.Spread.DragMoveCompletedEventArgs e)
         {
             SettingsManager.SaveFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
             SettingsManager.SaveSettings();
             SettingsManager.LoadFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
         }

         #endregion

        #region "Form Events"
        
         #region  "Window State Events"
         /// <summary>
         /// Registers this form as the globally active form each time it gets focus.
         /// </summary>
         private void frmPendingTrades_Activated(object sender, EventArgs e)
         {
             clsBALCommon.gobjclsVariable.ActiveForm = this;
         }
         /// <summary>
         /// Clears the pending-trades modify flag before unloading, so the flag is reset even
         /// though the form is gone.
         /// </summary>
         private void frmPendingTrades_FormClosed(object sender, FormClosedEventArgs e)
         {
             clsVariables.TRDModifyCalled_PT = false;
             UnLoadForm();
         }
        
         #endregion
        
         #region  "Background Worker"
         /// <summary>
         /// Runs on the background worker thread with a clsClientQueries passed as the argument.
         /// That object is stored in mobjQuery, which SendBulkOrderMoification later uses to load
         /// order details.
         /// </summary>
         private void bwPendingTrades_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
         {
             try
             {
                 mobjQuery = (clsClientQueries)e.Argument;
                 // Pending-order queries are built and shown first, then the trade queries.
                 mobjQuery.GetPartQueriesPendingOrders();
                 // "BUY" or "SELL" shows only that side; any other BuySellInd value, including
                 // empty, shows both sides, buy first.
                 if (mobjQuery.BuySellInd == "BUY")
                 {
                     mobjQuery.ShowResultsPendingTradesOrders(mobjQuery.BuySellInd);
                 }
                 else if (mobjQuery.BuySellInd == "SELL")
                 {
                     mobjQuery.ShowResultsPendingTradesOrders(mobjQuery.BuySellInd);
                 }
                 else
                 {
                     mobjQuery.ShowResultsPendingTradesOrders("BUY");
                     mobjQuery.ShowResultsPendingTradesOrders("SELL");
                 }
                 mobjQuery.GetPartQueriesPendingTradesTrades();
                 if (mobjQuery.BuySellInd == "BUY")
                 {
                     mobjQuery.ShowResultsPendingTradesTrades(mobjQuery.BuySellInd);
                 }
                 else if (mobjQuery.BuySellInd == "SELL")
                 {
                     mobjQuery.ShowResultsPendingTradesTrades(mobjQuery.BuySellInd);
                 }
                 else
                 {
                     mobjQuery.ShowResultsPendingTradesTrades("BUY");
                     mobjQuery.ShowResultsPendingTradesTrades("SELL");
                 }
             }
             catch (Exception error)
             {
                 // Errors are logged with no criticality. Any step after the failing one is
                 // skipped and the worker ends normally.
                 clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "bwPendingTrades_dowork", "bwPendingTrades_dowork", error, string.Empty,
                    clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Back, string.Empty, clsConstantsEnums.EnumRequestType.API);
             }
         }
         #endregion

        #endregion
        #endregion      
    }
}
