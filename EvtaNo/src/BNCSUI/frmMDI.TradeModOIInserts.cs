/*
 * Stores two kinds of incoming messages in the local database on the MDI form. The first handler
 * takes a trade confirmation for an unsolicited trade modification and works out the client,
 * settlor and side. It then checks the client and, by the header's segment (D, G or E), finds the
 * order behind that trade. It writes a partial-trade row and, depending on the order status or the
 * insert result, another order row with the next serial number, then sets that segment's done
 * flag. The second handler combines a FIX order-instruction request with the latest stored totals
 * and contract master data into one positional parameter array, passes it to the order blotter
 * insert, and refreshes pending DMA requests on failure codes. Both log exceptions instead of
 * passing them to the caller.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region "EQ Modification Confirmation"
        /// <summary>
        /// Records an unsolicited trade modification against the matching order of its segment.
        /// </summary>
        /// <param name="msTrdConfResp"></param>
        /// <param name="data"></param>     

        private void InsertUnsolicitedTrdMod(InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP msTrdConfResp, byte[] data)
        {
            // Locals start empty or zero, and some can reach the inserts that way; for example the
            // settlor stays empty when ClientCodeCorrection is on and the client type is neither
            // FI nor NC.
            String StrBuySell = string.Empty;
            String StrOrigOrdFlag = string.Empty;
            String StrClientID = string.Empty;
            DateTime dtTradeDate;
            String StrProduct = string.Empty;
            String strGiveup = string.Empty;
            String StrParticipant = string.Empty;
            String StrSettlor = string.Empty;
            String strExchange = string.Empty;
            String QuantityTraded = string.Empty;
            String ProClientIndicator = string.Empty;
            double dOrderNo = 0.0;
            int rejReasonCode = 0;
            int intTradeNumber = 0;
            int intTrdSerialNo = 0;
            int intSerialNo = 0;

            try
            {

                // TradeTime is turned into text and parsed; if parsing fails, dtTradeDate is left
                // at DateTime.MinValue and no exception is thrown.
                DateTime.TryParse(Convert.ToString(msTrdConfResp.TradeTime), out dtTradeDate);
                intTradeNumber = msTrdConfResp.TradeNumber;
                // The exchange id from the response header filters the order lookup in every
                // segment branch below.
                strExchange = clsBALCommon.gobjclsFunction.getString(msTrdConfResp.IntRespHeader.ExcgId);
                // With client code correction off, client and settlor are copied from the message
                // unchanged; with it on, the settlor is chosen from the client type that
                // GetClientType returns.
                if (!clsVariables.ClientCodeCorrection)
                {
                    StrClientID = clsBALCommon.gobjclsFunction.getString(msTrdConfResp.ClientId);

                    StrSettlor = clsBALCommon.gobjclsFunction.getString(msTrdConfResp.Settler);
                }
                else
                {
                    StrClientID = clsBALCommon.gobjclsFunction.getString(msTrdConfResp.ClientId);
                    ProClientIndicator = clsBALCommon.gobjclsValidation.GetClientType(StrClientID);

                    // Settlor rules: FI with a settler keeps that settler, FI without one gets
                    // "INST", NC without one gets the first exchange user's settlor, NC with one
                    // keeps it; any other client type leaves the settlor empty.
                    if (ProClientIndicator == "FI" && clsBALCommon.gobjclsFunction.getString(msTrdConfResp.Settler) != string.Empty)
                    {
                        StrSettlor = clsBALCommon.gobjclsFunction.getString(msTrdConfResp.Settler);
                    }
                    else if (ProClientIndicator == "FI" && clsBALCommon.gobjclsFunction.getString(msTrdConfResp.Settler) == string.Empty)
                    {
                        StrSettlor = "INST";
                    }
                    else if (ProClientIndicator == "NC" && clsBALCommon.gobjclsFunction.getString(msTrdConfResp.Settler) == string.Empty)
                    {
                        // This reads ExchUserDetail[0], so at least one exchange user entry must
                        // be loaded before an NC trade arrives without a settler.
                        StrSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                    }
                    else if (ProClientIndicator == "NC" && clsBALCommon.gobjclsFunction.getString(msTrdConfResp.Settler) != string.Empty)
                    {
                        StrSettlor = clsBALCommon.gobjclsFunction.getString(msTrdConfResp.Settler);
                    }
                }
                // The traded quantity is passed on as text to the partial-trade inserts.
                QuantityTraded = msTrdConfResp.QtyTraded.ToString();

                // Only BuyOrSell equal to 1 maps to "B"; every other value, 0 or 2 included, maps
                // to "S", and this letter is also a filter in the order lookups.
                if (msTrdConfResp.BuyOrSell == 1)
                {
                    StrBuySell = "B";
                }
                else
                {
                    StrBuySell = "S";
                }

                ////Check for valid Client Code

                if (StrClientID != "PRO" && StrClientID != "OWN" && !clsBALCommon.gobjclsValidation.ValidateClient(clsBALCommon.gobjclsFunction.getString(msTrdConfResp.ClientId)))
                {
                    // A client other than PRO or OWN that fails ValidateClient ends processing
                    // here with no message, no rows written and no done flag set.
                    return;
                }
                // Users of the OPERATOR_SPEEDEX_USER type skip the whole insert path, so none of
                // the segment done flags change for them.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // Segment D uses the Drv lookups, G the Cmd lookups and E the Eq and
                    // unsolicited lookups; each branch takes the first matched trade row, reads
                    // the order behind it, then writes rows with serial numbers one past the
                    // stored ones.
                    if (msTrdConfResp.IntRespHeader.Segment.ToString() == "D")
                    {
                        // The trade is matched by trade number, side and exchange, and only the
                        // first returned row is used.
                        DataTable dtable = clsBALCommon.gobjclsTrdModify.GetDrvOrders(intTradeNumber, StrBuySell, strExchange);
                        if (dtable.Rows.Count > 0)
                        {

                            intTrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtable.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            intSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtable.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtable.Rows[0]["ORD_ORDER_NO"].ToString());
                            // The header's message code is what gets stored in the reason-code
                            // field of the partial-trade row.
                            rejReasonCode = msTrdConfResp.IntRespHeader.MsgCode;
                            // An empty counter-broker code on the stored trade is written as "CB".
                            if (dtable.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                            {
                                StrParticipant = "CB";
                            }
                            else
                            {
                                StrParticipant = dtable.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                            }
                            StrOrigOrdFlag = dtable.Rows[0]["ORD_SOURCE_FLG"].ToString();
                            strGiveup = dtable.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                            StrProduct = dtable.Rows[0]["Ord_ProductID"].ToString();
                            // From here on ProClientIndicator holds the stored order's Ord_Origin,
                            // so the type from GetClientType only ever affected the settlor
                            // choice.
                            ProClientIndicator = dtable.Rows[0]["Ord_Origin"].ToString();
                            // Example: if the matched row has ORD_TRD_SERIAL_NO 3, the new
                            // partial-trade row gets trade serial 4.
                            intTrdSerialNo++;
                            intSerialNo++;

                            // Rows[0] is read without a count check, so an empty result throws;
                            // the outer catch logs it and gbDRVModDone is then not set.
                            DataTable dtOrder = clsBALCommon.gobjclsTrdModify.GetDrvOrdersDetails(dOrderNo, strExchange, StrBuySell);
                            string strStatus = dtOrder.Rows[0]["ORD_STATUS"].ToString();
                            // The order serial restarts from the order's own ORD_SERIAL_NO.
                            // Example: stored serial 7 gives 8 for the partial-trade row and, for
                            // status C, 9 for the extra order row and for GetUpdateSerialNo.
                            intSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrder.Rows[0]["ORD_SERIAL_NO"].ToString());
                            dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrder.Rows[0]["ORD_ORDER_NO"].ToString());
                            intSerialNo++;

                            clsBALCommon.gobjclsTrdModify.InsertDrvOrdPartialTrds(dtable, intSerialNo, StrClientID, clsBALCommon.gobjclsFunction.getString(msTrdConfResp.AccountNumber), StrParticipant, StrSettlor, StrOrigOrdFlag, strGiveup, StrProduct, ProClientIndicator, intTradeNumber, intTrdSerialNo, rejReasonCode, QuantityTraded);
                            // Only an order whose status is "C" gets the extra order row and
                            // serial update; any other status gets only the partial-trade row.
                            if (strStatus == "C")
                            {
                                intSerialNo++;
                                clsBALCommon.gobjclsTrdModify.InsertDrvOrdersUnsolicitedTrdModify(dtOrder, intSerialNo, StrParticipant, StrOrigOrdFlag, strGiveup, StrProduct, ProClientIndicator);
                                // GetUpdateSerialNo gets the last serial used in this branch, plus
                                // the order number and security id read from the order details
                                // row.
                                clsBALCommon.gobjclsTrdModify.GetUpdateSerialNo(intSerialNo, clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrder.Rows[0]["ORD_ORDER_NO"].ToString()), dtOrder.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());

                            }
                        }
                        // The flag is set whether or not a matching trade row was found, as long
                        // as no exception happened first.
                        clsVariables.gbDRVModDone = true;
                    }
                    else if (msTrdConfResp.IntRespHeader.Segment.ToString() == "G")
                    {
                        // Mirrors the D branch step for step, using the Cmd lookups and inserts
                        // and GetUpdateSerialNoCmd for the final serial.
                        DataTable dtable = clsBALCommon.gobjclsTrdModify.GetCmdOrders(intTradeNumber, StrBuySell, strExchange);
                        if (dtable.Rows.Count > 0)
                        {
                            intTrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtable.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            intSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtable.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtable.Rows[0]["ORD_ORDER_NO"].ToString());
                            rejReasonCode = msTrdConfResp.IntRespHeader.MsgCode;
                            if (dtable.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                            {
                                StrParticipant = "CB";
                            }
                            else
                            {
                                StrParticipant = dtable.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                            }
                            StrOrigOrdFlag = dtable.Rows[0]["ORD_SOURCE_FLG"].ToString();
                            strGiveup = dtable.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                            StrProduct = dtable.Rows[0]["Ord_ProductID"].ToString();
                            ProClientIndicator = dtable.Rows[0]["Ord_Origin"].ToString();
                            intTrdSerialNo++;
                            intSerialNo++;

                            // As in the D branch, an empty details result throws on Rows[0] and
                            // leaves gbCMDModDone unset.
                            DataTable dtOrder = clsBALCommon.gobjclsTrdModify.GetCmdOrdersDetails(dOrderNo, strExchange, StrBuySell);
                            string strStatus = dtOrder.Rows[0]["ORD_STATUS"].ToString();
                            intSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrder.Rows[0]["ORD_SERIAL_NO"].ToString());
                            dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrder.Rows[0]["ORD_ORDER_NO"].ToString());
                            intSerialNo++;
                            clsBALCommon.gobjclsTrdModify.InsertCmdOrdPartialTrds(dtable, intSerialNo, StrClientID, clsBALCommon.gobjclsFunction.getString(msTrdConfResp.AccountNumber), StrParticipant, StrSettlor, StrOrigOrdFlag, strGiveup, StrProduct, ProClientIndicator, intTradeNumber, intTrdSerialNo, rejReasonCode, QuantityTraded);
                            if (strStatus == "C")
                            {
                                intSerialNo++;
                                clsBALCommon.gobjclsTrdModify.InsertCmdOrdersUnsolicitedTrdModify(dtOrder, intSerialNo, StrParticipant, StrOrigOrdFlag, strGiveup, StrProduct, ProClientIndicator);
                                clsBALCommon.gobjclsTrdModify.GetUpdateSerialNoCmd(intSerialNo, clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrder.Rows[0]["ORD_ORDER_NO"].ToString()), dtOrder.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());


                            }

                        }
                        // Set even when no trade row matched, provided no exception happened
                        // first.
                        clsVariables.gbCMDModDone = true;

                    }
                    else if (msTrdConfResp.IntRespHeader.Segment.ToString() == "E")
                    {
                        // The E lookup also filters by the message's security id, which the D and
                        // G lookups do not take.
                        DataTable dtable = clsBALCommon.gobjclsTrdModify.GetFromOrdersUnsolicitedTrdModify(intTradeNumber, StrBuySell, strExchange, clsBALCommon.gobjclsFunction.getString(msTrdConfResp.SecurityId));
                        if (dtable.Rows.Count > 0)
                        {
                            intTrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtable.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            intSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtable.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                            dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtable.Rows[0]["ORD_ORDER_NO"].ToString());
                            rejReasonCode = msTrdConfResp.IntRespHeader.MsgCode;
                            if (dtable.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                            {
                                StrParticipant = "CB";
                            }
                            else
                            {
                                StrParticipant = dtable.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                            }
                            StrOrigOrdFlag = dtable.Rows[0]["ORD_SOURCE_FLG"].ToString();
                            strGiveup = dtable.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                            StrProduct = dtable.Rows[0]["Ord_ProductID"].ToString();
                            ProClientIndicator = dtable.Rows[0]["Ord_Origin"].ToString();
                            intTrdSerialNo++;
                            intSerialNo++;
                            // The order behind the trade comes from GetEqOrdersQty; its status is
                            // read but, unlike D and G, does not decide the second insert.
                            DataTable dtOrder = clsBALCommon.gobjclsTrdModify.GetEqOrdersQty(dOrderNo, strExchange, StrBuySell);
                            string strStatus = dtOrder.Rows[0]["ORD_STATUS"].ToString();
                            intSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrder.Rows[0]["ORD_SERIAL_NO"].ToString());
                            dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrder.Rows[0]["ORD_ORDER_NO"].ToString());
                            intSerialNo++;
                            // The extra order row depends on the partial-trade insert returning
                            // more than zero, and this insert is passed only the message-derived
                            // client and settlor, not participant, product or flags.
                            if (clsBALCommon.gobjclsTrdModify.InsertOrdUnsolicitedTrdModify(dtable, intSerialNo, StrClientID, StrSettlor, intTrdSerialNo, QuantityTraded, rejReasonCode) > 0)
                            {
                                intSerialNo++;

                                // The client id and settler for the new order row come from the
                                // stored order, not from the message.
                                clsBALCommon.gobjclsTrdModify.InsertIntoOrdersUnsolicitedTrdModify(dtOrder, intSerialNo, dtOrder.Rows[0]["ord_client_id"].ToString(), dtOrder.Rows[0]["ORD_SETTLER"].ToString());
                                clsBALCommon.gobjclsTrdModify.GetUpdateSerialNo(intSerialNo, clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrder.Rows[0]["ORD_ORDER_NO"].ToString()), dtOrder.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                            }

                        }
                        // Set whether or not a matching trade row was found, as long as nothing
                        // threw.
                        clsVariables.gbEQModDone = true;
                    }
                }
            }
            catch (Exception e)
            {

                // Any failure is logged as CRITICAL_MINOR and not rethrown, so rows written before
                // the failure stay and the caller carries on.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTIONLOGS, "MDI", "InsertUnsolicitedTrdMod", e, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL_MINOR, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OTHER);
            }
        }


        #endregion

        #region "Insert_OI_Param"
        /// <summary>
        /// This function is used to add the fix request to database...
        /// </summary>
        /// <param name="fixOIRequest"></param>
        /// <param name="type"></param>
        private void Insert_OI_IntoTable(InteractiveLib.InteractiveStructure.FIX_OI_REQUEST fixOIRequest, string Status)
        {

            // Becomes true only if the blotter insert and the pending-DMA check both finish
            // without an exception.
            bool slIOFlag = false;
            double intInternalOINumber;
            int intSerialNumber;
            string strClOrdID, strOrgClOrdID;
            int intUserorLogPktID, intReassignedDealerID;
            string strAccountID;
            short sMsgCode;
            string strExchangeID, strSecurityId;
            string strSymbol = string.Empty;
            string strInstrumentName;
            string strExpiryDate = string.Empty;
            string strOptionType = string.Empty;
            double dbStrikePrice = 0.0;
            string strProduct, strSide;
            Int32 intOrderQty;
            int iExecQty = 0;
            double iNseBaseVol = 0.0;
            double iBseBaseVol = 0.0;
            string strOrderType;
            double dblPrice;
            string strCurrency, strTifOrd;
            string strText;
            short intErrorID;
            string strInternalOrderReciptTime, strTransactionTime, strOrderReciptTime;
            short sVWAP;
            string strVWAPStartDate = string.Empty, strVWAPST = string.Empty, strOrderQty1;
            double dbAyncQty, dSeqNo, dAdjustedPrice, dbSeqNO;
            double dblNseOITraded = 0.0;
            double dblBseOITraded = 0.0;
            string strInstructionName, strAuctionStatus;
            double iTotExecQty = 0.0;
            double dAvgPrice = 0.0;
            string strHandleInstructions;
            int intCounterPartyID;
            double dbDisclosedQuantity = 0.0;
            string strSettlor;
            string strSL_Buy_Price;
            string strSL_Sell_Price;
            double dDerGreekBasePrice, dDerBasisBasePrice, dTriggerGap;
            string strSpreadStatus;
            double dbTriggerPrice, dTriggerPrice;
            string strTriggerType;
            string strSecurityId1;
            string strFutExpDate = string.Empty;
            string strActualContractExpiryDate = string.Empty;
            double dTotalExecQty = 0.0;
            double dAvgPrice1 = 0.0;
            double dAvgPrice2 = 0.0;
            // The caller's Status is stored as given; the record status written is always "N".
            string strStatus = Status;
            string strRecordStatus = "N";
            try
            {
                //code added for restriction of direct DMA order
                if (clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction) == clsVariables.AUTO_DMA_OI_Direct)
                {
                    // A request whose handle instruction equals AUTO_DMA_OI_Direct stops here:
                    // nothing is stored and no system message is sent.
                    return;
                }

                strHandleInstructions = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction);
                // The request's TriggerPrice goes into the trigger-gap slot; both trigger price
                // slots are written as zero further down.
                dTriggerGap = fixOIRequest.subOIRequest.SubOIData.TriggerPrice;
                // Single quotes in the free text are doubled before storing.
                strText = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Text).Replace("'", "''");

                // SpreadIndicator "1" marks the trigger type "SS" and anything else "NL"; "SS"
                // also enables the second-leg expiry lookup for futures below.
                if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "1")
                {
                    strTriggerType = "SS";
                }
                else
                {
                    strTriggerType = "NL";
                }
                string strSql1 = string.Empty;
                // Picks the row with the highest OIB_SL_NO for this internal OI number, which is
                // the latest stored state; with no row, all carried-over totals keep their zero or
                // empty starting values.
                strSql1 = @"Select OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_TOT_EXEC_QTY,OIB_PREV_EXEC_QTY,OIB_VWAP_START_DATE,OIB_VWAPST,OIB_AVG_PRICE,OIB_NSEBASE_VOL,OIB_BSEBASE_VOL,OIB_TOT_EXEC_QTY1,OIB_AVG_PRICE1,OIB_AVG_PRICE2 from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from  ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString() + " )";
                foreach (DataRow dr in clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql1).Rows)
                {
                    if (dr["OIB_NSE_OUT_QTY"].ToString() != null || dr["OIB_BSE_OUT_QTY"].ToString() != null)
                    {
                        // TryParse leaves 0 for any unparsable text, so a DBNull column, whose
                        // text is empty, is carried forward as 0.
                        double.TryParse(dr["OIB_NSE_OUT_QTY"].ToString(), out iNseBaseVol);
                        double.TryParse(dr["OIB_BSE_OUT_QTY"].ToString(), out iBseBaseVol);
                        double.TryParse(dr["OIB_TOT_EXEC_QTY"].ToString(), out iTotExecQty);
                        double.TryParse(dr["OIB_TOT_EXEC_QTY1"].ToString(), out dTotalExecQty);
                        // The previous executed quantity is parsed as an int, so a decimal text
                        // such as "10.5" fails and becomes 0.
                        int.TryParse(dr["OIB_PREV_EXEC_QTY"].ToString(), out iExecQty);
                        double.TryParse(dr["OIB_AVG_PRICE"].ToString(), out dAvgPrice);
                        double.TryParse(dr["OIB_AVG_PRICE1"].ToString(), out dAvgPrice1);
                        double.TryParse(dr["OIB_AVG_PRICE2"].ToString(), out dAvgPrice2);
                        if (dr["OIB_VWAP_START_DATE"].ToString() != null)
                        {
                            strVWAPStartDate = dr["OIB_VWAP_START_DATE"].ToString();
                        }
                        if (dr["OIB_VWAPST"].ToString() != null)
                        {
                            strVWAPST = dr["OIB_VWAPST"].ToString();
                        }
                        // Note the column mapping: OUT_QTY columns fill the NSE/BSE base-volume
                        // variables, while the BASE_VOL columns fill the OI-traded variables.
                        double.TryParse(dr["OIB_NSEBASE_VOL"].ToString(), out dblNseOITraded);
                        double.TryParse(dr["OIB_BSEBASE_VOL"].ToString(), out dblBseOITraded);
                    }
                }
                strExchangeID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                // For segment E the security id itself is the symbol and no master lookup is done.
                if (fixOIRequest.IntRespHeader.Segment.ToString().Trim() == "E")
                {

                    strSymbol = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                    strInstrumentName = "EQUITY";
                    strExpiryDate = string.Empty;
                    dbStrikePrice = 0.0;
                    strOptionType = string.Empty;
                }
                else
                {
                    // Other segments take instrument, symbol, expiry, strike and option type from
                    // SECURITY_EXCH_MAP, with quotes in the security id doubled.
                    strSql1 = "SELECT INSTRUMENT_NAME ,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID='" + clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId).Replace("'", "''") + "'";
                    DataTable dtable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql1);
                    if (dtable == null || dtable.Rows.Count == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("OI request came. But there is no such contract available in the LDB...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // An unknown contract shows a message box and returns before insert,
                        // without the "not inserted" system message.
                        return;
                    }
                    strInstrumentName = dtable.Rows[0]["INSTRUMENT_NAME"].ToString();
                    strSymbol = dtable.Rows[0]["SYMBOL"].ToString();
                    // An EQUITY instrument outside segment E also gets empty expiry, zero strike
                    // and empty option type.
                    if (strInstrumentName == "EQUITY")
                    {
                        strExpiryDate = string.Empty;
                        dbStrikePrice = 0.0;
                        strOptionType = string.Empty;
                    }
                    else
                    {
                        strExpiryDate = dtable.Rows[0]["EXPIRY_DATE"].ToString() == null ? string.Empty : dtable.Rows[0]["EXPIRY_DATE"].ToString();
                        //Option strike price is taken from SecurityExchangeMap table
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrumentName.Trim()])
                        {
                            double.TryParse(dtable.Rows[0]["STRIKE_PRICE"].ToString(), out dbStrikePrice);

                            strOptionType = dtable.Rows[0]["OPTION_TYPE"].ToString() == null ? string.Empty : dtable.Rows[0]["OPTION_TYPE"].ToString();
                        }
                        if (strTriggerType == "SS" && clsBALCommon.gobjclsVariable.coll_FUTURES[strInstrumentName.Trim()])
                        {
                            // For a spread on a futures instrument, the expiry of the second
                            // security is looked up and combined with the first expiry by
                            // getConcatenateDate.
                            strSql1 = "SELECT EXPIRY_DATE FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID='" + clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1).Replace("'", "''") + "'";
                            dtable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql1);
                            strFutExpDate = dtable.Rows[0]["EXPIRY_DATE"].ToString() == null ? string.Empty : dtable.Rows[0]["EXPIRY_DATE"].ToString();
                            strActualContractExpiryDate = clsBALCommon.gobjclsFunction.getConcatenateDate(strExpiryDate, strFutExpDate);
                        }
                    }
                }
                int iReassignedDealerId;

                // A reassigned dealer id that does not parse as an integer is stored as 0.
                if (Int32.TryParse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ReassignedDealerId), out iReassignedDealerId))
                {
                    intReassignedDealerID = iReassignedDealerId;
                }
                else
                {
                    intReassignedDealerID = 0;
                }
                // int.Parse throws on non-numeric text, which sends control to the outer catch
                // with nothing inserted.
                int intSalesTraderID = int.Parse(fixOIRequest.subOIRequest.SalesTraderId.ToString() == null ? "0" : fixOIRequest.subOIRequest.SalesTraderId.ToString());
                intInternalOINumber = fixOIRequest.subOIRequest.SubOIData.InternalOINumber;
                intSerialNumber = fixOIRequest.subOIRequest.SubOIData.SerialNumber;
                strClOrdID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ClOrdId);
                strOrgClOrdID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrgClOrdId);
                intUserorLogPktID = fixOIRequest.IntRespHeader.UserIdOrLogPktId;
                strAccountID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID);
                sMsgCode = fixOIRequest.IntRespHeader.MsgCode;
                strSecurityId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                strSecurityId1 = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);
                strProduct = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Product);
                strSide = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side);
                intOrderQty = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                strOrderType = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrderType);
                dblPrice = fixOIRequest.subOIRequest.SubOIData.Price;
                strCurrency = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Currency);
                strTifOrd = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.TimeInForce);
                intErrorID = fixOIRequest.IntRespHeader.ErrorId;
                // The internal receipt time comes from the request's OrderReceiptTime, while
                // transaction time and order receipt time are both built from SubOIData
                // TranscationTime.
                strInternalOrderReciptTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.OrderReceiptTime).ToString();
                strTransactionTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString();
                strOrderReciptTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString();
                // Like the sales trader id, a non-numeric Vwap value throws here and ends the
                // method in the outer catch.
                sVWAP = short.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Vwap));
                strOrderQty1 = string.Empty;
                // The header's sequence number is stored in the dbAyncQty slot; the other sequence
                // and price slots are zero.
                dbAyncQty = fixOIRequest.IntRespHeader.SeqNo;
                dSeqNo = 0.0;
                dAdjustedPrice = 0.0;
                dbSeqNO = 0.0;
                dDerGreekBasePrice = 0.0;
                dDerBasisBasePrice = 0.0;
                dbTriggerPrice = 0.0;
                dTriggerPrice = 0.0;
                strInstructionName = string.Empty;
                strAuctionStatus = string.Empty;
                intCounterPartyID = fixOIRequest.subOIRequest.DelegatedSalesTraderId;
                strSettlor = string.Empty;
                strSL_Buy_Price = string.Empty;
                strSL_Sell_Price = string.Empty;
                strSpreadStatus = string.Empty;
                // Only AUTO_DMA_OI requests carry disclosed quantity and settlor; every other
                // request keeps 0 and an empty settlor.
                if (clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction) == clsVariables.AUTO_DMA_OI)
                {
                    strExchangeID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                    dbDisclosedQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(fixOIRequest.subOIRequest.SubOIData.DisclosedQuantity.ToString());
                    strSettlor = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Settlor);
                }

                // Values travel as one positional object array, so adding, removing or reordering
                // an entry shifts which value lands in every later position.
                object[] oiParam = new object[] {intInternalOINumber , intSerialNumber,strClOrdID,strOrgClOrdID,intUserorLogPktID,intReassignedDealerID,strAccountID,sMsgCode,strStatus,strExchangeID,strSecurityId,strSymbol,strInstrumentName,strExpiryDate,strOptionType,
                dbStrikePrice,strProduct,strSide,intOrderQty,iExecQty,iNseBaseVol,iBseBaseVol,strOrderType,dblPrice,strCurrency,strTifOrd,strText,intErrorID,strInternalOrderReciptTime,strTransactionTime,strOrderReciptTime,
                sVWAP,strVWAPStartDate,strVWAPST,strOrderQty1,dbAyncQty,dSeqNo,dAdjustedPrice,dbSeqNO,dblNseOITraded,dblBseOITraded,strInstructionName,strAuctionStatus,iTotExecQty,dAvgPrice,strHandleInstructions,intSalesTraderID,
                intCounterPartyID,dbDisclosedQuantity,strSettlor,strSL_Buy_Price,strSL_Sell_Price,dDerGreekBasePrice,dDerBasisBasePrice,dTriggerGap,strSpreadStatus,dbTriggerPrice,dTriggerPrice,strTriggerType,strSecurityId1,strFutExpDate,strActualContractExpiryDate,
                dTotalExecQty,dAvgPrice1,dAvgPrice2,strRecordStatus};
                try
                {
                    clsBALCommon.gobjclsorderBlotter.InsertintoOIParam(ref oiParam);
                    // After a successful insert, the SPD_DMA_FAILURE, SPD_DMA_OPEN and SOR_FAILURE
                    // message codes also refresh the pending DMA request view.
                    if (fixOIRequest.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SPD_DMA_FAILURE) || fixOIRequest.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SPD_DMA_OPEN) || fixOIRequest.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SOR_FAILURE)) // Order Failure - Pending DMA Request
                    {
                        ShowPendingDMAReq();
                    }
                    slIOFlag = true;
                }
                catch (Exception e)
                {
                    // A failed insert is logged as CRITICAL_MAJOR together with the whole request
                    // converted to text.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOGS, "frmMDI-insert_OI_IntoTable", "frmMDI-insert_OI_IntoTable", e, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.CRITICAL_MAJOR, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OTHER);
                }
                if (!slIOFlag)
                {
                    // Sent only when the inner insert block failed; early returns and failures
                    // caught by the outer catch do not send it.
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DMA OI is not inserted into local database.");
                }
            }

            catch (Exception e)
            {
                // Covers parsing and lookup failures before the insert; these are logged as
                // CRITICAL_MINOR with no system message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTIONLOGS, "frmMDI-insert_OI_IntoTable", this.Name + "Insert_OI_intoTable", e, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL_MINOR, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OTHER);
            }
        }


        #endregion

    }
}
