/*
 * Builds SQL statement text for equity orders. The nested EQ_ORDERS struct carries one order row
 * as public fields. Each method concatenates those fields, its own arguments or a DataRow into an
 * INSERT, UPDATE or SELECT string and returns it without running it. Inserts copy the whole struct
 * into orders or pending_orders. Updates set an order's status, or add quantities to
 * ORDER_INSTRUCTION and ALGO_OIB rows. Most statements read struct fields such as ORD_ORDER_NO or
 * ORD_INTERNALREFID at the moment they are built, so callers must fill those fields first.
 */
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        public partial struct EQ_ORDERS
        {            
            /// <summary>
            /// Order number matched by Ord_Order_no in the WHERE clauses of both order updates and
            /// in GetEqPrevOrdQty. Being a double, it goes into the SQL through its ToString form.
            /// EQ_ORDERS is a struct, so fields set on a copy do not reach the instance whose
            /// method builds the query.
            /// </summary>
            public double ORD_ORDER_NO;
            public int ORD_SERIAL_NO;
            /// <summary>
            /// Used with ORD_ORDER_NO to pick the single PENDING_ORDERS row in
            /// UpdatePendingEqOrdersForRej. An order number alone may match more than one security
            /// there.
            /// </summary>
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
            public int ORD_DISC_QTY_FLG;
            public int ORD_GTC_FLG;
            public int ORD_DAY_FLG;
            public int ORD_IOC_FLG;
            public int ORD_MIN_FILL_FLG;
            public int ORD_MKT_FLG;
            public int ORD_STOP_LOSS_FLG;
            public int ORD_AON_FLG;
            public int ORD_GOOD_TILL_DAYS;
            public string ORD_GOOD_TILL_DATE;
            public double ORD_AUCTION_NO;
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
            public string ORD_BSE_DELV_FLAG;
            public string ORD_BSE_NOTICE_NUM;
            public string ORD_EXT_CLIENT_ID;
            public string ORD_SOURCE_FLG;
            public string ORD_BUY_BACK_FLG;
            public string ORD_CARRY_FORWARD_FLAG;
            public string ORD_D2C1FLAG;
            public string ORD_RETAILFIFLAG;
            /// <summary>
            /// Key matched against OIB_INT_ORDINSTRUCT_ID by every ORDER_INSTRUCTION statement in
            /// this struct: the out-quantity updates, GetOIByTcodeNStatus and UpdOI.
            /// </summary>
            public double ORD_INTERNALREFID;
            public double ORD_BOB_BASKET_ORD_NO;
            public string ORD_PRODUCTID;
            public string ORD_ORIGIN;
            public string ORD_SERIES;
            public double ORD_TRD_EXCH_TRADE_NO;
            public double ORD_TRADE_QTY;
            public double ORD_TRADE_PRICE;
            public string ORD_TRADE_TIME;
            public string ORD_TRD_MODIFYING_CLIENT_ID;
            public int ORD_TRADE_TRANSCODE;
            public string ORD_TRADE_STATUS;
            public int ORD_TRD_SEQ_NO;
            public int ORD_TRD_SERIAL_NO;
            /// <summary>
            /// Written by both insert methods into the column ORD_TRD_LAST_MODIFYING_TIME. The
            /// field and column names differ, so a search by column name will not find this field.
            /// </summary>
            public string ORD_TRD_LAST_MODIFY_TIME;
            public string ORD_BOB_BASKET_TYPE;
            public int ORD_MKT_PROTECT_PER;
            public string ORD_CA_CLIENT_TYPE;
            public int ORD_CLIENT_SETTLEMENT_TYPE;
            public string ORD_Reserved;
            /// <summary>
            /// Inserted as an unquoted number, unlike the date and time strings, which are quoted
            /// text.
            /// </summary>
            public long LAST_UPDT_TIME;
            public int chkTranscode;
            public string replyText;
            public short ReasonCode;
            public string HandlInst;
            public double ORD_LEG2_PRICE;
            public double ORD_TRAIL_PRICE;
            public double ORD_TRAIL_AMOUNT;
            public double ORD_BOOK_PROFIT;
            public short ORD_AT_ORDER_TYPE;
            public double ORD_TRL_ORD_REFID;
            /// <summary>
            /// A char, so the inserts wrap it in quotes as a one-character text value.
            /// </summary>
            public char ORD_TRL_AT_MKT_FLAG;

            /// <summary>
            /// Returns an UPDATE for one PENDING_ORDERS row, chosen by this struct's ORD_ORDER_NO
            /// and ORD_SEM_SMST_SECURITY_ID. Most column values are re-read from drPendingOrds, the
            /// row's current contents. Serial number, transcode, status, quantities, flags, codes,
            /// auction number and external client id come from the arguments instead. drPendingOrds
            /// must contain every column named here, or the indexer throws before any SQL exists.
            /// </summary>
            public string UpdatePendingEqOrdersForRej(DataRow drPendingOrds, int transcode, int serialNo, string sourceFlag, long auctionNo,
                                string D2C1Flag, string RetailFIFlag, string custodianCode, 
                                string custodian, string BrokerCode, string status,
                                double discQty, double discQtyRemaining, double qtyRemaining,
                                string ORD_EXT_CLIENT_ID, string buyBackFlag) 
            {
                string query;
                // Text columns are wrapped in single quotes, and numeric ones are written bare.
                // Some DataRow values go through SqlText or SqlNumber first, while others, such as
                // ORD_EXCH_ORDER_NO and ORD_ENTRY_DATE, are concatenated as their ToString form.
                // Argument values such as status and sourceFlag are inserted as given. Every SET
                // item ends with a comma except the last, ORD_TRL_AT_MKT_FLAG. A column added
                // after it needs a comma placed before it.
                query = "Update PENDING_ORDERS set ORD_SERIAL_NO = " + (serialNo) + ","
                            + "ORD_BTM_EMM_MKT_TYPE = '" + drPendingOrds["ORD_BTM_EMM_MKT_TYPE"] + "',"
                            + "ORD_EXCH_ORDER_NO = '" + drPendingOrds["ORD_EXCH_ORDER_NO"] + "',"
                            + "ORD_BTM_BOOK_TYPE = '" + drPendingOrds["ORD_BTM_BOOK_TYPE"] + "',"
                            + "ORD_CLIENT_ID = '" + SqlText(drPendingOrds["ORD_CLIENT_ID"]) + "',"
                            + "ORD_TRANS_CODE = " + (transcode) + ","
                            + "ORD_STATUS = '" + status + "',"
                            + "ORD_ENTRY_DATE = '" + drPendingOrds["ORD_ENTRY_DATE"] + "',"
                            + "ORD_ORDER_TIME = '" + drPendingOrds["ORD_ORDER_TIME"] + "',"
                            + "ORD_QTY_ORIGINAL = " + SqlNumber(drPendingOrds["ORD_QTY_ORIGINAL"]) + ","
                            + "ORD_QTY_REMAINING = " + (qtyRemaining) + ","
                            + "ORD_QTY_DISC = " + (discQty) + ","
                            + "ORD_QTY_DISC_REMAINING = " + (discQtyRemaining) + ","
                            + "ORD_QTY_FILLED_TODAY = " + SqlNumber(drPendingOrds["ORD_QTY_FILLED_TODAY"]) + ","
                            + "ORD_ORDER_PRICE = " + SqlNumber(drPendingOrds["ORD_ORDER_PRICE"]) + ","
                            + "ORD_EXT_CLIENT_ID = '" + SqlText(ORD_EXT_CLIENT_ID) + "',"
                            + "ORD_BUY_BACK_FLG = '" + buyBackFlag + "',"
                            + "ORD_TRIGGER_PRICE = " + SqlNumber(drPendingOrds["ORD_TRIGGER_PRICE"]) + ","
                            + "ORD_DISC_QTY_FLG = " + SqlNumber(drPendingOrds["ORD_DISC_QTY_FLG"]) + ","
                            + "ORD_GTC_FLG = " + SqlNumber(drPendingOrds["ORD_GTC_FLG"]) + ","
                            + "ORD_DAY_FLG = " + SqlNumber(drPendingOrds["ORD_DAY_FLG"]) + ","
                            + "ORD_IOC_FLG = " + SqlNumber(drPendingOrds["ORD_IOC_FLG"]) + ","
                            + "ORD_MIN_FILL_FLG = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_FLG"]) + ","
                            + "ORD_MKT_FLG = " + SqlNumber(drPendingOrds["ORD_MKT_FLG"]) + ","
                            + "ORD_STOP_LOSS_FLG = " + SqlNumber(drPendingOrds["ORD_STOP_LOSS_FLG"]) + ","
                            + "ORD_AON_FLG = " + SqlNumber(drPendingOrds["ORD_AON_FLG"]) + ","
                            + "ORD_GOOD_TILL_DAYS = " + SqlNumber(drPendingOrds["ORD_GOOD_TILL_DAYS"]) + ","
                            + "ORD_GOOD_TILL_DATE = '" + drPendingOrds["ORD_GOOD_TILL_DATE"] + "',"
                            + "ORD_ACC_CODE = '" + SqlText(drPendingOrds["ORD_ACC_CODE"]) + "',"
                            + "ORD_UM_USER_ID = '" + drPendingOrds["ORD_UM_USER_ID"] + "',"
                            + "ORD_MIN_FILL_QTY = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_QTY"]) + ","
                            + "ORD_PRO_CLIENT = '" + drPendingOrds["ORD_PRO_CLIENT"] + "',"
                            + "ORD_PARTICIPANT_TYPE = '" + drPendingOrds["ORD_PARTICIPANT_TYPE"] + "',"
                            + "ORD_PARTICIPANT_CODE = '" + SqlText(drPendingOrds["ORD_PARTICIPANT_CODE"]) + "',"
                            + "ORD_COUNTER_BROKER_CODE = '" + SqlText(BrokerCode) + "',"
                            + "ORD_CUSTODIAN_CODE = '" + SqlText(custodianCode) + "',"
                            + "ORD_AUCTION_NO = " + (auctionNo) + ","
                            + "ORD_SETTLER = '" + SqlText(drPendingOrds["ORD_SETTLER"]) + "',"
                            + "ORD_REMARKS = '" + SqlText(drPendingOrds["ORD_REMARKS"]) + "',"
                            + "ORD_SOURCE_FLG = '" + sourceFlag + "',"
                            + "ORD_D2C1FLAG = '" + D2C1Flag + "',"
                            + "ORD_RETAILFIFLAG = '" + RetailFIFlag + "',"
                            + "ORD_INTERNALREFID  = " + SqlNumber(drPendingOrds["ORD_INTERNALREFID"]) + ", " 
                            + "ORD_LEG2_PRICE = " + SqlNumber(drPendingOrds["ORD_LEG2_PRICE"]) + ", "
                            + "ORD_TRAIL_PRICE = " + SqlNumber(drPendingOrds["ORD_TRAIL_PRICE"]) + ", "
                            + "ORD_TRAIL_AMOUNT = " + SqlNumber(drPendingOrds["ORD_TRAIL_AMOUNT"]) + ", "
                            + "ORD_BOOK_PROFIT = " + SqlNumber(drPendingOrds["ORD_BOOK_PROFIT"]) + ", "
                            + "ORD_AT_ORDER_TYPE = " + SqlNumber(drPendingOrds["ORD_AT_ORDER_TYPE"]) + ", "
                            + "ORD_TRL_ORD_REFID = " + SqlNumber(drPendingOrds["ORD_TRL_ORD_REFID"]) + ", "
                            + "ORD_TRL_AT_MKT_FLAG = '" + drPendingOrds["ORD_TRL_AT_MKT_FLAG"] + "'"
                            + " Where Ord_Order_no =" + ORD_ORDER_NO + " and ORD_SEM_SMST_SECURITY_ID='" + ORD_SEM_SMST_SECURITY_ID + "'";
                return query;

            }

            /// <summary>
            /// Builds an UPDATE that marks one Orders row with status 'R'. The row is picked by
            /// ORD_ORDER_NO and the serialNo argument, not by ORD_SERIAL_NO. The entry date, order
            /// time and exchange order number are copied from this struct, and the given transcode
            /// is stored.
            /// </summary>
            public string UpdEqExchRejResp(int serialNo, int transcode)
            {
                string query;
                // The WHERE clause also needs serialNo, so only that version of the order changes.
                // Other serial rows for the same order number keep their status.
                query = "Update Orders set ord_status = 'R' ,Ord_Entry_Date ='" + ORD_ENTRY_DATE + "' ,Ord_Order_time = '" + ORD_ORDER_TIME + "' ,Ord_Exch_Order_No = '" + ORD_EXCH_ORDER_NO + "' ,Ord_trans_code= " + transcode +
                         " Where Ord_Order_no =" + ORD_ORDER_NO + " and Ord_serial_no = " + serialNo;
                return query;
            }

            /// <summary>
            /// Builds an INSERT into pending_orders from all the struct fields listed below. Its
            /// column list and values are identical to OrderInsert, which differs only in the
            /// target table, so a column change must be made in both methods.
            /// </summary>
            public string InsertPendOrder()
            {
                string query;
                // Columns and values match by position. A column added to, moved in or removed
                // from the list needs the same edit at the same place in the values part. In both
                // parts ORD_BSE_NOTICE_NUM comes before ORD_BSE_DELV_FLAG, which is the reverse of
                // the field order. Numeric fields are unquoted, string and char fields are quoted,
                // and only some strings pass through SqlText.
                query = "Insert into pending_orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM  , ORD_BSE_DELV_FLAG , ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG ) values ( " + ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", '" + ORD_SEM_SMST_SECURITY_ID + "', '" + ORD_BTM_EMM_MKT_TYPE + "', '" + ORD_BTM_BOOK_TYPE + "', '" + ORD_EXCH_ID + "', '" + ORD_EPM_EM_ENTITY_ID + "', '" + ORD_EXCH_ORDER_NO + "', '" + SqlText(ORD_CLIENT_ID) + "', '" + ORD_BUY_SELL_IND + "', " + ORD_TRANS_CODE + ", '" + ORD_STATUS + "', '" + ORD_ENTRY_DATE + "', '" + ORD_ORDER_TIME + "', " + ORD_QTY_ORIGINAL + ", " + ORD_QTY_REMAINING + ", " + ORD_QTY_DISC + ", " + ORD_QTY_DISC_REMAINING + ", " + ORD_QTY_FILLED_TODAY + ", " + ORD_ORDER_PRICE + ", " + ORD_TRIGGER_PRICE + ", " + ORD_DISC_QTY_FLG + ", " + ORD_GTC_FLG + ", " + ORD_DAY_FLG + ", " + ORD_IOC_FLG + ", " + ORD_MIN_FILL_FLG + ", " + ORD_MKT_FLG + ", " + ORD_STOP_LOSS_FLG + ", " + ORD_AON_FLG + ", " + ORD_GOOD_TILL_DAYS + ", '" + ORD_GOOD_TILL_DATE + "', " + ORD_AUCTION_NO + ", '" + SqlText(ORD_ACC_CODE) + "', '" + ORD_UM_USER_ID + "', " + ORD_MIN_FILL_QTY + ", " + ORD_SETTLEMENT_DAYS + ", " + ORD_COMPETITOR_PERIOD + ", " + ORD_SOLICITOR_PERIOD + ", '" + ORD_PRO_CLIENT + "', '" + ORD_PARTICIPANT_TYPE + "', '" + SqlText(ORD_PARTICIPANT_CODE) + "', '" + SqlText(ORD_COUNTER_BROKER_CODE) + "', '" + SqlText(ORD_CUSTODIAN_CODE) + "', '" + SqlText(ORD_SETTLER) + "', '" + ORD_REMARKS + "', '" + ORD_BSE_NOTICE_NUM + "', '" + ORD_BSE_DELV_FLAG + "', '" + SqlText(ORD_EXT_CLIENT_ID) + "', '" + ORD_SOURCE_FLG + "', '" + ORD_BUY_BACK_FLG + "', '" + ORD_CARRY_FORWARD_FLAG + "', '" + ORD_D2C1FLAG + "', '" + ORD_RETAILFIFLAG + "', " + ORD_INTERNALREFID + ", " + ORD_BOB_BASKET_ORD_NO + ", '" + ORD_Reserved + "', '" + ORD_PRODUCTID + "', '" + ORD_ORIGIN + "', '" + ORD_SERIES + "', " + ORD_CLIENT_SETTLEMENT_TYPE + ", '" + ORD_CA_CLIENT_TYPE + "', " + ORD_MKT_PROTECT_PER + ", " + ORD_TRD_EXCH_TRADE_NO + ", " + ORD_TRADE_QTY + ", " + ORD_TRADE_PRICE + ", '" + ORD_TRADE_TIME + "', '" + SqlText(ORD_TRD_MODIFYING_CLIENT_ID) + "', " + ORD_TRADE_TRANSCODE + ", '" + ORD_TRADE_STATUS + "', " + ORD_TRD_SERIAL_NO + ", '" + ORD_TRD_LAST_MODIFY_TIME + "'," + LAST_UPDT_TIME + ", " + ORD_LEG2_PRICE + ", " + ORD_TRAIL_PRICE + ", " + ORD_TRAIL_AMOUNT + ", " + ORD_BOOK_PROFIT + ", " + ORD_AT_ORDER_TYPE + ", " + ORD_TRL_ORD_REFID + ", '" + ORD_TRL_AT_MKT_FLAG + "')";
                return query;
            }

            /// <summary>
            /// Builds an INSERT into orders with the same columns and values as InsertPendOrder.
            /// Both read the struct at call time, so set the status, serial number and quantities
            /// first.
            /// </summary>
            public string OrderInsert() 
            {
                string query;
                // The same positional rule as in InsertPendOrder holds here. Keep the two value
                // lists identical in order, so that each field lands in the same column of both
                // tables.
                query = "Insert into orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM  , ORD_BSE_DELV_FLAG , ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG ) values ( " + ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", '" + ORD_SEM_SMST_SECURITY_ID + "', '" + ORD_BTM_EMM_MKT_TYPE + "', '" + ORD_BTM_BOOK_TYPE + "', '" + ORD_EXCH_ID + "', '" + ORD_EPM_EM_ENTITY_ID + "', '" + ORD_EXCH_ORDER_NO + "', '" + SqlText(ORD_CLIENT_ID) + "', '" + ORD_BUY_SELL_IND + "', " + ORD_TRANS_CODE + ", '" + ORD_STATUS + "', '" + ORD_ENTRY_DATE + "', '" + ORD_ORDER_TIME + "', " + ORD_QTY_ORIGINAL + ", " + ORD_QTY_REMAINING + ", " + ORD_QTY_DISC + ", " + ORD_QTY_DISC_REMAINING + ", " + ORD_QTY_FILLED_TODAY + ", " + ORD_ORDER_PRICE + ", " + ORD_TRIGGER_PRICE + ", " + ORD_DISC_QTY_FLG + ", " + ORD_GTC_FLG + ", " + ORD_DAY_FLG + ", " + ORD_IOC_FLG + ", " + ORD_MIN_FILL_FLG + ", " + ORD_MKT_FLG + ", " + ORD_STOP_LOSS_FLG + ", " + ORD_AON_FLG + ", " + ORD_GOOD_TILL_DAYS + ", '" + ORD_GOOD_TILL_DATE + "', " + ORD_AUCTION_NO + ", '" + SqlText(ORD_ACC_CODE) + "', '" + ORD_UM_USER_ID + "', " + ORD_MIN_FILL_QTY + ", " + ORD_SETTLEMENT_DAYS + ", " + ORD_COMPETITOR_PERIOD + ", " + ORD_SOLICITOR_PERIOD + ", '" + ORD_PRO_CLIENT + "', '" + ORD_PARTICIPANT_TYPE + "', '" + SqlText(ORD_PARTICIPANT_CODE) + "', '" + SqlText(ORD_COUNTER_BROKER_CODE) + "', '" + SqlText(ORD_CUSTODIAN_CODE) + "', '" + SqlText(ORD_SETTLER) + "', '" + ORD_REMARKS + "', '" + ORD_BSE_NOTICE_NUM + "', '" + ORD_BSE_DELV_FLAG + "', '" + SqlText(ORD_EXT_CLIENT_ID) + "', '" + ORD_SOURCE_FLG + "', '" + ORD_BUY_BACK_FLG + "', '" + ORD_CARRY_FORWARD_FLAG + "', '" + ORD_D2C1FLAG + "', '" + ORD_RETAILFIFLAG + "', " + ORD_INTERNALREFID + ", " + ORD_BOB_BASKET_ORD_NO + ", '" + ORD_Reserved + "', '" + ORD_PRODUCTID + "', '" + ORD_ORIGIN + "', '" + ORD_SERIES + "', " + ORD_CLIENT_SETTLEMENT_TYPE + ", '" + ORD_CA_CLIENT_TYPE + "', " + ORD_MKT_PROTECT_PER + ", " + ORD_TRD_EXCH_TRADE_NO + ", " + ORD_TRADE_QTY + ", " + ORD_TRADE_PRICE + ", '" + ORD_TRADE_TIME + "', '" + SqlText(ORD_TRD_MODIFYING_CLIENT_ID) + "', " + ORD_TRADE_TRANSCODE + ", '" + ORD_TRADE_STATUS + "', " + ORD_TRD_SERIAL_NO + ", '" + ORD_TRD_LAST_MODIFY_TIME + "'," + LAST_UPDT_TIME + ", " + ORD_LEG2_PRICE + ", " + ORD_TRAIL_PRICE + ", " + ORD_TRAIL_AMOUNT + ", " + ORD_BOOK_PROFIT + ", " + ORD_AT_ORDER_TYPE + ", " + ORD_TRL_ORD_REFID + ", '" + ORD_TRL_AT_MKT_FLAG + "')";
                return query;
            }

            /// <summary>
            /// Adds bseOutQty to AO_OUT_AT_EXCH of the ALGO_OIB row whose AO_CHILD_OIB_NUM equals
            /// ChildOiNo. Unlike the ORDER_INSTRUCTION methods, it reads no struct field. For
            /// example, a stored 100 with bseOutQty -40 becomes 60. The update is relative, so
            /// running it twice applies the change twice.
            /// </summary>
            public string UpdBseOutQtyAlgoOI(double bseOutQty, double ChildOiNo)
            {
                string query;
                query = "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + " + bseOutQty + " where AO_CHILD_OIB_NUM = " + ChildOiNo;
                return query;
            }

            /// <summary>
            /// Adds bseOutQty to two columns of the ORDER_INSTRUCTION row keyed by
            /// ORD_INTERNALREFID: OIB_BSE_OUT_QTY and OIB_ALGO_OUT_AT_EXCH. Both move by the same
            /// amount in one statement. UpdBseOutQty changes only the first.
            /// </summary>
            public string UpdBseOutQtyWithAlgo(double bseOutQty)
            {
                string query;
                query = "Update ORDER_INSTRUCTION set OIB_BSE_OUT_QTY =  OIB_BSE_OUT_QTY + " + bseOutQty + " ,OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH +  " + bseOutQty + "  where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID;
                return query;
            }

            /// <summary>
            /// Adds bseOutQty to OIB_BSE_OUT_QTY alone. A negative value lowers the stored figure,
            /// for example 500 plus -200 gives 300.
            /// </summary>
            public string UpdBseOutQty(double bseOutQty) 
            {
                string query;
                query = "Update ORDER_INSTRUCTION set OIB_BSE_OUT_QTY =  OIB_BSE_OUT_QTY + " + bseOutQty + " where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID;
                return query;
            }
            
            /// <summary>
            /// The NSE counterpart of UpdBseOutQtyAlgoOI, and it builds the same SQL text. It adds
            /// nseOutQty to AO_OUT_AT_EXCH of the ALGO_OIB row for ChildOiNo, because ALGO_OIB has
            /// one out-at-exchange column shared by both exchanges.
            /// </summary>
            public string UpdNseOutQtyAlgoOI(double nseOutQty, double ChildOiNo)
            {
                string query;
                query = "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + " + nseOutQty + " where AO_CHILD_OIB_NUM = " + ChildOiNo;
                return query;
            }

            /// <summary>
            /// Adds nseOutQty to OIB_NSE_OUT_QTY and OIB_ALGO_OUT_AT_EXCH of the ORDER_INSTRUCTION
            /// row keyed by ORD_INTERNALREFID, both in one statement.
            /// </summary>
            public string UpdNseOutQtyWithAlgo(double nseOutQty)
            {
                string query;
                query = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + " + nseOutQty + " ,OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH +  " + nseOutQty + "  where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID;
                return query;
            }

            /// <summary>
            /// Adds nseOutQty to OIB_NSE_OUT_QTY only. The algo column is left unchanged.
            /// </summary>
            public string UpdNseOutQty(double nseOutQty)
            {
                string query;
                query = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + " + nseOutQty + " where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID;
                return query;
            }

            /// <summary>
            /// Selects ORD_QTY_REMAINING from the serial just below the highest serial for
            /// ORD_ORDER_NO. For example, with serials 1, 2 and 3 the subquery yields 2, and that
            /// row's remaining quantity is returned. With a single serial 1 the subquery yields 0,
            /// so no row is returned unless a serial 0 exists.
            /// </summary>
            public string GetEqPrevOrdQty()
            {
                string query;
                // The subquery takes max minus one rather than the second-highest serial present.
                // A gap in the serials, such as 1 and 3, gives 2 and matches nothing.
                query = "select ORD_QTY_REMAINING from orders where Ord_order_no = " + ORD_ORDER_NO + " and ord_serial_no = (select max(Ord_serial_no) - 1  from orders where Ord_order_no = " + ORD_ORDER_NO + ")";
                return query;
            }

            /// <summary>
            /// Selects the highest OIB_SL_NO among ORDER_INSTRUCTION rows for ORD_INTERNALREFID
            /// that have the given transcode and status. The enum is cast to its int value for the
            /// comparison. As a SQL MAX, it returns one row holding NULL when nothing matches, not
            /// an empty result.
            /// </summary>
            public string GetOIByTcodeNStatus(clsConstantsEnums.EnumInternalTranscode transcode, string oistatus)
            {
                string query = "select max(OIB_SL_NO) from order_instruction where  OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + " and OIB_TRANSCODE = " + ((int)transcode) + " AND OIB_STATUS='" + oistatus + "'";
                return query;
            }

            /// <summary>
            /// Sets oib_status and oib_price on the one ORDER_INSTRUCTION row picked by
            /// ORD_INTERNALREFID and slNO. The price is taken from ORD_ORDER_PRICE, so set that
            /// field first. A serial found by GetOIByTcodeNStatus fits slNO here, since both use
            /// OIB_SL_NO within the same instruction id.
            /// </summary>
            public string UpdOI(int slNO, string status)
            {
                string query;
                query = "Update ORDER_INSTRUCTION set oib_status ='" + status + "', oib_price = " + ORD_ORDER_PRICE  + " where OIB_INT_ORDINSTRUCT_ID = " + (ORD_INTERNALREFID) + " and OIB_SL_NO = " + slNO;
                return query;
            }
        }

    }

}
