/*
 * Turns the active row of a pending-orders sheet into an OrderSnapshot, with one builder each for
 * regular, cover and spread orders. The regular and spread builders also write many of the same
 * values onto the order object held by an order entry form (equity, derivative or spread) and then
 * assign that object back to the form. All three builders read each cell from the sheet's
 * ActiveRowIndex and find its column by name. Buy or sell comes from the buyGridSelected and
 * sellGridSelected fields, so the grid that had focus must be set before a builder is called. Each
 * builder catches any exception, logs it and returns the snapshot as far as it was filled, so a
 * caller can get a partly populated snapshot with no error raised.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.IO.Pipes;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : Form
    {
        #region #31205 - Client id validation
        /// <summary>
        /// Builds the snapshot for a regular pending order from the active row and copies exchange,
        /// book, segment, instrument, security, symbol, settlement, client and side onto the equity
        /// or derivative entry form's order object. A column name missing from the sheet, or a null
        /// cell Value, throws inside the try. Every field after that point then keeps its default.
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(SheetView sheet)
        {
            clsOrderEntry objOrder;
            string mkt = "";
            string price = "";
            string DQFlag = "";
            string Inst = string.Empty;
            // TryParse leaves this at 0 when the exchange order number text is not numeric.
            double nOrderNo = 0.0;
            string orderType = string.Empty;
            OrderSnapshot snapshotOrderDetail = new OrderSnapshot();
            try
            {
                price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_ORDER_PRICE.ToString()].Index].Value.ToString();
                Inst = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.INSTRUMENT.ToString()].Index].Value.ToString();
                mkt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_MKT_FLG.ToString()].Index].Value.ToString();
                // The exchange order number is parsed here. It is not copied into the snapshot.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.EXCH_ORD_ORDER_NO.ToString()].Index].Value.ToString(), out nOrderNo);

                // The upper-cased, trimmed instrument name is mapped to a segment code. "E"
                // selects the equity entry form's order, and any other code selects the derivative
                // form's order. The same test at the end decides which form gets the object back.
                Inst = clsBALCommon.gobjclsVariable.GetSegment[Inst.Trim().ToUpper()];
                if (Inst == "E")
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }

                // If neither grid flag is set, buySell keeps its default and the order's
                // BuySellIndicator keeps whatever it held before.
                if (buyGridSelected) //buy grid has focus when right click
                {
                    snapshotOrderDetail.buySell = "B";
                    objOrder.BuySellIndicator = 'B';
                }
                else if (sellGridSelected)// sell grid has focus when right click
                {
                    snapshotOrderDetail.buySell = "S";
                    objOrder.BuySellIndicator = 'S';
                }

                snapshotOrderDetail.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_EXCH_ID.ToString()].Index].Value.ToString();
                objOrder.Exchange = snapshotOrderDetail.exch;

                // The book type is kept in the snapshot and is also used below to decide market
                // pricing on BSE.
                snapshotOrderDetail.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_BTM_BOOK_TYPE.ToString()].Index].Value.ToString();
                objOrder.BookType = snapshotOrderDetail.book;

                objOrder.Segment = Inst;

                // Open/close, expiry, strike, option type and cover/uncover are read only for
                // non-equity segments. For "E" these snapshot fields stay unset.
                if (Inst != "E")
                {
                    snapshotOrderDetail.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_OPEN_CLOSE.ToString()].Index].Value.ToString();
                    snapshotOrderDetail.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    snapshotOrderDetail.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.STRIKE_PRICE.ToString()].Index].Value.ToString();
                    snapshotOrderDetail.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    snapshotOrderDetail.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_COVER_UNCOVER.ToString()].Index].Value.ToString();
                }

                snapshotOrderDetail.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                objOrder.Instrument = snapshotOrderDetail.instrument;

                // securityId and symbol are both taken from the SYMBOL column, so they always hold
                // the same text.
                snapshotOrderDetail.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                objOrder.SecurityID = snapshotOrderDetail.securityId;

                snapshotOrderDetail.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                objOrder.Symbol = snapshotOrderDetail.symbol;

                snapshotOrderDetail.settType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Value.ToString();
                // The settlement type text is stored as-is in the snapshot. The order object gets
                // its numeric code from GetSettlementType, cast to short.
                objOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(snapshotOrderDetail.settType);

                snapshotOrderDetail.quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString();
                // This depends on the Session already set on the shared order object, not on the
                // sheet. In PreOpen no disclosed quantity is carried.
                if (objOrder.Session == "PreOpen")
                {
                    snapshotOrderDetail.DQQty = "";
                }
                else
                {
                    string strDQFlag = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_DQ_FLG_COL"].Index].Value.ToString();
                    DQFlag = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC"].Index].Value.ToString();
                    // When the DQ flag column is "1", the disclosed quantity is capped at the
                    // remaining quantity. Example: disclosed 500 and remaining 200 gives DQQty
                    // "200"; disclosed 100 and remaining 200 gives "100". The comparison uses
                    // ConvertToInt, but the original text is stored.
                    if (strDQFlag == "1")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(DQFlag) > clsBALCommon.gobjclsFunction.ConvertToInt(snapshotOrderDetail.quantity))
                        {
                            snapshotOrderDetail.DQQty = snapshotOrderDetail.quantity;
                        }
                        else
                        {
                            snapshotOrderDetail.DQQty = DQFlag;
                        }
                    }
                    else
                    {
                        snapshotOrderDetail.DQQty = "";
                    }
                }

                // For BSE the price depends on the exchange/segment market status for "NL". In
                // PreOpen a Restricted limit book with market flag "1" becomes "MKT". In Open a
                // Spot limit book with market flag "1" becomes "MKT". Every other status or book
                // keeps the grid price.
                if (snapshotOrderDetail.exch == "BSE")
                {
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(snapshotOrderDetail.exch, Inst, "NL") == "PreOpen")
                    {
                        if (snapshotOrderDetail.book == "RL" && mkt == "1") // Restricted limit
                        {
                            snapshotOrderDetail.price = "MKT";
                        }
                        else
                        {
                            snapshotOrderDetail.price = price;
                        }
                    }
                    else if (clsBALCommon.gobjclsFunction.GetMktStatus(snapshotOrderDetail.exch, Inst, "NL") == "Open")
                    {
                        if (snapshotOrderDetail.book == "SL" && mkt == "1") // Spot limit
                        {
                            snapshotOrderDetail.price = "MKT";
                        }
                        else
                        {
                            snapshotOrderDetail.price = price;
                        }
                    }
                    else
                    {
                        snapshotOrderDetail.price = price;
                    }
                }
                //Added for BSE and NSE spot.
                else if (snapshotOrderDetail.exch == "NSE" && clsBALCommon.gobjclsFunction.ConvertToDouble(price) == 0)
                {
                    snapshotOrderDetail.price = "MKT";
                }
                else
                {
                    snapshotOrderDetail.price = price;
                }

                // Market protection is always "0" in this snapshot.
                snapshotOrderDetail.mProt = "0";//As per old logic same logic is continued
                snapshotOrderDetail.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRIGGER_PRICE.ToString()].Index].Value.ToString();

                // The numeric order-type code maps as follows: 1 to DAY, 2 to GTC, 3 to IOC, and 6
                // to SES only on BSE. Any other code, including 6 on NSE, stays as the raw numeric
                // text.
                snapshotOrderDetail.ordType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_ORDERTYPE_COL.ToString()].Index].Value.ToString();

                if (snapshotOrderDetail.ordType == "1")  //DAY
                {
                    snapshotOrderDetail.ordType = "DAY";
                }
                else if (snapshotOrderDetail.ordType == "2") // GTC
                {
                    snapshotOrderDetail.ordType = "GTC";
                }
                else if (snapshotOrderDetail.ordType == "3") //IOC
                {
                    snapshotOrderDetail.ordType = "IOC";
                }
                else if (snapshotOrderDetail.ordType == "6" && snapshotOrderDetail.exch == "BSE")//SES As per BSE requirement
                {
                    snapshotOrderDetail.ordType = "SES";
                }

                snapshotOrderDetail.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                objOrder.ClientID = snapshotOrderDetail.clientId;

                snapshotOrderDetail.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                snapshotOrderDetail.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                snapshotOrderDetail.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();

                // Good-till date is read only when the form is not in spread pending-orders mode.
                // Otherwise GdTDt stays unset.
                if (!clsBALCommon.gobjclsVariable.IsSpreadPendingOrders) // default false
                {
                    snapshotOrderDetail.GdTDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_GOOD_TILL_DATE"].Index].Value.ToString();
                }
                snapshotOrderDetail.custId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
                snapshotOrderDetail.proCli = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();
                snapshotOrderDetail.SourceFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SOURCE_FLAG_COL"].Index].Value.ToString();

                // Assigns the order object back to the same entry form it came from, chosen by the
                // segment code exactly as at the start.
                if (Inst == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objOrder;
                }

                // Leg 2 price, trail price, trail amount and book profit are converted with
                // ConvertToDouble rather than kept as text.
                snapshotOrderDetail.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_LEG2_PRICE.ToString()].Index].Value.ToString());
                snapshotOrderDetail.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRAIL_PRICE.ToString()].Index].Value.ToString());
                snapshotOrderDetail.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRAIL_AMOUNT.ToString()].Index].Value.ToString());
                snapshotOrderDetail.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_BOOK_PROFIT.ToString()].Index].Value.ToString());
                // The grid's AT order-type text is translated through dictOrderType before
                // ConvertToShort. A key that is not present leaves orderType at the out
                // parameter's default.
                clsConstantsEnums.dictOrderType.TryGetValue(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_AT_ORDER_TYPE.ToString()].Index].Value.ToString(), out orderType);
                snapshotOrderDetail.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(orderType);
                snapshotOrderDetail.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRL_ORD_REFID.ToString()].Index].Value.ToString());
                // Convert.ToChar on a string accepts only a single character, so an empty or
                // longer cell throws here. Because this is the last step, all other fields are
                // already filled when that happens.
                snapshotOrderDetail.TrlAtMktFlag = Convert.ToChar(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRL_AT_MKT_FLAG.ToString()].Index].Value.ToString());
            }
            catch (Exception ex)
            {
                // Any exception from the reads above ends up here. It is logged with criticality
                // HH, and the method still returns the snapshot.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG,
                                                "frmPendingOrders-GetOrderSnapShotD2C1", "", ex, string.Empty,
                                               clsConstantsEnums.EnumCriticality.HH, clsConstantsEnums.EnumRespOutputColor.BLUE,
                                               string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
            return snapshotOrderDetail;
        }

        /// <summary>
        /// Builds the snapshot for a cover order from the active row. It does not read or change
        /// any entry form's order object. ordDtls supplies the settler, pro/client and source flag
        /// when the remote flag is off.
        /// </summary>
        private OrderSnapshot GetCOverOrderSnapShot(SheetView sheet, DataRow ordDtls)
        {
            string mkt = "";
            string price = "";
            string Inst = string.Empty;
            double nOrderNo = 0.0;
            string setType = string.Empty;
            OrderSnapshot snapshotCOverOrderDetail = new OrderSnapshot();
            try
            {
                price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_ORDER_PRICE.ToString()].Index].Value.ToString();
                Inst = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.INSTRUMENT.ToString()].Index].Value.ToString();
                mkt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_MKT_FLG.ToString()].Index].Value.ToString();
                double exchOrderNo= 0.0;
                // The two branches cover both values of gbRemoteFlag. Locally the internal order
                // number column is used, and remotely the exchange order number column is used.
                // Non-numeric text gives 0.
                if (!clsVariables.gbRemoteFlag)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_ORDER_NO.ToString()].Index].Value.ToString(), out exchOrderNo);
                    nOrderNo = exchOrderNo;
                }
                else if(clsVariables.gbRemoteFlag)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.EXCH_ORD_ORDER_NO.ToString()].Index].Value.ToString(), out exchOrderNo);
                    nOrderNo = exchOrderNo;
                }
                // Here the segment code only decides whether the derivative-only fields are read
                // and is passed to GetMktStatus. No form is chosen from it.
                Inst = clsBALCommon.gobjclsVariable.GetSegment[Inst.Trim().ToUpper()];

                // The side is stored only in the snapshot. With neither grid flag set, buySell
                // stays unset.
                if (buyGridSelected) //buy grid has focus when right click
                {
                    snapshotCOverOrderDetail.buySell = "B";
                }
                else if (sellGridSelected)// sell grid has focus when right click
                {
                    snapshotCOverOrderDetail.buySell = "S";
                }

                snapshotCOverOrderDetail.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_EXCH_ID.ToString()].Index].Value.ToString();
                snapshotCOverOrderDetail.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_BTM_BOOK_TYPE.ToString()].Index].Value.ToString();

                // Derivative-only fields are read from the grid for non-equity segments, as in the
                // regular snapshot.
                if (Inst != "E")
                {
                    snapshotCOverOrderDetail.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_OPEN_CLOSE.ToString()].Index].Value.ToString();
                    snapshotCOverOrderDetail.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    snapshotCOverOrderDetail.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.STRIKE_PRICE.ToString()].Index].Value.ToString();
                    snapshotCOverOrderDetail.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    snapshotCOverOrderDetail.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_COVER_UNCOVER.ToString()].Index].Value.ToString();
                }

                snapshotCOverOrderDetail.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                // securityId and symbol both come from the SYMBOL column.
                snapshotCOverOrderDetail.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                snapshotCOverOrderDetail.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                snapshotCOverOrderDetail.settType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Value.ToString();
                snapshotCOverOrderDetail.quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString();

                // For BSE only the PreOpen rule applies: a Restricted limit book with market flag
                // "1" becomes "MKT". In Open or any other status the grid price is kept.
                if (snapshotCOverOrderDetail.exch == "BSE")
                {
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(snapshotCOverOrderDetail.exch, Inst, "NL") == "PreOpen")
                    {
                        if (snapshotCOverOrderDetail.book == "RL" && mkt == "1") // Restricted limit
                        {
                            snapshotCOverOrderDetail.price = "MKT";
                        }
                        else
                        {
                            snapshotCOverOrderDetail.price = price;
                        }
                    }
                    else
                    {
                        snapshotCOverOrderDetail.price = price;
                    }
                }
                else if (snapshotCOverOrderDetail.exch == "NSE" && clsBALCommon.gobjclsFunction.ConvertToDouble(price) == 0)
                {
                    snapshotCOverOrderDetail.price = "MKT";
                }
                else
                {
                    snapshotCOverOrderDetail.price = price;
                }

                snapshotCOverOrderDetail.mProt = "0";
                snapshotCOverOrderDetail.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRIGGER_PRICE.ToString()].Index].Value.ToString();

                // Because ordType is set to "DAY" before the mapping, none of the numeric branches
                // below can match, and a cover snapshot always carries DAY.
                snapshotCOverOrderDetail.ordType = "DAY";
                if (snapshotCOverOrderDetail.ordType == "1")  //DAY
                {
                    snapshotCOverOrderDetail.ordType = "DAY";
                }
                else if (snapshotCOverOrderDetail.ordType == "2") // GTC
                {
                    snapshotCOverOrderDetail.ordType = "GTC";
                }
                else if (snapshotCOverOrderDetail.ordType == "3") //IOC
                {
                    snapshotCOverOrderDetail.ordType = "IOC";
                }
                else if (snapshotCOverOrderDetail.ordType == "6" && snapshotCOverOrderDetail.exch == "BSE")//SES As per BSE requirement
                {
                    snapshotCOverOrderDetail.ordType = "SES";
                }

                snapshotCOverOrderDetail.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                snapshotCOverOrderDetail.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                snapshotCOverOrderDetail.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                snapshotCOverOrderDetail.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();

                // Good-till date is skipped in spread pending-orders mode, as in the regular
                // snapshot.
                if (!clsBALCommon.gobjclsVariable.IsSpreadPendingOrders) // default false
                {
                    snapshotCOverOrderDetail.GdTDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_GOOD_TILL_DATE"].Index].Value.ToString();
                }

                // When not remote, the settler, pro/client and source flag come from the ordDtls
                // row, so the caller must pass a non-null row with these columns. Remotely they
                // come from the grid columns instead.
                if(!clsVariables.gbRemoteFlag)
                {
                    snapshotCOverOrderDetail.custId = ordDtls["ORD_SETTLER"].ToString();
                    snapshotCOverOrderDetail.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                    snapshotCOverOrderDetail.SourceFlg = ordDtls["ORD_SOURCE_FLG"].ToString();
                }
                else
                {
                    snapshotCOverOrderDetail.custId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
                    snapshotCOverOrderDetail.proCli = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();
                    snapshotCOverOrderDetail.SourceFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SOURCE_FLAG_COL"].Index].Value.ToString();
                }

                // Only this builder fills OrderNo, using the number parsed from the column chosen
                // by the remote flag.
                snapshotCOverOrderDetail.OrderNo = nOrderNo;
                clsConstantsEnums.dictOrderType.TryGetValue(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_AT_ORDER_TYPE.ToString()].Index].Value.ToString(), out setType);
                // The serial number is read from the grid and converted to short with
                // ConvertToShort.
                snapshotCOverOrderDetail.SerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_SERIAL_NO.ToString()].Index].Value.ToString());
                // When the AT order type translates to 3, Leg2Price comes from the leg 2 price
                // column; otherwise it reuses the order price column. Example: type 3 with leg 2
                // price 105.5 gives 105.5, and any other type with order price 100 gives 100.
                if (clsBALCommon.gobjclsFunction.ConvertToShort(setType) == 3) //Old Logic Condition Value=3
                {
                    snapshotCOverOrderDetail.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_LEG2_PRICE.ToString()].Index].Value.ToString());
                }
                else
                {
                    snapshotCOverOrderDetail.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_ORDER_PRICE.ToString()].Index].Value.ToString());
                }
                snapshotCOverOrderDetail.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRAIL_PRICE.ToString()].Index].Value.ToString());
                snapshotCOverOrderDetail.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRAIL_AMOUNT.ToString()].Index].Value.ToString());
                snapshotCOverOrderDetail.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_BOOK_PROFIT.ToString()].Index].Value.ToString());
                snapshotCOverOrderDetail.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(setType);
                snapshotCOverOrderDetail.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRL_ORD_REFID.ToString()].Index].Value.ToString());
                // Only an exact "Y" gives 'Y'. Empty text or any other text gives 'N', so unlike
                // the regular snapshot this step cannot throw on length.
                snapshotCOverOrderDetail.TrlAtMktFlag = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRL_AT_MKT_FLAG.ToString()].Index].Value.ToString() == "Y" ? 'Y' : 'N';
            }
            catch (Exception ex)
            {
                // Exceptions are logged with criticality HH, and the partly filled snapshot is
                // returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG,
                                                "frmPendingOrders-GetOrderSnapShotD2C1", "", ex, string.Empty,
                                               clsConstantsEnums.EnumCriticality.HH, clsConstantsEnums.EnumRespOutputColor.BLUE,
                                               string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
            return snapshotCOverOrderDetail;
        }

        /// <summary>
        /// Builds the snapshot for a spread order using the first-leg columns (the SCM_…1 columns).
        /// It copies exchange, book, segment, instrument, security, symbol, client and the per-leg
        /// sides onto the spread entry form's order object and assigns that object back. Customer
        /// fields come from ordDtls.
        /// </summary>
        private OrderSnapshot GetSpreadOrderSnapShot(SheetView sheet, DataRow ordDtls)
        {
            OrderSnapshot snapshotSpreadOrderDetail = new OrderSnapshot();
            try
            {
                string InstLeg = string.Empty;
                InstLeg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.SCM_INSTRUMENT_NAME1.ToString()].Index].Value.ToString();
                // Unlike the other two builders, the instrument text is used as the segment key
                // without trimming or upper-casing.
                InstLeg = clsBALCommon.gobjclsVariable.GetSegment[InstLeg];
                clsOrderEntry objOrderEquity = clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder;

                // Sides are set only in spread pending-orders mode. From the buy grid the snapshot
                // gets "BSP", with leg 1 selling and leg 2 buying. From the sell grid it gets
                // "SSP", with leg 1 buying and leg 2 selling. Outside that mode, the side and leg
                // indicators are left as they were.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected) //buy grid has focus when right click
                {
                    snapshotSpreadOrderDetail.buySell = "BSP";
                    objOrderEquity.BuySellIndicator1 = 'S';
                    objOrderEquity.BuySellIndicator2 = 'B';
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected)// sell grid has focus when right click
                {
                    snapshotSpreadOrderDetail.buySell = "SSP";
                    objOrderEquity.BuySellIndicator1 = 'B';
                    objOrderEquity.BuySellIndicator2 = 'S';
                }


                snapshotSpreadOrderDetail.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_EXCH_ID.ToString()].Index].Value.ToString();
                objOrderEquity.Exchange = snapshotSpreadOrderDetail.exch;

                snapshotSpreadOrderDetail.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_BTM_BOOK_TYPE.ToString()].Index].Value.ToString();
                objOrderEquity.BookType = snapshotSpreadOrderDetail.book;
                objOrderEquity.Segment = InstLeg;

                if (InstLeg != "E")
                {
                    snapshotSpreadOrderDetail.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_OPEN_CLOSE.ToString()].Index].Value.ToString();
                    // For non-equity legs the expiry comes from ordDtls rather than the grid, so
                    // ordDtls must be non-null here. The null check further down covers only the
                    // customer fields.
                    snapshotSpreadOrderDetail.expDt = ordDtls["EXPIRY_DATE"].ToString();
                    // Strike uses the cell's Text, which is the displayed, formatted value, while
                    // the other fields use Value.
                    snapshotSpreadOrderDetail.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.SCM_STRIKE_PRICE1.ToString()].Index].Text.ToString();
                    snapshotSpreadOrderDetail.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.SCM_OPTION_TYPE1.ToString()].Index].Value.ToString();
                    snapshotSpreadOrderDetail.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_COVER_UNCOVER.ToString()].Index].Value.ToString();
                }

                snapshotSpreadOrderDetail.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.SCM_INSTRUMENT_NAME1.ToString()].Index].Value.ToString();
                objOrderEquity.Instrument = snapshotSpreadOrderDetail.instrument;

                snapshotSpreadOrderDetail.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.SCM_SYMBOL1.ToString()].Index].Value.ToString();
                objOrderEquity.SecurityID = snapshotSpreadOrderDetail.securityId;

                snapshotSpreadOrderDetail.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.SCM_SYMBOL1.ToString()].Index].Value.ToString();
                objOrderEquity.Symbol = snapshotSpreadOrderDetail.symbol;


                // Settlement type, DQ quantity and market protection are not filled for spread
                // snapshots.
                snapshotSpreadOrderDetail.quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_QTY_REMAINING.ToString()].Index].Value.ToString();

                // For a spread, the price is the price-difference column, and no "MKT"
                // substitution is applied.
                snapshotSpreadOrderDetail.price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_SPREAD_PRICE_DIFF.ToString()].Index].Value.ToString();
                snapshotSpreadOrderDetail.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_TRIGGER_PRICE.ToString()].Index].Value.ToString();

                // A spread snapshot always carries DAY as its order type.
                snapshotSpreadOrderDetail.ordType = "DAY";

                snapshotSpreadOrderDetail.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_CLIENT_ID.ToString()].Index].Value.ToString();
                objOrderEquity.ClientID = snapshotSpreadOrderDetail.clientId;

                snapshotSpreadOrderDetail.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_PRODUCTID.ToString()].Index].Value.ToString();

                snapshotSpreadOrderDetail.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[enumGridColumn.ORD_REMARKS.ToString()].Index].Value.ToString();
                snapshotSpreadOrderDetail.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();
                // With a null ordDtls, custId and proCli stay unset. SourceFlg is never filled for
                // spreads.
                if (ordDtls != null)
                {
                    snapshotSpreadOrderDetail.custId = ordDtls["ORD_SETTLER"].ToString();
                    snapshotSpreadOrderDetail.proCli = ordDtls["ORD_PRO_CLIENT"].ToString();
                }
                // Writes the updated order object back to the spread entry form.
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = objOrderEquity;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with criticality HH, and the snapshot is returned as far
                // as it was filled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG,
                                                "frmPendingOrders", "frmPendingOrders-GetSpreadOrderSnapShot", ex, string.Empty,
                                               clsConstantsEnums.EnumCriticality.HH, clsConstantsEnums.EnumRespOutputColor.BLUE,
                                               string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
            return snapshotSpreadOrderDetail;
        }
        #endregion #31205 - Client id validation

    }
}
