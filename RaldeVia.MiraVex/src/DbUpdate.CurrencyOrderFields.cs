/*
 * Builds SQL statement text for the pending_orders and PENDING_CDX_ORDERS tables by joining column
 * values into INSERT and UPDATE strings; nothing here runs the statements.
 * COV_ORDERS.InsertPendOrder reads every value from a DataRow.
 * CDX_ORDERS.InsertCDXPendingOrdForRej reads the struct's own fields. UpdatePendingCDXOrdersForRej
 * mixes DataRow columns, caller arguments and the struct's order number and security id. Text
 * values pass through the shared EscapeLiteral helper and are wrapped in single quotes, and most
 * numbers are written bare, so each statement's column list and value list must stay matched
 * position by position.
 */
namespace RaldeVia.MiraVex
{
    using System.Data;

    public partial class DbUpdate
    {
        /// <summary>
        /// Makes any value fit between single quotes by doubling each quote inside it, so O'Neil
        /// becomes O''Neil. Callers add the surrounding quotes themselves. Being static on
        /// DbUpdate, it serves both nested structs.
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            // A null value gives an empty string, so the column receives ''. DBNull.Value is not
            // null, but its ToString returns an empty string, so a null DataRow cell also ends up
            // as ''.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        public partial struct COV_ORDERS
        {
            /// <summary>
            /// Builds one INSERT for pending_orders from a single DataRow. The row must carry every
            /// column name read below, or the DataRow indexer throws before any text is returned.
            /// Columns used as numbers go through SqlNumber and are left unquoted, and all others
            /// are escaped and quoted. The struct's own state is not read.
            /// </summary>
            public string InsertPendOrder(DataRow drOrdDlts)
            {
                // Values follow the column list one for one: ORD_ORDER_NO and ORD_SERIAL_NO come
                // first as bare numbers, then ORD_SEM_SMST_SECURITY_ID as a quoted string. Dates
                // and times such as ORD_ENTRY_DATE, ORD_GOOD_TILL_DATE and ORD_TRADE_TIME are sent
                // as quoted text, while LAST_UPDT_TIME goes through SqlNumber. Dropping or moving
                // one value shifts every later value into the wrong column.
                return ("Insert into pending_orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , "
                    + "ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM ,"
                    + " ORD_BSE_DELV_FLAG , ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , "
                    + "ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID) "
                    + "values ( " + SqlNumber(drOrdDlts["ORD_ORDER_NO"]) + ", " + SqlNumber(drOrdDlts["ORD_SERIAL_NO"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_SEM_SMST_SECURITY_ID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BTM_EMM_MKT_TYPE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BTM_BOOK_TYPE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_EXCH_ID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_EPM_EM_ENTITY_ID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_EXCH_ORDER_NO"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_CLIENT_ID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BUY_SELL_IND"]) + "', " + SqlNumber(drOrdDlts["ORD_TRANS_CODE"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_STATUS"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_ENTRY_DATE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_ORDER_TIME"]) + "', "
                    + SqlNumber(drOrdDlts["ORD_QTY_ORIGINAL"]) + ", " + SqlNumber(drOrdDlts["ORD_QTY_REMAINING"]) + ", " + SqlNumber(drOrdDlts["ORD_QTY_DISC"]) + ", " + SqlNumber(drOrdDlts["ORD_QTY_DISC_REMAINING"]) + ", " + SqlNumber(drOrdDlts["ORD_QTY_FILLED_TODAY"]) + ", " + SqlNumber(drOrdDlts["ORD_ORDER_PRICE"]) + ", " + SqlNumber(drOrdDlts["ORD_TRIGGER_PRICE"]) + ", " + SqlNumber(drOrdDlts["ORD_DISC_QTY_FLG"]) + ", " + SqlNumber(drOrdDlts["ORD_GTC_FLG"]) + ", " + SqlNumber(drOrdDlts["ORD_DAY_FLG"]) + ", " + SqlNumber(drOrdDlts["ORD_IOC_FLG"]) + ", "
                    + SqlNumber(drOrdDlts["ORD_MIN_FILL_FLG"]) + ", " + SqlNumber(drOrdDlts["ORD_MKT_FLG"]) + ", " + SqlNumber(drOrdDlts["ORD_STOP_LOSS_FLG"]) + ", " + SqlNumber(drOrdDlts["ORD_AON_FLG"]) + ", " + SqlNumber(drOrdDlts["ORD_GOOD_TILL_DAYS"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_GOOD_TILL_DATE"]) + "', " + SqlNumber(drOrdDlts["ORD_AUCTION_NO"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_ACC_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_UM_USER_ID"]) + "', " + SqlNumber(drOrdDlts["ORD_MIN_FILL_QTY"]) + ", " + SqlNumber(drOrdDlts["ORD_SETTLEMENT_DAYS"]) + ", " + SqlNumber(drOrdDlts["ORD_COMPETITOR_PERIOD"]) + ", "
                    + SqlNumber(drOrdDlts["ORD_SOLICITOR_PERIOD"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_PRO_CLIENT"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_PARTICIPANT_TYPE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_PARTICIPANT_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_COUNTER_BROKER_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_CUSTODIAN_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_SETTLER"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_REMARKS"]) + "', '"
                    + EscapeLiteral(drOrdDlts["ORD_BSE_NOTICE_NUM"]) + "'," + " '" + EscapeLiteral(drOrdDlts["ORD_BSE_DELV_FLAG"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_EXT_CLIENT_ID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_SOURCE_FLG"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BUY_BACK_FLG"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_CARRY_FORWARD_FLAG"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_D2C1FLAG"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_RETAILFIFLAG"]) + "', " + SqlNumber(drOrdDlts["ORD_INTERNALREFID"]) + ", " + SqlNumber(drOrdDlts["ORD_BOB_BASKET_ORD_NO"])
                    + ", '" + EscapeLiteral(drOrdDlts["ORD_Reserved"]) + "'," + " '" + EscapeLiteral(drOrdDlts["ORD_PRODUCTID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_ORIGIN"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_SERIES"]) + "', " + SqlNumber(drOrdDlts["ORD_CLIENT_SETTLEMENT_TYPE"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_CA_CLIENT_TYPE"]) + "', " + SqlNumber(drOrdDlts["ORD_MKT_PROTECT_PER"]) + ", " + SqlNumber(drOrdDlts["ORD_TRD_EXCH_TRADE_NO"]) + ", " + SqlNumber(drOrdDlts["ORD_TRADE_QTY"]) + ", "
                    + SqlNumber(drOrdDlts["ORD_TRADE_PRICE"]) + "," + " '" + EscapeLiteral(drOrdDlts["ORD_TRADE_TIME"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"]) + "', " + SqlNumber(drOrdDlts["ORD_TRADE_TRANSCODE"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_TRADE_STATUS"]) + "', " + SqlNumber(drOrdDlts["ORD_TRD_SERIAL_NO"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_TRD_LAST_MODIFYING_TIME"]) + "'," + SqlNumber(drOrdDlts["LAST_UPDT_TIME"]) + "," + SqlNumber(drOrdDlts["ORD_LEG2_PRICE"]) + "," + SqlNumber(drOrdDlts["ORD_TRAIL_PRICE"]) + "," +
                    SqlNumber(drOrdDlts["ORD_TRAIL_AMOUNT"]) + "," + SqlNumber(drOrdDlts["ORD_BOOK_PROFIT"]) + "," + SqlNumber(drOrdDlts["ORD_AT_ORDER_TYPE"]) + ", '" + EscapeLiteral(drOrdDlts["ORD_TRL_ORD_REFID"]) + "')");
            }
        }

        public partial struct CDX_ORDERS
        {
            /// <summary>
            /// Written as the first inserted value. Together with ORD_SEM_SMST_SECURITY_ID, it is
            /// also the only key in the update's WHERE clause, so it must hold the target order
            /// before the update text is built.
            /// </summary>
            public double ORD_ORDER_NO;
            /// <summary>
            /// The insert writes this field, but the update ignores it and sets ORD_SERIAL_NO from
            /// its serialNo argument.
            /// </summary>
            public double ORD_SERIAL_NO;
            /// <summary>
            /// ORD_ORDER_TYPE through ORD_LEG_NO are written only by the CDX insert. The update
            /// leaves these columns as they are.
            /// </summary>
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
            /// <summary>
            /// Neither statement reads this field. Both write the transcode argument into
            /// ORD_TRANS_CODE.
            /// </summary>
            public double ORD_TRANS_CODE;
            /// <summary>
            /// Neither statement reads this field either. Both write the status argument into
            /// ORD_STATUS, so the struct keeps its own status while the row gets the one supplied
            /// at call time.
            /// </summary>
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
            /// <summary>
            /// The CDX insert takes this from the field, and the update takes it from the DataRow's
            /// ORD_SPREAD_PRICE_DIFF column.
            /// </summary>
            public double ORD_SPREAD_PRICE_DIFF;
            public int ORD_DISC_QTY_FLG;
            public int ORD_GTC_FLG;
            public int ORD_DAY_FLG;
            public int ORD_IOC_FLG;
            public int ORD_MIN_FILL_FLG;
            public int ORD_MKT_FLG;
            public int ORD_STOP_LOSS_FLG;
            /// <summary>
            /// Written by the insert only. The update's SET list has no ORD_MIT_FLG.
            /// </summary>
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
            /// <summary>
            /// Held as a long, but neither CDX statement writes LAST_UPDT_TIME.
            /// </summary>
            public long LAST_UPDT_TIME;
            public double ORD_LEG2_PRICE;
            public double ORD_TRAIL_PRICE;
            public double ORD_TRAIL_AMOUNT;
            public double ORD_BOOK_PROFIT;
            /// <summary>
            /// Both CDX statements send this and the other trailing trail and at-order fields as
            /// quoted literals. For example, a value of 2 is written as '2'.
            /// </summary>
            public short ORD_AT_ORDER_TYPE;
            public double ORD_TRL_ORD_REFID;
            public char ORD_TRL_AT_MKT_FLAG;
            public string replyText;
            public short ReasonCode;
            public string HandlInst;
            public int chkTranscode;
            /// <summary>
            /// Builds one INSERT for PENDING_CDX_ORDERS from this struct's fields, putting the
            /// status and transcode arguments in place of ORD_STATUS and ORD_TRANS_CODE. Because
            /// the struct is a value type, calling this on a copy reads that copy's fields. Fields
            /// never set keep their defaults: 0 for numbers, which print as 0, and null for
            /// strings, which EscapeLiteral turns into ''.
            /// </summary>
            public string InsertCDXPendingOrdForRej(string status, int transcode)
            {
                // Numeric fields are added with ToString or plain string concatenation and stay
                // unquoted. ORD_AON_FLG, ORD_MIN_FILL_QTY, ORD_CLIENT_SETTLEMENT_TYPE and
                // ORD_INTERNALREFID use concatenation alone, with the same result. The six closing
                // values, from ORD_LEG2_PRICE to ORD_TRL_ORD_REFID, are wrapped in quotes without
                // EscapeLiteral; for example, ORD_TRAIL_PRICE 12.5 becomes '12.5'. Double ToString
                // follows the current culture's number format.
                return 
                    "insert into PENDING_CDX_ORDERS ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC,ORD_QTY_DISC_REMAINING, "
                    + "ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, "
                    + "ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_PRODUCTID, ORD_ORIGIN, ORD_CLIENT_SETTLEMENT_TYPE, ORD_INTERNALREFID, "
                    + " ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID) values ( " + ORD_ORDER_NO.ToString() + ", " + ORD_SERIAL_NO.ToString() + ", '" + EscapeLiteral(ORD_ORDER_TYPE) + "', '" + EscapeLiteral(ORD_OPEN_CLOSE) + "', '" + EscapeLiteral(ORD_COVER_UNCOVER) + "', '" + EscapeLiteral(ORD_LEG_NO) + "', '" + EscapeLiteral(ORD_SEM_SMST_SECURITY_ID) + "', '" + EscapeLiteral(ORD_BTM_EMM_MKT_TYPE) + "', '" + EscapeLiteral(ORD_BTM_BOOK_TYPE) + "', '" + EscapeLiteral(ORD_EXCH_ID) + "', '" + EscapeLiteral(ORD_EPM_EM_ENTITY_ID) + "', '" + EscapeLiteral(ORD_EXCH_ORDER_NO) + "', '" + EscapeLiteral(ORD_CLIENT_ID) + "', '" + EscapeLiteral(ORD_BUY_SELL_IND) + "', " + transcode.ToString() + ", '" + EscapeLiteral(status) + "', '" + EscapeLiteral(ORD_ENTRY_DATE) + "', '" + EscapeLiteral(ORD_ORDER_TIME) + "', " + ORD_QTY_ORIGINAL.ToString() + ", " + ORD_QTY_REMAINING.ToString() + ", " + ORD_QTY_DISC.ToString() + ", " + ORD_QTY_DISC_REMAINING.ToString() + ", "
                    + ORD_QTY_FILLED_TODAY.ToString() + ", " + ORD_ORDER_PRICE.ToString() + ", " + ORD_TRIGGER_PRICE.ToString() + "," + ORD_SPREAD_PRICE_DIFF.ToString() + ", " + ORD_DISC_QTY_FLG.ToString() + ",  "
                    + ORD_GTC_FLG.ToString() + ", " + ORD_DAY_FLG.ToString() + ", " + ORD_IOC_FLG.ToString() + ", " + ORD_MIN_FILL_FLG.ToString() + ", "
                    + ORD_MKT_FLG.ToString() + ", " + ORD_STOP_LOSS_FLG.ToString() + ", " + ORD_MIT_FLG.ToString() + ",  " + ORD_AON_FLG + ", "
                    + ORD_GOOD_TILL_DAYS.ToString() + ", '" + EscapeLiteral(ORD_GOOD_TILL_DATE) + "', '" + EscapeLiteral(ORD_ACC_CODE) + "', '" + EscapeLiteral(ORD_UM_USER_ID) + "', "
                    + ORD_MIN_FILL_QTY + ", " + ORD_SETTLEMENT_DAYS.ToString() + ", " + ORD_COMPETITOR_PERIOD.ToString() + ", " + ORD_SOLICITOR_PERIOD.ToString() + ", '" + EscapeLiteral(ORD_PRO_CLIENT) + "', '" + EscapeLiteral(ORD_PARTICIPANT_TYPE) + "', '" + EscapeLiteral(ORD_PARTICIPANT_CODE) + "', '" + EscapeLiteral(ORD_COUNTER_BROKER_CODE) + "', '" + EscapeLiteral(ORD_CUSTODIAN_CODE) + "', '" + EscapeLiteral(ORD_SETTLER) + "', '" + EscapeLiteral(ORD_REMARKS)
                    + "', '" + EscapeLiteral(ORD_SOURCE_FLG) + "', '" + EscapeLiteral(ORD_GIVE_UP_FLG) + "', '" + EscapeLiteral(ORD_PRODUCTID) + "' , '" + EscapeLiteral(ORD_ORIGIN) + "',   " + ORD_CLIENT_SETTLEMENT_TYPE + ", " + ORD_INTERNALREFID
                    + ", '"+ ORD_LEG2_PRICE +"'," + "'" + ORD_TRAIL_PRICE + "','"+ ORD_TRAIL_AMOUNT +"','" + ORD_BOOK_PROFIT+ "','"+ ORD_AT_ORDER_TYPE +"','" + ORD_TRL_ORD_REFID +"') ";
            }
            /// <summary>
            /// Builds an UPDATE for PENDING_CDX_ORDERS. Most columns come from drPendingOrds, while
            /// serial number, trans code, status, source flag, D2C1 and retail FI flags, custodian
            /// code and broker code come from the arguments. The target row is chosen by this
            /// struct's ORD_ORDER_NO and ORD_SEM_SMST_SECURITY_ID, not by values in the DataRow. A
            /// DataRow missing any column read here makes the indexer throw.
            /// </summary>
            public string UpdatePendingCDXOrdersForRej(DataRow drPendingOrds, int transcode, int serialNo, string sourceFlag, string giveUpFlag,string D2C1Flag,string RetailFIFlag,string custodianCode, string custodian,string BrokerCode ,string status)
            {
                // ORD_COUNTER_BROKER_CODE takes BrokerCode, and ORD_CUSTODIAN_CODE takes
                // custodianCode. The six trailing columns, from ORD_LEG2_PRICE onward, are escaped
                // and quoted like text. For example, ORD_ORDER_NO 1001.0 and security id ABC end
                // the statement with Where Ord_Order_no =1001 and ORD_SEM_SMST_SECURITY_ID='ABC'.
                // If no row matches, the UPDATE changes zero rows and raises no error.
                return "Update PENDING_CDX_ORDERS set ORD_SERIAL_NO = " + serialNo.ToString() + ",ORD_BTM_EMM_MKT_TYPE='" + EscapeLiteral(drPendingOrds["ORD_BTM_EMM_MKT_TYPE"]) + "',ORD_EXCH_ORDER_NO = '" + EscapeLiteral(drPendingOrds["ORD_EXCH_ORDER_NO"]) + "'," +
                    "ORD_BTM_BOOK_TYPE='" + EscapeLiteral(drPendingOrds["ORD_BTM_BOOK_TYPE"]) + "',ORD_CLIENT_ID = '" + EscapeLiteral(drPendingOrds["ORD_CLIENT_ID"]) + "'," +
                    "ORD_TRANS_CODE=" + transcode.ToString() + ",ORD_STATUS = '" + EscapeLiteral(status) + "',ORD_ENTRY_DATE='" + EscapeLiteral(drPendingOrds["ORD_ENTRY_DATE"]) + "',ORD_ORDER_TIME = '" + EscapeLiteral(drPendingOrds["ORD_ORDER_TIME"]) + "'," +
                    "ORD_QTY_ORIGINAL = " + SqlNumber(drPendingOrds["ORD_QTY_ORIGINAL"]) + ",ORD_QTY_REMAINING = " + SqlNumber(drPendingOrds["ORD_QTY_REMAINING"]) + ",ORD_QTY_DISC = " + SqlNumber(drPendingOrds["ORD_QTY_DISC"]) + "," +
                    "ORD_QTY_DISC_REMAINING = " + SqlNumber(drPendingOrds["ORD_QTY_DISC_REMAINING"]) + ",ORD_QTY_FILLED_TODAY = " + SqlNumber(drPendingOrds["ORD_QTY_FILLED_TODAY"]) + ",ORD_ORDER_PRICE = " + SqlNumber(drPendingOrds["ORD_ORDER_PRICE"]) + ",ORD_SPREAD_PRICE_DIFF=" + SqlNumber(drPendingOrds["ORD_SPREAD_PRICE_DIFF"]) + ",ORD_TRIGGER_PRICE = " + SqlNumber(drPendingOrds["ORD_TRIGGER_PRICE"]) + "," +
                    "ORD_DISC_QTY_FLG = " + SqlNumber(drPendingOrds["ORD_DISC_QTY_FLG"]) + ",ORD_GTC_FLG = " + SqlNumber(drPendingOrds["ORD_GTC_FLG"]) + ",ORD_DAY_FLG = " + SqlNumber(drPendingOrds["ORD_DAY_FLG"]) + ",ORD_IOC_FLG = " + SqlNumber(drPendingOrds["ORD_IOC_FLG"]) + "," +
                    "ORD_MIN_FILL_FLG = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_FLG"]) + ",ORD_MKT_FLG = " + SqlNumber(drPendingOrds["ORD_MKT_FLG"]) + ",ORD_STOP_LOSS_FLG = " + SqlNumber(drPendingOrds["ORD_STOP_LOSS_FLG"]) + ",ORD_AON_FLG = " + SqlNumber(drPendingOrds["ORD_AON_FLG"]) + "," +
                    "ORD_GOOD_TILL_DAYS = " + SqlNumber(drPendingOrds["ORD_GOOD_TILL_DAYS"]) + ",ORD_GOOD_TILL_DATE = '" + EscapeLiteral(drPendingOrds["ORD_GOOD_TILL_DATE"]) + "',ORD_ACC_CODE = '" + EscapeLiteral(drPendingOrds["ORD_ACC_CODE"]) + "',ORD_UM_USER_ID = '" + EscapeLiteral(drPendingOrds["ORD_UM_USER_ID"]) + "'," +
                    "ORD_MIN_FILL_QTY = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_QTY"]) + ",ORD_PRO_CLIENT = '" + EscapeLiteral(drPendingOrds["ORD_PRO_CLIENT"]) + "',ORD_PARTICIPANT_TYPE = '" + EscapeLiteral(drPendingOrds["ORD_PARTICIPANT_TYPE"]) + "',ORD_PARTICIPANT_CODE = '" + EscapeLiteral(drPendingOrds["ORD_PARTICIPANT_CODE"]) + "'," +
                    "ORD_COUNTER_BROKER_CODE = '" + EscapeLiteral(BrokerCode) + "',ORD_CUSTODIAN_CODE = '" + EscapeLiteral(custodianCode) + "',ORD_SETTLER = '" + EscapeLiteral(drPendingOrds["ORD_SETTLER"]) + "',ORD_REMARKS = '" + EscapeLiteral(drPendingOrds["ORD_REMARKS"]) + "'," +
                    "ORD_SOURCE_FLG = '" + EscapeLiteral(sourceFlag) + "',ORD_D2C1FLAG = '" + EscapeLiteral(D2C1Flag) + "',ORD_RETAILFIFLAG = '" + EscapeLiteral(RetailFIFlag) + "',ORD_INTERNALREFID  = " + SqlNumber(drPendingOrds["ORD_INTERNALREFID"]) + ", " +
                    " ORD_LEG2_PRICE = '"+ EscapeLiteral(drPendingOrds["ORD_LEG2_PRICE"]) +"', ORD_TRAIL_PRICE = '"+ EscapeLiteral(drPendingOrds["ORD_TRAIL_PRICE"]) +"', ORD_TRAIL_AMOUNT = '"+ EscapeLiteral(drPendingOrds["ORD_TRAIL_AMOUNT"]) +"', ORD_BOOK_PROFIT = '"+ EscapeLiteral(drPendingOrds["ORD_BOOK_PROFIT"]) +"', ORD_AT_ORDER_TYPE = '"+ EscapeLiteral(drPendingOrds["ORD_AT_ORDER_TYPE"]) +"', ORD_TRL_ORD_REFID = '"+ EscapeLiteral(drPendingOrds["ORD_TRL_ORD_REFID"])+ "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + EscapeLiteral(ORD_SEM_SMST_SECURITY_ID) + "'";
            }
        }
    }
}
