/*
 * Stores a newly received FIX order instruction as a row in the local SQLite ORDER_INSTRUCTION
 * table and builds the matching blotter detail and audit record. InsertOIToDatabase reads the
 * request's sub-order data, enriches it from the SEM master table (symbol, instrument, expiry,
 * strike, option type, second spread leg), and works out the VWAP mode and algo flag. It then runs
 * one parameterised insert, fills the out BlotterDetail for the detail panel, fills an
 * AuditTrialDetail and passes it to TriggerForAuditTrial. Insert failures and later failures are
 * logged separately, and the method returns whether the insert call completed.
 */
namespace RaldeVia.MiraVex
{

    using Microsoft.VisualBasic;
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

    public partial class DbUpdate
    {
        /// <summary>
        /// This module is used to insert the OI records to the sqllite database. 
        /// </summary>
        /// <param name="fixOIRequest">pass the Fix Comand Structure for Order record</param>
        /// <param name="blotterDetail">Returns the Passed Fix OI Structure to BlotterDetail Form</param>
        /// <returns>if Insert is success Returns True otherwise False</returns>
        public bool InsertOIToDatabase(FIX_OI_REQUEST fixOIRequest, out BlotterDetail blotterDetail)
        {
            // Set to true only after ExecuteNonQuery returns; it is the method's only return
            // value, so it reports the insert alone and not the blotter or audit steps after it.
            bool isInserted = false;
            // Created before the try so the caller always receives a non-null out value, even when
            // an exception skips every field assignment below.
            blotterDetail = new BlotterDetail();
            var auditTrial = new AuditTrialDetail();
            try
            {
                // status is set to Assigned, used for auto allocation
                var status = "Assigned";

                // Values are taken from the request into locals first because each one feeds up to
                // three places: the SQL parameter array, the blotter detail and the audit record.
                double oiNo = fixOIRequest.subOIRequest.SubOIData.InternalOINumber;
                var serialNo = fixOIRequest.subOIRequest.SubOIData.SerialNumber;
                var clOrdId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ClOrdId);
                var orgCLOrdID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrgClOrdId);
                // Maps the spread indicator to the market type used for OIB_SPREAD_IND and
                // MktType: 1 becomes "SS", 0 becomes "NL", and any other value keeps its digits,
                // so 2 is stored as "2".
                string spread_ind1 = fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString();
                if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "1")
                {
                    spread_ind1 = "SS";
                }
                else if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "0")
                {
                    spread_ind1 = "NL";
                }
                var userId = fixOIRequest.IntRespHeader.UserIdOrLogPktId;
                // Trimmed and converted to an int; a blank or non-numeric dealer id throws here,
                // skips the insert and ends in the outer catch with a false result.
                var dealerId = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.DealerId).Trim());
                var clientId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID);
                var errorCode = fixOIRequest.IntRespHeader.MsgCode;
                var transact = fixOIRequest.IntRespHeader.MsgCode;
                string dealingInstuction = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction);
                // Written to OIB_STATUS, while the matching status local is used for the blotter
                // and audit record; both hold "Assigned".
                var oiStatus = "Assigned";
                var exchangeId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                var securityId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                var securityId1 = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);
                // Looks up the security in the SEM master through a filter expression; single
                // quotes in the id are doubled so an id containing an apostrophe stays inside the
                // quoted literal.
                var sem_row = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + (securityId ?? string.Empty).Replace("'", "''") + "'");
                string expDate = string.Empty;
                double strPrice = 0;
                string optionType = string.Empty;
                string instName = string.Empty;
                string expDate1 = string.Empty;
                string ExpDateCF = string.Empty;
                // Security Name and Symbol are required during pending order processing, therefore populate here from sem master itself
                instName = string.Empty;
                string scrip_symbol = string.Empty;
                // When no SEM row matches, symbol, instrument, expiry, strike and option type all
                // keep their empty or zero defaults and the order is still inserted.
                if ((sem_row != null) && (sem_row.Length > 0))
                {
                    instName = sem_row[0]["INSTRUMENT_NAME"].ToString();
                    scrip_symbol = sem_row[0]["SYMBOL"].ToString();
                    // Only non-equity instruments have derivative attributes; the EQUITY branch
                    // below resets them so an equity row never carries an expiry, strike or option
                    // type.
                    if (instName != "EQUITY")
                    {
                        if (sem_row[0]["EXPIRY_DATE"] == null)
                        {
                            expDate = "";
                        }
                        else
                        {
                            // ConvToFormDate converts the master's raw expiry text into the date
                            // format stored in OIB_EXPDATE and shown on the blotter.
                            expDate = clsBALCommon.gobjclsFunction.ConvToFormDate(sem_row[0]["EXPIRY_DATE"].ToString());
                        }
                        if (sem_row[0]["STRIKE_PRICE"] == null || Convert.IsDBNull(sem_row[0]["STRIKE_PRICE"]))
                        {
                            strPrice = 0;
                        }
                        else
                        {
                            // Strike is parsed from the row's text; a DBNull value gives 0 through
                            // the check above instead of reaching double.Parse.
                            strPrice = double.Parse(sem_row[0]["STRIKE_PRICE"].ToString());
                        }
                        if (sem_row[0]["OPTION_TYPE"] == null)
                        {
                            optionType = "";
                        }
                        else
                        {
                            optionType = sem_row[0]["OPTION_TYPE"].ToString();
                        }
                        // This branch is inside the non-equity branch, so a spread order's second
                        // leg is only looked up when the first leg is a derivative; otherwise
                        // expDate1 and ExpDateCF stay empty.
                        if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 1)
                        {
                            // Replaces sem_row with the second leg's row; only that row's expiry
                            // is read, and the first leg's symbol and instrument already copied
                            // above are kept.
                            sem_row = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + (securityId1 ?? string.Empty).Replace("'", "''") + "'");
                            if ((sem_row != null) && (sem_row.Length > 0))
                            {
                                if (sem_row[0]["EXPIRY_DATE"] == null)
                                {
                                    expDate1 = "";
                                }
                                else
                                {
                                    expDate1 = clsBALCommon.gobjclsFunction.ConvToFormDate(sem_row[0]["EXPIRY_DATE"].ToString());
                                }

                                // ExpDateCF merges both leg expiries into the single value stored
                                // in OIB_COMB_EXPDATE and shown as the spread order's expiry; it
                                // is only set when the second leg's row is found.
                                ExpDateCF = clsBALCommon.gobjclsFunction.getConcatenateDate(expDate, expDate1);
                            }
                        }
                    }
                    else
                    {
                        expDate = string.Empty;
                        strPrice = 0;
                        optionType = string.Empty;
                        ExpDateCF = string.Empty;
                        expDate1 = string.Empty;

                    }
                }

                var product = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Product);
                var side = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side);
                // Order quantity starts fully outstanding: preQty and every exchange quantity,
                // volume and average below begin at zero for a new instruction.
                var qty = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                var preQty = 0;
                var nseOutQty = 0.0;
                var bseOutQty = 0.0;
                var auc_nse_AvgPrice = 0.0;
                var auc_bse_AvgPrice = 0.0;
                var auc_nse_Volume = 0.0;
                var auc_bse_Volume = 0.0;
                string orderType = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrderType);
                double limitPrice = fixOIRequest.subOIRequest.SubOIData.Price;
                string currency = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Currency);
                string timeInForce = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.TimeInForce);
                string dealIns = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Text);
                var roffError = fixOIRequest.IntRespHeader.ErrorId;
                // Receipt time is stored as text in 12-hour form with AM/PM, for example "05 Mar
                // 2024 02:15:30 PM"; transactTime and transactTimeDate hold the same value in the
                // default ToString format.
                var roffReceiptTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.OrderReceiptTime).ToString("dd MMM yyyy hh:mm:ss tt");
                var transactTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString();
                var transactTimeDate = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString();
                // short.Parse throws on a blank or non-numeric VWAP field, which skips the insert
                // and ends in the outer catch.
                var vwapType = short.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Vwap));
                string vwapSt = string.Empty;
                string vwapStTime = string.Empty;
                string vwapEt = string.Empty;
                string vwapTypeDesc = string.Empty;
                // Each VWAP type gets a description and, for the deal types, a start stamp taken
                // from the current time; execution types 3 and 4 leave the start empty.
                switch (vwapType)
                {
                    case 1:
                        {
                            // Only type 1 formats its start time in 24-hour form; type 2 and the
                            // default use 12-hour form with AM/PM.
                            vwapSt = DateAndTime.Now.ToString("dd MMM yyyy HH:mm:ss");
                            vwapStTime = DateAndTime.Now.ToString("dd MMM yyyy");
                            vwapEt = string.Empty;
                            vwapTypeDesc = "Deal-DayEnd";
                            break;
                        }
                    case 2:
                        {
                            vwapSt = DateAndTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                            vwapStTime = DateAndTime.Now.ToString("dd MMM yyyy");
                            vwapEt = string.Empty;
                            vwapTypeDesc = "Deal-Rept";
                            break;
                        }
                    case 3:
                        {
                            vwapSt = string.Empty;
                            vwapStTime = string.Empty;
                            vwapEt = string.Empty;
                            vwapTypeDesc = "Exe-DayEnd";
                            break;
                        }
                    case 4:
                        {
                            vwapSt = string.Empty;
                            vwapStTime = string.Empty;
                            vwapEt = string.Empty;
                            vwapTypeDesc = "Exe-Rept";
                            break;
                        }

                    default:
                        {
                            // Any unrecognised VWAP type is treated as type 2: for example 7 is
                            // stored as 2 with "Deal-Rept", so the database only holds the values
                            // 1 to 4.
                            vwapSt = DateAndTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                            vwapStTime = DateAndTime.Now.ToString("dd MMM yyyy");
                            vwapEt = string.Empty;
                            vwapTypeDesc = "Deal-Rept";
                            vwapType = 2;
                            break;
                        }
                }
                double seqNo = fixOIRequest.IntRespHeader.SeqNo;

                // Defaults to "N"; the value goes to OIB_FIX_ALGO_FLG and to the blotter's
                // FixAlgoOI field.
                string strAfloCatOrdFlag = "N";

                if (fixOIRequest.IntRespHeader.MsgCode == -1770)
                {
                    //'order was sent as algo 
                    strAfloCatOrdFlag = "Y";
                }

                var avgPrice = 0.0;
                var bseVWavgPrice = 0.0;
                var nseVWavgPrice = 0.0;
                var allVWavgPrice = 0.0;
                var nseVWvolume = 0.0;
                var bseVWvolume = 0.0;
                string carryForward = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.CarryForward);
                string d2 = string.Empty;
                var salesTraderId = fixOIRequest.subOIRequest.SalesTraderId;
                var dsalesTraderId = fixOIRequest.subOIRequest.DelegatedSalesTraderId;
                var disclosedQty = 0.0;
                string isWorking = string.Empty;
                string seriesId = string.Empty;

                // Values are listed in the same order as the columns and placeholders of the
                // insert below, so adding or moving a column requires the same change here. Some
                // values fill more than one column, for example allVWavgPrice is used for both
                // OIB_dAllVWAvgPrice and OIB_TOT_EXEC_QTY, and nseVWvolume for both
                // OIB_NSEBASE_VOL and OIB_TOT_EXEC_QTY1.
                var sql_params = new object[] {
                    oiNo, serialNo, clOrdId, orgCLOrdID, userId, dealerId, clientId, transact, oiStatus, 
                    exchangeId, securityId, scrip_symbol, instName, expDate, optionType, strPrice, product, side, qty, preQty, 
                    nseOutQty, bseOutQty, orderType, limitPrice, currency, timeInForce, dealIns, roffError, roffReceiptTime, 
                    transactTime, transactTimeDate, vwapType, vwapStTime, vwapSt, vwapEt, seqNo, bseVWavgPrice,
                    nseVWavgPrice, allVWavgPrice, nseVWvolume, bseVWvolume, carryForward, d2, allVWavgPrice, avgPrice, dealingInstuction, 
                    salesTraderId, dsalesTraderId, disclosedQty, isWorking, string.Empty, string.Empty, nseVWavgPrice, bseVWavgPrice, 0.0,
                    seriesId, auc_bse_Volume, auc_nse_Volume, spread_ind1, securityId1, expDate1, ExpDateCF, nseVWvolume, auc_nse_AvgPrice, 
                    auc_bse_AvgPrice, strAfloCatOrdFlag
                };

                // Passed to the insert-failure log; nothing is appended to it, so that message
                // carries no values from it.
                StringBuilder sbText = new StringBuilder();

                try
                {
                    // Runs the named insert with the parameter array; an exception here is logged
                    // by the inner catch, isInserted stays false, and the blotter and audit steps
                    // still run.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", "insert into ORDER_INSTRUCTION ( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT , OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE , OIB_TRIGGER_PRICE  , OIB_SERIES_ID , OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG ) values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID ,  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID ,  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ,  @OIB_STRIKE_PRICE ,  @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_PREV_EXEC_QTY ,  @OIB_NSE_OUT_QTY ,  @OIB_BSE_OUT_QTY ,  @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE ,  @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAP_START_DATE ,  @OIB_VWAPST ,  @OIB_VWAPET ,  @OIB_SEQNO ,  @OIB_dBseVWAvgPrice ,  @OIB_dNseVWAvgPrice ,  @OIB_dAllVWAvgPrice ,  @OIB_NSEBASE_VOL ,  @OIB_BSEBASE_VOL ,  @OIB_CARRY_FORWARD ,  @OIB_D2 ,  @OIB_TOT_EXEC_QTY ,  @OIB_AVG_PRICE ,  @OIB_SOURCE_FLAG ,  @OIB_SALESTRADER_ID ,  @OIB_DSALESTRADER_ID ,  @OIB_DISC_QTY ,  @OIB_SETTLOR ,  @OIB_EXECUTION_TIME ,  @OIB_AUTO_FORWARD ,  @OIB_NSEBASE_AVG_PRICE ,  @OIB_BSEBASE_AVG_PRICE ,  @OIB_TRIGGER_PRICE  ,  @OIB_SERIES_ID ,  @OIB_NSE_STOP_VOL ,  @OIB_BSE_STOP_VOL ,  @OIB_SPREAD_IND ,  @OIB_SECURITY_ID1 ,  @OIB_EXPDATE1 ,  @OIB_COMB_EXPDATE ,  @OIB_TOT_EXEC_QTY1 ,  @OIB_AVG_PRICE1 ,  @OIB_AVG_PRICE2 ,  @OIB_FIX_ALGO_FLG ) ", ref sql_params);
                    isInserted = true;
                }
                catch (Exception ex)
                {
                    // Logs the whole request structure as critical so a failed insert can be
                    // traced, then lets execution continue with the blotter fill.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:-InsertOIToDatabase-FIX_OI_REQUEST  Values:- " + sbText.ToString(), "", ex, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,"",clsConstantsEnums.EnumRequestType.EXCEPTION);
                }

                // fill detail of an order to see on detail panel
                blotterDetail.OIB_ID = oiNo;
                // The blotter detail is filled from the same locals whether or not the insert
                // succeeded.
                blotterDetail.OMS_ID = clOrdId;
                blotterDetail.Trancode = transact;
                blotterDetail.Status = status;
                blotterDetail.DealerId = dealerId;
                blotterDetail.ClientId = clientId;
                // The client name is resolved from the client id for display; the raw id is kept
                // in ClientId.
                string ClientID = clsBALCommon.gobjclsValidation.GetClientname(clientId);
                blotterDetail.ClientName = ClientID;
                // char.Parse needs exactly one character, and the Product and SideText lookups are
                // not checked first, so an unexpected product or side code throws here and ends in
                // the outer catch.
                blotterDetail.Product = clsConstantsEnums.Product[char.Parse(product)];
                blotterDetail.Side = char.Parse(side);
                blotterDetail.SideText = clsConstantsEnums.SideText[blotterDetail.Side];
                blotterDetail.TokenId = securityId;
                blotterDetail.SecurityID = securityId;

                blotterDetail.SecurityName = scrip_symbol;
                blotterDetail.Instrument = instName;
                // An indicator of 0 shows the single-leg expiry; any other indicator shows the
                // combined expiry, which is empty unless the indicator is 1 and the second leg was
                // found.
                if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 0)
                {
                    blotterDetail.ExpDate = expDate;
                }
                else
                {
                    blotterDetail.ExpDate = ExpDateCF;
                }
                blotterDetail.StrikePrice = strPrice;
                blotterDetail.OptionType = optionType;
                if (spread_ind1 == "SS")
                {
                    // For a spread the token is shown as the two security ids joined by a hyphen,
                    // for example "1234-5678", and no BSE token is kept.
                    blotterDetail.NSETokenId = securityId + "-" + securityId1;
                    blotterDetail.TokenId = securityId + "-" + securityId1;
                    blotterDetail.BSETokenId = string.Empty;
                }
                else
                {
                    // Outright orders resolve separate NSE and BSE tokens for the same security
                    // id.
                    blotterDetail.NSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(securityId, "NSE");
                    blotterDetail.BSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(securityId, "BSE");
                }
                blotterDetail.MktType = spread_ind1;
                blotterDetail.Quantity = qty;
                if (limitPrice > 0)
                {
                    blotterDetail.LimitPrice = limitPrice.ToString();
                }
                else
                {
                    blotterDetail.LimitPrice = "MKT";
                }
                blotterDetail.PreQuantity = preQty;
                blotterDetail.OrderType = orderType;
                // Unlike the Product, SideText and Source lookups, this one checks the key first,
                // so a numeric but unknown order type gives empty text; a non-numeric order type
                // still throws in int.Parse.
                if ((clsConstantsEnums.OITypes.ContainsKey(int.Parse(orderType))))
                {
                    blotterDetail.OrderTypeText = clsConstantsEnums.OITypes[int.Parse(orderType)];
                }
                else
                {
                    blotterDetail.OrderTypeText = string.Empty;
                }
                blotterDetail.LimitPrice = limitPrice.ToString();
                blotterDetail.NSEBaseVolume = auc_nse_Volume;
                blotterDetail.BSEBaseVolume = auc_bse_Volume;
                blotterDetail.NSEBaseAvgPrice = auc_nse_AvgPrice;
                blotterDetail.BSEBaseAvgPrice = auc_bse_AvgPrice;
                blotterDetail.NSEVwapPrice = nseVWavgPrice;
                blotterDetail.BSEVwapPrice = bseVWavgPrice;
                blotterDetail.AllVwapPrice = allVWavgPrice;
                blotterDetail.OrderReceiptTime = roffReceiptTime;
                blotterDetail.DealingInstruction = dealIns;
                // Because preQty and nseOutQty are zero here, the outstanding quantity equals the
                // ordered quantity, for example 500 - 0 - 0 = 500.
                blotterDetail.OutstandingQuantity = qty - preQty - nseOutQty;
                blotterDetail.NseOutQuantity = nseOutQty;
                blotterDetail.BseOutQuantity = bseOutQty;
                blotterDetail.TotalOutAtExchange = nseOutQty + bseOutQty;
                blotterDetail.AveragePrice = avgPrice;
                blotterDetail.TotalExecutedQuantiy = nseOutQty;
                // Lot counts divide quantities by the security's lot size: with a quantity of 500
                // and a lot size of 50, OriginalLot and OutStandingLot are 10 and ExecutedLot is
                // 0.
                blotterDetail.LotSize = clsBALCommon.gobjclsValidation.GetLotSize(securityId);
                blotterDetail.ExecutedLot = nseOutQty / blotterDetail.LotSize;
                blotterDetail.OriginalLot = qty / blotterDetail.LotSize;
                blotterDetail.OutStandingLot = blotterDetail.OutstandingQuantity / blotterDetail.LotSize;
                blotterDetail.VwapStartDate = vwapStTime;
                blotterDetail.VwapStartTime = vwapSt;
                blotterDetail.VwapEndTime = vwapEt;
                blotterDetail.VwapType = vwapTypeDesc;
                blotterDetail.D2 = d2;
                blotterDetail.CarryForward = carryForward;
                blotterDetail.Exchange = exchangeId;
                blotterDetail.Source = dealingInstuction;
                // The source code letter is the same value written to OIB_SOURCE_FLAG; it must be
                // a single character that is a key in Source, or this line throws.
                blotterDetail.SourceText = clsConstantsEnums.Source[char.Parse(dealingInstuction)];
                blotterDetail.FixAlgoOI = strAfloCatOrdFlag;
                // Global Objects Field Population
                {
                    auditTrial.ClientId = clientId;
                    auditTrial.ClordID = clOrdId;
                    auditTrial.Currency = currency;
                    auditTrial.DealerId = dealerId.ToString();
                    // An empty dealing instruction is replaced by two spaces in the audit record;
                    // seriesId is always empty here, so SeriesId is always two spaces.
                    auditTrial.DealingInstrucion = dealIns == string.Empty ? "  " : dealIns;
                    auditTrial.DSalesTraderId = dsalesTraderId.ToString();
                    auditTrial.OINumber = oiNo;
                    auditTrial.OrderType = orderType;
                    auditTrial.Price = limitPrice;
                    auditTrial.Quantity = qty;
                    auditTrial.SalesTraderId = salesTraderId.ToString();
                    auditTrial.SerialNumber = serialNo;
                    auditTrial.SeriesId = seriesId == string.Empty ? "  " : seriesId;
                    auditTrial.Status = status;
                    auditTrial.Transcat = timeInForce;
                    auditTrial.TranscationTime = transactTime;
                    // Transcode is the header message code converted to int, and TriggerPrice is
                    // recorded as the text "0" for a new instruction.
                    auditTrial.Transcode = Convert.ToInt32(transact);
                    auditTrial.TriggerPrice = 0.ToString();
                }

                // Hands the completed audit record to TriggerForAuditTrial with the "Assigned"
                // status; it runs only if every blotter assignment above succeeded.
                TriggerForAuditTrial(status, 1, auditTrial);

            }
            catch (Exception ex)
            {
                // Catches failures outside the insert, such as a parse or lookup error. It logs
                // isInserted, so a failure after a successful insert can be told apart, and the
                // method still returns true in that case.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:-InsertOIToDatabase-FIX_OI_REQUEST isInserted:- " + isInserted.ToString(), string.Empty, ex, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,"",clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            // True means only that the insert call returned; it says nothing about whether the
            // blotter detail is complete or the audit step ran.
            return isInserted;
        }
    }
}
