/*
 * Copies lists of equity order update records into the ORDERS table of the local database held by
 * clsBALCommon.gobjSqlLiteDB, one insert per record. TcpUpdateEqOrders reads every column from the
 * record, including the trailing stop-loss fields. TcpUpdateEqOrdersOld runs the same 76-column
 * insert but writes fixed values into the last seven columns. In both, each record is flattened
 * into an object array whose order mirrors the insert's column list, with text fields trimmed and
 * time fields converted through clsBALCommon.ConvertToDateTime. A record whose insert throws is
 * logged with its full contents and skipped, while a failure anywhere else in the method ends the
 * loop and reaches the caller.
 */
using System;
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer;
using System.Data.Odbc;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace RaldeVia.MiraVex
{
    public partial class clsDownloads
    {
        /// <summary>
        /// Inserts one ORDERS row per element of lstEqOrdResp, in list order, reading every value
        /// from the element's SubOrder and SubOrder.SubOrdersDetail. The list is taken by ref but
        /// is only read: it is never reassigned, added to or removed from here, so the caller's
        /// list is unchanged afterwards. An empty list inserts nothing. This method opens no
        /// transaction, so rows inserted before a later failure stay in the table.
        /// </summary>
        public void TcpUpdateEqOrders(ref List<InteractiveStructure.INT_EQU_ORDERS_UPD_RESP> lstEqOrdResp)
        {
            // Declared outside the loop but replaced with a fresh array on every pass. The array
            // handed by ref to ExecuteNonQuery for one record is therefore never reused for the
            // next, and whatever the helper does to it cannot leak into later rows.
            object[] param = null;
            // The outer try only rethrows. Anything that fails outside the per-record insert stops
            // processing of the remaining records and surfaces to the caller. Examples are reading
            // Count on a null list, or an exception raised while reading a record's fields to
            // build the value array.
            try
            {
                // The bound i <= Count - 1 is the same as i < Count. With three records, i takes
                // 0, 1 and 2; with none, the body never runs. Each field is read by indexing
                // lstEqOrdResp[i] again, so every value in one array comes from the same element.
                for (int i = 0; i <= lstEqOrdResp.Count - 1; i++)
                {
                    // Builds 76 values in exactly the column order of the insert below. The array
                    // carries no names, so adding or moving a column means changing the value at
                    // the same index. Some pairings are not obvious: SessionType fills ORD_Origin,
                    // SecSeriesInd fills ORD_series, OIRefNumber fills ORD_INTERNALREFID and
                    // Basket fills ORD_BOB_BASKET_ORD_NO. TradeTime is used twice: as ToString()
                    // text for ORD_TRADE_TIME, and through GetUnixDate for LAST_UPDT_TIME. Text
                    // fields go through getString and then Trim, so "ABC   " is stored as "ABC".
                    // Numeric fields are boxed as they are.
                    param = new object[]
                    {
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrderNo,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.SerialNo,
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.SecurityId).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.MktType).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.BookType).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.exchid).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.EntityId).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.ExchOrderNo).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.clientid).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.BuySellInd).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.Transcode,
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.status).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.ProductID).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.SessionType ).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.SecSeriesInd ).Trim(),
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.EntryDate).ToString(),
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.OrderTime).ToString(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyOriginal,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyRemaining,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyDisc,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyDiscRemaining,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyFilledToday,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrderPrice,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.TriggerPrice,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.DiscQtyFlg,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.GtcFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.DayFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.IocFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.MINFillFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.MktFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.StopLossFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.AonFlg).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.GoodTillDays,
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.GoodTillDate).ToString(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.AuctionNo,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.Acccode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.UmUserId ).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.MinFillQty,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.SettlementDays,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.CompetitorPeriod,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.SolicitorPeriod,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.Proclient).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.ParticipantType).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.ParticipantCode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.CounterBrokerCode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.CustodianCode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.Settler).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].SubOrder.SubOrdersDetail.Remarks).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.SourceFlg).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OIRefNumber,
                                                              clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].SubOrder.SubOrdersDetail.D2C1Flag).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.RetailFlag).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdExchTradeNo,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTradeQty,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTradePrice,
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.TradeTime).ToString(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdModifyingClientId).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTransCode,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdStatus).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdSeqNo,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdSerialNo,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.Basket,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(),
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.TrdLastModifyTime).ToString(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.MktProtectPer,
                                                              clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].SubOrder.SubOrdersDetail.CAClientType).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.ClientSettlemenType,
                                                              clsBALCommon.gobjclsFunction.GetUnixDate(clsBALCommon.ConvertToDateTime(lstEqOrdResp[i].SubOrder.TradeTime)),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.Leg2Price,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.TrailPrice,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.TrailAmt,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.BookProfit,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.ATOrderType,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.TrailingOrderRefID,
                                                              clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].SubOrder.SubOrdersDetail.TrlAtMktFlag).Trim()
                    };
                    // The insert sits in its own try so that one rejected record is logged and
                    // skipped instead of ending the batch. For example, with five records where
                    // the third insert throws, rows one, two, four and five are still written.
                    try
                    {
                        // Both methods send this same statement text with the same first argument,
                        // so rows from either path land in the same ORDERS table with the same 76
                        // columns. The column list here must stay in step with the param array
                        // built above. param is passed by ref, but it is rebuilt on the next pass,
                        // so nothing in this method reads it after the call. Any exception the
                        // insert throws is caught just below rather than by the outer handler.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnEqOrders", "insert into ORDERS ( ORD_ORDER_NO  , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_client_id , ORD_buy_sell_ind , ORD_TRANS_CODE , ORD_STATUS , ORD_ProductID , ORD_Origin , ORD_series , ORD_ENTRY_DATE , ORD_order_time , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_trigger_Price , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_good_till_date , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_SOURCE_FLG , ORD_INTERNALREFID , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SEQ_NO , ORD_TRD_SERIAL_NO , ORD_BOB_BASKET_TYPE , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_TRD_LAST_MODIFYING_TIME , ORD_MKT_PROTECT_PER , ORD_CA_CLIENT_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , LAST_UPDT_TIME , ORD_LEG2_PRICE , ORD_TRAIL_PRICE , ORD_TRAIL_AMOUNT , ORD_BOOK_PROFIT , ORD_AT_ORDER_TYPE , ORD_TRL_ORD_REFID , ORD_TRL_AT_MKT_FLAG) values (  @ORD_ORDER_NO  ,  @ORD_SERIAL_NO ,  @ORD_SEM_SMST_SECURITY_ID ,  @ORD_BTM_EMM_MKT_TYPE ,  @ORD_BTM_BOOK_TYPE ,  @ORD_EXCH_ID ,  @ORD_EPM_EM_ENTITY_ID ,  @ORD_EXCH_ORDER_NO ,  @ORD_client_id ,  @ORD_buy_sell_ind ,  @ORD_TRANS_CODE ,  @ORD_STATUS ,  @ORD_ProductID ,  @ORD_Origin ,  @ORD_series ,  @ORD_ENTRY_DATE ,  @ORD_order_time ,  @ORD_QTY_ORIGINAL ,  @ORD_QTY_REMAINING ,  @ORD_QTY_DISC ,  @ORD_QTY_DISC_REMAINING ,  @ORD_QTY_FILLED_TODAY ,  @ORD_ORDER_PRICE ,  @ORD_trigger_Price ,  @ORD_DISC_QTY_FLG ,  @ORD_GTC_FLG ,  @ORD_DAY_FLG ,  @ORD_IOC_FLG ,  @ORD_MIN_FILL_FLG ,  @ORD_MKT_FLG ,  @ORD_STOP_LOSS_FLG ,  @ORD_AON_FLG ,  @ORD_GOOD_TILL_DAYS ,  @ORD_good_till_date ,  @ORD_AUCTION_NO ,  @ORD_ACC_CODE ,  @ORD_UM_USER_ID ,  @ORD_MIN_FILL_QTY ,  @ORD_SETTLEMENT_DAYS ,  @ORD_COMPETITOR_PERIOD ,  @ORD_SOLICITOR_PERIOD ,  @ORD_PRO_CLIENT ,  @ORD_PARTICIPANT_TYPE ,  @ORD_PARTICIPANT_CODE ,  @ORD_COUNTER_BROKER_CODE ,  @ORD_CUSTODIAN_CODE ,  @ORD_SETTLER ,  @ORD_REMARKS ,  @ORD_SOURCE_FLG ,  @ORD_INTERNALREFID ,  @ORD_D2C1FLAG ,  @ORD_RETAILFIFLAG ,  @ORD_TRD_EXCH_TRADE_NO ,  @ORD_TRADE_QTY ,  @ORD_TRADE_PRICE ,  @ORD_TRADE_TIME ,  @ORD_TRD_MODIFYING_CLIENT_ID ,  @ORD_TRADE_TRANSCODE ,  @ORD_TRADE_STATUS ,  @ORD_TRD_SEQ_NO ,  @ORD_TRD_SERIAL_NO ,  @ORD_BOB_BASKET_TYPE ,  @ORD_BOB_BASKET_ORD_NO ,  @ORD_Reserved ,  @ORD_TRD_LAST_MODIFYING_TIME ,  @ORD_MKT_PROTECT_PER ,  @ORD_CA_CLIENT_TYPE ,  @ORD_CLIENT_SETTLEMENT_TYPE ,  @LAST_UPDT_TIME ,  @ORD_LEG2_PRICE ,  @ORD_TRAIL_PRICE ,  @ORD_TRAIL_AMOUNT ,  @ORD_BOOK_PROFIT ,  @ORD_AT_ORDER_TYPE ,  @ORD_TRL_ORD_REFID , @ORD_TRL_AT_MKT_FLAG ) ", ref param);
                    }
                    catch (Exception ex)
                    {
                        // The log entry holds the whole record, rendered by StructureToString,
                        // followed by a line with the exception message. A skipped order can
                        // therefore be identified from the log alone. Only the message is logged,
                        // not the exception's type or stack trace.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnEqOrdersOld", "TcpDnEqOrders Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstEqOrdResp[i]) + System.Environment.NewLine + "Error:" + ex.Message);
                        // Moves straight on to the next index. The failed record is not retried,
                        // and apart from this log entry nothing tells the caller it was skipped.
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Hands any failure from outside the per-record insert back to the caller. Records
                // already inserted stay in ORDERS, and records after the failing index are not
                // processed.
                throw ex;
            }
        }



        /// <summary>
        /// Performs the same insert into ORDERS as TcpUpdateEqOrders, but for the
        /// INT_EQU_ORDERS_UPD_RESP_OLD structure. The first 69 values are read exactly as in
        /// TcpUpdateEqOrders. The last seven columns, from ORD_LEG2_PRICE to ORD_TRL_AT_MKT_FLAG,
        /// get constants instead, so every row written by this method has zeros there and 'N' as
        /// its trailing at-market flag. Like the other method, it only reads the list it takes by
        /// ref and inserts nothing for an empty list.
        /// </summary>
        public void TcpUpdateEqOrdersOld(ref List<InteractiveStructure.INT_EQU_ORDERS_UPD_RESP_OLD> lstEqOrdResp)
        {
            // Rebuilt on each pass, as in TcpUpdateEqOrders, so the by-ref array given to
            // ExecuteNonQuery never carries values into the next record's insert.
            object[] param = null;
            // Only failures outside the inner insert reach this try, such as a null list or an
            // error while reading a record's fields. They end the loop and are passed on to the
            // caller.
            try
            {
                // Visits indices 0 through Count - 1 in list order, so rows are inserted in the
                // order the records appear in the list. An empty list inserts nothing.
                for (int i = 0; i <= lstEqOrdResp.Count - 1; i++)
                {
                    // Values 1 to 69 match TcpUpdateEqOrders index for index, including
                    // SessionType into ORD_Origin and the Unix date of TradeTime into
                    // LAST_UPDT_TIME. The last seven values fill ORD_LEG2_PRICE, ORD_TRAIL_PRICE,
                    // ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE and ORD_TRL_ORD_REFID
                    // with the int 0, and ORD_TRL_AT_MKT_FLAG with the char 'N'. The other method
                    // passes a trimmed string for that flag instead. Dropping or reordering any
                    // value here shifts every later value out of line with the column list.
                    param = new object[]
                    {
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrderNo,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.SerialNo,
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.SecurityId).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.MktType).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.BookType).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.exchid).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.EntityId).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.ExchOrderNo).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.clientid).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.BuySellInd).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.Transcode,
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.status).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.ProductID).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.SessionType ).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString (lstEqOrdResp[i].SubOrder.SubOrdersDetail.SecSeriesInd ).Trim(),
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.EntryDate).ToString(),
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.OrderTime).ToString(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyOriginal,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyRemaining,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyDisc,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyDiscRemaining,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.QtyFilledToday,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrderPrice,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.TriggerPrice,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.DiscQtyFlg,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.GtcFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.DayFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.IocFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.MINFillFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.MktFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.StopLossFlg).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.AonFlg).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.GoodTillDays,
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.GoodTillDate).ToString(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.AuctionNo,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.Acccode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.UmUserId ).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.MinFillQty,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.SettlementDays,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.CompetitorPeriod,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.SolicitorPeriod,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.Proclient).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.ParticipantType).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.ParticipantCode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.CounterBrokerCode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.CustodianCode).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.Settler).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].SubOrder.SubOrdersDetail.Remarks).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.SourceFlg).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OIRefNumber,
                                                              clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].SubOrder.SubOrdersDetail.D2C1Flag).Trim(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.RetailFlag).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdExchTradeNo,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTradeQty,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTradePrice,
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.TradeTime).ToString(),
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdModifyingClientId).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdTransCode,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdStatus).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdSeqNo,
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdTrdSerialNo,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.Basket,
                                                              clsBALCommon.gobjclsFunction.getString( lstEqOrdResp[i].SubOrder.SubOrdersDetail.OrdBobBasketType).Trim(),
                                                              clsBALCommon.ConvertToDateTime (lstEqOrdResp[i].SubOrder.TrdLastModifyTime).ToString(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.MktProtectPer,
                                                              clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].SubOrder.SubOrdersDetail.CAClientType).Trim(),
                                                              lstEqOrdResp[i].SubOrder.SubOrdersDetail.ClientSettlemenType,
                                                              clsBALCommon.gobjclsFunction.GetUnixDate(clsBALCommon.ConvertToDateTime(lstEqOrdResp[i].SubOrder.TradeTime)),
                                                              //Trailing Stoploss
                                                              0,
                                                              0,
                                                              0,
                                                              0,
                                                              0,
                                                              0,
                                                              'N'
                    };
                    // Same per-record guard as in TcpUpdateEqOrders: a rejected insert is logged
                    // and skipped, so the other records are still written.
                    try
                    {
                        // The statement text is identical to the one in TcpUpdateEqOrders. A
                        // column added to one copy must also be added to the other, with a value
                        // at the matching index in both param arrays. Otherwise the two paths stop
                        // writing the same row shape.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnEqOrders", "insert into ORDERS ( ORD_ORDER_NO  , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_client_id , ORD_buy_sell_ind , ORD_TRANS_CODE , ORD_STATUS , ORD_ProductID , ORD_Origin , ORD_series , ORD_ENTRY_DATE , ORD_order_time , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_trigger_Price , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_good_till_date , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_SOURCE_FLG , ORD_INTERNALREFID , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SEQ_NO , ORD_TRD_SERIAL_NO , ORD_BOB_BASKET_TYPE , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_TRD_LAST_MODIFYING_TIME , ORD_MKT_PROTECT_PER , ORD_CA_CLIENT_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , LAST_UPDT_TIME , ORD_LEG2_PRICE , ORD_TRAIL_PRICE , ORD_TRAIL_AMOUNT , ORD_BOOK_PROFIT , ORD_AT_ORDER_TYPE , ORD_TRL_ORD_REFID , ORD_TRL_AT_MKT_FLAG) values (  @ORD_ORDER_NO  ,  @ORD_SERIAL_NO ,  @ORD_SEM_SMST_SECURITY_ID ,  @ORD_BTM_EMM_MKT_TYPE ,  @ORD_BTM_BOOK_TYPE ,  @ORD_EXCH_ID ,  @ORD_EPM_EM_ENTITY_ID ,  @ORD_EXCH_ORDER_NO ,  @ORD_client_id ,  @ORD_buy_sell_ind ,  @ORD_TRANS_CODE ,  @ORD_STATUS ,  @ORD_ProductID ,  @ORD_Origin ,  @ORD_series ,  @ORD_ENTRY_DATE ,  @ORD_order_time ,  @ORD_QTY_ORIGINAL ,  @ORD_QTY_REMAINING ,  @ORD_QTY_DISC ,  @ORD_QTY_DISC_REMAINING ,  @ORD_QTY_FILLED_TODAY ,  @ORD_ORDER_PRICE ,  @ORD_trigger_Price ,  @ORD_DISC_QTY_FLG ,  @ORD_GTC_FLG ,  @ORD_DAY_FLG ,  @ORD_IOC_FLG ,  @ORD_MIN_FILL_FLG ,  @ORD_MKT_FLG ,  @ORD_STOP_LOSS_FLG ,  @ORD_AON_FLG ,  @ORD_GOOD_TILL_DAYS ,  @ORD_good_till_date ,  @ORD_AUCTION_NO ,  @ORD_ACC_CODE ,  @ORD_UM_USER_ID ,  @ORD_MIN_FILL_QTY ,  @ORD_SETTLEMENT_DAYS ,  @ORD_COMPETITOR_PERIOD ,  @ORD_SOLICITOR_PERIOD ,  @ORD_PRO_CLIENT ,  @ORD_PARTICIPANT_TYPE ,  @ORD_PARTICIPANT_CODE ,  @ORD_COUNTER_BROKER_CODE ,  @ORD_CUSTODIAN_CODE ,  @ORD_SETTLER ,  @ORD_REMARKS ,  @ORD_SOURCE_FLG ,  @ORD_INTERNALREFID ,  @ORD_D2C1FLAG ,  @ORD_RETAILFIFLAG ,  @ORD_TRD_EXCH_TRADE_NO ,  @ORD_TRADE_QTY ,  @ORD_TRADE_PRICE ,  @ORD_TRADE_TIME ,  @ORD_TRD_MODIFYING_CLIENT_ID ,  @ORD_TRADE_TRANSCODE ,  @ORD_TRADE_STATUS ,  @ORD_TRD_SEQ_NO ,  @ORD_TRD_SERIAL_NO ,  @ORD_BOB_BASKET_TYPE ,  @ORD_BOB_BASKET_ORD_NO ,  @ORD_Reserved ,  @ORD_TRD_LAST_MODIFYING_TIME ,  @ORD_MKT_PROTECT_PER ,  @ORD_CA_CLIENT_TYPE ,  @ORD_CLIENT_SETTLEMENT_TYPE ,  @LAST_UPDT_TIME ,  @ORD_LEG2_PRICE ,  @ORD_TRAIL_PRICE ,  @ORD_TRAIL_AMOUNT ,  @ORD_BOOK_PROFIT ,  @ORD_AT_ORDER_TYPE ,  @ORD_TRL_ORD_REFID , @ORD_TRL_AT_MKT_FLAG ) ", ref param);
                    }
                    catch (Exception ex)
                    {
                        // Logs the failed record in full through StructureToString, together with
                        // the exception message. The source label passed here differs from the one
                        // used in TcpUpdateEqOrders, so entries from the two paths differ in that
                        // argument.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnEqOrders", "TcpDnEqOrders Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstEqOrdResp[i]) + System.Environment.NewLine + "Error:" + ex.Message);
                        // Skips to the next record without retrying; the caller sees no error for
                        // this record.
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the exception on to the caller. Rows inserted for earlier indices remain
                // in ORDERS, and later records are left unprocessed.
                throw ex;
            }
        }
    }
}
