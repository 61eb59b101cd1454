/*
 * Copies a batch of old-format derivative order responses into the local DRV_ORDERS table, with
 * one insert per response, and then runs follow-up updates. TcpUpdateDrvOrdersOld walks the list
 * by index and flattens each response's SubOrder and SubOrdersDetail into a parameter array. It
 * hands that array and the insert text to the shared gobjSqlLiteDB object under the name
 * "mstrTcpDnDrvOrders". A failed insert is logged with the whole response and the loop moves on to
 * the next one, so one bad record does not stop the batch. After every record has been tried, it
 * calls UpdDrvSecDtls, then UpdDrvPendOrd for NSE and then for BSE.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.Collections.Generic;

namespace RaldeVia.MiraVex
{
    public partial class clsDownloads
    {
        /// <summary>
        /// The shown code neither reassigns the list nor adds or removes items, although it is
        /// passed by ref. For example, three responses where the second insert throws give two
        /// inserted rows and one log entry, followed by the three follow-up calls. An empty list
        /// inserts nothing but still runs all three follow-up calls.
        /// </summary>
        public void TcpUpdateDrvOrdersOld(ref List<INT_ORDERS_UPD_RESP_OLD> lstOrdResp)
        {
            // The index is shared by the loop header, the parameter array and the inner catch,
            // which uses it to pick the response whose insert failed.
            int i = 0;
            // The outer try covers the whole method. A null list throws at Count, and errors
            // raised while building paParam or inside UpdDrvSecDtls or UpdDrvPendOrd are not
            // handled per row. All of these reach the catch at the end and are thrown again to the
            // caller.
            try
            {
                // The bound i <= Count - 1 is the same as i < Count. When Count is 0, the test 0
                // <= -1 is false, so the body never runs and the method goes straight to the
                // follow-up calls.
                for (i = 0; i <= lstOrdResp.Count - 1; i++)
                {
                    // Values are listed in exactly the order of the column list in the insert
                    // below. Adding, removing or moving one shifts every value after it into the
                    // wrong column. SessionType goes into ORD_Origin. OrdBobBasketType is used
                    // twice, for ORD_BOB_BASKET_TYPE and for ORD_Reserved. LAST_UPDT_TIME is
                    // TradeTime converted by GetUnixDate, not the time of the insert. The last
                    // seven values fill LEG2 price, trail price, trail amount, book profit, AT
                    // order type and trail order ref id with 0, and the trail-at-market flag with
                    // 'N'. Date fields are turned into strings with DateTime.ToString(), so their
                    // text follows the current culture.
                    object[] paParam = { lstOrdResp[i].SubOrder.SubOrdersDetail.OrderNo, lstOrdResp[i].SubOrder.SubOrdersDetail.SerialNo, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.OrderType).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.OpenClose).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.CoverUncover).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.LegNo).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.SecurityId).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.MktType).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.BookType).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.exchid).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.EntityId).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.ExchOrderNo).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.clientid).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.BuySellInd).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.Transcode, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.status).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.ProductID).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.SessionType).Trim(), clsBALCommon.ConvertToDateTime(lstOrdResp[i].SubOrder.EntryDate).ToString(), clsBALCommon.ConvertToDateTime(lstOrdResp[i].SubOrder.OrderTime).ToString(), lstOrdResp[i].SubOrder.SubOrdersDetail.QtyOriginal, lstOrdResp[i].SubOrder.SubOrdersDetail.QtyRemaining, lstOrdResp[i].SubOrder.SubOrdersDetail.QtyDisc, lstOrdResp[i].SubOrder.SubOrdersDetail.QtyDiscRemaining, lstOrdResp[i].SubOrder.SubOrdersDetail.QtyFilledToday, lstOrdResp[i].SubOrder.SubOrdersDetail.OrderPrice, lstOrdResp[i].SubOrder.SubOrdersDetail.TriggerPrice, lstOrdResp[i].SubOrder.SubOrdersDetail.SpreadPriceDiff, lstOrdResp[i].SubOrder.SubOrdersDetail.DiscQtyFlg, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.GtcFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.DayFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.IocFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.MINFillFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.MktFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.StopLossFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.MITFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.AonFlg).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.GoodTillDays, clsBALCommon.ConvertToDateTime(lstOrdResp[i].SubOrder.GoodTillDate).ToString(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.Acccode).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.UmUserId).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.MinFillQty, lstOrdResp[i].SubOrder.SubOrdersDetail.SettlementDays, lstOrdResp[i].SubOrder.SubOrdersDetail.CompetitorPeriod, lstOrdResp[i].SubOrder.SubOrdersDetail.SolicitorPeriod, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.Proclient).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.ParticipantType).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.ParticipantCode).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.CounterBrokerCode).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.CustodianCode).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.Settler).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.Remarks).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.ErrCode, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.SourceFlg).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.GiveUpFlg).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdExchTradeNo, lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdSerialNo, lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTransCode, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdStatus).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTradeQty, lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTradePrice, clsBALCommon.ConvertToDateTime(lstOrdResp[i].SubOrder.TradeTime).ToString(), clsBALCommon.ConvertToDateTime(lstOrdResp[i].SubOrder.TrdLastModifyTime).ToString(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdModifyingClientId).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdSeqNo, lstOrdResp[i].SubOrder.SubOrdersDetail.OrdBobBasketOrderNum, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(), lstOrdResp[i].SubOrder.SubOrdersDetail.ClientSettlemenType, lstOrdResp[i].SubOrder.SubOrdersDetail.OIRefNumber, clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.D2C1Flag).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.RetailFlag).Trim(), clsBALCommon.gobjclsFunction.getString(lstOrdResp[i].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(), clsBALCommon.gobjclsFunction.GetUnixDate(clsBALCommon.ConvertToDateTime(lstOrdResp[i].SubOrder.TradeTime)), 0, 0, 0, 0, 0, 0, 'N' };
                    // The inner try wraps only the insert, so a database error on one row is
                    // logged and the loop continues with i + 1. Exceptions thrown while building
                    // paParam, for example by ConvertToDateTime or getString, are outside this
                    // try. They fall to the outer catch and end the batch, and rows inserted
                    // earlier in the loop stay in place.
                    try
                    {
                        // This runs once per response with the same statement text, the same name,
                        // and a paParam array freshly built for that row and passed by ref.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnDrvOrders",
                            @"insert into DRV_ORDERS ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_client_id , ORD_buy_sell_ind , ORD_TRANS_CODE , ORD_STATUS , ORD_ProductID , ORD_Origin , ORD_ENTRY_DATE , ORD_order_time , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_trigger_Price , ORD_SPREAD_PRICE_DIFF , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_good_till_date , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_INTERNALREFID , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_Reserved , LAST_UPDT_TIME , ORD_LEG2_PRICE , ORD_TRAIL_PRICE , ORD_TRAIL_AMOUNT , ORD_BOOK_PROFIT , ORD_AT_ORDER_TYPE , ORD_TRL_ORD_REFID , ORD_TRL_AT_MKT_FLAG) values (  @ORD_ORDER_NO ,  @ORD_SERIAL_NO ,  @ORD_ORDER_TYPE ,  @ORD_OPEN_CLOSE ,  @ORD_COVER_UNCOVER ,  @ORD_LEG_NO ,  @ORD_SEM_SMST_SECURITY_ID ,  @ORD_BTM_EMM_MKT_TYPE ,  @ORD_BTM_BOOK_TYPE ,  @ORD_EXCH_ID ,  @ORD_EPM_EM_ENTITY_ID ,  @ORD_EXCH_ORDER_NO ,  @ORD_client_id ,  @ORD_buy_sell_ind ,  @ORD_TRANS_CODE ,  @ORD_STATUS ,  @ORD_ProductID ,  @ORD_Origin ,  @ORD_ENTRY_DATE ,  @ORD_order_time ,  @ORD_QTY_ORIGINAL ,  @ORD_QTY_REMAINING ,  @ORD_QTY_DISC ,  @ORD_QTY_DISC_REMAINING ,  @ORD_QTY_FILLED_TODAY ,  @ORD_ORDER_PRICE ,  @ORD_trigger_Price ,  @ORD_SPREAD_PRICE_DIFF ,  @ORD_DISC_QTY_FLG ,  @ORD_GTC_FLG ,  @ORD_DAY_FLG ,  @ORD_IOC_FLG ,  @ORD_MIN_FILL_FLG ,  @ORD_MKT_FLG ,  @ORD_STOP_LOSS_FLG ,  @ORD_MIT_FLG ,  @ORD_AON_FLG ,  @ORD_GOOD_TILL_DAYS ,  @ORD_good_till_date ,  @ORD_ACC_CODE ,  @ORD_UM_USER_ID ,  @ORD_MIN_FILL_QTY ,  @ORD_SETTLEMENT_DAYS ,  @ORD_COMPETITOR_PERIOD ,  @ORD_SOLICITOR_PERIOD ,  @ORD_PRO_CLIENT ,  @ORD_PARTICIPANT_TYPE ,  @ORD_PARTICIPANT_CODE ,  @ORD_COUNTER_BROKER_CODE ,  @ORD_CUSTODIAN_CODE ,  @ORD_SETTLER ,  @ORD_REMARKS ,  @ORD_ERROR_CODE ,  @ORD_SOURCE_FLG ,  @ORD_GIVE_UP_FLG ,  @ORD_TRD_EXCH_TRADE_NO ,  @ORD_TRD_SERIAL_NO ,  @ORD_TRD_TRANS_CODE ,  @ORD_TRD_STATUS ,  @ORD_TRD_TRADE_QTY ,  @ORD_TRD_TRADE_PRICE ,  @ORD_TRD_TRADE_TIME ,  @ORD_TRD_LAST_MODIFY_TIME ,  @ORD_TRD_MODIFYING_CLIENT_ID ,  @ORD_TRD_SEQ_NO ,  @ORD_ORD_BOB_BASKET_ORD_NO ,  @ORD_BOB_BASKET_TYPE ,  @ORD_CLIENT_SETTLEMENT_TYPE ,  @ORD_INTERNALREFID ,  @ORD_D2C1FLAG ,  @ORD_RETAILFIFLAG ,  @ORD_Reserved ,  @LAST_UPDT_TIME ,  @ORD_LEG2_PRICE ,  @ORD_TRAIL_PRICE ,  @ORD_TRAIL_AMOUNT ,  @ORD_BOOK_PROFIT ,  @ORD_AT_ORDER_TYPE ,  @ORD_TRL_ORD_REFID , @ORD_TRL_AT_MKT_FLAG ) ", ref paParam);
                    }
                    catch (Exception objE)
                    {
                        // The log entry joins the full response, rendered as text by
                        // StructureToString, with the exception message on a new line, under
                        // LOGTWS and the tag TcpDnDrvOrders. The exception is not rethrown, so the
                        // caller gets no sign that this row is missing.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnDrvOrders", "TcpDnDrvOrders Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstOrdResp[i]) + Environment.NewLine + "Error:" + objE.Message);
                    }
                }
                // These three calls run once per batch, after the loop has finished, not once per
                // row. They run even when some or all of the inserts failed. UpdDrvSecDtls comes
                // first, then NSE is updated before BSE, and an exception in any of them skips the
                // calls after it.
                UpdDrvSecDtls();
                //for NSE
                UpdDrvPendOrd("NSE");
                // for BSE
                UpdDrvPendOrd("BSE");

            }
            catch (Exception ex)
            {
                // Passes the failure on to the caller of TcpUpdateDrvOrdersOld. Work finished
                // before the failure, such as inserted rows or follow-up calls that already
                // completed, is not undone here.
                throw ex;
            }
        }

    }
}
