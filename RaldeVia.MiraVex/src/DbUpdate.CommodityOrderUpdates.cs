/*
 * Builds SQL text for commodity order rows and their linked order instructions from the fields of
 * the struct. Each method only returns a string, and the caller runs it against the database. Text
 * values go through SqlText, while numeric fields are joined in with ToString. Most cmd_orders
 * statements pick the latest row of an order with a max(Ord_serial_no) subquery, and several also
 * require status 'E' and the transaction code in chkTranscode, so that field must be set before
 * those strings are built. Statements on pending_cmd_orders match by order number, and some also
 * match by leg or security id.
 */
using System;
using System.Data;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        public partial struct CMD_ORDERS {

            /// <summary>
            /// Convert.ToString turns a null object into an empty string, and each single quote is
            /// doubled so the value stays inside its quoted SQL literal; for example ab'c becomes
            /// ab''c.
            /// </summary>
            private static string SqlText(object value)
            {
                return Convert.ToString(value).Replace("'", "''");
            }

            #region Essential Intermediates for BSE
            /// <summary>
            /// Only the latest row of the order with status 'E' and transaction code equal to
            /// chkTranscode is updated. If no row matches, the subquery yields NULL, nothing is
            /// updated and zero rows are reported; CmdExchOrdModConf relies on that zero to insert
            /// a row instead.
            /// </summary>
            public string UpdCmdExchOrdResp()
            {
                return "Update cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + ", ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }
            #endregion

            #region Essential Intermediates for MCX

            /// <summary>
            /// Targets the latest row of the order whatever its status, and changes only the price,
            /// entry date, order time and exchange order number.
            /// </summary>
            public string UpdCmdExchMCXMktOrdResp()
            {
                return "Update cmd_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }
            /// <summary>
            /// There is no serial-number filter here, so every pending row carrying this order
            /// number gets the same price, times and exchange order number.
            /// </summary>
            public string UpdCmdPendMCXExchMktOrdResp()
            {
                return "Update pending_cmd_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }
            
            
                /// <summary>
                /// Same target as UpdCmdExchMCXMktOrdResp (the latest row, any status), but it also
                /// resets Ord_Mkt_Flg to 0.
                /// </summary>
                public string UpdCmdExchMktOrdResp()
                {
                    return "Update cmd_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
                }
                /// <summary>
                /// Pending-table version of the statement above; it updates every pending row of
                /// the order and also clears Ord_Mkt_Flg.
                /// </summary>
                public string UpdCmdPendExchMktOrdResp()
                {
                    return "Update pending_cmd_Orders set Ord_order_price=" + ORD_ORDER_PRICE.ToString() + ",Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
                } 
            
            #endregion






            /// <summary>
            /// The leg number filters both the subquery and the outer query. Each leg's latest 'E'
            /// row is therefore updated on its own, and the spread price difference is written with
            /// the price.
            /// </summary>
            public string UpdSpreadCmdExchOrdResp()
            {
                return "Update cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ", ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E'  and ORD_LEG_NO = " + ORD_LEG_NO + ") and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            /// <summary>
            /// The row is chosen by the given serial number, not by a subquery. Its status is fixed
            /// to 'R', and the transaction code comes from the argument rather than from the
            /// struct.
            /// </summary>
            public string UpdCmdExchRejResp(Int32 serialNo, Int32 transcode)
            {
                return "Update cmd_Orders set ord_status = 'R' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + transcode.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + serialNo.ToString();
            }

            /// <summary>
            /// Unlike UpdCmdExchRejResp, the row is narrowed by security id, and the transaction
            /// code is taken from ORD_TRANS_CODE.
            /// </summary>
            public string UpdSpreadCmdExchRejResp(Int32 serialNo)
            {
                return "Update cmd_Orders set ord_status = 'R' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + serialNo.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            /// <summary>
            /// This also writes Ord_serial_no, so the pending row of the leg takes the serial
            /// number held in the struct. The row is matched on the highest pending serial number
            /// for that leg.
            /// </summary>
            public string UpdSpreadCmdPendExchOrdResp()
            {
                return "Update pending_cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_serial_no =" + ORD_SERIAL_NO.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ", ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from pending_cmd_Orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ORD_LEG_NO = " + ORD_LEG_NO + ") and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            /// <summary>
            /// No serial-number filter is used, so every pending row of this order and leg gets the
            /// new status, price and transaction code. The quantities are left unchanged.
            /// </summary>
            public string UpdSpreadCmdPendExchCancelResp()
            {
                return "Update pending_cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "',Ord_order_price = " + ORD_ORDER_PRICE.ToString() + " ,ORD_SPREAD_PRICE_DIFF =" + ORD_SPREAD_PRICE_DIFF.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and ORD_LEG_NO = " + ORD_LEG_NO;
            }

            /// <summary>
            /// Copies the full set of quantities, prices and trailing fields, plus ORD_SERIAL_NO,
            /// onto every pending row of the order number. The pending rows then mirror the values
            /// the struct holds for the latest cmd_orders row.
            /// </summary>
            public string UpdCmdPendExchOrdResp()
            {

                return "Update pending_cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_order_price=" + ORD_ORDER_PRICE.ToString() + " ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_Exch_Order_No = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + ", ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL.ToString() + " ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " ,ORD_QTY_DISC =" + ORD_QTY_DISC.ToString() + " ,ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + ",ORD_SERIAL_NO = " + ORD_SERIAL_NO.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            /// <summary>
            /// Updates the latest row of the order whatever its status; only status, exchange order
            /// number, times, transaction code and last update time change.
            /// </summary>
            public string UpdCmdExchOrdFreezeResp()
            {
                return "Update cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no)from cmd_orders where Ord_order_no =" + ORD_ORDER_NO.ToString() + ")";
            }

            /// <summary>
            /// Pending counterpart of UpdCmdExchOrdFreezeResp. It matches every pending row of the
            /// order number.
            /// </summary>
            public string UpdCmdPendExchOrdFreezeResp()
            {
                return "Update pending_cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }

            /// <summary>
            /// Matches by order number, exchange id and security id together. Rows for the same
            /// order number under another exchange or security are not returned.
            /// </summary>
            public string GetCmdPendOrd()
            {
                return "select * from pending_cmd_orders where  Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            /// <summary>
            /// An aggregate over no matching rows still returns one row holding NULL. Callers must
            /// therefore check for DBNull rather than for an empty table.
            /// </summary>
            public string GetCmdMaxSLNo()
            {
                return "select max(ord_Serial_no) from cmd_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            /// <summary>
            /// The same three filters appear in both the subquery and the outer query, so the row
            /// returned is the highest serial number for that exact order, exchange and security.
            /// </summary>
            public string GetCmdMaxSLNoDtl()
            {
                return "select * from cmd_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "' and ord_Serial_no = (select max(ord_Serial_no) from cmd_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "')" ;
            }

            /// <summary>
            /// Returns the confirmed row ('C') with the highest serial number for this order,
            /// exchange and security. When the order has no confirmed row, nothing is returned.
            /// </summary>
            public string GetCmdLastConfOrdDtls()
            {
                return "select * from cmd_orders  where ord_status = 'C' and ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_serial_no = (select max(ord_Serial_no) from cmd_orders where  Ord_order_no =" + ORD_ORDER_NO.ToString() + " and  ord_exch_id = '" + SqlText(ORD_EXCH_ID) + "' and ord_status = 'C' and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "')  and ord_sem_smst_security_id = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            /// <summary>
            /// Removes the pending rows of the order for this security only; rows for the same
            /// order number under another security stay.
            /// </summary>
            public string DelCmdPendOrd()
            {
                return "delete from pending_cmd_orders where ORD_ORDER_NO = " + ORD_ORDER_NO.ToString() + " and ORD_SEM_SMST_SECURITY_ID = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }

            /// <summary>
            /// All values come from the given row, not from the struct's fields. Numeric columns
            /// are joined in unquoted exactly as the row's values turn into text, and the pending
            /// row is matched by that row's order number and security id.
            /// </summary>
            public string UpdCmdPendOrdPartTrd(DataRow drPendDrv)
            {
                return "Update pending_cmd_orders set ord_serial_no = " + drPendDrv["ORD_SERIAL_NO"] + ", ord_status = '" + SqlText(drPendDrv["ORD_STATUS"]) + "' ,Ord_order_price=" + drPendDrv["ORD_ORDER_PRICE"] + " ,Ord_Entry_Date ='" + SqlText(drPendDrv["ORD_ENTRY_DATE"]) + "' ,Ord_Order_time = '" + SqlText(drPendDrv["ORD_ORDER_TIME"]) + "' ,Ord_Exch_Order_No = '" + SqlText(drPendDrv["ORD_EXCH_ORDER_NO"]) + "' ,Ord_trans_code= " + drPendDrv["ORD_TRANS_CODE"] + " ,ORD_QTY_DISC =" + drPendDrv["ORD_QTY_DISC"] + " ,ORD_QTY_DISC_REMAINING = " + drPendDrv["ORD_QTY_DISC_REMAINING"] + " ,ORD_QTY_REMAINING =" + drPendDrv["ORD_QTY_REMAINING"] + " ,ORD_QTY_ORIGINAL =" + drPendDrv["ORD_QTY_ORIGINAL"] + " ,LAST_UPDT_TIME = " + drPendDrv["LAST_UPDT_TIME"] + " Where Ord_Order_no =" + drPendDrv["ORD_ORDER_NO"] + " and ORD_SEM_SMST_SECURITY_ID = '" + SqlText(drPendDrv["ORD_SEM_SMST_SECURITY_ID"]) + "'";
            }

            /// <summary>
            /// Updates the latest row of the order whatever its status. It sets status, times,
            /// transaction code, exchange order number and remaining quantity.
            /// </summary>
            public string UpdCmdExchOrdCancConfForIOC()
            {
                return "Update cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() +" , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " )";
            }

            /// <summary>
            /// Like UpdCmdExchOrdResp, only the latest 'E' row with transaction code chkTranscode
            /// is updated. If there is none, zero rows are affected.
            /// </summary>
            public string UpdCmdExchOrdCancConf()
            {
                return "Update cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_EXCH_ORDER_NO = '" + SqlText(ORD_EXCH_ORDER_NO) + "' ,ORD_QTY_REMAINING =" + ORD_QTY_REMAINING.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            /// <summary>
            /// Also writes Ord_serial_no, so each pending row of the order takes the struct's
            /// serial number along with the cancel status and remaining quantity.
            /// </summary>
            public string UpdCmdPendOrdCancConf()
            {
                return "Update PENDING_CMD_ORDERS set ord_status='" + SqlText(ORD_STATUS) + "', Ord_Entry_Date = '" + SqlText(ORD_ENTRY_DATE) + "', Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_REMAINING = " + ORD_QTY_REMAINING.ToString() + ", Ord_serial_no = " + ORD_SERIAL_NO.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "'  Where Ord_Order_no = " + ORD_ORDER_NO.ToString();

            }

            /// <summary>
            /// Updates the latest row whatever its status. It leaves quantities, price and exchange
            /// order number untouched.
            /// </summary>
            public string UpdCmdOrdByMaxSLNo()
            {
                return "Update cmd_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString() + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString() + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString() + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " )";
            }

            /// <summary>
            /// Returns every column of the order's highest-serial row, with no filter on exchange,
            /// security or status.
            /// </summary>
            public string GetCmdMaxSLOrdDtl()
            {
                return "Select  * from  cmd_orders where Ord_order_no= " + ORD_ORDER_NO.ToString() + " and ord_serial_no =  (select max(ORD_SERIAL_NO) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            /// <summary>
            /// Reads the remaining quantity on the row one serial below the latest; with a latest
            /// serial of 5 it reads serial 4. If serial 4 does not exist, or the order has a single
            /// row, no row is returned. CmdExchOrdModConf subtracts this value from the new
            /// original quantity to get the change in outstanding quantity.
            /// </summary>
            public string GetCmdPrevOrdQty()
            {
                return "select ORD_QTY_REMAINING from cmd_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_serial_no = (select max(Ord_serial_no) - 1  from cmd_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + ")";
            }

            /// <summary>
            /// Finds the latest 'E' row carrying transaction code chkTranscode. The BSE branch of
            /// CmdExchOrdModConf sets chkTranscode to the internal modify code before it calls
            /// this.
            /// </summary>
            public string GetCmdOrdDtlByTcodeNStatus()
            {
                return "select ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,Ord_order_price,ord_status,ord_serial_no from  cmd_orders  Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            /// <summary>
            /// The quantity is added as given, so a negative argument lowers AO_OUT_AT_EXCH. For
            /// example, -20 on a value of 50 leaves 30.
            /// </summary>
            public string UpdMCXOutQtyAlgoOI(double bseOutQty, double ChildOiNo)
            {
                return "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + " + bseOutQty.ToString() + " where AO_CHILD_OIB_NUM = " + ChildOiNo.ToString() + "";
            }

            /// <summary>
            /// The same signed amount is added to both the BSE outstanding quantity and the
            /// algorithmic outstanding quantity of the instruction named by ORD_INTERNALREFID.
            /// </summary>
            public string UpdMCXOutQtyWithAlgo(double bseOutQty)
            {
                return "Update ORDER_INSTRUCTION set OIB_BSE_OUT_QTY =  OIB_BSE_OUT_QTY + " + bseOutQty.ToString() + " ,OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH +  " + bseOutQty.ToString() + "  where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + "";

            }
            /// <summary>
            /// Changes only the BSE outstanding quantity; the algorithmic column is left alone.
            /// </summary>
            public string UpdMCXOutQty(double bseOutQty)
            {
                return "Update ORDER_INSTRUCTION set OIB_BSE_OUT_QTY =  OIB_BSE_OUT_QTY + " + bseOutQty.ToString() + " where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + "";

            }

            /// <summary>
            /// Produces the same statement as UpdMCXOutQtyAlgoOI, adding the signed quantity to
            /// AO_OUT_AT_EXCH of the child basket row.
            /// </summary>
            public string UpdNCDEXOutQtyAlgoOI(double nseOutQty, double ChildOiNo)
            {
                return "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + " + nseOutQty.ToString() + " where AO_CHILD_OIB_NUM = " + ChildOiNo.ToString() + "";
            }

            /// <summary>
            /// Adds the same signed amount to the NSE outstanding quantity and to the algorithmic
            /// outstanding quantity of the instruction.
            /// </summary>
            public string UpdNCDexOutQtyWithAlgo(double nseOutQty)
            {
                return "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + " + nseOutQty.ToString() + " ,OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH +  " + nseOutQty.ToString() + "  where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + "";

            }
            /// <summary>
            /// Changes only the NSE outstanding quantity of the instruction named by
            /// ORD_INTERNALREFID.
            /// </summary>
            public string UpdNCDEXOutQty(double nseOutQty)
            {
                return "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + " + nseOutQty.ToString() + " where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + "";

            }


            /// <summary>
            /// Selects a row by order number and exact serial number, with no status filter. A
            /// serial of 0 or -1 simply returns no rows.
            /// </summary>
            public string GetCmdOrdDtlsBySLNo(int slNO)
            {
                return "select ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,Ord_order_price,ord_status,ord_serial_no from  cmd_orders  Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + slNO.ToString();
            }

            /// <summary>
            /// Sets the instruction row's status and copies the struct's current ORD_ORDER_PRICE
            /// into oib_price. The row is picked by instruction id and serial number.
            /// </summary>
            public string UpdOI(int slNO, string status)
            {
                return "Update ORDER_INSTRUCTION set oib_status ='" + SqlText(status) + "', oib_price = " + ORD_ORDER_PRICE.ToString() + " where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + " and OIB_SL_NO = " + slNO.ToString();
            }

            /// <summary>
            /// The enum is cast to its integer value for the transcode filter. With no matching
            /// instruction row, max returns one NULL row, which callers check against DBNull.
            /// </summary>
            public string GetOIByTcodeNStatus(clsConstantsEnums.EnumInternalTranscode transcode, string oistatus) 
            {
                return "select max(OIB_SL_NO) from order_instruction where  OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + " and OIB_TRANSCODE = " + (int)transcode + " AND OIB_STATUS='" + SqlText(oistatus) + "'";
            }

            /// <summary>
            /// Updates the book type, times and last update time on every pending row of the order
            /// number.
            /// </summary>
            public string UpdCmdPendOrdSLConf()
            {
                return "Update pending_cmd_Orders set ORD_BTM_BOOK_TYPE  = '" + SqlText(ORD_BTM_BOOK_TYPE) + "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ' , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() ;
            }

            /// <summary>
            /// Same columns as UpdCmdPendOrdSLConf, applied only to the order's latest cmd_orders
            /// row, whatever its status.
            /// </summary>
            public string UpdCmdOrdSLConf()
            {
                return "Update cmd_Orders set ORD_BTM_BOOK_TYPE  = '" + SqlText(ORD_BTM_BOOK_TYPE) + "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ', LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            /// <summary>
            /// The market flag is written as quoted text, and the price and exchange order number
            /// are updated on every pending row of the order.
            /// </summary>
            public string UpdCmdPendOrdMktOrdConf()
            {
                return "Update pending_cmd_Orders set ORD_ORDER_PRICE  = " + ORD_ORDER_PRICE.ToString() + ",ORD_EXCH_ORDER_NO ='" + SqlText(ORD_EXCH_ORDER_NO) + "',ORD_MKT_FLG ='" + SqlText(ORD_MKT_FLG.ToString()) + "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ', LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + "  Where Ord_Order_no =" + ORD_ORDER_NO.ToString();
            }


            /// <summary>
            /// Same change as UpdCmdPendOrdMktOrdConf, limited to the latest cmd_orders row of the
            /// order.
            /// </summary>
            public string UpdCmdOrdMktOrdConf()
            {
                return "Update cmd_Orders set ORD_ORDER_PRICE  = " + ORD_ORDER_PRICE.ToString() + ",ORD_EXCH_ORDER_NO ='" + SqlText(ORD_EXCH_ORDER_NO) + "',ORD_MKT_FLG ='" + SqlText(ORD_MKT_FLG.ToString()) + "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ', LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + "  Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }
            
        }

    }
}
