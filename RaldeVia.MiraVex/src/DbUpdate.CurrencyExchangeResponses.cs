/*
 * Records exchange responses for CDX and CMD orders in the local database through
 * clsBALCommon.gobjSqlLiteDB. InsertCDXOrd copies one DataRow into CDX_ORDERS with a parameterised
 * insert and returns false instead of throwing. Most Upd... helpers use one pattern: run an UPDATE
 * built by the order object, and only when it reports zero affected rows run the matching INSERT.
 * A response is therefore stored whether or not a row already matched. CDXExchOrdModConf and
 * CDXExchOrdCancResp read earlier rows of the same order to work out quantities and serial
 * numbers, then write through these helpers or the same update-then-insert steps inline. Both
 * finish by calling UpdateHistoryTable for CDX_ORDERS and SYSTEM_MESGS.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Each column is read from the row by name before the try block. A row missing any of
        /// these columns makes the indexer throw, and that exception reaches the caller instead of
        /// being logged and turned into false.
        /// </summary>
        public bool InsertCDXOrd(DataRow row)
        {
            // The array carries no parameter names, so values can only be matched to the @
            // parameters by position. Adding, removing or moving a column means changing this
            // array and both SQL lists in step.
            object[] _sqlty = new object[] {
                row["ORD_ORDER_NO"], row["ORD_SERIAL_NO"],row["ORD_ORDER_TYPE"],row["ORD_OPEN_CLOSE"],row["ORD_COVER_UNCOVER"],row["ORD_LEG_NO"],row["ORD_SEM_SMST_SECURITY_ID"],row["INSTRUMENT"],
                row["SYMBOL"],row["EXPIRY_DATE"],row["STRIKE_PRICE"],row["OPTION_TYPE"],row["ORD_BTM_EMM_MKT_TYPE"],row["ORD_BTM_BOOK_TYPE"],row["ORD_EXCH_ID"],row["ORD_EPM_EM_ENTITY_ID"],row["ORD_EXCH_ORDER_NO"],row["ORD_CLIENT_ID"],
                row["ORD_BUY_SELL_IND"],row["ORD_TRANS_CODE"],row["ORD_STATUS"],row["ORD_ENTRY_DATE"],row["ORD_ORDER_TIME"],row["ORD_QTY_ORIGINAL"],row["ORD_QTY_REMAINING"],row["ORD_QTY_DISC"],row["ORD_QTY_DISC_REMAINING"],
                row["ORD_QTY_FILLED_TODAY"],row["ORD_ORDER_PRICE"],row["ORD_TRIGGER_PRICE"],row["ORD_SPREAD_PRICE_DIFF"],row["ORD_DISC_QTY_FLG"],row["ORD_GTC_FLG"],row["ORD_DAY_FLG"],row["ORD_IOC_FLG"],row["ORD_MIN_FILL_FLG"],
                row["ORD_MKT_FLG"],row["ORD_STOP_LOSS_FLG"],row["ORD_MIT_FLG"],row["ORD_AON_FLG"],row["ORD_GOOD_TILL_DAYS"],row["ORD_GOOD_TILL_DATE"],row["ORD_ACC_CODE"],row["ORD_UM_USER_ID"],row["ORD_MIN_FILL_QTY"],
                row["ORD_SETTLEMENT_DAYS"],row["ORD_COMPETITOR_PERIOD"],row["ORD_SOLICITOR_PERIOD"],row["ORD_PRO_CLIENT"],row["ORD_PARTICIPANT_TYPE"],row["ORD_PARTICIPANT_CODE"],row["ORD_COUNTER_BROKER_CODE"],row["ORD_CUSTODIAN_CODE"],
                row["ORD_SETTLER"],row["ORD_REMARKS"],row["ORD_ERROR_CODE"],row["ORD_SOURCE_FLG"],row["ORD_GIVE_UP_FLG"],row["ORD_D2C1FLAG"],row["ORD_RETAILFIFLAG"],row["ORD_INTERNALREFID"],row["ORD_PRODUCTID"],
                row["ORD_ORIGIN"],row["ORD_TRD_EXCH_TRADE_NO"],row["ORD_TRD_SERIAL_NO"],row["ORD_TRD_TRANS_CODE"],row["ORD_TRD_STATUS"],row["ORD_TRD_TRADE_QTY"],row["ORD_TRD_TRADE_PRICE"],row["ORD_TRD_TRADE_TIME"],
                row["ORD_TRD_LAST_MODIFY_TIME"],row["ORD_TRD_MODIFYING_CLIENT_ID"],row["ORD_TRD_SEQ_NO"],row["ORD_BOB_BASKET_ORD_NO"],row["ORD_BOB_BASKET_TYPE"],row["ORD_CLIENT_SETTLEMENT_TYPE"],row["ORD_Reserved"],row["LAST_UPDT_TIME"],
                row["ORD_LEG2_PRICE"],row["ORD_TRAIL_PRICE"],row["ORD_TRAIL_AMOUNT"],row["ORD_BOOK_PROFIT"],row["ORD_AT_ORDER_TYPE"],row["ORD_TRL_ORD_REFID"],row["ORD_TRL_AT_MKT_FLAG"]};
            try
            {
                // Unlike the queries built in CDXExchOrdModConf, values reach this statement as
                // parameters rather than text concatenated into the SQL.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertCDXOrd", @"insert into CDX_ORDERS ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , INSTRUMENT , SYMBOL , EXPIRY_DATE , STRIKE_PRICE , OPTION_TYPE , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_SPREAD_PRICE_DIFF , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_PRODUCTID , ORD_ORIGIN , ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_Reserved , LAST_UPDT_TIME , ORD_LEG2_PRICE , ORD_TRAIL_PRICE , ORD_TRAIL_AMOUNT , ORD_BOOK_PROFIT , ORD_AT_ORDER_TYPE , ORD_TRL_ORD_REFID , ORD_TRL_AT_MKT_FLAG ) values (  @ORD_ORDER_NO ,  @ORD_SERIAL_NO ,  @ORD_ORDER_TYPE ,  @ORD_OPEN_CLOSE ,  @ORD_COVER_UNCOVER ,  @ORD_LEG_NO ,  @ORD_SEM_SMST_SECURITY_ID ,  @INSTRUMENT ,  @SYMBOL ,  @EXPIRY_DATE ,  @STRIKE_PRICE ,  @OPTION_TYPE ,  @ORD_BTM_EMM_MKT_TYPE ,  @ORD_BTM_BOOK_TYPE ,  @ORD_EXCH_ID ,  @ORD_EPM_EM_ENTITY_ID ,  @ORD_EXCH_ORDER_NO ,  @ORD_CLIENT_ID ,  @ORD_BUY_SELL_IND ,  @ORD_TRANS_CODE ,  @ORD_STATUS ,  @ORD_ENTRY_DATE ,  @ORD_ORDER_TIME ,  @ORD_QTY_ORIGINAL ,  @ORD_QTY_REMAINING ,  @ORD_QTY_DISC ,  @ORD_QTY_DISC_REMAINING ,  @ORD_QTY_FILLED_TODAY ,  @ORD_ORDER_PRICE ,  @ORD_TRIGGER_PRICE ,  @ORD_SPREAD_PRICE_DIFF ,  @ORD_DISC_QTY_FLG ,  @ORD_GTC_FLG ,  @ORD_DAY_FLG ,  @ORD_IOC_FLG ,  @ORD_MIN_FILL_FLG ,  @ORD_MKT_FLG ,  @ORD_STOP_LOSS_FLG ,  @ORD_MIT_FLG ,  @ORD_AON_FLG ,  @ORD_GOOD_TILL_DAYS ,  @ORD_GOOD_TILL_DATE ,  @ORD_ACC_CODE ,  @ORD_UM_USER_ID ,  @ORD_MIN_FILL_QTY ,  @ORD_SETTLEMENT_DAYS ,  @ORD_COMPETITOR_PERIOD ,  @ORD_SOLICITOR_PERIOD ,  @ORD_PRO_CLIENT ,  @ORD_PARTICIPANT_TYPE ,  @ORD_PARTICIPANT_CODE ,  @ORD_COUNTER_BROKER_CODE ,  @ORD_CUSTODIAN_CODE ,  @ORD_SETTLER ,  @ORD_REMARKS  ,  @ORD_ERROR_CODE ,  @ORD_SOURCE_FLG ,  @ORD_GIVE_UP_FLG ,  @ORD_D2C1FLAG ,  @ORD_RETAILFIFLAG ,  @ORD_INTERNALREFID ,  @ORD_PRODUCTID ,  @ORD_ORIGIN ,  @ORD_TRD_EXCH_TRADE_NO ,  @ORD_TRD_SERIAL_NO ,  @ORD_TRD_TRANS_CODE ,  @ORD_TRD_STATUS ,  @ORD_TRD_TRADE_QTY ,  @ORD_TRD_TRADE_PRICE ,  @ORD_TRD_TRADE_TIME ,  @ORD_TRD_LAST_MODIFY_TIME ,  @ORD_TRD_MODIFYING_CLIENT_ID ,  @ORD_TRD_SEQ_NO ,  @ORD_BOB_BASKET_ORD_NO ,  @ORD_BOB_BASKET_TYPE ,  @ORD_CLIENT_SETTLEMENT_TYPE ,  @ORD_Reserved ,  @LAST_UPDT_TIME ,  @ORD_LEG2_PRICE ,  @ORD_TRAIL_PRICE ,  @ORD_TRAIL_AMOUNT ,  @ORD_BOOK_PROFIT ,  @ORD_AT_ORDER_TYPE ,  @ORD_TRL_ORD_REFID , @ORD_TRL_AT_MKT_FLAG ) ", ref _sqlty);

            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown; false tells the caller the row was not
                // written.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertCDXOrd", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                return false;
            }
            // True is returned only when the insert did not throw.
            return true;
        }

        /// <summary>
        /// Updates the pending-order record for a response with UpdCDXPendExchOrdResp. Only when
        /// that update reports zero affected rows does it add a new row with InsertCDXPendOrd. Both
        /// statements come from the fields already set on cdxExchOrdResp, so callers set status,
        /// quantities and serial number first.
        /// </summary>
        private void UpdCDXPendOrdExchResp(DbUpdate.CDX_ORDERS cdxExchOrdResp, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {
                string strSQL = cdxExchOrdResp.UpdCDXPendExchOrdResp();
                // A count of 0 means the update matched no row, so the insert below is the
                // fallback. When a row did match, nothing new is inserted.
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    strSQL = cdxExchOrdResp.InsertCDXPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                }
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace, so any
                // database failure reaches the caller unchanged. The helpers below behave the same
                // way.
                throw;
            }
        }

        /// <summary>
        /// Same update-then-insert pattern for the main order row, using UpdCDXExchOrdResp and
        /// InsertCDXOrd. CDXExchOrdModConf repeats these steps inline after setting chkTranscode on
        /// the order object.
        /// </summary>
        private void UpdCDXExchOrdResp(DbUpdate.CDX_ORDERS cdxExchOrdResp, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus, clsConstantsEnums.EnumInternalTranscode chkTranscode)
        {
            try
            {
                string strSQL = cdxExchOrdResp.UpdCDXExchOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    strSQL = cdxExchOrdResp.InsertCDXOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Update-then-insert for a freeze response on the main CDX order row.
        /// </summary>
        private void UpdCDXExchOrdFreezeResp(DbUpdate.CDX_ORDERS cdxExchOrdResp, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {
                string strSQL = cdxExchOrdResp.UpdCDXExchOrdFreezeResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    strSQL = cdxExchOrdResp.InsertCDXOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Update-then-insert for a freeze response on the pending CDX order record.
        /// </summary>
        private void UpdCDXExchPendOrdFreezeResp(DbUpdate.CDX_ORDERS cdxExchOrdResp, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {
                string strSQL = cdxExchOrdResp.UpdCDXPendExchOrdFreezeResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    strSQL = cdxExchOrdResp.InsertCDXPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// The CMD counterpart of UpdCDXExchOrdFreezeResp, built from a CMD_ORDERS object and its
        /// own update and insert builders.
        /// </summary>
        private void UpdCMDExchOrdFreezeResp(DbUpdate.CMD_ORDERS cmdExchOrdResp, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {
                string strSQL = cmdExchOrdResp.UpdCmdExchOrdFreezeResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    strSQL = cmdExchOrdResp.InsertCmdOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The CMD counterpart of UpdCDXExchPendOrdFreezeResp, writing the pending CMD order
        /// record.
        /// </summary>
        private void UpdCmdExchPendOrdFreezeResp(DbUpdate.CMD_ORDERS cmdExchOrdResp, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {
                string strSQL = cmdExchOrdResp.UpdCmdPendExchOrdFreezeResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    strSQL = cmdExchOrdResp.InsertCmdPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Applies a modify-confirmation response to a CDX order. For BSE it reads the order's
        /// latest row and branches on that row's status. Status C can write a confirmation plus a
        /// follow-up row, and T or E can write a confirmation plus, for reason code -256, a
        /// restored confirm row. Other statuses write nothing. For any other exchange it writes a
        /// single confirmation. Exceptions are rethrown unchanged.
        /// </summary>
        private void CDXExchOrdModConf(DbUpdate.TCP_ORDER tcpOrd)
        {
            try
            {
                string strSQL = "";
                CDX_ORDERS cdxOrd = new CDX_ORDERS();
                // This one object is reused for every write below. Each builder call comes after
                // the fields assigned for that step, and later steps overwrite status, quantities
                // and serial number.
                cdxOrd = tcpOrd.GetCDXOrdDtl();
                double origQty = 0;
                int serialNo = 0;
                double pndingQty = 0;
                double newQty = 0;
                double ordPendQty = 0;
                double physQty = 0;
                double ordPrice = 0;
                double ordDiscQty = 0;
                double ordDiscPendQty = 0;
                if (cdxOrd.ORD_EXCH_ID == "BSE")
                {
                    // Selects the order's row with the highest serial number, which is its latest
                    // state. If the order has no rows, Rows[0] below throws and the exception
                    // reaches the caller.
                    strSQL = "select Ord_trans_code,ord_serial_no,ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,ord_status,Ord_order_price  from "
                             + " cdx_orders where Ord_order_no = " + cdxOrd.ORD_ORDER_NO.ToString() + " and ord_serial_no = (select max(Ord_serial_no) from cdx_orders where "
                             + "Ord_order_no = " + cdxOrd.ORD_ORDER_NO.ToString() + ")";
                    DataTable dtOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                    if (dtOrders.Rows[0]["ORD_STATUS"].ToString() == "C")
                    {
                        // The quantity still remaining on the latest row becomes the base that the
                        // modification's change is added to.
                        origQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[0]["ORD_QTY_REMAINING"].ToString());
                        cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                        // With chkTranscode set to the internal modify code, the lookup returns
                        // the order's modify request row. That row supplies the requested
                        // quantity, price and disclosed quantities.
                        strSQL = cdxOrd.GetCDXOrdDtlByTcodeNStatus();
                        DataTable dt3 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                        // If no request row is found, serialNo stays 0 and ordPendQty stays 0. The
                        // lookup below then asks for serial number -1.
                        if (dt3.Rows.Count != 0)
                        {
                            serialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt3.Rows[0]["ORD_SERIAL_NO"].ToString());
                            ordPendQty = clsBALCommon.gobjclsFunction.ConvertToInt(dt3.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                            ordPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dt3.Rows[0]["ORD_ORDER_PRICE"].ToString());
                            ordDiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(dt3.Rows[0]["ORD_QTY_DISC"].ToString());
                            ordDiscPendQty = clsBALCommon.gobjclsFunction.ConvertToInt(dt3.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());
                        }
                        strSQL = cdxOrd.GetCDXOrdDtlsBySLNo(serialNo - 1);
                        DataTable dt1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                        if (dt1.Rows.Count != 0)
                        {
                            pndingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt1.Rows[0]["ORD_QTY_REMAINING"].ToString());
                            // physQty is the requested quantity minus the remaining quantity of
                            // the row just before the request, so it can be negative.
                            physQty = (ordPendQty - pndingQty);

                        }

                        // With physQty = 40 and origQty = 50, the else branch gives newQty = 90.
                        // With ordPendQty 40 and pndingQty 60, physQty is -20 and this branch
                        // gives origQty + (-20), so the result falls by 20.
                        if (ordPendQty < pndingQty)
                        {
                            newQty = origQty + physQty;
                        }
                        else
                        {
                            newQty = origQty + physQty;
                        }

                        // A negative newQty or reason code -256 takes this branch. Here the
                        // follow-up row restores origQty instead of using newQty.
                        if ((newQty < 0) || (tcpOrd.ReasonCode == -256))
                        {
                            cdxOrd.ORD_STATUS = "C";
                            cdxOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                            cdxOrd.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                            cdxOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                            cdxOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                            cdxOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                            cdxOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                            cdxOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                            // The pending record is written with modify-confirmation status C
                            // before the main row is updated or inserted with the same field
                            // values.
                            UpdCDXPendOrdExchResp(cdxOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, cdxOrd.ORD_STATUS);
                            cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                            strSQL = cdxOrd.UpdCDXExchOrdResp();
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                            {
                                strSQL = cdxOrd.InsertCDXOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                            }
                            // After the confirmation, a further row with status D is inserted
                            // carrying the pre-modify remaining quantity and the request's
                            // disclosed quantities.
                            cdxOrd.ORD_STATUS = "D";
                            newQty = origQty;
                            cdxOrd.ORD_QTY_REMAINING = newQty;
                            cdxOrd.ORD_QTY_ORIGINAL = origQty;
                            cdxOrd.ORD_QTY_DISC = ordDiscQty;
                            cdxOrd.ORD_QTY_DISC_REMAINING = ordDiscPendQty;
                            // One past the latest serial read at the start, so a latest serial of
                            // 4 gives 5. This row is always inserted, never matched by an update.
                            cdxOrd.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
                            strSQL = cdxOrd.InsertCDXOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);

                        }
                        else
                        {
                            // Otherwise the confirmation is written the same way, but the
                            // follow-up row takes the derived quantities.
                            cdxOrd.ORD_STATUS = "C";
                            cdxOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                            cdxOrd.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                            cdxOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                            cdxOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                            cdxOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                            cdxOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                            cdxOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                            UpdCDXPendOrdExchResp(cdxOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, cdxOrd.ORD_STATUS);
                            cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                            strSQL = cdxOrd.UpdCDXExchOrdResp();
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                            {
                                strSQL = cdxOrd.InsertCDXOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                            }
                            cdxOrd.ORD_STATUS = "D";
                            // The follow-up row holds newQty as remaining, and the request's
                            // quantity and price as original quantity and price. For example,
                            // origQty 50 and physQty 40 give a remaining quantity of 90.
                            cdxOrd.ORD_QTY_REMAINING = newQty;
                            cdxOrd.ORD_QTY_ORIGINAL = ordPendQty;
                            cdxOrd.ORD_ORDER_PRICE = ordPrice;
                            cdxOrd.ORD_QTY_DISC = ordDiscQty;
                            cdxOrd.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrders.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
                            strSQL = cdxOrd.InsertCDXOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                        }

                    }
                    else if (dtOrders.Rows[0]["ORD_STATUS"].ToString() == "T" || dtOrders.Rows[0]["ORD_STATUS"].ToString() == "E")
                    {
                        cdxOrd.ORD_STATUS = "C";
                        cdxOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                        cdxOrd.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                        cdxOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                        cdxOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                        cdxOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                        cdxOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                        cdxOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                        UpdCDXPendOrdExchResp(cdxOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, cdxOrd.ORD_STATUS);
                        cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                        strSQL = cdxOrd.UpdCDXExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                        {
                            strSQL = cdxOrd.InsertCDXOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                        }
                        // Reason code -256 adds a confirm row rebuilt from the latest stored row,
                        // with the remaining quantity taken from replyText.
                        if (tcpOrd.ReasonCode == -256)
                        {
                            // Convert.ToInt16 throws an OverflowException for serial numbers above
                            // 32767.
                            strSQL = cdxOrd.GetCDXOrdDtlsBySLNo(Convert.ToInt16(dtOrders.Rows[0]["ORD_SERIAL_NO"]));
                            DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                            if (dt.Rows.Count != 0)
                            {
                                cdxOrd.ORD_QTY_ORIGINAL = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                                // The text from the first space onward is parsed as an integer, so
                                // a replyText like "X 25" gives 25. Leading whitespace is accepted
                                // by the parse. A replyText with no space gives IndexOf -1, and
                                // Substring then throws.
                                origQty = Convert.ToInt32(cdxOrd.replyText.Substring(cdxOrd.replyText.IndexOf(" ")));
                                cdxOrd.ORD_QTY_REMAINING = origQty;
                                cdxOrd.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_ORDER_PRICE"].ToString());
                                cdxOrd.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
                                cdxOrd.ORD_QTY_DISC = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_QTY_DISC"].ToString());
                                cdxOrd.ORD_QTY_DISC_REMAINING = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());
                                cdxOrd.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                                cdxOrd.ORD_STATUS = "C";
                                strSQL = cdxOrd.InsertCDXOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                                // Here the main row is inserted first, and only then is the
                                // pending record updated with the order-entry confirmation
                                // transcode.
                                UpdCDXPendOrdExchResp(cdxOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, cdxOrd.ORD_STATUS);
                            }
                        }
                    }
                }
                else
                {
                    // Non-BSE exchanges skip the history lookups and write one confirmation
                    // straight from the response values. Order type is set to 1L before the
                    // pending write.
                    cdxOrd.ORD_STATUS = "C";
                    cdxOrd.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                    cdxOrd.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                    cdxOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                    cdxOrd.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                    cdxOrd.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                    cdxOrd.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                    cdxOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                    cdxOrd.ORD_ORDER_TYPE = "1L";
                    UpdCDXPendOrdExchResp(cdxOrd, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, cdxOrd.ORD_STATUS);
                    strSQL = cdxOrd.UpdCDXExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                    {
                        strSQL = cdxOrd.InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                    }
                }
                // Called on every path that does not throw, including BSE statuses that matched no
                // branch. The order time from the reused object is passed to both history updates.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("CDX_ORDERS", true, 0, cdxOrd.ORD_ORDER_TIME);
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, cdxOrd.ORD_ORDER_TIME);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Applies a cancel response to a CDX order. It has no try block, so any exception reaches
        /// the caller directly. For BSE it works out how much of the order the exchange actually
        /// cancelled before choosing between a partial-cancel path and the full-cancel path used by
        /// other exchanges.
        /// </summary>
        private void CDXExchOrdCancResp(DbUpdate.TCP_ORDER tcpOrd)
        {
            double ord_qty_rem = 0, phy_qty = 0, max_sl_qty = 0;
            string strSQL = "";
            DataTable dt_max_slno = new DataTable();
            CDX_ORDERS cdxOrd = new CDX_ORDERS();
            cdxOrd = tcpOrd.GetCDXOrdDtl();
            DataTable dt = new DataTable();
            string exch = cdxOrd.ORD_EXCH_ID;
            if (exch == "BSE")
            {
                // Stop-loss orders take the cancelled quantity from the response's original
                // quantity. Other orders parse the first space-separated token of replyText, for
                // example "60 ..." gives 60.
                if (cdxOrd.ORD_STOP_LOSS_FLG == 1)
                    ord_qty_rem = tcpOrd.ORD_QTY_ORIGINAL;
                else
                    ord_qty_rem = clsBALCommon.gobjclsFunction.ConvertToInt(cdxOrd.replyText.Split(' ')[0]);
                cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                // With chkTranscode set to the internal cancel code, the lookup returns the cancel
                // request row, if there is one.
                strSQL = cdxOrd.GetCDXOrdDtlByTcodeNStatus();
                dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetCDXOrdDtlByTCodeNStatus", strSQL);
                if (dt.Rows.Count != 0)
                {
                    // phy_qty is the request row's remaining quantity minus ord_qty_rem. For
                    // example, 100 requested and 60 reported gives 40. phy_qty stays 0 when no
                    // request row exists.
                    phy_qty = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["ORD_QTY_REMAINING"].ToString()) - ord_qty_rem;
                }
            }

            // Reads the order's highest-serial row. Its remaining quantity and status drive the
            // later branches. With no rows, Rows[0] throws.
            strSQL = cdxOrd.GetCDXMaxSLOrdDtl();
            dt_max_slno = clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetCDXMaxSLOrdDtl", strSQL);
            max_sl_qty = clsBALCommon.gobjclsFunction.ConvertToInt(dt_max_slno.Rows[0]["ORD_QTY_REMAINING"].ToString());

            // For non-BSE orders ord_qty_rem is still 0 here, so 0 stays as the remaining quantity
            // unless an IOC branch below overwrites it.
            cdxOrd.ORD_QTY_REMAINING = ord_qty_rem;
            // A non-short-circuit & on two bools. A BSE order with phy_qty of 0 or less falls
            // through to the same else path as other exchanges.
            if ((exch == "BSE") & (phy_qty > 0))
            {
                cdxOrd.ORD_QTY_REMAINING = ord_qty_rem;
                cdxOrd.ORD_TRANS_CODE = 2075;
                cdxOrd.ORD_STATUS = "D";
                cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                // The main row is first marked cancelled with status D and transaction code 2075,
                // updating a matching row or inserting one.
                strSQL = cdxOrd.UpdCDXExchOrdCancConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXOrd());
                }

                int transCode;
                string ordStat;
                // If the reported quantity equals the latest row's remaining quantity, the new row
                // is cancelled as well. For example, 60 and 60 give D and 2075, while 60 against
                // 100 gives C with the confirm code.
                if ((ord_qty_rem - max_sl_qty) == 0)
                {
                    ordStat = "D";
                    transCode = 2075;
                }
                else
                {
                    ordStat = "C";
                    transCode = clsConstantsEnums.CONST_ORDER_CONFIRM;
                }

                cdxOrd.ORD_STATUS = ordStat;
                cdxOrd.ORD_TRANS_CODE = transCode;
                cdxOrd.ORD_QTY_REMAINING = ord_qty_rem;
                // The latest serial is unboxed directly to int and incremented, so a stored value
                // of another boxed type makes the cast throw.
                cdxOrd.ORD_SERIAL_NO = ((int)dt_max_slno.Rows[0]["ORD_SERIAL_NO"]) + 1;


                // The pending record is updated with the chosen status or, failing that, inserted.
                strSQL = cdxOrd.UpdCDXPendOrdCancConf();

                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXPendOrd());
                }
                // A new main row with the chosen status is always inserted at the next serial
                // number.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXOrd());

            }
            else
            {
                // The first test reads the IOC flag on tcpOrd and the second reads it on cdxOrd.
                // When neither matches, no cancel confirmation is written and only the latest-row
                // step below runs.
                if (tcpOrd.ORD_IOC_FLG == 0)
                {
                    cdxOrd.ORD_TRANS_CODE = 2075;
                    cdxOrd.ORD_STATUS = "D";
                    cdxOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    cdxOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                    strSQL = cdxOrd.UpdCDXPendOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXPendOrd());
                    }

                    // Reason code 9999 makes the main-row update target the internal order code
                    // instead of the internal cancel code.
                    if (tcpOrd.ReasonCode == 9999)
                        cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                    else
                        cdxOrd.chkTranscode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;

                    strSQL = cdxOrd.UpdCDXExchOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXOrd());
                    }
                }
                else if (cdxOrd.ORD_IOC_FLG == 1)
                {
                    cdxOrd.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    cdxOrd.ORD_TRANS_CODE = 2075;
                    cdxOrd.ORD_STATUS = "D";
                    cdxOrd.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                    strSQL = cdxOrd.UpdCDXPendOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXPendOrd());
                    }
                    // IOC orders use a separate main-row update, UpdCDXExchOrdCancConfForIOC,
                    // after the same pending-record write.
                    strSQL = cdxOrd.UpdCDXExchOrdCancConfForIOC();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXOrd());
                    }
                }

                // If the latest row still shows status C, it is marked D with transaction code
                // 2075 through UpdCDXOrdByMaxSLNo, or inserted when that update matches nothing.
                if (dt_max_slno.Rows[0]["ORD_STATUS"].ToString() == "C")
                {
                    cdxOrd.ORD_TRANS_CODE = 2075;
                    cdxOrd.ORD_STATUS = "D";

                    strSQL = cdxOrd.UpdCDXOrdByMaxSLNo();

                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cdxOrd.InsertCDXOrd());
                    }
                }
            }
            // Unlike the modify handler, these history updates take the order time from the
            // response object.
            clsBALCommon.gobjclsFunction.UpdateHistoryTable("CDX_ORDERS", true, 0, tcpOrd.ORD_ORDER_TIME);
            clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, tcpOrd.ORD_ORDER_TIME);
        }
    }
}
