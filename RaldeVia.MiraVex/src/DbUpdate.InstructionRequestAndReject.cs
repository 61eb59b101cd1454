/*
 * Records and updates order instructions in the blotter. InsertOIToDatabase builds one
 * ORDER_INSTRUCTION row from an incoming FIX instruction request. It merges the running quantities
 * and averages that the order blotter already holds for the same instruction number with
 * instrument details from the SEMMaster global table, then inserts the row and fires an
 * audit-trail entry. UpdateOIRejectResponse handles acknowledgement and reject responses for an
 * instruction that is still in "Transit". It changes the blotter row's status, may re-insert a
 * copy of the Dealing row, and uses BlotterUpdatedDetails to tell the caller whether to delete the
 * row, set a new status or refresh the status. Both methods work through the shared clsBALCommon
 * globals, and both catch and log every exception rather than throwing it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using clsConstantsEnums = RaldeVia.MiraVex.clsConstantsEnums;
namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Returns true only when the ORDER_INSTRUCTION insert itself succeeds. A failure while
        /// parsing or looking up data before the insert returns false and nothing is written. A
        /// failed insert is logged, but the method still goes on to set newstatus and write the
        /// audit trail. newstatus is either empty or equal to requestType.
        /// </summary>
        public bool InsertOIToDatabase(FIX_OI_REQUEST fixOIRequest, string requestType, out string newstatus)
        {
            # region Local Declaration
            bool isInserted = false;
            object[] obParam;
            DataTable dtOI;
            AuditTrialDetail objAuditTrialDetail = new AuditTrialDetail();
            double dInternalOINumber;
            int iSerialNumber;
            string sClOrderID;
            string sOrdClOrderID;
            string sSpreadIndicator;
            int iUserID;
            int iDealerID;
            string sAccountID;
            short sTransCode;
            string sRequestType;

            // Local Variables  -  Order Header
            string sExchangeIdOut;
            string sSecurityIdOut;
            string sSymbolOut;
            string sInstrumentOut;

            // Local Variables  -  Order Details
            string sExpireDateOut;
            string sOptionTypeOut;
            double dStrikePriceOut;
            string sProductOut;
            string sSideOut;
            double dTotalQty;
            double dPrevExecQty;
            double dNSEOutstandingQty;
            double dBSEOutstandingQty;
            string sOrderTypeOut;
            double dAvgPrice;
            double dPriceOut;
            string sCurrencyOut;
            string sTimeInForceOut;
            string sDealingInstructionOut;
            short sErrCode;
            string sOrderReceiptTime;
            string sInternalTransactTime;
            string sTransactTime;
            short vwapType;
            string vwapset;
            string vwapst;
            string vwapet;
            double seqNo;
            double BSEVWAvgPrice;
            double NSEVWAvgPrice;
            double AllVWAvgPrice;
            double NSEbaseVol;
            double BSEbaseVol;
            string carryForward;
            string sD2;
            double totExecQty;
            string sourceFlag;
            int salesTraderId;
            int dsalesTraderId;
            double maxShownQty;
            double triggerPrice;
            string csSettlor;
            string csExecutionTime;
            string autoForward;
            double NSEbaseAvgPrice;
            double BSEbaseAvgPrice;
            string csSeriesId;
            double nseStopVol;
            double bseStopVol;
            string secId1;
            string expirydate;

            //Local Variables - Combinations
           
            string combExpDate;
            double totExe;
            double avgPrice1;
            double avgPrice2;
            // This insert path always stores "N" in OIB_FIX_ALGO_FLG.
            string fixAlgoFlag = "N";
            // An out parameter must be assigned before any return, including the one reached
            // through the outer catch. Setting it first guarantees the caller gets an empty string
            // when nothing else sets it.
            newstatus = string.Empty;
            # endregion -----

            try
            {
                dInternalOINumber = fixOIRequest.subOIRequest.SubOIData.InternalOINumber;
                iSerialNumber = fixOIRequest.subOIRequest.SubOIData.SerialNumber;
                sClOrderID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ClOrdId);
                sOrdClOrderID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrgClOrdId);
                sSpreadIndicator = fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString();

                // Spread indicator 1 becomes "SS" and 0 becomes "NL". Any other value keeps its
                // own digit text; for example, 2 is stored as "2".
                if(fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "1")
                {
                    sSpreadIndicator = "SS";
                }
                 else if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "0")
                {
                    sSpreadIndicator = "NL";
                }

                iUserID = fixOIRequest.IntRespHeader.UserIdOrLogPktId;
                // The dealer id arrives as text and is trimmed and converted to an integer. A
                // blank or non-numeric value throws a FormatException, which goes to the outer
                // catch, so nothing is inserted and the method returns false.
                iDealerID = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.DealerId).Trim());
                sAccountID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID);
                sTransCode = fixOIRequest.IntRespHeader.MsgCode;
                sourceFlag = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction);
                sRequestType = requestType;

                // These running figures default to zero. A first instruction that has no blotter
                // row yet is therefore inserted with zero executed and outstanding quantities and
                // zero averages.
                dPrevExecQty = 0;
                dNSEOutstandingQty = 0;
                dBSEOutstandingQty = 0;
                dAvgPrice = 0;
                avgPrice1 = 0;
                avgPrice2 = 0;
                totExecQty = 0;
                totExe = 0;
                maxShownQty = 0;
                triggerPrice = 0;
                vwapset = string.Empty;
                vwapet = string.Empty;
                vwapst = string.Empty;
                NSEbaseVol = 0;
                BSEbaseVol = 0;

                // Existing figures for the same instruction number are carried into the new row,
                // so each serial number of an instruction starts from the totals already recorded.
                // Only the first returned row is used.
                dtOI = clsBALCommon.gobjclsorderBlotter.GetOIQuantity(dInternalOINumber);
                if (dtOI != null && dtOI.Rows.Count > 0)
                {
                    // Each cast unboxes directly, so these columns must hold double values. Any
                    // other stored type throws and ends in the outer catch before the insert.
                    dPrevExecQty = (double)dtOI.Rows[0]["OIB_PREV_EXEC_QTY"];
                    dNSEOutstandingQty = (double)dtOI.Rows[0]["OIB_NSE_OUT_QTY"];
                    dBSEOutstandingQty = (double)dtOI.Rows[0]["OIB_BSE_OUT_QTY"];
                    dAvgPrice = (double)dtOI.Rows[0]["OIB_AVG_PRICE"];
                    avgPrice1 = (double)dtOI.Rows[0]["OIB_AVG_PRICE1"];
                    avgPrice2 = (double)dtOI.Rows[0]["OIB_AVG_PRICE2"];
                    totExecQty = (double)dtOI.Rows[0]["OIB_TOT_EXEC_QTY"];
                    totExe = (double)dtOI.Rows[0]["OIB_TOT_EXEC_QTY1"];
                    NSEbaseVol = (double)dtOI.Rows[0]["OIB_NSEBASE_VOL"];
                    BSEbaseVol = (double)dtOI.Rows[0]["OIB_BSEBASE_VOL"];
                    // Only the VWAP start date and VWAP start values are copied from the blotter.
                    // vwapet is never read here and always stays empty.
                    if (dtOI.Rows[0]["OIB_VWAP_START_DATE"] != null)
                        vwapset = (string)dtOI.Rows[0]["OIB_VWAP_START_DATE"];
                    else
                        vwapset = string.Empty;
                    if (dtOI.Rows[0]["OIB_VWAPST"] != null)
                        vwapst = (string)dtOI.Rows[0]["OIB_VWAPST"];
                    else
                        vwapst = string.Empty;
                }

                sExchangeIdOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                sSecurityIdOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                secId1 = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);

                // The first leg's instrument data is looked up by security id in the cached
                // SEMMaster table. If no row matches, the instrument, symbol, expiry, option type
                // and strike stay empty or zero.
                DataRow[] drSEMMaster = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + sSecurityIdOut + "'");
                sInstrumentOut = string.Empty;
                dStrikePriceOut = 0;
                sOptionTypeOut = string.Empty;
                sExpireDateOut = string.Empty;
                combExpDate = string.Empty;
                expirydate = string.Empty;

                sInstrumentOut = string.Empty;
                sSymbolOut = string.Empty;
                if (drSEMMaster!=null && drSEMMaster.Length != 0)
                {
                    sInstrumentOut = drSEMMaster[0]["INSTRUMENT_NAME"].ToString();
                    sSymbolOut = drSEMMaster[0]["SYMBOL"].ToString();
                    // Only non-EQUITY instruments take an expiry, strike and option type. For
                    // equities these columns are stored empty or zero.
                    if (sInstrumentOut != "EQUITY")
                    {
                        if (drSEMMaster[0]["EXPIRY_DATE"] == null)
                            sExpireDateOut = "";
                        else
                            sExpireDateOut = clsBALCommon.gobjclsFunction.ConvToFormDate(drSEMMaster[0]["EXPIRY_DATE"].ToString());
                        // The strike price is parsed from the column's text form, so a stored
                        // value of 2500 becomes 2500.0. A DBNull strike is treated as zero.
                        if (drSEMMaster[0]["STRIKE_PRICE"] == null || drSEMMaster[0].IsNull("STRIKE_PRICE"))
                            dStrikePriceOut = 0;
                        else
                            dStrikePriceOut = double.Parse(drSEMMaster[0]["STRIKE_PRICE"].ToString());
                        if (drSEMMaster[0]["OPTION_TYPE"] == null)
                            sOptionTypeOut = "";
                        else
                            sOptionTypeOut = drSEMMaster[0]["OPTION_TYPE"].ToString();

                        // For a spread order (indicator 1) on a non-equity first leg, the second
                        // leg's security id is also looked up. Its expiry fills OIB_EXPDATE1, and
                        // getConcatenateDate combines both expiries into OIB_COMB_EXPDATE. If the
                        // second leg is not found, both values stay empty.
                        if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 1)
                        {
                            DataRow[] drSEMMaster1 = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + secId1 + "'");

                            if (drSEMMaster1 != null && drSEMMaster1.Length != 0)
                            {
                                if (drSEMMaster1[0]["EXPIRY_DATE"] == null)
                                    expirydate = "";
                                else
                                    expirydate = clsBALCommon.gobjclsFunction.ConvToFormDate(drSEMMaster1[0]["EXPIRY_DATE"].ToString());

                                combExpDate = clsBALCommon.gobjclsFunction.getConcatenateDate(sExpireDateOut, expirydate);
                            }
                        }
                    }

                }



                // The VWAP averages, base averages and stop volumes are always inserted as zero on
                // this path.
                BSEVWAvgPrice = 0;
                NSEVWAvgPrice = 0;
                AllVWAvgPrice = 0;
                NSEbaseAvgPrice = 0;
                BSEbaseAvgPrice = 0;
                nseStopVol = 0;
                bseStopVol = 0;
                seqNo = fixOIRequest.IntRespHeader.SeqNo;
                sProductOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Product);
                sSideOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side);
                dTotalQty = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                sOrderTypeOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrderType);
                dPriceOut = fixOIRequest.subOIRequest.SubOIData.Price;
                sCurrencyOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Currency);
                sTimeInForceOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.TimeInForce);
                sDealingInstructionOut = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Text);
                sErrCode = fixOIRequest.IntRespHeader.ErrorId;
                // Times are formatted as "dd MMM yyyy hh:mm:ss tt", a 12-hour clock with an AM/PM
                // marker. The internal and transact times both come from the same TranscationTime,
                // so the two columns always hold identical text.
                sOrderReceiptTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.OrderReceiptTime).ToString("dd MMM yyyy hh:mm:ss tt");
                sInternalTransactTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString("dd MMM yyyy hh:mm:ss tt");
                sTransactTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString("dd MMM yyyy hh:mm:ss tt");
                // The VWAP type is parsed as a short from its string form. An empty or non-numeric
                // value throws, which goes to the outer catch with no insert.
                vwapType = short.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Vwap));
                carryForward = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.CarryForward);
                sD2 = string.Empty;
                salesTraderId = fixOIRequest.subOIRequest.SalesTraderId;
                dsalesTraderId = fixOIRequest.subOIRequest.DelegatedSalesTraderId;
                csSettlor = string.Empty;
                csExecutionTime = string.Empty;
                autoForward = string.Empty;
                csSeriesId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SeriesId);

                // This array must stay in step with both the column list and the @-parameter list
                // of the insert below, which hold 66 entries each. For example, the ninth value,
                // sRequestType, sits against OIB_STATUS, and maxShownQty sits against
                // OIB_DISC_QTY. Adding, removing or reordering an entry in only one place shifts
                // every value after it into the wrong column.
                obParam = new object[] {    dInternalOINumber,
                                            iSerialNumber,
                                            sClOrderID,
                                            sOrdClOrderID,
                                            iUserID,
                                            iDealerID,
                                            sAccountID,
                                            sTransCode,
                                            sRequestType,

                                            sExchangeIdOut,
                                            sSecurityIdOut,
                                            sSymbolOut,
                                            sInstrumentOut,
                                            sExpireDateOut,
                                            sOptionTypeOut,
                                            dStrikePriceOut,
                                            sProductOut,

                                            sSideOut,
                                            dTotalQty,
                                            dPrevExecQty,
                                            dNSEOutstandingQty,
                                            dBSEOutstandingQty,
                                            sOrderTypeOut,
                                            dPriceOut,
                                            sCurrencyOut,
                                            sTimeInForceOut,
                                            sDealingInstructionOut,
                                            sErrCode,
                                            sOrderReceiptTime,
                                            sInternalTransactTime,
                                            sTransactTime,
                                            vwapType,
                                            vwapset,
                                            vwapst,
                                            vwapet,
                                            seqNo,
                                            BSEVWAvgPrice,
                                            NSEVWAvgPrice,
                                            AllVWAvgPrice,
                                            NSEbaseVol,
                                            BSEbaseVol,
                                            carryForward,
                                            sD2,
                                            totExecQty,
                                            dAvgPrice,
                                            sourceFlag,
                                            salesTraderId,
                                            dsalesTraderId,
                                            maxShownQty,
                                            csSettlor,
                                            csExecutionTime,
                                            autoForward,
                                            NSEbaseAvgPrice,
                                            BSEbaseAvgPrice,
                                            triggerPrice,
                                            csSeriesId,
                                            nseStopVol,
                                            bseStopVol,
                                            sSpreadIndicator,
                                            secId1,
                                            expirydate,
                                            combExpDate,
                                            totExe,
                                            avgPrice1,
                                            avgPrice2,
                                            fixAlgoFlag
                                        };
                StringBuilder sbParamValues = new StringBuilder();
                try
                {
                    // The insert has its own try block. A database error here is logged and
                    // isInserted stays false, but control still reaches the multiple-instruction
                    // check and the audit trail below.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", "insert into ORDER_INSTRUCTION ( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT , OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE , OIB_TRIGGER_PRICE  , OIB_SERIES_ID , OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG ) values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID ,  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID ,  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ,  @OIB_STRIKE_PRICE ,  @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_PREV_EXEC_QTY ,  @OIB_NSE_OUT_QTY ,  @OIB_BSE_OUT_QTY ,  @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE ,  @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAP_START_DATE ,  @OIB_VWAPST ,  @OIB_VWAPET ,  @OIB_SEQNO ,  @OIB_dBseVWAvgPrice ,  @OIB_dNseVWAvgPrice ,  @OIB_dAllVWAvgPrice ,  @OIB_NSEBASE_VOL ,  @OIB_BSEBASE_VOL ,  @OIB_CARRY_FORWARD ,  @OIB_D2 ,  @OIB_TOT_EXEC_QTY ,  @OIB_AVG_PRICE ,  @OIB_SOURCE_FLAG ,  @OIB_SALESTRADER_ID ,  @OIB_DSALESTRADER_ID ,  @OIB_DISC_QTY ,  @OIB_SETTLOR ,  @OIB_EXECUTION_TIME ,  @OIB_AUTO_FORWARD ,  @OIB_NSEBASE_AVG_PRICE ,  @OIB_BSEBASE_AVG_PRICE ,  @OIB_TRIGGER_PRICE  ,  @OIB_SERIES_ID ,  @OIB_NSE_STOP_VOL ,  @OIB_BSE_STOP_VOL ,  @OIB_SPREAD_IND ,  @OIB_SECURITY_ID1 ,  @OIB_EXPDATE1 ,  @OIB_COMB_EXPDATE ,  @OIB_TOT_EXEC_QTY1 ,  @OIB_AVG_PRICE1 ,  @OIB_AVG_PRICE2 ,  @OIB_FIX_ALGO_FLG ) ", ref obParam);
                    isInserted = true;
                }

                catch (Exception executeError)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertOIToDatabase-FIX_OI_REQUEST  Value:- " + sbParamValues.ToString(), "", executeError, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }

                // newstatus takes the request type only when MulInstofOIPresent returns exactly 1
                // for this instruction number. Any other result leaves it empty.
                if (clsBALCommon.gobjclsorderBlotter.MulInstofOIPresent(dInternalOINumber) == 1)
                {
                    newstatus = requestType;
                }

                // The audit entry is filled from the values already prepared for the insert, so
                // the audit record and the inserted row agree.
                objAuditTrialDetail.ClientId = sAccountID;
                objAuditTrialDetail.ClordID = sClOrderID;
                objAuditTrialDetail.Currency = sCurrencyOut;
                objAuditTrialDetail.DealerId = iDealerID.ToString();
                // An empty dealing instruction or series id is replaced with two spaces before it
                // goes into the audit entry.
                objAuditTrialDetail.DealingInstrucion = (sDealingInstructionOut == string.Empty) ? "  " : sDealingInstructionOut;
                objAuditTrialDetail.DSalesTraderId = dsalesTraderId.ToString();
                objAuditTrialDetail.OINumber = dInternalOINumber;
                objAuditTrialDetail.OrderType = sOrderTypeOut;
                objAuditTrialDetail.Price = dPriceOut;
                objAuditTrialDetail.Quantity = dTotalQty;
                objAuditTrialDetail.SalesTraderId = salesTraderId.ToString();
                objAuditTrialDetail.SerialNumber = iSerialNumber;
                objAuditTrialDetail.SeriesId = (csSeriesId == string.Empty) ? "  " : csSeriesId;
                objAuditTrialDetail.Status = requestType;
                objAuditTrialDetail.Transcat = sTimeInForceOut;
                objAuditTrialDetail.TranscationTime = sInternalTransactTime;
                objAuditTrialDetail.Transcode = Convert.ToInt32(sTransCode);
                objAuditTrialDetail.TriggerPrice = triggerPrice.ToString();

                // The audit trail is written with requestType as its status whether or not the
                // insert succeeded, because an insert failure was already caught above.
                TriggerForAuditTrial(requestType, 1, objAuditTrialDetail);
            }
            catch (Exception e)
            {
                // The outer catch covers the conversions, lookups and audit steps. The log
                // includes isInserted, so it shows whether the failure happened before or after
                // the row was written.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:-InsertOIToDatabase-FIX_OI_REQUEST isInserted:- " + isInserted.ToString(), string.Empty, e, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return isInserted;
        }

        /// <summary>
        /// Applies a FIX acknowledgement or reject response to the instruction identified by
        /// InternalOINumber and SerialNumber, and only when oiStatus is exactly "Transit". The
        /// response's CTCode is mapped to an internal transcode, which chooses one of six branches.
        /// Each branch updates the blotter row through UpdateOIResponse and sets fields on
        /// blotterUpdatedDetails for the caller: DeleteRow, IsStatusUpdatedReq or Status.
        /// Exceptions are logged, not thrown.
        /// </summary>
        public bool UpdateOIRejectResponse(FIX_OI_RESP_ACK_REJ fixOIRespAckRej, string oiStatus, out BlotterUpdatedDetails blotterUpdatedDetails)
        {
            int iTransCode;
            double dInternalOINumber;
            short sSerialNumber;
            bool isRespProceed = false;
            string sReason;

            DataTable dtNewData;
            DataRow drNewData;
            int serialNum;
            AuditTrialDetail objAuditTrialDetail = new AuditTrialDetail();

            // The shared RejectResponse flag is cleared on every call, even when the status is not
            // "Transit" and nothing else changes.
            clsBALCommon.gobjclsVariable.RejectResponse = false;
            // The out object is created before the try block, so the caller always receives a
            // non-null BlotterUpdatedDetails, even when an exception is logged.
            blotterUpdatedDetails = new BlotterUpdatedDetails();
            clsConstantsEnums.EnumInternalTranscode eInteranlTrasncode;
            // Casting the integer code to the enum does not check that the value is defined. A
            // code with no matching member converts without error and simply matches no branch
            // below, so only the audit details get built.
            eInteranlTrasncode = (clsConstantsEnums.EnumInternalTranscode)Convert.ToInt32(fixOIRespAckRej.CTCode);
            dInternalOINumber = fixOIRespAckRej.InternalOINumber;
            sSerialNumber = fixOIRespAckRej.SerialNumber;
            iTransCode = fixOIRespAckRej.CTCode;
            // The reason stays empty and is passed as-is to each UpdateOIResponse call that takes
            // one.
            sReason = string.Empty;
            
            try
            {
                # region loadUpdatedData

                objAuditTrialDetail.ClientId = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.AccountID);
                objAuditTrialDetail.ClordID = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.ClOrdId);
                objAuditTrialDetail.Currency = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Currency);
                objAuditTrialDetail.DealerId = fixOIRespAckRej.IntRespHeader.UserIdOrLogPktId.ToString();
                // The audit entry uses placeholder values where the response carries no data.
                // Empty text becomes "---", the order type is "---", and the quantity is 0. The
                // dealer id is taken from the header's user or log packet id.
                objAuditTrialDetail.DealingInstrucion = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Text) == string.Empty ? "---" : clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Text);
                objAuditTrialDetail.DSalesTraderId = "0";
                objAuditTrialDetail.OINumber = fixOIRespAckRej.InternalOINumber;
                objAuditTrialDetail.OrderType = "---";
                objAuditTrialDetail.Price = fixOIRespAckRej.Price;
                objAuditTrialDetail.Quantity = 0;
                objAuditTrialDetail.SalesTraderId = string.Empty;
                objAuditTrialDetail.SerialNumber = sSerialNumber;
                objAuditTrialDetail.SeriesId = string.Empty;
                objAuditTrialDetail.Status = string.Empty;
                objAuditTrialDetail.Transcat = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.TimeInForce);
                // The header timestamp uses the same 12-hour "dd MMM yyyy hh:mm:ss tt" format as
                // the insert path.
                objAuditTrialDetail.TranscationTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRespAckRej.IntRespHeader.TimeStamp).ToString("dd MMM yyyy hh:mm:ss tt");
                objAuditTrialDetail.Transcode = Convert.ToInt32(iTransCode);
                objAuditTrialDetail.TriggerPrice = "0";
             
                #endregion
                // This is an exact, case-sensitive comparison. For any other status the method
                // returns with no blotter change and no audit entry.
                if (oiStatus == "Transit")
                {

                    # region UpdateDbOperation
                    //update respective operation
                    if (eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CONF_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ACK_RESP)
                    {

                        // When this is the only instruction for the instruction number, the caller
                        // is told to delete the row. Otherwise it is told to refresh the displayed
                        // status.
                        if (clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(dInternalOINumber) == false)
                        {
                            blotterUpdatedDetails.DeleteRow = true;
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }
                        // This overload takes both the current status ("Transit") and the new
                        // status ("Rejected"). The audit entry then records Rejected.
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, "Transit", "Rejected", iTransCode);
                        TriggerForAuditTrial(clsConstantsEnums.EnumOIStatus.Rejected.ToString(), 1, objAuditTrialDetail);
                    }
                    else if (eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REJ_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REJ_RESP)
                    {
                        // On a reject response, the caller is told to show the instruction as
                        // Assigned, and no audit entry is written in this branch.
                        blotterUpdatedDetails.Status = clsConstantsEnums.EnumOIStatus.Assigned.ToString();
                        // An ErrorId of -7777 only marks the row for deletion by the caller and
                        // skips the blotter update. Every other error id sets the blotter row to
                        // Assigned.
                        if (fixOIRespAckRej.IntRespHeader.ErrorId == -7777)
                        {
                            blotterUpdatedDetails.DeleteRow = true;
                        }
                        else
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, clsConstantsEnums.EnumOIStatus.Assigned.ToString(), iTransCode, sReason);
                        }
                    }

                    // This check starts a second if-chain, separate from the first. A single code
                    // still matches at most one branch across both chains. The result of
                    // IsMulInstofOIPresent is read once and reused below, so both decisions see
                    // the same answer.
                    if (eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_MOD_CONF_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP)
                    {
                        bool isMulInstr = clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(dInternalOINumber);
                        //if modification is rejected then next instruction status should be change to Dealing 
                        if (isMulInstr == false)
                        {
                            blotterUpdatedDetails.Status = clsConstantsEnums.EnumOIStatus.Dealing.ToString();
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }

                        // The instruction whose modification answer arrived is marked Rejected and
                        // audited as Rejected.
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, "Rejected", iTransCode, sReason);
                        TriggerForAuditTrial(clsConstantsEnums.EnumOIStatus.Rejected.ToString(), 1, objAuditTrialDetail);

                        //if reject response comes against modification to avoi correct order status should be updated on the basis of next order status
                        if (isMulInstr == false)
                        {
                            // With a single instruction, the current Dealing row is copied and
                            // re-inserted under the next serial number, so the instruction returns
                            // to Dealing. For example, if the highest serial is 3, the copy gets
                            // OIB_SL_NO 4. Nothing is inserted when there is no Dealing row.
                            dtNewData = clsBALCommon.gobjclsorderBlotter.GetOIRow(dInternalOINumber, "Dealing");  // This block add any row which is rejected in modification in appropriate status
                            if (dtNewData.Rows.Count > 0)
                            {
                                serialNum = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(dInternalOINumber);
                                drNewData = dtNewData.NewRow();
                                drNewData.ItemArray = dtNewData.Rows[0].ItemArray;
                                drNewData["OIB_SL_NO"] = serialNum + 1;
                                // The copy keeps every other column of the Dealing row unchanged.
                                // Only the serial number differs.
                                InsertOI(ref drNewData);
                            }

                        }
                        else
                        { 
                            // With several instructions, the caller shows AmendReq if one of them
                            // is already in AmendReq, and Dealing otherwise.
                            if (!clsBALCommon.gobjclsorderBlotter.IsOIInStatus(dInternalOINumber, clsConstantsEnums.EnumOIStatus.AmendReq.ToString()))
                            {
                                    blotterUpdatedDetails.Status = clsConstantsEnums.EnumOIStatus.Dealing.ToString();
                            }
                            else
                            {
                                blotterUpdatedDetails.Status = clsConstantsEnums.EnumOIStatus.AmendReq.ToString();
                            }
                        }
                    }
                    else if (eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_MOD_REJ_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REJ_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_ACK_RESP)
                    {
                        // Modification rejects and local modification acks move the instruction to
                        // AmendReq. Both arms below pass the same arguments to UpdateOIResponse,
                        // and the audit entry records AmendReq.
                        blotterUpdatedDetails.Status = clsConstantsEnums.EnumOIStatus.AmendReq.ToString();
                        
                        if(eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_ACK_RESP)
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, clsConstantsEnums.EnumOIStatus.AmendReq.ToString(), iTransCode, sReason);
                        }
                        else
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, clsConstantsEnums.EnumOIStatus.AmendReq.ToString(), iTransCode, sReason);
                        }

                        TriggerForAuditTrial(clsConstantsEnums.EnumOIStatus.AmendReq.ToString(), 1, objAuditTrialDetail);
                    }


                    // A cancel answer of this kind puts the instruction back to Dealing. The
                    // caller gets Dealing as the status when this is the only instruction, or a
                    // refresh request when there are several.
                    if (eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_CONF_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_CONF_RESP)
                    {

                        //if cancel is rejected then next instruction status should be change to Dealing 
                        if (clsBALCommon.gobjclsorderBlotter.IsMulInstofOIPresent(dInternalOINumber) == false)
                        {
                            blotterUpdatedDetails.Status = clsConstantsEnums.EnumOIStatus.Dealing.ToString();
                        }
                        else
                        {
                            blotterUpdatedDetails.IsStatusUpdatedReq = true;
                        }

                        // The blotter row and the audit entry both record Dealing, not Rejected,
                        // in this branch.
                        clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, clsConstantsEnums.EnumOIStatus.Dealing.ToString(), iTransCode, sReason);
                        TriggerForAuditTrial(clsConstantsEnums.EnumOIStatus.Dealing.ToString(), 1, objAuditTrialDetail);
                    }
                    else if (eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_REJ_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REJ_RESP || eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_ACK_RESP)
                    {
                        // Cancel rejects and local cancel acks move the instruction to CancelReq.
                        // Every path through the following if/else makes the same UpdateOIResponse
                        // call, and the audit entry records CancelReq.
                        blotterUpdatedDetails.Status = clsConstantsEnums.EnumOIStatus.CancelReq.ToString();
                        
                        if(eInteranlTrasncode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_ACK_RESP)
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, clsConstantsEnums.EnumOIStatus.CancelReq.ToString(), iTransCode, sReason);
                        }
                        else
                        {
                            clsBALCommon.gobjclsorderBlotter.UpdateOIResponse(dInternalOINumber, sSerialNumber, clsConstantsEnums.EnumOIStatus.CancelReq.ToString(), iTransCode, sReason);
                        }

                        TriggerForAuditTrial(clsConstantsEnums.EnumOIStatus.CancelReq.ToString(), 1, objAuditTrialDetail);

                    }
                    # endregion
                }
            }
            catch (Exception getDataError)
            {
                // Any failure in the branches is logged with the whole response structure. Updates
                // made before the failure stay in place, and blotterUpdatedDetails keeps whatever
                // fields were set up to that point.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:-UpdateOIRejectResponse", string.Empty, getDataError, clsBALCommon.gobjclsFunction.StructureToString(fixOIRespAckRej), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            // isRespProceed is never changed after it is declared, so the value returned is false
            // on every path. The outcome reaches the caller through blotterUpdatedDetails.
            return isRespProceed;
        }
    }
}
