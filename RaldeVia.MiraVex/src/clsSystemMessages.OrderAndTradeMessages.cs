/*
 * Turns raw spread-order, order, give-up and trade responses into rows for the system-message
 * display. Each public handler follows the same path. It converts the received byte buffer into
 * its structure with clsBALCommon.ConvertByteTOStructure and calls the structure's twiddle step.
 * It drops the message if the entity or operator-client filter rejects it. It then fills a fresh
 * ShowMessages with side, client, exchange, symbol, quantities and a status picked from the
 * transcode, and sets the shared SysMsgForeColor from side and exchange. Finally it passes the
 * structure and status to a CreateMessage overload and the ShowMessages with its segment to
 * ProcessMessage. Exceptions are logged as critical and not rethrown.
 */
using System;

using RaldeVia.BRAVERELComponentLayer;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        /// <summary>
        /// Handles spread responses decoded as OE_RESPONSE_SPREAD_2L. The side label comes from
        /// OrderType, and the status comes from the entry, modify or cancel transcode of either the
        /// currency or the derivative family. Contract name, product type and expiry returned by
        /// CreateMessage are copied into the ShowMessages before ProcessMessage runs. Quantity is
        /// taken from the first leg only.
        /// </summary>
        public static void SpreadOrderMsgs(SysMsgEntry dataReceived)
        {
            try
            {
                ShowMessages g_StoreMsgs = new ShowMessages();
                InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L OE_RESPONSE_SPREAD_2 = new InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L();
                // The instance created on the line above only supplies GetType for the conversion
                // and is replaced by the converted result. Twiddle is called before any field is
                // read, so every check below sees the structure as that call leaves it.
                OE_RESPONSE_SPREAD_2 = (InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, OE_RESPONSE_SPREAD_2.GetType());
                OE_RESPONSE_SPREAD_2.Twiddle();

                // Entity filter: the message is dropped only when the decoded EntityId differs
                // from clsVariables.gstrEntityID and the login UserType is 'H'. Users of any other
                // type see messages for every entity, subject to the operator filter further down.
                if (clsBALCommon.gobjclsFunction.getString(OE_RESPONSE_SPREAD_2.EntityId) != clsVariables.gstrEntityID && clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    return;
                }

                string buysell;
                // OrderType 21 becomes "BSP" and 22 becomes "SSP". Any other value is shown as its
                // number; for example, 23 becomes "23", and such labels match none of the colour
                // branches below.
                if (OE_RESPONSE_SPREAD_2.OrderType == 21)
                {
                    buysell = "BSP";
                }
                else if (OE_RESPONSE_SPREAD_2.OrderType == 22)
                {
                    buysell = "SSP";
                }
                else
                {
                    buysell = OE_RESPONSE_SPREAD_2.OrderType.ToString();
                }
                g_StoreMsgs.transcode = (int)dataReceived.transcode;
                g_StoreMsgs.buySellIndicator = (buysell);
                g_StoreMsgs.client = clsBALCommon.gobjclsFunction.getString(OE_RESPONSE_SPREAD_2.clientid);
                g_StoreMsgs.custId = clsBALCommon.gobjclsFunction.getString(OE_RESPONSE_SPREAD_2.Settlor);
                g_StoreMsgs.exch = clsBALCommon.gobjclsFunction.getString(OE_RESPONSE_SPREAD_2.IntRespHeader.ExcgId);
                // Only Spread_leg[0] is read. If that leg is absent, the indexer throws, the catch
                // logs the exception, and no message is shown. Original quantity, price, traded
                // quantity and security id stay empty for spreads.
                g_StoreMsgs.totalQty = OE_RESPONSE_SPREAD_2.Spread_leg[0].TotalQty.ToString();
                g_StoreMsgs.originalQty = string.Empty;
                g_StoreMsgs.price = string.Empty;
                g_StoreMsgs.tradedQty = string.Empty;
                g_StoreMsgs.secId = string.Empty;

                // Each status is shared by a currency transcode and a derivative transcode. Any
                // other transcode falls to default and leaves status as ShowMessages initialised
                // it; that value is what CreateMessage and ProcessMessage then receive.
                switch (dataReceived.transcode)
                {
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OE_RESP:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP:
                        {
                            g_StoreMsgs.status = "SENT TO EXCHANGE";
                            break;
                        }

                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OM_RESP:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MODIFY_RESP:
                        {
                            g_StoreMsgs.status = "MODIFIED";
                            break;
                        }

                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OC_RESP:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_CANCEL_RESP:
                        {
                            g_StoreMsgs.status = "CANCELLED";
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }

                // SysMsgForeColor is shared static state and is set before the operator filter, so
                // a message that filter later drops still changes the colour. Only "BSP" or "SSP"
                // on NSE or BSE assign it. Any other combination keeps the colour left by the
                // previous message.
                if (g_StoreMsgs.buySellIndicator == "BSP" && g_StoreMsgs.exch == "NSE")
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "SSP" && g_StoreMsgs.exch == "NSE")
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "BSP" && g_StoreMsgs.exch == "BSE")
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "SSP" && g_StoreMsgs.exch == "BSE")
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }


                // For an OPERATOR_SPEEDEX_USER login, messages for other clients are dropped. Only
                // the message's client id is trimmed before it is compared with
                // clsVariables.gstrClientId.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (g_StoreMsgs.client.Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }
                }
                string strContractName;
                string prodType;
                string expDate;

                // CreateMessage receives the decoded spread and the chosen status. It returns
                // contract name, product type and expiry through out parameters, which fill
                // symbol, instrument and securitydetails. This call has to come before
                // ProcessMessage, because ProcessMessage reads those fields.
                CreateMessage(OE_RESPONSE_SPREAD_2, g_StoreMsgs.status, out strContractName, out prodType, out expDate);

                g_StoreMsgs.symbol = strContractName;
                g_StoreMsgs.instrument = prodType;
                g_StoreMsgs.securitydetails = expDate;


                // The segment is passed as the string form of the response header's Segment value.
                ProcessMessage(g_StoreMsgs, OE_RESPONSE_SPREAD_2.IntRespHeader.Segment.ToString());
                
            }
            catch (Exception ex)
            {
                // All failures in this handler, including conversion errors and an absent first
                // leg, end here. They are logged as critical with red output, and the caller gets
                // no sign that the message was skipped.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "SpreadOrderMsgs", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Handles plain order responses. clsVariables.oldORS picks which structure layout is
        /// decoded and which CreateMessage and ErrorMessageString overloads are used. Status is
        /// chosen from the transcode. Error and block transcodes also trigger an error-text step,
        /// and cancel confirmations get " &amp; CONFIRMED" appended before display.
        /// </summary>
        public static void OrderMsgs(SysMsgEntry dataReceived)
        {
            try
            {
                ShowMessages g_StoreMsgs = new ShowMessages();

                // When oldORS is 1, the buffer is decoded as ORDER_OLD and the Old overloads are
                // used. Any other value uses the ORDER layout in the else branch. The two branches
                // otherwise run the same steps in the same order, so a change to one usually needs
                // the matching change in the other.
                if (clsVariables.oldORS == 1)
                {
                    InteractiveLib.InteractiveStructure.ORDER_OLD ORDER = new InteractiveLib.InteractiveStructure.ORDER_OLD();
                    ORDER = (InteractiveLib.InteractiveStructure.ORDER_OLD)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, ORDER.GetType());
                    ORDER.Twiddle();

                    // Same entity filter as the spread handler: a 'H' login only sees messages
                    // whose EntityId matches clsVariables.gstrEntityID.
                    if (clsBALCommon.gobjclsFunction.getString(ORDER.EntityId) != clsVariables.gstrEntityID && clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        return;
                    }
                    g_StoreMsgs.transcode = (int)dataReceived.transcode;
                    // The side is the string form of BuyOrSell. The colour checks below accept
                    // both the "1"/"2" form and the "B"/"S" form.
                    g_StoreMsgs.buySellIndicator = ORDER.BuyOrSell.ToString();
                    g_StoreMsgs.client = clsBALCommon.gobjclsFunction.getString(ORDER.ClientId);
                    g_StoreMsgs.custId = clsBALCommon.gobjclsFunction.getString(ORDER.Settlor);
                    g_StoreMsgs.exch = clsBALCommon.gobjclsFunction.getString(ORDER.IntRespHeader.ExcgId);

                    // In segment "E", the raw SecurityId is shown as the symbol, instrument is
                    // "EQUITY" and secId is left empty. Other segments go through GetSymbol with
                    // exchange and security id, which takes instrument and securitydetails by ref,
                    // and secId keeps the raw id.
                    if (ORDER.IntRespHeader.Segment.ToString() == "E")
                    {
                        g_StoreMsgs.symbol = clsBALCommon.gobjclsFunction.getString(ORDER.SecurityId);
                        g_StoreMsgs.instrument = "EQUITY";
                        g_StoreMsgs.secId = string.Empty;
                    }
                    else
                    {
                        g_StoreMsgs.symbol = GetSymbol(clsBALCommon.gobjclsFunction.getString(ORDER.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(ORDER.SecurityId), ref g_StoreMsgs.instrument, ref g_StoreMsgs.securitydetails);
                        g_StoreMsgs.secId = clsBALCommon.gobjclsFunction.getString(ORDER.SecurityId);
                    }
                    g_StoreMsgs.totalQty = ORDER.TotalQty.ToString();
                    g_StoreMsgs.originalQty = string.Empty;
                    g_StoreMsgs.price = string.Empty;
                    g_StoreMsgs.tradedQty = string.Empty;
                    // A Reserved field that reads "7" after trimming marks the row as algo. Other
                    // values leave algo at its initial value.
                    if (clsBALCommon.gobjclsFunction.getString(ORDER.Reserved).Trim() == "7")
                    {
                        g_StoreMsgs.algo = true;
                    }
                    // The three error transcodes share "REJECTED". Transcodes not listed here fall
                    // to default and leave status unassigned by this method.
                    switch (dataReceived.transcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP:
                            {
                                g_StoreMsgs.status = "MktToLimit";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE:
                            {
                                g_StoreMsgs.status = "FREEZE";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP:
                            {
                                g_StoreMsgs.status = "CONFIRMED";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP:
                            {
                                g_StoreMsgs.status = "REJECTED";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP:
                            {
                                g_StoreMsgs.status = "MODIFIED & CONFIRMED";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP:
                            {
                                g_StoreMsgs.status = "CANCELLED";
                                break;
                            }
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_STOP_LOSS_ORDER_TRIG_RESP:
                            {
                                g_StoreMsgs.status = "SLTriggered";
                                break;
                            }
                        case clsConstantsEnums.EnumInternalTranscode.TC_OE_BLOCK_RESP:
                            {
                                g_StoreMsgs.status = "GTDt ORDERS BLOCKED";
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                    // "1" and "2" match in the first two tests whatever the exchange, while "B"
                    // and "S" need NSE or BSE. For example, "B" from MCX matches none of the
                    // tests, and SysMsgForeColor keeps its previous value.
                    if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && g_StoreMsgs.exch == "NSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && g_StoreMsgs.exch == "NSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }
                    else if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && g_StoreMsgs.exch == "BSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && g_StoreMsgs.exch == "BSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }


                    // Operator filter: for an OPERATOR_SPEEDEX_USER login, messages whose trimmed
                    // client id differs from clsVariables.gstrClientId are dropped here. This
                    // happens after the colour has already been set.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (g_StoreMsgs.client.Trim() != clsVariables.gstrClientId)
                        {
                            return;
                        }
                    }
                    // CreateMessageOld receives the status before any " & CONFIRMED" suffix is
                    // added below. For a cancel confirmation it therefore gets "CANCELLED".
                    CreateMessageOld(ORDER, g_StoreMsgs.status);
                    // For the three error transcodes and TC_OE_BLOCK_RESP, ProcessMessage runs
                    // here and ErrorMessageStringOld follows. The unconditional ProcessMessage
                    // below then runs as well, so these transcodes reach ProcessMessage twice with
                    // the same ShowMessages.
                    if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OE_BLOCK_RESP)
                    {
                        ProcessMessage(g_StoreMsgs, ORDER.IntRespHeader.Segment.ToString());
                        ErrorMessageStringOld(ORDER);
                    }
                    // Trace for TC_INT_OC_CONFIRMATION_RESP: the switch set "CANCELLED",
                    // CreateMessageOld got that value, and ProcessMessage below receives
                    // "CANCELLED & CONFIRMED".
                    if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP)
                    {
                        g_StoreMsgs.status = g_StoreMsgs.status + " & CONFIRMED";
                    }
                    ProcessMessage(g_StoreMsgs, ORDER.IntRespHeader.Segment.ToString());
                }
                else
                {
                    // The ORDER layout is used whenever oldORS is not 1. It uses the non-Old
                    // CreateMessage and ErrorMessageString overloads.
                    InteractiveLib.InteractiveStructure.ORDER ORDER = new InteractiveLib.InteractiveStructure.ORDER();
                    ORDER = (InteractiveLib.InteractiveStructure.ORDER)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, ORDER.GetType());
                    ORDER.Twiddle();

                    // A 'H' login drops messages from other entities, exactly as in the old-layout
                    // branch.
                    if (clsBALCommon.gobjclsFunction.getString(ORDER.EntityId) != clsVariables.gstrEntityID && clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        return;
                    }
                    g_StoreMsgs.transcode = (int)dataReceived.transcode;
                    g_StoreMsgs.buySellIndicator = ORDER.BuyOrSell.ToString();
                    g_StoreMsgs.client = clsBALCommon.gobjclsFunction.getString(ORDER.ClientId);
                    g_StoreMsgs.custId = clsBALCommon.gobjclsFunction.getString(ORDER.Settlor);
                    g_StoreMsgs.exch = clsBALCommon.gobjclsFunction.getString(ORDER.IntRespHeader.ExcgId);

                    // The segment "E" test and the GetSymbol path match the old-layout branch, so
                    // symbol, instrument and secId follow the same rules.
                    if (ORDER.IntRespHeader.Segment.ToString() == "E")
                    {
                        g_StoreMsgs.symbol = clsBALCommon.gobjclsFunction.getString(ORDER.SecurityId);
                        g_StoreMsgs.instrument = "EQUITY";
                        g_StoreMsgs.secId = string.Empty;
                    }
                    else
                    {
                        g_StoreMsgs.symbol = GetSymbol(clsBALCommon.gobjclsFunction.getString(ORDER.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(ORDER.SecurityId), ref g_StoreMsgs.instrument, ref g_StoreMsgs.securitydetails);
                        g_StoreMsgs.secId = clsBALCommon.gobjclsFunction.getString(ORDER.SecurityId);
                    }
                    g_StoreMsgs.totalQty = ORDER.TotalQty.ToString();
                    g_StoreMsgs.originalQty = string.Empty;
                    g_StoreMsgs.price = string.Empty;
                    g_StoreMsgs.tradedQty = string.Empty;
                    if (clsBALCommon.gobjclsFunction.getString(ORDER.Reserved).Trim() == "7")
                    {
                        g_StoreMsgs.algo = true;
                    }
                    // This status mapping must stay identical to the one in the old-layout branch
                    // so both layouts show the same text for a transcode.
                    switch (dataReceived.transcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP:
                            {
                                g_StoreMsgs.status = "MktToLimit";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE:
                            {
                                g_StoreMsgs.status = "FREEZE";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP:
                            {
                                g_StoreMsgs.status = "CONFIRMED";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP:
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP:
                            {
                                g_StoreMsgs.status = "REJECTED";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP:
                            {
                                g_StoreMsgs.status = "MODIFIED & CONFIRMED";
                                break;
                            }

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP:
                            {
                                g_StoreMsgs.status = "CANCELLED";
                                break;
                            }
                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_STOP_LOSS_ORDER_TRIG_RESP:
                            {
                                g_StoreMsgs.status = "SLTriggered";
                                break;
                            }
                        case clsConstantsEnums.EnumInternalTranscode.TC_OE_BLOCK_RESP:
                            {
                                g_StoreMsgs.status = "GTDt ORDERS BLOCKED";
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                    // The colour rules are the same as in the old-layout branch. A side outside
                    // "1", "2", "B" and "S", or "B"/"S" from an exchange other than NSE or BSE,
                    // leaves the colour unchanged.
                    if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && g_StoreMsgs.exch == "NSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && g_StoreMsgs.exch == "NSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }
                    else if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && g_StoreMsgs.exch == "BSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && g_StoreMsgs.exch == "BSE"))
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }


                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (g_StoreMsgs.client.Trim() != clsVariables.gstrClientId)
                        {
                            return;
                        }
                    }
                    // The status passed here has no suffix yet. Only ProcessMessage sees the " &
                    // CONFIRMED" form for cancel confirmations.
                    CreateMessage(ORDER, g_StoreMsgs.status);
                    // Error and block transcodes are processed here, then ErrorMessageString runs,
                    // and then they are processed again by the final call below.
                    if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP || dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OE_BLOCK_RESP)
                    {
                        ProcessMessage(g_StoreMsgs, ORDER.IntRespHeader.Segment.ToString());
                        ErrorMessageString(ORDER);
                    }
                    // Appending after CreateMessage is what keeps the two receivers' texts
                    // different. For example, "CANCELLED" goes to CreateMessage and "CANCELLED &
                    // CONFIRMED" goes to ProcessMessage.
                    if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP)
                    {
                        g_StoreMsgs.status = g_StoreMsgs.status + " & CONFIRMED";
                    }
                    ProcessMessage(g_StoreMsgs, ORDER.IntRespHeader.Segment.ToString());
                }
            }
            catch (Exception ex)
            {
                // Failures in either layout branch are logged here under the OrderMsgs name and
                // are not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "OrderMsgs", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Handles give-up confirmation responses decoded as MS_GIVEUP_CONF_RESP. Traded quantity
        /// and price are shown, and status is set from whether the transcode confirms a rejection
        /// or an approval.
        /// </summary>
        public static void GiveUpMsgs(SysMsgEntry dataReceived)
        {
            try
            {
                ShowMessages g_StoreMsgs = new ShowMessages();

                InteractiveLib.InteractiveStructure.MS_GIVEUP_CONF_RESP g_MS_GIVEUP_CONF_RESP = new InteractiveLib.InteractiveStructure.MS_GIVEUP_CONF_RESP();
                g_MS_GIVEUP_CONF_RESP = (InteractiveLib.InteractiveStructure.MS_GIVEUP_CONF_RESP)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, g_MS_GIVEUP_CONF_RESP.GetType());
                // Twiddle is called on the converted give-up structure before the entity check
                // reads EntityId.
                g_MS_GIVEUP_CONF_RESP.Twiddle();
                if (clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.EntityId) != clsVariables.gstrEntityID && clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    return;
                }
                g_StoreMsgs.transcode = (int)dataReceived.transcode;
                g_StoreMsgs.buySellIndicator = g_MS_GIVEUP_CONF_RESP.BuyOrSell.ToString();
                g_StoreMsgs.client = clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.clientid);
                // No settlor is read for give-ups, so custId is empty.
                g_StoreMsgs.custId = string.Empty;
                g_StoreMsgs.exch = clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.IntRespHeader.ExcgId);
                g_StoreMsgs.symbol = clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.SecurityId);
                if (g_MS_GIVEUP_CONF_RESP.IntRespHeader.Segment.ToString() == "E")
                {
                    g_StoreMsgs.symbol = clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.SecurityId);
                    g_StoreMsgs.instrument = "EQUITY";
                    g_StoreMsgs.secId = string.Empty;
                }
                else
                {
                    g_StoreMsgs.symbol = GetSymbol(clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.SecurityId), ref g_StoreMsgs.instrument, ref g_StoreMsgs.securitydetails);
                    g_StoreMsgs.secId = clsBALCommon.gobjclsFunction.getString(g_MS_GIVEUP_CONF_RESP.SecurityId);
                }
                // Traded quantity and trade price come from the response. Original and total
                // quantity stay empty.
                g_StoreMsgs.tradedQty = g_MS_GIVEUP_CONF_RESP.QtyTraded.ToString();
                g_StoreMsgs.originalQty = string.Empty;
                g_StoreMsgs.price = g_MS_GIVEUP_CONF_RESP.TradePrice.ToString();
                g_StoreMsgs.totalQty = string.Empty;

                // Only the two give-up confirmation transcodes produce text. Any other transcode
                // reaching this handler gets an empty status, which both CreateMessage and
                // ProcessMessage then receive.
                if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_REJ_CONFIRM_TM)
                {
                    g_StoreMsgs.status = "REJECTION CONFIRMED";
                }
                else if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_APP_CONFIRM_TM)
                {
                    g_StoreMsgs.status = "APPROVAL CONFIRMED";
                }
                else
                {
                    g_StoreMsgs.status = string.Empty;
                }

                // Same side and exchange colour rules as the order handler: numeric sides colour
                // on any exchange, and letter sides only on NSE or BSE.
                if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && g_StoreMsgs.exch == "NSE"))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && g_StoreMsgs.exch == "NSE"))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && g_StoreMsgs.exch == "BSE"))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && g_StoreMsgs.exch == "BSE"))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                // For an OPERATOR_SPEEDEX_USER login, the give-up is dropped unless its trimmed
                // client id matches clsVariables.gstrClientId.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (g_StoreMsgs.client.Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }
                }
                // The give-up overload of CreateMessage runs before ProcessMessage, and no suffix
                // is added to the status between the two calls.
                CreateMessage(g_MS_GIVEUP_CONF_RESP, g_StoreMsgs.status);
                ProcessMessage(g_StoreMsgs, g_MS_GIVEUP_CONF_RESP.IntRespHeader.Segment.ToString());
            }
            catch (Exception ex)
            {
                // Conversion or lookup failures for a give-up are logged as critical and
                // swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "GiveUpMsgs", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Handles trade confirmation and trade modification responses decoded as
        /// MS_TRADE_CONF_RESP. It shows traded and remaining quantities and the trade price, and
        /// sets status from the trade transcode. MCX is also included in the colour rules.
        /// </summary>
        public static void TradeMsgs(SysMsgEntry dataReceived)
        {
            try
            {
                ShowMessages g_StoreMsgs = new ShowMessages();

                InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP g_MS_TRADE_CONF_RESP = new InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP();
                g_MS_TRADE_CONF_RESP = (InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, g_MS_TRADE_CONF_RESP.GetType());
                // On this structure the conversion step is named twiddle in lower case. It is
                // called before any field is read.
                g_MS_TRADE_CONF_RESP.twiddle();

                if (clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.EntityId) != clsVariables.gstrEntityID && clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    return;
                }

                g_StoreMsgs.transcode = (int)dataReceived.transcode;
                g_StoreMsgs.buySellIndicator = g_MS_TRADE_CONF_RESP.BuyOrSell.ToString();
                g_StoreMsgs.client = clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.ClientId);
                // custId comes from the Settler field of the trade response.
                g_StoreMsgs.custId = clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.Settler);
                g_StoreMsgs.exch = clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.IntRespHeader.ExcgId);
                g_StoreMsgs.symbol = clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.SecurityId);

                if (g_MS_TRADE_CONF_RESP.IntRespHeader.Segment.ToString() == "E")
                {
                    g_StoreMsgs.symbol = clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.SecurityId);
                    g_StoreMsgs.instrument = "EQUITY";
                    g_StoreMsgs.secId = string.Empty;
                }
                else
                {
                    g_StoreMsgs.symbol = GetSymbol(clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.SecurityId), ref g_StoreMsgs.instrument, ref g_StoreMsgs.securitydetails);
                    g_StoreMsgs.secId = clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.SecurityId);
                }
                g_StoreMsgs.tradedQty = g_MS_TRADE_CONF_RESP.QtyTraded.ToString();
                // originalQty holds QtyRemaining. For example, with QtyTraded 100 and QtyRemaining
                // 200, tradedQty becomes "100" and originalQty becomes "200".
                g_StoreMsgs.originalQty = g_MS_TRADE_CONF_RESP.QtyRemaining.ToString();
                g_StoreMsgs.price = g_MS_TRADE_CONF_RESP.TradePrice.ToString();
                g_StoreMsgs.totalQty = string.Empty;
                // A Reserved value of "7" after trimming marks the trade as algo, as in the order
                // handler.
                if (clsBALCommon.gobjclsFunction.getString(g_MS_TRADE_CONF_RESP.Reserved).Trim() == "7")
                {
                    g_StoreMsgs.algo = true;
                }
                // Both trade-modify transcodes show "MODIFIED & CONFIRMED". Transcodes not named
                // in this chain get an empty status.
                if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_TRADE_MOD_CONF_RESP ||
                    dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRD_MOD_RESP)
                {
                    g_StoreMsgs.status = "MODIFIED & CONFIRMED";
                }
                else if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_TRADE_MOD_REJECT_RESP)
                {
                    g_StoreMsgs.status = "REJECTED MODIFICATION";
                }
                else if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CAN_CONF_RESP)
                {
                    g_StoreMsgs.status = "CANCELLATION CONFIRMED";
                }
                else if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONF_RESP)
                {
                    g_StoreMsgs.status = "TRADED";
                }
                else
                {
                    g_StoreMsgs.status = string.Empty;
                }

                // Unlike the other handlers, "B"/"S" also colour when the exchange is MCX. For
                // example, "S" from MCX takes UserSellBackColor, while "S" from an exchange
                // outside NSE, MCX and BSE leaves the colour unchanged.
                if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && (g_StoreMsgs.exch == "NSE" || g_StoreMsgs.exch == "MCX")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && (g_StoreMsgs.exch == "NSE" || g_StoreMsgs.exch == "MCX")))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "1" || (g_StoreMsgs.buySellIndicator == "B" && g_StoreMsgs.exch == "BSE"))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if (g_StoreMsgs.buySellIndicator == "2" || (g_StoreMsgs.buySellIndicator == "S" && g_StoreMsgs.exch == "BSE"))
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }
                // For an OPERATOR_SPEEDEX_USER login, trades for other clients are dropped after
                // the colour has been set.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (g_StoreMsgs.client.Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }
                }
                // The trade overload of CreateMessage receives the decoded trade and its status,
                // then ProcessMessage receives the filled row and the segment string.
                CreateMessage(g_MS_TRADE_CONF_RESP, g_StoreMsgs.status);
                ProcessMessage(g_StoreMsgs, g_MS_TRADE_CONF_RESP.IntRespHeader.Segment.ToString());
            }
            catch (Exception ex)
            {
                // Trade handling failures are logged as critical under the TradeMsgs name and do
                // not reach the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "TradeMsgs", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
