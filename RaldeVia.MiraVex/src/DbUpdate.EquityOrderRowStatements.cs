/*
 * Builds SQL statement text for equity order rows. Two methods read a DataRow and produce INSERT
 * statements for the orders and pending_orders tables; their column lists and value lists are the
 * same. UpdPendOrd reads the struct's own current field values and produces an UPDATE of
 * PENDING_ORDERS keyed by order number. Every value is spliced into the text by string
 * concatenation: numeric columns go in bare, text and date columns go inside single quotes, and a
 * subset of the text columns is first passed through EscapeLiteral. Nothing here opens a
 * connection or runs the text. A table column added or renamed must therefore be changed in all
 * three methods.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Data.Sql;
using System.Windows.Forms;
using TormeDex;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        public partial struct EQ_ORDERS
        {
            /// <summary>
            /// Returns an INSERT into orders built from drOrdDlts. The row's table must contain
            /// every column named below, because the DataRow string indexer throws
            /// ArgumentException for a column it does not have. A DBNull value turns into an empty
            /// string through ToString, so a quoted column holding DBNull is written as ''. The ?.
            /// operator only matters when the indexer itself returns null. The statement's column
            /// order is fixed by the literal list, not by the row's column order.
            /// </summary>
            public string InsertOrdDataRow(System.Data.DataRow drOrdDlts)
            {
                // The values list matches the column list by position only, so inserting, removing
                // or moving a name in either half shifts every later value into the wrong column.
                // For example, ORD_ORDER_NO 1001 and ORD_SEM_SMST_SECURITY_ID ABC render as
                // "values ( 1001, ..., 'ABC', ...". Twelve columns go through EscapeLiteral before
                // being quoted: ORD_CLIENT_ID, ORD_ACC_CODE, ORD_PARTICIPANT_CODE,
                // ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,
                // ORD_BSE_NOTICE_NUM, ORD_BSE_DELV_FLAG, ORD_EXT_CLIENT_ID, ORD_SOURCE_FLG and
                // ORD_TRD_MODIFYING_CLIENT_ID. LAST_UPDT_TIME is written bare, while
                // ORD_TRD_LAST_MODIFYING_TIME just before it is quoted. ORD_TRL_AT_MKT_FLAG is the
                // last quoted value.
                return "Insert into orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , " +
                   "ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , " +
                   "ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , " +
                   "ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , " +
                   "ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , " +
                   "ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , " +
                   "ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , " +
                   "ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM  , ORD_BSE_DELV_FLAG , " +
                   "ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , " +
                   "ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , " +
                   "ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , " +
                   "ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , " +
                   "ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, " +
                   "ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) values ( " +
                   drOrdDlts["ORD_ORDER_NO"]?.ToString() + ", " + drOrdDlts["ORD_SERIAL_NO"]?.ToString() + ", '" + drOrdDlts["ORD_SEM_SMST_SECURITY_ID"]?.ToString() + "', '" + drOrdDlts["ORD_BTM_EMM_MKT_TYPE"]?.ToString() + "', '" +
                   drOrdDlts["ORD_BTM_BOOK_TYPE"]?.ToString() + "', '" + drOrdDlts["ORD_EXCH_ID"]?.ToString() + "', '" + drOrdDlts["ORD_EPM_EM_ENTITY_ID"]?.ToString() + "', '" + drOrdDlts["ORD_EXCH_ORDER_NO"]?.ToString() + "', '" +
                   EscapeLiteral(drOrdDlts["ORD_CLIENT_ID"]) + "', '" + drOrdDlts["ORD_BUY_SELL_IND"]?.ToString() + "', " + drOrdDlts["ORD_TRANS_CODE"]?.ToString() + ", '" + drOrdDlts["ORD_STATUS"]?.ToString() + "', '" +
                   drOrdDlts["ORD_ENTRY_DATE"]?.ToString() + "', '" + drOrdDlts["ORD_ORDER_TIME"]?.ToString() + "', " + drOrdDlts["ORD_QTY_ORIGINAL"]?.ToString() + ", " + drOrdDlts["ORD_QTY_REMAINING"]?.ToString() + ", " +
                   drOrdDlts["ORD_QTY_DISC"]?.ToString() + ", " + drOrdDlts["ORD_QTY_DISC_REMAINING"]?.ToString() + ", " + drOrdDlts["ORD_QTY_FILLED_TODAY"]?.ToString() + ", " + drOrdDlts["ORD_ORDER_PRICE"]?.ToString() + ", " +
                   drOrdDlts["ORD_TRIGGER_PRICE"]?.ToString() + ", " + drOrdDlts["ORD_DISC_QTY_FLG"]?.ToString() + ", " + drOrdDlts["ORD_GTC_FLG"]?.ToString() + ", " + drOrdDlts["ORD_DAY_FLG"]?.ToString() + ", " +
                   drOrdDlts["ORD_IOC_FLG"]?.ToString() + ", " + drOrdDlts["ORD_MIN_FILL_FLG"]?.ToString() + ", " + drOrdDlts["ORD_MKT_FLG"]?.ToString() + ", " + drOrdDlts["ORD_STOP_LOSS_FLG"]?.ToString() + ", " +
                   drOrdDlts["ORD_AON_FLG"]?.ToString() + ", " + drOrdDlts["ORD_GOOD_TILL_DAYS"]?.ToString() + ", '" + drOrdDlts["ORD_GOOD_TILL_DATE"]?.ToString() + "', " + drOrdDlts["ORD_AUCTION_NO"]?.ToString() + ", '" +
                   EscapeLiteral(drOrdDlts["ORD_ACC_CODE"]) + "', '" + drOrdDlts["ORD_UM_USER_ID"]?.ToString() + "', " + drOrdDlts["ORD_MIN_FILL_QTY"]?.ToString() + ", " + drOrdDlts["ORD_SETTLEMENT_DAYS"]?.ToString() + ", " +
                   drOrdDlts["ORD_COMPETITOR_PERIOD"]?.ToString() + ", " + drOrdDlts["ORD_SOLICITOR_PERIOD"]?.ToString() + ", '" + drOrdDlts["ORD_PRO_CLIENT"]?.ToString() + "', '" + drOrdDlts["ORD_PARTICIPANT_TYPE"]?.ToString() + "', '" +
                   EscapeLiteral(drOrdDlts["ORD_PARTICIPANT_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_COUNTER_BROKER_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_CUSTODIAN_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_SETTLER"]) + "', '" +
                   EscapeLiteral(drOrdDlts["ORD_REMARKS"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BSE_NOTICE_NUM"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BSE_DELV_FLAG"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_EXT_CLIENT_ID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_SOURCE_FLG"]) + "', '" +
                   drOrdDlts["ORD_BUY_BACK_FLG"]?.ToString() + "', '" + drOrdDlts["ORD_CARRY_FORWARD_FLAG"]?.ToString() + "', '" + drOrdDlts["ORD_D2C1FLAG"]?.ToString() + "', '" + drOrdDlts["ORD_RETAILFIFLAG"]?.ToString() + "', " + drOrdDlts["ORD_INTERNALREFID"]?.ToString() + ", " + drOrdDlts["ORD_BOB_BASKET_ORD_NO"]?.ToString() + ", '" +
                   drOrdDlts["ORD_Reserved"]?.ToString() + "', '" + drOrdDlts["ORD_PRODUCTID"]?.ToString() + "', '" +
                   drOrdDlts["ORD_ORIGIN"]?.ToString() + "', '" + drOrdDlts["ORD_SERIES"]?.ToString() + "', " + drOrdDlts["ORD_CLIENT_SETTLEMENT_TYPE"]?.ToString() + ", '" + drOrdDlts["ORD_CA_CLIENT_TYPE"]?.ToString() + "', " + drOrdDlts["ORD_MKT_PROTECT_PER"]?.ToString() + ", " +
                   drOrdDlts["ORD_TRD_EXCH_TRADE_NO"]?.ToString() + ", " + drOrdDlts["ORD_TRADE_QTY"]?.ToString() + ", " + drOrdDlts["ORD_TRADE_PRICE"]?.ToString() + ", '" + drOrdDlts["ORD_TRADE_TIME"]?.ToString() + "', '" + EscapeLiteral(drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"]) + "', " + drOrdDlts["ORD_TRADE_TRANSCODE"]?.ToString() + ", '" +
                   drOrdDlts["ORD_TRADE_STATUS"]?.ToString() + "', " + drOrdDlts["ORD_TRD_SERIAL_NO"]?.ToString() + ", '" + drOrdDlts["ORD_TRD_LAST_MODIFYING_TIME"]?.ToString() + "'," + drOrdDlts["LAST_UPDT_TIME"]?.ToString() + "," +
                   drOrdDlts["ORD_LEG2_PRICE"]?.ToString() + "," + drOrdDlts["ORD_TRAIL_PRICE"]?.ToString() + "," + drOrdDlts["ORD_TRAIL_AMOUNT"]?.ToString() + "," + drOrdDlts["ORD_BOOK_PROFIT"]?.ToString() + "," + drOrdDlts["ORD_AT_ORDER_TYPE"]?.ToString() + "," + drOrdDlts["ORD_TRL_ORD_REFID"]?.ToString() + ", '" + drOrdDlts["ORD_TRL_AT_MKT_FLAG"]?.ToString() + "')";
            }

            /// <summary>
            /// Returns an INSERT into pending_orders. Its column list, quoting and EscapeLiteral
            /// use match InsertOrdDataRow exactly; only the target table differs. The same DataRow
            /// precondition applies: every named column must exist in the row's table, or the
            /// indexer throws. A change to either method's column or value list belongs in the
            /// other one too.
            /// </summary>
            public string InsertPendOrder(System.Data.DataRow drOrdDlts)
            {
                // As in the orders insert, the nth value fills the nth column. The quote
                // characters sit in the literal fragments on either side of each value, so a
                // value's quoting is changed by editing the neighbouring fragments, not the value
                // expression. Numeric columns such as ORD_QTY_ORIGINAL, ORD_ORDER_PRICE and
                // ORD_TRADE_QTY are rendered with the value's default ToString, for example 250
                // becomes ", 250, ".
                return "Insert into pending_orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , " +
                                    "ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , " +
                                    "ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , " +
                                    "ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , " +
                                    "ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , " +
                                    "ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , " +
                                    "ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , " +
                                    "ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM  , ORD_BSE_DELV_FLAG , " +
                                    "ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , " +
                                    "ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , " +
                                    "ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , " +
                                    "ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , " +
                                    "ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, " +
                                    "ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) values ( " +
                                    drOrdDlts["ORD_ORDER_NO"]?.ToString() + ", " + drOrdDlts["ORD_SERIAL_NO"]?.ToString() + ", '" + drOrdDlts["ORD_SEM_SMST_SECURITY_ID"]?.ToString() + "', '" + drOrdDlts["ORD_BTM_EMM_MKT_TYPE"]?.ToString() + "', '" +
                                    drOrdDlts["ORD_BTM_BOOK_TYPE"]?.ToString() + "', '" + drOrdDlts["ORD_EXCH_ID"]?.ToString() + "', '" + drOrdDlts["ORD_EPM_EM_ENTITY_ID"]?.ToString() + "', '" + drOrdDlts["ORD_EXCH_ORDER_NO"]?.ToString() + "', '" +
                                    EscapeLiteral(drOrdDlts["ORD_CLIENT_ID"]) + "', '" + drOrdDlts["ORD_BUY_SELL_IND"]?.ToString() + "', " + drOrdDlts["ORD_TRANS_CODE"]?.ToString() + ", '" + drOrdDlts["ORD_STATUS"]?.ToString() + "', '" +
                                    drOrdDlts["ORD_ENTRY_DATE"]?.ToString() + "', '" + drOrdDlts["ORD_ORDER_TIME"]?.ToString() + "', " + drOrdDlts["ORD_QTY_ORIGINAL"]?.ToString() + ", " + drOrdDlts["ORD_QTY_REMAINING"]?.ToString() + ", " +
                                    drOrdDlts["ORD_QTY_DISC"]?.ToString() + ", " + drOrdDlts["ORD_QTY_DISC_REMAINING"]?.ToString() + ", " + drOrdDlts["ORD_QTY_FILLED_TODAY"]?.ToString() + ", " + drOrdDlts["ORD_ORDER_PRICE"]?.ToString() + ", " +
                                    drOrdDlts["ORD_TRIGGER_PRICE"]?.ToString() + ", " + drOrdDlts["ORD_DISC_QTY_FLG"]?.ToString() + ", " + drOrdDlts["ORD_GTC_FLG"]?.ToString() + ", " + drOrdDlts["ORD_DAY_FLG"]?.ToString() + ", " +
                                    drOrdDlts["ORD_IOC_FLG"]?.ToString() + ", " + drOrdDlts["ORD_MIN_FILL_FLG"]?.ToString() + ", " + drOrdDlts["ORD_MKT_FLG"]?.ToString() + ", " + drOrdDlts["ORD_STOP_LOSS_FLG"]?.ToString() + ", " +
                                    drOrdDlts["ORD_AON_FLG"]?.ToString() + ", " + drOrdDlts["ORD_GOOD_TILL_DAYS"]?.ToString() + ", '" + drOrdDlts["ORD_GOOD_TILL_DATE"]?.ToString() + "', " + drOrdDlts["ORD_AUCTION_NO"]?.ToString() + ", '" +
                                    EscapeLiteral(drOrdDlts["ORD_ACC_CODE"]) + "', '" + drOrdDlts["ORD_UM_USER_ID"]?.ToString() + "', " + drOrdDlts["ORD_MIN_FILL_QTY"]?.ToString() + ", " + drOrdDlts["ORD_SETTLEMENT_DAYS"]?.ToString() + ", " +
                                    drOrdDlts["ORD_COMPETITOR_PERIOD"]?.ToString() + ", " + drOrdDlts["ORD_SOLICITOR_PERIOD"]?.ToString() + ", '" + drOrdDlts["ORD_PRO_CLIENT"]?.ToString() + "', '" + drOrdDlts["ORD_PARTICIPANT_TYPE"]?.ToString() + "', '" +
                                    EscapeLiteral(drOrdDlts["ORD_PARTICIPANT_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_COUNTER_BROKER_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_CUSTODIAN_CODE"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_SETTLER"]) + "', '" +
                                    EscapeLiteral(drOrdDlts["ORD_REMARKS"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BSE_NOTICE_NUM"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_BSE_DELV_FLAG"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_EXT_CLIENT_ID"]) + "', '" + EscapeLiteral(drOrdDlts["ORD_SOURCE_FLG"]) + "', '" +
                                    drOrdDlts["ORD_BUY_BACK_FLG"]?.ToString() + "', '" + drOrdDlts["ORD_CARRY_FORWARD_FLAG"]?.ToString() + "', '" + drOrdDlts["ORD_D2C1FLAG"]?.ToString() + "', '" + drOrdDlts["ORD_RETAILFIFLAG"]?.ToString() + "', " + drOrdDlts["ORD_INTERNALREFID"]?.ToString() + ", " + drOrdDlts["ORD_BOB_BASKET_ORD_NO"]?.ToString() + ", '" +
                                    drOrdDlts["ORD_Reserved"]?.ToString() + "', '" + drOrdDlts["ORD_PRODUCTID"]?.ToString() + "', '" +
                                    drOrdDlts["ORD_ORIGIN"]?.ToString() + "', '" + drOrdDlts["ORD_SERIES"]?.ToString() + "', " + drOrdDlts["ORD_CLIENT_SETTLEMENT_TYPE"]?.ToString() + ", '" + drOrdDlts["ORD_CA_CLIENT_TYPE"]?.ToString() + "', " + drOrdDlts["ORD_MKT_PROTECT_PER"]?.ToString() + ", " +
                                    drOrdDlts["ORD_TRD_EXCH_TRADE_NO"]?.ToString() + ", " + drOrdDlts["ORD_TRADE_QTY"]?.ToString() + ", " + drOrdDlts["ORD_TRADE_PRICE"]?.ToString() + ", '" + drOrdDlts["ORD_TRADE_TIME"]?.ToString() + "', '" + EscapeLiteral(drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"]) + "', " + drOrdDlts["ORD_TRADE_TRANSCODE"]?.ToString() + ", '" +
                                    drOrdDlts["ORD_TRADE_STATUS"]?.ToString() + "', " + drOrdDlts["ORD_TRD_SERIAL_NO"]?.ToString() + ", '" + drOrdDlts["ORD_TRD_LAST_MODIFYING_TIME"]?.ToString() + "'," + drOrdDlts["LAST_UPDT_TIME"]?.ToString() + "," +
                                    drOrdDlts["ORD_LEG2_PRICE"]?.ToString() + "," + drOrdDlts["ORD_TRAIL_PRICE"]?.ToString() + "," + drOrdDlts["ORD_TRAIL_AMOUNT"]?.ToString() + "," + drOrdDlts["ORD_BOOK_PROFIT"]?.ToString() + "," + drOrdDlts["ORD_AT_ORDER_TYPE"]?.ToString() + "," + drOrdDlts["ORD_TRL_ORD_REFID"]?.ToString() + ", '" + drOrdDlts["ORD_TRL_AT_MKT_FLAG"]?.ToString() + "')";
            }

            /// <summary>
            /// Updating PENDING_ORDERS Table
            /// </summary>
            public string UpdPendOrd()
            {
                // Builds the UPDATE from the struct's fields, not from a DataRow, so the fields
                // must be filled before the call. The WHERE clause matches on ORD_ORDER_NO alone,
                // with no serial number, so every PENDING_ORDERS row with that order number gets
                // the same values; for ORD_ORDER_NO 1001 the text ends "where ORD_ORDER_NO =
                // 1001". Several columns are not in the SET list and keep their stored values:
                // ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_EXCH_ID,
                // ORD_EPM_EM_ENTITY_ID, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_UM_USER_ID,
                // ORD_PRODUCTID, ORD_CLIENT_SETTLEMENT_TYPE and ORD_CA_CLIENT_TYPE. The column
                // ORD_TRD_LAST_MODIFYING_TIME is fed from the field ORD_TRD_LAST_MODIFY_TIME. Here
                // EscapeLiteral wraps only ORD_ACC_CODE, ORD_PARTICIPANT_CODE,
                // ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_EXT_CLIENT_ID and
                // ORD_TRD_MODIFYING_CLIENT_ID.
                string updatePending = "update PENDING_ORDERS set " +
                       "LAST_UPDT_TIME = " + LAST_UPDT_TIME + ", ORD_BTM_BOOK_TYPE = '" + ORD_BTM_BOOK_TYPE +
                       "', ORD_SERIAL_NO = " + ORD_SERIAL_NO + ", ORD_EXCH_ORDER_NO = " + ORD_EXCH_ORDER_NO + ", ORD_TRANS_CODE = " + ORD_TRANS_CODE + ", ORD_STATUS = '" + ORD_STATUS +
                       "', ORD_ENTRY_DATE = '" + ORD_ENTRY_DATE + "', ORD_ORDER_TIME = '" + ORD_ORDER_TIME + "', ORD_QTY_ORIGINAL = " + ORD_QTY_ORIGINAL +
                       ", ORD_QTY_REMAINING = " + ORD_QTY_REMAINING + ", ORD_QTY_DISC = " + ORD_QTY_DISC + ", ORD_QTY_DISC_REMAINING = " + ORD_QTY_DISC_REMAINING +
                       ", ORD_QTY_FILLED_TODAY = " + ORD_QTY_FILLED_TODAY + ", ORD_ORDER_PRICE = " + ORD_ORDER_PRICE +
                       ", ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE + ", ORD_DISC_QTY_FLG = " + ORD_DISC_QTY_FLG +
                       ", ORD_DAY_FLG = " + ORD_DAY_FLG + ", ORD_IOC_FLG = " + ORD_IOC_FLG + ", ORD_MIN_FILL_FLG = " + ORD_MIN_FILL_FLG +
                       ", ORD_MKT_FLG = " + ORD_MKT_FLG + ", ORD_STOP_LOSS_FLG = " + ORD_STOP_LOSS_FLG + ", ORD_AON_FLG = " + ORD_AON_FLG + ", ORD_GOOD_TILL_DAYS = " +
                       ORD_GOOD_TILL_DAYS + ", ORD_GOOD_TILL_DATE = '" + ORD_GOOD_TILL_DATE + "', ORD_AUCTION_NO = " + ORD_AUCTION_NO +
                       ", ORD_ACC_CODE = '" + EscapeLiteral(ORD_ACC_CODE) + "', ORD_MIN_FILL_QTY = " + ORD_MIN_FILL_QTY + ", ORD_SETTLEMENT_DAYS = " + ORD_SETTLEMENT_DAYS +
                       ", ORD_COMPETITOR_PERIOD = " + ORD_COMPETITOR_PERIOD + ", ORD_SOLICITOR_PERIOD = " + ORD_SOLICITOR_PERIOD + ", ORD_PRO_CLIENT = '" + ORD_PRO_CLIENT +
                       "', ORD_PARTICIPANT_TYPE = '" + ORD_PARTICIPANT_TYPE + "', ORD_PARTICIPANT_CODE = '" + EscapeLiteral(ORD_PARTICIPANT_CODE) + "', ORD_COUNTER_BROKER_CODE = '" + EscapeLiteral(ORD_COUNTER_BROKER_CODE) +
                       "', ORD_CUSTODIAN_CODE = '" + EscapeLiteral(ORD_CUSTODIAN_CODE) + "', ORD_SETTLER = '" + EscapeLiteral(ORD_SETTLER) + "', ORD_REMARKS = '" + ORD_REMARKS + "', ORD_BSE_DELV_FLAG = '" + ORD_BSE_DELV_FLAG + "', ORD_BSE_NOTICE_NUM = '" + ORD_BSE_NOTICE_NUM +
                       "', ORD_EXT_CLIENT_ID = '" + EscapeLiteral(ORD_EXT_CLIENT_ID) + "', ORD_SOURCE_FLG = '" + ORD_SOURCE_FLG + "', ORD_BUY_BACK_FLG = '" + ORD_BUY_BACK_FLG + "', ORD_CARRY_FORWARD_FLAG = '" + ORD_CARRY_FORWARD_FLAG +
                       "', ORD_D2C1FLAG = '" + ORD_D2C1FLAG + "', ORD_RETAILFIFLAG = '" + ORD_RETAILFIFLAG + "', ORD_INTERNALREFID = " + ORD_INTERNALREFID + ", ORD_BOB_BASKET_ORD_NO = " + ORD_BOB_BASKET_ORD_NO +
                       ", ORD_ORIGIN = '" + ORD_ORIGIN + "', ORD_SERIES = '" + ORD_SERIES +
                       "', ORD_TRD_EXCH_TRADE_NO = " + ORD_TRD_EXCH_TRADE_NO + ", ORD_TRADE_QTY = " + ORD_TRADE_QTY + ", ORD_TRADE_PRICE = " + ORD_TRADE_PRICE + ", ORD_TRADE_TIME = '" + ORD_TRADE_TIME +
                       "', ORD_TRD_MODIFYING_CLIENT_ID = '" + EscapeLiteral(ORD_TRD_MODIFYING_CLIENT_ID) + "', ORD_TRADE_TRANSCODE = " + ORD_TRADE_TRANSCODE + ", ORD_TRADE_STATUS = '" + ORD_TRADE_STATUS +
                       "', ORD_TRD_SERIAL_NO = " + ORD_TRD_SERIAL_NO + ", ORD_TRD_LAST_MODIFYING_TIME = '" + ORD_TRD_LAST_MODIFY_TIME + "', ORD_MKT_PROTECT_PER = " + ORD_MKT_PROTECT_PER + ", ORD_GTC_FLG = " + ORD_GTC_FLG + " , ORD_Reserved = '" + ORD_Reserved + "', " +
                       "ORD_LEG2_PRICE = " + ORD_LEG2_PRICE +
                       ", ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE +
                       ", ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT +
                       ", ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT +
                       ", ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE +
                       ", ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID +
                       ", ORD_TRL_AT_MKT_FLAG = '" + ORD_TRL_AT_MKT_FLAG +
                       "' where ORD_ORDER_NO = " + ORD_ORDER_NO;
                // Only the text is returned. The struct's fields are read but never changed, so
                // calling this more than once with the same field values gives the same statement.
                return updatePending;
            }
        }
    }
}
