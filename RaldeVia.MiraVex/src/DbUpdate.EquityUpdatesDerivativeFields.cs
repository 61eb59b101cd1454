using System;
using System.Data;
using System.Data.OleDb;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        public partial struct EQ_ORDERS
        {
            /// <summary>
            /// Function to update entry in Equity Pending Orders table from Data Row
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdPendOrd(DataRow drOrdDlts)
            {
                return ("update PENDING_ORDERS set LAST_UPDT_TIME = " + drOrdDlts["LAST_UPDT_TIME"] + ", ORD_SERIAL_NO = " + drOrdDlts["ORD_SERIAL_NO"] + ", ORD_EXCH_ORDER_NO = " + drOrdDlts["ORD_EXCH_ORDER_NO"] + ", ORD_TRANS_CODE = " + drOrdDlts["ORD_TRANS_CODE"] + ", ORD_STATUS = '" + drOrdDlts["ORD_STATUS"] + "', ORD_ENTRY_DATE = '" + drOrdDlts["ORD_ENTRY_DATE"] + "', ORD_ORDER_TIME = '" + drOrdDlts["ORD_ORDER_TIME"] + "', ORD_QTY_ORIGINAL = " + drOrdDlts["ORD_QTY_ORIGINAL"] + ", ORD_QTY_REMAINING = " + drOrdDlts["ORD_QTY_REMAINING"] + ", ORD_QTY_DISC = " + drOrdDlts["ORD_QTY_DISC"] + ", ORD_QTY_DISC_REMAINING = " + drOrdDlts["ORD_QTY_DISC_REMAINING"] + ", ORD_QTY_FILLED_TODAY = " + drOrdDlts["ORD_QTY_FILLED_TODAY"] + ", ORD_ORDER_PRICE = " + drOrdDlts["ORD_ORDER_PRICE"] + ", ORD_TRIGGER_PRICE = " + drOrdDlts["ORD_TRIGGER_PRICE"] + ", ORD_DISC_QTY_FLG = " + drOrdDlts["ORD_DISC_QTY_FLG"] + ", ORD_DAY_FLG = " + drOrdDlts["ORD_DAY_FLG"] + ", ORD_IOC_FLG = " + drOrdDlts["ORD_IOC_FLG"] + ", ORD_MIN_FILL_FLG = " + drOrdDlts["ORD_MIN_FILL_FLG"] + ", ORD_MKT_FLG = " + drOrdDlts["ORD_MKT_FLG"] + ", ORD_STOP_LOSS_FLG = " + drOrdDlts["ORD_STOP_LOSS_FLG"] + ", ORD_AON_FLG = " + drOrdDlts["ORD_AON_FLG"] + ", ORD_GOOD_TILL_DAYS = " + drOrdDlts["ORD_GOOD_TILL_DAYS"] + ", ORD_GOOD_TILL_DATE = '" + drOrdDlts["ORD_GOOD_TILL_DATE"] + "', ORD_AUCTION_NO = " + drOrdDlts["ORD_AUCTION_NO"] + ", ORD_ACC_CODE = '" + SqlText(drOrdDlts["ORD_ACC_CODE"]) + "', ORD_MIN_FILL_QTY = " + drOrdDlts["ORD_MIN_FILL_QTY"] + ", ORD_SETTLEMENT_DAYS = " + drOrdDlts["ORD_SETTLEMENT_DAYS"] + ", ORD_COMPETITOR_PERIOD = " + drOrdDlts["ORD_COMPETITOR_PERIOD"] + ", ORD_SOLICITOR_PERIOD = " + drOrdDlts["ORD_SOLICITOR_PERIOD"] + ", ORD_PRO_CLIENT = '" + drOrdDlts["ORD_PRO_CLIENT"] + "', ORD_PARTICIPANT_TYPE = '" + drOrdDlts["ORD_PARTICIPANT_TYPE"] + "', ORD_PARTICIPANT_CODE = '" + SqlText(drOrdDlts["ORD_PARTICIPANT_CODE"]) + "', ORD_COUNTER_BROKER_CODE = '" + SqlText(drOrdDlts["ORD_COUNTER_BROKER_CODE"]) + "', ORD_CUSTODIAN_CODE = '" + SqlText(drOrdDlts["ORD_CUSTODIAN_CODE"]) + "', ORD_SETTLER = '" + SqlText(drOrdDlts["ORD_SETTLER"]) + "', ORD_REMARKS = '" + SqlText(drOrdDlts["ORD_REMARKS"]) + "', ORD_BSE_DELV_FLAG = '" + drOrdDlts["ORD_BSE_DELV_FLAG"] + "', ORD_BSE_NOTICE_NUM = '" + drOrdDlts["ORD_BSE_NOTICE_NUM"] + "', ORD_EXT_CLIENT_ID = '" + SqlText(drOrdDlts["ORD_EXT_CLIENT_ID"]) + "', ORD_SOURCE_FLG = '" + drOrdDlts["ORD_SOURCE_FLG"] + "', ORD_BUY_BACK_FLG = '" + drOrdDlts["ORD_BUY_BACK_FLG"] + "', ORD_CARRY_FORWARD_FLAG = '" + drOrdDlts["ORD_CARRY_FORWARD_FLAG"] + "', ORD_D2C1FLAG = '" + drOrdDlts["ORD_D2C1FLAG"] + "', ORD_RETAILFIFLAG = '" + drOrdDlts["ORD_RETAILFIFLAG"] + "', ORD_INTERNALREFID = " + drOrdDlts["ORD_INTERNALREFID"] + ", ORD_BOB_BASKET_ORD_NO = " + drOrdDlts["ORD_BOB_BASKET_ORD_NO"] + ", ORD_ORIGIN = '" + drOrdDlts["ORD_ORIGIN"] + "', ORD_SERIES = '" + drOrdDlts["ORD_SERIES"] + "', ORD_TRD_EXCH_TRADE_NO = " + drOrdDlts["ORD_TRD_EXCH_TRADE_NO"] + ", ORD_TRADE_QTY = " + drOrdDlts["ORD_TRADE_QTY"] + ", ORD_TRADE_PRICE = " + drOrdDlts["ORD_TRADE_PRICE"] + ", ORD_TRADE_TIME = '" + drOrdDlts["ORD_TRADE_TIME"] + "', ORD_TRD_MODIFYING_CLIENT_ID = '" + SqlText(drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"]) + "', ORD_TRADE_TRANSCODE = " + drOrdDlts["ORD_TRADE_TRANSCODE"] + ", ORD_TRADE_STATUS = '" + drOrdDlts["ORD_TRADE_STATUS"] + "', ORD_TRD_SERIAL_NO = " + drOrdDlts["ORD_TRD_SERIAL_NO"] + ", ORD_TRD_LAST_MODIFYING_TIME = '" + drOrdDlts["ORD_TRD_LAST_MODIFYING_TIME"] + "', ORD_MKT_PROTECT_PER = " + drOrdDlts["ORD_MKT_PROTECT_PER"] + ", ORD_Reserved = '" + drOrdDlts["ORD_Reserved"] + "' where ORD_ORDER_NO = " + drOrdDlts["ORD_ORDER_NO"]);
            }//Function Ends

            /// <summary>
            /// Function to update entry in Equity Pending Orders table When OE Receives Exch Order Confirmation
            /// ORD_EXCH_ORDER_NO, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, 
            /// ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, 
            /// ORD_SERIAL_NO, LAST_UPDT_TIME, ORD_BTM_BOOK_TYPE
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdPendOrdExchOrdConf()
            {
                return ("update PENDING_ORDERS set ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ORD_STATUS = '" + ORD_STATUS + "', ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL + ", ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ORD_QTY_DISC = " + ORD_QTY_DISC + ", ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING + ", ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + ", ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE + ", ORD_SERIAL_NO = " + ORD_SERIAL_NO + ", LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ORD_BTM_BOOK_TYPE = '" + ORD_BTM_BOOK_TYPE + "' WHERE ORD_ORDER_NO = " + ORD_ORDER_NO);
            }//Function Ends

            /// <summary>
            /// Function to update exist order
            /// Update Orders for IOC
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdExchOrdConfForIOC()
            {
                return ("update ORDERS set LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ORD_STATUS = '" + ORD_STATUS + "', ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL + ", ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ORD_QTY_DISC = " + ORD_QTY_DISC + ", ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING + ", ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + " WHERE ORD_ORDER_NO = " + ORD_ORDER_NO + "  AND ORD_SERIAL_NO  = (select max(Ord_serial_no) from orders where Ord_order_no = " + ORD_ORDER_NO + " )");
            }

            /// <summary>
            /// Function to update exist order
            /// Update Orders for Freeze
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdExchOrdConfForFreeze()
            {
                return ("update ORDERS set LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ORD_STATUS = '" + ORD_STATUS + "', ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL + ", ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ORD_QTY_DISC = " + ORD_QTY_DISC + ", ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING + ", ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + " WHERE ORD_ORDER_NO = " + ORD_ORDER_NO + "  AND ORD_SERIAL_NO  = (select max(Ord_serial_no) from orders where Ord_order_no = " + ORD_ORDER_NO + " )");
            }

            /// <summary>
            /// Function to update entry in Equity Orders table When OE Receives Exch Order Confirmation
            /// LAST_UPDT_TIME, ORD_EXCH_ORDER_NO, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, 
            /// ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_ORDER_PRICE, 
            /// ORD_BTM_BOOK_TYPE
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdExchOrdConf()
            {
                return ("update ORDERS set LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ORD_STATUS = '" + ORD_STATUS + "', ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL + ", ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ORD_QTY_DISC = " + ORD_QTY_DISC + ", ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING + ", ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + ", ORD_BTM_BOOK_TYPE = '" + ORD_BTM_BOOK_TYPE + "' WHERE ORD_ORDER_NO = " + ORD_ORDER_NO + "  AND ORD_SERIAL_NO  = (select max(Ord_serial_no) from orders where Ord_order_no = " + ORD_ORDER_NO + "  and ord_status = 'E' and ord_trans_code = " + chkTranscode + ")");
            }//Function Ends

            /// <summary>
            /// Function to update entry in Equity Pending Orders table When OE Receives Trade Confirmation
            /// ORD_SERIAL_NO, ORD_TRANS_CODE, ORD_STATUS, ORD_QTY_REMAINING, ORD_QTY_DISC_REMAINING, 
            /// ORD_ORDER_PRICE, ORD_SOURCE_FLG, ORD_COUNTER_BROKER_CODE, ORD_BUY_BACK_FLG, ORD_D2C1FLAG, ORD_EXT_CLIENT_ID, 
            /// ORD_CLIENT_SETTLEMENT_TYPE, ORD_EXCH_ORDER_NO, ORD_QTY_ORIGINAL, ORD_BTM_BOOK_TYPE, 
            /// ORD_ORDER_TIME,ORD_ENTRY_DATE
            /// </summary>
            /// <param name="drUpdOrd">Data row</param>
            /// <returns>SQL string</returns>
            public string UpdPendOrdTrdConf(DataRow drUpdOrd)
            {
                return ("update PENDING_ORDERS set ORD_SERIAL_NO = " + drUpdOrd["ORD_SERIAL_NO"] + ", ORD_TRANS_CODE = " + drUpdOrd["ORD_TRANS_CODE"] + ", ORD_STATUS = '" + drUpdOrd["ORD_STATUS"] + "', ORD_QTY_REMAINING = " + drUpdOrd["ORD_QTY_REMAINING"] + ", ORD_QTY_DISC_REMAINING = " + drUpdOrd["ORD_QTY_DISC_REMAINING"] + ", ORD_ORDER_PRICE = " + drUpdOrd["ORD_ORDER_PRICE"] + ", ORD_SOURCE_FLG = '" + drUpdOrd["ORD_SOURCE_FLG"] + "', ORD_COUNTER_BROKER_CODE = '" + drUpdOrd["ORD_COUNTER_BROKER_CODE"] + "', ORD_BUY_BACK_FLG = '" + drUpdOrd["ORD_BUY_BACK_FLG"] + "', ORD_D2C1FLAG = '" + drUpdOrd["ORD_D2C1FLAG"] + "', ORD_EXT_CLIENT_ID = '" + drUpdOrd["ORD_EXT_CLIENT_ID"] + "', ORD_CLIENT_SETTLEMENT_TYPE = " + drUpdOrd["ORD_CLIENT_SETTLEMENT_TYPE"] + ", ORD_EXCH_ORDER_NO = '" + drUpdOrd["ORD_EXCH_ORDER_NO"] + "', ORD_QTY_ORIGINAL = " + drUpdOrd["ORD_QTY_ORIGINAL"] + ", ORD_BTM_BOOK_TYPE = '" + ORD_BTM_BOOK_TYPE + "', ORD_ORDER_TIME = '" + drUpdOrd["ORD_ORDER_TIME"] + "', ORD_ENTRY_DATE = '" + drUpdOrd["ORD_ENTRY_DATE"] + "'  WHERE ORD_ORDER_NO = " + drUpdOrd["ORD_ORDER_NO"]);
            }//Function Ends

            /// <summary>
            /// Function to update entry in Exchange Pending Orders table When OE Receives Exch Order Confirmation for Market Order
            /// ORD_ORDER_PRICE , ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_EXCH_ORDER_NO
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdPendMktOrdExchConf()
            {
                return ("Update pending_Orders set Ord_order_price=" + ORD_ORDER_PRICE + ",Ord_Entry_Date ='" + ORD_ENTRY_DATE + "',Ord_Order_time = '" + ORD_ORDER_TIME + "',Ord_Exch_Order_No = '" + ORD_EXCH_ORDER_NO + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO);
            }

            /// <summary>
            /// Function to update entry in Orders table When OE Receives Exch Order Confirmation for Market Order
            /// ORD_ORDER_PRICE , ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_EXCH_ORDER_NO
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdExchMktOrdConf()
            {
                return ("Update Orders set Ord_order_price=" + ORD_ORDER_PRICE + ",Ord_Entry_Date ='" + ORD_ENTRY_DATE + "',Ord_Order_time = '" + ORD_ORDER_TIME + "',Ord_Exch_Order_No = '" + ORD_EXCH_ORDER_NO + "',Ord_Mkt_Flg = 0 Where Ord_Order_no =" + ORD_ORDER_NO + " and Ord_serial_no = (select max(Ord_serial_no) from orders where Ord_order_no=" + ORD_ORDER_NO + ")");
            }

            /// <summary>
            /// Function to update entry in Exchange Pending Orders table When OE Receives Exch Order Confirmation for Market Order
            /// ORD_ORDER_PRICE , ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_EXCH_ORDER_NO
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdPendBSEMktOrdExchConf()
            {
                return ("Update pending_Orders set Ord_order_price=" + ORD_ORDER_PRICE + ",Ord_Entry_Date ='" + ORD_ENTRY_DATE + "',Ord_Order_time = '" + ORD_ORDER_TIME + "',Ord_Exch_Order_No = '" + ORD_EXCH_ORDER_NO + "' Where Ord_Order_no =" + ORD_ORDER_NO);
            }

            /// <summary>
            /// Function to update entry in Orders table When OE Receives Exch Order Confirmation for Market Order
            /// ORD_ORDER_PRICE , ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_EXCH_ORDER_NO
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdExchBSEMktOrdConf()
            {
                return ("Update Orders set Ord_order_price=" + ORD_ORDER_PRICE + ",Ord_Entry_Date ='" + ORD_ENTRY_DATE + "',Ord_Order_time = '" + ORD_ORDER_TIME + "',Ord_Exch_Order_No = '" + ORD_EXCH_ORDER_NO + "' Where Ord_Order_no =" + ORD_ORDER_NO + " and Ord_serial_no = (select max(Ord_serial_no) from orders where Ord_order_no=" + ORD_ORDER_NO + ")");
            }

            /// <summary>
            /// Function to update the latest serial of an order in Orders
            /// ORD_EXCH_ORDER_NO, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, LAST_UPDT_TIME
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdExchOrdConfOnMaxSLNo()
            {
                return ("update ORDERS set ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ORD_STATUS = '" + ORD_STATUS + "', ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', LAST_UPDT_TIME = " + LAST_UPDT_TIME + " WHERE ORD_ORDER_NO = " + ORD_ORDER_NO + " AND ORD_SERIAL_NO  = (select max(Ord_serial_no) from orders where Ord_order_no = " + ORD_ORDER_NO + ")");
            }//Function Ends

            /// <summary>
            /// Function to delete entry from Equity Pending Orders table If it is back from the exchange
            /// Second check is required because the order must be back from exchange or it maybe be back from memory too after exchange has given reject
            /// </summary>
            /// <returns>SQL string delete statement</returns>
            public string DelPendOrd()
            {
                return ("delete from PENDING_ORDERS WHERE ORD_ORDER_NO = " + ORD_ORDER_NO + " and ORD_STATUS != 'D' ");
            }//Function Ends

            /// <summary>
            /// Function to update the LastTime of the given table in the History table with the order time
            /// </summary>
            /// <returns>SQL string update statement</returns>
            public string UpdateHistory(string tablename)
            {
                return ("update History set LastTime = '" + ORD_ORDER_TIME + "' where TableName = '" + tablename + "'");
            }//Function Ends

            /// <summary>
            /// This function updates the Pending orders with a stop loss confirmation
            /// </summary>
            /// <returns>SQL string update statement</returns>
            public string UpdPendOrdSLConf()
            {
                return ("update PENDING_ORDERS set ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ORD_STATUS = '" + ORD_STATUS + "', ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_BTM_BOOK_TYPE = '" + ORD_BTM_BOOK_TYPE + "', ORD_SERIAL_NO = " + ORD_SERIAL_NO + " WHERE ORD_ORDER_NO = " + ORD_ORDER_NO);
            }//Function Ends

            /// <summary>
            /// Function to update entry in Equity Pending Orders table When OE Receives Exch Order Confirmation for Market Order
            /// ORD_EXCH_ORDER_NO, ORD_ORDER_PRICE, ORD_ENTRY_DATE, ORD_ORDER_TIME, 
            /// ORD_MKT_FLG
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdPendOrdMktOrdConf()
            {
                return ("update PENDING_ORDERS set ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + ", ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_MKT_FLG = " + ORD_MKT_FLG + " WHERE ORD_ORDER_NO = " + ORD_ORDER_NO);
            }//Function Ends

            /// <summary>
            /// Function to update entry in Equity ORDERS table When OE Receives Exch Order Confirmation for Market Order
            /// ORD_EXCH_ORDER_NO, ORD_ORDER_PRICE , ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_MKT_FLG
            /// </summary>
            /// <returns>SQL string</returns>
            public string UpdOrdMktOrdConf()
            {
                return ("update ORDERS set ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + ", ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_MKT_FLG = " + ORD_MKT_FLG + " WHERE ORD_ORDER_NO = " + ORD_ORDER_NO + " AND Ord_serial_no = (select max(Ord_serial_no) from orders where Ord_order_no = " + ORD_ORDER_NO + " )");
            }//Function Ends
        }//Struct Ends


        public partial struct DRV_ORDERS
        {
            public double ORD_ORDER_NO;
            public double ORD_SERIAL_NO;
            public string ORD_ORDER_TYPE;
            public string ORD_OPEN_CLOSE;
            public string ORD_COVER_UNCOVER;
            public string ORD_LEG_NO;
            public string ORD_SEM_SMST_SECURITY_ID;
            public string ORD_BTM_EMM_MKT_TYPE;
            public string ORD_BTM_BOOK_TYPE;
            public string ORD_EXCH_ID;
            public string ORD_EPM_EM_ENTITY_ID;
            public string ORD_EXCH_ORDER_NO;
            public string ORD_CLIENT_ID;
            public string ORD_BUY_SELL_IND;
            public double ORD_TRANS_CODE;
            public string ORD_STATUS;
            public string ORD_ENTRY_DATE;
            public string ORD_ORDER_TIME;
            public double ORD_QTY_ORIGINAL;
            public double ORD_QTY_REMAINING;
            public double ORD_QTY_DISC;
            public double ORD_QTY_DISC_REMAINING;
            public double ORD_QTY_FILLED_TODAY;
            public double ORD_ORDER_PRICE;
            public double ORD_TRIGGER_PRICE;
            public double ORD_SPREAD_PRICE_DIFF;
            public int ORD_DISC_QTY_FLG;
            public int ORD_GTC_FLG;
            public int ORD_DAY_FLG;
            public int ORD_IOC_FLG;
            public int ORD_MIN_FILL_FLG;
            public int ORD_MKT_FLG;
            public int ORD_STOP_LOSS_FLG;
            public int ORD_MIT_FLG;
            public int ORD_AON_FLG;
            public int ORD_GOOD_TILL_DAYS;
            public string ORD_GOOD_TILL_DATE;
            public string ORD_ACC_CODE;
            public string ORD_UM_USER_ID;
            public double ORD_MIN_FILL_QTY;
            public int ORD_SETTLEMENT_DAYS;
            public int ORD_COMPETITOR_PERIOD;
            public int ORD_SOLICITOR_PERIOD;
            public string ORD_PRO_CLIENT;
            public string ORD_PARTICIPANT_TYPE;
            public string ORD_PARTICIPANT_CODE;
            public string ORD_COUNTER_BROKER_CODE;
            public string ORD_CUSTODIAN_CODE;
            public string ORD_SETTLER;
            public string ORD_REMARKS;
            public int ORD_ERROR_CODE;
            public string ORD_SOURCE_FLG;
            public string ORD_GIVE_UP_FLG;
            public string ORD_D2C1FLAG;
            public string ORD_RETAILFIFLAG;
            public double ORD_INTERNALREFID;
            public string ORD_PRODUCTID;
            public string ORD_ORIGIN;
            public double ORD_TRD_EXCH_TRADE_NO;
            public int ORD_TRD_SERIAL_NO;
            public int ORD_TRD_TRANS_CODE;
            public string ORD_TRD_STATUS;
            public double ORD_TRD_TRADE_QTY;
            public double ORD_TRD_TRADE_PRICE;
            public string ORD_TRD_TRADE_TIME;
            public string ORD_TRD_LAST_MODIFY_TIME;
            public string ORD_TRD_MODIFYING_CLIENT_ID;
            public int ORD_TRD_SEQ_NO;
            public double ORD_BOB_BASKET_ORD_NO;
            public string ORD_BOB_BASKET_TYPE;
            public int ORD_CLIENT_SETTLEMENT_TYPE;
            public string ORD_Reserved;
            public string INSTRUMENT;
            public string SYMBOL;
            public string EXPIRY_DATE;
            public double STRIKE_PRICE;
            public string OPTION_TYPE;
            public long LAST_UPDT_TIME;
            public double ORD_LEG2_PRICE;
            public double ORD_TRAIL_PRICE;
            public double ORD_TRAIL_AMOUNT;
            public double ORD_BOOK_PROFIT;
            public Int16 ORD_AT_ORDER_TYPE;
            public double ORD_TRL_ORD_REFID;
            public char ORD_TRL_AT_MKT_FLAG;
            public string replyText;
            public Int16 ReasonCode;
            public string HandlInst;
            public int chkTranscode;
        }//Struct Ends
    }
}
