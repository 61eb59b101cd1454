/*
 * Builds the text and time stamp shown as a system message for three kinds of response: bracket
 * (cover) order legs, buyback offer applications and XSIP mutual fund replies. Each builder writes
 * its result into the shared clsBALCommon.gobjclsSystemMessages object by setting SysMessage and
 * then Time, so whatever reads that object sees the last builder that ran. OfferBuyBackRespMsgs is
 * the only entry point here that starts from raw bytes. It decodes them into a
 * BUYBACK_APPLICATION_RESP, fills a ShowMessages queue entry, uses the transcode to pick
 * CreateOfferMessage or CreateOfferExchMessage, sets the message colour and then hands the entry
 * to ProcessMessage. The builders catch their own exceptions and log them, so a malformed response
 * leaves the previous SysMessage or Time in place instead of reaching the caller.
 */
using System;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        #region Functions--------------------------------------
        /// <summary>
        /// Composes the system message for one leg of a bracket order response, chosen by legNo,
        /// and stamps it with exchange-adjusted local time. legNo must be a valid index into
        /// Bracket_Leg_Details and AtCommonStruct must have an element 0. Otherwise the indexing
        /// throws, the exception is logged, and SysMessage keeps its earlier value.
        /// </summary>
        public static void CreateCovMessage2(AT_BRACKET_ORDER_RESP oeResp, int legNo)
        {
            string strBuySell = string.Empty;
            string strPrice = string.Empty;
            double conval = 1; string dmessage = string.Empty;

            try
            {

                // "1" or "B" reads as Buy and "2" or "S" as Sell. Any other side code leaves
                // strBuySell empty, so the message shows nothing between the separators.
                if (clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "1" || clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "B")
                {
                    strBuySell = "Buy";
                }
                else if (clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "2" || clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "S")
                {
                    strBuySell = "Sell";
                }

                // A price whose text form is exactly "0" is shown as MKT. Any other price is shown
                // with two decimals, so 101.5 becomes "101.50".
                if (oeResp.Bracket_Leg_Details[legNo].Price.ToString() == "0")
                {
                    strPrice = "MKT";
                }
                else
                {
                    strPrice = oeResp.Bracket_Leg_Details[legNo].Price.ToString("f2");
                }

                // Segment "D" gets contract details plus cover order flags in place of the bare
                // security id used by every other segment.
                if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    // ContractDetails is keyed by the leg's internal order number, exchange and
                    // security. It returns the descriptive text and also writes conval through its
                    // out parameter.
                    dmessage = ContractDetails(oeResp.Bracket_Leg_Details[legNo].MarginPlusOrderNumber.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId), out conval);
                    // Appends the open/close, cover, book type, trigger, IOC, market, disclosed
                    // quantity, validity and settlor text built by Order_DetailsCovDrv. The total
                    // disclosed quantity and settlor come from the response as a whole, not from
                    // the leg.
                    dmessage = dmessage + Order_DetailsCovDrv(clsBALCommon.gobjclsFunction.getString(oeResp.OpenCLoseFlag), clsBALCommon.gobjclsFunction.getString(oeResp.CoverUncoverFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BookType), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].DayFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].IOCFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].MktFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].StopLossFlag), clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].Settlor), oeResp.Bracket_Leg_Details[legNo].TriggerPrice, oeResp.DiscQty, clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ProCli));
                    // Amount is TotalQty times the leg price, converted without fixed formatting.
                    // For example, 10 × 101.5 gives "1015". A market leg with price 0 shows Amount
                    // 0 even though Price reads MKT.
                    clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.Bracket_Leg_Details[legNo].MarginPlusOrderNumber.ToString()
                                       + " : " + strBuySell + dmessage + " : Price: " + strPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Bracket_Leg_Details[legNo].Price)
                                       + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                }
                else
                {
                    // Outside segment "D", the security id is printed directly and no contract
                    // lookup or flag text is added.
                    clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.Bracket_Leg_Details[legNo].MarginPlusOrderNumber.ToString()
                                       + " : " + strBuySell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + strPrice
                                       + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Bracket_Leg_Details[legNo].Price)
                                       + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                }

                // Time is the machine's local clock moved by a per-exchange offset in seconds
                // taken from clsVariables.ExchUserDetail. An offset of 3 shows a time three
                // seconds ahead of the local clock.
                DateTime currentTime = DateTime.Now;
                string exID = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);

                // The ExchUserDetail slot depends on segment and exchange: E with NSE uses 0, E
                // with BSE uses 4, D with NSE uses 1 and D with BSE uses 5. Any other combination
                // leaves Time unchanged from the previous message.
                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    if (exID == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (exID == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    if (exID == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (exID == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).ToString(_timeStringFormat);
                    }

                }
            }
            catch (Exception ex)
            {
                // The failure is logged under this method's name and is not rethrown, so callers
                // cannot tell that the message was not rebuilt.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateCovMessage2", "", ex, "", clsConstantsEnums.EnumCriticality.Information,
                      clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }
        /// <summary>
        /// Runs the same steps as CreateCovMessage2, with the same text layout and time slots,
        /// against the AT_BRACKET_ORDER_RESP_OLD structure. A format change made in one method
        /// needs the same change here so both kinds of response read alike.
        /// </summary>
        public static void CreateCovMessage2Old(AT_BRACKET_ORDER_RESP_OLD oeResp, int legNo)
        {
            string strBuySell = string.Empty;
            string strPrice = string.Empty;
            double conval = 1; string dmessage = string.Empty;

            try
            {

                if (clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "1" || clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "B")
                {
                    strBuySell = "Buy";
                }
                else if (clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "2" || clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BuyOrSell) == "S")
                {
                    strBuySell = "Sell";
                }

                if (oeResp.Bracket_Leg_Details[legNo].Price.ToString() == "0")
                {
                    strPrice = "MKT";
                }
                else
                {
                    strPrice = oeResp.Bracket_Leg_Details[legNo].Price.ToString("f2");
                }

                if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    dmessage = ContractDetails(oeResp.Bracket_Leg_Details[legNo].MarginPlusOrderNumber.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId), out conval);
                    dmessage = dmessage + Order_DetailsCovDrv(clsBALCommon.gobjclsFunction.getString(oeResp.OpenCLoseFlag), clsBALCommon.gobjclsFunction.getString(oeResp.CoverUncoverFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].BookType), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].DayFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].IOCFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].MktFlag), clsBALCommon.gobjclsFunction.getString(oeResp.Bracket_Leg_Details[legNo].StopLossFlag), clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].Settlor), oeResp.Bracket_Leg_Details[legNo].TriggerPrice, oeResp.DiscQty, clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ProCli));
                    clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.Bracket_Leg_Details[legNo].MarginPlusOrderNumber.ToString()
                                       + " : " + strBuySell + dmessage + " : Price: " + strPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Bracket_Leg_Details[legNo].Price)
                                       + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                }
                else
                {
                    clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.Bracket_Leg_Details[legNo].MarginPlusOrderNumber.ToString()
                                       + " : " + strBuySell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + strPrice
                                       + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Bracket_Leg_Details[legNo].Price)
                                       + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.AtCommonStruct[0].ClientId);
                }

                DateTime currentTime = DateTime.Now;
                string exID = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);

                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    if (exID == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (exID == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    if (exID == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (exID == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).ToString(_timeStringFormat);
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateCovMessage2Old", "", ex, "", clsConstantsEnums.EnumCriticality.Information,
                      clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Returns the flag portion of a derivative cover order message by joining short fragments.
        /// Empty or unrecognised flag values contribute nothing. For example, OpenClose "O",
        /// CoverUncover "C", Day "1" and everything else empty or zero gives "O C " +
        /// getBookType(bookTyp) + " " + " DAY ".
        /// </summary>
        public static string Order_DetailsCovDrv(string OpenClose, string CoverUncover, string bookTyp, string Day, string IOCflg, string MKTflg, string SLflg, string ORD_SETTLER, double TriggerPrice, long DisQty, string Cliid)
        {
            string strIOC, strMKT, strPool;
            strIOC = string.Empty; strMKT = string.Empty; strPool = string.Empty;
            SLflg = "";
            // Only the value "1" turns on each of the DAY, IOC and MKT fragments. Any other value,
            // including an empty one, leaves the fragment empty.
            if (Day != "")
            {
                if (Day == "1")
                {
                    strPool = " DAY ";
                }
                else
                {
                    strPool = "";
                }
            }
            if (IOCflg != "")
            {
                if (IOCflg == "1")
                {
                    strIOC = " IOC ";
                }
                else
                {
                    strIOC = "";
                }
            }
            if (MKTflg != "")
            {
                if (MKTflg == "1")
                {
                    strMKT = " MKT ";
                }
                else
                {
                    strMKT = "";
                }

            }
            string strSettler, strDisQ, Trgprice;
            // A zero trigger price adds nothing. A trigger of 250.5 adds " TRG PR:Rs250.50".
            if (TriggerPrice != 0)
            {
                Trgprice = " TRG PR:Rs" + TriggerPrice.ToString("f2");
            }
            else
            {
                Trgprice = "";
            }
            // Disclosed quantity appears only when non-zero, as "DQ:" followed by the number, for
            // example "DQ:100".
            if (DisQty != 0)
            {
                strDisQ = "DQ:" + DisQty.ToString();
            }
            else
            {
                strDisQ = "";
            }
            // A non-empty settlor is wrapped with spaces as " CustId: <value> " and placed last in
            // the returned text.
            if (ORD_SETTLER != "")
            {
                strSettler = " CustId: " + ORD_SETTLER + " ";
            }
            else
            {
                strSettler = "";
            }

            // The order of fragments is fixed: open/close, cover flag, book type text, trigger,
            // IOC, MKT, disclosed quantity, DAY, then settlor.
            return OpenClose + " " + CoverUncover + " " + getBookType(bookTyp) + Trgprice + " " + strIOC + strMKT + strDisQ + strPool + strSettler;


        }

        /// <summary>
        /// Turns a raw buyback offer response into a queued display entry and a system message.
        /// Operator-type users only see responses for their own client. The transcode decides both
        /// the message wording and the short status word stored on the entry.
        /// </summary>
        public void OfferBuyBackRespMsgs(SysMsgEntry dataReceived)
        {
            try
            {
                ShowMessages queueMessage = new ShowMessages();
                BUYBACK_APPLICATION_RESP objInternalResp = new BUYBACK_APPLICATION_RESP();
                // The received bytes are mapped onto the BUYBACK_APPLICATION_RESP layout, so
                // pbyteReceived must hold a response of that structure.
                objInternalResp = (BUYBACK_APPLICATION_RESP)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, objInternalResp.GetType());
                // Twiddle runs on the decoded structure before any field is read, so every value
                // copied below comes from the structure after that call.
                objInternalResp.Twiddle();

                queueMessage.transcode = (int)dataReceived.transcode;
                queueMessage.buySellIndicator = objInternalResp.BuyOrSell.ToString();
                queueMessage.client = clsBALCommon.gobjclsFunction.getString(objInternalResp.Client_Code);
                queueMessage.custId = " ";
                queueMessage.exch = " ";
                // The instrument column shows the decoded offer type rather than a security id,
                // and totalQty carries the application amount. The other order columns are set
                // blank because a buyback application has no price, traded quantity or security id
                // in this view.
                queueMessage.instrument = clsBALCommon.gobjclsFunction.decodeOfferType(clsBALCommon.gobjclsFunction.getString(objInternalResp.OfferType));
                queueMessage.totalQty = objInternalResp.ApplnAmt.ToString().Trim();
                queueMessage.originalQty = string.Empty;
                queueMessage.price = string.Empty;
                queueMessage.tradedQty = string.Empty;
                queueMessage.secId = string.Empty;

                // For an operator user, responses for any client other than
                // clsVariables.gstrClientId are dropped here, before any message or colour is set.
                if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && (queueMessage.client.Trim() != clsVariables.gstrClientId))
                    return;

                // Each case first puts a descriptive prefix in status and passes it to a builder,
                // then replaces status with the short word shown in the queue. A transcode not
                // listed runs no builder and leaves status unassigned here, yet ProcessMessage is
                // still called below.
                switch (dataReceived.transcode)
                {
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP:
                        {
                            // Internal request acknowledgements use CreateOfferMessage, which
                            // leads with the internal order number.
                            queueMessage.status = "Order Sent for " + queueMessage.instrument + ": ";
                            CreateOfferMessage(objInternalResp, queueMessage.status, true);
                            queueMessage.status = "SENT TO EXCHANGE";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP:
                        {
                            queueMessage.status = "Order Modification Sent for " + queueMessage.instrument + ": ";
                            CreateOfferMessage(objInternalResp, queueMessage.status, true);
                            queueMessage.status = "SENT TO EXCHANGE";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP:
                        {
                            queueMessage.status = "Order Cancellation Sent for " + queueMessage.instrument + ": ";
                            CreateOfferMessage(objInternalResp, queueMessage.status, true);
                            queueMessage.status = "SENT TO EXCHANGE";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_NOT_SEND:
                        {
                            queueMessage.status = "Order Not Sent for " + queueMessage.instrument + ": ";
                            CreateOfferMessage(objInternalResp, queueMessage.status, false);
                            queueMessage.status = "NOT SENT TO EXCHANGE";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND:
                        {
                            queueMessage.status = "Order Modification Not Sent for " + queueMessage.instrument + ": ";
                            CreateOfferMessage(objInternalResp, queueMessage.status, false);
                            queueMessage.status = "MODIFIED NOT SENT";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_NOT_SEND:
                        {
                            queueMessage.status = "Order Cancellation Not Sent for " + queueMessage.instrument + ": ";
                            CreateOfferMessage(objInternalResp, queueMessage.status, false);
                            queueMessage.status = "CANCELLED NOT SENT";
                            break;
                        }
                    // Exchange confirmations use CreateOfferExchMessage with isRejected false, so
                    // no reason text is added.
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP:
                        {
                            queueMessage.status = "Exchange Order Confirmation for " + queueMessage.instrument + ": ";
                            CreateOfferExchMessage(objInternalResp, queueMessage.status, false);
                            queueMessage.status = "CONFIRMED";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP:
                        {
                            queueMessage.status = "Exchange Order Modification Confirmation for " + queueMessage.instrument + ": ";
                            CreateOfferExchMessage(objInternalResp, queueMessage.status, false);
                            queueMessage.status = "MODIFIED & CONFIRMED";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP:
                        {
                            queueMessage.status = "Exchange Order Cancellation Confirmation for " + queueMessage.instrument + ": ";
                            CreateOfferExchMessage(objInternalResp, queueMessage.status, false);
                            queueMessage.status = "CANCELLED";
                            break;
                        }
                    // Exchange rejections pass isRejected true, which appends the error reason
                    // from the response to the message.
                    case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP:
                        {
                            queueMessage.status = "Exch Order Rejected for " + queueMessage.instrument + ": ";
                            CreateOfferExchMessage(objInternalResp, queueMessage.status, true);
                            queueMessage.status = "REJECTED";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP:
                        {
                            queueMessage.status = "Exch Order Modification Rejected for " + queueMessage.instrument + ": ";
                            CreateOfferExchMessage(objInternalResp, queueMessage.status, true);
                            queueMessage.status = "REJECTED MODIFICATION";
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP:
                        {
                            queueMessage.status = "Exch Order Cancellation Rejected for " + queueMessage.instrument + ": ";
                            CreateOfferExchMessage(objInternalResp, queueMessage.status, true);
                            queueMessage.status = "REJECTED CANCELLATION";
                            break;
                        }
                }

                // A side of "B" or "S" sets the shared foreground colour. Any other side leaves
                // SysMsgForeColor as the previous message left it.
                if (queueMessage.buySellIndicator == "B")
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                }
                else if (queueMessage.buySellIndicator == "S")
                {
                    clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                }

                // ProcessMessage runs after SysMessage, Time and the colour have been set above,
                // and receives the response segment as text.
                ProcessMessage(queueMessage, objInternalResp.IntRespHeader.Segment.ToString());
            }
            catch (Exception ex)
            {
                // Any decoding or formatting failure is logged and swallowed, so no queue entry is
                // processed for that response.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "OfferBuyBackRespMsgs", ex,
                        string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                        clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Builds the system message for a buyback application that was or was not forwarded
        /// internally. The text is ordered as status, internal order number, security, quantities
        /// and client.
        /// </summary>
        public static void CreateOfferMessage(BUYBACK_APPLICATION_RESP oeResp, string pStatus, bool orderSent)
        {
            string orderIntId = string.Empty;
            string secID = string.Empty;
            string clientCode = string.Empty;
            string orderAmounts = string.Empty;
            try
            {
                secID = " : Security Id:" + clsBALCommon.gobjclsFunction.getString(oeResp.Symbol);
                clientCode = " : Client:" + clsBALCommon.gobjclsFunction.getString(oeResp.Client_Code);
                orderIntId = "Internal Order No:" + oeResp.IntOrderNo.ToString();
                // Quantity, price and amount come straight from the response fields, trimmed but
                // not formatted, so their decimal form is whatever ToString yields.
                orderAmounts = " : Qty:" + oeResp.OfferedQty.ToString().Trim() + " : Price:" + oeResp.OfferedPrice.ToString().Trim() + " : Amount:" + oeResp.ApplnAmt.ToString().Trim();
                string sysmsg = pStatus + orderIntId + secID + orderAmounts + clientCode;
                clsBALCommon.gobjclsSystemMessages.SysMessage = sysmsg;

                DateTime systemTime = new DateTime();
                // The header timestamp is converted to a date string by Convert_To_Date and then
                // parsed back, so it can be re-rendered with _timeStringFormat.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(oeResp.IntRespHeader.TimeStamp));
                // If the converted string does not parse, systemTime becomes DateTime.MinValue and
                // Time shows that value in _timeStringFormat, not the response time.
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out systemTime);
                clsBALCommon.gobjclsSystemMessages.Time = systemTime.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateOfferMessage", "", ex, "", clsConstantsEnums.EnumCriticality.Information,
                      clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Builds the system message for an exchange confirmation or rejection of a buyback
        /// application. The text is ordered as status, security, quantities, client with account
        /// code, and the exchange order number with the internal number in brackets.
        /// </summary>
        public static void CreateOfferExchMessage(BUYBACK_APPLICATION_RESP oeResp, string pStatus, bool isRejected)
        {
            string orderNosIDs = string.Empty;
            string secID = string.Empty;
            string clientCode = string.Empty;
            string orderAmounts = string.Empty;
            try
            {
                secID = "Security Id:" + clsBALCommon.gobjclsFunction.getString(oeResp.Symbol);
                // The account code is shown in brackets after the client code, as in
                // "Client:X(Code: Y)".
                clientCode = " : Client:" + clsBALCommon.gobjclsFunction.getString(oeResp.Client_Code) + "(Code: " + clsBALCommon.gobjclsFunction.getString(oeResp.Acccode) + ")";
                orderNosIDs = " Exchange Order No: " + oeResp.ExchOrderNo.ToString() + "(" + oeResp.IntOrderNo.ToString() + ")";
                // Only rejections get the reason text, and it is placed after the order numbers,
                // at the very end of the message.
                if (isRejected)
                {
                    orderNosIDs += " Reason : " + clsBALCommon.gobjclsFunction.getString(oeResp.ErrorReason);
                }
                orderAmounts = " : Qty:" + oeResp.OfferedQty.ToString().Trim() + " : Price:" + oeResp.OfferedPrice.ToString().Trim() + " : Amount:" + oeResp.ApplnAmt.ToString().Trim();
                string sysmsg = pStatus + secID + orderAmounts + clientCode + orderNosIDs;
                clsBALCommon.gobjclsSystemMessages.SysMessage = sysmsg;

                DateTime systemTime = new DateTime();
                // Time is derived the same way as in CreateOfferMessage: the header timestamp goes
                // through Convert_To_Date, is parsed, and is re-rendered. A parse failure yields
                // DateTime.MinValue.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(oeResp.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out systemTime);
                clsBALCommon.gobjclsSystemMessages.Time = systemTime.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateOfferMessage", "", ex, "", clsConstantsEnums.EnumCriticality.Information,
                      clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion-----------------------------------------------------

        /// <summary>
        /// This function is used to start the event by setting "_go"
        /// </summary>
        public void setGo()
        {
            try
            {
                // Signals _go; any exception from Set is passed on to the caller.
                _go.Set();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        #region XSIP  functions
        /// <summary>
        /// Builds the system message for a mutual fund order reply, with a separate wording for
        /// XSIP instructions (SIP and SWP). pStatus is inserted into the sentence, and the time
        /// comes from the reply header.
        /// </summary>
        public static void CreateMFDisplayInternalMessageXSIP(OE_MF_REPLY lobjInternalResp, string pStatus)
        {
            string strPurRedeem = string.Empty;
            string strPurType = string.Empty;
            string strDemat = string.Empty;
            string exch = string.Empty;
            string internalOrderNo = string.Empty;
            string amountdetail = string.Empty;
            string schemeDetail = string.Empty;
            string clientDetail = string.Empty;
            string systemMessage = string.Empty;
            try
            {
                // Operator-type users get no message for replies belonging to a different client.
                // SysMessage and Time stay as they were.
                if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && (clsBALCommon.gobjclsFunction.getString(lobjInternalResp.ClientId).Trim() != clsVariables.gstrClientId))
                    return;

                // "P", "R" and "W" map to PURCHASE, REDEEM and SWP. Every other code, including
                // "S", is treated as SIP.
                if (lobjInternalResp.PurchRedeem.ToString().Trim() == "P")
                {
                    strPurRedeem = "PURCHASE";
                }
                else if (lobjInternalResp.PurchRedeem.ToString().Trim() == "R")
                {
                    strPurRedeem = "REDEEM";
                }
                else if (lobjInternalResp.PurchRedeem.ToString().Trim() == "W")
                {
                    strPurRedeem = "SWP";
                }
                else
                {
                    strPurRedeem = "SIP";
                }

                // Only "F" is FRESH; any other purchase type, including blank, prints ADDITIONAL.
                if (lobjInternalResp.PurchaseType.ToString().Trim() == "F")
                {
                    strPurType = "FRESH";
                }
                else
                {
                    strPurType = "ADDITIONAL";
                }

                exch = clsBALCommon.gobjclsFunction.getString(lobjInternalResp.IntRespHeader.ExcgId);

                // An unrecognised DpTxnMode leaves strDemat empty, so the message reads "THRU :"
                // with nothing after it.
                if (lobjInternalResp.DpTxnMode.ToString().Trim() == "P")
                {
                    strDemat = "PHYSICAL";
                }
                else if (lobjInternalResp.DpTxnMode.ToString().Trim() == "C")
                {
                    strDemat = "CDSL-DEMAT";
                }
                else if (lobjInternalResp.DpTxnMode.ToString().Trim() == "N")
                {
                    strDemat = "NSDL-DEMAT";
                }

                schemeDetail = " in SCHEME:" + clsBALCommon.gobjclsFunction.getString(lobjInternalResp.SecurityId);

                // P and S show Amount. W shows Amount when non-zero, otherwise Qty when non-zero,
                // and otherwise nothing. Every other code, including R, shows Qty. For example, W
                // with Amount 0 and Qty 150 gives "Qty: 150".
                if (lobjInternalResp.PurchRedeem.ToString().Trim() == "P")
                {

                    amountdetail = "Amount: " + lobjInternalResp.Amount.ToString().Trim();
                }
                else if (lobjInternalResp.PurchRedeem.ToString().Trim() == "S")
                {

                    amountdetail = "Amount: " + lobjInternalResp.Amount.ToString().Trim();
                }
                else if (lobjInternalResp.PurchRedeem.ToString().Trim() == "W")
                {
                    if (lobjInternalResp.Amount != 0)
                    {
                        amountdetail = "Amount: " + lobjInternalResp.Amount.ToString().Trim();
                    }
                    else if (lobjInternalResp.Qty != 0)
                    {
                        amountdetail = "Qty: " + lobjInternalResp.Qty.ToString().Trim();
                    }
                }
                else
                {

                    amountdetail = "Qty: " + lobjInternalResp.Qty.ToString().Trim();
                }

                clientDetail = " CLIENT : " + clsBALCommon.gobjclsFunction.getString(lobjInternalResp.ClientId) + "(Code: " + clsBALCommon.gobjclsFunction.getString(lobjInternalResp.Acccode) + ")";

                // SIP and SWP share the XSIP wording, which leaves out the purchase type and side
                // text. Every other kind includes both, as in "FRESH PURCHASE Amount: 5000".
                if (strPurRedeem == "SIP")
                {
                    internalOrderNo = " XSIP Order Instruction Internal Order No: (" + lobjInternalResp.OrderNum.ToString() + ")";
                    systemMessage = "XSIP ORDER INSTRUCTION " + pStatus + " Exch : " + exch + " " + amountdetail + " " + schemeDetail + " THRU : " + strDemat + " is confirmed for " + clientDetail + " " + internalOrderNo;
                }
                else if (strPurRedeem == "SWP")
                {
                    internalOrderNo = " XSIP Order Instruction Internal Order No: (" + lobjInternalResp.OrderNum.ToString() + ")";
                    systemMessage = "XSIP ORDER INSTRUCTION " + pStatus + " Exch : " + exch + " " + amountdetail + " " + schemeDetail + " THRU : " + strDemat + " is confirmed for " + clientDetail + " " + internalOrderNo;
                }
                else
                {
                    internalOrderNo = " Internal Order No: (" + lobjInternalResp.OrderNum.ToString() + ")";
                    systemMessage = pStatus + "  Exch : " + exch + " " + strPurType + " " + strPurRedeem + " " + amountdetail + " " + schemeDetail + " THRU : " + strDemat + " is confirmed for " + clientDetail + " " + internalOrderNo;
                }

                clsBALCommon.gobjclsSystemMessages.SysMessage = systemMessage;
                DateTime systemTime = new DateTime();
                // Time follows the same convert, parse and re-render sequence as the buyback
                // builders. An unparsable timestamp becomes DateTime.MinValue.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(lobjInternalResp.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out systemTime);
                clsBALCommon.gobjclsSystemMessages.Time = systemTime.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // Failures are logged as critical under the name CreateMFDisplayInternalMessage
                // and are not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMFDisplayInternalMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                    clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion


    }
}
