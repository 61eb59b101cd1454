/*
 * Reads and writes rows of the ORDER_INSTRUCTION table, where each order instruction, keyed by
 * OIB_INT_ORDINSTRUCT_ID, keeps a history of rows numbered by OIB_SL_NO. Most readers build a SQL
 * string with the instruction number concatenated in, run it through clsBALCommon.gobjSqlLiteDB,
 * and return the resulting DataTable or a value taken from it. On an exception they log through
 * clsBALCommon.gobjclsFunction and return whatever they already held, which is null for the
 * DataTable readers. Several queries pick the latest row by matching OIB_SL_NO to the MAX for that
 * instruction, or filter on status strings such as Assigned, Dealing, AmendReq and Rejected.
 * InsertOI writes one full row from a DataRow, and Insert_Previous_DealingRow uses it to copy the
 * last dealing row under the next serial number.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace RaldeVia.MiraVex
{
    /// <summary>
    // this class contains all O.I manixpulating functions
    /// </summary>
    public partial class clsOrderBlotter
    {
        /// <summary>
        /// fetches base volumes available
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <returns></returns>
        public DataTable GetNseBseVolIncPerc(double internalOINumber )
        {
            // Stays null when the query throws, so callers get null rather than an empty table and
            // must check for it.
            DataTable dtNseBseVolume = null;
            try
            {
                string sQry = string.Empty;
                // The subquery finds the highest OIB_SL_NO for the instruction, so only rows
                // carrying that latest serial come back. Here the number is compared as quoted
                // text, while the other queries in this class concatenate it bare.
                sQry = "SELECT OIB_INT_ORDINSTRUCT_ID,OIB_NSE_STOP_VOL,OIB_BSE_STOP_VOL FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = '" + internalOINumber.ToString() + "' AND OIB_SL_NO =(SELECT MAX(OIB_SL_NO) FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID ='" + internalOINumber.ToString() + "')";
                dtNseBseVolume = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQry);
            }
            catch (Exception ex)
            {
                // This failure is logged under the name GetMaxOISerialNo, so look for that name in
                // the TWS log when tracing errors from this method.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetMaxOISerialNo",
                                                            string.Empty,
                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                                                            clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtNseBseVolume;
        }
        /// <summary>
        /// to get O.I data from fix
        /// </summary>
        /// <param name="internalOINumber">internal o.i number</param>
        /// <param name="serialNumber">serial number</param>
        /// <returns>datatable with results</returns>
        public DataTable GetFixOIData(double internalOINumber, int serialNumber)
        {
            DataTable drResult = null;
            // Keeps the rows of this instruction whose serial is strictly greater than
            // serialNumber and whose status is one of the five listed values, oldest first. For
            // example, serialNumber 3 with rows 1 to 6 yields only those of rows 4, 5 and 6 that
            // have a matching status.
            string sQry = "SELECT OIB_STATUS,OIB_INT_ORDINSTRUCT_ID,OIB_D2,OIB_DEALER_ID,OIB_TRANSCODE,OIB_CLORD_ID from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned' or OIB_STATUS='Transit') and OIB_INT_ORDINSTRUCT_ID=" +
                          internalOINumber + " and OIB_SL_NO > " + serialNumber + " order by OIB_SL_NO asc ";
            try
            {
                // The query runs inside the try, so a failure is logged and drResult stays null.
                drResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader(string.Empty, sQry);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetFixOIData",
                                                                                                string.Empty,
                                                                                                ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                                                                                                clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return drResult;
        }


        /// <summary>
        /// to get O.I data from fix
        /// </summary>
        /// <param name="internalOINumber">internal o.i number</param>
        /// <returns>datatable with results</returns>
        public DataTable GetOIPickFromQ(double internalOINumber)
        {
            DataTable drResult = null;
            // Uses the same status filter as GetFixOIData but has no serial bound, returns all
            // columns, and drops rows whose OIB_SOURCE_FLAG is '1'. A row whose flag is NULL is
            // also dropped, because NULL <> '1' is not true in SQL.
            string sQry = "SELECT * from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned' or OIB_STATUS='Transit') and OIB_INT_ORDINSTRUCT_ID=" +
                          internalOINumber + " and OIB_SOURCE_FLAG <> '1' order by OIB_SL_NO asc ";
            try
            {
                drResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader(string.Empty, sQry);
            }
            catch (Exception ex)
            {
                // This failure is logged under clsOrderBlotter-GetFixOIData, the same name
                // GetFixOIData uses, so the log text alone does not tell the two methods apart.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetFixOIData",
                                                                                                string.Empty,
                                                                                                ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                                                                                                clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return drResult;
        }

        /// <summary>
        /// gets acting dealer
        /// </summary>
        /// <param name="internalOINumber">int oi number</param>
        /// <returns>Dealer id who is acting on OI</returns>
        public string GetActingDealerId(double internalOINumber)
        {
            // The login ID is the default result. It is returned unchanged when neither query
            // finds a dealer or when an exception is caught and logged.
            string sDealerID = clsBALCommon.gobjclsVariable.LoginID;
            // Matches the row whose serial is the highest among this instruction's Dealing rows.
            // If the instruction has no Dealing row, MAX yields NULL, no row matches, and control
            // falls to the Assigned lookup.
            string SQry = "Select OIB_DEALER_ID from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber +
                          " and OIB_SL_NO =(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID =" +
                          internalOINumber + " and OIB_STATUS = 'Dealing')";
            try
            {
                DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(string.Empty, SQry);
                // The Assigned lookup below is tried when the first query returns a null or
                // empty table.
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Takes the dealer of the first row as text. A value of "0" is returned as
                        // it is here, unlike in the Assigned branch below.
                        sDealerID = dt.Rows[0]["OIB_DEALER_ID"].ToString();
                    }
                }
                else
                {
                    // This query has no ORDER BY. When several Assigned rows exist, the dealer
                    // comes from whichever row the reader returns first.
                    SQry = "Select OIB_DEALER_ID from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber +
                           " and OIB_STATUS = 'Assigned'";
                    dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(string.Empty, SQry);
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            sDealerID = dt.Rows[0]["OIB_DEALER_ID"].ToString();
                            // A dealer of "0" on the Assigned row is replaced by the login ID. For
                            // example, an Assigned row with dealer 0 and a login of 57 returns
                            // "57", while dealer 12 returns "12".
                            if (sDealerID == "0")
                            {
                                sDealerID = clsBALCommon.gobjclsVariable.LoginID;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetActingDealerId",
                                                                                                string.Empty,
                                                                                                ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                                                                                                clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return sDealerID;
        }

        /// <summary>
        /// Get o.i quantity details
        /// </summary>
        /// <param name="internalOINumber">internal o.i number</param>
        /// <returns>Datatable containing Quantity details of O.I</returns>
        public DataTable GetOIQuantity(double internalOINumber)
        {
            string sQry;
            // Null is returned when building or running the query throws.
            DataTable drResult = null;
            try
            {
                // Reads the VWAP, outstanding, executed, average-price and base-volume columns
                // from the latest serial of the instruction only, so earlier history rows never
                // contribute.
                sQry =
                    "SELECT OIB_VWAP_START_DATE,OIB_VWAPST,OIB_BSE_OUT_QTY,OIB_NSE_OUT_QTY,OIB_PREV_EXEC_QTY,OIB_TOT_EXEC_QTY,OIB_TOT_EXEC_QTY1,OIB_AVG_PRICE,OIB_AVG_PRICE1,OIB_AVG_PRICE2,OIB_NSEBASE_VOL,OIB_BSEBASE_VOL FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID =" +
                    internalOINumber + " AND OIB_SL_NO = ( SELECT MAX(OIB_SL_NO) FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID =" + internalOINumber + " )";
                drResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader(string.Empty, sQry);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIQuantity",
                                                                                                string.Empty,
                                                                                                ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                                                                                                clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return drResult;
        }

        /// <summary>
        /// to get o.i list which needs user action
        /// </summary>
        /// <param name="internalOINumber">int oi number</param>
        /// <returns>datatable containg O.I which needs users action</returns>
        public DataTable GetOIModifyList(double internalOINumber)
        {
            DataTable drResult = null;
            // Returns rows in the four listed statuses whose dealer is neither 0 nor -1, lowest
            // serial first. The constant '' as OIB_ORDER_TYPE_TEXT gives every row an extra text
            // column that the query leaves empty.
            string sQry = "SELECT OIB_SYMBOL,OIB_STATUS,OIB_SL_NO,OIB_CLORD_ID,OIB_CLIENT_ID,OIB_INT_ORDINSTRUCT_ID,OIB_TIMEINFORCE, OIB_QUANTITY, OIB_ORDER_TYPE, OIB_PRICE,OIB_DEALING_INSTRUCTION, OIB_CURRENCY, OIB_DEALER_ID, '' as OIB_ORDER_TYPE_TEXT FROM ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber +
                          " and (OIB_STATUS= 'Assigned' or OIB_STATUS= 'ReassignReq' or OIB_STATUS= 'AmendReq'  or OIB_STATUS= 'CancelReq' ) and OIB_DEALER_ID not in(0, -1) order by oib_sl_no asc ";

            try
            {
                // On failure the exception is logged and drResult stays null.
                drResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader(string.Empty, sQry);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIModifyList",
                                                                                                string.Empty,
                                                                                                ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                                                                                                clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return drResult;
        }


        /// <summary>
        /// to insert oi to local gist
        /// </summary>
        /// <param name="row">data row</param>
        public void InsertOI(DataRow row)
        {
            // The array lists values in the same order as the column list and the @ names in the
            // statement below: 66 entries, with the last fixed to "N" for OIB_FIX_ALGO_FLG. Adding
            // a column means changing all three lists in step. The last four row reads use the
            // members TOT_EXEC_QTY1, AVG_PRICE1 and AVG_PRICE2 rather than literal names. The
            // array is built before the try, so a row missing any listed column throws the DataRow
            // indexer's ArgumentException to the caller instead of being logged.
            object[] dblParam = {
                                    row["OIB_INT_ORDINSTRUCT_ID"]  ,row["OIB_SL_NO"]  ,row["OIB_CLORD_ID"]  ,row["OIB_ORIGCLORD_ID"]  ,
                                    row["OIB_USER_ID"]    ,row["OIB_DEALER_ID"]  ,row["OIB_CLIENT_ID"]  ,row["OIB_TRANSCODE"]  ,
                                    row["OIB_STATUS"]     ,row["OIB_EXCHANGE_ID"]  ,row["OIB_SECURITY_ID"]  ,row["OIB_SYMBOL"]  ,
                                    row["OIB_INSTRUMENT"]  ,row["OIB_EXPDATE"]  ,row["OIB_OPTION_TYPE"]  ,row["OIB_STRIKE_PRICE"]  ,
                                    row["OIB_PRODUCT"]    ,row["OIB_SIDE"]  ,row["OIB_QUANTITY"]  ,row["OIB_PREV_EXEC_QTY"]  ,
                                    row["OIB_NSE_OUT_QTY"],row["OIB_BSE_OUT_QTY"]  ,row["OIB_ORDER_TYPE"]  ,row["OIB_PRICE"]  ,
                                    row["OIB_CURRENCY"]   ,row["OIB_TIMEINFORCE"]  ,row["OIB_DEALING_INSTRUCTION"]  ,row["OIB_ERROR_CODE"]  ,
                                    row["OIB_ORDER_RECEIPT_TIME"],row["OIB_INT_TRANSACTTIME"]  ,row["OIB_TRANSACTTIME"]  ,row["OIB_VWAP_TYPE"]  ,
                                    row["OIB_VWAP_START_DATE"]  ,row["OIB_VWAPST"]  ,row["OIB_VWAPET"]  ,row["OIB_SEQNO"]  ,
                                    row["OIB_dBseVWAvgPrice"]   ,row["OIB_dNseVWAvgPrice"]   ,row["OIB_dAllVWAvgPrice"]  ,row["OIB_NSEBASE_VOL"]   ,
                                    row["OIB_BSEBASE_VOL"]      ,row["OIB_CARRY_FORWARD"]   ,row["OIB_D2"]  ,row["OIB_TOT_EXEC_QTY"]  ,
                                    row["OIB_AVG_PRICE"]        ,row["OIB_SOURCE_FLAG"]  ,row["OIB_SALESTRADER_ID"]  ,row["OIB_DSALESTRADER_ID"]  ,
                                    row["OIB_DISC_QTY"]         ,row["OIB_SETTLOR"]  ,row["OIB_EXECUTION_TIME"]  ,row["OIB_AUTO_FORWARD"]  ,
                                    row["OIB_NSEBASE_AVG_PRICE"],row["OIB_BSEBASE_AVG_PRICE"]  ,row["OIB_TRIGGER_PRICE"]    ,row["OIB_SERIES_ID"]  ,
                                    row["OIB_NSE_STOP_VOL"]    ,row["OIB_BSE_STOP_VOL"]  ,row["OIB_SPREAD_IND"]  ,row["OIB_SECURITY_ID1"]  ,
                                    row["OIB_EXPDATE1"]  ,row["OIB_COMB_EXPDATE"], row[TOT_EXEC_QTY1], row[AVG_PRICE1], row[AVG_PRICE2], "N" };

            try
            {
                // The statement, the name "mstrInsertOI" and the array by ref are passed to the
                // database helper. A failure is logged under InsertNewOI with only the exception
                // message, and the method then returns normally, so a caller cannot tell whether
                // the row was written.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", " "
              + "insert into ORDER_INSTRUCTION ( "
              + "OIB_INT_ORDINSTRUCT_ID " + " ,OIB_SL_NO "
              + ", OIB_CLORD_ID " + " ,OIB_ORIGCLORD_ID  ,OIB_USER_ID "
              + ", OIB_DEALER_ID " + " ,OIB_CLIENT_ID "
              + ", OIB_TRANSCODE " + " ,OIB_STATUS "
              + ", OIB_EXCHANGE_ID " + " ,OIB_SECURITY_ID "
              + ", OIB_SYMBOL " + " ,OIB_INSTRUMENT "
              + ", OIB_EXPDATE " + " ,OIB_OPTION_TYPE "
              + ", OIB_STRIKE_PRICE " + " ,OIB_PRODUCT "
              + ", OIB_SIDE " + " ,OIB_QUANTITY "
              + ", OIB_PREV_EXEC_QTY " + " ,OIB_NSE_OUT_QTY "
              + ", OIB_BSE_OUT_QTY " + " ,OIB_ORDER_TYPE "
              + ", OIB_PRICE " + " ,OIB_CURRENCY "
              + ", OIB_TIMEINFORCE " + " ,OIB_DEALING_INSTRUCTION "
              + ", OIB_ERROR_CODE " + " ,OIB_ORDER_RECEIPT_TIME "
              + ", OIB_INT_TRANSACTTIME " + " ,OIB_TRANSACTTIME "
              + ", OIB_VWAP_TYPE " + " ,OIB_VWAP_START_DATE "
              + ", OIB_VWAPST " + " ,OIB_VWAPET "
              + ", OIB_SEQNO " + " ,OIB_dBseVWAvgPrice "
              + ", OIB_dNseVWAvgPrice " + " ,OIB_dAllVWAvgPrice "
              + ", OIB_NSEBASE_VOL " + " ,OIB_BSEBASE_VOL "
              + ", OIB_CARRY_FORWARD " + " ,OIB_D2 "
              + ", OIB_TOT_EXEC_QTY " + " ,OIB_AVG_PRICE "
              + ", OIB_SOURCE_FLAG " + " ,OIB_SALESTRADER_ID "
              + ", OIB_DSALESTRADER_ID " + " ,OIB_DISC_QTY "
              + ", OIB_SETTLOR " + " ,OIB_EXECUTION_TIME "
              + ", OIB_AUTO_FORWARD " + " ,OIB_NSEBASE_AVG_PRICE "
              + ", OIB_BSEBASE_AVG_PRICE " + " ,OIB_TRIGGER_PRICE " + " "
              + ", OIB_SERIES_ID " + " ,OIB_NSE_STOP_VOL "
              + ", OIB_BSE_STOP_VOL " + " ,OIB_SPREAD_IND "
              + ", OIB_SECURITY_ID1 " + " ,OIB_EXPDATE1 "
              + ", OIB_COMB_EXPDATE " + " , OIB_TOT_EXEC_QTY1 "
              + ", OIB_AVG_PRICE1 " + " , OIB_AVG_PRICE2 "
              + ", OIB_FIX_ALGO_FLG " + ") values ( " + " "
              + " @OIB_INT_ORDINSTRUCT_ID " + " ,@OIB_SL_NO "
              + ", @OIB_CLORD_ID " + " ,@OIB_ORIGCLORD_ID "
              + ", @OIB_USER_ID " + " ,@OIB_DEALER_ID "
              + ", @OIB_CLIENT_ID " + " ,@OIB_TRANSCODE "
              + ", @OIB_STATUS " + " ,@OIB_EXCHANGE_ID "
              + ", @OIB_SECURITY_ID " + " ,@OIB_SYMBOL "
              + ", @OIB_INSTRUMENT " + " ,@OIB_EXPDATE "
              + ", @OIB_OPTION_TYPE " + " ,@OIB_STRIKE_PRICE "
              + ", @OIB_PRODUCT " + " ,@OIB_SIDE "
              + ", @OIB_QUANTITY " + " ,@OIB_PREV_EXEC_QTY "
              + ", @OIB_NSE_OUT_QTY " + " ,@OIB_BSE_OUT_QTY "
              + ", @OIB_ORDER_TYPE " + " ,@OIB_PRICE "
              + ", @OIB_CURRENCY " + " ,@OIB_TIMEINFORCE "
              + ", @OIB_DEALING_INSTRUCTION " + " ,@OIB_ERROR_CODE "
              + ", @OIB_ORDER_RECEIPT_TIME " + " ,@OIB_INT_TRANSACTTIME "
              + ", @OIB_TRANSACTTIME " + " ,@OIB_VWAP_TYPE "
              + ", @OIB_VWAP_START_DATE " + " ,@OIB_VWAPST "
              + ", @OIB_VWAPET " + " ,@OIB_SEQNO "
              + ", @OIB_dBseVWAvgPrice " + " ,@OIB_dNseVWAvgPrice "
              + ", @OIB_dAllVWAvgPrice " + " ,@OIB_NSEBASE_VOL "
              + ", @OIB_BSEBASE_VOL " + " ,@OIB_CARRY_FORWARD "
              + ", @OIB_D2 " + " ,@OIB_TOT_EXEC_QTY "
              + ", @OIB_AVG_PRICE " + " ,@OIB_SOURCE_FLAG "
              + ", @OIB_SALESTRADER_ID " + " ,@OIB_DSALESTRADER_ID "
              + ", @OIB_DISC_QTY " + " ,@OIB_SETTLOR "
              + ", @OIB_EXECUTION_TIME " + " ,@OIB_AUTO_FORWARD "
              + ", @OIB_NSEBASE_AVG_PRICE " + " ,@OIB_BSEBASE_AVG_PRICE "
              + ", @OIB_TRIGGER_PRICE " + " "
              + ", @OIB_SERIES_ID " + " ,@OIB_NSE_STOP_VOL "
              + ", @OIB_BSE_STOP_VOL " + " ,@OIB_SPREAD_IND "
              + ", @OIB_SECURITY_ID1 " + " ,@OIB_EXPDATE1 "
              + ", @OIB_COMB_EXPDATE " + " , @OIB_TOT_EXEC_QTY1 "
              + ", @OIB_AVG_PRICE1 " + " , @OIB_AVG_PRICE2 "
              + ", @OIB_FIX_ALGO_FLG ) ", ref dblParam);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                    "InsertNewOI",
                    "InsertOI Record failed: " + Environment.NewLine +
                    "Error:" + ex.Message);
            }

        }

        /// <summary>
        /// upadted fix
        /// </summary>
        /// <param name="internalOINumber">internal oi number</param>
        /// <param name="serialNumber">serial number</param>
        public void FixOI_REJ_Update(double internalOINumber, int serialNumber)
        {
            string sQry;
            // int.Parse throws a FormatException when LoginID is not an integer string. There is
            // no try block here, so that error and any database error reach the caller. Only rows
            // that match both the instruction number and the serial are updated.
            sQry = "Update ORDER_INSTRUCTION set OIB_DEALER_ID = " + int.Parse(clsBALCommon.gobjclsVariable.LoginID) + " where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber + " and OIB_SL_NO= " + serialNumber;
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sQry);
        }

        /// <summary>
        /// this function inserts the erhost prev details for allocation.
        /// </summary>
        /// <param name="internalOINumber">internal o.i number</param>
        public void Insert_Previous_DealingRow(double internalOINumber)
        {
            var dtData = new DataTable();
            try
            {
                DataRow newLSDealingRow;
                int iOINumber;
                // The current highest serial is read first so that the copy can take the next
                // number. For example, a highest serial of 7 gives the copied row serial 8.
                iOINumber = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(internalOINumber);
                // GetLastDealingRow supplies the row to copy. When it returns null or an empty
                // table, nothing is inserted and no error is raised.
                dtData = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(internalOINumber);
                if ((dtData != null && dtData.Rows.Count > 0))
                {
                    // NewRow gives a row with the same schema, and copying ItemArray brings over
                    // every value of the first returned row. InsertOI reads its columns by name
                    // from this copy, so the table from GetLastDealingRow must contain every
                    // column that InsertOI lists.
                    newLSDealingRow = dtData.NewRow();
                    newLSDealingRow.ItemArray = dtData.Rows[0].ItemArray;
                    // Only the serial changes. Status, dealer and every other value stay as they
                    // were in the copied row.
                    newLSDealingRow["OIB_SL_NO"] = iOINumber + 1;
                    // The new row is never added to dtData. It exists only to carry the values
                    // into InsertOI, and failures there are logged inside InsertOI.
                    InsertOI(newLSDealingRow);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
        }
        /// <summary>
        /// checks if a race condition has happened and note flagging needs to be done
        /// </summary>
        /// <param name="internalOINumber">int oi number</param>
        /// <returns>race condition occured or not</returns>
        public bool CheckForRaceCondition(double internalOINumber)
        {
            // False is the result on every path except a first row whose status is Rejected.
            bool bRaceCondition = false;
            string sQry;
            // Counts the Assigned or Dealing rows for the instruction. Any such row ends the check
            // at once with false.
            sQry = "select count(*) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber +  " and ( OIB_STATUS= 'Assigned' or OIB_STATUS = 'Dealing')  ";
            try
            {
                // The scalar count goes through Convert.ToInt32. For example, a count of 2 returns
                // false without running the second query.
                if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar(string.Empty, sQry)) > 0)
                {
                    bRaceCondition = false;
                    return bRaceCondition;
                }
                // This query has no ORDER BY, so the row checked below is whichever row the reader
                // returns first, not necessarily the lowest or highest serial.
                sQry = "select OIB_STATUS from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber ;
                DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQry);

                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // The comparison is exact and case-sensitive, so a status of "rejected" or
                        // "Rejected " gives false.
                        if (dt.Rows[0]["OIB_STATUS"].ToString() == "Rejected")
                        {
                            bRaceCondition = true;
                        }
                        else
                        {
                            bRaceCondition = false;
                        }
                    }
                    else
                    {
                        bRaceCondition = false;
                    }
                }
                else
                {
                    bRaceCondition = false;
                }
            }
            catch (Exception ex)
            {
                // This is logged under InsertNewOI with an InsertOI message, and the method then
                // returns false, because nothing after the flag is set to true can throw.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                    "InsertNewOI",
                    "InsertOI Record failed: " + Environment.NewLine +
                    "Error:" + ex.Message);

            }
            return bRaceCondition;
        }

        /// <summary>
        /// Gets all Various types of Open O.I numbers
        /// </summary>
        /// <returns>Dictionary of O.I Numbers with list of corresponding instruments</returns>
        public Dictionary<double, List<string>> GetAllOINumber()
        {
            double iOINumber;
            // Maps each instruction number to a two-element list holding the instrument and the
            // spread indicator, in that order.
            var Result = new Dictionary<double, List<string>>();
            try
            {
                string qry;

                // DISTINCT gives one row per instruction number, so each key is looked up only
                // once unless two ids convert to the same double.
                qry = "SELECT DISTINCT(oi.OIB_INT_ORDINSTRUCT_ID) as OIB_INT_ORDINSTRUCT_ID  from ORDER_INSTRUCTION oi";

                DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(qry);
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        iOINumber = Convert.ToDouble(dt.Rows[i]["OIB_INT_ORDINSTRUCT_ID"]);

                        // Prevents Dictionary.Add from throwing on a duplicate key after
                        // conversion.
                        if (!Result.ContainsKey(iOINumber))
                        {
                            // Runs a second query for each instruction, so the number of queries
                            // grows with the number of distinct instructions.
                            string qryTemp = " SELECT oi.OIB_INSTRUMENT as OIB_INSTRUMENT ,oi.OIB_SPREAD_IND as OIB_SPREAD_IND from ORDER_INSTRUCTION oi where OIB_INT_ORDINSTRUCT_ID=" + iOINumber;
                            DataTable dtTemp = clsBALCommon.gobjSqlLiteDB.ExecuteReader(qryTemp);

                            if (dtTemp != null)
                            {
                                // The empty list added here is replaced a few lines below by
                                // lstInstruments.
                                Result.Add(iOINumber, new List<string>());
                                List<string> lstInstruments = new List<string>();
                                // Reads only the first row returned for the instruction, with no
                                // ordering. If dtTemp has no rows, Rows[0] throws after the key
                                // was added, so that key keeps an empty list and the catch stops
                                // the loop.
                                lstInstruments.Add(dtTemp.Rows[0]["OIB_INSTRUMENT"].ToString());
                                lstInstruments.Add(dtTemp.Rows[0]["OIB_SPREAD_IND"].ToString());

                                Result[iOINumber] = lstInstruments;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, and the dictionary filled so far is
                // still returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                    "GetAllOINumber",
                    "GetAllOINumber: " + Environment.NewLine +
                    "Error:" + ex.Message);
            }
            return Result;
        }
    }
}
