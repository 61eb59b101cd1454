/*
 * Handles a trade-modification confirmation that arrives as raw bytes from the socket layer. The
 * method first moves onto the form's thread and converts the bytes into a trade confirmation
 * structure. It stops there if the login user type is the excluded operator type or the client id
 * fails validation; otherwise it rewrites stored order and trade records for one market segment.
 * The header's segment code picks the branch: "D" for derivatives, "G" for currency derivatives,
 * "E" for equity. Each branch looks up the existing records for the trade number, side and
 * exchange, then either inserts new rows numbered from the stored order's serials or updates the
 * matched trade row and records the modification when that update reports affected rows. The
 * branches then set their segment flag in clsVariables and refresh any open pending-order,
 * previous-trades and blotter windows, and any exception thrown along the way is logged and not
 * passed on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Takes one message's bytes, whose layout must match what ConvertByteTOStructure expects
        /// for MS_TRADE_CONF_RESP. Nothing is returned: every result is a write through
        /// clsBALCommon.gobjclsTrdModify, a flag in clsVariables or a form refresh.
        /// </summary>
        private void mobjSocketLayer_TC_TRADE_MOD_CONF_RESP_Recieved(byte[] data)
        {
            // Socket data can arrive on a thread other than the one that owns this form, while the
            // body below touches child forms. InvokeRequired is true in that case, and Invoke
            // calls this same method again, synchronously, on the form's thread with the same byte
            // array.
            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_TRADE_MOD_CONF_RESP_Recieved), new object[] { data });
                // Returning here makes the body run once, on the form's thread only. Without it
                // the calling thread would also run the whole body after the marshalled call
                // finished, repeating every database write and form update.
                return;
            }
            // False means the client id passed ValidateClient. Only with false does any segment
            // branch below run.
            bool blnClienceCode = false;
            // These locals carry values from lookup rows into the insert and update calls further
            // down. Each stays empty or zero unless a branch fills it, and the "G" branch reuses
            // the derivative-named ones such as strDrvSymbol.
            string strTrdFlag = string.Empty;
            string strBuySell = string.Empty;
            string strSource = string.Empty;
            string strClientGrp = string.Empty;
            string strOrdStatus = string.Empty;
            string strProductId = string.Empty;
            string strProdFlag = string.Empty;
            string strOrdType = string.Empty;
            string strCntrPartyCode = string.Empty;
            string strClientType = string.Empty;
            string strAccCode = string.Empty;
            // Set from QtyTraded only in the "D" and "G" branches. The equity branch passes it to
            // InsertIntoOrders without assigning it, so it is still an empty string there.
            string strTradedQty = string.Empty;
            string strExch = string.Empty;
            string strCounterBrokerCode = string.Empty;
            string strDrvSymbol = string.Empty;
            string strInstrumentType = string.Empty;
            string strExpiryDate = string.Empty;

            double dblStrikePrice = 0;
            string strOptionType = string.Empty;
            // Sent to the blotter's UpdateOITradeBust at the end of each branch. It stays 0 on any
            // path where no lookup row assigns it.
            double dblInternalRefID = 0;
            double dblOrderNo = 0;
            // On every path that assigns it, this takes the response header's MsgCode rather than
            // any value read from a stored row.
            int intTrdSerNo = 0;
            // Holds the trade number for whichever exchange sent the message. It is read before
            // the user-type check so that it is ready for every lookup below.
            uint lngTradeNo = 0;
            // Starts at -10 and keeps that value only where no lookup row overwrites it. Every
            // insert and update below that takes a trade series receives this variable.
            int intTradeSeries = 0;
            // Order serial number used for new rows. It is recomputed from stored rows and
            // incremented before each insert, so the starting 0 is never written.
            int intSerNo = 0;
            // A fresh instance is built only so that GetType can tell ConvertByteTOStructure which
            // structure to fill. The converted result replaces it on the next line.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP objMS_TRADE_CONF_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP();

            try
            {
                // Copies the raw bytes into a new MS_TRADE_CONF_RESP. A conversion failure throws
                // into the catch below, so no database work starts for a bad message.
                objMS_TRADE_CONF_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP)clsBALCommon.ConvertByteTOStructure(data, objMS_TRADE_CONF_RESP.GetType());
                // twiddle is called on the converted structure before any of its fields is read,
                // so every field read below sees its effect.
                objMS_TRADE_CONF_RESP.twiddle();

                //Variables used in both Update & Insert to update DB

                if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                {
                    // BSE carries its trade number in the separate BseTradeNumber field. Any other
                    // exchange id uses TradeNumber cast to uint.
                    lngTradeNo = objMS_TRADE_CONF_RESP.BseTradeNumber;
                }
                else
                {
                    lngTradeNo = (uint)objMS_TRADE_CONF_RESP.TradeNumber;
                }
                // The same header text used for the BSE test also becomes the exchange key passed
                // to every lookup and update below.
                strExch = clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId);

                // Operator users of this type get no record changes at all. The method returns
                // after decoding, before client validation, database calls or form refresh.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    return;
                }

                // The validation result is stored inverted: true from ValidateClient gives false
                // here, and false gives true. With true, the outer condition fails and the message
                // is dropped without logging.
                if (clsBALCommon.gobjclsValidation.ValidateClient(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId)).Equals(true))
                {
                    blnClienceCode = false;
                }
                else
                {
                    blnClienceCode = true;
                }

                // Both parts must hold. The user-type test repeats the early return above, so in
                // practice only the client validation result decides whether a branch runs.
                if (blnClienceCode == false && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // The trade flag "C" is only consumed by UpdateDrvOrd, UpdateCmdOrd and
                    // GetOrders on the after-order and default-insert paths.
                    strTrdFlag = "C";
                    // A BuyOrSell value of 1 gives "B". Any other value, including 0 or 2, gives
                    // "S", and that letter is the side key for every lookup below.
                    if (objMS_TRADE_CONF_RESP.BuyOrSell == 1)
                    {
                        strBuySell = "B";
                    }
                    else
                    {
                        strBuySell = "S";
                    }

                    // Sentinel starting value for the trade series. Branches that read
                    // ORD_TRD_SERIAL_NO from a row replace it.
                    intTradeSeries = -10;

                    // Without client code correction, the raw client id becomes the client group
                    // and the raw settler becomes the counter-party code, whatever the client
                    // type.
                    if (clsVariables.ClientCodeCorrection.Equals(false))
                    {
                        strClientGrp = clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId);
                        strCntrPartyCode = clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler);
                    }
                    else
                    {
                        strClientGrp = clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId);
                        // With correction on, the counter-party code depends on the client type
                        // looked up for the client group and on whether the settler text is empty.
                        strClientType = clsBALCommon.gobjclsValidation.GetClientType(strClientGrp);
                        // "FI" client with a settler: the settler is used as-is.
                        if (strClientType.Equals("FI") && clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler) != string.Empty)
                        {
                            strCntrPartyCode = clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler);
                        }
                        else if (strClientType.Equals("FI") && clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler) == string.Empty)
                        {
                            // "FI" client with an empty settler: the fixed code "INST" is used.
                            strCntrPartyCode = "INST";
                        }
                        else if (strClientType.Equals("NC") && clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler) == string.Empty)
                        {
                            // "NC" client with an empty settler: the Settlor of the first
                            // ExchUserDetail entry is used. This step needs that array to hold at
                            // least one entry, or it throws into the catch.
                            strCntrPartyCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                        }
                        else if (strClientType.Equals("NC") && clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler) != string.Empty)
                        {
                            strCntrPartyCode = clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler);
                        }
                        else
                        {
                            // Any other client type takes the settler text unchanged, even when it
                            // is empty.
                            strCntrPartyCode = clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler);
                        }
                    }

                    // The account code is looked up from the client group, so it follows the raw
                    // client id on both correction paths.
                    strAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientGrp);

                    // Derivative segment. Segment is compared as text, and since the three segment
                    // tests use different literals, at most one branch runs for a message.
                    if (objMS_TRADE_CONF_RESP.IntRespHeader.Segment.ToString() == "D")
                    {
                        // QtyTraded is formatted with Convert.ToString, and this text is what the
                        // partial-trade inserts below receive.
                        strTradedQty = Convert.ToString(objMS_TRADE_CONF_RESP.QtyTraded);

                        //BINARY SOCKET TRADE BEFORE ORDER
                        if (clsBALCommon.gobjclsTrdModify.GetTrdSerNoDrvOrders(lngTradeNo, strBuySell, strExch).Rows.Count == 0)
                        {
                            // No trade serial row exists for this trade number, side and exchange,
                            // so the order matched to the trade is fetched instead. If that also
                            // returns no rows, nothing is written and gbDRVModDone is left alone,
                            // but the form refreshes below still run.
                            DataTable dtTableDrvOrder = clsBALCommon.gobjclsTrdModify.GetDrvOrders(lngTradeNo, strBuySell, strExch);
                            if (dtTableDrvOrder.Rows.Count > 0)
                            {

                                // Instrument details come from the first returned row only. Any
                                // further rows are ignored on every path of this block.
                                strDrvSymbol = dtTableDrvOrder.Rows[0]["SYMBOL"].ToString();
                                strInstrumentType = dtTableDrvOrder.Rows[0]["INSTRUMENT"].ToString();
                                strExpiryDate = dtTableDrvOrder.Rows[0]["EXPIRY_DATE"].ToString();
                                dblStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableDrvOrder.Rows[0]["STRIKE_PRICE"].ToString());
                                strOptionType = dtTableDrvOrder.Rows[0]["OPTION_TYPE"].ToString();

                                // The test compares the exact text "0". Any other text, such as an
                                // empty string from a null cell, takes the partially-filled path
                                // below.
                                if (dtTableDrvOrder.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0")
                                {
                                    // Both counters start from the row's trade serial number.
                                    // intSerNo is replaced from the details lookup before it is
                                    // used.
                                    intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableDrvOrder.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());

                                    intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableDrvOrder.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                    dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableDrvOrder.Rows[0]["ORD_INTERNALREFID"].ToString());
                                    dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableDrvOrder.Rows[0]["ORD_ORDER_NO"].ToString());
                                    // MsgCode is assigned directly here, while the
                                    // partially-filled path converts it through ToString and
                                    // ConvertToInt.
                                    intTrdSerNo = objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode;

                                    // Next trade series. For example, a stored ORD_TRD_SERIAL_NO
                                    // of 4 gives 5 for the row inserted below.
                                    intTradeSeries += 1;
                                    intSerNo += 1;
                                    // Looks up the order's full detail rows by order number,
                                    // exchange and side. With no rows, neither the insert nor the
                                    // updates run, although gbDRVModDone is still set below.
                                    DataTable dtTableDrvOrders = clsBALCommon.gobjclsTrdModify.GetDrvOrdersDetails(dblOrderNo, strExch, strBuySell);
                                    if (dtTableDrvOrders.Rows.Count > 0)
                                    {
                                        // The new row takes the order's serial number plus one.
                                        // For example, ORD_SERIAL_NO 7 gives 8, and 8 is also what
                                        // getUpdatePendingOrd stores.
                                        intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableDrvOrders.Rows[0]["ORD_SERIAL_NO"].ToString());
                                        intSerNo += 1;
                                        if (dtTableDrvOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                                        {
                                            // An empty counter broker code is replaced by "CB"
                                            // before insertion. A non-empty value passes through
                                            // unchanged.
                                            strCounterBrokerCode = "CB";
                                        }
                                        else
                                        {
                                            strCounterBrokerCode = dtTableDrvOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                                        }
                                        // Origin, source, give-up and product flags are read from
                                        // the details row, not from the first lookup's row.
                                        strProdFlag = dtTableDrvOrders.Rows[0]["Ord_Origin"].ToString();
                                        strSource = dtTableDrvOrders.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                        strOrdType = dtTableDrvOrders.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                        strProductId = dtTableDrvOrders.Rows[0]["Ord_ProductID"].ToString();
                                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                        {
                                            // Inserts the partial-trade row from the details
                                            // table. The uint trade number is cast to int, which
                                            // in an unchecked context turns values above
                                            // 2147483647 into negative numbers.
                                            clsBALCommon.gobjclsTrdModify.InsertIntoDrvOrdPartialTrades(dtTableDrvOrders, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsTrdModify.InsertIntoDrvOrdPartialTrades(dtTableDrvOrders, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        // Stores the new serial number against the order and leg
                                        // taken from the first details row. This must follow the
                                        // insert so that both use the same intSerNo.
                                        clsBALCommon.gobjclsTrdModify.getUpdatePendingOrd(intSerNo, dblOrderNo, dtTableDrvOrders.Rows[0]["ORD_LEG_NO"].ToString());
                                        // Runs with lngTradeNo, already chosen per exchange above,
                                        // after the inserts for this trade.
                                        clsBALCommon.gobjclsTrdModify.UpdateDrvOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, lngTradeNo);
                                    }
                                }
                                else
                                {
                                    // The order still has quantity remaining. Serial, order
                                    // number, trade series, internal reference and flags are all
                                    // read from the first lookup's row here.
                                    intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableDrvOrder.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableDrvOrder.Rows[0]["ORD_ORDER_NO"].ToString());
                                    intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableDrvOrder.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                    // The same MsgCode source as the fully-filled path, converted
                                    // through its text form.
                                    intTrdSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode.ToString());
                                    dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableDrvOrder.Rows[0]["ORD_INTERNALREFID"].ToString());
                                    if (dtTableDrvOrder.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                                    {
                                        // The same "CB" default for an empty counter broker code,
                                        // applied to the first lookup's row.
                                        strCounterBrokerCode = "CB";
                                    }
                                    else
                                    {
                                        strCounterBrokerCode = dtTableDrvOrder.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                                    }
                                    strSource = dtTableDrvOrder.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdType = dtTableDrvOrder.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strProductId = dtTableDrvOrder.Rows[0]["Ord_ProductID"].ToString();
                                    strProdFlag = dtTableDrvOrder.Rows[0]["Ord_Origin"].ToString();

                                    // For example, a trade serial of 2 and an order serial of 5
                                    // become 3 and 6. The order serial is then replaced by the
                                    // details lookup below.
                                    intTradeSeries += 1;
                                    intSerNo += 1;
                                    // Looks up the order's detail rows using the order number just
                                    // read. With no rows, no insert or update runs on this path.
                                    DataTable dtTableDrvOrders = clsBALCommon.gobjclsTrdModify.GetDrvOrdersDetails(dblOrderNo, strExch, strBuySell);
                                    if (dtTableDrvOrders.Rows.Count > 0)
                                    {
                                        // Status is read here and checked after the partial-trade
                                        // insert.
                                        strOrdStatus = dtTableDrvOrders.Rows[0]["ORD_STATUS"].ToString();
                                        intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableDrvOrders.Rows[0]["ORD_SERIAL_NO"].ToString());
                                        // The order number is refreshed from the details row, and
                                        // the pending-order update further down uses it.
                                        dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableDrvOrders.Rows[0]["ORD_ORDER_NO"].ToString());

                                        // The new partial-trade row takes the details row's serial
                                        // plus one, for example ORD_SERIAL_NO 7 gives 8.
                                        intSerNo += 1;
                                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                        {
                                            // Unlike the fully-filled path, this insert passes
                                            // dtTableDrvOrder, the first lookup's table, as its
                                            // source rows.
                                            clsBALCommon.gobjclsTrdModify.InsertIntoDrvOrdPartialTrades(dtTableDrvOrder, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsTrdModify.InsertIntoDrvOrdPartialTrades(dtTableDrvOrder, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        // For status "C" a second row is added with the next
                                        // serial. For example, 8 was used for the partial trade,
                                        // so 9 goes to InsertIntoDrvOrdPartial and is recorded by
                                        // getUpdatePendingOrd.
                                        if (strOrdStatus == "C")
                                        {
                                            intSerNo += 1;
                                            // The internal reference passed here comes from the
                                            // first lookup's row, while the other source values
                                            // come from the details table.
                                            clsBALCommon.gobjclsTrdModify.InsertIntoDrvOrdPartial(dblInternalRefID, dtTableDrvOrders, intSerNo, strSource, strOrdType, strProductId, strProdFlag, strCounterBrokerCode);
                                            clsBALCommon.gobjclsTrdModify.getUpdatePendingOrd(intSerNo, dblOrderNo, dtTableDrvOrders.Rows[0]["ORD_LEG_NO"].ToString());
                                        }

                                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                        {
                                            // Picks the trade number field per exchange again
                                            // instead of reusing lngTradeNo; both hold the same
                                            // value.
                                            clsBALCommon.gobjclsTrdModify.UpdateDrvOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, objMS_TRADE_CONF_RESP.BseTradeNumber);
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsTrdModify.UpdateDrvOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, (uint)objMS_TRADE_CONF_RESP.TradeNumber);
                                        }
                                    }
                                }
                                // Set whenever the order lookup returned rows, even if a details
                                // lookup inside came back empty and nothing was written.
                                clsVariables.gbDRVModDone = true;
                            }
                        }
                        else //BINARY SOCKET TRADE AFTER ORDER
                        {
                            // A trade serial row already exists, so the existing trade row is
                            // updated in place rather than new rows being inserted.
                            DataTable dtTableDrvOrderTrade;
                            if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                            {
                                // Fetches the traded order row by exchange, trade number and side,
                                // with BSE using its own trade number field.
                                dtTableDrvOrderTrade = clsBALCommon.gobjclsTrdModify.GetDrvOrdersTraded(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), objMS_TRADE_CONF_RESP.BseTradeNumber, strBuySell);
                            }
                            else
                            {
                                dtTableDrvOrderTrade = clsBALCommon.gobjclsTrdModify.GetDrvOrdersTraded(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), (uint)objMS_TRADE_CONF_RESP.TradeNumber, strBuySell);
                            }

                            if (dtTableDrvOrderTrade.Rows.Count > 0)
                            {
                                // Unlike the before-order path, the stored trade series is kept
                                // as-is and not incremented.
                                intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableDrvOrderTrade.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            }
                            // The internal reference is read from the same first row and used for
                            // the blotter refresh.
                            dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableDrvOrderTrade.Rows[0]["ORD_INTERNALREFID"].ToString());
                            int intUpdateDrvOrd;
                            if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                            {
                                // Updates the trade with the raw settler and client id, the
                                // account code, flag "C", the current local time as text, MsgCode,
                                // traded quantity, trade number, exchange, trade series and side.
                                // The returned count gates the next step.
                                intUpdateDrvOrd = clsBALCommon.gobjclsTrdModify.UpdateDrvOrd(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler), clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId), strAccCode, strTrdFlag, Convert.ToString(DateTime.Now), clsBALCommon.gobjclsFunction.ConvertToInt(objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode.ToString()), objMS_TRADE_CONF_RESP.QtyTraded, objMS_TRADE_CONF_RESP.BseTradeNumber, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), intTradeSeries, strBuySell);
                            }
                            else
                            {
                                intUpdateDrvOrd = clsBALCommon.gobjclsTrdModify.UpdateDrvOrd(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler), clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId), strAccCode, strTrdFlag, Convert.ToString(DateTime.Now), clsBALCommon.gobjclsFunction.ConvertToInt(objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode.ToString()), objMS_TRADE_CONF_RESP.QtyTraded, objMS_TRADE_CONF_RESP.TradeNumber, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), intTradeSeries, strBuySell);
                            }
                            // The modification is recorded only when the update reports one or
                            // more affected rows. A zero or negative result skips it.
                            if (intUpdateDrvOrd > 0)
                            {
                                InsertUnsolicitedTrdMod(objMS_TRADE_CONF_RESP, data);
                            }

                            //DEFAULT TRIGGER

                            if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                            {
                                // Runs whatever UpdateDrvOrd returned, with the trade number field
                                // matching the exchange.
                                clsBALCommon.gobjclsTrdModify.UpdateDrvOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, objMS_TRADE_CONF_RESP.BseTradeNumber);
                            }
                            else
                            {
                                clsBALCommon.gobjclsTrdModify.UpdateDrvOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, (uint)objMS_TRADE_CONF_RESP.TradeNumber);
                            }
                            // The derivative flag is set on this path whether or not any rows were
                            // updated.
                            clsVariables.gbDRVModDone = true;
                        }

                        // Each open window is refreshed; windows that are not open (null
                        // references) are skipped. This runs on both derivative paths, including
                        // when the order lookup found nothing.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.UpdateForm();
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
                        }
                        // The blotter is refreshed only when gstrAFI is true. It receives
                        // dblInternalRefID, which stays 0 if no row set it.
                        if (clsVariables.gstrAFI && clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOITradeBust(dblInternalRefID);
                        }
                    }//End of if loop for MS_TRADE_CONF Variable for Derivative Trades

                    //Trade Confirmation Messages for Currency Derivative Trades
                    if (objMS_TRADE_CONF_RESP.IntRespHeader.Segment.ToString() == "G")
                    {
                        // Currency-derivative branch. It follows the derivative steps with the Cmd
                        // lookups and writers, and QtyTraded is formatted as text the same way.
                        strTradedQty = Convert.ToString(objMS_TRADE_CONF_RESP.QtyTraded);

                        //BINARY SOCKET TRADE BEFORE ORDER
                        if (clsBALCommon.gobjclsTrdModify.GetTrdSerNoCmdOrders(lngTradeNo, strBuySell, strExch).Rows.Count == 0)
                        {
                            // No trade serial row exists among the Cmd records, so the order
                            // matched to the trade is fetched. With no rows nothing is written,
                            // but the forms below still refresh.
                            DataTable dtTableCmdOrder = clsBALCommon.gobjclsTrdModify.GetCmdOrders(lngTradeNo, strBuySell, strExch);
                            if (dtTableCmdOrder.Rows.Count > 0)
                            {

                                // Instrument details come from the first row into the same locals
                                // the derivative branch uses.
                                strDrvSymbol = dtTableCmdOrder.Rows[0]["SYMBOL"].ToString();
                                strInstrumentType = dtTableCmdOrder.Rows[0]["INSTRUMENT"].ToString();
                                strExpiryDate = dtTableCmdOrder.Rows[0]["EXPIRY_DATE"].ToString();
                                dblStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableCmdOrder.Rows[0]["STRIKE_PRICE"].ToString());
                                strOptionType = dtTableCmdOrder.Rows[0]["OPTION_TYPE"].ToString();

                                // Exact text "0" means fully filled. Any other text takes the
                                // partially-filled path.
                                if (dtTableCmdOrder.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0")
                                {
                                    intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableCmdOrder.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());

                                    intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableCmdOrder.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                    dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableCmdOrder.Rows[0]["ORD_INTERNALREFID"].ToString());
                                    dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableCmdOrder.Rows[0]["ORD_ORDER_NO"].ToString());
                                    // MsgCode is assigned directly, as in the derivative
                                    // fully-filled path.
                                    intTrdSerNo = objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode;

                                    // For example, a stored trade serial of 4 becomes 5 for the
                                    // inserted row.
                                    intTradeSeries += 1;
                                    intSerNo += 1;
                                    // Order details by order number, exchange and side. When
                                    // empty, no insert runs, although gbCMDModDone is still set
                                    // below.
                                    DataTable dtTableCmdOrders = clsBALCommon.gobjclsTrdModify.GetCmdOrdersDetails(dblOrderNo, strExch, strBuySell);
                                    if (dtTableCmdOrders.Rows.Count > 0)
                                    {
                                        // The details row's serial plus one numbers the new row,
                                        // for example 7 gives 8.
                                        intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableCmdOrders.Rows[0]["ORD_SERIAL_NO"].ToString());
                                        intSerNo += 1;
                                        if (dtTableCmdOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                                        {
                                            // An empty counter broker code is replaced by "CB".
                                            strCounterBrokerCode = "CB";
                                        }
                                        else
                                        {
                                            strCounterBrokerCode = dtTableCmdOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                                        }
                                        // These flags come from the Cmd details row.
                                        strProdFlag = dtTableCmdOrders.Rows[0]["Ord_Origin"].ToString();
                                        strSource = dtTableCmdOrders.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                        strOrdType = dtTableCmdOrders.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                        strProductId = dtTableCmdOrders.Rows[0]["Ord_ProductID"].ToString();
                                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                        {
                                            // The partial-trade insert uses the details table and
                                            // the trade number cast to int.
                                            clsBALCommon.gobjclsTrdModify.InsertIntoCmdOrdPartialTrades(dtTableCmdOrders, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsTrdModify.InsertIntoCmdOrdPartialTrades(dtTableCmdOrders, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        // Records the new serial for the order and leg taken from
                                        // the details row, after the insert that used it.
                                        clsBALCommon.gobjclsTrdModify.getUpdatePendingOrdCmd(intSerNo, dblOrderNo, dtTableCmdOrders.Rows[0]["ORD_LEG_NO"].ToString());
                                        // Runs with lngTradeNo once the inserts are done.
                                        clsBALCommon.gobjclsTrdModify.UpdateCmdOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, lngTradeNo);

                                    }
                                }
                                else
                                {
                                    // Partially-filled Cmd order: every value below comes from the
                                    // first lookup's row.
                                    intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableCmdOrder.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableCmdOrder.Rows[0]["ORD_ORDER_NO"].ToString());
                                    intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableCmdOrder.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                    intTrdSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode.ToString());
                                    dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableCmdOrder.Rows[0]["ORD_INTERNALREFID"].ToString());
                                    // Same "CB" default as the other paths.
                                    if (dtTableCmdOrder.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                                    {
                                        strCounterBrokerCode = "CB";
                                    }
                                    else
                                    {
                                        strCounterBrokerCode = dtTableCmdOrder.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                                    }
                                    strSource = dtTableCmdOrder.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdType = dtTableCmdOrder.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strProductId = dtTableCmdOrder.Rows[0]["Ord_ProductID"].ToString();
                                    strProdFlag = dtTableCmdOrder.Rows[0]["Ord_Origin"].ToString();

                                    // For example, a trade serial of 2 becomes 3. The order serial
                                    // is replaced from the details lookup below.
                                    intTradeSeries += 1;
                                    intSerNo += 1;
                                    // The details lookup uses the order number read above; with no
                                    // rows, no write happens on this path.
                                    DataTable dtTableCmdOrders = clsBALCommon.gobjclsTrdModify.GetCmdOrdersDetails(dblOrderNo, strExch, strBuySell);
                                    if (dtTableCmdOrders.Rows.Count > 0)
                                    {
                                        // Status read from the details row and checked after the
                                        // insert.
                                        strOrdStatus = dtTableCmdOrders.Rows[0]["ORD_STATUS"].ToString();
                                        intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableCmdOrders.Rows[0]["ORD_SERIAL_NO"].ToString());
                                        dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableCmdOrders.Rows[0]["ORD_ORDER_NO"].ToString());

                                        // The partial-trade row takes the details serial plus one.
                                        intSerNo += 1;
                                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                        {
                                            // The insert's source table is dtTableCmdOrder, the
                                            // first lookup's table, matching the derivative
                                            // partially-filled path.
                                            clsBALCommon.gobjclsTrdModify.InsertIntoCmdOrdPartialTrades(dtTableCmdOrder, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsTrdModify.InsertIntoCmdOrdPartialTrades(dtTableCmdOrder, intSerNo, strClientGrp, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.AccountNumber).TrimEnd('\x0002').Trim(), strCounterBrokerCode, strCntrPartyCode, strSource, strOrdType, strProductId, strProdFlag, (int)lngTradeNo, intTradeSeries, intTrdSerNo, strTradedQty, strDrvSymbol, strInstrumentType, strExpiryDate, dblStrikePrice, strOptionType);
                                        }
                                        // Status "C" adds one more row with the next serial. For
                                        // example, 8 for the partial trade gives 9 here, and
                                        // getUpdatePendingOrdCmd records 9.
                                        if (strOrdStatus == "C")
                                        {
                                            intSerNo += 1;
                                            clsBALCommon.gobjclsTrdModify.InsertIntoCmdOrdPartial(dblInternalRefID, dtTableCmdOrders, intSerNo, strSource, strOrdType, strProductId, strProdFlag, strCounterBrokerCode);
                                            clsBALCommon.gobjclsTrdModify.getUpdatePendingOrdCmd(intSerNo, dblOrderNo, dtTableCmdOrders.Rows[0]["ORD_LEG_NO"].ToString());
                                        }

                                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                        {
                                            // Trade number per exchange for the Cmd update, run
                                            // after the inserts above.
                                            clsBALCommon.gobjclsTrdModify.UpdateCmdOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, objMS_TRADE_CONF_RESP.BseTradeNumber);
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsTrdModify.UpdateCmdOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, (uint)objMS_TRADE_CONF_RESP.TradeNumber);
                                        }
                                    }
                                }
                                // Set whenever the Cmd order lookup returned rows.
                                clsVariables.gbCMDModDone = true;
                            }
                        }
                        else //BINARY SOCKET TRADE AFTER ORDER
                        {
                            // A Cmd trade serial row already exists, so the stored trade is
                            // updated instead of new rows being inserted.
                            DataTable dtTableCmdOrderTrade;
                            if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                            {
                                dtTableCmdOrderTrade = clsBALCommon.gobjclsTrdModify.GetCmdOrdersTraded(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), objMS_TRADE_CONF_RESP.BseTradeNumber, strBuySell);
                            }
                            else
                            {
                                dtTableCmdOrderTrade = clsBALCommon.gobjclsTrdModify.GetCmdOrdersTraded(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), (uint)objMS_TRADE_CONF_RESP.TradeNumber, strBuySell);
                            }

                            // The trade series is taken without increment, as on the derivative
                            // after-order path.
                            if (dtTableCmdOrderTrade.Rows.Count > 0)
                            {
                                intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableCmdOrderTrade.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            }
                            // Internal reference for the blotter refresh, read from the same first
                            // row.
                            dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableCmdOrderTrade.Rows[0]["ORD_INTERNALREFID"].ToString());
                            int intUpdateCmdOrd;
                            if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                            {
                                // The same argument list as UpdateDrvOrd, sent to the Cmd writer.
                                // The count it returns decides whether the modification is
                                // recorded.
                                intUpdateCmdOrd = clsBALCommon.gobjclsTrdModify.UpdateCmdOrd(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler), clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId), strAccCode, strTrdFlag, Convert.ToString(DateTime.Now), clsBALCommon.gobjclsFunction.ConvertToInt(objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode.ToString()), objMS_TRADE_CONF_RESP.QtyTraded, objMS_TRADE_CONF_RESP.BseTradeNumber, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), intTradeSeries, strBuySell);
                            }
                            else
                            {
                                intUpdateCmdOrd = clsBALCommon.gobjclsTrdModify.UpdateCmdOrd(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler), clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId), strAccCode, strTrdFlag, Convert.ToString(DateTime.Now), clsBALCommon.gobjclsFunction.ConvertToInt(objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode.ToString()), objMS_TRADE_CONF_RESP.QtyTraded, objMS_TRADE_CONF_RESP.TradeNumber, clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId), intTradeSeries, strBuySell);
                            }
                            // InsertUnsolicitedTrdMod gets the decoded structure and the original
                            // bytes only when at least one row was updated.
                            if (intUpdateCmdOrd > 0)
                            {
                                InsertUnsolicitedTrdMod(objMS_TRADE_CONF_RESP, data);
                            }

                            //DEFAULT TRIGGER

                            if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                            {
                                // Runs regardless of the update count.
                                clsBALCommon.gobjclsTrdModify.UpdateCmdOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, objMS_TRADE_CONF_RESP.BseTradeNumber);
                            }
                            else
                            {
                                clsBALCommon.gobjclsTrdModify.UpdateCmdOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, (uint)objMS_TRADE_CONF_RESP.TradeNumber);
                            }
                            // The currency flag is set on this path whether or not any rows were
                            // updated.
                            clsVariables.gbCMDModDone = true;
                        }

                        // The same window refreshes as the derivative branch, run after both
                        // currency paths.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.UpdateForm();
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
                        }
                        // Blotter refresh only when gstrAFI is true and the blotter is open.
                        if (clsVariables.gstrAFI && clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOITradeBust(dblInternalRefID);
                        }
                    }

                    //Trade Confirmation Messages for Equity Trades
                    if (objMS_TRADE_CONF_RESP.IntRespHeader.Segment.ToString() == "E")
                    {
                        // Equity branch. Unlike the other two, it only proceeds when the first
                        // trade-serial lookup returns rows; otherwise nothing is written and no
                        // window is refreshed.
                        DataTable dtTableOrder;
                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                        {
                            // Trade-serial lookup by trade number, side and exchange, using the
                            // BSE field when the exchange is BSE.
                            dtTableOrder = clsBALCommon.gobjclsTrdModify.GetTrdSerialNoOrders(objMS_TRADE_CONF_RESP.BseTradeNumber, strBuySell, strExch);
                        }
                        else
                        {
                            dtTableOrder = clsBALCommon.gobjclsTrdModify.GetTrdSerialNoOrders((uint)objMS_TRADE_CONF_RESP.TradeNumber, strBuySell, strExch);
                        }

                        if (dtTableOrder.Rows.Count > 0)
                        {
                            DataTable dtTableOrders;
                            if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                            {
                                // The second lookup uses the same keys. With rows, the stored
                                // serials drive new inserts; without rows, the default path below
                                // updates in place.
                                dtTableOrders = clsBALCommon.gobjclsTrdModify.GetOrderDetSerNo(objMS_TRADE_CONF_RESP.BseTradeNumber, strBuySell, strExch);
                            }
                            else
                            {
                                dtTableOrders = clsBALCommon.gobjclsTrdModify.GetOrderDetSerNo((uint)objMS_TRADE_CONF_RESP.TradeNumber, strBuySell, strExch);
                            }
                            if (dtTableOrders.Rows.Count > 0)
                            {
                                // Exact text "0" selects the fully-filled path, and any other text
                                // goes to the partially-filled path.
                                if (dtTableOrders.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0")
                                {
                                    // Both counters start from the stored trade serial, and
                                    // intSerNo is replaced after GetEqOrders.
                                    intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                    intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                    dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableOrders.Rows[0]["ORD_INTERNALREFID"].ToString());
                                    dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableOrders.Rows[0]["ORD_ORDER_NO"].ToString());
                                    // MsgCode assigned directly.
                                    intTrdSerNo = objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode;

                                    // For example, a stored trade serial of 4 gives trade series 5
                                    // for InsertIntoOrders.
                                    intTradeSeries += 1;
                                    intSerNo += 1;
                                    // Current order rows by order number, exchange and side. With
                                    // no rows, neither InsertIntoOrders nor GetUpdateOrders runs,
                                    // but gbEQModDone is still set.
                                    DataTable dtTableOrderss = clsBALCommon.gobjclsTrdModify.GetEqOrders(dblOrderNo, strExch, strBuySell);
                                    if (dtTableOrderss.Rows.Count > 0)
                                    {
                                        // The new row's serial is the stored ORD_SERIAL_NO plus
                                        // one, for example 7 gives 8.
                                        intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrderss.Rows[0]["ORD_SERIAL_NO"].ToString());
                                        intSerNo += 1;
                                        if (dtTableOrderss.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                                        {
                                            // An empty counter broker code becomes "CB".
                                            strCounterBrokerCode = "CB";
                                        }
                                        else
                                        {
                                            strCounterBrokerCode = dtTableOrderss.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                                        }
                                        // These four flags are read from the serial lookup's row,
                                        // not from the GetEqOrders row, and they are not among
                                        // InsertIntoOrders' arguments.
                                        strSource = dtTableOrders.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                        strOrdType = dtTableOrders.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                        strProdFlag = dtTableOrders.Rows[0]["Ord_Origin"].ToString();
                                        strProductId = dtTableOrders.Rows[0]["Ord_ProductID"].ToString();
                                        // Inserts from the serial lookup's table with the new
                                        // serial, client group, account code, counter-party code,
                                        // trade series, quantity text and MsgCode.
                                        clsBALCommon.gobjclsTrdModify.InsertIntoOrders(dtTableOrders, intSerNo, strClientGrp, strAccCode, strCntrPartyCode, intTradeSeries, strTradedQty, intTrdSerNo);
                                        if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                        {
                                            // Passes the serial lookup row's own ORD_SERIAL_NO,
                                            // not the incremented intSerNo. For example, 7 is
                                            // passed here while 8 went into InsertIntoOrders.
                                            clsBALCommon.gobjclsTrdModify.GetUpdateOrders(objMS_TRADE_CONF_RESP.BseTradeNumber, clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_SERIAL_NO"].ToString()), strBuySell, strExch);
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsTrdModify.GetUpdateOrders((uint)objMS_TRADE_CONF_RESP.TradeNumber, clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_SERIAL_NO"].ToString()), strBuySell, strExch);
                                        }
                                    }
                                }
                                else
                                {
                                    // Partially-filled equity order: serial, order number, trade
                                    // series, internal reference and flags come from the serial
                                    // lookup's row.
                                    intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableOrders.Rows[0]["ORD_ORDER_NO"].ToString());
                                    intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                    intTrdSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode.ToString());
                                    dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableOrders.Rows[0]["ORD_INTERNALREFID"].ToString());
                                    // Same "CB" default for an empty counter broker code.
                                    if (dtTableOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                                    {
                                        strCounterBrokerCode = "CB";
                                    }
                                    else
                                    {
                                        strCounterBrokerCode = dtTableOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                                    }
                                    strSource = dtTableOrders.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdType = dtTableOrders.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strProductId = dtTableOrders.Rows[0]["Ord_ProductID"].ToString();
                                    strProdFlag = dtTableOrders.Rows[0]["Ord_Origin"].ToString();

                                    // As in the other segments, the lookup below uses this order's
                                    // own number.
                                    intTradeSeries += 1;

                                    // Current order state by order number. Status, serial number
                                    // and order number all come from its first row and replace the
                                    // values read above.
                                    DataTable dtTableOrderss = clsBALCommon.gobjclsTrdModify.GetEqOrders(dblOrderNo, strExch, strBuySell);
                                    strOrdStatus = dtTableOrderss.Rows[0]["ORD_STATUS"].ToString();
                                    intSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrderss.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableOrderss.Rows[0]["ORD_ORDER_NO"].ToString());

                                    // For example, an ORD_SERIAL_NO of 7 gives 8 for the
                                    // InsertIntoOrders call that follows.
                                    intSerNo += 1;
                                    // The inserted row is built from the serial lookup's table,
                                    // but it is numbered with the serial taken from GetEqOrders.
                                    clsBALCommon.gobjclsTrdModify.InsertIntoOrders(dtTableOrders, intSerNo, strClientGrp, strAccCode, strCntrPartyCode, intTradeSeries, strTradedQty, intTrdSerNo);

                                    // Status "C" adds a status row and moves the serial on once
                                    // more, for example from 8 to 9.
                                    if (strOrdStatus == "C")
                                    {
                                        intSerNo += 1;
                                        // InsertIntoOrdersStatusC takes the trade series rather
                                        // than intSerNo. The incremented serial goes only to
                                        // GetUpdateSerNoClientCode on the next line.
                                        clsBALCommon.gobjclsTrdModify.InsertIntoOrdersStatusC(dtTableOrderss, intTradeSeries, strClientGrp, strAccCode, strCntrPartyCode);
                                        // Records serial 9 in the example against the order number
                                        // read again from the GetEqOrders row.
                                        clsBALCommon.gobjclsTrdModify.GetUpdateSerNoClientCode(intSerNo, clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableOrderss.Rows[0]["ORD_ORDER_NO"].ToString()));
                                    }

                                    if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                    {
                                        // As on the fully-filled path, the serial passed is the
                                        // serial lookup row's own unincremented ORD_SERIAL_NO.
                                        clsBALCommon.gobjclsTrdModify.GetUpdateOrders(objMS_TRADE_CONF_RESP.BseTradeNumber, clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_SERIAL_NO"].ToString()), strBuySell, strExch);
                                    }
                                    else
                                    {
                                        clsBALCommon.gobjclsTrdModify.GetUpdateOrders((uint)objMS_TRADE_CONF_RESP.TradeNumber, clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrders.Rows[0]["ORD_SERIAL_NO"].ToString()), strBuySell, strExch);
                                    }
                                }
                                // Set whenever the serial lookup returned rows, on both the
                                // fully-filled and partially-filled paths. No window is refreshed
                                // on those two paths.
                                clsVariables.gbEQModDone = true;
                            }
                            else
                            {
                                //DEFAULT INSERT INTO PART STREAM
                                if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                {
                                    // No order serial rows: dtTableOrder is reused to hold the
                                    // GetFromOrders result for this trade.
                                    dtTableOrder = clsBALCommon.gobjclsTrdModify.GetFromOrders(objMS_TRADE_CONF_RESP.BseTradeNumber, strBuySell, strExch);
                                }
                                else
                                {
                                    dtTableOrder = clsBALCommon.gobjclsTrdModify.GetFromOrders((uint)objMS_TRADE_CONF_RESP.TradeNumber, strBuySell, strExch);
                                }
                                if (dtTableOrder.Rows.Count > 0)
                                {
                                    // The stored trade series is kept without increment when a row
                                    // exists.
                                    intTradeSeries = clsBALCommon.gobjclsFunction.ConvertToInt(dtTableOrder.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                                }
                                // Internal reference for the blotter, taken from the same first
                                // row.
                                dblInternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTableOrder.Rows[0]["ORD_INTERNALREFID"].ToString());
                                // The CA client type is passed only to GetOrders on this default
                                // path.
                                string strCAClientType;
                                // Reads ClientId through getString, as elsewhere.
                                strCAClientType = Convert.ToString(clsBALCommon.gobjclsValidation.GetCAClientType(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId)));

                                int intOrdInsert;
                                if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                {
                                    // GetOrders takes the raw settler and client id, the CA client
                                    // type, account code, flag "C", MsgCode, quantity, trade
                                    // number, exchange, trade series and side, and returns a
                                    // count.
                                    intOrdInsert = clsBALCommon.gobjclsTrdModify.GetOrders(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler), clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId), strCAClientType, strAccCode, strTrdFlag, objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode, objMS_TRADE_CONF_RESP.QtyTraded, objMS_TRADE_CONF_RESP.BseTradeNumber, strExch, intTradeSeries, strBuySell);
                                }
                                else
                                {
                                    intOrdInsert = clsBALCommon.gobjclsTrdModify.GetOrders(clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.Settler), clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.ClientId), strCAClientType, strAccCode, strTrdFlag, objMS_TRADE_CONF_RESP.IntRespHeader.MsgCode, objMS_TRADE_CONF_RESP.QtyTraded, objMS_TRADE_CONF_RESP.TradeNumber, strExch, intTradeSeries, strBuySell);
                                }

                                // A positive count records the modification with the decoded
                                // structure and the original bytes; zero or less skips it.
                                if (intOrdInsert > 0)
                                {
                                    InsertUnsolicitedTrdMod(objMS_TRADE_CONF_RESP, data);
                                }

                                //DEFAULT TRIGGER
                                if (clsBALCommon.gobjclsFunction.getString(objMS_TRADE_CONF_RESP.IntRespHeader.ExcgId).Equals("BSE"))
                                {
                                    // This runs whatever GetOrders returned, calling
                                    // UpdateDrvOrdersAfterUnsolicitedTrdMod with exchange, side
                                    // and the per-exchange trade number.
                                    clsBALCommon.gobjclsTrdModify.UpdateDrvOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, objMS_TRADE_CONF_RESP.BseTradeNumber);
                                }
                                else
                                {
                                    clsBALCommon.gobjclsTrdModify.UpdateDrvOrdersAfterUnsolicitedTrdMod(strExch, strBuySell, (uint)objMS_TRADE_CONF_RESP.TradeNumber);
                                }
                                // The equity flag is set on this default path as well.
                                clsVariables.gbEQModDone = true;

                                // Only this default equity path refreshes windows, with the
                                // blotter first and only when gstrAFI is true.
                                if (clsVariables.gstrAFI && clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOITradeBust(dblInternalRefID);
                                }
                                // The pending-order window is refreshed if it is open.
                                if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrder.UpdateForm();
                                }
                                // Last step on this path: the previous-trades window is refreshed
                                // if it is open.
                                if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
                                }
                            }
                        } //End of if loop for DataTable dtTableOrder
                    }   //End of if loop for MS_TRADE_CONF Variable for EQ Trades
                } // If loop of Client Code Error 
            }
            catch (Exception ex)
            {
                // Any exception from decoding, lookups, row indexing or writes ends processing at
                // that step and is logged with High criticality. Writes already made before the
                // failure stay in place, and the caller sees no error.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eoNET, "MDI", "mobjBcastSocketLayer_TC_TRADE_MOD_CONF_RESP_Recieved", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black,
                      string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.OILogInformation);
            }

        }
    }
}
