using System;
using System.Data;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// The currency derivative order statements that mirror the commodity (CMD_ORDERS) ones on
        /// cdx_orders and pending_cdx_orders; the MCX market order forms serve BSE.
        /// </summary>
        public partial struct CDX_ORDERS
        {
            private static string SqlText(object value)
            {
                return Convert.ToString(value).Replace("'", "''");
            }

            public string UpdCDXExchBSEMktOrdResp()
            {
                return "Update cdx_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            public string UpdCDXPendBSEExchMktOrdResp()
            {
                return "Update pending_cdx_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            public string UpdCDXExchMktOrdResp()
            {
                return "Update cdx_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            public string UpdCDXPendExchMktOrdResp()
            {
                return "Update pending_cdx_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            } 

            public string UpdCDXExchOrdResp()
            {
                return "Update cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + ", ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            public string UpdCDXPendExchOrdResp()
            {

                return "Update pending_cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_order_price=" + ORD_ORDER_PRICE.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + ", ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ",ORD_SERIAL_NO = " + ORD_SERIAL_NO.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            public string UpdCDXExchOrdCancConf()
            {
                return "Update cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            public string UpdCDXExchOrdCancConfForIOC()
            {
                return "Update cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() +" , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " )";
            }

            public string UpdCDXExchOrdFreezeResp()
            {
                return "Update cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no)from cdx_orders where Ord_order_no =" + ORD_ORDER_NO.ToString() + ")";
            }

            public string UpdCDXPendExchOrdFreezeResp()
            {
                return "Update pending_cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            public string UpdCDXExchRejResp(Int32 serialNo, Int32 transcode)
            {
                return "Update cdx_Orders set ord_status = 'R' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + transcode.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + serialNo.ToString();
            }

            public string UpdcdxPendOrdPartTrd(DataRow drPendDrv)
            {
                return "Update pending_cdx_orders set ord_serial_no = " + drPendDrv["ORD_SERIAL_NO"] + ", ord_status = '" + SqlText(drPendDrv["ORD_STATUS"]) + "' ,Ord_order_price=" + drPendDrv["ORD_ORDER_PRICE"] + " ,Ord_Entry_Date ='" + SqlText(drPendDrv["ORD_ENTRY_DATE"]) + "' ,Ord_Order_time = '" + SqlText(drPendDrv["ORD_ORDER_TIME"]) + "' ,Ord_Exch_Order_No = '" + SqlText(drPendDrv["ORD_EXCH_ORDER_NO"]) + "' ,Ord_trans_code= " + drPendDrv["ORD_TRANS_CODE"] + " ,ORD_QTY_DISC =" + drPendDrv["ORD_QTY_DISC"] + " ,ORD_QTY_DISC_REMAINING = " + drPendDrv["ORD_QTY_DISC_REMAINING"] + " ,ORD_QTY_REMAINING =" + drPendDrv["ORD_QTY_REMAINING"] + " ,ORD_QTY_ORIGINAL =" + drPendDrv["ORD_QTY_ORIGINAL"] + " ,LAST_UPDT_TIME = " + drPendDrv["LAST_UPDT_TIME"] + " Where Ord_Order_no =" + drPendDrv["ORD_ORDER_NO"] + " and ORD_SEM_SMST_SECURITY_ID = '" + SqlText(drPendDrv["ORD_SEM_SMST_SECURITY_ID"]) + "'";
            }

            public string DelCDXPendOrd()
            {
                return "delete from pending_cdx_orders where ORD_ORDER_NO = " + ORD_ORDER_NO.ToString() + " and ORD_SEM_SMST_SECURITY_ID = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string GetCDXLastConfOrdDtls()
            {
                return "select * from cdx_orders  where ord_status = 'C' and ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_serial_no = (select max(ord_Serial_no) from cdx_orders where  Ord_order_no =" + ORD_ORDER_NO.ToString() + " and  ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_status = 'C' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "')  and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string GetCDXMaxSLNo()
            {
                return "select max(ord_Serial_no) from cdx_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string GetCDXMaxSLNoDtl()
            {
                return "select * from cdx_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "' and ord_Serial_no = (select max(ord_Serial_no) from cdx_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "')" ;
            }

            public string GetCDXPendOrd()
            {
                return "select * from pending_cdx_orders where  Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string UpdCDXSpreadExchOrdResp()
            {
                return "Update cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ", ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E'  and ORD_LEG_NO = " + ORD_LEG_NO + ") and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            public string UpdCDXSpreadExchRejResp(Int32 serialNo)
            {
                return "Update cdx_Orders set ord_status = 'R' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + serialNo.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            public string UpdCDXSpreadPendExchCancelResp()
            {
                return "Update pending_cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            public string UpdCDXSpreadPendExchOrdResp()
            {
                return "Update pending_cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_serial_no =" + ORD_SERIAL_NO.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ", ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from pending_cdx_Orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ORD_LEG_NO = " + ORD_LEG_NO + ") and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            public string GetCDXMaxSLOrdDtl()
            {
                return "Select  * from  cdx_orders where Ord_order_no= " + ORD_ORDER_NO.ToString() + " and ord_serial_no =  (select max(ORD_SERIAL_NO) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            public string GetCDXOrdDtlByTcodeNStatus()
            {
                return "select ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,Ord_order_price,ord_status,ord_serial_no from  cdx_orders  Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            public string GetCDXOrdDtlsBySLNo(int slNO)
            {
                return "select ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,Ord_order_price,ord_status,ord_serial_no from  cdx_orders  Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + slNO.ToString();
            }

            public string GetCDXPrevOrdQty()
            {
                return "select ORD_QTY_REMAINING from cdx_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_serial_no = (select max(Ord_serial_no) - 1  from cdx_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + ")";
            }

            public string UpdCDXOrdByMaxSLNo()
            {
                return "Update cdx_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cdx_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " )";
            }

            public string UpdCDXPendOrdCancConf()
            {
                return "Update PENDING_CDX_ORDERS set ord_status='" + SqlText(ORD_STATUS) + "', Ord_Entry_Date = '" + SqlText(ORD_ENTRY_DATE) + "', Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_REMAINING = " + ORD_QTY_REMAINING.ToString() + ", Ord_serial_no = " + ORD_SERIAL_NO.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "'  Where Ord_Order_no = " + ORD_ORDER_NO.ToString();

            }
        }
    }
}
