using System;
using System.Data;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// The derivative order statements that mirror the commodity (CMD_ORDERS) and currency
        /// (CDX_ORDERS) ones on drv_orders and pending_drv_orders; the MCX market order forms serve BSE.
        /// </summary>
        public partial struct DRV_ORDERS
        {
            private static string Lit(object value)
            {
                return Convert.ToString(value).Replace("'", "''");
            }

            public string UpdDrvExchBSEMktOrdResp()
            {
                return "Update drv_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            public string UpdDrvPendBSEExchMktOrdResp()
            {
                return "Update pending_drv_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            public string UpdDrvExchMktOrdResp()
            {
                return "Update drv_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            public string UpdDrvPendExchMktOrdResp()
            {
                return "Update pending_drv_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            } 

            public string UpdDrvExchOrdResp()
            {
                return "Update drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + ", ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            public string UpdDrvPendExchOrdResp()
            {

                return "Update pending_drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_order_price=" + ORD_ORDER_PRICE.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + ", ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ",ORD_SERIAL_NO = " + ORD_SERIAL_NO.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            public string UpdDrvExchOrdCancConf()
            {
                return "Update drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            public string UpdDrvExchOrdCancConfForIOC()
            {
                return "Update drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() +" , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " )";
            }

            public string UpdDrvExchOrdFreezeResp()
            {
                return "Update drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no)from drv_orders where Ord_order_no =" + ORD_ORDER_NO.ToString() + ")";
            }

            public string UpdDrvPendExchOrdFreezeResp()
            {
                return "Update pending_drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            public string UpdDrvExchRejResp(Int32 serialNo, Int32 transcode)
            {
                return "Update drv_Orders set ord_status = 'R' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + transcode.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + serialNo.ToString();
            }

            public string UpdDrvPendOrdPartTrd(DataRow drPendDrv)
            {
                return "Update pending_drv_orders set ord_serial_no = " + drPendDrv["ORD_SERIAL_NO"] + ", ord_status = '" + SqlText(drPendDrv["ORD_STATUS"]) + "' ,Ord_order_price=" + drPendDrv["ORD_ORDER_PRICE"] + " ,Ord_Entry_Date ='" + SqlText(drPendDrv["ORD_ENTRY_DATE"]) + "' ,Ord_Order_time = '" + SqlText(drPendDrv["ORD_ORDER_TIME"]) + "' ,Ord_Exch_Order_No = '" + SqlText(drPendDrv["ORD_EXCH_ORDER_NO"]) + "' ,Ord_trans_code= " + drPendDrv["ORD_TRANS_CODE"] + " ,ORD_QTY_DISC =" + drPendDrv["ORD_QTY_DISC"] + " ,ORD_QTY_DISC_REMAINING = " + drPendDrv["ORD_QTY_DISC_REMAINING"] + " ,ORD_QTY_REMAINING =" + drPendDrv["ORD_QTY_REMAINING"] + " ,ORD_QTY_ORIGINAL =" + drPendDrv["ORD_QTY_ORIGINAL"] + " ,LAST_UPDT_TIME = " + drPendDrv["LAST_UPDT_TIME"] + " Where Ord_Order_no =" + drPendDrv["ORD_ORDER_NO"] + " and ORD_SEM_SMST_SECURITY_ID = '" + SqlText(drPendDrv["ORD_SEM_SMST_SECURITY_ID"]) + "'";
            }

            public string DelDrvPendOrd()
            {
                return "delete from pending_drv_orders where ORD_ORDER_NO = " + ORD_ORDER_NO.ToString() + " and ORD_SEM_SMST_SECURITY_ID = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string GetDrvLastConfOrdDtls()
            {
                return "select * from drv_orders  where ord_status = 'C' and ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_serial_no = (select max(ord_Serial_no) from drv_orders where  Ord_order_no =" + ORD_ORDER_NO.ToString() + " and  ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_status = 'C' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "')  and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string GetDrvMaxSLNo()
            {
                return "select max(ord_Serial_no) from drv_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string GetDrvMaxSLNoDtl()
            {
                return "select * from drv_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "' and ord_Serial_no = (select max(ord_Serial_no) from drv_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "')" ;
            }

            public string GetDrvPendOrd()
            {
                return "select * from pending_drv_orders where  Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string UpdSpreadExchOrdResp()
            {
                return "Update drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ", ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E'  and ORD_LEG_NO = " + ORD_LEG_NO + ") and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            public string UpdSpreadExchRejResp(Int32 serialNo)
            {
                return "Update drv_Orders set ord_status = 'R' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + serialNo.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string UpdSpreadPendExchCancelResp()
            {
                return "Update pending_drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            public string UpdSpreadPendExchOrdResp()
            {
                return "Update pending_drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_serial_no =" + ORD_SERIAL_NO.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ", ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from pending_drv_Orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ORD_LEG_NO = " + ORD_LEG_NO + ") and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            public string InsertDrvPendOrd()
            {       
                // This is the same security master lookup as in InsertCmdOrd. It must also run
                // before the statement is built, since the pending insert writes the same five
                // instrument columns.
                DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", @"SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + (ORD_SEM_SMST_SECURITY_ID ?? "").Replace("'", "''") + "'");
                // If there is no match, the instrument fields keep their earlier values rather
                // than being cleared.
                if (dt.Rows.Count > 0)
                {
                    INSTRUMENT = dt.Rows[0]["INSTRUMENT_NAME"].ToString();
                    SYMBOL = dt.Rows[0]["SYMBOL"].ToString();
                    EXPIRY_DATE = dt.Rows[0]["EXPIRY_DATE"].ToString();
                    // As in InsertCmdOrd, a STRIKE_PRICE that is not a boxed double throws here.
                    STRIKE_PRICE = (double)dt.Rows[0]["STRIKE_PRICE"];
                    OPTION_TYPE = dt.Rows[0]["OPTION_TYPE"].ToString();
                }
                // The values must line up one to one with the column list. That includes the five
                // instrument columns placed right after ORD_SEM_SMST_SECURITY_ID.
                return "insert into PENDING_DRV_ORDERS ( "
                    + @"ORD_ORDER_NO,ORD_SERIAL_NO, ORD_ORDER_TYPE,
            ORD_OPEN_CLOSE,
            ORD_COVER_UNCOVER,
            ORD_LEG_NO,
            ORD_SEM_SMST_SECURITY_ID,
                INSTRUMENT,
            SYMBOL,
                EXPIRY_DATE,
            STRIKE_PRICE,
                OPTION_TYPE,
                ORD_BTM_EMM_MKT_TYPE,
            ORD_BTM_BOOK_TYPE,
            ORD_EXCH_ID,
            ORD_EPM_EM_ENTITY_ID,
            ORD_EXCH_ORDER_NO,
            ORD_CLIENT_ID,
            ORD_BUY_SELL_IND,					
            ORD_TRANS_CODE,
            ORD_STATUS,
            ORD_ENTRY_DATE,
            ORD_ORDER_TIME,
            ORD_QTY_ORIGINAL,
            ORD_QTY_REMAINING,
            ORD_QTY_DISC,
            ORD_QTY_DISC_REMAINING,
            ORD_QTY_FILLED_TODAY,
            ORD_ORDER_PRICE,
            ORD_TRIGGER_PRICE,
            ORD_SPREAD_PRICE_DIFF,
                ORD_DISC_QTY_FLG,
            ORD_GTC_FLG,
            ORD_DAY_FLG,
            ORD_IOC_FLG,
            ORD_MIN_FILL_FLG,
            ORD_MKT_FLG,
            ORD_STOP_LOSS_FLG,
            ORD_MIT_FLG,
            ORD_AON_FLG,
            ORD_GOOD_TILL_DAYS,
            ORD_GOOD_TILL_DATE,
            ORD_ACC_CODE,
            ORD_UM_USER_ID,
            ORD_MIN_FILL_QTY,
            ORD_SETTLEMENT_DAYS,
            ORD_COMPETITOR_PERIOD,
            ORD_SOLICITOR_PERIOD,
            ORD_PRO_CLIENT,
            ORD_PARTICIPANT_TYPE,
            ORD_PARTICIPANT_CODE,
            ORD_COUNTER_BROKER_CODE,
            ORD_CUSTODIAN_CODE,
            ORD_SETTLER,
            ORD_REMARKS,
            ORD_ERROR_CODE,
            ORD_SOURCE_FLG,
            ORD_GIVE_UP_FLG,
                ORD_D2C1FLAG, 
                ORD_RETAILFIFLAG, 
            ORD_INTERNALREFID,
            ORD_PRODUCTID,
            ORD_ORIGIN,
            ORD_TRD_EXCH_TRADE_NO,
            ORD_TRD_SERIAL_NO,
            ORD_TRD_TRANS_CODE,
            ORD_TRD_STATUS,
            ORD_TRD_TRADE_QTY,
            ORD_TRD_TRADE_PRICE,
            ORD_TRD_TRADE_TIME,
            ORD_TRD_LAST_MODIFY_TIME,
            ORD_TRD_MODIFYING_CLIENT_ID,
            ORD_TRD_SEQ_NO,
            ORD_BOB_BASKET_ORD_NO,
            ORD_BOB_BASKET_TYPE,
                ORD_CLIENT_SETTLEMENT_TYPE,
            ORD_Reserved,LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) "
                    + @"values ( " + ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", " + "'" + Lit(ORD_ORDER_TYPE) + "', "
                                 + "'" + Lit(ORD_OPEN_CLOSE) + "', "
                                 + "'" + Lit(ORD_COVER_UNCOVER) + "', "
                                 + "'" + Lit(ORD_LEG_NO) + "', "
                                 + "'" + Lit(ORD_SEM_SMST_SECURITY_ID) + "', "
                                 + "'" + Lit(INSTRUMENT) + "', "
                                 + "'" + Lit(SYMBOL) + "', "
                                 + "'" + Lit(EXPIRY_DATE) + "', "
                                 + "" + STRIKE_PRICE + ", "
                                 + "'" + Lit(OPTION_TYPE) + "', "
                                 + "'" + Lit(ORD_BTM_EMM_MKT_TYPE) + "', "
                                 + "'" + Lit(ORD_BTM_BOOK_TYPE) + "', "
                                 + "'" + Lit(ORD_EXCH_ID) + "', "
                                 + "'" + Lit(ORD_EPM_EM_ENTITY_ID) + "', "
                                 + "'" + Lit(ORD_EXCH_ORDER_NO) + "', "
                                 + "'" + Lit(ORD_CLIENT_ID) + "', "
                                 + "'" + Lit(ORD_BUY_SELL_IND) + "', "
                                 + "" + ORD_TRANS_CODE + ", "//ORD_TRANS_CODE
                                 + "'" + Lit(ORD_STATUS) + "', "
                                 + "'" + Lit(ORD_ENTRY_DATE) + "', "
                                 + "'" + Lit(ORD_ORDER_TIME) + "', "
                                 + "" + ORD_QTY_ORIGINAL + ", "
                                 + "" + ORD_QTY_REMAINING + ", "
                                 + "" + ORD_QTY_DISC + ", "
                                 + "" + ORD_QTY_DISC_REMAINING + ", "
                                 + "" + ORD_QTY_FILLED_TODAY + ", "
                                 + "" + ORD_ORDER_PRICE + ", "
                                 + "" + ORD_TRIGGER_PRICE + ", "
                                 + "" + ORD_SPREAD_PRICE_DIFF + ", "
                                 + "" + ORD_DISC_QTY_FLG + ", "
                                 + "" + ORD_GTC_FLG + ", "
                                 + "" + ORD_DAY_FLG + ", "
                                 + "" + ORD_IOC_FLG + ", "
                                 + "" + ORD_MIN_FILL_FLG + ", "
                                 + "" + ORD_MKT_FLG + ", "
                                 + "" + ORD_STOP_LOSS_FLG + ", "
                                 + "" + ORD_MIT_FLG + ", "
                                 + "" + ORD_AON_FLG + ", "
                                 + "" + ORD_GOOD_TILL_DAYS + ", "
                                 + "'" + Lit(ORD_GOOD_TILL_DATE) + "', "
                                 + "'" + Lit(ORD_ACC_CODE) + "', "
                                 + "'" + Lit(ORD_UM_USER_ID) + "', "
                                 + "" + ORD_MIN_FILL_QTY + ", "
                                 + "" + ORD_SETTLEMENT_DAYS + ", "
                                 + "" + ORD_COMPETITOR_PERIOD + ", "
                                 + "" + ORD_SOLICITOR_PERIOD + ", "
                                 + "'" + Lit(ORD_PRO_CLIENT) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_TYPE) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_CODE) + "', "
                                 + "'" + Lit(ORD_COUNTER_BROKER_CODE) + "', "
                                 + "'" + Lit(ORD_CUSTODIAN_CODE) + "', "
                                 + "'" + Lit(ORD_SETTLER) + "', "
                                 + "'" + Lit(ORD_REMARKS) + "', "
                                 + "" + ORD_ERROR_CODE + ", "
                                 + "'" + Lit(ORD_SOURCE_FLG) + "', "
                                 + "'" + Lit(ORD_GIVE_UP_FLG) + "', "
                                 + "'" + Lit(ORD_D2C1FLAG) + "', "
                                 + "'" + Lit(ORD_RETAILFIFLAG) + "', "
                                 + "" + ORD_INTERNALREFID + ", "
                                 + "'" + Lit(ORD_PRODUCTID) + "', "
                                 + "'" + Lit(ORD_ORIGIN) + "', "
                                 + "" + ORD_TRD_EXCH_TRADE_NO + ", "
                                 + "" + ORD_TRD_SERIAL_NO + ", "
                                 + "" + ORD_TRD_TRANS_CODE + ", "
                                 + "'" + Lit(ORD_TRD_STATUS) + "', "
                                 + "" + ORD_TRD_TRADE_QTY + ", "
                                 + "" + ORD_TRD_TRADE_PRICE + ", "
                                 + "'" + Lit(ORD_TRD_TRADE_TIME) + "', "
                                 + "'" + Lit(ORD_TRD_LAST_MODIFY_TIME) + "', "
                                 + "'" + Lit(ORD_TRD_MODIFYING_CLIENT_ID) + "', "
                                 + "" + ORD_TRD_SEQ_NO + ", "
                                 + "" + ORD_BOB_BASKET_ORD_NO + ", "
                                 + "'" + Lit(ORD_BOB_BASKET_TYPE) + "', "
                                 + "" + ORD_CLIENT_SETTLEMENT_TYPE + ", "
                                 + "'" + Lit(ORD_Reserved) + "' ,"
                + "" + LAST_UPDT_TIME 
                + "," + ORD_LEG2_PRICE 
                + "," + ORD_TRAIL_PRICE 
                                + "," + ORD_TRAIL_AMOUNT 
                                + "," + ORD_BOOK_PROFIT 
                                + "," + ORD_AT_ORDER_TYPE 
                                + "," + ORD_TRL_ORD_REFID 
                                + ",'" + Lit(ORD_TRL_AT_MKT_FLAG) 
                                + "') ";
            }

            public string InsertDrvOrd(DataRow drOrdDlts)
            {
                return "insert into DRV_ORDERS ( " +
                    "ORD_ORDER_NO," +
                    "ORD_SERIAL_NO," +
                    "ORD_ORDER_TYPE," +
                    "ORD_OPEN_CLOSE," +
                    "ORD_COVER_UNCOVER," +
                    "ORD_LEG_NO," +
                    "ORD_SEM_SMST_SECURITY_ID," +
                    "INSTRUMENT," +
                    "SYMBOL," +
                    "EXPIRY_DATE," +
                    "STRIKE_PRICE," +
                    "OPTION_TYPE," +
                    "ORD_BTM_EMM_MKT_TYPE," +
                    "ORD_BTM_BOOK_TYPE," +
                    "ORD_EXCH_ID," +
                    "ORD_EPM_EM_ENTITY_ID," +
                    "ORD_EXCH_ORDER_NO," +
                    "ORD_CLIENT_ID," +
                    "ORD_BUY_SELL_IND," +
                    "ORD_TRANS_CODE," +
                    "ORD_STATUS," +
                    "ORD_ENTRY_DATE," +
                    "ORD_ORDER_TIME," +
                    "ORD_QTY_ORIGINAL," +
                    "ORD_QTY_REMAINING," +
                    "ORD_QTY_DISC," +
                    "ORD_QTY_DISC_REMAINING," +
                    "ORD_QTY_FILLED_TODAY," +
                    "ORD_ORDER_PRICE," +
                    "ORD_TRIGGER_PRICE," +
                    "ORD_SPREAD_PRICE_DIFF," +
                    "ORD_DISC_QTY_FLG," +
                    "ORD_GTC_FLG," +
                    "ORD_DAY_FLG," +
                    "ORD_IOC_FLG," +
                    "ORD_MIN_FILL_FLG," +
                    "ORD_MKT_FLG," +
                    "ORD_STOP_LOSS_FLG," +
                    "ORD_MIT_FLG," +
                    "ORD_AON_FLG," +
                    "ORD_GOOD_TILL_DAYS," +
                    "ORD_GOOD_TILL_DATE," +
                    "ORD_ACC_CODE," +
                    "ORD_UM_USER_ID," +
                    "ORD_MIN_FILL_QTY," +
                    "ORD_SETTLEMENT_DAYS," +
                    "ORD_COMPETITOR_PERIOD," +
                    "ORD_SOLICITOR_PERIOD," +
                    "ORD_PRO_CLIENT," +
                    "ORD_PARTICIPANT_TYPE," +
                    "ORD_PARTICIPANT_CODE," +
                    "ORD_COUNTER_BROKER_CODE," +
                    "ORD_CUSTODIAN_CODE," +
                    "ORD_SETTLER," +
                    "ORD_REMARKS," +
                    "ORD_ERROR_CODE," +
                    "ORD_SOURCE_FLG," +
                    "ORD_GIVE_UP_FLG," +
                    "ORD_D2C1FLAG," +
                    "ORD_RETAILFIFLAG," +
                    "ORD_INTERNALREFID," +
                    "ORD_PRODUCTID," +
                    "ORD_ORIGIN," +
                    "ORD_TRD_EXCH_TRADE_NO," +
                    "ORD_TRD_SERIAL_NO," +
                    "ORD_TRD_TRANS_CODE," +
                    "ORD_TRD_STATUS," +
                    "ORD_TRD_TRADE_QTY," +
                    "ORD_TRD_TRADE_PRICE," +
                    "ORD_TRD_TRADE_TIME," +
                    "ORD_TRD_LAST_MODIFY_TIME," +
                    "ORD_TRD_MODIFYING_CLIENT_ID," +
                    "ORD_TRD_SEQ_NO," +
                    "ORD_BOB_BASKET_ORD_NO," +
                    "ORD_BOB_BASKET_TYPE," +
                    "ORD_CLIENT_SETTLEMENT_TYPE," +
                    "ORD_Reserved," +
                    "LAST_UPDT_TIME " +
                    ", ORD_LEG2_PRICE" +
                    ", ORD_TRAIL_PRICE" +
                    ", ORD_TRAIL_AMOUNT" +
                    ", ORD_BOOK_PROFIT" +
                    ", ORD_AT_ORDER_TYPE" +
                    ", ORD_TRL_ORD_REFID" +
                    ") values ( " + 
                    drOrdDlts["ORD_ORDER_NO"] + ", " +
                    drOrdDlts["ORD_SERIAL_NO"] + ", " +
                    "'" + drOrdDlts["ORD_ORDER_TYPE"] + "', " +
                    "'" + drOrdDlts["ORD_OPEN_CLOSE"] + "', " +
                    "'" + drOrdDlts["ORD_COVER_UNCOVER"] + "', " +
                    "'" + drOrdDlts["ORD_LEG_NO"] + "', " +
                    "'" + drOrdDlts["ORD_SEM_SMST_SECURITY_ID"] + "', " +
                    "'" + drOrdDlts["INSTRUMENT"] + "', " +
                    "'" + drOrdDlts["SYMBOL"] + "', " +
                    "'" + drOrdDlts["EXPIRY_DATE"] + "', " +
                    drOrdDlts["STRIKE_PRICE"] + ", " +
                    "'" + drOrdDlts["OPTION_TYPE"] + "', " +
                    "'" + drOrdDlts["ORD_BTM_EMM_MKT_TYPE"] + "', " +
                    "'" + drOrdDlts["ORD_BTM_BOOK_TYPE"] + "', " +
                    "'" + drOrdDlts["ORD_EXCH_ID"] + "', " +
                    "'" + drOrdDlts["ORD_EPM_EM_ENTITY_ID"] + "', " +
                    "'" + drOrdDlts["ORD_EXCH_ORDER_NO"] + "', " +
                    "'" + drOrdDlts["ORD_CLIENT_ID"] + "', " +
                    "'" + drOrdDlts["ORD_BUY_SELL_IND"] + "', " +
                    drOrdDlts["ORD_TRANS_CODE"] + ", " +
                    "'" + drOrdDlts["ORD_STATUS"] + "', " +
                    "'" + drOrdDlts["ORD_ENTRY_DATE"] + "', " +
                    "'" + drOrdDlts["ORD_ORDER_TIME"] + "', " +
                    drOrdDlts["ORD_QTY_ORIGINAL"] + ", " +
                    drOrdDlts["ORD_QTY_REMAINING"] + ", " +
                    drOrdDlts["ORD_QTY_DISC"] + ", " +
                    drOrdDlts["ORD_QTY_DISC_REMAINING"] + ", " +
                    drOrdDlts["ORD_QTY_FILLED_TODAY"] + ", " +
                    drOrdDlts["ORD_ORDER_PRICE"] + ", " +
                    drOrdDlts["ORD_TRIGGER_PRICE"] + ", " +
                    drOrdDlts["ORD_SPREAD_PRICE_DIFF"] + ", " +
                    drOrdDlts["ORD_DISC_QTY_FLG"] + ", " +
                    drOrdDlts["ORD_GTC_FLG"] + ", " +
                    drOrdDlts["ORD_DAY_FLG"] + ", " +
                    drOrdDlts["ORD_IOC_FLG"] + ", " +
                    drOrdDlts["ORD_MIN_FILL_FLG"] + ", " +
                    drOrdDlts["ORD_MKT_FLG"] + ", " +
                    drOrdDlts["ORD_STOP_LOSS_FLG"] + ", " +
                    drOrdDlts["ORD_MIT_FLG"] + ", " +
                    drOrdDlts["ORD_AON_FLG"] + ", " +
                    drOrdDlts["ORD_GOOD_TILL_DAYS"] + ", " +
                    "'" + drOrdDlts["ORD_GOOD_TILL_DATE"] + "', " +
                    "'" + drOrdDlts["ORD_ACC_CODE"] + "', " +
                    "'" + drOrdDlts["ORD_UM_USER_ID"] + "', " +
                    drOrdDlts["ORD_MIN_FILL_QTY"] + ", " +
                    drOrdDlts["ORD_SETTLEMENT_DAYS"] + ", " +
                    drOrdDlts["ORD_COMPETITOR_PERIOD"] + ", " +
                    drOrdDlts["ORD_SOLICITOR_PERIOD"] + ", " +
                    "'" + drOrdDlts["ORD_PRO_CLIENT"] + "', " +
                    "'" + drOrdDlts["ORD_PARTICIPANT_TYPE"] + "', " +
                    "'" + drOrdDlts["ORD_PARTICIPANT_CODE"] + "', " +
                    "'" + drOrdDlts["ORD_COUNTER_BROKER_CODE"] + "', " +
                    "'" + drOrdDlts["ORD_CUSTODIAN_CODE"] + "', " +
                    "'" + drOrdDlts["ORD_SETTLER"] + "', " +
                    "'" + drOrdDlts["ORD_REMARKS"] + "', " +
                    drOrdDlts["ORD_ERROR_CODE"] + ", " +
                    "'" + drOrdDlts["ORD_SOURCE_FLG"] + "', " +
                    "'" + drOrdDlts["ORD_GIVE_UP_FLG"] + "', " +
                    "'" + drOrdDlts["ORD_D2C1FLAG"] + "', " +
                    "'" + drOrdDlts["ORD_RETAILFIFLAG"] + "', " +
                    drOrdDlts["ORD_INTERNALREFID"] + ", " +
                    "'" + drOrdDlts["ORD_PRODUCTID"] + "', " +
                    "'" + drOrdDlts["ORD_ORIGIN"] + "', " +
                    drOrdDlts["ORD_TRD_EXCH_TRADE_NO"] + ", " +
                    drOrdDlts["ORD_TRD_SERIAL_NO"] + ", " +
                    drOrdDlts["ORD_TRD_TRANS_CODE"] + ", " +
                    "'" + drOrdDlts["ORD_TRD_STATUS"] + "', " +
                    drOrdDlts["ORD_TRD_TRADE_QTY"] + ", " +
                    drOrdDlts["ORD_TRD_TRADE_PRICE"] + ", " +
                    "'" + drOrdDlts["ORD_TRD_TRADE_TIME"] + "', " +
                    "'" + drOrdDlts["ORD_TRD_LAST_MODIFY_TIME"] + "', " +
                    "'" + drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"] + "', " +
                    drOrdDlts["ORD_TRD_SEQ_NO"] + ", " +
                    drOrdDlts["ORD_BOB_BASKET_ORD_NO"] + ", " +
                    "'" + drOrdDlts["ORD_BOB_BASKET_TYPE"] + "', " +
                    drOrdDlts["ORD_CLIENT_SETTLEMENT_TYPE"] + ", " +
                    "'" + drOrdDlts["ORD_Reserved"] + "', " +
                    drOrdDlts["LAST_UPDT_TIME"] + "," +
                    drOrdDlts["ORD_LEG2_PRICE"] + "," +
                    drOrdDlts["ORD_TRAIL_PRICE"] + "," +
                    drOrdDlts["ORD_TRAIL_AMOUNT"] + "," +
                    drOrdDlts["ORD_BOOK_PROFIT"] + "," +
                    drOrdDlts["ORD_AT_ORDER_TYPE"] + "," +
                    drOrdDlts["ORD_TRL_ORD_REFID"] + ") ";
            }

            public string InsertDrvPendOrd(DataRow drOrdDlts)
            {

                return "insert into PENDING_DRV_ORDERS ( " +
                        "ORD_ORDER_NO," +
                        "ORD_SERIAL_NO," +
                        "ORD_ORDER_TYPE," +
                        "ORD_OPEN_CLOSE," +
                        "ORD_COVER_UNCOVER," +
                        "ORD_LEG_NO," +
                        "ORD_SEM_SMST_SECURITY_ID," +
                        "INSTRUMENT," +
                        "SYMBOL," +
                        "EXPIRY_DATE," +
                        "STRIKE_PRICE," +
                        "OPTION_TYPE," +
                        "ORD_BTM_EMM_MKT_TYPE," +
                        "ORD_BTM_BOOK_TYPE," +
                        "ORD_EXCH_ID," +
                        "ORD_EPM_EM_ENTITY_ID," +
                        "ORD_EXCH_ORDER_NO," +
                        "ORD_CLIENT_ID," +
                        "ORD_BUY_SELL_IND," +
                        "ORD_TRANS_CODE," +
                        "ORD_STATUS," +
                        "ORD_ENTRY_DATE," +
                        "ORD_ORDER_TIME," +
                        "ORD_QTY_ORIGINAL," +
                        "ORD_QTY_REMAINING," +
                        "ORD_QTY_DISC," +
                        "ORD_QTY_DISC_REMAINING," +
                        "ORD_QTY_FILLED_TODAY," +
                        "ORD_ORDER_PRICE," +
                        "ORD_TRIGGER_PRICE," +
                        "ORD_SPREAD_PRICE_DIFF," +
                        "ORD_DISC_QTY_FLG," +
                        "ORD_GTC_FLG," +
                        "ORD_DAY_FLG," +
                        "ORD_IOC_FLG," +
                        "ORD_MIN_FILL_FLG," +
                        "ORD_MKT_FLG," +
                        "ORD_STOP_LOSS_FLG," +
                        "ORD_MIT_FLG," +
                        "ORD_AON_FLG," +
                        "ORD_GOOD_TILL_DAYS," +
                        "ORD_GOOD_TILL_DATE," +
                        "ORD_ACC_CODE," +
                        "ORD_UM_USER_ID," +
                        "ORD_MIN_FILL_QTY," +
                        "ORD_SETTLEMENT_DAYS," +
                        "ORD_COMPETITOR_PERIOD," +
                        "ORD_SOLICITOR_PERIOD," +
                        "ORD_PRO_CLIENT," +
                        "ORD_PARTICIPANT_TYPE," +
                        "ORD_PARTICIPANT_CODE," +
                        "ORD_COUNTER_BROKER_CODE," +
                        "ORD_CUSTODIAN_CODE," +
                        "ORD_SETTLER," +
                        "ORD_REMARKS," +
                        "ORD_ERROR_CODE," +
                        "ORD_SOURCE_FLG," +
                        "ORD_GIVE_UP_FLG," +
                        "ORD_D2C1FLAG," +
                        "ORD_RETAILFIFLAG," +
                        "ORD_INTERNALREFID," +
                        "ORD_PRODUCTID," +
                        "ORD_ORIGIN," +
                        "ORD_TRD_EXCH_TRADE_NO," +
                        "ORD_TRD_SERIAL_NO," +
                        "ORD_TRD_TRANS_CODE," +
                        "ORD_TRD_STATUS," +
                        "ORD_TRD_TRADE_QTY," +
                        "ORD_TRD_TRADE_PRICE," +
                        "ORD_TRD_TRADE_TIME," +
                        "ORD_TRD_LAST_MODIFY_TIME," +
                        "ORD_TRD_MODIFYING_CLIENT_ID," +
                        "ORD_TRD_SEQ_NO," +
                        "ORD_BOB_BASKET_ORD_NO," +
                        "ORD_BOB_BASKET_TYPE," +
                        "ORD_CLIENT_SETTLEMENT_TYPE," +
                        "ORD_Reserved," +
                        "LAST_UPDT_TIME " +
                        ",ORD_LEG2_PRICE" +
                        ",ORD_TRAIL_PRICE" +
                        ",ORD_TRAIL_AMOUNT" +
                        ",ORD_BOOK_PROFIT" +
                        ",ORD_AT_ORDER_TYPE" +
                        ",ORD_TRL_ORD_REFID" +
                        ") values ( " +
                        "" + drOrdDlts["ORD_ORDER_NO"] + ", " +
                        "" + drOrdDlts["ORD_SERIAL_NO"] + ", " +
                        "'" + drOrdDlts["ORD_ORDER_TYPE"] + "', " +
                        " '" + drOrdDlts["ORD_OPEN_CLOSE"] + "', " +
                        " '" + drOrdDlts["ORD_COVER_UNCOVER"] + "', " +
                        " '" + drOrdDlts["ORD_LEG_NO"] + "', " +
                        " '" + drOrdDlts["ORD_SEM_SMST_SECURITY_ID"] + "', " +
                        " '" + drOrdDlts["INSTRUMENT"] + "', " +
                        " '" + drOrdDlts["SYMBOL"] + "', " +
                        " '" + drOrdDlts["EXPIRY_DATE"] + "', " +
                        "" + drOrdDlts["STRIKE_PRICE"] + ", " +
                        " '" + drOrdDlts["OPTION_TYPE"] + "', " +
                        " '" + drOrdDlts["ORD_BTM_EMM_MKT_TYPE"] + "', " +
                        " '" + drOrdDlts["ORD_BTM_BOOK_TYPE"] + "', " +
                        " '" + drOrdDlts["ORD_EXCH_ID"] + "', " +
                        " '" + drOrdDlts["ORD_EPM_EM_ENTITY_ID"] + "', " +
                        " '" + drOrdDlts["ORD_EXCH_ORDER_NO"] + "', " +
                        " '" + drOrdDlts["ORD_CLIENT_ID"] + "', " +
                        " '" + drOrdDlts["ORD_BUY_SELL_IND"] + "', " +
                        "" + drOrdDlts["ORD_TRANS_CODE"] + ", " +
                        " '" + drOrdDlts["ORD_STATUS"] + "', " +
                        " '" + drOrdDlts["ORD_ENTRY_DATE"] + "', " +
                        " '" + drOrdDlts["ORD_ORDER_TIME"] + "', " +
                        "" + drOrdDlts["ORD_QTY_ORIGINAL"] + ", " +
                        "" + drOrdDlts["ORD_QTY_REMAINING"] + ", " +
                        "" + drOrdDlts["ORD_QTY_DISC"] + ", " +
                        "" + drOrdDlts["ORD_QTY_DISC_REMAINING"] + ", " +
                        "" + drOrdDlts["ORD_QTY_FILLED_TODAY"] + ", " +
                        "" + drOrdDlts["ORD_ORDER_PRICE"] + ", " +
                        "" + drOrdDlts["ORD_TRIGGER_PRICE"] + ", " +
                        "" + drOrdDlts["ORD_SPREAD_PRICE_DIFF"] + ", " +
                        "" + drOrdDlts["ORD_DISC_QTY_FLG"] + ", " +
                        "" + drOrdDlts["ORD_GTC_FLG"] + ", " +
                        "" + drOrdDlts["ORD_DAY_FLG"] + ", " +
                        "" + drOrdDlts["ORD_IOC_FLG"] + ", " +
                        "" + drOrdDlts["ORD_MIN_FILL_FLG"] + ", " +
                        "" + drOrdDlts["ORD_MKT_FLG"] + ", " +
                        "" + drOrdDlts["ORD_STOP_LOSS_FLG"] + ", " +
                        "" + drOrdDlts["ORD_MIT_FLG"] + ", " +
                        "" + drOrdDlts["ORD_AON_FLG"] + ", " +
                        "" + drOrdDlts["ORD_GOOD_TILL_DAYS"] + ", " +
                        " '" + drOrdDlts["ORD_GOOD_TILL_DATE"] + "', " +
                        " '" + drOrdDlts["ORD_ACC_CODE"] + "', " +
                        " '" + drOrdDlts["ORD_UM_USER_ID"] + "', " +
                        "" + drOrdDlts["ORD_MIN_FILL_QTY"] + ", " +
                        "" + drOrdDlts["ORD_SETTLEMENT_DAYS"] + ", " +
                        "" + drOrdDlts["ORD_COMPETITOR_PERIOD"] + ", " +
                        "" + drOrdDlts["ORD_SOLICITOR_PERIOD"] + ", " +
                        " '" + drOrdDlts["ORD_PRO_CLIENT"] + "', " +
                        " '" + drOrdDlts["ORD_PARTICIPANT_TYPE"] + "', " +
                        " '" + drOrdDlts["ORD_PARTICIPANT_CODE"] + "', " +
                        " '" + drOrdDlts["ORD_COUNTER_BROKER_CODE"] + "', " +
                        " '" + drOrdDlts["ORD_CUSTODIAN_CODE"] + "', " +
                        " '" + drOrdDlts["ORD_SETTLER"] + "', " +
                        " '" + drOrdDlts["ORD_REMARKS"] + "', " +
                        "" + drOrdDlts["ORD_ERROR_CODE"] + ", " +
                        " '" + drOrdDlts["ORD_SOURCE_FLG"] + "', " +
                        " '" + drOrdDlts["ORD_GIVE_UP_FLG"] + "', " +
                        " '" + drOrdDlts["ORD_D2C1FLAG"] + "', " +
                        " '" + drOrdDlts["ORD_RETAILFIFLAG"] + "', " +
                        "" + drOrdDlts["ORD_INTERNALREFID"] + ", " +
                        " '" + drOrdDlts["ORD_PRODUCTID"] + "', " +
                        " '" + drOrdDlts["ORD_ORIGIN"] + "', " +
                        "" + drOrdDlts["ORD_TRD_EXCH_TRADE_NO"] + ", " +
                        "" + drOrdDlts["ORD_TRD_SERIAL_NO"] + ", " +
                        "" + drOrdDlts["ORD_TRD_TRANS_CODE"] + ", " +
                        " '" + drOrdDlts["ORD_TRD_STATUS"] + "', " +
                        "" + drOrdDlts["ORD_TRD_TRADE_QTY"] + ", " +
                        "" + drOrdDlts["ORD_TRD_TRADE_PRICE"] + ", " +
                        " '" + drOrdDlts["ORD_TRD_TRADE_TIME"] + "', " +
                        " '" + drOrdDlts["ORD_TRD_LAST_MODIFY_TIME"] + "', " +
                        " '" + drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"] + "', " +
                        "" + drOrdDlts["ORD_TRD_SEQ_NO"] + ", " +
                        "" + drOrdDlts["ORD_BOB_BASKET_ORD_NO"] + ", " +
                        " '" + drOrdDlts["ORD_BOB_BASKET_TYPE"] + "', " +
                        "" + drOrdDlts["ORD_CLIENT_SETTLEMENT_TYPE"] + ", " +
                        " '" + drOrdDlts["ORD_Reserved"] + "' ," +
                        drOrdDlts["LAST_UPDT_TIME"] + "," +
                        drOrdDlts["ORD_LEG2_PRICE"] + "," +
                        drOrdDlts["ORD_TRAIL_PRICE"] + "," +
                        drOrdDlts["ORD_TRAIL_AMOUNT"] + "," +
                        drOrdDlts["ORD_BOOK_PROFIT"] + "," +
                        drOrdDlts["ORD_AT_ORDER_TYPE"] + "," +
                        drOrdDlts["ORD_TRL_ORD_REFID"] + ") ";
            }

            public string UpdDrvPendOrd()
            {
                StringBuilder strSqlQry = new StringBuilder();
                strSqlQry.Append("UPDATE PENDING_DRV_ORDERS SET ORD_SERIAL_NO  = " + ORD_SERIAL_NO + ",");
                strSqlQry.Append("ORD_BTM_EMM_MKT_TYPE = '" + ORD_BTM_EMM_MKT_TYPE + "', ");
                strSqlQry.Append("ORD_BTM_BOOK_TYPE  = '" + ORD_BTM_BOOK_TYPE + "' , ");
                strSqlQry.Append("ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ");
                strSqlQry.Append("ORD_STATUS  = '" + ORD_STATUS + "' , ");
                strSqlQry.Append("ORD_ENTRY_DATE  = '" + ORD_ENTRY_DATE + "', ");
                strSqlQry.Append("ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ");
                strSqlQry.Append("LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ");
                strSqlQry.Append("ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL + ", ");
                strSqlQry.Append("ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ");
                strSqlQry.Append("ORD_QTY_DISC = " + ORD_QTY_DISC + ", ");
                strSqlQry.Append("ORD_QTY_DISC_REMAINING  = " + ORD_QTY_DISC_REMAINING + ", ");
                strSqlQry.Append("ORD_QTY_FILLED_TODAY  = " + ORD_QTY_FILLED_TODAY + ", ");
                strSqlQry.Append("ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + ", ");
                strSqlQry.Append("ORD_TRIGGER_PRICE  = " + ORD_TRIGGER_PRICE + ", ");
                strSqlQry.Append("ORD_DISC_QTY_FLG  = " + ORD_DISC_QTY_FLG + ", ");
                strSqlQry.Append("ORD_GTC_FLG  = " + ORD_GTC_FLG + ", ");
                strSqlQry.Append("ORD_DAY_FLG  = " + ORD_DAY_FLG + ", ");
                strSqlQry.Append("ORD_IOC_FLG  = " + ORD_IOC_FLG + ", ");
                strSqlQry.Append("ORD_MIN_FILL_FLG  = " + ORD_MIN_FILL_FLG + ", ");
                strSqlQry.Append("ORD_MKT_FLG  = " + ORD_MKT_FLG + ", ");
                strSqlQry.Append("ORD_STOP_LOSS_FLG = " + ORD_STOP_LOSS_FLG + ", ");
                strSqlQry.Append("ORD_AON_FLG = " + ORD_AON_FLG + ", ");
                strSqlQry.Append("ORD_GOOD_TILL_DAYS  = " + ORD_GOOD_TILL_DAYS + ", ");
                strSqlQry.Append("ORD_GOOD_TILL_DATE = '" + ORD_GOOD_TILL_DATE + "', ");
                strSqlQry.Append("ORD_ACC_CODE = '" + ORD_ACC_CODE + "', ");
                strSqlQry.Append("ORD_UM_USER_ID = '" + ORD_UM_USER_ID + "', ");
                strSqlQry.Append("ORD_MIN_FILL_QTY = " + ORD_MIN_FILL_QTY + ", ");
                strSqlQry.Append("ORD_PRO_CLIENT = '" + ORD_PRO_CLIENT + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_TYPE = '" + ORD_PARTICIPANT_TYPE + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_CODE = '" + ORD_PARTICIPANT_CODE + "', ");
                strSqlQry.Append("ORD_COUNTER_BROKER_CODE = '" + ORD_COUNTER_BROKER_CODE + "', ");
                strSqlQry.Append("ORD_CUSTODIAN_CODE = '" + ORD_CUSTODIAN_CODE + "', ");
                strSqlQry.Append("ORD_SETTLER = '" + ORD_SETTLER + "', ");
                strSqlQry.Append("ORD_REMARKS = '" + ORD_REMARKS + "', ");
                strSqlQry.Append("ORD_SOURCE_FLG = '" + ORD_SOURCE_FLG + "', ");
                strSqlQry.Append("ORD_D2C1FLAG = '" + ORD_D2C1FLAG + "', ");
                strSqlQry.Append("ORD_RETAILFIFLAG = '" + ORD_RETAILFIFLAG + "', ");
                strSqlQry.Append("ORD_INTERNALREFID = " + ORD_INTERNALREFID + ", ");
                strSqlQry.Append("ORD_BOB_BASKET_ORD_NO = " + ORD_BOB_BASKET_ORD_NO + ", ");
                strSqlQry.Append("ORD_Reserved = '" + ORD_Reserved + "', ");
                strSqlQry.Append("ORD_PRODUCTID = '" + ORD_PRODUCTID + "', ");
                strSqlQry.Append("ORD_ORIGIN = '" + ORD_ORIGIN + "'");
                strSqlQry.Append(", ORD_LEG2_PRICE = " + ORD_LEG2_PRICE);
                strSqlQry.Append(", ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE);
                strSqlQry.Append(", ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT);
                strSqlQry.Append(", ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT);
                strSqlQry.Append(", ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE);
                strSqlQry.Append(", ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID);
                strSqlQry.Append(" where ORD_ORDER_NO =  " + ORD_ORDER_NO);
                return strSqlQry.ToString();
            }

            public string UpdSpreadPendOrd()
            {
                StringBuilder strSqlQry = new StringBuilder();


                strSqlQry.Append("UPDATE PENDING_DRV_ORDERS SET ORD_SERIAL_NO  = " + ORD_SERIAL_NO + ",");

                strSqlQry.Append("ORD_BTM_EMM_MKT_TYPE = '" + ORD_BTM_EMM_MKT_TYPE + "', ");
                strSqlQry.Append("ORD_BTM_BOOK_TYPE  = '" + ORD_BTM_BOOK_TYPE + "' , ");
                strSqlQry.Append("ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ");
                strSqlQry.Append("ORD_STATUS  = '" + ORD_STATUS + "' , ");

                strSqlQry.Append("ORD_ENTRY_DATE  = '" + ORD_ENTRY_DATE + "', ");
                strSqlQry.Append("ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ");
                strSqlQry.Append("LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ");
                strSqlQry.Append("ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL + ", ");
                strSqlQry.Append("ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ");
                strSqlQry.Append("ORD_QTY_DISC = " + ORD_QTY_DISC + ", ");
                strSqlQry.Append("ORD_QTY_DISC_REMAINING  = " + ORD_QTY_DISC_REMAINING + ", ");
                strSqlQry.Append("ORD_QTY_FILLED_TODAY  = " + ORD_QTY_FILLED_TODAY + ", ");
                strSqlQry.Append("ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + ", ");
                strSqlQry.Append("ORD_TRIGGER_PRICE  = " + ORD_TRIGGER_PRICE + ", ");
                strSqlQry.Append("ORD_DISC_QTY_FLG  = " + ORD_DISC_QTY_FLG + ", ");
                strSqlQry.Append("ORD_GTC_FLG  = " + ORD_GTC_FLG + ", ");
                strSqlQry.Append("ORD_DAY_FLG  = " + ORD_DAY_FLG + ", ");
                strSqlQry.Append("ORD_IOC_FLG  = " + ORD_IOC_FLG + ", ");
                strSqlQry.Append("ORD_MIN_FILL_FLG  = " + ORD_MIN_FILL_FLG + ", ");
                strSqlQry.Append("ORD_MKT_FLG  = " + ORD_MKT_FLG + ", ");
                strSqlQry.Append("ORD_STOP_LOSS_FLG = " + ORD_STOP_LOSS_FLG + ", ");
                strSqlQry.Append("ORD_AON_FLG = " + ORD_AON_FLG + ", ");
                strSqlQry.Append("ORD_GOOD_TILL_DAYS  = " + ORD_GOOD_TILL_DAYS + ", ");
                strSqlQry.Append("ORD_GOOD_TILL_DATE = '" + ORD_GOOD_TILL_DATE + "', ");
                strSqlQry.Append("ORD_ACC_CODE = '" + ORD_ACC_CODE + "', ");
                strSqlQry.Append("ORD_UM_USER_ID = '" + ORD_UM_USER_ID + "', ");
                strSqlQry.Append("ORD_MIN_FILL_QTY = " + ORD_MIN_FILL_QTY + ", ");
                strSqlQry.Append("ORD_PRO_CLIENT = '" + ORD_PRO_CLIENT + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_TYPE = '" + ORD_PARTICIPANT_TYPE + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_CODE = '" + ORD_PARTICIPANT_CODE + "', ");
                strSqlQry.Append("ORD_COUNTER_BROKER_CODE = '" + ORD_COUNTER_BROKER_CODE + "', ");
                strSqlQry.Append("ORD_CUSTODIAN_CODE = '" + ORD_CUSTODIAN_CODE + "', ");
                strSqlQry.Append("ORD_SETTLER = '" + ORD_SETTLER + "', ");
                strSqlQry.Append("ORD_REMARKS = '" + ORD_REMARKS + "', ");
                strSqlQry.Append("ORD_SOURCE_FLG = '" + ORD_SOURCE_FLG + "', ");
                strSqlQry.Append("ORD_D2C1FLAG = '" + ORD_D2C1FLAG + "', ");
                strSqlQry.Append("ORD_RETAILFIFLAG = '" + ORD_RETAILFIFLAG + "', ");
                strSqlQry.Append("ORD_INTERNALREFID = " + ORD_INTERNALREFID + ", ");
                strSqlQry.Append("ORD_BOB_BASKET_ORD_NO = " + ORD_BOB_BASKET_ORD_NO + ", ");
                strSqlQry.Append("ORD_Reserved = '" + ORD_Reserved + "', ");
                strSqlQry.Append("ORD_PRODUCTID = '" + ORD_PRODUCTID + "', ");
                strSqlQry.Append("ORD_ORIGIN = '" + ORD_ORIGIN + "'");
                strSqlQry.Append("where ORD_ORDER_NO =  " + ORD_ORDER_NO + " and ORD_LEG_NO = " + ORD_LEG_NO);
                return strSqlQry.ToString();
            }
        }
    }
}
