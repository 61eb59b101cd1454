/*
 * Reads and updates order-instruction rows and the related order, algo and slicing data for the
 * order blotter, building SQL text and sending it through the shared database objects on
 * clsBALCommon. An instruction is stored as several rows keyed by OIB_INT_ORDINSTRUCT_ID and
 * OIB_SL_NO, and many queries use a max(OIB_SL_NO) subquery so that only the newest row of the
 * instruction is read or changed. GetOIAvailQuantity combines ALGO_OIB sums with the row from
 * GetLastDealingRow to work out the quantity still free to deal. GetMBPForBlotter turns a
 * market-by-price request struct into raw bytes. Most methods catch exceptions, log them through
 * LogInformation and return a default value, while those without a try block let failures reach
 * the caller.
 */
using System;
using System.Data;
using System.Linq;
using System.Diagnostics;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Runtime.InteropServices;
namespace RaldeVia.MiraVex
{
    #region "Public Class"


    public partial class clsOrderBlotter
    {
        /// <summary>
        /// This Method updates the OIResponse
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <param name="serialNumber"></param>
        /// <param name="status"></param>
        /// <param name="transcode"></param>
        /// <param name="dealingInstruction"></param>
        public void UpdateOIResponse(double internalOINumber, short serialNumber, string status, int transcode, string dealingInstruction)
        {
            // Updates one exact row, chosen by instruction id and serial number, not the newest
            // row. Single quotes in status and dealing instruction are doubled so each value stays
            // inside one SQL string literal, and a null becomes an empty string.
            string lsQuery = "Update ORDER_INSTRUCTION set OIB_STATUS ='" + (status ?? string.Empty).Replace("'", "''") + "', OIB_TRANSCODE =" + transcode.ToString() + " , OIB_DEALING_INSTRUCTION ='" + (dealingInstruction ?? string.Empty).Replace("'", "''") + "' where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + "  and OIB_SL_NO =" + serialNumber.ToString() + " ";
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsQuery);
            }
            catch (Exception ex)
            {
                // A failed update is only logged, so the caller gets no signal and cannot tell
                // whether the row changed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-UpdateOIStatus-mstrUpdateOIResponse3", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Marks the newest row of the instruction as DoneForDay and stores the NSE and BSE stop
        /// volumes on that row. IsOIInDoneForDay later finds this status at any serial.
        /// </summary>
        public void UpdateOIDFDResponse(double internalOINumber, double nseStopVolume, double bseStopVolume)
        {
            // OIB_VWAPET receives DateTime.Now formatted with the current culture's default
            // format, so the stored text depends on the machine's regional settings.
            string lsQuery = "Update order_instruction set OIB_STATUS = 'DoneForDay', OIB_VWAPET = '" + System.DateTime.Now.ToString() + "',OIB_NSE_STOP_VOL=" + nseStopVolume.ToString() + ",OIB_BSE_STOP_VOL = " + bseStopVolume.ToString() + "  where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from  order_instruction where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + ")";
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-UpdateOIDFDResponse", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// This Method deletes the OIRow corresponding to the input values
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <param name="serialNumber"></param>
        public void DeleteOIRow(double internalOINumber, short serialNumber)
        {
            // The two values go with the statement's @OINumber and @SerialNumber placeholders
            // instead of being joined into the text. There is no try block, so a database error
            // reaches the caller.
            object[] oArray = new object[2] { internalOINumber, serialNumber };
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrDeleteOIRow", "Delete from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @OINumber and OIB_SL_NO = @SerialNumber", ref oArray);
        }
        /// <summary>
        /// This method returns true if OI is present
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <returns></returns>
        public bool IsOIPresent(double internalOINumber)
        {
            bool isOIPresent = false;

            // Counts as present only when the newest row of the instruction is in AmendReq,
            // ReassignReq or CancelReq. An earlier pending row that has been followed by a higher
            // serial is ignored.
            string isOIPresentQuery = "Select * from ORDER_INSTRUCTION where OIB_STATUS in ('AmendReq','ReassignReq','CancelReq') and OIB_INT_ORDINSTRUCT_ID= " + internalOINumber.ToString() + " and OIB_SL_NO =(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + ")";
            try
            {
                // Any positive value from ExecuteNRowsAffected for this select is treated as a
                // match. An exception leaves the result false.
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(isOIPresentQuery) > 0)
                {
                    isOIPresent = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsOIPresent", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return isOIPresent;
        }
        public bool IsMulInstofOIPresent(double internalOINumber)
        {
            bool isMulInstofOIPresent = false;
            object oIBID;
            // Unlike IsOIPresent, this checks every serial of the instruction and also counts
            // Assigned rows, so a request that a later row has replaced still makes the result
            // true.
            string isMulInstofOIPresentQuery = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned') and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber.ToString();
            try
            {
                oIBID = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", isMulInstofOIPresentQuery);
                if (oIBID != null && Convert.ToInt32(oIBID) > 0)
                {
                    isMulInstofOIPresent = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsMulInstofOIPresent", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return isMulInstofOIPresent;
        }

        /// <summary>
        /// Runs the same count as the one-argument IsMulInstofOIPresent but returns the number. For
        /// example, serials 1 Assigned, 2 Dealing and 3 AmendReq give 2. It returns 0 when the
        /// scalar is null or the query fails.
        /// </summary>
        public int MulInstofOIPresent(double internalOINumber)
        {
            int isMulInstofOIPresent = 0;
            object oIBID;
            string isMulInstofOIPresentQuery = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned') and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber.ToString();
            try
            {
                oIBID = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", isMulInstofOIPresentQuery);
                if (oIBID != null)
                {
                    isMulInstofOIPresent = Convert.ToInt32(oIBID);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsMulInstofOIPresent", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return isMulInstofOIPresent;
        }
        public bool IsMulInstofOIPresent(double internalOINumber, int serialNumber)
        {
            bool isMulInstofOIPresent = false;
            // Limits the count to serials at or above serialNumber. For example, serialNumber 3
            // ignores pending rows at serials 1 and 2.
            string isMulInstofOIPresentQuery = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned') and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber.ToString() + " and OIB_SL_NO >= " + serialNumber.ToString();
            try
            {
                // Convert.ToInt32 of a null scalar gives 0, so an empty result reads as false.
                if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", isMulInstofOIPresentQuery)) > 0)
                {
                    isMulInstofOIPresent = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsMulInstofOIPresent", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return isMulInstofOIPresent;
        }
        public bool IsMulInstofOIPresent(double internalOINumber, bool isSalesTrader)
        {
            bool isMulInstofOIPresent = false;
            // Only a sales trader triggers a query. For anyone else the method returns false
            // without touching the database.
            if (isSalesTrader)
            {
                // Rows whose OIB_DEALER_ID is 0 or -1 are excluded, so only pending rows that
                // carry another dealer id count.
                string isMulInstofOIPresentQuery = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned') and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber.ToString() + " and OIB_DEALER_ID not in(0, -1) ";
                try
                {
                    if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", isMulInstofOIPresentQuery)) > 0)
                    {
                        isMulInstofOIPresent = true;
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsMulInstofOIPresent", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
            return isMulInstofOIPresent;
        }
        public DataTable GetLastDealingRow(double internalOINumber)
        {
            DataTable lastDealingRow = new DataTable();

            // Picks the row with the highest serial among the instruction's Dealing rows, even if
            // later rows have other statuses. If no row is Dealing, the subquery's max is NULL,
            // the equality matches nothing and the result has no rows.
            string lastDealingRowQuery = "Select * from ORDER_INSTRUCTION OO where OO.OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + " AND OO.OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID =" + internalOINumber.ToString() + " and OS.OIB_STATUS='Dealing') ";
            try
            {
                lastDealingRow = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", lastDealingRowQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetLastDealingRow", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            // On failure this returns the empty table created at the start, so callers check
            // Rows.Count rather than null.
            return lastDealingRow;
        }
        public bool IsOIInDoneForDay(double internalOINumber)
        {
            bool isOIInDoneForDay = false;
            object oIBID;
            int isOIInDoneForDayCount = 0;
            // Counts DoneForDay rows at any serial, so the instruction still reads as done for the
            // day here after a newer row with another status is added.
            string IsOIInDoneForDayQuery = "Select count(*) from order_instruction where OIB_STATUS ='DoneForDay' and OIB_INT_ORDINSTRUCT_ID =" + internalOINumber.ToString();
            try
            {
                oIBID = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", IsOIInDoneForDayQuery);
                if (oIBID != null)
                {
                    isOIInDoneForDayCount = Convert.ToInt32(oIBID);
                }
                if (isOIInDoneForDayCount > 0)
                {
                    isOIInDoneForDay = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsOIInDoneForDay", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return isOIInDoneForDay;
        }
        public bool IsOIInStatus(double internalOINumber, string status)
        {
            bool bIsOIInStatus = false;

            // Checks only the newest row. For example, serials 1 Dealing and 2 AmendReq give true
            // for "AmendReq" and false for "Dealing".
            string IsOIInStatusQuery = "Select count(*) from order_instruction where OIB_STATUS ='" + (status ?? string.Empty).Replace("'", "''") + "' and OIB_INT_ORDINSTRUCT_ID =" + internalOINumber.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from order_instruction where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + ")";
            try
            {
                if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", IsOIInStatusQuery)) > 0)
                {
                    bIsOIInStatus = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsOIInStatus", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return bIsOIInStatus;
        }
        public int OIInStatus(double internalOINumber, string status)
        {
            int bIsOIInStatus = 0;

            // Returns the count that IsOIInStatus compares with zero. It can exceed 1 only when
            // several rows share the top serial, and a failure logs and returns 0.
            string IsOIInStatusQuery = "Select count(*) from order_instruction where OIB_STATUS ='" + (status ?? string.Empty).Replace("'", "''") + "' and OIB_INT_ORDINSTRUCT_ID =" + internalOINumber.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from order_instruction where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + ")";
            try
            {
                bIsOIInStatus = Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", IsOIInStatusQuery));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsOIInStatus", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return bIsOIInStatus;
        }

        public DataTable GetBookTypeTable(string tableName)
        {
            DataTable bookTypeTable = new DataTable();
            // tableName goes into the FROM clause as given and must have the four BTM_ columns
            // used here. The query runs through CommonDatabaseQueryMasters rather than
            // gobjSqlLiteDB and has no try block.
            string query = "Select BTM_STATUS,BTM_EMM_EXM_EXCH_ID from " + tableName + " where BTM_EMM_MKT_TYPE = 'NL' and BTM_BOOK_TYPE = 'RL'";
            bookTypeTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
            return bookTypeTable;
        }

        /// <summary>
        /// IsOISliced: this function gets the count of orders which are sliced for given OI
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <returns></returns>
        public bool IsOISliced(double internalOINumber)
        {
            bool isOISliced = false;
            // Counts order_slicing rows whose OS_InternalRefId is this instruction. GetSliceData
            // returns that count as a one-cell table.
            string isOISlicedQuery = "select count(*) from order_slicing where OS_InternalRefId = " + internalOINumber.ToString();
            try
            {
                DataTable dtSliceData = GetSliceData(isOISlicedQuery);
                // If the table has no rows, Rows[0] throws, the error is logged and the method
                // returns false.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(dtSliceData.Rows[0][0].ToString()) > 0)
                {
                    isOISliced = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsOISliced", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return isOISliced;
        }



        /// <summary>
        /// Get Available OI quantity by calcualting the traded quantity and sliced remaining quantity
        /// </summary>
        /// <param name="OIB_ID"></param>
        /// <returns></returns>
        public double GetOIAvailQuantity(double OIB_ID, ref double AlgoRem)
        {

            string lsAlgoQuery = string.Empty;
            DataTable ldtbAlgoQty;
            double ldbDealOIBQty = 0;
            double ldbDealExecQty = 0;
            double ldbDealOutQty = 0;
            double ldbDealOutQtyActual = 0;
            double ldbFilledorderQty = 0;
            double ldbFilledExecQty = 0;
            double ldbFilledOutQty = 0;
            double ldbPostFillQty = 0;

            DataTable OIDataTable;
            double ldbNSEOut = 0;
            double ldbBSEOut = 0;

            try
            {
                // For each AO_CHILD_OIB_NUM only its highest AO_SERIAL_NUM row is taken, and that
                // row is summed only if its AO_STATUS is C, X or E. A child whose newest row has
                // another status adds nothing, even if its older rows match.
                lsAlgoQuery = "select sum(AO_TOTAL_QTY) as llAlgoQty, sum(AO_TRADED_QTY) as llAlgoExecQty, sum(AO_OUT_AT_EXCH) as llAlgoOutQty from ALGO_OIB b where b.AO_OIB_NUM = " + OIB_ID.ToString() + " and b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_OIB_NUM = " + OIB_ID.ToString() + " and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) and b.AO_STATUS in ('C','X','E') order by 1";
                // This goes through CommonDatabaseQuery, not gobjSqlLiteDB. The aggregate produces
                // at most one row, which is read from Rows[0].
                ldtbAlgoQty = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lsAlgoQuery);
                if (ldtbAlgoQty != null && ldtbAlgoQty.Rows.Count > 0)
                {
                    ldbFilledorderQty = ldtbAlgoQty.Rows[0]["llAlgoQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbAlgoQty.Rows[0]["llAlgoQty"].ToString());
                    ldbFilledExecQty = ldtbAlgoQty.Rows[0]["llAlgoExecQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbAlgoQty.Rows[0]["llAlgoExecQty"].ToString());
                    ldbFilledOutQty = ldtbAlgoQty.Rows[0]["llAlgoOutQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbAlgoQty.Rows[0]["llAlgoOutQty"].ToString());
                }

                // The call goes through the shared clsBALCommon.gobjclsorderBlotter instance, not
                // this one. When no Dealing row exists, all the deal quantities stay 0.
                OIDataTable = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(OIB_ID);

                if (OIDataTable != null && OIDataTable.Rows.Count > 0)
                {


                    ldbDealOIBQty = OIDataTable.Rows[0]["OIB_QUANTITY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_QUANTITY"].ToString());
                    ldbDealExecQty = OIDataTable.Rows[0]["OIB_PREV_EXEC_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_PREV_EXEC_QTY"].ToString());
                    ldbDealOutQty = OIDataTable.Rows[0]["OIB_TOT_EXEC_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_TOT_EXEC_QTY"].ToString());
                    ldbNSEOut = OIDataTable.Rows[0]["OIB_NSE_OUT_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_NSE_OUT_QTY"].ToString());
                    ldbBSEOut = OIDataTable.Rows[0]["OIB_BSE_OUT_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_BSE_OUT_QTY"].ToString());
                    // The actual exchange outstanding is the NSE out quantity plus the BSE out
                    // quantity.
                    ldbDealOutQtyActual = ldbNSEOut + ldbBSEOut;

                }

                // Example: llAlgoQty 300, llAlgoExecQty 120 and llAlgoOutQty 80 give AlgoRem 100.
                // AlgoRem is set only after both queries succeed, so an earlier exception leaves
                // the caller's value unchanged.
                AlgoRem = ldbFilledorderQty - ldbFilledExecQty - ldbFilledOutQty;
                // Available = OIB_QUANTITY − OIB_PREV_EXEC_QTY − algo total − ((OIB_TOT_EXEC_QTY +
                // NSE out + BSE out) − algo traded − algo out). Example: 1000, 100 and 300 with
                // (200 + 50 + 30) − 120 − 80 = 80 give 520. Nothing clamps the result, so it can
                // be negative.
                ldbPostFillQty = ldbDealOIBQty - ldbDealExecQty - ldbFilledorderQty - ((ldbDealOutQty + ldbDealOutQtyActual) - ldbFilledExecQty - ldbFilledOutQty);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetOIAvailQuantity", "GetOIAvailQuantity", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            // The result is set only in the final step, so an exception in either query returns 0.
            return ldbPostFillQty;
        }

        /// <summary>
        /// Get Available OI quantity by calcualting the traded quantity and sliced remaining quantity
        /// </summary>
        /// <param name="OIB_ID"></param>
        /// <returns></returns>
        public double GetOIAvailQuantity(double OIB_ID)
        {

            // Same calculation as the overload that fills AlgoRem, without returning the algo
            // remainder. A change to the formula has to be made in both.
            string lsAlgoQuery = string.Empty;
            DataTable ldtbAlgoQty;
            double ldbDealOIBQty = 0;
            double ldbDealExecQty = 0;
            double ldbDealOutQty = 0;
            double ldbDealOutQtyActual = 0;
            double ldbFilledorderQty = 0;
            double ldbFilledExecQty = 0;
            double ldbFilledOutQty = 0;
            double ldbPostFillQty = 0;

            DataTable OIDataTable;
            double ldbNSEOut = 0;
            double ldbBSEOut = 0;

            try
            {
                lsAlgoQuery = "select sum(AO_TOTAL_QTY) as llAlgoQty, sum(AO_TRADED_QTY) as llAlgoExecQty, sum(AO_OUT_AT_EXCH) as llAlgoOutQty from ALGO_OIB b where b.AO_OIB_NUM = " + OIB_ID.ToString() + " and b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_OIB_NUM = " + OIB_ID.ToString() + " and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) and b.AO_STATUS in ('C','X','E') order by 1";
                ldtbAlgoQty = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lsAlgoQuery);
                if (ldtbAlgoQty != null && ldtbAlgoQty.Rows.Count > 0)
                {
                    ldbFilledorderQty = ldtbAlgoQty.Rows[0]["llAlgoQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbAlgoQty.Rows[0]["llAlgoQty"].ToString());
                    ldbFilledExecQty = ldtbAlgoQty.Rows[0]["llAlgoExecQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbAlgoQty.Rows[0]["llAlgoExecQty"].ToString());
                    ldbFilledOutQty = ldtbAlgoQty.Rows[0]["llAlgoOutQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbAlgoQty.Rows[0]["llAlgoOutQty"].ToString());
                }

                OIDataTable = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(OIB_ID);

                if (OIDataTable != null && OIDataTable.Rows.Count > 0)
                {
                    ldbDealOIBQty = OIDataTable.Rows[0]["OIB_QUANTITY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_QUANTITY"].ToString());
                    ldbDealExecQty = OIDataTable.Rows[0]["OIB_PREV_EXEC_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_PREV_EXEC_QTY"].ToString());
                    ldbDealOutQty = OIDataTable.Rows[0]["OIB_TOT_EXEC_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_TOT_EXEC_QTY"].ToString());
                    ldbNSEOut = OIDataTable.Rows[0]["OIB_NSE_OUT_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_NSE_OUT_QTY"].ToString());
                    ldbBSEOut = OIDataTable.Rows[0]["OIB_BSE_OUT_QTY"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(OIDataTable.Rows[0]["OIB_BSE_OUT_QTY"].ToString());
                    ldbDealOutQtyActual = ldbNSEOut + ldbBSEOut;

                }

                // Example with no algo rows and a Dealing row of quantity 500, previous executed
                // 50, total executed 100 and no exchange out: 500 − 50 − 0 − (100 − 0 − 0) = 350.
                ldbPostFillQty = ldbDealOIBQty - ldbDealExecQty - ldbFilledorderQty - ((ldbDealOutQty + ldbDealOutQtyActual) - ldbFilledExecQty - ldbFilledOutQty);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetOIAvailQuantity", "GetOIAvailQuantity", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return ldbPostFillQty;
        }

        public byte[] GetMBPForBlotter(string lsExchId, string tokenid)
        {
            INT_MKT_WATCH_SPREAD_UPD_REQ mbpDataRequest = new INT_MKT_WATCH_SPREAD_UPD_REQ();

            byte[] data = null;
            string[] lsToken = new string[2];
            try
            {
                // tokenid holds two security ids joined by '-'; for example "A-B" gives "A" and
                // "B". Each id is then right-padded to 30 characters for the request.
                if (tokenid != null && tokenid != string.Empty)
                    lsToken = tokenid.Split(Convert.ToChar("-"));
                mbpDataRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MKT_WATCH_REQ);
                mbpDataRequest.SecurityId1 = lsToken[0].PadRight(30).ToCharArray();
                mbpDataRequest.SecurityId2 = lsToken[1].PadRight(30).ToCharArray();
                mbpDataRequest.IntReqHeader.SeqNo = 1000;
                // MsgLength is the marshalled size of the whole request struct, so the header
                // reports the full message length.
                mbpDataRequest.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(mbpDataRequest));
                mbpDataRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mbpDataRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                mbpDataRequest.IntReqHeader.ExcgId = lsExchId.ToString().PadRight(6).ToCharArray();
                mbpDataRequest.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                // The exchange id is padded to 6 characters in the header and to 4 in the body
                // field.
                mbpDataRequest.exchid = lsExchId.ToString().PadRight(4).ToCharArray();
                // Twiddle runs before RawSerialize, so the returned bytes include whatever it
                // changes in the struct. Keep this order.
                mbpDataRequest.Twiddle();
                data = clsBALCommon.RawSerialize(mbpDataRequest);
                // The request contents are logged as an information entry before the bytes are
                // returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, this.ToString(), "market by Price request.", null, clsBALCommon.gobjclsFunction.StructureToString(mbpDataRequest), clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.TCP_IP_REQUEST);
            }
            catch (Exception ex)
            {
                // On failure the exception goes to LogException and the method returns null.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
            return data;
        }

        /// <summary>
        /// Gets the OI number from the latest dealing row of the order.
        /// </summary>
        /// <param name="oinumber"></param>
        /// <returns></returns>
        public string FillOMSIdforOrder(double oinumber)
        {
            // "0" is returned when the instruction has no Dealing row.
            string OMSID = "0";
            string OMSquery;
            DataTable sqlLiteReader;




            OMSquery = " select OIB_INT_ORDINSTRUCT_ID ";
            OMSquery += " from    order_instruction OO";
            // Matches only the instruction's newest Dealing row, whatever later non-Dealing rows
            // exist. The selected column is the id itself, so a hit returns oinumber as the
            // database formats it.
            OMSquery += " where OIB_INT_ORDINSTRUCT_ID    =   " + oinumber.ToString() + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )";
            // There is no try block, so errors from ExecuteReader reach the caller.
            sqlLiteReader = clsBALCommon.gobjclsFunction.ExecuteReader(OMSquery);
            if (sqlLiteReader != null && sqlLiteReader.Rows.Count > 0)
            {
                // If several rows share the top Dealing serial, the last one is used.
                OMSID = sqlLiteReader.Rows[sqlLiteReader.Rows.Count - 1]["OIB_INT_ORDINSTRUCT_ID"].ToString();
            }
            return OMSID;
        }

        /// <summary>
        /// This method returns true if order/algoorder is present with that status
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <param name="tableName"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool IsOrderInStatusPresent(double internalOINumber, string tableName, string status)
        {
            bool bIsOrderInStatusPresent = false;

            // Only the highest ord_serial_no row of each order can match. The subquery also tests
            // the outer row's ord_qty_remaining, so a row with 0 remaining makes max NULL and is
            // not counted. For example, a serial-2 row in the status with 40 remaining counts, but
            // the same row with 0 remaining does not.
            string IsOrderInStatusPresentQuery = "select count(*) from " + tableName + " a where  a.ord_status ='" + (status ?? string.Empty).Replace("'", "''") + "' and a.ORD_InternalRefId = " + internalOINumber.ToString() + " and a.ord_serial_no = (select max(ord_serial_no) from " + tableName + " c where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0  )";
            // There is no try block, so a query failure propagates to the caller.
            if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", IsOrderInStatusPresentQuery)) > 0)
            {
                bIsOrderInStatusPresent = true;
            }
            return bIsOrderInStatusPresent;
        }


        public bool IsOrderInStatusPresent(string lsOIWhereClause, string tableName, string status)
        {
            bool bIsOrderInStatusPresent = false;

            // lsOIWhereClause is appended right after a.ORD_InternalRefId, so it must complete a
            // predicate, such as "= 12" or "in (12, 13)". Every serial of every order is counted,
            // not just the newest.
            string IsOrderInStatusPresentQuery = "select count(*) from " + tableName + " a where  a.ord_status ='" + (status ?? string.Empty).Replace("'", "''") + "' and a.ORD_InternalRefId  " + lsOIWhereClause + "";
            if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", IsOrderInStatusPresentQuery)) > 0)
            {
                bIsOrderInStatusPresent = true;
            }
            return bIsOrderInStatusPresent;
        }

        /// <summary>
        /// This Method updates the row in DB when status is Changed
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <param name="status"></param>
        public void UpdateOIStatus(double internalOINumber, string status)
        {

            // Changes only the newest row's status and leaves earlier serials as they were.
            string lsQuery = "update ORDER_INSTRUCTION set OIB_STATUS ='" + (status ?? string.Empty).Replace("'", "''") + "' where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from order_instruction where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + ")";
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-UpdateOIStatus", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        public void UpdateOIStatus(double internalOINumber,int serialnumber, string status)
        {
            // Targets the given serial instead of the newest one.
            string lsQuery = "update ORDER_INSTRUCTION set OIB_STATUS ='" + (status ?? string.Empty).Replace("'", "''") + "' where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + " and OIB_SL_NO = " + serialnumber.ToString() ;
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-UpdateOIStatus", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// InsertParameter:Temp function to insert speed test results in LiteDB 
        /// </summary>
        /// <returns></returns>
        public long InsertParameter()
        {
            // DUMMYr is emptied and CommitRestartTranscation is called before the stopwatch
            // starts, so neither is included in the timing.
            clsBALCommon.gobjclsFunction.FlushTable("DUMMYr");
            clsBALCommon.gobjclsFunction.CommitRestartTranscation();
            double sIndex;
            double sIndex2;
            double sIndex3;
            double sIndex4;

            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // i runs from 1 to 99,999, giving 99,999 inserts, each with all four columns set to i.
            for (int i = 1; i < 100000; i++)
            {
                sIndex4 = sIndex3 = sIndex2 = sIndex = i;
                object[] objInsArry = new object[4] { sIndex, sIndex2, sIndex3, sIndex4 };

                try
                {
                    // Each row is a parameterized insert. A failing row is logged inside the timed
                    // loop and the loop continues, so logging time is part of the result.
                    clsBALCommon.gobjSqlLiteDB.ExecuteQueries("InsertDummy", " Insert into  DUMMYr (  dummy1 ,  dummy2 ,  dummy3 ,  dummy4  ) values (  @Dum1 ,  @Dum2 ,  @Dum3 ,  @Dum4   )", ref objInsArry);
                    
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-InsertDummy", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }

            stopWatch.Stop();
            // The returned value covers only the insert loop, in milliseconds.
            long elapsedTime = stopWatch.ElapsedMilliseconds;
            return elapsedTime;
        }

        /// <summary>
        /// InsertParameter1:Temp function to insert speed test results in LiteDB 
        /// </summary>
        /// <returns></returns>
        public long InsertParameter1()
        {
            double sIndex;
            double sIndex2;
            double sIndex3;
            double sIndex4;

            string sQuery= string.Empty;
            string sQueryBatch = string.Empty;

            clsBALCommon.gobjclsFunction.FlushTable("DUMMYr");
            clsBALCommon.gobjclsFunction.CommitRestartTranscation();
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            sQueryBatch = "";
            // i runs from 1 to 19,999.
            for (int i = 1; i < 20000; i++)
            {
                sIndex4 = sIndex3 = sIndex2 = sIndex = i;
              

                sQueryBatch = sQueryBatch + "Insert into  DUMMYr (  dummy1 ,  dummy2 ,  dummy3 ,  dummy4  ) values ( " + sIndex.ToString() + " , " + sIndex2.ToString() + " , " + sIndex3.ToString() + " , " + sIndex4.ToString() + " ); ";
                if ((i % 50) == 0)
                {

                    sQueryBatch = sQueryBatch + "Delete from DUMMYr;";
                }

                // Every 150th pass (i = 150, 300, …) reads the whole DUMMYr table inside the timed
                // section.
                if ((i % 150) == 0)
                {
                    sQuery = "Select * from DUMMYr";
                    DataTable sqlLiteReader;
                    sqlLiteReader = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sQuery);
                }

                if ((i % 1) == 0)
                {
                    sQueryBatch = string.Empty;
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sQueryBatch);

                }
            }
            stopWatch.Stop();
            return stopWatch.ElapsedMilliseconds;
        }

        /// <summary>
        /// GetFixOIData gets the modified/Amended/Cancel/Reassign order details  
        /// </summary>
        /// <param name="internalOINumber"></param>
        /// <param name="isLoginIdRequired"></param>
        /// <returns></returns>
        public DataTable GetFixOIData(double internalOINumber, bool isLoginIdRequired)
        {
            DataTable oiDataRead = null;

            string getFixOIDatQuery;
            // With isLoginIdRequired, rows whose OIB_DEALER_ID equals the current login id are
            // left out. int.Parse runs while the string is built, before the try block, so a
            // non-numeric LoginID throws to the caller.
            if (isLoginIdRequired)
            {
                // Unlike the IsMulInstofOIPresent queries, Transit rows are included. Every serial
                // is returned, oldest first.
                getFixOIDatQuery = "SELECT OIB_STATUS,OIB_INT_ORDINSTRUCT_ID,OIB_D2,OIB_DEALER_ID,OIB_TRANSCODE,OIB_CLORD_ID from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned' or OIB_STATUS='Transit') and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber.ToString() + " and OIB_DEALER_ID <> " + int.Parse(clsBALCommon.gobjclsVariable.LoginID).ToString() + " order by OIB_SL_NO asc ";
            }
            else
            {
                getFixOIDatQuery = "SELECT OIB_STATUS,OIB_INT_ORDINSTRUCT_ID,OIB_D2,OIB_DEALER_ID,OIB_TRANSCODE,OIB_CLORD_ID from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned' or OIB_STATUS='Transit') and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber.ToString() + "  order by OIB_SL_NO asc ";
            }
            try
            {
                const string getFixOIDatQueryMstr = "";
                // ExecuteReader gets an empty string as its first argument. On failure oiDataRead
                // stays null, so callers must check for null before reading rows.
                oiDataRead = clsBALCommon.gobjSqlLiteDB.ExecuteReader(getFixOIDatQueryMstr, getFixOIDatQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetFixOIData", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return oiDataRead;
        }
    }
    #endregion
}
