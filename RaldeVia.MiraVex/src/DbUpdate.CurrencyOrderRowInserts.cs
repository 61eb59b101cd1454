/*
 * Builds SQL text for the CDX order tables by plain string concatenation. The two insert builders
 * take every value from a DataRow and write a full row into CDX_ORDERS or PENDING_CDX_ORDERS. The
 * two update builders take their values from this struct's own fields and rewrite an existing
 * PENDING_CDX_ORDERS row. Text and date values are wrapped in single quotes, and free-text ones go
 * through SqlText first. Numeric and flag values are emitted bare. Nothing here runs the SQL; each
 * method only returns the statement string to its caller.
 */
using System.Text;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        #region CDX Tables

        public partial struct CDX_ORDERS
        {
            /// <summary>
            /// Reads every value from drOrdDlts by column name and nothing from the struct's
            /// fields, so any row whose table carries these column names can be written. A name
            /// missing from the row's table makes the DataRow indexer throw ArgumentException
            /// before any string is returned. Each value is turned into text by the object's own
            /// ToString during concatenation. A DateTime, decimal or double stored in the row is
            /// therefore rendered under the current thread culture, and the statement text changes
            /// with that culture.
            /// </summary>
            public string InsertCDXOrd(DataRow drOrdDlts)
            {
                // Columns and values are paired only by position, so any column added, removed or
                // moved must be edited at the same spot in both halves. For example, ORD_ORDER_NO
                // 5012, ORD_SERIAL_NO 3 and ORD_ORDER_TYPE "L" produce "values ( 5012, 3, 'L', ".
                // The bare numeric and flag positions, LAST_UPDT_TIME and the six trailing columns
                // after it, rely on the row holding a value, because DBNull renders as empty text.
                // Only the client, account, participant, broker, custodian, settler, remarks and
                // modifying-client values pass through SqlText before quoting.
                return "insert into CDX_ORDERS ( " +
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
                    "'" + SqlText(drOrdDlts["ORD_CLIENT_ID"].ToString()) + "', " +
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
                    "'" + SqlText(drOrdDlts["ORD_ACC_CODE"].ToString()) + "', " +
                    "'" + drOrdDlts["ORD_UM_USER_ID"] + "', " +
                    drOrdDlts["ORD_MIN_FILL_QTY"] + ", " +
                    drOrdDlts["ORD_SETTLEMENT_DAYS"] + ", " +
                    drOrdDlts["ORD_COMPETITOR_PERIOD"] + ", " +
                    drOrdDlts["ORD_SOLICITOR_PERIOD"] + ", " +
                    "'" + drOrdDlts["ORD_PRO_CLIENT"] + "', " +
                    "'" + drOrdDlts["ORD_PARTICIPANT_TYPE"] + "', " +
                    "'" + SqlText(drOrdDlts["ORD_PARTICIPANT_CODE"].ToString()) + "', " +
                    "'" + SqlText(drOrdDlts["ORD_COUNTER_BROKER_CODE"].ToString()) + "', " +
                    "'" + SqlText(drOrdDlts["ORD_CUSTODIAN_CODE"].ToString()) + "', " +
                    "'" + SqlText(drOrdDlts["ORD_SETTLER"].ToString()) + "', " +
                    "'" + SqlText(drOrdDlts["ORD_REMARKS"].ToString()) + "', " +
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
                    "'" + SqlText(drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"].ToString()) + "', " +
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

            /// <summary>
            /// Writes the same columns in the same order, with the same quoting and SqlText
            /// choices, as InsertCDXOrd, but into PENDING_CDX_ORDERS. The extra spaces before the
            /// opening quotes sit outside the literals, so for a given row the stored values match
            /// those InsertCDXOrd would write. A column added to one insert has to be added to the
            /// other for the two tables to stay parallel.
            /// </summary>
            public string InsertCDXPendOrd(DataRow drOrdDlts)
            {

                // Like InsertCDXOrd, this reads nothing from the struct's fields; the only input
                // is the row passed in. The empty "" pieces in front of the bare values add no
                // text to the statement.
                return "insert into PENDING_CDX_ORDERS ( " +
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
                        " '" + SqlText(drOrdDlts["ORD_CLIENT_ID"].ToString()) + "', " +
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
                        " '" + SqlText(drOrdDlts["ORD_ACC_CODE"].ToString()) + "', " +
                        " '" + drOrdDlts["ORD_UM_USER_ID"] + "', " +
                        "" + drOrdDlts["ORD_MIN_FILL_QTY"] + ", " +
                        "" + drOrdDlts["ORD_SETTLEMENT_DAYS"] + ", " +
                        "" + drOrdDlts["ORD_COMPETITOR_PERIOD"] + ", " +
                        "" + drOrdDlts["ORD_SOLICITOR_PERIOD"] + ", " +
                        " '" + drOrdDlts["ORD_PRO_CLIENT"] + "', " +
                        " '" + drOrdDlts["ORD_PARTICIPANT_TYPE"] + "', " +
                        " '" + SqlText(drOrdDlts["ORD_PARTICIPANT_CODE"].ToString()) + "', " +
                        " '" + SqlText(drOrdDlts["ORD_COUNTER_BROKER_CODE"].ToString()) + "', " +
                        " '" + SqlText(drOrdDlts["ORD_CUSTODIAN_CODE"].ToString()) + "', " +
                        " '" + SqlText(drOrdDlts["ORD_SETTLER"].ToString()) + "', " +
                        " '" + SqlText(drOrdDlts["ORD_REMARKS"].ToString()) + "', " +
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
                        " '" + SqlText(drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"].ToString()) + "', " +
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
            /// <summary>
            /// Unlike the inserts, this update takes every value from the struct's current fields,
            /// so they must be filled before the call. The WHERE clause matches on ORD_ORDER_NO
            /// alone. For an order stored as several leg rows, every leg with that order number
            /// receives the same values, whereas UpdCDXSpreadPendOrd narrows the match to one leg.
            /// </summary>
            public string UpdCDXPendOrd()
            {
                // Each Append adds one "COLUMN = value" fragment with its separator. The last
                // fragment before WHERE must not end in a comma. That is why ORD_ORIGIN closes
                // without one and each later column starts with its own leading ", ".
                StringBuilder strSqlQry = new StringBuilder();
                // ORD_ORDER_NO is not in the SET list; it is used only as the key in WHERE. The
                // security, client, exchange and buy/sell columns are also left out, so they keep
                // their stored values.
                strSqlQry.Append("UPDATE PENDING_CDX_ORDERS SET ORD_SERIAL_NO  = " + ORD_SERIAL_NO + ",");
                strSqlQry.Append("ORD_BTM_EMM_MKT_TYPE = '" + ORD_BTM_EMM_MKT_TYPE + "', ");
                strSqlQry.Append("ORD_BTM_BOOK_TYPE  = '" + ORD_BTM_BOOK_TYPE + "' , ");
                // ORD_TRANS_CODE is bare and ORD_STATUS is quoted, the same as in the inserts.
                // With ORD_TRANS_CODE 7 and ORD_STATUS "O", this step yields "ORD_TRANS_CODE = 7,
                // ORD_STATUS  = 'O' , ".
                strSqlQry.Append("ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ");
                strSqlQry.Append("ORD_STATUS  = '" + ORD_STATUS + "' , ");
                // Entry date and order time are placed inside quotes exactly as the field renders
                // to text, so the date format is whatever the field's ToString produces.
                strSqlQry.Append("ORD_ENTRY_DATE  = '" + ORD_ENTRY_DATE + "', ");
                strSqlQry.Append("ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ");
                // LAST_UPDT_TIME is written bare here too, matching the inserts, so the field has
                // to render as something the database reads without quotes.
                strSqlQry.Append("LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ");
                // Quantities and prices are written bare. ORD_SPREAD_PRICE_DIFF is not among them
                // and keeps its stored value.
                strSqlQry.Append("ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL + ", ");
                strSqlQry.Append("ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ");
                strSqlQry.Append("ORD_QTY_DISC = " + ORD_QTY_DISC + ", ");
                strSqlQry.Append("ORD_QTY_DISC_REMAINING  = " + ORD_QTY_DISC_REMAINING + ", ");
                strSqlQry.Append("ORD_QTY_FILLED_TODAY  = " + ORD_QTY_FILLED_TODAY + ", ");
                strSqlQry.Append("ORD_ORDER_PRICE = " + ORD_ORDER_PRICE + ", ");
                strSqlQry.Append("ORD_TRIGGER_PRICE  = " + ORD_TRIGGER_PRICE + ", ");
                // The order flags are written bare. ORD_MIT_FLG is not in this list, so an update
                // leaves it at whatever the insert stored.
                strSqlQry.Append("ORD_DISC_QTY_FLG  = " + ORD_DISC_QTY_FLG + ", ");
                strSqlQry.Append("ORD_GTC_FLG  = " + ORD_GTC_FLG + ", ");
                strSqlQry.Append("ORD_DAY_FLG  = " + ORD_DAY_FLG + ", ");
                strSqlQry.Append("ORD_IOC_FLG  = " + ORD_IOC_FLG + ", ");
                strSqlQry.Append("ORD_MIN_FILL_FLG  = " + ORD_MIN_FILL_FLG + ", ");
                strSqlQry.Append("ORD_MKT_FLG  = " + ORD_MKT_FLG + ", ");
                strSqlQry.Append("ORD_STOP_LOSS_FLG = " + ORD_STOP_LOSS_FLG + ", ");
                // The expiry columns follow: ORD_GOOD_TILL_DAYS is bare and ORD_GOOD_TILL_DATE is
                // quoted.
                strSqlQry.Append("ORD_AON_FLG = " + ORD_AON_FLG + ", ");
                strSqlQry.Append("ORD_GOOD_TILL_DAYS  = " + ORD_GOOD_TILL_DAYS + ", ");
                strSqlQry.Append("ORD_GOOD_TILL_DATE = '" + ORD_GOOD_TILL_DATE + "', ");
                // Only the free-text columns here go through SqlText, the same as in the inserts.
                // User id, pro-client and participant type are quoted as they are.
                strSqlQry.Append("ORD_ACC_CODE = '" + SqlText(ORD_ACC_CODE) + "', ");
                strSqlQry.Append("ORD_UM_USER_ID = '" + ORD_UM_USER_ID + "', ");
                strSqlQry.Append("ORD_MIN_FILL_QTY = " + ORD_MIN_FILL_QTY + ", ");
                strSqlQry.Append("ORD_PRO_CLIENT = '" + ORD_PRO_CLIENT + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_TYPE = '" + ORD_PARTICIPANT_TYPE + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_CODE = '" + SqlText(ORD_PARTICIPANT_CODE) + "', ");
                strSqlQry.Append("ORD_COUNTER_BROKER_CODE = '" + SqlText(ORD_COUNTER_BROKER_CODE) + "', ");
                strSqlQry.Append("ORD_CUSTODIAN_CODE = '" + SqlText(ORD_CUSTODIAN_CODE) + "', ");
                strSqlQry.Append("ORD_SETTLER = '" + SqlText(ORD_SETTLER) + "', ");
                strSqlQry.Append("ORD_REMARKS = '" + SqlText(ORD_REMARKS) + "', ");
                strSqlQry.Append("ORD_SOURCE_FLG = '" + ORD_SOURCE_FLG + "', ");
                strSqlQry.Append("ORD_D2C1FLAG = '" + ORD_D2C1FLAG + "', ");
                strSqlQry.Append("ORD_RETAILFIFLAG = '" + ORD_RETAILFIFLAG + "', ");
                // ORD_INTERNALREFID and ORD_BOB_BASKET_ORD_NO are bare numerics. The basket type,
                // settlement and trade (ORD_TRD_*) columns are not set and stay as stored.
                strSqlQry.Append("ORD_INTERNALREFID = " + ORD_INTERNALREFID + ", ");
                strSqlQry.Append("ORD_BOB_BASKET_ORD_NO = " + ORD_BOB_BASKET_ORD_NO + ", ");
                // ORD_Reserved and ORD_PRODUCTID are quoted text without SqlText.
                strSqlQry.Append("ORD_Reserved = '" + ORD_Reserved + "', ");
                strSqlQry.Append("ORD_PRODUCTID = '" + ORD_PRODUCTID + "', ");
                // This fragment ends the quoted SET run without a trailing comma. Anything
                // appended after it must bring its own leading separator.
                strSqlQry.Append("ORD_ORIGIN = '" + ORD_ORIGIN + "'");
                // These six bare columns are the ones UpdCDXSpreadPendOrd does not set. Each
                // carries its comma in front so the SET list stays well formed whether or not they
                // are present.
                strSqlQry.Append(", ORD_LEG2_PRICE = " + ORD_LEG2_PRICE);
                strSqlQry.Append(", ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE);
                strSqlQry.Append(", ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT);
                strSqlQry.Append(", ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT);
                strSqlQry.Append(", ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE);
                strSqlQry.Append(", ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID);
                // The order number is compared bare. With ORD_ORDER_NO 5012, every
                // PENDING_CDX_ORDERS row holding 5012 in that column is rewritten.
                strSqlQry.Append(" where ORD_ORDER_NO =  " + ORD_ORDER_NO);
                return strSqlQry.ToString();
            }

            //To Update spread order in pending order
            public string UpdCDXSpreadPendOrd()
            {
                // Sets the same columns as UpdCDXPendOrd up to ORD_ORIGIN but not the six trailing
                // ones, so those keep their stored values. The key adds ORD_LEG_NO. For example,
                // with order 5012 stored as legs 1 and 2 and ORD_LEG_NO 2, only the leg 2 row
                // changes, while UpdCDXPendOrd would rewrite both.
                StringBuilder strSqlQry = new StringBuilder();
                
                
                // As in UpdCDXPendOrd, all values come from the struct's fields, so both the order
                // and leg fields must be set before the call.
                strSqlQry.Append("UPDATE PENDING_CDX_ORDERS SET ORD_SERIAL_NO  = " + ORD_SERIAL_NO + ",");
                
                strSqlQry.Append("ORD_BTM_EMM_MKT_TYPE = '" + ORD_BTM_EMM_MKT_TYPE + "', ");
                strSqlQry.Append("ORD_BTM_BOOK_TYPE  = '" + ORD_BTM_BOOK_TYPE + "' , ");
                strSqlQry.Append("ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ");
                // Status is quoted text and the transaction code is bare, the same as in the
                // single-order update.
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
                // The same free-text columns pass through SqlText as in UpdCDXPendOrd, so the two
                // updates quote identical fields the same way.
                strSqlQry.Append("ORD_ACC_CODE = '" + SqlText(ORD_ACC_CODE) + "', ");
                strSqlQry.Append("ORD_UM_USER_ID = '" + ORD_UM_USER_ID + "', ");
                strSqlQry.Append("ORD_MIN_FILL_QTY = " + ORD_MIN_FILL_QTY + ", ");
                strSqlQry.Append("ORD_PRO_CLIENT = '" + ORD_PRO_CLIENT + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_TYPE = '" + ORD_PARTICIPANT_TYPE + "', ");
                strSqlQry.Append("ORD_PARTICIPANT_CODE = '" + SqlText(ORD_PARTICIPANT_CODE) + "', ");
                strSqlQry.Append("ORD_COUNTER_BROKER_CODE = '" + SqlText(ORD_COUNTER_BROKER_CODE) + "', ");
                strSqlQry.Append("ORD_CUSTODIAN_CODE = '" + SqlText(ORD_CUSTODIAN_CODE) + "', ");
                strSqlQry.Append("ORD_SETTLER = '" + SqlText(ORD_SETTLER) + "', ");
                strSqlQry.Append("ORD_REMARKS = '" + SqlText(ORD_REMARKS) + "', ");
                strSqlQry.Append("ORD_SOURCE_FLG = '" + ORD_SOURCE_FLG + "', ");
                strSqlQry.Append("ORD_D2C1FLAG = '" + ORD_D2C1FLAG + "', ");
                strSqlQry.Append("ORD_RETAILFIFLAG = '" + ORD_RETAILFIFLAG + "', ");
                strSqlQry.Append("ORD_INTERNALREFID = " + ORD_INTERNALREFID + ", ");
                strSqlQry.Append("ORD_BOB_BASKET_ORD_NO = " + ORD_BOB_BASKET_ORD_NO + ", ");
                strSqlQry.Append("ORD_Reserved = '" + ORD_Reserved + "', ");
                strSqlQry.Append("ORD_PRODUCTID = '" + ORD_PRODUCTID + "', ");
                // This is the last SET fragment. With no trailing columns, the WHERE text follows
                // it directly.
                strSqlQry.Append("ORD_ORIGIN = '" + ORD_ORIGIN + "'");
                // The match uses both the order number and the leg number, so a spread order's
                // legs can be updated one at a time.
                strSqlQry.Append("where ORD_ORDER_NO =  " + ORD_ORDER_NO + " and ORD_LEG_NO = " + ORD_LEG_NO);
                return strSqlQry.ToString();
            }
        }

        #endregion CDX Tables      
    }
}
