/*
 * Handles responses that reach the blotter form. One kind links an exchange order to an OI record
 * in the database; the other writes market-watch quotes into the FarPoint sheet fpMainSheet.
 * LinkOrderToOI checks that the OI exists, stamps its internal reference onto the order tables of
 * the matching segment and tells the user, then either refreshes the OI at once or passes an
 * OIWiseStruct to UpdateOrdersTradesOIWise on a new thread, depending on the message code. The
 * three market-watch handlers scan every non-empty row, match rows on the TokenId column text and
 * write NSE or BSE columns chosen by exchid; the two single-security handlers also keep a VWAP
 * while the row's VWAP window is open. Each handler sets isMarketRespReceived and disables
 * tmrMarketData after a full pass, and every method logs and swallows its own exceptions.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Method for Linking Order with OI
        /// </summary>
        /// <param name="LinkOrdResp"></param>
        public void LinkOrderToOI(LINK_ORDER_TRADE_RESP LinkOrdResp)
        {
            try
            {
                // The order number and internal OI reference stay doubles so they can go straight
                // into the SQL text through ToString.
                double dOrderNo = 0, dInternalOINo = 0;
                string Segment = string.Empty;
                string SecurityId = string.Empty;
                string ClientID = string.Empty;
                string Exchange = string.Empty;
                string order_query = String.Empty;
                string errMsg = string.Empty;
                bool nseEqu = false;
                bool bseEqu = false;
                bool nseDrv = false;
                bool bseDrv = false;
                dOrderNo = LinkOrdResp.LinkResp.OrderNumber;
                dInternalOINo = LinkOrdResp.LinkResp.InternalRefID;
                // The security, client and exchange come from the response body and header through
                // getString. Segment is the header value's ToString, which the branches below
                // compare with "E" and "D".
                SecurityId = clsBALCommon.gobjclsFunction.getString(LinkOrdResp.LinkResp.SecurityId);
                ClientID = clsBALCommon.gobjclsFunction.getString(LinkOrdResp.LinkResp.ClientId);
                Exchange = clsBALCommon.gobjclsFunction.getString(LinkOrdResp.intRespHeader.ExcgId);
                Segment = LinkOrdResp.intRespHeader.Segment.ToString();

                // Single quotes are doubled so that the exchange and client values can sit inside
                // the quoted SQL literals below, so A'B becomes A''B. A null value becomes an
                // empty string rather than throwing.
                string sqlExchange = (Exchange ?? string.Empty).Replace("'", "''");
                string sqlClientID = (ClientID ?? string.Empty).Replace("'", "''");

                // A zero internal reference returns before any query runs, so nothing is linked
                // and no message is shown.
                if (dInternalOINo == 0)
                    return;

                // This query only checks whether the OI row exists; only the row count of the
                // result is used.
                order_query = " SELECT OIB_SPREAD_IND from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + dInternalOINo.ToString() + " order by  OIB_SPREAD_IND desc ";
                DataTable dtOrders = clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(order_query);

                // An unknown OI returns quietly, without updating orders and without telling the
                // user.
                if (dtOrders == null || dtOrders.Rows.Count == 0)
                    return;

                if (dtOrders != null || dtOrders.Rows.Count > 0)
                    dtOrders = null;

                // Segment "E" updates the equity order table and its pending copy, matched on
                // exchange, order number and client, and both get the same internal reference.
                // Segment is then rewritten to "EQUITY" because the exchange checks further down
                // compare against that word.
                if (Segment == "E")
                {
                    order_query = string.Empty;
                    order_query = "update ORDERS SET ORD_INTERNALREFID = " + dInternalOINo.ToString() + " where ORD_EXCH_ID = '" + sqlExchange + "' AND ORD_ORDER_NO = " + dOrderNo.ToString() + "  AND ORD_CLIENT_ID ='" + sqlClientID + "' ";
                    clsBALCommon.gobjclsFunction.ExecuteReader(order_query);

                    order_query = "update PENDING_ORDERS SET ORD_INTERNALREFID = " + dInternalOINo.ToString() + " where ORD_EXCH_ID = '" + sqlExchange + "' AND ORD_ORDER_NO = " + dOrderNo.ToString() + "  AND ORD_CLIENT_ID ='" + sqlClientID + "' ";
                    clsBALCommon.gobjclsFunction.ExecuteReader(order_query);

                    // From here on, Segment no longer holds the header code "E".
                    Segment = "EQUITY";
                }
                else if (Segment == "D")
                {
                    order_query = string.Empty;
                    order_query = "UPDATE DRV_ORDERS SET ORD_INTERNALREFID =" + dInternalOINo.ToString() + " where ORD_EXCH_ID = '" + sqlExchange + "' AND ORD_ORDER_NO = " + dOrderNo.ToString() + "  AND ORD_CLIENT_ID ='" + sqlClientID + "' ";
                    clsBALCommon.gobjclsFunction.ExecuteReader(order_query);

                    order_query = "UPDATE PENDING_DRV_ORDERS SET ORD_INTERNALREFID =" + dInternalOINo.ToString() + " where ORD_EXCH_ID = '" + sqlExchange + "' AND ORD_ORDER_NO = " + dOrderNo.ToString() + "  AND ORD_CLIENT_ID ='" + sqlClientID + "' ";
                    clsBALCommon.gobjclsFunction.ExecuteReader(order_query);
                    Segment = "DERIVATIVE";
                }

                // The message uses the raw client ID rather than the escaped one, so the user sees
                // the value exactly as received.
                errMsg = "Order : " + dOrderNo.ToString() + " for Client : " + ClientID + ", Security : " + SecurityId + " : is Linked with OI : " + dInternalOINo.ToString();

                // The confirmation is shown for every linked order, before the message-code branch
                // decides how the OI is refreshed.
                clsBALCommon.gobjclsFunction.MessageBoxShow(errMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Message code -8932 refreshes the OI synchronously on the calling thread. The
                // order instruction and the algo OI are first rebuilt from the orders for this OI,
                // and only then is the blotter row redrawn through UpdateBlotterDetail, after both
                // updates have run.
                if (LinkOrdResp.intRespHeader.MsgCode == -8932)
                {
                    clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_from_Orders_OIwise(dInternalOINo);
                    clsBALCommon.gobjclsorderBlotter.Update_AlgoOI_From_Orders_OIWise(dInternalOINo);

                    UpdateBlotterDetail(dInternalOINo);
                }
                else if (LinkOrdResp.intRespHeader.MsgCode == -8933)
                {
                    // "ALL" sets only the two equity flags and neither derivative flag. An
                    // exchange other than ALL, NSE or BSE leaves every flag false, yet the thread
                    // below is still started.
                    if (Exchange == "ALL")
                    {
                        nseEqu = true;
                        bseEqu = true;
                    }
                    else if (Exchange == "NSE" && Segment == "EQUITY")
                    {
                        nseEqu = true;
                    }
                    else if (Exchange == "NSE" && Segment != "EQUITY")
                    {
                        nseDrv = true;
                    }
                    else if (Exchange == "BSE" && Segment == "EQUITY")
                    {
                        bseEqu = true;
                    }
                    else if (Exchange == "BSE" && Segment != "EQUITY")
                    {
                        bseDrv = true;
                    }

                    // default() zeroes every field of the struct before the four flags and the OI
                    // number are copied in.
                    OIWiseStruct oiStruct;
                    oiStruct = default(OIWiseStruct);
                    oiStruct.nseEqu = nseEqu;
                    oiStruct.nseDrv = nseDrv;
                    oiStruct.bseEqu = bseEqu;
                    oiStruct.bseDrv = bseDrv;
                    oiStruct.internalOINumber = dInternalOINo;

                    // The wait message is opened on the UI before the worker starts, so it is
                    // already visible while the update runs.
                    string errorMsg = "Updating OI(" + oiStruct.internalOINumber.ToString() + ") Please Wait...";
                    clsMain.gobjFrmMdi.OpenMessageBox(errorMsg);

                    // UpdateOrdersTradesOIWise runs on a separate thread and receives the struct
                    // as its object parameter. Because OIWiseStruct is a value type, the thread
                    // gets a boxed copy taken at Start.
                    Thread t = new Thread(new ParameterizedThreadStart(this.UpdateOrdersTradesOIWise));
                    t.Start(oiStruct);

                    // Clearing the locals after Start has no effect on the copy already handed to
                    // the thread.
                    nseEqu = false;
                    bseEqu = false;
                    nseDrv = false;
                    bseDrv = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as critical to the file log and swallowed. Database
                // updates already run above are not undone, so ORDERS may hold the new reference
                // while PENDING_ORDERS does not.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmBlotter-AddBlotterDetails", string.Empty, ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.blue, string.Empty, EnumRequestType.Broker);
            }
        }

        /// <summary>
        /// Reads the OI number and instrument of the active row.
        /// </summary>
        /// <param name="oinumber"></param>
        /// <param name="instrument"></param>
        public void DecimalFormValues(ref double oinumber, ref string instrument)
        {
            try
            {
                // The outputs are reset first, so a failure on the next line leaves 0 and an empty
                // string. A failure on the instrument read leaves the OI number set but the
                // instrument empty.
                oinumber = 0;
                instrument = String.Empty;
                // Both values come from the sheet's active row, with columns found by their keys
                // OINumber and Instrument. The OI number text goes through ConvertToDouble.
                oinumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                instrument = (fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmBlotter-DecimalFormValues", string.Empty, ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.blue, string.Empty, EnumRequestType.Broker);
            }
        }

        /// <summary>
        /// Function for updating OI Spread market watch data in OI market watch window.
        /// </summary>
        /// <param name="lobjstruct"></param>
        public void OISpreadMKTWatchResp(INT_MKT_WATCH_SPREAD_UPD_RESP lobjstruct)
        {
            try
            {
                // Every non-empty row is checked and the loop does not stop at a match, so each
                // row carrying the same spread token is updated.
                for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                {
                    // A spread row is matched when its TokenId cell equals both security IDs, each
                    // trimmed and joined by a hyphen. For example, "101 " and "202" give
                    // "101-202". The cell text itself is not trimmed, so a stray space in the
                    // sheet prevents a match.
                    if (fpMainSheet.Cells[i, fpMainSheet.Columns[TokenId].Index].Text == lobjstruct.SecurityId1.Trim() + "-" + lobjstruct.SecurityId2.Trim())
                    {
                        string start = fpMainSheet.Cells[i, fpMainSheet.Columns[VwapStart].Index].Text;
                        string end = fpMainSheet.Cells[i, fpMainSheet.Columns[VwapEnd].Index].Text;

                        // exchid must be exactly "NSE" or "BSE"; any other value leaves the
                        // matched row unchanged.
                        if (lobjstruct.exchid == "NSE")
                        {
                            // Prices, which here are the price differences of the spread, and the
                            // traded value go through Moneyformat with 2. Quantities and volume
                            // are written as plain ToString text.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBidPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.BuyPriceDiff.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBidQuantity].Index].Text = lobjstruct.buyqty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEAskPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.SellPriceDiff.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEAskQuantity].Index].Text = lobjstruct.SellQty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSELtp].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.LastTradedPriceDiff.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEVolume].Index].Text = lobjstruct.TradedVolume.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEValue].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.TotalTradedValue.ToString(), 2);
                        }
                        else if (lobjstruct.exchid == "BSE")
                        {
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBidPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.BuyPriceDiff.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBidQuantity].Index].Text = lobjstruct.buyqty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEAskPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.SellPriceDiff.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEAskQuantity].Index].Text = lobjstruct.SellQty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSELtp].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.LastTradedPriceDiff.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEVolume].Index].Text = lobjstruct.TradedVolume.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEValue].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.TotalTradedValue.ToString(), 2);
                        }
                    }
                }
                // These two lines run after the scan even when no row matched, so any successful
                // spread response counts as market data received and stops tmrMarketData. An
                // exception skips them.
                isMarketRespReceived = true;
                tmrMarketData.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "OISpreadMKTWatchResp", "OISpreadMKTWatchResp", ex, string.Empty, EnumCriticality.Low, EnumRespOutputColor.blue, string.Empty, EnumRequestType.Broker);
            }
        }

        /// <summary>
        /// Function for updating OI market watch data in OI market watch window
        /// </summary>
        /// <param name="lobjstruct"></param>
        public void OIMKTWatchResp(INT_MKT_WATCH_UPD_RESP lobjstruct)
        {
            try
            {
                // The same locals are reused for every row, with the VWAP inputs cleared at the
                // top of each pass.
                int i = 0;
                double securityid, vwap = 0;
                string vwap_start = string.Empty, vwap_end = string.Empty;
                double _prevvolume = 0, _prevvalue = 0, incvol = 0, incvalue = 0;

                for (i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                {
                    // The reset keeps a previous row's base and incremental figures from leaking
                    // into a row whose VWAP window is closed.
                    _prevvolume = 0;
                    _prevvalue = 0;
                    incvol = 0;
                    incvalue = 0;
                    // The OI number column, not the token, gives the key used for GetVwapData and
                    // the base dictionaries. Two rows with the same token but different OI numbers
                    // therefore keep separate VWAP state.
                    securityid = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OINumber].Index].Text);

                    // Rows match on the single trimmed SecurityId against the untrimmed TokenId
                    // cell. Every matching row is updated.
                    if (fpMainSheet.Cells[i, fpMainSheet.Columns[TokenId].Index].Text == lobjstruct.SecurityId.Trim())
                    {
                        vwap_start = fpMainSheet.Cells[i, fpMainSheet.Columns[VwapStart].Index].Text;
                        vwap_end = fpMainSheet.Cells[i, fpMainSheet.Columns[VwapEnd].Index].Text;

                        if (lobjstruct.exchid == "NSE")
                        {
                            // VWAP is worked out only while the window is open, meaning the start
                            // cell has text and the end cell is empty. Outside that window only
                            // the quote columns below change.
                            if (vwap_start != String.Empty)
                            {
                                if (vwap_end == String.Empty)
                                {
                                    _prevvolume = GetVwapData(securityid, "NSE", VwapDataType.Volume);
                                    _prevvalue = GetVwapData(securityid, "NSE", VwapDataType.Price);

                                    // With UserCumulativeVWAP equal to 1, the incremental volume
                                    // and price for this OI are fetched; any other value passes
                                    // zeros to Get_VWAP.
                                    if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1) // if the checkbox is ticket
                                    {
                                        incvol = GetVwapData(securityid, "NSE", VwapDataType.IncrVol);
                                        incvalue = GetVwapData(securityid, "NSE", VwapDataType.IncrPrice);
                                    }
                                    else
                                    {
                                        incvol = 0;
                                        incvalue = 0;
                                    }

                                    // A -1 from GetVwapData is treated as no stored data and
                                    // becomes 0 before it is used or shown.
                                    if (_prevvalue == -1)
                                    {
                                        _prevvalue = 0;
                                    }

                                    if (_prevvolume == -1)
                                    {
                                        _prevvolume = 0;
                                    }

                                    // If either NSE base dictionary lacks this OI, today's volume
                                    // and average price go to Update_Vwap_Price_Volume instead of
                                    // being used for a VWAP. The VWAP and base-volume cells keep
                                    // their old text on that tick.
                                    if (!_vwap_NSE_BASE_ATP.ContainsKey(securityid) || !_vwap_NSE_BASE_VOL.ContainsKey(securityid))
                                    {
                                        Update_Vwap_Price_Volume(securityid, "NSE", lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice);
                                    }
                                    else
                                    {
                                        // With both bases present, the VWAP comes from the stored
                                        // volume and price, today's volume and average price, and
                                        // the incremental figures. It is shown with the user's
                                        // UserDeimalPrcNetPosition decimals rather than the fixed
                                        // 2 used for quotes.
                                        vwap = Get_VWAP(_prevvolume, _prevvalue, lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice, incvol, incvalue);
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[NseVwap].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(vwap.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        // The base volume shown is the value after the -1 to 0
                                        // mapping.
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBaseVolume].Index].Text = _prevvolume.ToString();
                                    }
                                }
                            }
                            // The quote columns are written on every matching NSE tick, whether or
                            // not the VWAP window is open.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBidPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.BuyPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBidQuantity].Index].Text = lobjstruct.buyqty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEAskPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.SellPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEAskQuantity].Index].Text = lobjstruct.SellQty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSELtp].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.LastTrdPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEVolume].Index].Text = lobjstruct.VolTrdToday.ToString();
                            // The traded value is today's volume times the average traded price,
                            // then formatted. For example, 1000 × 250.5 gives 250500.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEValue].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lobjstruct.VolTrdToday * lobjstruct.AvgTrdPrice), 2);
                            // The open price is written with plain ToString, without Moneyformat.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NseOpenPrice].Index].Text = lobjstruct.OpenPrice.ToString();
                        }
                        else if (lobjstruct.exchid == "BSE")
                        {
                            // The BSE branch repeats the NSE steps, using the BSE data from
                            // GetVwapData, the BSE base dictionaries and the BSE columns.
                            if (vwap_start != String.Empty)
                            {
                                if (vwap_end == String.Empty)
                                {

                                    _prevvolume = GetVwapData(securityid, "BSE", VwapDataType.Volume);
                                    _prevvalue = GetVwapData(securityid, "BSE", VwapDataType.Price);

                                    if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1) // if the checkbox is ticket
                                    {
                                        incvol = GetVwapData(securityid, "BSE", VwapDataType.IncrVol);
                                        incvalue = GetVwapData(securityid, "BSE", VwapDataType.IncrPrice);
                                    }
                                    else
                                    {
                                        incvol = 0;
                                        incvalue = 0;
                                    }
                                    if (_prevvalue == -1)
                                    {
                                        _prevvalue = 0;
                                    }
                                    
                                    if (_prevvolume == -1)
                                    {
                                        _prevvolume = 0;
                                    }

                                    // An OI missing from either BSE base dictionary is handed to
                                    // Update_Vwap_Price_Volume with today's figures, and its VWAP
                                    // cell is not written on this tick.
                                    if (!_vwap_BSE_BASE_ATP.ContainsKey(securityid) || !_vwap_BSE_BASE_VOL.ContainsKey(securityid))
                                    {
                                        Update_Vwap_Price_Volume(securityid, "BSE", lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice);
                                    }
                                    else
                                    {
                                        vwap = Get_VWAP(_prevvolume, _prevvalue, lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice, incvol, incvalue);
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[BseVwap].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(vwap.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBaseVolume].Index].Text = _prevvolume.ToString();
                                    }
                                }
                            }
                            // The BSE quotes are written on every matching tick, regardless of the
                            // VWAP window.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBidPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.BuyPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBidQuantity].Index].Text = lobjstruct.buyqty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEAskPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.SellPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEAskQuantity].Index].Text = lobjstruct.SellQty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSELtp].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.LastTrdPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEVolume].Index].Text = lobjstruct.VolTrdToday.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEValue].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lobjstruct.VolTrdToday * lobjstruct.AvgTrdPrice), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BseOpenPrice].Index].Text = lobjstruct.OpenPrice.ToString();
                        }
                    }
                }
                // These lines run after the full scan even when nothing matched; an exception
                // skips them and leaves tmrMarketData running.
                isMarketRespReceived = true;
                tmrMarketData.Enabled = false;
            }
            catch (Exception ex)
            { clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "OIMKTWatchResp", "OISpreadMKTWatchResp", ex, string.Empty, EnumCriticality.Low, EnumRespOutputColor.blue, string.Empty, EnumRequestType.Broker); }
        }

        /// <summary>
        /// Does the same work as OIMKTWatchResp for the INT_MKT_WATCH_UPD_RESP_NEW response,
        /// reading the same fields and writing the same columns. A change to one handler's VWAP or
        /// quote logic needs the same change here to keep the two responses consistent.
        /// </summary>
        public void OIMKTWatchRespNew(INT_MKT_WATCH_UPD_RESP_NEW lobjstruct)
        {
            try
            {
                int i = 0;
                double securityid, vwap = 0;
                string vwap_start = string.Empty, vwap_end = string.Empty;
                double _prevvolume = 0, _prevvalue = 0, incvol = 0, incvalue = 0;

                // Each non-empty row is scanned with no early exit, and the per-row VWAP inputs
                // are cleared first.
                for (i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                {
                    _prevvolume = 0;
                    _prevvalue = 0;
                    incvol = 0;
                    incvalue = 0;
                    // The OI number, not the token, keys the VWAP lookups for this row.
                    securityid = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OINumber].Index].Text);

                    if (fpMainSheet.Cells[i, fpMainSheet.Columns[TokenId].Index].Text == lobjstruct.SecurityId.Trim())
                    {
                        vwap_start = fpMainSheet.Cells[i, fpMainSheet.Columns[VwapStart].Index].Text;
                        vwap_end = fpMainSheet.Cells[i, fpMainSheet.Columns[VwapEnd].Index].Text;

                        if (lobjstruct.exchid == "NSE")
                        {
                            // VWAP work happens only when the start cell has text and the end cell
                            // is empty.
                            if (vwap_start != String.Empty)
                            {
                                if (vwap_end == String.Empty)
                                {
                                    _prevvolume = GetVwapData(securityid, "NSE", VwapDataType.Volume);
                                    _prevvalue = GetVwapData(securityid, "NSE", VwapDataType.Price);

                                    // UserCumulativeVWAP equal to 1 adds the incremental NSE
                                    // volume and price; otherwise zeros are passed.
                                    if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1) // if the checkbox is ticket
                                    {
                                        incvol = GetVwapData(securityid, "NSE", VwapDataType.IncrVol);
                                        incvalue = GetVwapData(securityid, "NSE", VwapDataType.IncrPrice);
                                    }
                                    else
                                    {
                                        incvol = 0;
                                        incvalue = 0;
                                    }

                                    // A -1 sentinel from GetVwapData becomes 0.
                                    if (_prevvalue == -1)
                                    {
                                        _prevvalue = 0;
                                    }

                                    if (_prevvolume == -1)
                                    {
                                        _prevvolume = 0;
                                    }

                                    // The first tick for an OI without both NSE bases sends
                                    // today's figures to Update_Vwap_Price_Volume, and no VWAP is
                                    // shown on that tick.
                                    if (!_vwap_NSE_BASE_ATP.ContainsKey(securityid) || !_vwap_NSE_BASE_VOL.ContainsKey(securityid))
                                    {
                                        Update_Vwap_Price_Volume(securityid, "NSE", lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice);
                                    }
                                    else
                                    {
                                        // The VWAP uses the user's net-position decimal setting,
                                        // and the base volume is shown after the -1 mapping.
                                        vwap = Get_VWAP(_prevvolume, _prevvalue, lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice, incvol, incvalue);
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[NseVwap].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(vwap.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBaseVolume].Index].Text = _prevvolume.ToString();
                                    }
                                }
                            }
                            // The NSE quotes are written on every matching tick; the value is
                            // volume times average price, formatted to 2.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBidPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.BuyPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEBidQuantity].Index].Text = lobjstruct.buyqty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEAskPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.SellPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEAskQuantity].Index].Text = lobjstruct.SellQty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSELtp].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.LastTrdPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEVolume].Index].Text = lobjstruct.VolTrdToday.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NSEValue].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lobjstruct.VolTrdToday * lobjstruct.AvgTrdPrice), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[NseOpenPrice].Index].Text = lobjstruct.OpenPrice.ToString();
                        }
                        else if (lobjstruct.exchid == "BSE")
                        {
                            // The BSE VWAP follows the same rules, using the BSE sources and
                            // columns.
                            if (vwap_start != String.Empty)
                            {
                                if (vwap_end == String.Empty)
                                {

                                    _prevvolume = GetVwapData(securityid, "BSE", VwapDataType.Volume);
                                    _prevvalue = GetVwapData(securityid, "BSE", VwapDataType.Price);

                                    if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1) // if the checkbox is ticket
                                    {
                                        incvol = GetVwapData(securityid, "BSE", VwapDataType.IncrVol);
                                        incvalue = GetVwapData(securityid, "BSE", VwapDataType.IncrPrice);
                                    }
                                    else
                                    {
                                        incvol = 0;
                                        incvalue = 0;
                                    }
                                    if (_prevvalue == -1)
                                    {
                                        _prevvalue = 0;
                                    }

                                    if (_prevvolume == -1)
                                    {
                                        _prevvolume = 0;
                                    }

                                    // An OI missing from either BSE base dictionary is seeded with
                                    // today's figures through Update_Vwap_Price_Volume instead of
                                    // being shown a VWAP.
                                    if (!_vwap_BSE_BASE_ATP.ContainsKey(securityid) || !_vwap_BSE_BASE_VOL.ContainsKey(securityid))
                                    {
                                        Update_Vwap_Price_Volume(securityid, "BSE", lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice);
                                    }
                                    else
                                    {
                                        vwap = Get_VWAP(_prevvolume, _prevvalue, lobjstruct.VolTrdToday, lobjstruct.AvgTrdPrice, incvol, incvalue);
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[BseVwap].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(vwap.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBaseVolume].Index].Text = _prevvolume.ToString();
                                    }
                                }
                            }
                            // The BSE quotes are written on every matching tick, and the open
                            // price is left unformatted.
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBidPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.BuyPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEBidQuantity].Index].Text = lobjstruct.buyqty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEAskPrice].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.SellPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEAskQuantity].Index].Text = lobjstruct.SellQty.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSELtp].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjstruct.LastTrdPrice.ToString(), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEVolume].Index].Text = lobjstruct.VolTrdToday.ToString();
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BSEValue].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lobjstruct.VolTrdToday * lobjstruct.AvgTrdPrice), 2);
                            fpMainSheet.Cells[i, fpMainSheet.Columns[BseOpenPrice].Index].Text = lobjstruct.OpenPrice.ToString();
                        }
                    }
                }
                // These lines run after the full scan, even with no match. The catch below logs at
                // low criticality and leaves the timer enabled.
                isMarketRespReceived = true;
                tmrMarketData.Enabled = false;
            }
            catch (Exception ex)
            { clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "OIMKTWatchResp", "OISpreadMKTWatchRespNew", ex, string.Empty, EnumCriticality.Low, EnumRespOutputColor.blue, string.Empty, EnumRequestType.Broker); }
        }
    }
}
