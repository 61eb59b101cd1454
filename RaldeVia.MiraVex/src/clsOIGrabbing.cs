/*
 * Stages order instructions in a local GRAB_OI table and later moves a grabbed one into
 * ORDER_INSTRUCTION for a given user. GRAB_OI is filled from two sources: InsertIntoGrabOITable
 * takes a positional string array and edits it in place, and InsertOIToGrabTable builds the same
 * 65 values from a FIX_OI_REQUEST structure. Both fill symbol, instrument, expiry, strike and
 * option type for non-equity orders from the SEMMaster table, and both store times as "dd MMM yyyy
 * hh:mm:ss tt" text. InsertGrabbedOIToDatabase reads a staged row back, marks it Transit under the
 * new user, inserts it into ORDER_INSTRUCTION, records an audit entry and fills a caller-supplied
 * BlotterDetail. Errors are logged rather than thrown, so callers see failure only through a false
 * result or a missing row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;




namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Keeps no instance state besides the index constants, so each call works only on its
    /// arguments and the shared clsBALCommon and clsVariables objects.
    /// </summary>
    public class clsOIGrabbing
    {

        /// <summary>
        /// Zero-based positions of each value in the string array passed to InsertIntoGrabOITable,
        /// running from 0 to 64, so a valid array needs at least 65 elements. The same order is
        /// used for the GRAB_OI column list, the parameter list and the values array below.
        /// Changing a position here means moving it in all three places at the same point.
        /// </summary>
        private const int oi_internalOINumber = 0;
        private const int oi_serialNumber = 1;
        private const int oi_clOrdId = 2;
        private const int oi_orgclOrdId = 3;
        private const int oi_userId = 4;
        private const int oi_dealerId = 5;
        private const int oi_clientId = 6;
        private const int oi_transcode = 7;
        private const int oi_status = 8;
        private const int oi_exchange = 9;
        private const int oi_securityId = 10;
        private const int oi_symbol = 11;
        private const int oi_instrument = 12;
        private const int oi_expiryDate = 13;
        private const int oi_optionType = 14;
        private const int oi_strikePrice = 15;
        private const int oi_product = 16;
        private const int oi_side = 17;
        private const int oi_quantity = 18;
        private const int oi_prevExecutedQuantity = 19;
        private const int oi_nseOutQuantity = 20;
        private const int oi_bseOutQuantity = 21;
        private const int oi_orderType = 22;
        private const int oi_price = 23;
        private const int oi_currency = 24;
        private const int oi_timeInForce = 25;
        private const int oi_dealingInstruction = 26;
        private const int oi_errorCode = 27;
        private const int oi_orderReceiptTime = 28;
        private const int oi_transcationTime = 29;
        private const int oi_transcatTime = 30;
        private const int oi_vwapType = 31;
        private const int oi_vwapStartDate = 32;
        private const int oi_vwapST = 33;
        private const int oi_vwapET = 34;
        private const int oi_sequenceNumber = 35;
        private const int oi_bseVwapPrice = 36;
        private const int oi_nseVwapPrice = 37;
        private const int oi_allVwapAvgPrice = 38;
        private const int oi_nseBaseVolume = 39;
        private const int oi_bseBaseVolume = 40;
        private const int oi_carryForward = 41;
        private const int oi_D2 = 42;
        private const int oi_totalExecutedQuantity = 43;
        private const int oi_averagePrice = 44;
        private const int oi_sourceFlag = 45;
        private const int oi_salesTraderId = 46;
        private const int oi_delegatedSalesTraderid = 47;
        private const int oi_disclosedQuantiy = 48;
        private const int oi_settlor = 49;
        private const int oi_executionTime = 50;
        private const int oi_autoForwardFlag = 51;
        private const int oi_nseBaseAvgPrice = 52;
        private const int oi_bseBaseAvgPrice = 53;
        private const int oi_triggerPrice = 54;
        private const int oi_seriesId = 55;
        private const int oi_nseStopVolume = 56;
        private const int oi_bseStopVolume = 57;
        private const int oi_spreadIndicator = 58;
        private const int oi_securityId1 = 59;
        private const int oi_expiryDate1 = 60;
        private const int oi_expiryComb = 61;
        private const int oi_totalExecutedQuantiy1 = 62;
        private const int oi_averagePrice1 = 63;
        private const int oi_averagePrice2 = 64;
        /// <summary>
        /// Filters an incoming record by user type and by enabled exchange and segment, rewrites
        /// several entries of the caller's array (the array is changed in place, not copied), then
        /// inserts all 65 values into GRAB_OI. An array shorter than 65 elements throws an index
        /// error, which the outer catch logs; nothing is inserted in that case. The method returns
        /// nothing, so a caller cannot tell a filtered record from a failed insert or a stored one.
        /// </summary>
        public void InsertIntoGrabOITable(string[] fields)
        {
            try
            {
                // Only users of type 'H' have records with source flag "4" dropped. For every
                // other user type this check does nothing, and the record goes on to the exchange
                // filter.
                if (clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    if (fields[oi_sourceFlag].Trim() == "4")
                    {
                        return;
                    }
                }
                // Index 9 is the same position as oi_exchange. An "ALL" record is kept only if
                // both exchanges are enabled for its segment. Instrument code "E" checks the
                // equity flags and any other code checks the derivative flags. For example, an ALL
                // derivative record with gblnBSEDrv false is dropped even when gblnNSEDrv is true.
                // Exchange values other than ALL, NSE and BSE are not filtered at all.
                if (fields[9].Trim() == "ALL")
                {
                    if (fields[oi_instrument].Trim() == "E")
                    {
                        if (clsVariables.gblnBSE == false || clsVariables.gblnNSE == false)
                        {
                            return;
                        }
                    }
                    else if (clsVariables.gblnBSEDrv == false || clsVariables.gblnNSEDrv == false)
                    {
                        return;
                    }
                }
                else if (fields[9].Trim() == "NSE")
                {
                    // The test is made on the raw instrument code, before it is replaced with
                    // "EQUITY" or the master instrument name further down.
                    if (fields[oi_instrument].Trim() == "E")
                    {
                        if (clsVariables.gblnNSE == false)
                        {
                            return;
                        }
                    }
                    else if (clsVariables.gblnNSEDrv == false)
                    {
                        return;
                    }
                }
                else if (fields[9].Trim() == "BSE")
                {
                    if (fields[oi_instrument].Trim() == "E")
                    {
                        if (clsVariables.gblnBSE == false)
                        {
                            return;
                        }
                    }
                    else if (clsVariables.gblnBSEDrv == false)
                    {
                        return;
                    }
                }
                // The dealer id is always overwritten with the user id, whatever dealer value
                // arrived.
                fields[oi_dealerId] = fields[oi_userId];
                // Index 8 is oi_status. The one-letter codes D and A become the words "Dealing"
                // and "Assigned". Any other code is stored unchanged.
                if (fields[8].Trim() == "D")
                {
                    fields[oi_status] = "Dealing";
                }
                else if (fields[8].Trim() == "A")
                {
                    fields[oi_status] = "Assigned";
                }
                // An equity record only has its instrument renamed, so its symbol, expiry, strike
                // and option type stay as they arrived. Every other record is enriched from
                // SEMMaster below.
                if (fields[oi_instrument].Trim() == "E")
                {
                    fields[oi_instrument] = "EQUITY";
                }
                else
                {
                    // Looks up the master row by the trimmed security id, quoted inside a filter
                    // expression. If no row matches, symbol, instrument, expiry, strike and option
                    // type keep their incoming values.
                    DataRow[] drMaster = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + fields[oi_securityId].Trim() + "'");
                    if (drMaster != null && drMaster.Length > 0)
                    {
                        // Only the first matching master row is used, even if the filter returns
                        // several.
                        fields[oi_instrument] = drMaster[0]["INSTRUMENT_NAME"].ToString();
                        fields[oi_symbol] = drMaster[0]["SYMBOL"].ToString();
                        if (drMaster[0]["EXPIRY_DATE"] != null)
                        {
                            // The master expiry is reformatted through ConvToFormDate before it
                            // replaces the incoming expiry text.
                            fields[oi_expiryDate] = clsBALCommon.gobjclsFunction.ConvToFormDate(drMaster[0]["EXPIRY_DATE"].ToString());
                        }
                        if (drMaster[0]["STRIKE_PRICE"] != null)
                        {
                            fields[oi_strikePrice] = drMaster[0]["STRIKE_PRICE"].ToString();
                        }
                        if (drMaster[0]["OPTION_TYPE"] != null)
                        {
                            fields[oi_optionType] = drMaster[0]["OPTION_TYPE"].ToString();
                        }
                        // A spread indicator of "1" marks a second leg. Its expiry is looked up
                        // only when the first leg's master row was found, because this check sits
                        // inside that branch.
                        if (fields[oi_spreadIndicator].Trim() == "1")
                        {
                            // drMaster is reused for the second leg. This is harmless because
                            // everything needed from the first leg's row has already been copied
                            // into fields.
                            drMaster = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + fields[oi_securityId1].Trim() + "'");
                            if (drMaster != null && drMaster.Length > 0)
                            {
                                if (drMaster[0]["EXPIRY_DATE"] != null)
                                {
                                    fields[oi_expiryDate1] = clsBALCommon.gobjclsFunction.ConvToFormDate(drMaster[0]["EXPIRY_DATE"].ToString());
                                }
                                // The combined expiry is cleared whenever the second leg's master
                                // row exists. If that lookup finds no row, both expiryDate1 and
                                // expiryComb keep their incoming values.
                                fields[oi_expiryComb] = string.Empty;
                            }
                        }
                    }
                }
                // The times arrive as numbers and are stored as text in the form "dd MMM yyyy
                // hh:mm:ss tt", the same form that InsertOIToGrabTable uses.
                fields[oi_orderReceiptTime] = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(fields[oi_orderReceiptTime])).ToString("dd MMM yyyy hh:mm:ss tt");
                // ConvertToLong turns the incoming text into a number, and Convert_To_Date turns
                // that number into a DateTime before formatting.
                fields[oi_transcationTime] = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(fields[oi_transcationTime])).ToString("dd MMM yyyy hh:mm:ss tt");
                // The OIB_INT_TRANSACTTIME and OIB_TRANSACTTIME columns both get the same
                // formatted transaction time text.
                fields[oi_transcatTime] = fields[oi_transcationTime];
                // Lists fields 0 to 64 in index order, one entry for each column and each
                // parameter of the insert below. The array, the column list and the parameter list
                // must keep the same order and count (65).
                object[] values = { fields[oi_internalOINumber], fields[oi_serialNumber], fields[oi_clOrdId], fields[oi_orgclOrdId],
                  fields[oi_userId], fields[oi_dealerId], fields[oi_clientId], fields[oi_transcode], fields[oi_status],
                  fields[oi_exchange], fields[oi_securityId], fields[oi_symbol], fields[oi_instrument], fields[oi_expiryDate],
                  fields[oi_optionType], fields[oi_strikePrice], fields[oi_product], fields[oi_side], fields[oi_quantity],
                  fields[oi_prevExecutedQuantity], fields[oi_nseOutQuantity], fields[oi_bseOutQuantity], fields[oi_orderType],
                  fields[oi_price], fields[oi_currency], fields[oi_timeInForce], fields[oi_dealingInstruction], fields[oi_errorCode],
                  fields[oi_orderReceiptTime], fields[oi_transcationTime], fields[oi_transcatTime], fields[oi_vwapType],
                  fields[oi_vwapStartDate], fields[oi_vwapST], fields[oi_vwapET], fields[oi_sequenceNumber], fields[oi_bseVwapPrice],
                  fields[oi_nseVwapPrice], fields[oi_allVwapAvgPrice], fields[oi_nseBaseVolume], fields[oi_bseBaseVolume], fields[oi_carryForward],
                  fields[oi_D2], fields[oi_totalExecutedQuantity], fields[oi_averagePrice], fields[oi_sourceFlag], fields[oi_salesTraderId],
                  fields[oi_delegatedSalesTraderid], fields[oi_disclosedQuantiy], fields[oi_settlor], fields[oi_executionTime],
                  fields[oi_autoForwardFlag],fields[oi_nseBaseAvgPrice], fields[oi_bseBaseAvgPrice], fields[oi_triggerPrice], fields[oi_seriesId], fields[oi_nseStopVolume],
                  fields[oi_bseStopVolume], fields[oi_spreadIndicator], fields[oi_securityId1], fields[oi_expiryDate1], fields[oi_expiryComb], fields[oi_totalExecutedQuantiy1],
                  fields[oi_averagePrice1], fields[oi_averagePrice2] };
                // The inner try separates insert failures from failures in the filtering and
                // lookup steps above. Each is logged under its own message.
                try
                {
                    // Uses the statement key "mstrInsertGrabOI" with the same column and parameter
                    // text as InsertOIToGrabTable. Changing the GRAB_OI columns therefore means
                    // editing both copies of the statement.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertGrabOI", "insert into GRAB_OI ( " + "OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " + " , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS " + ", OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT " + ", OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT " + ", OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY " + ", OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , " + "OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME " + ", OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , " + "OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice" + ", OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY" + ", OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY " + ", OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE " + ", OIB_TRIGGER_PRICE  , OIB_SERIES_ID , OIB_NSE_STOP_VOL " + ", OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1" + ", OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1" + ", OIB_AVG_PRICE1 , OIB_AVG_PRICE2  ) " + "values (  @OIB_INT_ORDINSTRUCT_ID "
                    + ",  @OIB_SL_NO " + ",  @OIB_CLORD_ID " + ",  @OIB_ORIGCLORD_ID " + ",  @OIB_USER_ID " + ",  @OIB_DEALER_ID " + ",  @OIB_CLIENT_ID " + ",  @OIB_TRANSCODE " + ",  @OIB_STATUS " + ",  @OIB_EXCHANGE_ID " + ",  @OIB_SECURITY_ID " + ",  @OIB_SYMBOL " + ",  @OIB_INSTRUMENT " + ",  @OIB_EXPDATE " + ",  @OIB_OPTION_TYPE " + ",  @OIB_STRIKE_PRICE " + ",  @OIB_PRODUCT " + ",  @OIB_SIDE " + ",  @OIB_QUANTITY " + ",  @OIB_PREV_EXEC_QTY " + ",  @OIB_NSE_OUT_QTY " + ",  @OIB_BSE_OUT_QTY " + ",  @OIB_ORDER_TYPE " + ",  @OIB_PRICE " + ",  @OIB_CURRENCY " + ",  @OIB_TIMEINFORCE " + ",  @OIB_DEALING_INSTRUCTION " + ",  @OIB_ERROR_CODE " + ",  @OIB_ORDER_RECEIPT_TIME " + ",  @OIB_INT_TRANSACTTIME " + ",  @OIB_TRANSACTTIME " + ",  @OIB_VWAP_TYPE " + ",  @OIB_VWAP_START_DATE " + ",  @OIB_VWAPST " + ",  @OIB_VWAPET " + ",  @OIB_SEQNO " + ",  @OIB_dBseVWAvgPrice " + ",  @OIB_dNseVWAvgPrice " + ",  @OIB_dAllVWAvgPrice " + ",  @OIB_NSEBASE_VOL " + ",  @OIB_BSEBASE_VOL " + ",  @OIB_CARRY_FORWARD " + ",  @OIB_D2 " + ",  @OIB_TOT_EXEC_QTY " + ",  @OIB_AVG_PRICE " + ",  @OIB_SOURCE_FLAG " + ",  @OIB_SALESTRADER_ID " + ",  @OIB_DSALESTRADER_ID " + ",  @OIB_DISC_QTY " + ",  @OIB_SETTLOR " + ",  @OIB_EXECUTION_TIME " + ",  @OIB_AUTO_FORWARD " + ",  @OIB_NSEBASE_AVG_PRICE " + ",  @OIB_BSEBASE_AVG_PRICE "
                    + ",  @OIB_TRIGGER_PRICE  " + ",  @OIB_SERIES_ID " + ",  @OIB_NSE_STOP_VOL " + ",  @OIB_BSE_STOP_VOL " + ",  @OIB_SPREAD_IND " + ",  @OIB_SECURITY_ID1" + ",  @OIB_EXPDATE1" + ",  @OIB_COMB_EXPDATE" + ",  @OIB_TOT_EXEC_QTY1" + ",  @OIB_AVG_PRICE1" + ",  @OIB_AVG_PRICE2 ) ", ref values);
                }
                catch (Exception ex)
                {
                    // Only ex.Message is logged here. The record is lost, and nothing is returned
                    // or rethrown.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "InsertIntoGrabOITable", "InsertGrabOI Record failed: " + Environment.NewLine + "Error:" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Catches index errors from a short array and errors thrown by the lookup or date
                // conversions. The log text names a delete, but this handler covers the whole
                // filtering and enrichment path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "InsertIntoGrabOITable", "DeleteSTGrabOI Record failed: " + Environment.NewLine + "Error:" + ex.Message);
            }
        }

        /// <summary>
        /// Builds one GRAB_OI row from a FIX_OI_REQUEST and inserts it with the same statement as
        /// InsertIntoGrabOITable. It returns true only when that insert completes. Status is always
        /// "Assigned". Most quantity, price, VWAP and volume columns are stored as 0 or empty text
        /// rather than read from the request.
        /// </summary>
        public bool InsertOIToGrabTable(FIX_OI_REQUEST fixOIRequest)
        {
            bool Result = false;
            try
            {
                // Order identity, side, price and the ids below are read from the request's
                // SubOIData and header. The header supplies the user id, message code, sequence
                // number and error id.
                double internalOINumber = fixOIRequest.subOIRequest.SubOIData.InternalOINumber;
                int serialNumber = fixOIRequest.subOIRequest.SubOIData.SerialNumber;
                string clOrdId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ClOrdId);
                string orgClOrdId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrgClOrdId);
                // Kept as text for the OIB_SPREAD_IND column. The spread test further down
                // compares the numeric field with 1 instead.
                string spreadIndicator = fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString();
                int userId = fixOIRequest.IntRespHeader.UserIdOrLogPktId;
                // The dealer id must be numeric text once trimmed. Empty or non-numeric text makes
                // Convert.ToInt32 throw, the outer catch logs it, and the method returns false
                // without inserting.
                int dealerId = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.DealerId).Trim());
                string clientId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID);
                short transcode = fixOIRequest.IntRespHeader.MsgCode;
                // The handling instruction is stored in the OIB_SOURCE_FLAG position (index 45 of
                // the values array). InsertGrabbedOIToDatabase later reads that column and treats
                // "3" as a transit record.
                string handleInst = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction);
                string Status = "Assigned";
                double prevExecutedQuantity = 0.0D;
                double nseOutQuantity = 0.0D;
                double bseOutQuantity = 0.0D;
                double averagePrice = 0.0D;
                double AveragePrice1 = 0.0D;
                double AveragePrice2 = 0.0D;
                double totalExecutedQuantity = 0.0D;
                double TotalExecutedQuantity1 = 0.0D;
                double disclosedQuantity = 0.0D;
                double TriggerPrice = 0.0D;
                string vwapStartDate = string.Empty;
                string VWAPEndTime = string.Empty;
                string vwapStartTime = string.Empty;
                double NSEBaseVolume = 0.0D;
                double BSEBaseVolume = 0.0D;
                string exchange = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                string securityId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                string securityId1 = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);
                string instrument = string.Empty;
                string symbol = string.Empty;
                string expiryDate = string.Empty;
                double strikePrice = 0.0D;
                string optionType = string.Empty;
                string ExpiryComb = string.Empty;
                string ExpiryDate1 = string.Empty;
                // Convert.ToChar("E") gives 'E'. For the equity segment the security id doubles as
                // the symbol, and expiry, strike, option type and the second-leg values stay empty
                // or 0.
                if (fixOIRequest.IntRespHeader.Segment == Convert.ToChar("E"))
                {
                    symbol = securityId;
                    instrument = "EQUITY";
                }
                else
                {
                    // Same master lookup as InsertIntoGrabOITable, but the strike is stored here
                    // as a double through ConvertToDouble rather than as text. If no row matches,
                    // instrument and symbol stay empty.
                    DataRow[] drMaster = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + securityId + "'");
                    if (drMaster != null && drMaster.Length > 0)
                    {
                        instrument = drMaster[0]["INSTRUMENT_NAME"].ToString();
                        symbol = drMaster[0]["SYMBOL"].ToString();
                        if (drMaster[0]["EXPIRY_DATE"] != null)
                        {
                            expiryDate = clsBALCommon.gobjclsFunction.ConvToFormDate(drMaster[0]["EXPIRY_DATE"].ToString());
                        }
                        if (drMaster[0]["STRIKE_PRICE"] != null)
                        {
                            strikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(drMaster[0]["STRIKE_PRICE"].ToString());
                        }
                        if (drMaster[0]["OPTION_TYPE"] != null)
                        {
                            optionType = drMaster[0]["OPTION_TYPE"].ToString();
                        }
                        // The second leg's expiry is filled only when SpreadIndicator equals 1 and
                        // the first leg's master row was found. The combined expiry is always left
                        // empty.
                        if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 1)
                        {
                            drMaster = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + securityId1 + "'");
                            if (drMaster != null && drMaster.Length > 0)
                            {
                                if (drMaster[0]["EXPIRY_DATE"] != null)
                                {
                                    ExpiryDate1 = clsBALCommon.gobjclsFunction.ConvToFormDate(drMaster[0]["EXPIRY_DATE"].ToString());
                                }
                                ExpiryComb = string.Empty;
                            }
                        }
                    }
                }
                double BseVWAVgPrice = 0.0D;
                double NseVWAVgPrice = 0.0D;
                double AllVWAvgPrice = 0.0D;
                double NSEBaseAvgPrice = 0.0D;
                double BSEBaseAvgPrice = 0.0D;
                double NSEStopVolume = 0.0D;
                double BSEStopVolume = 0.0D;
                // The header sequence number is widened to double for the OIB_SEQNO column.
                double dSeqNo = fixOIRequest.IntRespHeader.SeqNo;
                string product = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Product);
                string side = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side);
                double quantity = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                string orderType = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrderType);
                double price = fixOIRequest.subOIRequest.SubOIData.Price;
                string Currency = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Currency);
                string timeInForce = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.TimeInForce);
                string dealingInstruction = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Text);
                short errorCode = fixOIRequest.IntRespHeader.ErrorId;
                // Both times come from numeric fields converted through Convert_To_Date and
                // formatted the same way as in InsertIntoGrabOITable.
                string orderReceiptTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.OrderReceiptTime).ToString("dd MMM yyyy hh:mm:ss tt");
                string transcationTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString("dd MMM yyyy hh:mm:ss tt");
                // exeTime uses the same TranscationTime source as transcationTime, so
                // OIB_INT_TRANSACTTIME and OIB_TRANSACTTIME get identical text. The separate
                // executionTime variable stays empty for OIB_EXECUTION_TIME.
                string exeTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString("dd MMM yyyy hh:mm:ss tt");
                // short.Parse needs the Vwap text to be a number within the short range. Empty or
                // non-numeric text throws, which the outer catch logs, and the method returns
                // false.
                short vwapType = short.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Vwap));
                string carryForward = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.CarryForward);
                string d2 = string.Empty;
                int salesTraderId = fixOIRequest.subOIRequest.SalesTraderId;
                int delegatedSalesTraderid = fixOIRequest.subOIRequest.DelegatedSalesTraderId;
                string settlor = string.Empty;
                string executionTime = string.Empty;
                string autoForward = string.Empty;
                string SeriesID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SeriesId);
                // Holds 65 values in column order. Positions 30, 33, 34 and 45 take exeTime,
                // vwapStartTime, VWAPEndTime and handleInst, so their variable names differ from
                // the column names they fill.
                object[] values = { internalOINumber, serialNumber, clOrdId, orgClOrdId, userId,
                  dealerId, clientId, transcode, Status, exchange, securityId, symbol,
                  instrument, expiryDate, optionType, strikePrice, product, side, quantity,
                  prevExecutedQuantity, nseOutQuantity, bseOutQuantity, orderType, price, Currency, timeInForce, dealingInstruction, errorCode,
                  orderReceiptTime, transcationTime, exeTime, vwapType, vwapStartDate, vwapStartTime,
                  VWAPEndTime, dSeqNo, BseVWAVgPrice, NseVWAVgPrice, AllVWAvgPrice, NSEBaseVolume, BSEBaseVolume,
                  carryForward, d2, totalExecutedQuantity, averagePrice, handleInst, salesTraderId, delegatedSalesTraderid,
                  disclosedQuantity, settlor, executionTime, autoForward, NSEBaseAvgPrice, BSEBaseAvgPrice, TriggerPrice, SeriesID, NSEStopVolume,
                  BSEStopVolume, spreadIndicator, securityId1, ExpiryDate1, ExpiryComb, TotalExecutedQuantity1, AveragePrice1, AveragePrice2 };
                try
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertGrabOI", "insert into GRAB_OI ( " + "OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " + " , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS " + ", OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT " + ", OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT " + ", OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY " + ", OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , " + "OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME " + ", OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , " + "OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice" + ", OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY" + ", OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY " + ", OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE " + ", OIB_TRIGGER_PRICE  , OIB_SERIES_ID , OIB_NSE_STOP_VOL " + ", OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1" + ", OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1" + ", OIB_AVG_PRICE1 , OIB_AVG_PRICE2  ) " + "values (  @OIB_INT_ORDINSTRUCT_ID "
                    + ",  @OIB_SL_NO " + ",  @OIB_CLORD_ID " + ",  @OIB_ORIGCLORD_ID " + ",  @OIB_USER_ID " + ",  @OIB_DEALER_ID " + ",  @OIB_CLIENT_ID " + ",  @OIB_TRANSCODE " + ",  @OIB_STATUS " + ",  @OIB_EXCHANGE_ID " + ",  @OIB_SECURITY_ID " + ",  @OIB_SYMBOL " + ",  @OIB_INSTRUMENT " + ",  @OIB_EXPDATE " + ",  @OIB_OPTION_TYPE " + ",  @OIB_STRIKE_PRICE " + ",  @OIB_PRODUCT " + ",  @OIB_SIDE " + ",  @OIB_QUANTITY " + ",  @OIB_PREV_EXEC_QTY " + ",  @OIB_NSE_OUT_QTY " + ",  @OIB_BSE_OUT_QTY " + ",  @OIB_ORDER_TYPE " + ",  @OIB_PRICE " + ",  @OIB_CURRENCY " + ",  @OIB_TIMEINFORCE " + ",  @OIB_DEALING_INSTRUCTION " + ",  @OIB_ERROR_CODE " + ",  @OIB_ORDER_RECEIPT_TIME " + ",  @OIB_INT_TRANSACTTIME " + ",  @OIB_TRANSACTTIME " + ",  @OIB_VWAP_TYPE " + ",  @OIB_VWAP_START_DATE " + ",  @OIB_VWAPST " + ",  @OIB_VWAPET " + ",  @OIB_SEQNO " + ",  @OIB_dBseVWAvgPrice " + ",  @OIB_dNseVWAvgPrice " + ",  @OIB_dAllVWAvgPrice " + ",  @OIB_NSEBASE_VOL " + ",  @OIB_BSEBASE_VOL " + ",  @OIB_CARRY_FORWARD " + ",  @OIB_D2 " + ",  @OIB_TOT_EXEC_QTY " + ",  @OIB_AVG_PRICE " + ",  @OIB_SOURCE_FLAG " + ",  @OIB_SALESTRADER_ID " + ",  @OIB_DSALESTRADER_ID " + ",  @OIB_DISC_QTY " + ",  @OIB_SETTLOR " + ",  @OIB_EXECUTION_TIME " + ",  @OIB_AUTO_FORWARD " + ",  @OIB_NSEBASE_AVG_PRICE " + ",  @OIB_BSEBASE_AVG_PRICE "
                    + ",  @OIB_TRIGGER_PRICE  " + ",  @OIB_SERIES_ID " + ",  @OIB_NSE_STOP_VOL " + ",  @OIB_BSE_STOP_VOL " + ",  @OIB_SPREAD_IND " + ",  @OIB_SECURITY_ID1" + ",  @OIB_EXPDATE1" + ",  @OIB_COMB_EXPDATE" + ",  @OIB_TOT_EXEC_QTY1" + ",  @OIB_AVG_PRICE1" + ",  @OIB_AVG_PRICE2 ) ", ref values);
                    // Reached only after ExecuteNonQuery returns without throwing, so true means
                    // the row was written.
                    Result = true;
                }
                catch (Exception ex)
                {
                    // The whole request structure is logged as text at Critical level, so a failed
                    // row can be rebuilt from the log.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "clsOIGRabbing:InsertOIToGrabTable", "", ex, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "clsOIGRabbing-InsertOIToGrabTable-FIX_OI_REQUEST", string.Empty, ex, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            // False covers every failure: bad dealer or Vwap text, a lookup error, and an insert
            // error alike.
            return Result;
        }

        /// <summary>
        /// Reassigns an ORDER_INSTRUCTION row to another user by writing the same id into both the
        /// user and dealer columns. It runs through gobjclsFunction.ExecuteNonQuery rather than the
        /// gobjSqlLiteDB helper that the insert methods use.
        /// </summary>
        public void UpdateGrabbedOIToDatabase(double OINum, string UserId)
        {
            try
            {
                long userIdValue;
                // Non-numeric text returns quietly, with no update and no log entry. For example,
                // "1042" sets both columns to 1042, while "abc" leaves the row unchanged.
                if (!long.TryParse(UserId, out userIdValue))
                {
                    return;
                }
                // The values are joined straight into the SQL text, so OINum appears in double's
                // default ToString form in the where clause.
                string strSql = "Update ORDER_INSTRUCTION set OIB_USER_ID = " + userIdValue.ToString() + ", OIB_DEALER_ID = " + userIdValue.ToString() + " where OIB_INT_ORDINSTRUCT_ID = " + OINum.ToString();
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSql);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOIGRabbing", "UpdateGrabbedOIToDatabase", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Moves one staged order from GRAB_OI into ORDER_INSTRUCTION for UserId, then fills
        /// blotterDetail for display. It returns false, leaving blotterDetail untouched, when no
        /// GRAB_OI row matches or the insert fails. The GRAB_OI row itself is read but not changed
        /// or removed here.
        /// </summary>
        public bool InsertGrabbedOIToDatabase(double OINum, int UserId, ref BlotterDetail blotterDetail)
        {
            bool result = false;
            bool transitRecord = false;
            try
            {
                // Only the first returned row is used if several share the same OI number.
                DataTable dtResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader("Select * from GRAB_OI where OIB_INT_ORDINSTRUCT_ID = " + OINum.ToString());
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Source flag "3" marks a transit record. For that flag only, the sales trader
                    // id is replaced: the user id for 'H' users and 0 for everyone else. Other
                    // flags keep the stored sales trader.
                    transitRecord = ((dtResult.Rows[0]["OIB_SOURCE_FLAG"].ToString().Trim() == "3") ? true : false);
                    // These edits change the in-memory DataTable only, not GRAB_OI, and they must
                    // happen before the ItemArray copy so the new status and owner reach
                    // ORDER_INSTRUCTION.
                    dtResult.Rows[0]["OIB_STATUS"] = "Transit";
                    dtResult.Rows[0]["OIB_USER_ID"] = UserId;
                    dtResult.Rows[0]["OIB_DEALER_ID"] = UserId;
                    if (transitRecord == true)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'H')
                        {
                            dtResult.Rows[0]["OIB_SALESTRADER_ID"] = UserId;
                        }
                        else
                        {
                            dtResult.Rows[0]["OIB_SALESTRADER_ID"] = 0;
                        }
                    }
                    // NewRow creates a detached row with the same columns. Copying ItemArray into
                    // it gives the values read below, including the edits just made.
                    DataRow dr = dtResult.NewRow();
                    dr.ItemArray = dtResult.Rows[0].ItemArray;
                    // Holds the 65 GRAB_OI columns in the same order as the GRAB_OI insert, plus a
                    // final "N" for OIB_FIX_ALGO_FLG, for 66 values in all.
                    object[] values = { dr["OIB_INT_ORDINSTRUCT_ID"], dr["OIB_SL_NO"], dr["OIB_CLORD_ID"], dr["OIB_ORIGCLORD_ID"],
   dr["OIB_USER_ID"], dr["OIB_DEALER_ID"], dr["OIB_CLIENT_ID"], dr["OIB_TRANSCODE"],
   dr["OIB_STATUS"], dr["OIB_EXCHANGE_ID"], dr["OIB_SECURITY_ID"], dr["OIB_SYMBOL"],
   dr["OIB_INSTRUMENT"], dr["OIB_EXPDATE"], dr["OIB_OPTION_TYPE"], dr["OIB_STRIKE_PRICE"],
   dr["OIB_PRODUCT"], dr["OIB_SIDE"], dr["OIB_QUANTITY"], dr["OIB_PREV_EXEC_QTY"],
   dr["OIB_NSE_OUT_QTY"], dr["OIB_BSE_OUT_QTY"], dr["OIB_ORDER_TYPE"], dr["OIB_PRICE"],
   dr["OIB_CURRENCY" ], dr["OIB_TIMEINFORCE"], dr["OIB_DEALING_INSTRUCTION"], dr["OIB_ERROR_CODE"],
   dr["OIB_ORDER_RECEIPT_TIME"], dr["OIB_INT_TRANSACTTIME"], dr["OIB_TRANSACTTIME"], dr["OIB_VWAP_TYPE"],
   dr["OIB_VWAP_START_DATE"], dr["OIB_VWAPST"], dr["OIB_VWAPET"], dr["OIB_SEQNO"],
   dr["OIB_dBseVWAvgPrice"], dr["OIB_dNseVWAvgPrice"], dr["OIB_dAllVWAvgPrice"], dr["OIB_NSEBASE_VOL"],
   dr["OIB_BSEBASE_VOL"], dr["OIB_CARRY_FORWARD"], dr["OIB_D2"], dr["OIB_TOT_EXEC_QTY"],
   dr["OIB_AVG_PRICE"], dr["OIB_SOURCE_FLAG"], dr["OIB_SALESTRADER_ID"], dr["OIB_DSALESTRADER_ID"],
   dr["OIB_DISC_QTY"], dr["OIB_SETTLOR"], dr["OIB_EXECUTION_TIME"], dr["OIB_AUTO_FORWARD"],
   dr["OIB_NSEBASE_AVG_PRICE"], dr["OIB_BSEBASE_AVG_PRICE"], dr["OIB_TRIGGER_PRICE"], dr["OIB_SERIES_ID"],
   dr["OIB_NSE_STOP_VOL"], dr["OIB_BSE_STOP_VOL"], dr["OIB_SPREAD_IND"], dr["OIB_SECURITY_ID1"],
   dr["OIB_EXPDATE1"], dr["OIB_COMB_EXPDATE"], dr["OIB_TOT_EXEC_QTY1"], dr["OIB_AVG_PRICE1"],
   dr["OIB_AVG_PRICE2"], "N" };
                    try
                    {
                        // The statement key "mstrInsertOI" and its 66-column list must stay
                        // aligned with the values array above.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", "insert into ORDER_INSTRUCTION ( " + "OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " + " , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS " + ", OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT " + ", OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT " + ", OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY " + ", OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , " + "OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME " + ", OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , " + "OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice" + ", OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY" + ", OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY " + ", OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE " + ", OIB_TRIGGER_PRICE  , OIB_SERIES_ID , OIB_NSE_STOP_VOL " + ", OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1" + ", OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1" + ", OIB_AVG_PRICE1 , OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG ) " + "values (  @OIB_INT_ORDINSTRUCT_ID "
                        + ",  @OIB_SL_NO " + ",  @OIB_CLORD_ID " + ",  @OIB_ORIGCLORD_ID " + ",  @OIB_USER_ID " + ",  @OIB_DEALER_ID " + ",  @OIB_CLIENT_ID " + ",  @OIB_TRANSCODE " + ",  @OIB_STATUS " + ",  @OIB_EXCHANGE_ID " + ",  @OIB_SECURITY_ID " + ",  @OIB_SYMBOL " + ",  @OIB_INSTRUMENT " + ",  @OIB_EXPDATE " + ",  @OIB_OPTION_TYPE " + ",  @OIB_STRIKE_PRICE " + ",  @OIB_PRODUCT " + ",  @OIB_SIDE " + ",  @OIB_QUANTITY " + ",  @OIB_PREV_EXEC_QTY " + ",  @OIB_NSE_OUT_QTY " + ",  @OIB_BSE_OUT_QTY " + ",  @OIB_ORDER_TYPE " + ",  @OIB_PRICE " + ",  @OIB_CURRENCY " + ",  @OIB_TIMEINFORCE " + ",  @OIB_DEALING_INSTRUCTION " + ",  @OIB_ERROR_CODE " + ",  @OIB_ORDER_RECEIPT_TIME " + ",  @OIB_INT_TRANSACTTIME " + ",  @OIB_TRANSACTTIME " + ",  @OIB_VWAP_TYPE " + ",  @OIB_VWAP_START_DATE " + ",  @OIB_VWAPST " + ",  @OIB_VWAPET " + ",  @OIB_SEQNO " + ",  @OIB_dBseVWAvgPrice " + ",  @OIB_dNseVWAvgPrice " + ",  @OIB_dAllVWAvgPrice " + ",  @OIB_NSEBASE_VOL " + ",  @OIB_BSEBASE_VOL " + ",  @OIB_CARRY_FORWARD " + ",  @OIB_D2 " + ",  @OIB_TOT_EXEC_QTY " + ",  @OIB_AVG_PRICE " + ",  @OIB_SOURCE_FLAG " + ",  @OIB_SALESTRADER_ID " + ",  @OIB_DSALESTRADER_ID " + ",  @OIB_DISC_QTY " + ",  @OIB_SETTLOR " + ",  @OIB_EXECUTION_TIME " + ",  @OIB_AUTO_FORWARD " + ",  @OIB_NSEBASE_AVG_PRICE " + ",  @OIB_BSEBASE_AVG_PRICE "
                        + ",  @OIB_TRIGGER_PRICE  " + ",  @OIB_SERIES_ID " + ",  @OIB_NSE_STOP_VOL " + ",  @OIB_BSE_STOP_VOL " + ",  @OIB_SPREAD_IND " + ",  @OIB_SECURITY_ID1" + ",  @OIB_EXPDATE1" + ",  @OIB_COMB_EXPDATE" + ",  @OIB_TOT_EXEC_QTY1" + ",  @OIB_AVG_PRICE1" + ",  @OIB_AVG_PRICE2 " + ",  @OIB_FIX_ALGO_FLG ) ", ref values);
                        // result becomes true here, before the audit entry and blotter are built.
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "InsertGrabbedOIToDatabase", "InsertGrabOI Record failed: " + Environment.NewLine + "Error:" + ex.Message);
                    }
                    // From here on, any exception (a bad transcode, product, side, order type or
                    // source value) is caught by the outer handler with result already true. The
                    // method can then return true with blotterDetail only partly filled.
                    if (result == true)
                    {
                        AuditTrialDetail auditTrialDetail = new AuditTrialDetail();
                        auditTrialDetail.ClientId = dr["OIB_CLIENT_ID"].ToString();
                        auditTrialDetail.ClordID = dr["OIB_CLORD_ID"].ToString();
                        auditTrialDetail.Currency = dr["OIB_CURRENCY"].ToString();
                        auditTrialDetail.DealerId = dr["OIB_DEALER_ID"].ToString();
                        auditTrialDetail.DealingInstrucion = dr["OIB_DEALING_INSTRUCTION"].ToString();
                        auditTrialDetail.DSalesTraderId = dr["OIB_DSALESTRADER_ID"].ToString();
                        auditTrialDetail.OINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_INT_ORDINSTRUCT_ID"].ToString());
                        auditTrialDetail.OrderType = dr["OIB_ORDER_TYPE"].ToString();
                        auditTrialDetail.Price = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_PRICE"].ToString());
                        auditTrialDetail.Quantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_QUANTITY"].ToString());
                        auditTrialDetail.SalesTraderId = dr["OIB_SALESTRADER_ID"].ToString();
                        auditTrialDetail.SerialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(dr["OIB_SL_NO"].ToString());
                        auditTrialDetail.SeriesId = dr["OIB_SERIES_ID"].ToString();
                        // The audit entry is recorded as "Assigned" with 1, while the blotter
                        // status below reads the row's stored value, which is "Transit".
                        auditTrialDetail.Status = "Assigned";
                        auditTrialDetail.Transcat = dr["OIB_TIMEINFORCE"].ToString();
                        auditTrialDetail.TranscationTime = dr["OIB_INT_TRANSACTTIME"].ToString();
                        // Convert.ToInt32 throws on an empty or non-numeric transcode, which skips
                        // the audit trigger and every blotter assignment.
                        auditTrialDetail.Transcode = Convert.ToInt32(dr["OIB_TRANSCODE"].ToString());
                        auditTrialDetail.TriggerPrice = dr["OIB_TRIGGER_PRICE"].ToString();
                        clsBALCommon.gobjclsDbUpdate.TriggerForAuditTrial("Assigned", 1, auditTrialDetail);
                        blotterDetail.OIB_ID = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_INT_ORDINSTRUCT_ID"].ToString());
                        blotterDetail.OMS_ID = dr["OIB_CLORD_ID"].ToString();
                        blotterDetail.Trancode = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_TRANSCODE"].ToString());
                        blotterDetail.Status = dr["OIB_STATUS"].ToString();
                        blotterDetail.DealerId = clsBALCommon.gobjclsFunction.ConvertToInt(dr["OIB_DEALER_ID"].ToString());
                        blotterDetail.ClientId = dr["OIB_CLIENT_ID"].ToString();
                        blotterDetail.ClientName = clsBALCommon.gobjclsValidation.GetClientname(dr["OIB_CLIENT_ID"].ToString());
                        // char.Parse needs the stored product to be exactly one character, and the
                        // Product lookup throws if that character is not a key.
                        blotterDetail.Product = clsConstantsEnums.Product[char.Parse(dr["OIB_PRODUCT"].ToString())];
                        blotterDetail.Side = char.Parse(dr["OIB_SIDE"].ToString());
                        blotterDetail.SideText = clsConstantsEnums.SideText[blotterDetail.Side];
                        blotterDetail.SecurityID = dr["OIB_SECURITY_ID"].ToString();
                        // A spread shows both legs joined by "-". For example, security ids 1001
                        // and 1002 give token "1001-1002". The expiries are combined through
                        // getConcatenateDate, and the BSE token stays empty.
                        if (dr["OIB_SPREAD_IND"].ToString() == "1")
                        {
                            blotterDetail.TokenId = dr["OIB_SECURITY_ID"].ToString() + "-" + dr["OIB_SECURITY_ID1"].ToString();
                            blotterDetail.ExpDate = clsBALCommon.gobjclsFunction.getConcatenateDate(dr["OIB_EXPDATE"].ToString(), dr["OIB_EXPDATE1"].ToString());
                            blotterDetail.NSETokenId = dr["OIB_SECURITY_ID"].ToString() + "-" + dr["OIB_SECURITY_ID1"].ToString();
                            blotterDetail.BSETokenId = string.Empty;
                        }
                        else
                        {
                            blotterDetail.TokenId = dr["OIB_SECURITY_ID"].ToString();
                            blotterDetail.ExpDate = dr["OIB_EXPDATE"].ToString();
                            // For a single leg, the exchange-specific ids come from
                            // GetExchSecurityId, called once for NSE and once for BSE.
                            blotterDetail.NSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(dr["OIB_SECURITY_ID"].ToString(), "NSE");
                            blotterDetail.BSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(dr["OIB_SECURITY_ID"].ToString(), "BSE");
                        }
                        blotterDetail.SecurityName = dr["OIB_SYMBOL"].ToString();
                        blotterDetail.Instrument = dr["OIB_INSTRUMENT"].ToString();
                        blotterDetail.StrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_STRIKE_PRICE"].ToString());
                        blotterDetail.OptionType = dr["OIB_OPTION_TYPE"].ToString();
                        blotterDetail.MktType = dr["OIB_SPREAD_IND"].ToString();
                        blotterDetail.Quantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_QUANTITY"].ToString());
                        // Any price above zero is shown as stored. Zero or a negative price shows
                        // "MKT", so 0 becomes "MKT" and 101.5 stays "101.5".
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_PRICE"].ToString()) > 0)
                        {
                            blotterDetail.LimitPrice = dr["OIB_PRICE"].ToString();
                        }
                        else
                        {
                            blotterDetail.LimitPrice = "MKT";
                        }
                        blotterDetail.PreQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_PREV_EXEC_QTY"].ToString());
                        blotterDetail.OrderType = dr["OIB_ORDER_TYPE"].ToString();
                        // int.Parse throws on non-numeric order type text. A numeric type that is
                        // not in OITypes gets empty text rather than an error.
                        if (clsConstantsEnums.OITypes.ContainsKey(int.Parse(dr["OIB_ORDER_TYPE"].ToString())))
                        {
                            blotterDetail.OrderTypeText = clsConstantsEnums.OITypes[int.Parse(dr["OIB_ORDER_TYPE"].ToString())];
                        }
                        else
                        {
                            blotterDetail.OrderTypeText = string.Empty;
                        }
                        blotterDetail.NSEBaseVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_NSEBASE_VOL"].ToString());
                        blotterDetail.BSEBaseVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_BSEBASE_VOL"].ToString());
                        blotterDetail.NSEBaseAvgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_NSEBASE_AVG_PRICE"].ToString());
                        blotterDetail.BSEBaseAvgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_BSEBASE_AVG_PRICE"].ToString());
                        blotterDetail.NSEVwapPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_dNseVWAvgPrice"].ToString());
                        blotterDetail.BSEVwapPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_dBseVWAvgPrice"].ToString());
                        blotterDetail.AllVwapPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_dAllVWAvgPrice"].ToString());
                        blotterDetail.OrderReceiptTime = dr["OIB_ORDER_RECEIPT_TIME"].ToString();
                        blotterDetail.DealingInstruction = dr["OIB_DEALING_INSTRUCTION"].ToString();
                        blotterDetail.NseOutQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_NSE_OUT_QTY"].ToString());
                        blotterDetail.BseOutQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_BSE_OUT_QTY"].ToString());
                        // For example, 300 outstanding at NSE and 200 at BSE gives a total of 500.
                        blotterDetail.TotalOutAtExchange = blotterDetail.NseOutQuantity + blotterDetail.BseOutQuantity;
                        blotterDetail.AveragePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_AVG_PRICE"].ToString());
                        blotterDetail.TotalExecutedQuantiy = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OIB_TOT_EXEC_QTY"].ToString());
                        blotterDetail.LotSize = clsBALCommon.gobjclsValidation.GetLotSize(dr["OIB_SECURITY_ID"].ToString());
                        // Lot figures divide the quantities by the lot size. For example, quantity
                        // 1000, previous executed 200, total executed 300 and lot size 50 give
                        // executed lot 6, original lot 20, outstanding quantity 500 and
                        // outstanding lot 10.
                        blotterDetail.ExecutedLot = blotterDetail.TotalExecutedQuantiy / blotterDetail.LotSize;
                        blotterDetail.OriginalLot = blotterDetail.Quantity / blotterDetail.LotSize;
                        blotterDetail.OutstandingQuantity = blotterDetail.Quantity - blotterDetail.PreQuantity - blotterDetail.TotalExecutedQuantiy;
                        blotterDetail.OutStandingLot = blotterDetail.OutstandingQuantity / blotterDetail.LotSize;
                        // Types 1 and 2 take today's date and current time as the VWAP start,
                        // while types 3 and 4 clear them. Any other value leaves the blotter's
                        // VWAP fields as they were before the call.
                        switch (clsBALCommon.gobjclsFunction.ConvertToInt(dr["OIB_VWAP_TYPE"].ToString()))
                        {
                            case 1:
                                blotterDetail.VwapStartTime = DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                                blotterDetail.VwapStartDate = DateTime.Now.ToString("dd MMM yyyy");
                                blotterDetail.VwapEndTime = string.Empty;
                                blotterDetail.VwapType = "Deal-DayEnd";
                                break;

                            case 2:
                                blotterDetail.VwapStartTime = DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                                blotterDetail.VwapStartDate = DateTime.Now.ToString("dd MMM yyyy");
                                blotterDetail.VwapEndTime = string.Empty;
                                blotterDetail.VwapType = "Deal-Rept";
                                break;

                            case 3:
                                blotterDetail.VwapStartTime = string.Empty;
                                blotterDetail.VwapStartDate = string.Empty;
                                blotterDetail.VwapEndTime = string.Empty;
                                blotterDetail.VwapType = "Exe-DayEnd";
                                break;

                            case 4:
                                blotterDetail.VwapStartTime = string.Empty;
                                blotterDetail.VwapStartDate = string.Empty;
                                blotterDetail.VwapEndTime = string.Empty;
                                blotterDetail.VwapType = "Exe-Rept";
                                break;
                        }
                        blotterDetail.D2 = dr["OIB_D2"].ToString();
                        blotterDetail.CarryForward = dr["OIB_CARRY_FORWARD"].ToString();
                        blotterDetail.Exchange = dr["OIB_EXCHANGE_ID"].ToString();
                        blotterDetail.Source = dr["OIB_SOURCE_FLAG"].ToString();
                        // char.Parse needs a single-character source flag, and the Source lookup
                        // throws if that character is not a key.
                        blotterDetail.SourceText = clsConstantsEnums.Source[char.Parse(blotterDetail.Source)];
                        // Both flags are set on every successful move, after the rest of the
                        // blotter has been filled.
                        blotterDetail.UpdateQuantity = true;
                        blotterDetail.IsStatusConstant = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at Information level with no rethrow. The returned result shows whether
                // the ORDER_INSTRUCTION insert happened.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOIGRabbing", "InsertGrabOIToDatabase", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return result;
        }

    }
}
