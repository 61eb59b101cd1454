/*
 * Copies downloaded trade-allocation records and derivative order responses into local SQLite
 * tables, with one insert per record. Each method walks its list in order and builds a positional
 * value array whose slots follow the column list of its insert. It runs that insert through
 * clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery. A failed insert is logged with the record's text
 * form and the loop moves on. Any exception raised outside that inner try, including one thrown
 * while the array is built, ends the loop and is rethrown to the caller. The order method then
 * refreshes derived data through UpdDrvSecDtls and UpdDrvPendOrd, once per call and after the
 * loop.
 */
using System;
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class clsDownloads
    {

        /// <summary>
        /// Inserts every allocation in the list as a new TRD_ALLOC row. The list is only read,
        /// never changed or reassigned, even though it is passed by ref. With an empty list nothing
        /// is written and nothing is logged. With a null list, reading Count throws, and the catch
        /// at the end rethrows that exception. Nothing checks for rows already present, so the same
        /// list passed twice is inserted twice, and the outcome then depends on the table's
        /// constraints.
        /// </summary>
        public void TcpUpdateTrdAlloc(ref List<SUB_TRADE_ALLOCATION_REQ> lstTrdAlloc)
        {
            // Declared outside the loop but assigned a new array for each record, so whatever
            // ExecuteNonQuery does to the array through ref cannot leak into the next record's
            // values.
            object[] arrObj = null;
            try
            {
                // icnt <= Count - 1 is the same bound as icnt < Count. For an empty list the bound
                // is -1, so the body never runs.
                for (int icnt = 0; icnt <= lstTrdAlloc.Count - 1; icnt++)
                {
                    // Twenty values for the twenty columns, in the same order. Two of them feed
                    // columns with other names: TRD_ALLOC_EXCH_ORDER_NO fills
                    // TRD_ALLOC_EXCHANGE_ORDER_NO, and TRD_ALLOC_DATE_TIME fills TRD_ALLOC_TIME.
                    // String-like fields go through getString and then Trim, so stray spaces are
                    // removed before storage, while the numeric and indicator fields are passed
                    // unchanged. This array is built outside the inner try, so an exception here
                    // is not logged per record; it ends the whole loop and leaves earlier rows
                    // already inserted.
                    arrObj = new object[]{
                        lstTrdAlloc[icnt].TRD_ALLOC_INTERNALREFID,lstTrdAlloc[icnt].TRD_ALLOC_ORDER_NO,clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_EXCH_ORDER_NO).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_SECURITY_ID).Trim(),lstTrdAlloc[icnt].TRD_ALLOC_BS_IND,
                        lstTrdAlloc[icnt].TRD_ALLOC_PRODUCT_ID,lstTrdAlloc[icnt].TRD_ALLOC_SERIAL_NO,clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_EXCH_ID).Trim(),
                        lstTrdAlloc[icnt].TRD_ALLOC_SEGMENT_ID,clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_OLD_CLIENT_ID).Trim(),                        
                        clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_NEW_CLIENT_ID).Trim(),lstTrdAlloc[icnt].TRD_ALLOC_PER,
                        lstTrdAlloc[icnt].TRD_ALLOC_QTY,lstTrdAlloc[icnt].TRD_ALLOC_WAP,
                        clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_REMARKS).Trim(),lstTrdAlloc[icnt].TRD_ALLOC_STATUS,
                        clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_DATE_TIME).Trim(),clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_DLR_ENTITY_ID).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstTrdAlloc[icnt].TRD_ALLOC_DLR_USER_ID).Trim(),lstTrdAlloc[icnt].TRD_ALLOC_CHARGE_PCT
                    };

                    // This inner try keeps one bad record from stopping the batch. Only failures
                    // from the insert itself are caught here.
                    try
                    {
                        // The values are supplied in the same order as the @ placeholders in the
                        // statement. Adding, removing or reordering a column means changing the
                        // column list, the placeholder list and the array together, or values land
                        // in the wrong columns.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnTrdAlloc", "insert into TRD_ALLOC (TRD_ALLOC_INTERNALREFID , TRD_ALLOC_ORDER_NO , TRD_ALLOC_EXCHANGE_ORDER_NO , TRD_ALLOC_SECURITY_ID , TRD_ALLOC_BS_IND , TRD_ALLOC_PRODUCT_ID , TRD_ALLOC_SERIAL_NO , TRD_ALLOC_EXCH_ID , TRD_ALLOC_SEGMENT_ID , TRD_ALLOC_OLD_CLIENT_ID , TRD_ALLOC_NEW_CLIENT_ID , TRD_ALLOC_PER , TRD_ALLOC_QTY , TRD_ALLOC_WAP , TRD_ALLOC_REMARKS , TRD_ALLOC_STATUS , TRD_ALLOC_TIME , TRD_ALLOC_DLR_ENTITY_ID , TRD_ALLOC_DLR_USER_ID , TRD_ALLOC_CHARGE_PCT ) values  (  @TRD_ALLOC_INTERNALREFID ,  @TRD_ALLOC_ORDER_NO ,  @TRD_ALLOC_EXCHANGE_ORDER_NO ,  @TRD_ALLOC_SECURITY_ID ,  @TRD_ALLOC_BS_IND ,  @TRD_ALLOC_PRODUCT_ID ,  @TRD_ALLOC_SERIAL_NO ,  @TRD_ALLOC_EXCH_ID ,  @TRD_ALLOC_SEGMENT_ID ,  @TRD_ALLOC_OLD_CLIENT_ID ,  @TRD_ALLOC_NEW_CLIENT_ID ,  @TRD_ALLOC_PER ,  @TRD_ALLOC_QTY ,  @TRD_ALLOC_WAP ,  @TRD_ALLOC_REMARKS ,  @TRD_ALLOC_STATUS ,  @TRD_ALLOC_TIME ,  @TRD_ALLOC_DLR_ENTITY_ID ,  @TRD_ALLOC_DLR_USER_ID ,  @TRD_ALLOC_CHARGE_PCT  )",
                            ref arrObj);
                    }
                    catch (Exception ex)
                    {
                        // A failed record is written to the LOGTWS log with its full text form and
                        // the error message, and is then skipped. It is not retried, and the
                        // caller gets no sign that it was dropped.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpTrdAlloc", "TcpTrdAlloc Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstTrdAlloc[icnt]) + Environment.NewLine + "Error:" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the per-record catch, such as a null list or
                // an exception while building the array. Rows inserted before the failure are
                // kept.
                throw ex;
            }
        }

        /// <summary>
        /// Inserts each order response as a DRV_ORDERS row. Once every record has been tried, it
        /// refreshes security details and then the pending-order data for the two exchange codes.
        /// The list is only read. An empty list still triggers all three refresh calls, because
        /// they sit after the loop rather than inside it.
        /// </summary>
        public void TcpUpdateDrvOrders(ref List<INT_ORDERS_UPD_RESP> lstOrdResp)
        {
            // Declared at method scope and reused as the loop index.
            int icnt = 0;
            // A new array is assigned on each pass, so values cannot carry over from the previous
            // order.
            object[] arrOrders = null;
            try
            {
                // Visits the responses in list order. The same bound rule as the allocation loop
                // applies: for Count 0 the bound is -1, so the body is skipped.
                for (icnt = 0; icnt <= lstOrdResp.Count - 1; icnt++)
                {
                    // The order of this array must match the column list of the insert below, slot
                    // for slot. Some columns take values whose names differ from the column:
                    // SessionType fills ORD_Origin. OrdBobBasketType fills both
                    // ORD_BOB_BASKET_TYPE and ORD_Reserved. LAST_UPDT_TIME is GetUnixDate of the
                    // trade time, not the time of this call. The date fields go through
                    // ConvertToDateTime and are stored as strings in the current culture's format.
                    // Every field is read through SubOrder.SubOrdersDetail. If either of these is
                    // missing, an exception is raised while the array is built.
                    arrOrders = new object[]{
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrderNo,lstOrdResp[icnt].SubOrder.SubOrdersDetail.SerialNo,clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrderType).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.OpenClose).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.CoverUncover).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.LegNo).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.SecurityId).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.MktType).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.BookType).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.exchid).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.EntityId).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.ExchOrderNo).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.clientid).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.BuySellInd).Trim(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.Transcode,clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.status).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.ProductID).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.SessionType).Trim(),        
                        clsBALCommon.ConvertToDateTime(lstOrdResp[icnt].SubOrder.EntryDate).ToString(),clsBALCommon.ConvertToDateTime(lstOrdResp[icnt].SubOrder.OrderTime).ToString(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.QtyOriginal,lstOrdResp[icnt].SubOrder.SubOrdersDetail.QtyRemaining,lstOrdResp[icnt].SubOrder.SubOrdersDetail.QtyDisc,
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.QtyDiscRemaining,lstOrdResp[icnt].SubOrder.SubOrdersDetail.QtyFilledToday,
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrderPrice,lstOrdResp[icnt].SubOrder.SubOrdersDetail.TriggerPrice,                        
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.SpreadPriceDiff,lstOrdResp[icnt].SubOrder.SubOrdersDetail.DiscQtyFlg,
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.GtcFlg).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.DayFlg).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.IocFlg).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.MINFillFlg).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.MktFlg).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.StopLossFlg).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.MITFlg).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.AonFlg).Trim(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.GoodTillDays,clsBALCommon.ConvertToDateTime(lstOrdResp[icnt].SubOrder.GoodTillDate).ToString(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.Acccode).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.UmUserId).Trim(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.MinFillQty,lstOrdResp[icnt].SubOrder.SubOrdersDetail.SettlementDays,
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.CompetitorPeriod,lstOrdResp[icnt].SubOrder.SubOrdersDetail.SolicitorPeriod,
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.Proclient).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.ParticipantType).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.ParticipantCode).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.CounterBrokerCode).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.CustodianCode).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.Settler).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.Remarks).Trim(),lstOrdResp[icnt].SubOrder.SubOrdersDetail.ErrCode,
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.SourceFlg).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.GiveUpFlg).Trim(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdExchTradeNo,lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdSerialNo,lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdTransCode,
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdStatus).Trim(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdTradeQty,lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdTradePrice,
                        clsBALCommon.ConvertToDateTime(lstOrdResp[icnt].SubOrder.TradeTime).ToString(),
                        clsBALCommon.ConvertToDateTime(lstOrdResp[icnt].SubOrder.TrdLastModifyTime).ToString(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdModifyingClientId).Trim(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdTrdSeqNo,lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdBobBasketOrderNum,clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.ClientSettlemenType,lstOrdResp[icnt].SubOrder.SubOrdersDetail.OIRefNumber,
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.D2C1Flag).Trim(),clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.RetailFlag).Trim(),
                        clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(),clsBALCommon.gobjclsFunction.GetUnixDate(clsBALCommon.ConvertToDateTime(lstOrdResp[icnt].SubOrder.TradeTime)),
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.Leg2Price,lstOrdResp[icnt].SubOrder.SubOrdersDetail.TrailPrice,lstOrdResp[icnt].SubOrder.SubOrdersDetail.TrailAmt,
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.BookProfit,lstOrdResp[icnt].SubOrder.SubOrdersDetail.ATOrderType,
                        lstOrdResp[icnt].SubOrder.SubOrdersDetail.TrailingOrderRefID,clsBALCommon.gobjclsFunction.getString(lstOrdResp[icnt].SubOrder.SubOrdersDetail.TrlAtMktFlag).Trim()
                    };

                    // Catches failures from this order's insert only, so the remaining orders are
                    // still tried.
                    try
                    {
                        // The long column list and the matching placeholder list must stay in step
                        // with the array above. A column added to one list and not to the other
                        // two shifts every later value into the wrong slot.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnDrvOrders", "insert into DRV_ORDERS ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_client_id , ORD_buy_sell_ind , ORD_TRANS_CODE , ORD_STATUS , ORD_ProductID , ORD_Origin , ORD_ENTRY_DATE , ORD_order_time , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_trigger_Price , ORD_SPREAD_PRICE_DIFF , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_good_till_date , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_INTERNALREFID , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_Reserved , LAST_UPDT_TIME , ORD_LEG2_PRICE , ORD_TRAIL_PRICE , ORD_TRAIL_AMOUNT , ORD_BOOK_PROFIT , ORD_AT_ORDER_TYPE , ORD_TRL_ORD_REFID , ORD_TRL_AT_MKT_FLAG) values (  @ORD_ORDER_NO ,  @ORD_SERIAL_NO ,  @ORD_ORDER_TYPE ,  @ORD_OPEN_CLOSE ,  @ORD_COVER_UNCOVER ,  @ORD_LEG_NO ,  @ORD_SEM_SMST_SECURITY_ID ,  @ORD_BTM_EMM_MKT_TYPE ,  @ORD_BTM_BOOK_TYPE ,  @ORD_EXCH_ID ,  @ORD_EPM_EM_ENTITY_ID ,  @ORD_EXCH_ORDER_NO ,  @ORD_client_id ,  @ORD_buy_sell_ind ,  @ORD_TRANS_CODE ,  @ORD_STATUS ,  @ORD_ProductID ,  @ORD_Origin ,  @ORD_ENTRY_DATE ,  @ORD_order_time ,  @ORD_QTY_ORIGINAL ,  @ORD_QTY_REMAINING ,  @ORD_QTY_DISC ,  @ORD_QTY_DISC_REMAINING ,  @ORD_QTY_FILLED_TODAY ,  @ORD_ORDER_PRICE ,  @ORD_trigger_Price ,  @ORD_SPREAD_PRICE_DIFF ,  @ORD_DISC_QTY_FLG ,  @ORD_GTC_FLG ,  @ORD_DAY_FLG ,  @ORD_IOC_FLG ,  @ORD_MIN_FILL_FLG ,  @ORD_MKT_FLG ,  @ORD_STOP_LOSS_FLG ,  @ORD_MIT_FLG ,  @ORD_AON_FLG ,  @ORD_GOOD_TILL_DAYS ,  @ORD_good_till_date ,  @ORD_ACC_CODE ,  @ORD_UM_USER_ID ,  @ORD_MIN_FILL_QTY ,  @ORD_SETTLEMENT_DAYS ,  @ORD_COMPETITOR_PERIOD ,  @ORD_SOLICITOR_PERIOD ,  @ORD_PRO_CLIENT ,  @ORD_PARTICIPANT_TYPE ,  @ORD_PARTICIPANT_CODE ,  @ORD_COUNTER_BROKER_CODE ,  @ORD_CUSTODIAN_CODE ,  @ORD_SETTLER ,  @ORD_REMARKS ,  @ORD_ERROR_CODE ,  @ORD_SOURCE_FLG ,  @ORD_GIVE_UP_FLG ,  @ORD_TRD_EXCH_TRADE_NO ,  @ORD_TRD_SERIAL_NO ,  @ORD_TRD_TRANS_CODE ,  @ORD_TRD_STATUS ,  @ORD_TRD_TRADE_QTY ,  @ORD_TRD_TRADE_PRICE ,  @ORD_TRD_TRADE_TIME ,  @ORD_TRD_LAST_MODIFY_TIME ,  @ORD_TRD_MODIFYING_CLIENT_ID ,  @ORD_TRD_SEQ_NO ,  @ORD_ORD_BOB_BASKET_ORD_NO ,  @ORD_BOB_BASKET_TYPE ,  @ORD_CLIENT_SETTLEMENT_TYPE ,  @ORD_INTERNALREFID ,  @ORD_D2C1FLAG ,  @ORD_RETAILFIFLAG ,  @ORD_Reserved ,  @LAST_UPDT_TIME ,  @ORD_LEG2_PRICE ,  @ORD_TRAIL_PRICE ,  @ORD_TRAIL_AMOUNT ,  @ORD_BOOK_PROFIT ,  @ORD_AT_ORDER_TYPE ,  @ORD_TRL_ORD_REFID , @ORD_TRL_AT_MKT_FLAG ) ",
                            ref arrOrders);

                    }
                    catch (Exception ex)
                    {
                        // Logged under LOGTWS with the whole response structure, which includes
                        // the SubOrder data used to build the row. That record is not stored and
                        // processing continues with the next one.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnDrvOrders", "TcpDnDrvOrders Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstOrdResp[icnt]) + Environment.NewLine + "Error:" + ex.Message);
                    }
                }
                // Runs once per call, after all inserts have been tried, whether or not any of
                // them failed. It does not run if building an array threw, because that exception
                // jumps straight to the outer catch.
                UpdDrvSecDtls();
                // NSE is refreshed first and BSE second. Each call sits outside the per-record
                // catch, so an exception from either one skips whatever follows and is rethrown to
                // the caller, while the orders already inserted stay in the table.
                UpdDrvPendOrd("NSE");
                UpdDrvPendOrd("BSE");
            }
            catch (Exception ex)
            {
                // Passes on errors from building the arrays or from the three refresh calls.
                // Per-record insert errors never reach this point, because the inner catch has
                // already logged them.
                throw ex;
            }
        }
    }
}
