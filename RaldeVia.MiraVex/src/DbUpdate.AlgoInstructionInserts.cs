#region "Comments"
///--------------------------------------------------------------------------
///   Source File          :       DbUpdate.cs
///   System Name          :       MiraVex
///   Module Name          :       MiraVex
///   Synopsis             :       To Update Algo Database
///   Version              :       1.0
///--------------------------------------------------------------------------- 
#endregion "Comments"
#region "Using Directives"
using System;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
#endregion "Using Directives"

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Adds a new ALGO_OIB row for a child order by copying the child's latest row with status
        /// 'C' and giving the copy the next serial number and the current time. Two queries are
        /// used. The first finds the highest serial of any status for the child. The second fetches
        /// the full highest-serial 'C' row. For example, with serials 1 'C', 2 'C' and 3 'R', the
        /// last serial is 3, row 2 is copied, and the copy gets serial 4. If either query returns
        /// nothing, nothing is added.
        /// </summary>
        public void InsertNewConfirmRow(double ChildOINumber)
        {
            // Everything runs inside this try, including the int conversion and the column writes,
            // so no exception leaves the method; the caller cannot tell whether a row was added.
            try
            {
                string mstrSQL;

                // The subquery picks the highest AO_SERIAL_NUM among the child's rows of any
                // status, and the outer filter keeps the match to the same child. The single
                // column returned is therefore that highest serial.
                mstrSQL = "select AO_SERIAL_NUM from ALGO_OIB where AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB b where b.AO_CHILD_OIB_NUM = " + ChildOINumber.ToString() + ") and AO_CHILD_OIB_NUM = " + ChildOINumber.ToString();
                DataTable ldtbResult;
                // The result is checked for both null and zero rows below; either case ends the
                // method without writing anything.
                ldtbResult = clsBALCommon.gobjclsFunction.ExecuteReader(mstrSQL);

                // A child with no ALGO_OIB rows at all stops here, so this method never creates
                // the first row for a child.
                if (ldtbResult != null && ldtbResult.Rows.Count > 0)
                {
                    // The serial is read from the first column as text and converted. It is the
                    // base for the new row's serial even when the row being copied has a lower
                    // serial.
                    int lLastSerialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(ldtbResult.Rows[0][0].ToString());
                    // The 'C' filter sits only in the subquery, so this returns the whole row
                    // whose serial is the highest among the child's 'C' rows. Rows with other
                    // statuses, even later ones, are skipped as copy sources.
                    mstrSQL = "select * from ALGO_OIB where AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB b where b.AO_CHILD_OIB_NUM = " + ChildOINumber.ToString() + " and b.AO_STATUS = 'C') and AO_CHILD_OIB_NUM = " + ChildOINumber.ToString();
                    DataTable ldtbResult1;
                    ldtbResult1 = clsBALCommon.gobjclsFunction.ExecuteReader(mstrSQL);

                    // If the child has rows but none with status 'C', the method ends without
                    // inserting, even though the first query found a serial.
                    if (ldtbResult1 != null && ldtbResult1.Rows.Count > 0)
                    {
                        DataRow ldtbRow;
                        // NewRow builds a detached row with the same columns as the query result.
                        // It is not added to ldtbResult1, so that table still holds only the
                        // fetched row.
                        ldtbRow = ldtbResult1.NewRow();
                        // Copying ItemArray fills every column of the new row with the fetched
                        // row's values, in column order. Only the two columns written next differ
                        // from the source.
                        ldtbRow.ItemArray = ldtbResult1.Rows[0].ItemArray;
                        // Taking the serial from the first query puts the copy after every
                        // existing row for the child. In the example with a later 'R' row at
                        // serial 3, the copy gets 4, not 3.
                        ldtbRow["AO_SERIAL_NUM"] = lLastSerialNumber + 1;
                        // The entry time is written as text in the current culture's format, the
                        // same way the other insert methods in this class build
                        // AO_ORDER_ENTRY_TIME.
                        ldtbRow["AO_ORDER_ENTRY_TIME"] = DateTime.Now.ToString();
                        // The completed row, with its copied values and new serial and time, is
                        // passed on to InsertAlgoOrd.
                        InsertAlgoOrd(ldtbRow);
                    }
                }

            }
            catch (Exception ex)
            {
                // The log call passes an empty string for the detail argument, while the other
                // methods here pass the serialised response. Its source label is shared with those
                // methods, so log lines cannot be told apart by label alone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
        }

        /// <summary>
        /// Stores a rejection response for a child algo order as a new ALGO_OIB row with status
        /// "R". Exchange quantities and average price come from the child's highest-serial row, and
        /// the remaining quantity is worked out again from the response's order quantity.
        /// </summary>
        public void InsertRejectAlgoOIToDatabase(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP lobjStructAlgoResp)
        {
            // This array is built near the end of the method and handed by ref to the insert call.
            // Its 27 entries follow the same order as the 27 columns and @ names of the insert
            // statement.
            object[] larrObjAlgodata;
            string mstrSQL;
            DataTable ldtbRecord;


            double lngOIBOINum;
            double lcurChildOIBNum;
            int lshrSerialNum;
            int llngTransCode;
            int ldStrategyID;
            string lstrExchId;
            string lstrSegment;
            long lintOrdQty;
            // These three start at zero and keep that value when the child has no earlier rows. In
            // that case AO_OUT_AT_EXCH and AO_TRADED_QTY are stored as 0, and the remaining
            // quantity equals the full order quantity.
            long lintAO_REM_QTY = 0;
            long lintAO_OUT_AT_EXCH = 0;
            long lintAO_TRADED_QTY = 0;
            string lstrOrdStatus;
            string lstrOrdType;
            string lstrSide;
            string lstrIntSecId;
            double lfltLmtPrice;
            double lfltTrigPrice;
            long llngHandLining;
            string lstrAccount;
            // This local string is named DateTime and hides the type of that name inside this
            // method. That is why the time is later read through System.DateTime.
            string DateTime;
            string lstrParam1, lstrParam2;
            int lshrLegNo;
            double lcurMLOrderNum;
            string lstrAllIndicator;
            // The average price also defaults to zero and is replaced only when an earlier row for
            // the child is found.
            double lfltAO_AVGPRICE = 0;

            try
            {
                // The "order by 1 desc" sorts on AO_SERIAL_NUM, so Rows[0] is the child's
                // highest-serial row, the latest one.
                mstrSQL = "select AO_SERIAL_NUM, AO_OUT_AT_EXCH, AO_REM_QTY, AO_TRADED_QTY, AO_AVG_PRICE from ALGO_OIB where AO_CHILD_OIB_NUM = " + lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum.ToString() + " order by 1 desc";
                // The child number is appended into the SQL text with ToString, and the result
                // comes back as a DataTable.
                ldtbRecord = clsBALCommon.gobjclsFunction.ExecuteReader(mstrSQL);
                // When the table is null or empty, the carried exchange values keep their zero
                // defaults and the insert still goes ahead.
                if (ldtbRecord != null)
                {
                    if (ldtbRecord.Rows.Count > 0)
                    {
                        // Only the first row is read, which is the latest one given the sort. The
                        // stored values are text that is converted to numbers.
                        lintAO_OUT_AT_EXCH = clsBALCommon.gobjclsFunction.ConvertToLong(ldtbRecord.Rows[0]["AO_OUT_AT_EXCH"].ToString());
                        lintAO_TRADED_QTY = clsBALCommon.gobjclsFunction.ConvertToLong(ldtbRecord.Rows[0]["AO_TRADED_QTY"].ToString());
                        // The stored average price is carried into the rejection row unchanged. A
                        // rejection therefore does not reset the child's traded figures.
                        lfltAO_AVGPRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbRecord.Rows[0]["AO_AVG_PRICE"].ToString());

                    }
                }




                // The following fields are copied straight from the response. SubAlgoOrdEntry
                // supplies the order details and RespHeader supplies the message code, exchange
                // and segment.
                lngOIBOINum = lobjStructAlgoResp.SubAlgoOrdEntry.fIntOINum;
                lcurChildOIBNum = lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum;
                // The serial is taken from the response as sent. Unlike InsertNewConfirmRow, this
                // method does not work it out from the highest serial in the table.
                lshrSerialNum = lobjStructAlgoResp.SubAlgoOrdEntry.sOISerialNum;
                // The response header's message code is stored as AO_TRANSCODE.
                llngTransCode = lobjStructAlgoResp.RespHeader.MsgCode;
                ldStrategyID = lobjStructAlgoResp.SubAlgoOrdEntry.dStrategyId;
                // Each string field goes through getString, and a null result is stored as an
                // empty string. The same pattern repeats for the other text fields below.
                lstrExchId = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.RespHeader.ExcgId) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.RespHeader.ExcgId);
                lstrSegment = lobjStructAlgoResp.RespHeader.Segment.ToString() == null ? string.Empty : lobjStructAlgoResp.RespHeader.Segment.ToString();
                lintOrdQty = lobjStructAlgoResp.SubAlgoOrdEntry.dOrdQty;
                // Remaining equals ordered minus the traded quantity from the latest row. For
                // example, an order of 100 with 40 traded stores 60, and a child with no earlier
                // row stores 100. Nothing clamps the result, so a traded figure above the order
                // quantity gives a negative value.
                lintAO_REM_QTY = lintOrdQty - lintAO_TRADED_QTY;
                // The status is fixed to "R" here, while the expiry and entry methods take it from
                // the response's cOrdStatus. This is the only field in this method that does not
                // follow the response.
                lstrOrdStatus = "R";
                lstrOrdType = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType);
                lstrSide = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cSide) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cSide);
                lstrIntSecId = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stIntSecId) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stIntSecId);
                lfltLmtPrice = lobjStructAlgoResp.SubAlgoOrdEntry.fLmtPrice;
                lfltTrigPrice = lobjStructAlgoResp.SubAlgoOrdEntry.fTriggerPrice;
                llngHandLining = lobjStructAlgoResp.SubAlgoOrdEntry.dHandleInstruction;
                lstrAccount = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stAccount) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stAccount);
                // The time is stored as text in the current culture's format, taken when the row
                // is built rather than from the response.
                DateTime = System.DateTime.Now.ToString();
                lstrParam1 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter1) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter1);
                lstrParam2 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter2) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter2);
                // The order number and leg number come from the outer response object, not from
                // SubAlgoOrdEntry.
                lcurMLOrderNum = lobjStructAlgoResp.fMLOrderNum;
                lshrLegNo = lobjStructAlgoResp.iLegNo;

                // Reserved1 feeds AO_EXCH_ALL_IND through the branch below, and Reserved2 is
                // stored unchanged as AO_FIX_ORIGIN.
                string lstrReserved1 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved1);
                string lstrReserved2 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved2);

                // Reserved1 is not null-checked. If getString returns null, reading Length throws,
                // the outer catch logs it, and no row is inserted.
                if (lstrReserved1.Length == 3)
                {
                    // A value of exactly three characters is cut to its first three characters.
                    // Any other length, shorter or longer, is stored whole by the else branch.
                    lstrAllIndicator = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved1).Substring(0, 3);
                }
                else
                {
                    lstrAllIndicator = lstrReserved1;
                }



                // Every slot is filled by this point on all paths that reach it. A change to the
                // order or count here must be matched in the column and @ name lists of the
                // insert.
                larrObjAlgodata = new object[] 
                                { 
                                lngOIBOINum, 
                                lcurChildOIBNum, 
                                lshrSerialNum,
                                llngTransCode, 
                                ldStrategyID, 
                                lstrExchId,
                                lstrSegment, 
                                lintOrdQty,
                                lintAO_REM_QTY,
                                lstrOrdStatus, 
                                lstrOrdType, 
                                lstrSide, 
                                lstrIntSecId,
                                lfltLmtPrice, 
                                lfltTrigPrice, 
                                llngHandLining, 
                                lstrAccount, 
                                DateTime, 
                                lstrParam1,
                                lstrParam2,
                                lcurMLOrderNum,
                                lshrLegNo,
                                lstrAllIndicator,
                                lintAO_OUT_AT_EXCH,
                                lintAO_TRADED_QTY,
                                lfltAO_AVGPRICE,
                                lstrReserved2
                                };

                // The inner try lets an insert failure be logged on its own. Errors in the lookup
                // or field reading above go to the outer catch instead.
                try
                {
                    // The insert runs through gobjSqlLiteDB with named @ values and the array
                    // passed by ref. The SELECT above, by contrast, went through gobjclsFunction.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertAlgoOI", "insert into ALGO_OIB ( " +
                                                                                "AO_OIB_NUM , " +
                                                                                "AO_CHILD_OIB_NUM , " +
                                                                                "AO_SERIAL_NUM , " +
                                                                                "AO_TRANSCODE , " +
                                                                                "AO_STRATEGY_ID , " +
                                                                                "AO_EXCH_ID , " +
                                                                                "AO_SEGMENT , " +
                                                                                "AO_TOTAL_QTY , " +
                                                                                "AO_REM_QTY , " +
                                                                                "AO_STATUS , " +
                                                                                "AO_ORD_TYPE , " +
                                                                                "AO_SIDE , " +
                                                                                "AO_INT_SEC_ID , " +
                                                                                "AO_LMT_PRICE , " +
                                                                                "AO_TRIGGER_PRICE , " +
                                                                                "AO_HANDLINST , " +
                                                                                "AO_CLIENT_ID , " +
                                                                                "AO_ORDER_ENTRY_TIME , " +
                                                                                "AO_PARAMETER1 , " +
                                                                                "AO_PARAMETER2 , " +
                                                                                "AO_ML_ORDER_NO , " +
                                                                                "AO_ML_LEG_NO , " +
                                                                                "AO_EXCH_ALL_IND , " +
                                                                                "AO_OUT_AT_EXCH , " +
                                                                                "AO_TRADED_QTY , " +
                                                                                "AO_AVG_PRICE , " +
                                                                                " AO_FIX_ORIGIN " +
                                                                                " ) values ( " + 
                                                                                " @AO_OIB_NUM , " + 
                                                                                " @AO_CHILD_OIB_NUM , " + 
                                                                                " @AO_SERIAL_NUM , " + 
                                                                                " @AO_TRANSCODE , " + 
                                                                                " @AO_STRATEGY_ID , " + 
                                                                                " @AO_EXCH_ID , " + 
                                                                                " @AO_SEGMENT , " + 
                                                                                " @AO_TOTAL_QTY , " + 
                                                                                " @AO_REM_QTY , " + 
                                                                                " @AO_STATUS , " + 
                                                                                " @AO_ORD_TYPE , " + 
                                                                                " @AO_SIDE , " + 
                                                                                " @AO_INT_SEC_ID , " + 
                                                                                " @AO_LMT_PRICE , " +
                                                                                " @AO_TRIGGER_PRICE , " +
                                                                                " @AO_HANDLINST , " +
                                                                                " @AO_CLIENT_ID , " +
                                                                                " @AO_ORDER_ENTRY_TIME , " +
                                                                                " @AO_PARAMETER1 , " +
                                                                                " @AO_PARAMETER2 , " +
                                                                                " @AO_ML_ORDER_NO , " +
                                                                                " @AO_ML_LEG_NO , " +
                                                                                " @AO_EXCH_ALL_IND , " +
                                                                                " @AO_OUT_AT_EXCH , " +
                                                                                " @AO_TRADED_QTY , " +
                                                                                " @AO_AVG_PRICE , " +
                                                                                "  @AO_FIX_ORIGIN " +
                                                                                " ) ", ref larrObjAlgodata);

                }
                catch (Exception exInsertAlgo)
                {
                    // The response is serialised with StructureToString into the log, so the
                    // failed rejection can be rebuilt from the log entry. The exception is not
                    // rethrown.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", exInsertAlgo, clsBALCommon.gobjclsFunction.StructureToString(lobjStructAlgoResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }



            }
            catch (Exception ex)
            {
                // This catch covers failures before the insert, such as the lookup or the
                // Reserved1 length check. It logs the same response dump and also does not
                // rethrow.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", ex, clsBALCommon.gobjclsFunction.StructureToString(lobjStructAlgoResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
        }

        /// <summary>
        /// Stores an expiry response for a child algo order as a new ALGO_OIB row. The status is
        /// taken from the response. The remaining, out-at-exchange and traded quantities and the
        /// average price are all carried from the child's latest row. For example, a latest row
        /// with 60 remaining and 40 traded gives a new row with 60 and 40 whatever the response's
        /// order quantity. A child with no earlier row gets zeros for all four.
        /// </summary>
        public void InsertExpiryAlgoOIToDatabase(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP lobjStructAlgoResp)
        {
            object[] larrObjAlgodata;
            string mstrSQL;
            DataTable ldtbRecord;


            double lngOIBOINum;
            double lcurChildOIBNum;
            int lshrSerialNum;
            int llngTransCode;
            int ldStrategyID;
            string lstrExchId;
            string lstrSegment;
            long lintOrdQty;
            // Unlike the rejection path, the remaining quantity is read from the table instead of
            // being worked out. So it stays 0 when no earlier row exists, rather than equalling
            // the order quantity.
            long lintAO_REM_QTY = 0;
            long lintAO_OUT_AT_EXCH = 0;
            long lintAO_TRADED_QTY = 0;
            string lstrOrdStatus;
            string lstrOrdType;
            string lstrSide;
            string lstrIntSecId;
            double lfltLmtPrice;
            double lfltTrigPrice;
            long llngHandLining;
            string lstrAccount;
            string DateTime;
            string lstrParam1, lstrParam2;
            int lshrLegNo;
            double lcurMLOrderNum;
            string lstrAllIndicator;
            double lfltAO_AVGPRICE = 0;

            try
            {
                // The rows are sorted by serial as in the rejection path, so the carried
                // quantities come from the child's highest-serial row.
                mstrSQL = "select AO_SERIAL_NUM, AO_OUT_AT_EXCH, AO_REM_QTY, AO_TRADED_QTY, AO_AVG_PRICE from ALGO_OIB where AO_CHILD_OIB_NUM = " + lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum.ToString() + " order by 1 desc";
                ldtbRecord = clsBALCommon.gobjclsFunction.ExecuteReader(mstrSQL);
                // A null table and an empty table are both covered here. In either case the four
                // carried values keep their zero defaults and the insert still runs.
                if (ldtbRecord != null && ldtbRecord.Rows.Count > 0)
                {
                    // AO_REM_QTY is copied as stored. With 60 remaining on the latest row and a
                    // response order quantity of 100, the expiry row keeps 60 remaining against a
                    // total of 100.
                    lintAO_REM_QTY = clsBALCommon.gobjclsFunction.ConvertToLong(ldtbRecord.Rows[0]["AO_REM_QTY"].ToString());
                    lintAO_OUT_AT_EXCH = clsBALCommon.gobjclsFunction.ConvertToLong(ldtbRecord.Rows[0]["AO_OUT_AT_EXCH"].ToString());
                    lintAO_TRADED_QTY = clsBALCommon.gobjclsFunction.ConvertToLong(ldtbRecord.Rows[0]["AO_TRADED_QTY"].ToString());
                    // The average price comes from the same latest row, converted from its stored
                    // text.
                    lfltAO_AVGPRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbRecord.Rows[0]["AO_AVG_PRICE"].ToString());

                }



                lngOIBOINum = lobjStructAlgoResp.SubAlgoOrdEntry.fIntOINum;
                lcurChildOIBNum = lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum;
                // The serial is taken from the response as sent, as in the other two insert
                // methods, and not worked out from the table.
                lshrSerialNum = lobjStructAlgoResp.SubAlgoOrdEntry.sOISerialNum;
                llngTransCode = lobjStructAlgoResp.RespHeader.MsgCode;
                ldStrategyID = lobjStructAlgoResp.SubAlgoOrdEntry.dStrategyId;
                lstrExchId = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.RespHeader.ExcgId) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.RespHeader.ExcgId);
                lstrSegment = lobjStructAlgoResp.RespHeader.Segment.ToString() == null ? string.Empty : lobjStructAlgoResp.RespHeader.Segment.ToString();
                // The response's order quantity becomes AO_TOTAL_QTY only. It plays no part in the
                // remaining quantity in this method.
                lintOrdQty = lobjStructAlgoResp.SubAlgoOrdEntry.dOrdQty;
                // The status comes from the response's cOrdStatus, with null stored as an empty
                // string, so this method does not force a value.
                lstrOrdStatus = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdStatus) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdStatus);
                lstrOrdType = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType);
                lstrSide = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cSide) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cSide);
                lstrIntSecId = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stIntSecId) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stIntSecId);
                lfltLmtPrice = lobjStructAlgoResp.SubAlgoOrdEntry.fLmtPrice;
                lfltTrigPrice = lobjStructAlgoResp.SubAlgoOrdEntry.fTriggerPrice;
                llngHandLining = lobjStructAlgoResp.SubAlgoOrdEntry.dHandleInstruction;
                lstrAccount = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stAccount) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stAccount);
                // The local named DateTime hides the type, so the clock is read through
                // System.DateTime. The time is stored as text in the current culture's format.
                DateTime = System.DateTime.Now.ToString();
                lstrParam1 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter1) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter1);
                lstrParam2 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter2) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter2);
                // The order number and leg number come from the outer response object, not from
                // SubAlgoOrdEntry.
                lcurMLOrderNum = lobjStructAlgoResp.fMLOrderNum;
                lshrLegNo = lobjStructAlgoResp.iLegNo;

                // If Reserved1 comes back null, the length check below throws and the outer catch
                // logs it without inserting. Reserved2 is stored unchanged as AO_FIX_ORIGIN.
                string lstrReserved1 =clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved1);
                string lstrReserved2 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved2);

                // A three-character value is cut to its first three characters, and any other
                // length is stored whole as AO_EXCH_ALL_IND.
                if (lstrReserved1.Length == 3)
                {
                    lstrAllIndicator = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved1).Substring(0, 3);
                }
                else
                {
                    lstrAllIndicator = lstrReserved1;
                }



                // The 27 values are listed in the same order as the columns and @ names of the
                // insert. Any added column needs a matching entry at the same position.
                larrObjAlgodata = new object[] 
                                { 
                                lngOIBOINum, 
                                lcurChildOIBNum, 
                                lshrSerialNum,
                                llngTransCode, 
                                ldStrategyID, 
                                lstrExchId,
                                lstrSegment, 
                                lintOrdQty,
                                lintAO_REM_QTY,
                                lstrOrdStatus, 
                                lstrOrdType, 
                                lstrSide, 
                                lstrIntSecId,
                                lfltLmtPrice, 
                                lfltTrigPrice, 
                                llngHandLining, 
                                lstrAccount, 
                                DateTime, 
                                lstrParam1,
                                lstrParam2,
                                lcurMLOrderNum,
                                lshrLegNo,
                                lstrAllIndicator,
                                lintAO_OUT_AT_EXCH,
                                lintAO_TRADED_QTY,
                                lfltAO_AVGPRICE,
                                lstrReserved2
                                };

                // Insert failures are logged here with the response dump. Earlier failures fall
                // through to the outer catch.
                try
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertAlgoOI", "insert into ALGO_OIB ( " +
                                                                                "AO_OIB_NUM , " +
                                                                                "AO_CHILD_OIB_NUM , " +
                                                                                "AO_SERIAL_NUM , " +
                                                                                "AO_TRANSCODE , " +
                                                                                "AO_STRATEGY_ID , " +
                                                                                "AO_EXCH_ID , " +
                                                                                "AO_SEGMENT , " +
                                                                                "AO_TOTAL_QTY , " +
                                                                                "AO_REM_QTY , " +
                                                                                "AO_STATUS , " +
                                                                                "AO_ORD_TYPE , " +
                                                                                "AO_SIDE , " +
                                                                                "AO_INT_SEC_ID , " +
                                                                                "AO_LMT_PRICE , " +
                                                                                "AO_TRIGGER_PRICE , " +
                                                                                "AO_HANDLINST , " +
                                                                                "AO_CLIENT_ID , " +
                                                                                "AO_ORDER_ENTRY_TIME , " +
                                                                                "AO_PARAMETER1 , " +
                                                                                "AO_PARAMETER2 , " +
                                                                                "AO_ML_ORDER_NO , " +
                                                                                "AO_ML_LEG_NO , " +
                                                                                "AO_EXCH_ALL_IND , " +
                                                                                "AO_OUT_AT_EXCH , " +
                                                                                "AO_TRADED_QTY , " +
                                                                                "AO_AVG_PRICE , " +
                                                                                " AO_FIX_ORIGIN " +
                                                                                " ) values ( " +
                                                                                " @AO_OIB_NUM , " +
                                                                                " @AO_CHILD_OIB_NUM , " +
                                                                                " @AO_SERIAL_NUM , " +
                                                                                " @AO_TRANSCODE , " +
                                                                                " @AO_STRATEGY_ID , " +
                                                                                " @AO_EXCH_ID , " +
                                                                                " @AO_SEGMENT , " +
                                                                                " @AO_TOTAL_QTY , " +
                                                                                " @AO_REM_QTY , " +
                                                                                " @AO_STATUS , " +
                                                                                " @AO_ORD_TYPE , " +
                                                                                " @AO_SIDE , " +
                                                                                " @AO_INT_SEC_ID , " +
                                                                                " @AO_LMT_PRICE , " +
                                                                                " @AO_TRIGGER_PRICE , " +
                                                                                " @AO_HANDLINST , " +
                                                                                " @AO_CLIENT_ID , " +
                                                                                " @AO_ORDER_ENTRY_TIME , " +
                                                                                " @AO_PARAMETER1 , " +
                                                                                " @AO_PARAMETER2 , " +
                                                                                " @AO_ML_ORDER_NO , " +
                                                                                " @AO_ML_LEG_NO , " +
                                                                                " @AO_EXCH_ALL_IND , " +
                                                                                " @AO_OUT_AT_EXCH , " +
                                                                                " @AO_TRADED_QTY , " +
                                                                                " @AO_AVG_PRICE , " +
                                                                                "  @AO_FIX_ORIGIN " +
                                                                                " ) ", ref larrObjAlgodata);

                }
                catch (Exception exInsertAlgo)
                {
                    // The log source label is the same one the entry method uses, so expiry
                    // failures appear in the log under that name.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", exInsertAlgo, clsBALCommon.gobjclsFunction.StructureToString(lobjStructAlgoResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }



            }
            catch (Exception ex)
            {
                // Catches lookup and field errors before the insert, logs the response and does
                // not rethrow.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", ex, clsBALCommon.gobjclsFunction.StructureToString(lobjStructAlgoResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
        }

        /// <summary>
        /// Stores an order-entry response for a child algo order as a new ALGO_OIB row. Reserved2
        /// acts as a split flag. When it is exactly "Y", the earlier-row lookup is skipped, the
        /// carried values stay zero, and remaining equals the order quantity. After the insert,
        /// that same flag also sets OIB_FIX_ALGO_FLG to 'Y' on the ORDER_INSTRUCTION row whose id
        /// matches the response's fIntOINum.
        /// </summary>
        public void InsertAlgoOIToDatabase(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP lobjStructAlgoResp)
        {
            object[] larrObjAlgodata;
            string mstrSQL;
            DataTable ldtbRecord;


            double lngOIBOINum;
            double lcurChildOIBNum;
            int lshrSerialNum;
            int llngTransCode;
            int ldStrategyID;
            string lstrExchId;
            string lstrSegment;
            long lintOrdQty;
            long lintAO_REM_QTY = 0;
            long lintAO_OUT_AT_EXCH = 0;
            long lintAO_TRADED_QTY = 0;
            string lstrOrdStatus;
            string lstrOrdType;
            string lstrSide;
            string lstrIntSecId;
            double lfltLmtPrice;
            double lfltTrigPrice;
            long llngHandLining;
            string lstrAccount;
            string DateTime;
            string lstrParam1, lstrParam2;
            int lshrLegNo;
            double lcurMLOrderNum;
            string lstrAllIndicator;
            double lfltAO_AVGPRICE = 0;
            string lstrReserved1;
            string lstrSplitFix = "N";
            // This read sits outside the try, so an exception from getString here reaches the
            // caller instead of being logged by this method.
            lstrSplitFix = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved2);

            try
            {
                // The test is an exact, case-sensitive string comparison. Any value other than
                // "Y", including "y", null or an empty string, takes the lookup path.
                if (lstrSplitFix != "Y")
                {

                    // The earlier values come from the highest-serial row for the child, because
                    // "order by 1 desc" sorts on AO_SERIAL_NUM.
                    mstrSQL = "select AO_SERIAL_NUM, AO_OUT_AT_EXCH, AO_REM_QTY, AO_TRADED_QTY, AO_AVG_PRICE from ALGO_OIB where AO_CHILD_OIB_NUM = " + lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum.ToString() + " order by 1 desc";
                    ldtbRecord = clsBALCommon.gobjclsFunction.ExecuteReader(mstrSQL);
                    if (ldtbRecord != null)
                    {
                        if (ldtbRecord.Rows.Count > 0)
                        {
                            // Only the latest row is used. Its stored text values are converted to
                            // numbers for the out-at-exchange and traded quantities.
                            lintAO_OUT_AT_EXCH = clsBALCommon.gobjclsFunction.ConvertToLong(ldtbRecord.Rows[0]["AO_OUT_AT_EXCH"].ToString());
                            lintAO_TRADED_QTY = clsBALCommon.gobjclsFunction.ConvertToLong(ldtbRecord.Rows[0]["AO_TRADED_QTY"].ToString());
                            lfltAO_AVGPRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbRecord.Rows[0]["AO_AVG_PRICE"].ToString());
                        }
                        else
                        {
                            // With no earlier rows for the child, the carried figures are set to
                            // zero, matching their starting values.
                            lintAO_OUT_AT_EXCH = 0;
                            lintAO_TRADED_QTY = 0;
                            lfltAO_AVGPRICE = 0;
                        }
                    }
                    else
                    {
                        // A null result from the reader is handled the same way as an empty one:
                        // the carried figures are zero.
                        lintAO_OUT_AT_EXCH = 0;
                        lintAO_TRADED_QTY = 0;
                        lfltAO_AVGPRICE = 0;
                    }




                }



                lngOIBOINum = lobjStructAlgoResp.SubAlgoOrdEntry.fIntOINum;
                lcurChildOIBNum = lobjStructAlgoResp.SubAlgoOrdEntry.fChildOIBNum;
                // The serial is taken from the response as sent, not worked out from the highest
                // serial in the table.
                lshrSerialNum = lobjStructAlgoResp.SubAlgoOrdEntry.sOISerialNum;
                llngTransCode = lobjStructAlgoResp.RespHeader.MsgCode;
                ldStrategyID = lobjStructAlgoResp.SubAlgoOrdEntry.dStrategyId;
                lstrExchId = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.RespHeader.ExcgId) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.RespHeader.ExcgId);
                lstrSegment = lobjStructAlgoResp.RespHeader.Segment.ToString() == null ? string.Empty : lobjStructAlgoResp.RespHeader.Segment.ToString();
                lintOrdQty = lobjStructAlgoResp.SubAlgoOrdEntry.dOrdQty;
                // Remaining equals ordered minus the traded quantity from the latest row. For
                // example, 100 ordered with 30 traded stores 70. On the split path, or for a new
                // child, traded is 0, so 100 is stored.
                lintAO_REM_QTY = lintOrdQty - lintAO_TRADED_QTY;
                // The status is taken from the response, with null stored as an empty string.
                lstrOrdStatus = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdStatus) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdStatus);
                lstrOrdType = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cOrdType);
                lstrSide = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cSide) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cSide);
                lstrIntSecId = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stIntSecId) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stIntSecId);
                lfltLmtPrice = lobjStructAlgoResp.SubAlgoOrdEntry.fLmtPrice;
                lfltTrigPrice = lobjStructAlgoResp.SubAlgoOrdEntry.fTriggerPrice;
                llngHandLining = lobjStructAlgoResp.SubAlgoOrdEntry.dHandleInstruction;
                lstrAccount = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stAccount) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stAccount);
                // The local named DateTime hides the type, so the clock is read through
                // System.DateTime and stored as text in the current culture's format.
                DateTime = System.DateTime.Now.ToString();
                lstrParam1 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter1) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter1);
                lstrParam2 = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter2) == null ? string.Empty : clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.stParameter2);
                // The order number and leg number come from the outer response object, not from
                // SubAlgoOrdEntry.
                lcurMLOrderNum = lobjStructAlgoResp.fMLOrderNum;
                lshrLegNo = lobjStructAlgoResp.iLegNo;

                // If Reserved1 is null, the length check below throws and the outer catch logs it.
                // In that case neither the insert nor the flag update runs.
                lstrReserved1 =clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved1);
                // Reserved2 is read again into the split flag. That value is stored as
                // AO_FIX_ORIGIN and tested again after the insert.
                lstrSplitFix = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved2);

                // A three-character value is cut to its first three characters, and any other
                // length is stored whole as AO_EXCH_ALL_IND.
                if (lstrReserved1.Length == 3)
                {
                    lstrAllIndicator = clsBALCommon.gobjclsFunction.getString(lobjStructAlgoResp.SubAlgoOrdEntry.cReserved1).Substring(0, 3);
                }
                else
                {
                    lstrAllIndicator = lstrReserved1;
                }



                // The values are listed in the same order as the 27 columns and @ names of the
                // insert. The final slot carries the split flag into AO_FIX_ORIGIN.
                larrObjAlgodata = new object[] 
                                { 
                                lngOIBOINum, 
                                lcurChildOIBNum, 
                                lshrSerialNum,
                                llngTransCode, 
                                ldStrategyID, 
                                lstrExchId,
                                lstrSegment, 
                                lintOrdQty,
                                lintAO_REM_QTY,
                                lstrOrdStatus, 
                                lstrOrdType, 
                                lstrSide, 
                                lstrIntSecId,
                                lfltLmtPrice, 
                                lfltTrigPrice, 
                                llngHandLining, 
                                lstrAccount, 
                                DateTime, 
                                lstrParam1,
                                lstrParam2,
                                lcurMLOrderNum,
                                lshrLegNo,
                                lstrAllIndicator,
                                lintAO_OUT_AT_EXCH,
                                lintAO_TRADED_QTY,
                                lfltAO_AVGPRICE,
                                lstrSplitFix
                                };

                // The inner try logs an insert failure without leaving the method, so the flag
                // update below still runs after a failed insert.
                try
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertAlgoOI", "insert into ALGO_OIB ( " +
                                                                                "AO_OIB_NUM , " +
                                                                                "AO_CHILD_OIB_NUM , " +
                                                                                "AO_SERIAL_NUM , " +
                                                                                "AO_TRANSCODE , " +
                                                                                "AO_STRATEGY_ID , " +
                                                                                "AO_EXCH_ID , " +
                                                                                "AO_SEGMENT , " +
                                                                                "AO_TOTAL_QTY , " +
                                                                                "AO_REM_QTY , " +
                                                                                "AO_STATUS , " +
                                                                                "AO_ORD_TYPE , " +
                                                                                "AO_SIDE , " +
                                                                                "AO_INT_SEC_ID , " +
                                                                                "AO_LMT_PRICE , " +
                                                                                "AO_TRIGGER_PRICE , " +
                                                                                "AO_HANDLINST , " +
                                                                                "AO_CLIENT_ID , " +
                                                                                "AO_ORDER_ENTRY_TIME , " +
                                                                                "AO_PARAMETER1 , " +
                                                                                "AO_PARAMETER2 , " +
                                                                                "AO_ML_ORDER_NO , " +
                                                                                "AO_ML_LEG_NO , " +
                                                                                "AO_EXCH_ALL_IND , " +
                                                                                "AO_OUT_AT_EXCH , " +
                                                                                "AO_TRADED_QTY , " +
                                                                                "AO_AVG_PRICE , " +
                                                                                " AO_FIX_ORIGIN " +
                                                                                " ) values ( " + 
                                                                                " @AO_OIB_NUM , " + 
                                                                                " @AO_CHILD_OIB_NUM , " + 
                                                                                " @AO_SERIAL_NUM , " + 
                                                                                " @AO_TRANSCODE , " + 
                                                                                " @AO_STRATEGY_ID , " + 
                                                                                " @AO_EXCH_ID , " + 
                                                                                " @AO_SEGMENT , " + 
                                                                                " @AO_TOTAL_QTY , " + 
                                                                                " @AO_REM_QTY , " + 
                                                                                " @AO_STATUS , " + 
                                                                                " @AO_ORD_TYPE , " + 
                                                                                " @AO_SIDE , " + 
                                                                                " @AO_INT_SEC_ID , " + 
                                                                                " @AO_LMT_PRICE , " +
                                                                                " @AO_TRIGGER_PRICE , " +
                                                                                " @AO_HANDLINST , " +
                                                                                " @AO_CLIENT_ID , " +
                                                                                " @AO_ORDER_ENTRY_TIME , " +
                                                                                " @AO_PARAMETER1 , " +
                                                                                " @AO_PARAMETER2 , " +
                                                                                " @AO_ML_ORDER_NO , " +
                                                                                " @AO_ML_LEG_NO , " +
                                                                                " @AO_EXCH_ALL_IND , " +
                                                                                " @AO_OUT_AT_EXCH , " +
                                                                                " @AO_TRADED_QTY , " +
                                                                                " @AO_AVG_PRICE , " +
                                                                                "  @AO_FIX_ORIGIN " +
                                                                                " ) ", ref larrObjAlgodata);

                }
                catch (Exception exInsertAlgo)
                {
                    // The log entry includes the serialised response, so the failed entry can be
                    // rebuilt from the log.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", exInsertAlgo, clsBALCommon.gobjclsFunction.StructureToString(lobjStructAlgoResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }

                // The update runs only when the flag is exactly "Y", the same value that skipped
                // the lookup above. It also runs even if the insert just failed.
                if (lstrSplitFix == "Y")
                {
                    mstrSQL = string.Empty;
                    // The ORDER_INSTRUCTION row is matched on fIntOINum, the same value stored as
                    // AO_OIB_NUM in the new ALGO_OIB row. The id is appended into the SQL text.
                    mstrSQL = "update ORDER_INSTRUCTION set OIB_FIX_ALGO_FLG ='Y' where OIB_INT_ORDINSTRUCT_ID=" + lobjStructAlgoResp.SubAlgoOrdEntry.fIntOINum.ToString();
                    // This call passes only the SQL text. A failure here is not caught by the
                    // inner try and goes to the outer catch.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSQL);
                }


            }
            catch (Exception ex)
            {
                // Catches failures from the lookup, the field reads and the flag update, then logs
                // the response dump without rethrowing.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", ex, clsBALCommon.gobjclsFunction.StructureToString(lobjStructAlgoResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
        }

    }
}
