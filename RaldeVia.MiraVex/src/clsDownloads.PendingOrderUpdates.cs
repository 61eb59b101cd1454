/*
 * Keeps the pending-order tables in the local database behind clsBALCommon.gobjSqlLiteDB in step
 * with their order-history tables, and stores downloaded VWAP and OI figures. Each pending table
 * is meant to hold, per order number, the row with the highest ORD_SERIAL_NO whose status is not
 * 'T'. The rebuild methods do this in two steps: they delete the affected pending rows, then
 * re-insert them from ORDERS, DRV_ORDERS, CMD_ORDERS or CDX_ORDERS. The caller chooses the scope
 * of each rebuild: every row, one exchange, one order number or one internal reference id. The
 * delete runs first so that rows still in a pending table are not inserted a second time next to
 * their refreshed copies.
 */
using System;
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using TormeDex;
using System.Security.Cryptography;
using RaldeVia.MiraVex;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsDownloads
    {
        /// <summary>
        /// Rebuilds PENDING_CDX_ORDERS for one exchange id in a single parameterised call. The rows
        /// of that exchange are deleted. Then, for each order number of that exchange in
        /// CDX_ORDERS, the row with the highest ORD_SERIAL_NO is copied across unless its status is
        /// 'T'. Unlike the UpdatePending methods below, this method does not log failures and
        /// passes them to the caller.
        /// </summary>
        public void UpdCDXPendOrd(string exch)
        {
            try
            {
                // The single element supplies the value for @ORD_EXCH_ID, which the statement uses
                // in three places: the delete, the grouping subquery and the outer filter.
                object[] pArr = { exch };
                // The columns are listed by name rather than taken with a.*, so the target and
                // CDX_ORDERS only need to share these names, not their full layout. INSTRUMENT,
                // SYMBOL, EXPIRY_DATE, STRIKE_PRICE and OPTION_TYPE are unqualified, but they can
                // only come from CDX_ORDERS, because subquery b exposes just srl, ORD_ORDER_NO and
                // ORD_EXCH_ID. Example: order 7 has serials 1 ('O') and 2 ('T'), so srl is 2; that
                // row's status 'T' excludes it, and order 7 leaves the pending table.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdCDXPendOrdExchWise", "Delete from PENDING_CDX_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID " +
        " ;  INSERT INTO PENDING_CDX_ORDERS  ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE,ORD_OPEN_CLOSE, " +
        " ORD_COVER_UNCOVER,ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE,STRIKE_PRICE, " +
        " OPTION_TYPE, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE,ORD_EXCH_ID,ORD_EPM_EM_ENTITY_ID,ORD_EXCH_ORDER_NO,ORD_CLIENT_ID,ORD_BUY_SELL_IND, " +
        " ORD_TRANS_CODE,ORD_STATUS,ORD_ENTRY_DATE,ORD_ORDER_TIME,ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING, " +
        " ORD_QTY_FILLED_TODAY,ORD_ORDER_PRICE,ORD_TRIGGER_PRICE,ORD_SPREAD_PRICE_DIFF,ORD_DISC_QTY_FLG,ORD_GTC_FLG,ORD_DAY_FLG,ORD_IOC_FLG, " +
        " ORD_MIN_FILL_FLG,ORD_MKT_FLG,ORD_STOP_LOSS_FLG,ORD_MIT_FLG,ORD_AON_FLG,ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE,ORD_ACC_CODE,ORD_UM_USER_ID, " +
        " ORD_MIN_FILL_QTY,ORD_SETTLEMENT_DAYS,ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD,ORD_PRO_CLIENT,ORD_PARTICIPANT_TYPE,ORD_PARTICIPANT_CODE, " +
        " ORD_COUNTER_BROKER_CODE,ORD_CUSTODIAN_CODE,ORD_SETTLER,ORD_REMARKS,ORD_ERROR_CODE,ORD_SOURCE_FLG,ORD_GIVE_UP_FLG, " +
        " ORD_D2C1FLAG,ORD_RETAILFIFLAG,ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN,ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE, " +
        " ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME,ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID, " +
        " ORD_TRD_SEQ_NO,ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE,ORD_CLIENT_SETTLEMENT_TYPE,ORD_Reserved , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, " +
        " ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG )  " +
        " SELECT a.ORD_ORDER_NO, a.ORD_SERIAL_NO, a.ORD_ORDER_TYPE, a.ORD_OPEN_CLOSE, a.ORD_COVER_UNCOVER, a.ORD_LEG_NO, a.ORD_SEM_SMST_SECURITY_ID, " +
        " INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, a.ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE, a.ORD_EXCH_ID, a.ORD_EPM_EM_ENTITY_ID, " +
        " a.ORD_EXCH_ORDER_NO, a.ORD_CLIENT_ID, a.ORD_BUY_SELL_IND, a.ORD_TRANS_CODE, a.ORD_STATUS, a.ORD_ENTRY_DATE, a.ORD_ORDER_TIME, a.ORD_QTY_ORIGINAL, " +
        " a.ORD_QTY_REMAINING, a.ORD_QTY_DISC, a.ORD_QTY_DISC_REMAINING, a.ORD_QTY_FILLED_TODAY, a.ORD_ORDER_PRICE, a.ORD_TRIGGER_PRICE, " +
        " a.ORD_SPREAD_PRICE_DIFF, a.ORD_DISC_QTY_FLG, a.ORD_GTC_FLG, a.ORD_DAY_FLG, a.ORD_IOC_FLG, a.ORD_MIN_FILL_FLG, a.ORD_MKT_FLG, " +
        " a.ORD_STOP_LOSS_FLG, a.ORD_MIT_FLG, a.ORD_AON_FLG, a.ORD_GOOD_TILL_DAYS, a.ORD_GOOD_TILL_DATE, a.ORD_ACC_CODE, a.ORD_UM_USER_ID, a.ORD_MIN_FILL_QTY, " +
        " a.ORD_SETTLEMENT_DAYS, a.ORD_COMPETITOR_PERIOD, a.ORD_SOLICITOR_PERIOD, a.ORD_PRO_CLIENT, a.ORD_PARTICIPANT_TYPE, a.ORD_PARTICIPANT_CODE, a.ORD_COUNTER_BROKER_CODE, " +
        " a.ORD_CUSTODIAN_CODE, a.ORD_SETTLER, a.ORD_REMARKS, a.ORD_ERROR_CODE, a.ORD_SOURCE_FLG, a.ORD_GIVE_UP_FLG, a.ORD_D2C1FLAG, a.ORD_RETAILFIFLAG, " +
        " a.ORD_INTERNALREFID, a.ORD_PRODUCTID, a.ORD_ORIGIN, a.ORD_TRD_EXCH_TRADE_NO, a.ORD_TRD_SERIAL_NO, a.ORD_TRD_TRANS_CODE, a.ORD_TRD_STATUS, a.ORD_TRD_TRADE_QTY, " +
        " a.ORD_TRD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME, a.ORD_TRD_LAST_MODIFY_TIME, a.ORD_TRD_MODIFYING_CLIENT_ID, a.ORD_TRD_SEQ_NO, a.ORD_BOB_BASKET_ORD_NO, " +
        " a.ORD_BOB_BASKET_TYPE, a.ORD_CLIENT_SETTLEMENT_TYPE, a.ORD_Reserved , a.ORD_LEG2_PRICE, a.ORD_TRAIL_PRICE, a.ORD_TRAIL_AMOUNT, a.ORD_BOOK_PROFIT, " +
        " a.ORD_AT_ORDER_TYPE, a.ORD_TRL_ORD_REFID, a.ORD_TRL_AT_MKT_FLAG FROM CDX_ORDERS  AS a, " +
        " ( select max(c.ord_serial_no) as srl,  c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from CDX_ORDERS c  where c.ORD_EXCH_ID = @ORD_EXCH_ID " +
        " group by c.ORD_ORDER_NO) as b " +
        " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl  and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID", ref pArr);
            }
            catch
            {
                // Rethrows with the original stack trace, leaving the caller to handle a failed
                // rebuild.
                throw;
            }

        }

        /// <summary>
        /// Rebuilds PENDING_ORDERS from ORDERS. An oiNumber of 0 means a full rebuild; otherwise
        /// orderwise decides whether oiNumber is treated as an order number or as an internal
        /// reference id. Each branch deletes the target rows, then re-inserts the latest serial of
        /// each matching order unless its status is 'T'. Errors are logged and not rethrown. So if
        /// the delete succeeds and the insert fails, the affected orders stay absent from
        /// PENDING_ORDERS until a later rebuild.
        /// </summary>
        public void UpdatePendingOrders(double oiNumber, bool orderwise)
        {
            string mstrSql = string.Empty;
            try
            {

                //default case is for OI=0, then we do not have any information about which order is updated.
                //hence we need to delete complete PendingOrders table and reload it with full record.
                if (oiNumber == 0)
                {
                    // There is no WHERE clause, so every pending row goes, including those of
                    // orders that have since reached status 'T' or no longer exist in ORDERS.
                    mstrSql = "Delete from pending_orders ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    // The INSERT uses a.* with no column list, so PENDING_ORDERS must have the
                    // same columns in the same order as ORDERS. The subquery finds each order's
                    // highest serial, and the join on order number and serial keeps the row
                    // carrying that serial. Example: order 101 has serials 1, 2 and 3, so srl is
                    // 3; that row is copied if its ord_status is not 'T', otherwise order 101 is
                    // left out.
                    mstrSql = "INSERT INTO PENDING_ORDERS SELECT  a.* FROM ORDERS  AS a, " +
                                " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from ORDERS c " +
                                " group by c.ORD_ORDER_NO ) as b where " +
                                " a.ORD_SERIAL_NO=b.srl " +
                                " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //if orderwise flag is true then our caller has provided ordeer number to be deleted and inserted in the pending structure
                else if (orderwise)
                {
                    // oiNumber is written into the SQL through double.ToString, so a whole value
                    // such as 5001 appears as 5001 and is compared with ORD_ORDER_NO as a number.
                    mstrSql = "Delete from pending_orders WHERE ORD_ORDER_NO = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    // The subquery is narrowed to this one order, so only that order's latest row
                    // is re-inserted. If that row has status 'T', or the order is not in ORDERS,
                    // the order stays out of PENDING_ORDERS after the delete above.
                    mstrSql = "INSERT INTO PENDING_ORDERS SELECT  a.* FROM ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from ORDERS c " +
                             " where c.ORD_ORDER_NO =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b" +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //orderwise flag is false, meaning our we got internalrefid for our processing
                else
                {
                    // Removes every pending row that carries this internal reference id, whatever
                    // its order number.
                    mstrSql = "Delete from pending_orders WHERE ORD_INTERNALREFID = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    // Rows carrying this reference id are grouped by order number, so several
                    // orders that share one id are each rebuilt. The highest serial is taken only
                    // among rows that carry the id. The outer join then copies the ORDERS row with
                    // that order number and serial.
                    mstrSql = "INSERT INTO PENDING_ORDERS SELECT  a.* FROM ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from ORDERS c " +
                             " WHERE c.ORD_INTERNALREFID =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b " +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller carries on as if the rebuild
                // had succeeded.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDownloads", "UpdatePendingOrders", ex, "",
                    clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "",
                    clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Runs the same three-way rebuild as UpdatePendingOrders, but fills PENDING_DRV_ORDERS
        /// from DRV_ORDERS. An oiNumber of 0 replaces every pending row; otherwise orderwise
        /// chooses between matching on ORD_ORDER_NO and matching on ORD_INTERNALREFID.
        /// </summary>
        public void UpdatePendingDrvOrders(double oiNumber, bool orderwise)
        {
            string mstrSql = string.Empty;
            try
            {

                //default case is for OI=0, then we do not have any information about which order is updated.
                //hence we need to delete complete PendingOrders table and reload it with full record.
                if (oiNumber == 0)
                {
                    // The table is cleared completely first, so the insert below rebuilds it from
                    // DRV_ORDERS alone.
                    mstrSql = "Delete from pending_drv_orders ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    // Copies each order's highest-serial row unless its status is 'T'. Because the
                    // INSERT uses a.* without a column list, PENDING_DRV_ORDERS must match
                    // DRV_ORDERS column for column.
                    mstrSql = "INSERT INTO PENDING_DRV_ORDERS SELECT  a.* FROM DRV_ORDERS  AS a, " +
                                " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from DRV_ORDERS c" +
                                " group by c.ORD_ORDER_NO ) as b where " +
                                " a.ORD_SERIAL_NO=b.srl " +
                                " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status <> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //if orderwise flag is true then our caller has provided ordeer number to be deleted and inserted in the pending structure
                else if (orderwise)
                {
                    // Only this order's pending row is replaced. The insert below restores it from
                    // its latest DRV_ORDERS serial, or leaves it out if that serial has status
                    // 'T'.
                    mstrSql = "Delete from pending_drv_orders where ORD_ORDER_NO =" + oiNumber.ToString() + "  ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO PENDING_DRV_ORDERS SELECT  a.* FROM DRV_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from DRV_ORDERS c" +
                             " where c.ORD_ORDER_NO =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO  ) as b" +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status <> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //orderwise flag is false, meaning our we got internalrefid for our processing
                else
                {
                    // Deletes by internal reference id. The insert below groups that id's rows by
                    // order number, so each order tied to the id is restored.
                    mstrSql = "Delete from pending_drv_orders where ORD_INTERNALREFID =" + oiNumber.ToString() + "  ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO PENDING_DRV_ORDERS SELECT  a.* FROM DRV_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from DRV_ORDERS c" +
                             " WHERE c.ORD_INTERNALREFID = " + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b" +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status <> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDownloads", "UpdatePendingDrvOrders", ex, "",
                    clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "",
                    clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Stores downloaded VWAP and OI response entries, and handles only the
        /// TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP transcode. Each sOIResp entry of each list item
        /// becomes one database call with five parameters. A failing entry is logged and skipped so
        /// the remaining entries still run. Errors outside the per-entry call are rethrown, for
        /// example a NullReferenceException from a null sOIResp array.
        /// </summary>
        public void TcpUpdateVwapOIMaster(ref List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_VWAP_OIB_DLOAD_DATA_RESP> lstOI, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            object[] pArr = null;

            try
            {
                // Any other transcode returns without touching the database.
                if (transcode != clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP)
                    return;
                // The loop runs count from 0 to Count - 1, so an empty list makes no calls.
                for (int count = 0; count <= lstOI.Count - 1; count++)
                {
                    // An item whose sOIResp array has length 0 contributes nothing.
                    for (int i = 0; i <= lstOI[count].sOIResp.Length - 1; i++)
                    {
                        if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP)
                        {
                            // The values go in this order: dIntOINum, dNseIncrVWAvgPrice,
                            // dBseIncrVWAvgPrice, iNseIncrVol, iBseIncrVol. A new array is built
                            // for each entry, so anything the call writes back through ref does
                            // not carry over into the next entry.
                            pArr = new object[] { lstOI[count].sOIResp[i].dIntOINum, lstOI[count].sOIResp[i].dNseIncrVWAvgPrice, lstOI[count].sOIResp[i].dBseIncrVWAvgPrice, lstOI[count].sOIResp[i].iNseIncrVol, lstOI[count].sOIResp[i].iBseIncrVol };
                            try
                            {
                                // Only a statement name and the parameters are supplied; the SQL
                                // text argument is empty.
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnVWAPOI", "", ref pArr);
                            }
                            catch (Exception ex)
                            {
                                // The log line holds the whole list item, formatted by
                                // StructureToString, rather than just the failing sOIResp entry,
                                // plus the exception message. The loop then continues with the
                                // next entry.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnOI", "TcpDnOI Record failed: " + clsBALCommon.gobjclsFunction.StructureToString(lstOI[count]) + Environment.NewLine + "Error:" + ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Exchange-aware version of UpdatePendingOrders. The exchange matters only when oiNumber
        /// is 0: 'ALL' rebuilds every row, and any other value rebuilds only the rows whose
        /// ord_exch_id equals it. The order-number and reference-id branches ignore exchange and
        /// behave as in the two-argument overload.
        /// </summary>
        public void UpdatePendingOrders(double oiNumber, bool orderwise, string exchange)
        {
            string mstrSql = string.Empty;
            // Doubles every single quote so the exchange can sit inside a quoted SQL literal; for
            // example, O'X becomes O''X. A null exchange becomes an empty string here.
            string exchangeSql = (exchange ?? string.Empty).Replace("'", "''");
            try
            {

                //default case is for OI=0, then we do not have any information about which order is updated.
                //hence we need to delete complete PendingOrders table and reload it with full record.
                if (oiNumber == 0)
                {
                    // The comparison is exact and case-sensitive. 'all' or a null exchange falls
                    // through to the per-exchange branch, and there a null matches ord_exch_id =
                    // ''.
                    if (exchange == "ALL")
                    {
                        mstrSql = "Delete from pending_orders";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        mstrSql = "INSERT INTO PENDING_ORDERS SELECT  a.* FROM ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from ORDERS c " +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' ";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                    else
                    {
                        // Only this exchange's pending rows are removed, so other exchanges keep
                        // their current rows.
                        mstrSql = "Delete from pending_orders where ord_exch_id ='" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        // The exchange filter appears twice. The subquery uses it to compute the
                        // highest serial per order within that exchange, and the outer query uses
                        // it so that only rows of that exchange are copied. Example: for exchange
                        // X, order 9 has serials 1 and 4 in X, so srl is 4; the serial-4 row is
                        // inserted when its status is not 'T'.
                        mstrSql = "INSERT INTO PENDING_ORDERS SELECT  a.* FROM ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from ORDERS c where c.ord_exch_id = '" + exchangeSql + "'" +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' " +
                                    " and a.ord_exch_id = '" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                }
                //if orderwise flag is true then our caller has provided ordeer number to be deleted and inserted in the pending structure
                else if (orderwise)
                {
                    // The per-order refresh ignores exchange; the order number alone decides which
                    // pending rows are replaced.
                    mstrSql = "Delete from pending_orders WHERE ORD_ORDER_NO = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO PENDING_ORDERS SELECT  a.* FROM ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from ORDERS c " +
                             " where c.ORD_ORDER_NO =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b" +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //orderwise flag is false, meaning our we got internalrefid for our processing
                else
                {
                    // The refresh by reference id also ignores exchange; every order carrying the
                    // id is rebuilt, whichever exchange it belongs to.
                    mstrSql = "Delete from pending_orders WHERE ORD_INTERNALREFID = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO PENDING_ORDERS SELECT  a.* FROM ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from ORDERS c " +
                             " WHERE c.ORD_INTERNALREFID =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b " +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
            }
            catch (Exception ex)
            {
                // Logs under the method name UpdatePendingOrders, the same name the two-argument
                // overload uses, and does not rethrow.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDownloads", "UpdatePendingOrders", ex, "",
                    clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "",
                    clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Exchange-aware rebuild of pending_drv_orders from DRV_ORDERS, following the same branch
        /// rules as the three-argument UpdatePendingOrders. Exchange is used only when oiNumber is
        /// 0, and 'ALL' means every exchange.
        /// </summary>
        public void UpdatePendingDrvOrders(double oiNumber, bool orderwise, string exchange)
        {
            string mstrSql = string.Empty;
            // Single quotes are doubled because the value is placed between quotes in both the
            // delete and the insert of the per-exchange branch.
            string exchangeSql = (exchange ?? string.Empty).Replace("'", "''");
            try
            {

                //default case is for OI=0, then we do not have any information about which order is updated.
                //hence we need to delete complete PendingOrders table and reload it with full record.
                if (oiNumber == 0)
                {
                    // 'ALL' is compared with the raw exchange argument, not with exchangeSql.
                    if (exchange == "ALL")
                    {
                        mstrSql = "Delete from pending_drv_orders";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        mstrSql = "INSERT INTO pending_drv_orders SELECT  a.* FROM DRV_ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from DRV_ORDERS c " +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' ";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                    else
                    {
                        // The delete and the insert must filter on the same exchange so that they
                        // cover the same set of orders. If they differed, some pending rows would
                        // stay stale or be inserted twice.
                        mstrSql = "Delete from pending_drv_orders where ord_exch_id ='" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        mstrSql = "INSERT INTO pending_drv_orders SELECT  a.* FROM DRV_ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from DRV_ORDERS c where c.ord_exch_id = '" + exchangeSql + "'" +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' " +
                                    " and a.ord_exch_id = '" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                }
                //if orderwise flag is true then our caller has provided ordeer number to be deleted and inserted in the pending structure
                else if (orderwise)
                {
                    // Here oiNumber is an order number. The insert restores that order's latest
                    // DRV_ORDERS row unless its status is 'T'.
                    mstrSql = "Delete from pending_drv_orders  WHERE ORD_ORDER_NO = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO pending_drv_orders  SELECT  a.* FROM DRV_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from DRV_ORDERS c " +
                             " where c.ORD_ORDER_NO =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b" +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //orderwise flag is false, meaning our we got internalrefid for our processing
                else
                {
                    // Here oiNumber is an internal reference id. Every order tied to it is deleted
                    // and then restored from its highest serial among the rows carrying that id.
                    mstrSql = "Delete from pending_drv_orders  WHERE ORD_INTERNALREFID = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO pending_drv_orders  SELECT  a.* FROM DRV_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from DRV_ORDERS c " +
                             " WHERE c.ORD_INTERNALREFID =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b " +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDownloads", "UpdatePendingDrvOrders", ex, "",
                    clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "",
                    clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Rebuilds pending_cmd_orders from CMD_ORDERS with the same scopes as the other
        /// exchange-aware methods: full or per exchange when oiNumber is 0, otherwise per order
        /// number or per internal reference id. Errors are logged under UpdatePendingCmdOrders and
        /// not rethrown.
        /// </summary>
        public void UpdatePendingCmdOrders(double oiNumber, bool orderwise, string exchange)
        {
            string mstrSql = string.Empty;
            string exchangeSql = (exchange ?? string.Empty).Replace("'", "''");
            try
            {

                //default case is for OI=0, then we do not have any information about which order is updated.
                //hence we need to delete complete PendingOrders table and reload it with full record.
                if (oiNumber == 0)
                {
                    // 'ALL' clears and reloads the whole table; any other value, including null,
                    // takes the per-exchange branch.
                    if (exchange == "ALL")
                    {
                        mstrSql = "Delete from pending_cmd_orders";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        mstrSql = "INSERT INTO pending_cmd_orders SELECT  a.* FROM CMD_ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from CMD_ORDERS c " +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' ";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                    else
                    {
                        // Rows of other exchanges are left as they are.
                        mstrSql = "Delete from pending_cmd_orders where ord_exch_id ='" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        // Because a.* is used without a column list, pending_cmd_orders must match
                        // CMD_ORDERS column for column. The subquery and the outer query both
                        // repeat the exchange filter.
                        mstrSql = "INSERT INTO pending_cmd_orders SELECT  a.* FROM CMD_ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from CMD_ORDERS c where c.ord_exch_id = '" + exchangeSql + "'" +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' " +
                                    " and a.ord_exch_id = '" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                }
                //if orderwise flag is true then our caller has provided ordeer number to be deleted and inserted in the pending structure
                else if (orderwise)
                {
                    // Replaces only this order's pending row, whatever its exchange. The order is
                    // left out if its latest serial has status 'T'.
                    mstrSql = "Delete from pending_cmd_orders  WHERE ORD_ORDER_NO = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO pending_cmd_orders  SELECT  a.* FROM CMD_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from CMD_ORDERS c " +
                             " where c.ORD_ORDER_NO =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b" +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //orderwise flag is false, meaning our we got internalrefid for our processing
                else
                {
                    // Every order whose rows carry this reference id is removed and then rebuilt
                    // from its highest serial among those rows.
                    mstrSql = "Delete from pending_cmd_orders  WHERE ORD_INTERNALREFID = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO pending_cmd_orders  SELECT  a.* FROM CMD_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from CMD_ORDERS c " +
                             " WHERE c.ORD_INTERNALREFID =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b " +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
            }
            catch (Exception ex)
            {
                // A failure in either statement is only logged. If the delete has already run, the
                // affected orders stay out of pending_cmd_orders until the next rebuild.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDownloads", "UpdatePendingCmdOrders", ex, "",
                    clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "",
                    clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Rebuilds pending_cdx_orders from CDX_ORDERS with the same scopes as the other
        /// exchange-aware methods. Unlike UpdCDXPendOrd, it copies a.* without a column list,
        /// places the quote-doubled exchange in the SQL text, and logs failures instead of passing
        /// them to the caller.
        /// </summary>
        public void UpdatePendingCdxOrders(double oiNumber, bool orderwise, string exchange)
        {
            string mstrSql = string.Empty;
            string exchangeSql = (exchange ?? string.Empty).Replace("'", "''");
            try
            {

                //default case is for OI=0, then we do not have any information about which order is updated.
                //hence we need to delete complete PendingOrders table and reload it with full record.
                if (oiNumber == 0)
                {
                    // An exact 'ALL' rebuilds every exchange; for that exchange-wide case,
                    // UpdCDXPendOrd is the parameterised alternative.
                    if (exchange == "ALL")
                    {
                        mstrSql = "Delete from pending_cdx_orders";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        mstrSql = "INSERT INTO pending_cdx_orders SELECT  a.* FROM CDX_ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from CDX_ORDERS c " +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' ";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                    else
                    {
                        // Only this exchange's rows are cleared, so the insert below must use the
                        // same exchange value.
                        mstrSql = "Delete from pending_cdx_orders where ord_exch_id ='" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                        // The highest serial is computed within the exchange, and the outer filter
                        // keeps only that exchange's rows. Example: order 12 has serials 2 and 5
                        // on exchange Y, so srl is 5; the serial-5 row is inserted unless its
                        // status is 'T'.
                        mstrSql = "INSERT INTO pending_cdx_orders SELECT  a.* FROM CDX_ORDERS  AS a, " +
                                    " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO as ord from CDX_ORDERS c where c.ord_exch_id = '" + exchangeSql + "'" +
                                    " group by c.ORD_ORDER_NO ) as b where " +
                                    " a.ORD_SERIAL_NO=b.srl " +
                                    " and a.ORD_ORDER_NO=b.ord and a.ord_status<> 'T' " +
                                    " and a.ord_exch_id = '" + exchangeSql + "'";
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    }
                }
                //if orderwise flag is true then our caller has provided ordeer number to be deleted and inserted in the pending structure
                else if (orderwise)
                {
                    // oiNumber is an order number here; exchange plays no part in this branch.
                    mstrSql = "Delete from pending_cdx_orders  WHERE ORD_ORDER_NO = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO pending_cdx_orders  SELECT  a.* FROM CDX_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from CDX_ORDERS c " +
                             " where c.ORD_ORDER_NO =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b" +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
                //orderwise flag is false, meaning our we got internalrefid for our processing
                else
                {
                    // oiNumber is an internal reference id here; every order carrying it is
                    // refreshed, whatever its exchange.
                    mstrSql = "Delete from pending_cdx_orders  WHERE ORD_INTERNALREFID = " + oiNumber.ToString() + " ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                    mstrSql = "INSERT INTO pending_cdx_orders  SELECT  a.* FROM CDX_ORDERS  AS a, " +
                             " ( select max(c.ord_serial_no) as srl, c.ORD_ORDER_NO from CDX_ORDERS c " +
                             " WHERE c.ORD_INTERNALREFID =" + oiNumber.ToString() + " group by c.ORD_ORDER_NO ) as b " +
                             " where " +
                             " a.ORD_SERIAL_NO=b.srl " +
                             " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ord_status<> 'T' ";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(mstrSql);
                }
            }
            catch (Exception ex)
            {
                // Logs under UpdatePendingCdxOrders and returns normally, so the caller is not
                // told that the rebuild failed.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDownloads", "UpdatePendingCdxOrders", ex, "",
                    clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "",
                    clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }
    }
}
