/*
 * Turns ADO.NET rows into side effects for order instructions. SendOIUpdates copies the totals
 * from the first row of an instruction table into a TormeDex.BlotterData_T and passes it to
 * TormeDex.OIHandler.EnqueDBUpdate. The two UpdateOrsers overloads raise refresh notifications
 * asynchronously through delegate BeginInvoke. The three Insert methods copy named columns of one
 * DataRow into a parameter array and run a single parameterized INSERT through the shared
 * clsBALCommon.gobjSqlLiteDB object. Failures while raising notifications or inserting are logged
 * as Critical through clsBALCommon.gobjclsFunction.LogInformation and not rethrown, so only
 * InsertDrvOrd tells its caller that a write failed. The methods declare no fields here and need
 * no particular call order among themselves.
 */
using TormeDex;
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Publishes the totals of one order instruction. Only row 0 of dtOIDtls is read, so any
        /// further rows are ignored, and a null or empty table makes the call do nothing. Each
        /// column is unboxed straight to double, so it must hold a boxed double; DBNull or another
        /// numeric type throws InvalidCastException. There is no try block here, so that exception
        /// reaches the caller. childOIBnumber is not checked or changed and travels only as
        /// ChildOIBNumber.
        /// </summary>
        private void SendOIUpdates(DataTable dtOIDtls, double childOIBnumber)
        {
            bool tmndeferment = false; if (dtOIDtls != null)
            {
                if (tmndeferment == true)
                {
                    if (dtOIDtls.Rows.Count > 0)
                    {
                        BlotterData blotterData = new BlotterData();
                        blotterData.OIB_ID = (double)dtOIDtls.Rows[0]["OIB_INT_ORDINSTRUCT_ID"];
                        blotterData.Quantity = (double)dtOIDtls.Rows[0]["OIB_QUANTITY"];
                        blotterData.PreQuantity = (double)dtOIDtls.Rows[0]["OIB_PREV_EXEC_QTY"];
                        blotterData.NseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_NSE_OUT_QTY"];
                        blotterData.BseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_BSE_OUT_QTY"];
                        blotterData.TotalExecutedQuantiy = (double)dtOIDtls.Rows[0]["OIB_TOT_EXEC_QTY"];
                        blotterData.AveragePrice = (double)dtOIDtls.Rows[0]["OIB_AVG_PRICE"];
                        if (OIUpdatedFromOrders != null)
                        {
                            OIUpdatedFromOrders.BeginInvoke(blotterData, null, null);
                        }
                    }
                }
                else
                {
                    if (dtOIDtls.Rows.Count > 0)
                    {
                        // Each property comes from the OIB column of the same meaning in row 0,
                        // and ChildOIBNumber comes from the parameter. For example, a row with
                        // OIB_QUANTITY 500 and OIB_TOT_EXEC_QTY 200 queues an object with Quantity
                        // 500 and TotalExecutedQuantiy 200. What happens to the object after
                        // EnqueDBUpdate is up to TormeDex.
                        TormeDex.OIHandler.EnqueDBUpdate(new TormeDex.BlotterData_T
                        {
                            OIB_ID = (double)dtOIDtls.Rows[0]["OIB_INT_ORDINSTRUCT_ID"],
                            Quantity = (double)dtOIDtls.Rows[0]["OIB_QUANTITY"],
                            PreQuantity = (double)dtOIDtls.Rows[0]["OIB_PREV_EXEC_QTY"],
                            NseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_NSE_OUT_QTY"],
                            BseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_BSE_OUT_QTY"],
                            TotalExecutedQuantiy = (double)dtOIDtls.Rows[0]["OIB_TOT_EXEC_QTY"],
                            AveragePrice = (double)dtOIDtls.Rows[0]["OIB_AVG_PRICE"],
                            ChildOIBNumber = childOIBnumber,
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Raises UpdatedSelOrders, UpdatedOpenPosition and UpdatedCoverOpenPosition in that order
        /// and passes the same autoRef to each. The raises are fire-and-forget: this method returns
        /// once they are queued, not once the handlers finish.
        /// </summary>
        private void UpdateOrsers(clsConstantsEnums.AutoRefreshParameters autoRef)
        {
            try
            {
                // The ?. operator skips a delegate with no subscribers. BeginInvoke returns once
                // the call is queued, so the three handlers can run at the same time as each other
                // and as the caller. An exception thrown inside a handler is held for EndInvoke
                // and never reaches the catch below. If BeginInvoke itself throws, for example for
                // a delegate with more than one target, the later raises in this block are
                // skipped.
                UpdatedSelOrders?.BeginInvoke(autoRef, null, null);
                UpdatedOpenPosition?.BeginInvoke(autoRef, null, null);
                UpdatedCoverOpenPosition?.BeginInvoke(autoRef, null, null);
            }
            catch (Exception ex)
            {
                // The exception is logged under the "DbUpdate:UpdateOrsers" tag and swallowed, so
                // the caller cannot tell how many notifications were queued.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:UpdateOrsers", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Overload for UpdatedOrders, which takes no event arguments. It has the same
        /// fire-and-forget behaviour and logging as the overload above.
        /// </summary>
        private void UpdateOrsers()
        {
            try
            {
                if (UpdatedOrders != null)
                {
                    // The two nulls are the AsyncCallback and the state object, so no completion
                    // callback is registered and nothing here waits for or inspects the result.
                    UpdatedOrders.BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:UpdateOrsers", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Copies one row into ALGO_OIB. Every AO_ column read below must exist in the row's table,
        /// because the DataRow indexer throws ArgumentException for an unknown column name. Param
        /// is built before the try, so that exception goes to the caller instead of being logged.
        /// An insert failure, by contrast, is logged and swallowed, and the void return gives the
        /// caller no signal.
        /// </summary>
        public void InsertAlgoOrd(DataRow row)
        {
            // Values are listed in the same order as the column list and the @ placeholders in the
            // statement below. When adding or removing a column, change all three at the same
            // position.
            object[] Param = new object[]{
                    			row["AO_OIB_NUM"],row["AO_CHILD_OIB_NUM"],row["AO_SERIAL_NUM"],row["AO_TRANSCODE"],row["AO_STRATEGY_ID"],row["AO_EXCH_ID"],row["AO_SEGMENT"],row["AO_TOTAL_QTY"],row["AO_REM_QTY"],row["AO_STATUS"],row["AO_ORD_TYPE"],row["AO_SIDE"],row["AO_INT_SEC_ID"],row["AO_LMT_PRICE"],row["AO_TRIGGER_PRICE"],row["AO_HANDLINST"],row["AO_CLIENT_ID"],row["AO_ORDER_ENTRY_TIME"],row["AO_PARAMETER1"],row["AO_PARAMETER2"],row["AO_ML_ORDER_NO"],row["AO_ML_LEG_NO"],row["AO_EXCH_ALL_IND"],row["AO_OUT_AT_EXCH"],row["AO_TRADED_QTY"],row["AO_AVG_PRICE"],row["AO_FIX_ORIGIN"],    };
            try
            {
                // Param is passed by ref, so ExecuteNonQuery may reassign it; this method does not
                // read the array again afterwards. Table columns left out of the explicit column
                // list get their database default, as with any SQL INSERT that names its columns.
                MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertAlgoOI", "insert into ALGO_OIB ( AO_OIB_NUM , AO_CHILD_OIB_NUM , AO_SERIAL_NUM , AO_TRANSCODE , AO_STRATEGY_ID , AO_EXCH_ID , AO_SEGMENT , AO_TOTAL_QTY , AO_REM_QTY , AO_STATUS , AO_ORD_TYPE , AO_SIDE , AO_INT_SEC_ID , AO_LMT_PRICE , AO_TRIGGER_PRICE , AO_HANDLINST , AO_CLIENT_ID , AO_ORDER_ENTRY_TIME , AO_PARAMETER1 , AO_PARAMETER2 , AO_ML_ORDER_NO , AO_ML_LEG_NO , AO_EXCH_ALL_IND , AO_OUT_AT_EXCH , AO_TRADED_QTY , AO_AVG_PRICE ,  AO_FIX_ORIGIN ) values (  @AO_OIB_NUM ,  @AO_CHILD_OIB_NUM ,  @AO_SERIAL_NUM ,  @AO_TRANSCODE ,  @AO_STRATEGY_ID ,  @AO_EXCH_ID ,  @AO_SEGMENT ,  @AO_TOTAL_QTY ,  @AO_REM_QTY ,  @AO_STATUS ,  @AO_ORD_TYPE ,  @AO_SIDE ,  @AO_INT_SEC_ID ,  @AO_LMT_PRICE ,  @AO_TRIGGER_PRICE ,  @AO_HANDLINST ,  @AO_CLIENT_ID ,  @AO_ORDER_ENTRY_TIME ,  @AO_PARAMETER1 ,  @AO_PARAMETER2 ,  @AO_ML_ORDER_NO ,  @AO_ML_LEG_NO ,  @AO_EXCH_ALL_IND ,  @AO_OUT_AT_EXCH ,  @AO_TRADED_QTY ,  @AO_AVG_PRICE ,   @AO_FIX_ORIGIN ) ", ref Param);
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOrd", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Copies one order row into DRV_ORDERS. The row supplies order fields, instrument fields
        /// (INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE), the ORD_TRD_ trade fields
        /// and trailing fields after LAST_UPDT_TIME. This is the only insert here that reports its
        /// outcome to the caller. A missing column still throws from the indexer before the try, so
        /// the caller gets an exception rather than false.
        /// </summary>
        public bool InsertDrvOrd(DataRow row)
        {
            // The order here must match the statement's column list position by position. That
            // includes the seven values from ORD_LEG2_PRICE to ORD_TRL_AT_MKT_FLAG, which sit
            // after LAST_UPDT_TIME at the end of both lists.
            object[] Param = new object[]{
                    			row["ORD_ORDER_NO"],row["ORD_SERIAL_NO"],row["ORD_ORDER_TYPE"],row["ORD_OPEN_CLOSE"],row["ORD_COVER_UNCOVER"],row["ORD_LEG_NO"],row["ORD_SEM_SMST_SECURITY_ID"],row["INSTRUMENT"],row["SYMBOL"],row["EXPIRY_DATE"],row["STRIKE_PRICE"],row["OPTION_TYPE"],row["ORD_BTM_EMM_MKT_TYPE"],row["ORD_BTM_BOOK_TYPE"],row["ORD_EXCH_ID"],row["ORD_EPM_EM_ENTITY_ID"],row["ORD_EXCH_ORDER_NO"],row["ORD_CLIENT_ID"],row["ORD_BUY_SELL_IND"],row["ORD_TRANS_CODE"],row["ORD_STATUS"],row["ORD_ENTRY_DATE"],row["ORD_ORDER_TIME"],row["ORD_QTY_ORIGINAL"],row["ORD_QTY_REMAINING"],row["ORD_QTY_DISC"],row["ORD_QTY_DISC_REMAINING"],row["ORD_QTY_FILLED_TODAY"],row["ORD_ORDER_PRICE"],row["ORD_TRIGGER_PRICE"],row["ORD_SPREAD_PRICE_DIFF"],row["ORD_DISC_QTY_FLG"],row["ORD_GTC_FLG"],row["ORD_DAY_FLG"],row["ORD_IOC_FLG"],row["ORD_MIN_FILL_FLG"],row["ORD_MKT_FLG"],row["ORD_STOP_LOSS_FLG"],row["ORD_MIT_FLG"],row["ORD_AON_FLG"],row["ORD_GOOD_TILL_DAYS"],row["ORD_GOOD_TILL_DATE"],row["ORD_ACC_CODE"],row["ORD_UM_USER_ID"],row["ORD_MIN_FILL_QTY"],row["ORD_SETTLEMENT_DAYS"],row["ORD_COMPETITOR_PERIOD"],row["ORD_SOLICITOR_PERIOD"],row["ORD_PRO_CLIENT"],row["ORD_PARTICIPANT_TYPE"],row["ORD_PARTICIPANT_CODE"],row["ORD_COUNTER_BROKER_CODE"],row["ORD_CUSTODIAN_CODE"],row["ORD_SETTLER"],row["ORD_REMARKS"],row["ORD_ERROR_CODE"],row["ORD_SOURCE_FLG"],row["ORD_GIVE_UP_FLG"],row["ORD_D2C1FLAG"],row["ORD_RETAILFIFLAG"],row["ORD_INTERNALREFID"],row["ORD_PRODUCTID"],row["ORD_ORIGIN"],row["ORD_TRD_EXCH_TRADE_NO"],row["ORD_TRD_SERIAL_NO"],row["ORD_TRD_TRANS_CODE"],row["ORD_TRD_STATUS"],row["ORD_TRD_TRADE_QTY"],row["ORD_TRD_TRADE_PRICE"],row["ORD_TRD_TRADE_TIME"],row["ORD_TRD_LAST_MODIFY_TIME"],row["ORD_TRD_MODIFYING_CLIENT_ID"],row["ORD_TRD_SEQ_NO"],row["ORD_BOB_BASKET_ORD_NO"],row["ORD_BOB_BASKET_TYPE"],row["ORD_CLIENT_SETTLEMENT_TYPE"],row["ORD_Reserved"],row["LAST_UPDT_TIME"],row["ORD_LEG2_PRICE"],row["ORD_TRAIL_PRICE"],row["ORD_TRAIL_AMOUNT"] ,row["ORD_BOOK_PROFIT"],row["ORD_AT_ORDER_TYPE"],row["ORD_TRL_ORD_REFID"],row["ORD_TRL_AT_MKT_FLAG"] };
            try
            {
                MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertDrvOrd", "insert into DRV_ORDERS ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , INSTRUMENT , SYMBOL , EXPIRY_DATE , STRIKE_PRICE , OPTION_TYPE , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_SPREAD_PRICE_DIFF , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_PRODUCTID , ORD_ORIGIN , ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_Reserved , LAST_UPDT_TIME  , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) values (  @ORD_ORDER_NO ,  @ORD_SERIAL_NO ,  @ORD_ORDER_TYPE ,  @ORD_OPEN_CLOSE ,  @ORD_COVER_UNCOVER ,  @ORD_LEG_NO ,  @ORD_SEM_SMST_SECURITY_ID ,  @INSTRUMENT ,  @SYMBOL ,  @EXPIRY_DATE ,  @STRIKE_PRICE ,  @OPTION_TYPE ,  @ORD_BTM_EMM_MKT_TYPE ,  @ORD_BTM_BOOK_TYPE ,  @ORD_EXCH_ID ,  @ORD_EPM_EM_ENTITY_ID ,  @ORD_EXCH_ORDER_NO ,  @ORD_CLIENT_ID ,  @ORD_BUY_SELL_IND ,  @ORD_TRANS_CODE ,  @ORD_STATUS ,  @ORD_ENTRY_DATE ,  @ORD_ORDER_TIME ,  @ORD_QTY_ORIGINAL ,  @ORD_QTY_REMAINING ,  @ORD_QTY_DISC ,  @ORD_QTY_DISC_REMAINING ,  @ORD_QTY_FILLED_TODAY ,  @ORD_ORDER_PRICE ,  @ORD_TRIGGER_PRICE ,  @ORD_SPREAD_PRICE_DIFF ,  @ORD_DISC_QTY_FLG ,  @ORD_GTC_FLG ,  @ORD_DAY_FLG ,  @ORD_IOC_FLG ,  @ORD_MIN_FILL_FLG ,  @ORD_MKT_FLG ,  @ORD_STOP_LOSS_FLG ,  @ORD_MIT_FLG ,  @ORD_AON_FLG ,  @ORD_GOOD_TILL_DAYS ,  @ORD_GOOD_TILL_DATE ,  @ORD_ACC_CODE ,  @ORD_UM_USER_ID ,  @ORD_MIN_FILL_QTY ,  @ORD_SETTLEMENT_DAYS ,  @ORD_COMPETITOR_PERIOD ,  @ORD_SOLICITOR_PERIOD ,  @ORD_PRO_CLIENT ,  @ORD_PARTICIPANT_TYPE ,  @ORD_PARTICIPANT_CODE ,  @ORD_COUNTER_BROKER_CODE ,  @ORD_CUSTODIAN_CODE ,  @ORD_SETTLER ,  @ORD_REMARKS  ,  @ORD_ERROR_CODE ,  @ORD_SOURCE_FLG ,  @ORD_GIVE_UP_FLG ,  @ORD_D2C1FLAG ,  @ORD_RETAILFIFLAG ,  @ORD_INTERNALREFID ,  @ORD_PRODUCTID ,  @ORD_ORIGIN ,  @ORD_TRD_EXCH_TRADE_NO ,  @ORD_TRD_SERIAL_NO ,  @ORD_TRD_TRANS_CODE ,  @ORD_TRD_STATUS ,  @ORD_TRD_TRADE_QTY ,  @ORD_TRD_TRADE_PRICE ,  @ORD_TRD_TRADE_TIME ,  @ORD_TRD_LAST_MODIFY_TIME ,  @ORD_TRD_MODIFYING_CLIENT_ID ,  @ORD_TRD_SEQ_NO ,  @ORD_BOB_BASKET_ORD_NO ,  @ORD_BOB_BASKET_TYPE ,  @ORD_CLIENT_SETTLEMENT_TYPE ,  @ORD_Reserved ,  @LAST_UPDT_TIME ,  @ORD_LEG2_PRICE ,  @ORD_TRAIL_PRICE ,  @ORD_TRAIL_AMOUNT ,  @ORD_BOOK_PROFIT ,  @ORD_AT_ORDER_TYPE ,  @ORD_TRL_ORD_REFID , @ORD_TRL_AT_MKT_FLAG ) ", ref Param);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so this log entry is the only record of why the
                // insert failed.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertDrvOrd", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                return false;
            }
            // Returns true only when the insert succeeded; a failure returns false above.
            return true;
        }
        /// <summary>
        /// Copies one row into ORDER_INSTRUCTION. row is taken by ref but only read here, so the
        /// caller's reference is left as it was. The row must carry every OIB_ column named in
        /// Param, including OIB_SECURITY_ID1 through OIB_AVG_PRICE2, or the indexer throws before
        /// the try.
        /// </summary>
        public void InsertOI(ref DataRow row)
        {
            // Every value comes from row except the last, the literal "N", which sits in the same
            // position as the final placeholder @OIB_FIX_ALGO_FLG. So every instruction stored
            // through this method gets "N" in OIB_FIX_ALGO_FLG, and row is never read for that
            // column.
            object[] Param = new object[]{
                    			row["OIB_INT_ORDINSTRUCT_ID"],row["OIB_SL_NO"],row["OIB_CLORD_ID"],row["OIB_ORIGCLORD_ID"],row["OIB_USER_ID"],row["OIB_DEALER_ID"],row["OIB_CLIENT_ID"],row["OIB_TRANSCODE"],row["OIB_STATUS"],row["OIB_EXCHANGE_ID"],row["OIB_SECURITY_ID"],row["OIB_SYMBOL"],row["OIB_INSTRUMENT"],row["OIB_EXPDATE"],row["OIB_OPTION_TYPE"],row["OIB_STRIKE_PRICE"],row["OIB_PRODUCT"],row["OIB_SIDE"],row["OIB_QUANTITY"],row["OIB_PREV_EXEC_QTY"],row["OIB_NSE_OUT_QTY"],row["OIB_BSE_OUT_QTY"],row["OIB_ORDER_TYPE"],row["OIB_PRICE"],row["OIB_CURRENCY"],row["OIB_TIMEINFORCE"],row["OIB_DEALING_INSTRUCTION"],row["OIB_ERROR_CODE"],row["OIB_ORDER_RECEIPT_TIME"],row["OIB_INT_TRANSACTTIME"],row["OIB_TRANSACTTIME"],row["OIB_VWAP_TYPE"],row["OIB_VWAP_START_DATE"],row["OIB_VWAPST"],row["OIB_VWAPET"],row["OIB_SEQNO"],row["OIB_dBseVWAvgPrice"],row["OIB_dNseVWAvgPrice"],row["OIB_dAllVWAvgPrice"],row["OIB_NSEBASE_VOL"],row["OIB_BSEBASE_VOL"],row["OIB_CARRY_FORWARD"],row["OIB_D2"],row["OIB_TOT_EXEC_QTY"],row["OIB_AVG_PRICE"],row["OIB_SOURCE_FLAG"],row["OIB_SALESTRADER_ID"],row["OIB_DSALESTRADER_ID"],row["OIB_DISC_QTY"],row["OIB_SETTLOR"],row["OIB_EXECUTION_TIME"],row["OIB_AUTO_FORWARD"],row["OIB_NSEBASE_AVG_PRICE"],row["OIB_BSEBASE_AVG_PRICE"],row["OIB_TRIGGER_PRICE"],row["OIB_SERIES_ID"],row["OIB_NSE_STOP_VOL"],row["OIB_BSE_STOP_VOL"],row["OIB_SPREAD_IND"],row["OIB_SECURITY_ID1"],row["OIB_EXPDATE1"],row["OIB_COMB_EXPDATE"],row["OIB_TOT_EXEC_QTY1"],row["OIB_AVG_PRICE1"],row["OIB_AVG_PRICE2"],"N",    };
            try
            {
                // The column list, the placeholders and Param must stay aligned position by
                // position, as in the other two inserts. OIB_ORIGCLORD_ID and OIB_TRIGGER_PRICE
                // carry extra spaces in the text, which do not change the SQL.
                MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", "insert into ORDER_INSTRUCTION ( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT , OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE , OIB_TRIGGER_PRICE  , OIB_SERIES_ID , OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG ) values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID ,  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID ,  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ,  @OIB_STRIKE_PRICE ,  @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_PREV_EXEC_QTY ,  @OIB_NSE_OUT_QTY ,  @OIB_BSE_OUT_QTY ,  @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE ,  @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAP_START_DATE ,  @OIB_VWAPST ,  @OIB_VWAPET ,  @OIB_SEQNO ,  @OIB_dBseVWAvgPrice ,  @OIB_dNseVWAvgPrice ,  @OIB_dAllVWAvgPrice ,  @OIB_NSEBASE_VOL ,  @OIB_BSEBASE_VOL ,  @OIB_CARRY_FORWARD ,  @OIB_D2 ,  @OIB_TOT_EXEC_QTY ,  @OIB_AVG_PRICE ,  @OIB_SOURCE_FLAG ,  @OIB_SALESTRADER_ID ,  @OIB_DSALESTRADER_ID ,  @OIB_DISC_QTY ,  @OIB_SETTLOR ,  @OIB_EXECUTION_TIME ,  @OIB_AUTO_FORWARD ,  @OIB_NSEBASE_AVG_PRICE ,  @OIB_BSEBASE_AVG_PRICE ,  @OIB_TRIGGER_PRICE  ,  @OIB_SERIES_ID ,  @OIB_NSE_STOP_VOL ,  @OIB_BSE_STOP_VOL ,  @OIB_SPREAD_IND ,  @OIB_SECURITY_ID1 ,  @OIB_EXPDATE1 ,  @OIB_COMB_EXPDATE ,  @OIB_TOT_EXEC_QTY1 ,  @OIB_AVG_PRICE1 ,  @OIB_AVG_PRICE2 ,  @OIB_FIX_ALGO_FLG ) ", ref Param);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. With a void return, the caller cannot
                // tell that the row was not stored.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertOI", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
