/*
 * Keeps a local RESEARCH_CALLS table of research recommendations and turns it into grid-ready
 * views. Rows arrive either one at a time through insertData or in bulk, when
 * DownloadAndInsertFile fetches a compressed file, empties the table and bulk-loads it.
 * getResearchCalls reads all rows with the newest sequence first, and reconfigureDataTable maps
 * them to display columns with a composed recommendation text. getResearchViews and
 * filterResearchCalls then set RowFilter on a DataView by message type and, for futures and
 * options, by contract details. Each method catches and logs exceptions rather than throwing, and
 * reports failure through an out error string, a bool or a default return value.
 */
using RaldeVia.DrataVex.BcastLib;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace RaldeVia.MiraVex
{
    public class clsResearchCalls
    {
        
        #region Constants

        #region Research Call Constants

        /// <summary>
        /// Column names of the RESEARCH_CALLS table, used as keys when reading source rows in
        /// reconfigureDataTable; RCM_MESSAGE_TYPE and RCM_RECOMMENDATION are also reused as column
        /// names of the output table.
        /// </summary>
        public const string RCM_ISIN = "RCM_ISIN";
        public const string RCM_SECURITY_SYMBOL = "RCM_SECURITY_SYMBOL";
        public const string RCM_RECOMMENDATION = "RCM_RECOMMENDATION";
        public const string RCM_EXPIRY_DATE_OF_CALL = "RCM_EXPIRY_DATE_OF_CALL";
        public const string RCM_INSTRUMENT = "RCM_INSTRUMENT";
        public const string RCM_MESSAGE_TYPE = "RCM_MESSAGE_TYPE";
        public const string RCM_EXPIRY_DATE = "RCM_EXPIRY_DATE";
        public const string RCM_OPTION_TYPE = "RCM_OPTION_TYPE";
        public const string RCM_CALL_STATUS = "RCM_CALL_STATUS";
        public const string RCM_SECURITY_NAME = "RCM_SECURITY_NAME";
        public const string RCM_VALIDITY_PERIOD_TENURE = "RCM_VALIDITY_PERIOD_TENURE";
        public const string RCM_CREATE_DATE = "RCM_CREATE_DATE";
        public const string RCM_SUBMESSAGE_TYPE = "RCM_SUBMESSAGE_TYPE";
        public const string RCM_DRV_FLAG = "RCM_DRV_FLAG";
        public const string RCM_TARGET_PRICE = "RCM_TARGET_PRICE";
        public const string RCM_STOP_LOSS_PRICE = "RCM_STOP_LOSS_PRICE";
        public const string RCM_STRIKE_PRICE = "RCM_STRIKE_PRICE";
        public const string RCM_ENTRY_PRICE_RANGE_ONE = "RCM_ENTRY_PRICE_RANGE_ONE";
        public const string RCM_ENTRY_PRICE_RANGE_TWO = "RCM_ENTRY_PRICE_RANGE_TWO";
        public const string RCM_EXCH_SECURITY_ID = "RCM_EXCH_SECURITY_ID";
        public const string RCM_VALIDITY_PERIOD_NUMBER = "RCM_VALIDITY_PERIOD_NUMBER";
        public const string RCM_CALL_STATUS_DESCRIPTION = "RCM_CALL_STATUS_DESCRIPTION";
        /// <summary>
        /// Column headers of the table built by initializeDataTable; the ones containing spaces
        /// must be written in brackets in RowFilter expressions, as filterResearchCalls does.
        /// </summary>
        public const string recommendation = "Recommendation";
        public const string recoPrice = "Reco Price";
        public const string finalTarget = "Final Target";
        public const string horizon = "Horizon";
        public const string potentialUpside = "Potential Upside";
        public const string stopLoss = "StopLoss";
        public const string instrument = "Instrument";
        public const string securityName = "Security Name";
        public const string expiryDate = "Expiry Date";
        public const string strikePrice = "Strike Price";
        public const string optionType = "Option Type";
        /// <summary>
        /// Separators used to compose the multi-line recommendation text in reconfigureDataTable.
        /// </summary>
        public const string newLine = "\n";
        public const string hyphen = " - ";
        public const string pipe = " | ";
        /// <summary>
        /// Message type codes stored in RCM_MESSAGE_TYPE, followed by the long names
        /// reconfigureDataTable shows for them.
        /// </summary>
        public const string FR = "FR";
        public const string TR = "TR";
        public const string fundamentalResearch = "Fundamental Research";
        public const string technicalResearch = "Technical Research";
        /// <summary>
        /// Compared exactly with RCM_CALL_STATUS; any other status adds a remark line to the
        /// recommendation text.
        /// </summary>
        public const string OpenStatus = "Open";

        #endregion

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Gather Research Calls from the database.
        /// </summary>
        /// <returns>Return Data Table from database containing all the research calls</returns>
        public DataTable getResearchCalls(out string error)
        {
            string strCmdText = string.Empty;
            DataTable dtResearchCalls = null;

            // The error starts as the no-data message and is cleared only when at least one row
            // comes back, so an empty table is returned with the message still set, and if
            // ExecuteReader throws, null is returned with it set.
            error = "No Data found for Research Calls";
            try
            {
                // Highest RCM_SEQUENCE_NUMBER first, so the newest calls lead the list.
                strCmdText = "SELECT * FROM RESEARCH_CALLS ORDER BY RCM_SEQUENCE_NUMBER DESC";
                dtResearchCalls = clsBALCommon.gobjclsFunction.ExecuteReader(strCmdText);

                if (dtResearchCalls != null && dtResearchCalls.Rows.Count > 0)
                {
                    error = string.Empty;
                    return dtResearchCalls;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "getResearchCalls", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dtResearchCalls;
        }

        /// <summary>
        /// Initialize the Data View instance according to the call type passed as argument.
        /// The View instance is further filtered for more filters.
        /// </summary>
        /// <param name="dtResearchCalls">Data Table containing all the Research Calls</param>
        /// <param name="callType">Specified Research Call Type</param>
        public DataView getResearchViews(out string error, ResearchCallType callType, DataTable dtResearchCalls)
        {
            error = string.Empty;
            DataView dvResearchCalls = null;
            string strViewFilter = string.Empty;
            
            try
            {
                if (string.IsNullOrEmpty(error))
                {
                    // Fundamental and technical call types filter on the FR or TR code; any other
                    // call type leaves the filter empty, which shows every row.
                    if (callType == ResearchCallType.FundamentalCalls)
                    {
                        strViewFilter = "RCM_MESSAGE_TYPE = 'FR'";
                    }
                    else if (callType == ResearchCallType.TechnicalCalls)
                    {
                        strViewFilter = "RCM_MESSAGE_TYPE = 'TR'";
                    }

                    // DefaultView is the single view owned by the table, so the filter set here is
                    // seen by everything else bound to that table's DefaultView. A null table
                    // throws here; the exception is logged and null is returned with an empty
                    // error.
                    dvResearchCalls = dtResearchCalls.DefaultView;
                    // This assignment replaces any earlier RowFilter on the view, so conditions
                    // added by filterResearchCalls are dropped.
                    filterResearchView(out error, ref dvResearchCalls, strViewFilter);

                    if (string.IsNullOrEmpty(error))
                    {
                        error = string.Empty;
                    }
                }
                else
                {
                    error = "Error in filtering Research Calls";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "getResearchViews", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dvResearchCalls;
        }

        public void filterResearchCalls(out string error, ref DataView dvResearchCalls, string instrument, string symbol, string expDt, string stkPrc, string optType, ResearchCallType callType)
        {
            // The error is preset and cleared only after RowFilter has been applied, so an
            // exception while building or applying the filter leaves it set.
            error = "Error in filtering Research Calls";
            StringBuilder strFilterBuilder = new StringBuilder();

            try
            {
                // The conditions use the output column names from initializeDataTable, so the view
                // passed in must come from a table shaped by reconfigureDataTable;
                // RCM_MESSAGE_TYPE works because that column is copied there too.
                if (callType == ResearchCallType.FundamentalCalls)
                {
                    strFilterBuilder.Append("RCM_MESSAGE_TYPE = 'FR'");
                }
                else if (callType == ResearchCallType.TechnicalCalls)
                {
                    strFilterBuilder.Append("RCM_MESSAGE_TYPE = 'TR'");
                }

                // Empty arguments add no condition, so a caller can narrow by any subset of
                // instrument, symbol and contract fields.
                if (!string.IsNullOrEmpty(instrument))
                {
                    strFilterBuilder.Append(" AND [Instrument] = '" + instrument + "'");
                }

                if (!string.IsNullOrEmpty(symbol))
                {
                    strFilterBuilder.Append(" AND [Security Name] = '" + symbol + "'");
                }

                // Contract details only apply when the instrument is flagged true in the futures
                // or options lookup; for any other instrument, expiry, strike and option type are
                // ignored even if given.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_FUTURES[instrument] || clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument])
                {
                    // Expiry is only used together with a symbol, and its hyphens become spaces
                    // before comparison, e.g. a-b-c is compared as a b c.
                    if (!string.IsNullOrEmpty(expDt) && !string.IsNullOrEmpty(symbol))
                    {
                        strFilterBuilder.Append(" AND [Expiry Date] = '" + expDt.Replace('-', ' ') + "'");
                    }

                    // Strike price and option type narrow option instruments only, not futures.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument])
                    {
                        if (!string.IsNullOrEmpty(stkPrc))
                        {
                            strFilterBuilder.Append(" AND [Strike Price] = '" + stkPrc + "'");
                        }

                        if (!string.IsNullOrEmpty(optType))
                        {
                            strFilterBuilder.Append(" AND [Option Type] = '" + optType + "'");
                        }
                    }
                }

                dvResearchCalls.RowFilter = string.Empty;
                // When no call type matched, the text begins with " AND "; those five characters
                // are cut off. Example: instrument X with any other call type builds " AND
                // [Instrument] = 'X'", and the filter becomes "[Instrument] = 'X'". With no
                // conditions at all the filter is empty and every row shows.
                dvResearchCalls.RowFilter = strFilterBuilder.ToString().StartsWith(" AND ") ? strFilterBuilder.ToString().Substring(5) : strFilterBuilder.ToString();
                error = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "filterResearchCalls", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        public void filterResearchView(out string error, ref DataView dvResearchCalls, string filter)
        {
            error = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(error))
                {
                    // Assigning RowFilter parses the expression at once; a malformed filter throws
                    // and is only logged here, and error is still returned empty.
                    dvResearchCalls.RowFilter = filter;
                    error = string.Empty;
                }
                else
                {
                    error = "Error in filtering Research Calls";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "filterResearchView", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Insert the structure into the Research Calls Table
        /// </summary>
        /// <param name="lobjResearchDataResp">Structure containing data to be inserted in the research Calls Database Table</param>
        /// <returns>True for success false for failure</returns>
        public bool insertData(BroadcastStructures.TC_INT_RESEARCH_CALL_DATA lobjResearchDataResp)
        {
            bool boolResult = false;
            object[] parameters = null;
            StringBuilder strInsertBuilder = new StringBuilder();

            try
            {
                strInsertBuilder.Append("INSERT INTO RESEARCH_CALLS ");
                strInsertBuilder.Append("( RCM_ISIN, RCM_SECURITY_SYMBOL, RCM_RECOMMENDATION, RCM_EXPIRY_DATE_OF_CALL, RCM_INSTRUMENT, RCM_MESSAGE_TYPE, RCM_EXPIRY_DATE, RCM_OPTION_TYPE, RCM_CALL_STATUS, RCM_SECURITY_NAME, RCM_VALIDITY_PERIOD_TENURE, RCM_CREATE_DATE, RCM_SUBMESSAGE_TYPE, RCM_DRV_FLAG, RCM_TARGET_PRICE, RCM_STOP_LOSS_PRICE, RCM_STRIKE_PRICE, RCM_ENTRY_PRICE_RANGE_ONE, RCM_ENTRY_PRICE_RANGE_TWO, RCM_EXCH_SECURITY_ID, RCM_VALIDITY_PERIOD_NUMBER, RCM_SEQUENCE_NUMBER ) ");
                strInsertBuilder.Append("VALUES ");
                // The values array below is in the same order as these placeholders, so adding or
                // moving a column means changing both in step.
                strInsertBuilder.Append("( @ISIN , @RCM_SECURITY_SYMBOL , @RCM_RECOMMENDATION , @RCM_EXPIRY_DATE_OF_CALL , @RCM_INSTRUMENT , @RCM_MESSAGE_TYPE , @RCM_EXPIRY_DATE , @RCM_OPTION_TYPE , @RCM_CALL_STATUS , @SMST_SECURITY_NAME , @RCM_VALIDITY_PERIOD_TENURE , @RCM_CREATE_DATE , @RCM_SUBMESSAGE_TYPE , @RCM_DRV_FLAG , @RCM_TARGET_PRICE , @RCM_STOP_LOSS_PRICE , @RCM_STRIKE_PRICE , @RCM_ENTRY_PRICE_RANGE_ONE , @RCM_ENTRY_PRICE_RANGE_TWO , @RCM_EXCH_SECURITY_ID , @RCM_VALIDITY_PERIOD_NUMBER , @RCM_SEQUENCE_NUMBER ) ");

               
                // Text fields pass through getString, DrvFlag is turned into a string, and the
                // price, id, period and sequence fields are passed as they are. The first value,
                // SecurityId, is stored in RCM_ISIN.
                parameters = new object[] 
                                { 
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.SecurityId),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.SecuritySymbol),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.Recommendation),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.ExpiryDateofCall),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.Instrument),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.MessageType),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.ExpiryDate),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.OptionType),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.CallStatus),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.SecurityName),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.ValidPeriodTenure),
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.CreatedDate), 
                                    clsBALCommon.gobjclsFunction.getString(lobjResearchDataResp.SubMessageType),
                                    lobjResearchDataResp.DrvFlag.ToString(),
                                    lobjResearchDataResp.TargetPrice,
                                    lobjResearchDataResp.StopLossPrice,
                                    lobjResearchDataResp.StrikePrice,
                                    lobjResearchDataResp.EntryPrice1,
                                    lobjResearchDataResp.EntryPrice2,
                                    lobjResearchDataResp.ExchSecurityId,
                                    lobjResearchDataResp.ValidPeriodNo,
                                    lobjResearchDataResp.SequenceNo
                                };

                // The insert runs through gobjSqlLiteDB, while the reads and deletes in this class
                // go through gobjclsFunction.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertResearchData", strInsertBuilder.ToString(), ref parameters);
                // Reached only if ExecuteNonQuery did not throw; otherwise the exception is logged
                // and false is returned.
                boolResult = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "insertData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return boolResult;
        }

        /// <summary>
        /// Re configure the table in order to directly bind with the grid.
        /// </summary>
        /// <param name="dtOriginalTable">Original table containing raw data</param>
        /// <returns>Re Configured table</returns>
        public DataTable reconfigureDataTable(DataTable dtOriginalTable)
        {
            DataTable dtFinalView = new DataTable();
            DataRow dataRow;
            string strRecommendation = string.Empty;
            string strResearchMsgType = string.Empty;

            try
            {
                // Initialize the destination table, name the columns as per final binding requirement
                initializeDataTable(ref dtFinalView);

                // One output row is built for each source row, in source order. A null source
                // table throws here, is logged, and a table with columns but no rows is returned.
                foreach (DataRow sourceRow in dtOriginalTable.Rows)
                {
                    dataRow = dtFinalView.NewRow();

                    // Get the message type longhand from the short hand
                    switch (sourceRow[RCM_MESSAGE_TYPE].ToString())
                    {
                        // FR and TR map to their long names; any other code is also shown as
                        // Fundamental Research.
                        case FR:
                            strResearchMsgType = fundamentalResearch;
                            break;
                        case TR:
                            strResearchMsgType = technicalResearch;
                            break;
                        default:
                            strResearchMsgType = fundamentalResearch;
                            break;
                    }

                    // String initializations, basic check on the cash, future or option calls. Secondary checks on the Reco, Sec name, strike price, options.
                    if (clsBALCommon.gobjclsVariable.coll_EQUITY_INSTRUMENTS.ContainsValue(sourceRow[RCM_INSTRUMENT].ToString()))
                    {
                        strRecommendation = sourceRow[RCM_RECOMMENDATION].ToString() + hyphen + sourceRow[RCM_SECURITY_NAME].ToString() + newLine +
                sourceRow[RCM_INSTRUMENT].ToString() + pipe + strResearchMsgType + " Initiated on : " +
                sourceRow[RCM_CREATE_DATE].ToString() + newLine + "Status : " + sourceRow[RCM_CALL_STATUS].ToString();
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_FUTURE_INSTRUMENTS.ContainsValue(sourceRow[RCM_INSTRUMENT].ToString()))
                    {
                        strRecommendation = sourceRow[RCM_RECOMMENDATION].ToString() + hyphen + sourceRow[RCM_SECURITY_NAME].ToString() +
                hyphen + sourceRow[RCM_EXPIRY_DATE].ToString() + newLine + sourceRow[RCM_INSTRUMENT].ToString() + pipe + strResearchMsgType +
                " Initiated on : " + sourceRow[RCM_CREATE_DATE].ToString() + newLine + "Status : " + sourceRow[RCM_CALL_STATUS].ToString();
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_OPTION_INSTRUMENTS.ContainsValue(sourceRow[RCM_INSTRUMENT].ToString()))
                    {
                        strRecommendation = sourceRow[RCM_RECOMMENDATION].ToString() + hyphen + sourceRow[RCM_SECURITY_NAME].ToString() +
                        hyphen + sourceRow[RCM_EXPIRY_DATE].ToString() + hyphen + sourceRow[RCM_STRIKE_PRICE].ToString() + hyphen +
                    sourceRow[RCM_OPTION_TYPE].ToString() + newLine + sourceRow[RCM_INSTRUMENT].ToString() + pipe + strResearchMsgType +
                    " Initiated on : " + sourceRow[RCM_CREATE_DATE].ToString() + newLine + "Status : " + sourceRow[RCM_CALL_STATUS].ToString();
                    }

                    // Any status other than Open, compared exactly and case-sensitively, gets a
                    // further Remark line taken from RCM_CALL_STATUS_DESCRIPTION.
                    if (sourceRow[RCM_CALL_STATUS].ToString() != OpenStatus)
                    {
                        strRecommendation = strRecommendation + newLine + "Remark : " + sourceRow[RCM_CALL_STATUS_DESCRIPTION].ToString();
                    }

                    // Initialize the final view fields from the source table.
                    dataRow[recommendation] = strRecommendation;
                    // Reco price joins both ends of the entry range, e.g. 100 and 110 give "100 -
                    // 110".
                    dataRow[recoPrice] = sourceRow[RCM_ENTRY_PRICE_RANGE_ONE].ToString() + hyphen + sourceRow[RCM_ENTRY_PRICE_RANGE_TWO].ToString();
                    dataRow[finalTarget] = sourceRow[RCM_TARGET_PRICE].ToString();
                    // Horizon joins the validity number and tenure with a space, e.g. 3 and Days
                    // give "3 Days".
                    dataRow[horizon] = sourceRow[RCM_VALIDITY_PERIOD_NUMBER].ToString() + " " + sourceRow[RCM_VALIDITY_PERIOD_TENURE].ToString();
                    // Potential upside is always left empty.
                    dataRow[potentialUpside] = string.Empty;
                    dataRow[stopLoss] = sourceRow[RCM_STOP_LOSS_PRICE].ToString();
                    // The message type and raw recommendation are copied so the view can still be
                    // filtered on them, as getResearchViews and filterResearchCalls do with
                    // RCM_MESSAGE_TYPE.
                    dataRow[RCM_MESSAGE_TYPE] = sourceRow[RCM_MESSAGE_TYPE].ToString();
                    dataRow[RCM_RECOMMENDATION] = sourceRow[RCM_RECOMMENDATION].ToString();
                    dataRow[instrument] = sourceRow[RCM_INSTRUMENT].ToString();
                    // The Security Name column is filled from the symbol, not from
                    // RCM_SECURITY_NAME, so filterResearchCalls matches its symbol argument
                    // against symbols.
                    dataRow[securityName] = sourceRow[RCM_SECURITY_SYMBOL].ToString();
                    dataRow[expiryDate] = sourceRow[RCM_EXPIRY_DATE].ToString();
                    dataRow[strikePrice] = sourceRow[RCM_STRIKE_PRICE].ToString();
                    dataRow[optionType] = sourceRow[RCM_OPTION_TYPE].ToString();

                    dtFinalView.Rows.Add(dataRow);
                }
            }
            catch (Exception ex)
            {
                // An exception part way through is logged, and the rows added so far are still
                // returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "reconfigureDataTable", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dtFinalView;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Initialize the columns of the destination table.
        /// </summary>
        private void initializeDataTable(ref DataTable dtFinalView)
        {
            try
            {
                // Every column is a string, so each value copied in reconfigureDataTable is turned
                // into text first. The names here must match the keys used there and the bracketed
                // names in filterResearchCalls. Calling this twice on one table throws on the
                // duplicate column name, and that is logged.
                dtFinalView.Columns.Add(recommendation, typeof(string));
                dtFinalView.Columns.Add(recoPrice, typeof(string));
                dtFinalView.Columns.Add(finalTarget, typeof(string));
                dtFinalView.Columns.Add(horizon, typeof(string));
                dtFinalView.Columns.Add(potentialUpside, typeof(string));
                dtFinalView.Columns.Add(stopLoss, typeof(string));
                dtFinalView.Columns.Add(RCM_MESSAGE_TYPE, typeof(string));
                dtFinalView.Columns.Add(RCM_RECOMMENDATION, typeof(string));
                dtFinalView.Columns.Add(instrument, typeof(string));
                dtFinalView.Columns.Add(securityName, typeof(string));
                dtFinalView.Columns.Add(expiryDate, typeof(string));
                dtFinalView.Columns.Add(strikePrice, typeof(string));
                dtFinalView.Columns.Add(optionType, typeof(string));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "initializeDataTable", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        

        #endregion

        #endregion

        public double getMaxSeqNum()
        {
            string strCmdText = string.Empty;
            DataTable dtMaxSeqNum = new DataTable();
            double dbl_rcm_seqno = 0;

            try
            {
                // MAX yields a single value, and the first cell of the first row is converted to a
                // double. If no row comes back or an exception occurs, the result stays 0.
                strCmdText = "SELECT MAX(RCM_SEQUENCE_NUMBER) FROM RESEARCH_CALLS";

                dtMaxSeqNum = clsBALCommon.gobjclsFunction.ExecuteReader(strCmdText);

                if (dtMaxSeqNum != null && dtMaxSeqNum.Rows.Count > 0)
                {
                    dbl_rcm_seqno = clsBALCommon.gobjclsFunction.ConvertToDouble(dtMaxSeqNum.Rows[0][0].ToString());
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "getMaxSeqNum", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dbl_rcm_seqno;
        }


        public double getSeqNumHistoryTable()
        {
            string strCmdText = string.Empty;
            object[] aobjParam;
            DataTable dtMaxSeqNum = new DataTable();
            double dbl_rcm_seqno = 0;


            try
            {
                // Reads the NUMROWS count recorded in HISTORY for the table name
                // RESEARCH_CALL_COUNT, which is passed as a parameter rather than written into the
                // SQL text.
                strCmdText = "SELECT NUMROWS FROM HISTORY WHERE TABLENAME = @RESEARCH_CALL_COUNT";
                aobjParam = new Object[] { "RESEARCH_CALL_COUNT" };

                dtMaxSeqNum = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("RESEARCH_CALL_COUNT", strCmdText, ref aobjParam);

                if (dtMaxSeqNum != null && dtMaxSeqNum.Rows.Count > 0)
                {
                    // Only the first cell of the first row is used; no row, or an exception,
                    // leaves the result at 0.
                    dbl_rcm_seqno = clsBALCommon.gobjclsFunction.ConvertToDouble(dtMaxSeqNum.Rows[0][0].ToString());
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "getMaxSeqNum", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dbl_rcm_seqno;
        }

        public void DownloadAndInsertFile()
        {
            string strQueryLogs = string.Empty;
            string strFilePathName = string.Empty;
            // Name of the file requested from the server; it is also used as the local file name
            // under ApplicationFTPDirectory.
            string strServerFile = "ResearchCall.gz";

            StringBuilder sb = new StringBuilder();

            try
            {

                // Local path passed by ref to DownloadFile, so the bulk insert reads whatever path
                // the download leaves in it.
                strFilePathName = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + strServerFile;
                

                // Each step is gathered in sb and written as one log entry at the end, or attached
                // to the exception log if a step throws.
                sb.AppendLine(string.Format("Time of starting: {0}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff")));
                if (clsBALCommon.gobjclsLogin.DownloadFile(strServerFile, "gz", ref strFilePathName))
                {
                    sb.AppendLine("File download successful.");
                    // The table is emptied only after a successful download and before the bulk
                    // load, so its contents are replaced wholesale, and if the bulk insert then
                    // fails the table is left empty. deleteFromResearchCalls logs its own errors,
                    // so the load still runs after a failed delete.
                    deleteFromResearchCalls();
                    //true bulk insert is successful
                    bool IsBulkInserted = clsBALCommon.gobjclsLogin.BulkInsert(strFilePathName, "RESEARCH_CALLS");
                    sb.AppendLine("Deleting from Research Calls");
                    if(IsBulkInserted)
                    {
                        sb.AppendLine("File insert successful.");
                    }
                    else
                    {
                        sb.AppendLine("File insert failed.");
                    }                    
                }
                else
                {
                    sb.AppendLine("File download failed.");
                }

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls:DownloadAndInsertFile", sb.ToString());

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "DownloadAndInsertFile", ex, sb.ToString(), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            finally
            {
                // The SFTP connection is closed on every path, including failed downloads and
                // exceptions.
                clsBALCommon.gobjclsFunction.SftpConnClose();
            }
        }

        private void deleteFromResearchCalls()
        {
            string strCmdText = string.Empty;

            try
            {
                // Removes every row with no condition; errors are logged and not passed to the
                // caller.
                strCmdText = "DELETE FROM RESEARCH_CALLS";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(strCmdText);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsResearchCalls", "deleteFromResearchCalls", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,"", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
