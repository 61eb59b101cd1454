/*
 * Builds SQL INSERT statements as plain strings that write one order, held in the fields of this
 * CDX_ORDERS struct, into either CDX_ORDERS or PENDING_CDX_ORDERS. Each statement is made by
 * concatenating literals into a fixed column list. Every text value goes through SqlText and is
 * wrapped in single quotes, while numbers are appended without quotes. The two full builders first
 * read the security's instrument details from SECURITY_EXCH_MAP and copy them into the struct, so
 * the returned text reflects that lookup. No method here runs the INSERT; each returns the SQL
 * text to its caller.
 */
namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        public partial struct CDX_ORDERS
        {
            /// <summary>
            /// Doubles every single quote so a value can sit inside a quoted SQL literal, for
            /// example O'Neil becomes O''Neil and is emitted as 'O''Neil'. A null input returns
            /// null, which string concatenation treats as empty, so a null field comes out as an
            /// empty literal ''.
            /// </summary>
            private static string SqlText(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

            /// <summary>
            /// Returns an INSERT into CDX_ORDERS with a shorter column set than InsertCDXOrd. It
            /// has no instrument columns, error code, trade columns, basket columns, reserved field
            /// or update time. It does no security lookup and changes no fields, so the result
            /// depends only on the current field values and the two arguments.
            /// </summary>
            public string InsertCDXOrdForRej(int transcode, string status)
            {
                string v_InsertSQL;
                // Columns are matched to values by position only, so a column added or removed
                // here must also be added or removed at the same position in the values built on
                // the next line.
                v_InsertSQL = "insert into CDX_ORDERS ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_PRODUCTID, ORD_ORIGIN, ORD_CLIENT_SETTLEMENT_TYPE, ORD_INTERNALREFID, ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID) values ( ";
                // The transcode and status arguments take the place of ORD_TRANS_CODE and
                // ORD_STATUS, so the row gets the caller's code and status instead of the struct's
                // own. transcode is written unquoted and status is quoted. Every other value is
                // taken from the struct as it stands.
                v_InsertSQL = v_InsertSQL + ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", '" + SqlText(ORD_ORDER_TYPE) + "', '" + SqlText(ORD_OPEN_CLOSE) + "', '" + SqlText(ORD_COVER_UNCOVER) + "', '" + SqlText(ORD_LEG_NO) + "', '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "', '" + SqlText(ORD_BTM_EMM_MKT_TYPE) + "', '" + SqlText(ORD_BTM_BOOK_TYPE) + "', '" + SqlText(ORD_EXCH_ID) + "', '" + SqlText(ORD_EPM_EM_ENTITY_ID) + "', '" + SqlText(ORD_EXCH_ORDER_NO) + "', '" + SqlText(ORD_CLIENT_ID) + "', '" + SqlText(ORD_BUY_SELL_IND) + "', " + transcode + ", '" + SqlText(status) + "', '" + SqlText(ORD_ENTRY_DATE) + "', '" + SqlText(ORD_ORDER_TIME) + "', " + ORD_QTY_ORIGINAL + ", " + ORD_QTY_REMAINING + ", " + ORD_QTY_DISC + ", " + ORD_QTY_DISC_REMAINING + ", " + ORD_QTY_FILLED_TODAY + ", " + ORD_ORDER_PRICE + ", " + ORD_TRIGGER_PRICE + ", " + ORD_SPREAD_PRICE_DIFF + ", " + ORD_DISC_QTY_FLG + ", " + ORD_GTC_FLG + ", " + ORD_DAY_FLG + ", " + ORD_IOC_FLG + ", " + ORD_MIN_FILL_FLG + ", " + ORD_MKT_FLG + ", " + ORD_STOP_LOSS_FLG + ", " + ORD_MIT_FLG + ", " + ORD_AON_FLG + ", " + ORD_GOOD_TILL_DAYS + ", '" + SqlText(ORD_GOOD_TILL_DATE) + "', '" + SqlText(ORD_ACC_CODE) + "', '" + SqlText(ORD_UM_USER_ID) + "', " + ORD_MIN_FILL_QTY + ", " + ORD_SETTLEMENT_DAYS + ", " + ORD_COMPETITOR_PERIOD + ", " + ORD_SOLICITOR_PERIOD + ", '" + SqlText(ORD_PRO_CLIENT) + "', '" + SqlText(ORD_PARTICIPANT_TYPE) + "', '" + SqlText(ORD_PARTICIPANT_CODE) + "', '" + SqlText(ORD_COUNTER_BROKER_CODE) + "', '" + SqlText(ORD_CUSTODIAN_CODE) + "', '" + SqlText(ORD_SETTLER) + "', '" + SqlText(ORD_REMARKS) + "', '" + SqlText(ORD_SOURCE_FLG) + "', '" + SqlText(ORD_GIVE_UP_FLG) + "', '" + SqlText(ORD_PRODUCTID) + "', '" + SqlText(ORD_ORIGIN) + "', " + ORD_CLIENT_SETTLEMENT_TYPE + ", " + ORD_INTERNALREFID + ", " + ORD_LEG2_PRICE + "," + ORD_TRAIL_PRICE + "," + ORD_TRAIL_AMOUNT + "," + ORD_BOOK_PROFIT + "," + ORD_AT_ORDER_TYPE + "," + ORD_TRL_ORD_REFID + " ) ";
                return v_InsertSQL;
            }

            /// <summary>
            /// Returns an INSERT into CDX_ORDERS covering the full column set, including the trade,
            /// basket and update-time columns. Before building it, the method looks up the
            /// security's master data. When a match is found, it overwrites INSTRUMENT, SYMBOL,
            /// EXPIRY_DATE, STRIKE_PRICE and OPTION_TYPE on this struct instance, and those new
            /// values stay on the instance after the call.
            /// </summary>
            public string InsertCDXOrd()
            {
                string v_INSTRUMENT;
                string v_SYMBOL,
                    v_EXPIRY_DATE;
                double v_STRIKE;
                string v_OPTION_TYPE;

                string v_InsertSQL;
                System.Data.DataTable objTable;
                // Queries the masters store for the row keyed by this order's security id, with
                // the id quote-escaped inside the WHERE literal. The first argument is passed
                // through as given to ExecuteReaderMasters.
                objTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'");
                // With no matching row, the five instrument fields keep whatever values they
                // already held, and those values go into the INSERT unchanged.
                if (objTable.Rows.Count != 0)
                {
                    v_INSTRUMENT = objTable.Rows[0]["INSTRUMENT_NAME"].ToString();
                    v_SYMBOL = objTable.Rows[0]["SYMBOL"].ToString();
                    v_EXPIRY_DATE = objTable.Rows[0]["EXPIRY_DATE"].ToString();
                    // This is an unboxing cast, so STRIKE_PRICE must come back as a boxed double.
                    // A DBNull or any other numeric type stored in that column throws
                    // InvalidCastException here, and the method then returns no SQL.
                    v_STRIKE = (double)objTable.Rows[0]["STRIKE_PRICE"];
                    v_OPTION_TYPE = objTable.Rows[0]["OPTION_TYPE"].ToString();
                    // The lookup results are copied onto the struct's fields because the INSERT
                    // built below reads from those fields, not from the local variables. Only the
                    // first row is used if the id matches more than one.
                    INSTRUMENT = v_INSTRUMENT;
                    SYMBOL = v_SYMBOL;
                    EXPIRY_DATE = v_EXPIRY_DATE;
                    STRIKE_PRICE = v_STRIKE;
                    OPTION_TYPE = v_OPTION_TYPE;
                }
                // The column and value lists must stay in step. The value list quotes INSTRUMENT,
                // SYMBOL, EXPIRY_DATE and OPTION_TYPE but leaves STRIKE_PRICE bare, and it writes
                // ORD_ERROR_CODE, the trade numbers, quantities and prices, ORD_BOB_BASKET_ORD_NO,
                // ORD_CLIENT_SETTLEMENT_TYPE and LAST_UPDT_TIME unquoted. Numbers appear in the
                // form that string concatenation gives them.
                v_InsertSQL = "insert into CDX_ORDERS ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved ,LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID) values ( " + ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", '" + SqlText(ORD_ORDER_TYPE) + "', '" + SqlText(ORD_OPEN_CLOSE) + "', '" + SqlText(ORD_COVER_UNCOVER) + "', '" + SqlText(ORD_LEG_NO) + "', '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "', '" + SqlText(INSTRUMENT) + "', '" + SqlText(SYMBOL) + "', '" + SqlText(EXPIRY_DATE) + "', " + STRIKE_PRICE + ", '" + SqlText(OPTION_TYPE) + "', '" + SqlText(ORD_BTM_EMM_MKT_TYPE) + "', '" + SqlText(ORD_BTM_BOOK_TYPE) + "', '" + SqlText(ORD_EXCH_ID) + "', '" + SqlText(ORD_EPM_EM_ENTITY_ID) + "', '" + SqlText(ORD_EXCH_ORDER_NO) + "', '" + SqlText(ORD_CLIENT_ID) + "', '" + SqlText(ORD_BUY_SELL_IND) + "', " + ORD_TRANS_CODE + ", '" + SqlText(ORD_STATUS) + "', '" + SqlText(ORD_ENTRY_DATE) + "', '" + SqlText(ORD_ORDER_TIME) + "', " + ORD_QTY_ORIGINAL + ", " + ORD_QTY_REMAINING + ", " + ORD_QTY_DISC + ", " + ORD_QTY_DISC_REMAINING + ", " + ORD_QTY_FILLED_TODAY + ", " + ORD_ORDER_PRICE + ", " + ORD_TRIGGER_PRICE + ", " + ORD_SPREAD_PRICE_DIFF + ", " + ORD_DISC_QTY_FLG + ", " + ORD_GTC_FLG + ", " + ORD_DAY_FLG + ", " + ORD_IOC_FLG + ", " + ORD_MIN_FILL_FLG + ", " + ORD_MKT_FLG + ", " + ORD_STOP_LOSS_FLG + ", " + ORD_MIT_FLG + ", " + ORD_AON_FLG + ", " + ORD_GOOD_TILL_DAYS + ", '" + SqlText(ORD_GOOD_TILL_DATE) + "', '" + SqlText(ORD_ACC_CODE) + "', '" + SqlText(ORD_UM_USER_ID) + "', " + ORD_MIN_FILL_QTY + ", " + ORD_SETTLEMENT_DAYS + ", " + ORD_COMPETITOR_PERIOD + ", " + ORD_SOLICITOR_PERIOD + ", '" + SqlText(ORD_PRO_CLIENT) + "', '" + SqlText(ORD_PARTICIPANT_TYPE) + "', '" + SqlText(ORD_PARTICIPANT_CODE) + "', '" + SqlText(ORD_COUNTER_BROKER_CODE) + "', '" + SqlText(ORD_CUSTODIAN_CODE) + "', '" + SqlText(ORD_SETTLER) + "', '" + SqlText(ORD_REMARKS) + "', " + ORD_ERROR_CODE + ", '" + SqlText(ORD_SOURCE_FLG) + "', '" + SqlText(ORD_GIVE_UP_FLG) + "', '" + SqlText(ORD_D2C1FLAG) + "', '" + SqlText(ORD_RETAILFIFLAG) + "', " + ORD_INTERNALREFID + ", '" + SqlText(ORD_PRODUCTID) + "', '" + SqlText(ORD_ORIGIN) + "', " + ORD_TRD_EXCH_TRADE_NO + ", " + ORD_TRD_SERIAL_NO + ", " + ORD_TRD_TRANS_CODE + ", '" + SqlText(ORD_TRD_STATUS) + "', " + ORD_TRD_TRADE_QTY + ", " + ORD_TRD_TRADE_PRICE + ", '" + SqlText(ORD_TRD_TRADE_TIME) + "', '" + SqlText(ORD_TRD_LAST_MODIFY_TIME) + "', '" + SqlText(ORD_TRD_MODIFYING_CLIENT_ID) + "', " + ORD_TRD_SEQ_NO + ", " + ORD_BOB_BASKET_ORD_NO + ", '" + SqlText(ORD_BOB_BASKET_TYPE) + "', " + ORD_CLIENT_SETTLEMENT_TYPE + ", '" + SqlText(ORD_Reserved) + "', " + LAST_UPDT_TIME + "," + ORD_LEG2_PRICE + "," + ORD_TRAIL_PRICE + "," + ORD_TRAIL_AMOUNT + "," + ORD_BOOK_PROFIT + "," + ORD_AT_ORDER_TYPE + "," + ORD_TRL_ORD_REFID + ") ";
                return v_InsertSQL;
            }
            /// <summary>
            /// Works the same way as InsertCDXOrd, including the master lookup and the update of
            /// the five instrument fields on this instance. The only difference is that the
            /// statement targets PENDING_CDX_ORDERS, so both tables receive the same columns in the
            /// same order.
            /// </summary>
            public string InsertCDXPendOrd()
            {
                string v_INSTRUMENT;
                string v_SYMBOL,
                    v_EXPIRY_DATE;
                double v_STRIKE;
                string v_OPTION_TYPE;

                string v_InsertSQL;
                System.Data.DataTable objTable;
                // Runs the same SECURITY_EXCH_MAP query as InsertCDXOrd, keyed on
                // ORD_SEM_SMST_SECURITY_ID. If the query is changed in one method, the other needs
                // the same change to keep the two tables consistent.
                objTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'");
                // On an empty result the instrument fields are left as they are, and the same cast
                // rule applies to STRIKE_PRICE below.
                if (objTable.Rows.Count != 0)
                {
                    v_INSTRUMENT = objTable.Rows[0]["INSTRUMENT_NAME"].ToString();
                    v_SYMBOL = objTable.Rows[0]["SYMBOL"].ToString();
                    v_EXPIRY_DATE = objTable.Rows[0]["EXPIRY_DATE"].ToString();
                    v_STRIKE = (double)objTable.Rows[0]["STRIKE_PRICE"];
                    v_OPTION_TYPE = objTable.Rows[0]["OPTION_TYPE"].ToString();
                    INSTRUMENT = v_INSTRUMENT;
                    SYMBOL = v_SYMBOL;
                    EXPIRY_DATE = v_EXPIRY_DATE;
                    STRIKE_PRICE = v_STRIKE;
                    OPTION_TYPE = v_OPTION_TYPE;
                }
                // Both this column list and its value order copy those in InsertCDXOrd, apart from
                // spacing. A new column needs adding in both methods, at matching positions in
                // both lists, or the two tables will drift apart.
                v_InsertSQL = "insert into PENDING_CDX_ORDERS ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved, LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID) values ( " + ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", '" + SqlText(ORD_ORDER_TYPE) + "', '" + SqlText(ORD_OPEN_CLOSE) + "', '" + SqlText(ORD_COVER_UNCOVER) + "', '" + SqlText(ORD_LEG_NO) + "', '" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "', '" + SqlText(INSTRUMENT) + "', '" + SqlText(SYMBOL) + "', '" + SqlText(EXPIRY_DATE) + "', " + STRIKE_PRICE + ", '" + SqlText(OPTION_TYPE) + "', '" + SqlText(ORD_BTM_EMM_MKT_TYPE) + "', '" + SqlText(ORD_BTM_BOOK_TYPE) + "', '" + SqlText(ORD_EXCH_ID) + "', '" + SqlText(ORD_EPM_EM_ENTITY_ID) + "', '" + SqlText(ORD_EXCH_ORDER_NO) + "', '" + SqlText(ORD_CLIENT_ID) + "', '" + SqlText(ORD_BUY_SELL_IND) + "', " + ORD_TRANS_CODE + ", '" + SqlText(ORD_STATUS) + "', '" + SqlText(ORD_ENTRY_DATE) + "', '" + SqlText(ORD_ORDER_TIME) + "', " + ORD_QTY_ORIGINAL + ", " + ORD_QTY_REMAINING + ", " + ORD_QTY_DISC + ", " + ORD_QTY_DISC_REMAINING + ", " + ORD_QTY_FILLED_TODAY + ", " + ORD_ORDER_PRICE + ", " + ORD_TRIGGER_PRICE + ", " + ORD_SPREAD_PRICE_DIFF + ", " + ORD_DISC_QTY_FLG + ", " + ORD_GTC_FLG + ", " + ORD_DAY_FLG + ", " + ORD_IOC_FLG + ", " + ORD_MIN_FILL_FLG + ", " + ORD_MKT_FLG + ", " + ORD_STOP_LOSS_FLG + ", " + ORD_MIT_FLG + ", " + ORD_AON_FLG + ", " + ORD_GOOD_TILL_DAYS + ", '" + SqlText(ORD_GOOD_TILL_DATE) + "', '" + SqlText(ORD_ACC_CODE) + "', '" + SqlText(ORD_UM_USER_ID) + "', " + ORD_MIN_FILL_QTY + ", " + ORD_SETTLEMENT_DAYS + ", " + ORD_COMPETITOR_PERIOD + ", " + ORD_SOLICITOR_PERIOD + ", '" + SqlText(ORD_PRO_CLIENT) + "', '" + SqlText(ORD_PARTICIPANT_TYPE) + "', '" + SqlText(ORD_PARTICIPANT_CODE) + "', '" + SqlText(ORD_COUNTER_BROKER_CODE) + "', '" + SqlText(ORD_CUSTODIAN_CODE) + "', '" + SqlText(ORD_SETTLER) + "', '" + SqlText(ORD_REMARKS) + "', " + ORD_ERROR_CODE + ", '" + SqlText(ORD_SOURCE_FLG) + "', '" + SqlText(ORD_GIVE_UP_FLG) + "', '" + SqlText(ORD_D2C1FLAG) + "', '" + SqlText(ORD_RETAILFIFLAG) + "', " + ORD_INTERNALREFID + ", '" + SqlText(ORD_PRODUCTID) + "', '" + SqlText(ORD_ORIGIN) + "', " + ORD_TRD_EXCH_TRADE_NO + ", " + ORD_TRD_SERIAL_NO + ", " + ORD_TRD_TRANS_CODE + ", '" + SqlText(ORD_TRD_STATUS) + "', " + ORD_TRD_TRADE_QTY + ", " + ORD_TRD_TRADE_PRICE + ", '" + SqlText(ORD_TRD_TRADE_TIME) + "', '" + SqlText(ORD_TRD_LAST_MODIFY_TIME) + "', '" + SqlText(ORD_TRD_MODIFYING_CLIENT_ID) + "', " + ORD_TRD_SEQ_NO + ", " + ORD_BOB_BASKET_ORD_NO + ", '" + SqlText(ORD_BOB_BASKET_TYPE) + "', " + ORD_CLIENT_SETTLEMENT_TYPE + ", '" + SqlText(ORD_Reserved) + "' ," + LAST_UPDT_TIME + "," + ORD_LEG2_PRICE + "," + ORD_TRAIL_PRICE + "," + ORD_TRAIL_AMOUNT + "," + ORD_BOOK_PROFIT + "," + ORD_AT_ORDER_TYPE + "," + ORD_TRL_ORD_REFID + ") ";
                return v_InsertSQL;
            }
    }
}
}
