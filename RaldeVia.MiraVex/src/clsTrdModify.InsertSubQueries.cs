/*
 * Builds SQL INSERT prefixes for the orders, drv_orders and cmd_orders tables as fixed column
 * lists ending in "values (", and uses the widest orders prefix to copy one order row under a new
 * client and account. Each prefix method returns only the column list, and the caller appends
 * comma-separated literals in the same order plus the closing parenthesis, so a prefix and its
 * value builder form a pair bound purely by column position. InsertIntoOrdrs is the one value
 * builder here: it reads the first row of a DataTable, escapes text fields by doubling
 * apostrophes, passes numeric fields through ConvertToDouble, stamps the current time and runs the
 * statement through gobjSqlLiteDB. The prefix methods hold no state, so they can be called in any
 * order and as often as needed.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using TormeDex;
namespace RaldeVia.MiraVex
{
    public partial class clsTrdModify
    {
        /// <summary>
        /// Copies one order row into the local orders table under a new client and account, keeping
        /// the original order and trade fields and adding the trade modification details. The SQL
        /// is built by string concatenation, so every value must pass through the quoting or
        /// numeric conversion used below.
        /// </summary>
        public int InsertIntoOrdrs(System.Data.DataTable ldtObj, int lOrdSerialNo, string NewClientId, string NewAcc, int Transcode, int TrdSerialNo)
        {
            // Only Rows[0] is read, and further rows are ignored. An empty table makes the Rows[0]
            // index throw before any SQL runs, and a column name missing from the table throws
            // too, so the caller's DataTable must carry every named column, including
            // ORD_TRD_MODIFYING_CLIENT_ID and ORD_TRADE_QTY. A DBNull cell becomes an empty string
            // through ToString, so a null text field is written as '' rather than NULL. Quoting
            // works by doubling apostrophes, so a value A'B is written as 'A''B'.
            string lstrQry = string.Empty;
            // The prefix ends with "values (", so the text appended next opens the value list and
            // the final ")" closes it. Tracing the 72 values: 9 takes NewClientId and 33 takes
            // NewAcc, both null-safe; 12 is 'T' for ORD_STATUS; 63 and 68 take the current time as
            // d/MM/yyyy HH:mm:ss, so day 5 of month 3 gives 5/03; 64 copies
            // ORD_TRD_MODIFYING_CLIENT_ID from the row, not the new client; 65 is Transcode, 66
            // 'C', 67 TrdSerialNo; 69 is a single space; 72 is that time string parsed back and
            // passed to GetUnixDate.
            lstrQry = SubQueryInsertOrders();
            // The VALUES list is positional and must match the column list from
            // SubQueryInsertOrders one for one; adding, removing or reordering a value here
            // without the same change there shifts every later field into the wrong column or
            // fails the insert on a count mismatch.
            lstrQry = lstrQry + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lOrdSerialNo.ToString() + ",'" + ldtObj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_EXCH_ID"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString().Replace("'", "''") + "','" + (NewClientId ?? string.Empty).Replace("'", "''") + "','" + ldtObj.Rows[0]["ord_buy_sell_ind"].ToString().Replace("'", "''") + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_TRANS_CODE"].ToString()).ToString() + ",'T','" + ldtObj.Rows[0]["ORD_ENTRY_DATE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ord_order_time"].ToString().Replace("'", "''") + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_ORDER_PRICE"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ord_trigger_Price"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_GTC_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_DAY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_IOC_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_MKT_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_AON_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()).ToString() + ",'" + ldtObj.Rows[0]["ord_good_till_date"].ToString().Replace("'", "''") + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_AUCTION_NO"].ToString()).ToString() + ",'" + (NewAcc ?? string.Empty).Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_UM_USER_ID"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_QTY"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_PRO_CLIENT"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_SETTLER"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_REMARKS"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_BSE_NOTICE_NUM"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_BSE_DELV_FLAG"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_EXT_CLIENT_ID"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_SOURCE_FLG"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_BUY_BACK_FLG"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_CARRY_FORWARD_FLAG"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_D2C1FLAG"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_RETAILFIFLAG"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_INTERNALREFID"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_Reserved"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["Ord_ProductID"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["Ord_Origin"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ord_series"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_TRD_EXCH_TRADE_NO"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_TRADE_QTY"].ToString().Replace("'", "''") + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_TRADE_PRICE"].ToString()).ToString() + ",'" + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss") + "','" + ldtObj.Rows[0]["ORD_TRD_MODIFYING_CLIENT_ID"].ToString().Replace("'", "''") + "'," + Transcode.ToString() + ",'C'," + TrdSerialNo.ToString() + ",'" + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss") + "',' ','" + ldtObj.Rows[0]["ORD_CA_CLIENT_TYPE"].ToString().Replace("'", "''") + "','" + ldtObj.Rows[0]["ORD_MKT_PROTECT_PER"].ToString().Replace("'", "''") + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss"), "d/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)).ToString() + ")";
            // Returns the row count reported by the local store for this single insert, which the
            // caller can compare against 1 to tell whether the copy was written.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lstrQry); ;
        }
        /// <summary>
        /// Takes 61 values, from ORD_ORDER_NO to LAST_UPDT_TIME. Compared with the orders prefixes
        /// it adds ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_MIT_FLG,
        /// ORD_GIVE_UP_FLG and ORD_SPREAD_PRICE_DIFF, and lacks ORD_AUCTION_NO, the two ORD_BSE_
        /// columns, ORD_EXT_CLIENT_ID, ORD_BUY_BACK_FLG, ORD_CARRY_FORWARD_FLAG, ord_series,
        /// ORD_CA_CLIENT_TYPE and ORD_MKT_PROTECT_PER. ORD_PRODUCTID and ORD_ORIGIN also come
        /// before the basket columns here, so a value string built for an orders prefix does not
        /// fit.
        /// </summary>
        public string SubQueryInsertIntoDrvOrdPartial()
        {
            // Column-list prefix for drv_orders without any ORD_TRD_ trade columns; the caller
            // appends the values and the closing parenthesis, in exactly this column order.
            return "Insert into drv_orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }
        /// <summary>
        /// Also takes 61 values, so a value string built for the drv_orders partial prefix fits
        /// here unchanged.
        /// </summary>
        public string SubQueryInsertIntoCmdOrdPartial()
        {
            // Same column list as the drv_orders partial prefix, aimed at cmd_orders; keep the two
            // in step if a column is added to either table.
            return "Insert into cmd_orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }
        /// <summary>
        /// Takes 63 values: the 61 of the partial prefix plus the two trade columns, which land at
        /// positions 57 and 58, after ORD_ORIGIN at 56, pushing ORD_BOB_BASKET_ORD_NO to 59 and
        /// LAST_UPDT_TIME to 63.
        /// </summary>
        public string SubQueryInsertIntoDrvOrd()
        {
            // Like the drv_orders partial prefix, but with ORD_TRD_LAST_MODIFY_TIME and
            // ORD_TRD_MODIFYING_CLIENT_ID placed after ORD_ORIGIN, so callers must supply those
            // two values at that position.
            return "Insert into drv_orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }
        /// <summary>
        /// Takes 70 values: the 61 partial columns plus nine trade columns at positions 57 to 65,
        /// so ORD_BOB_BASKET_ORD_NO moves to 66 and LAST_UPDT_TIME to 70. The trade columns here
        /// are spelled ORD_TRD_TRANS_CODE and ORD_TRD_STATUS, not the ORD_TRADE_ forms used by the
        /// orders table.
        /// </summary>
        public string SubQueryInsertIntoDrvOrders()
        {
            // Full drv_orders prefix, including the trade columns from ORD_TRD_EXCH_TRADE_NO to
            // ORD_TRD_MODIFYING_CLIENT_ID between ORD_ORIGIN and the basket columns.
            return "Insert into drv_orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME,ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }
        /// <summary>
        /// Also takes 70 values. Its trade columns run trade number, serial, trans code, status,
        /// quantity, price, time, modify time, modifying client, which is not the order
        /// InsertIntoOrdrs writes for the orders table, so that method's value list cannot be
        /// reused with either full prefix.
        /// </summary>
        public string SubQueryInsertIntoCmdOrders()
        {
            // Full cmd_orders prefix; its column order matches the full drv_orders prefix, so one
            // value builder can serve both tables.
            return "Insert into cmd_orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME,ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }
        /// <summary>
        /// Takes 63 values and, unlike the drv_orders and cmd_orders prefixes, lists
        /// ORD_AUCTION_NO, the two ORD_BSE_ columns, ORD_EXT_CLIENT_ID, ORD_BUY_BACK_FLG,
        /// ORD_CARRY_FORWARD_FLAG, ord_series, ORD_CA_CLIENT_TYPE and ORD_MKT_PROTECT_PER, and has
        /// no ORD_MIT_FLG.
        /// </summary>
        public string SubQueryInsertOrd()
        {
            // The column list is gathered in fixed pieces; each piece but the last ends with a
            // comma, so the next Append continues the list without adding a separator.
            StringBuilder lstrQry = new StringBuilder();
            // The three orders prefixes below build the same column list with no trade columns;
            // any change to one must be made to all three, or callers that share a value builder
            // will break.
            lstrQry.Append("Insert into orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID,");
            // Positions 8 to 15; ORD_CLIENT_ID is at 9, ORD_STATUS at 12 and ORD_ORDER_TIME at 14.
            lstrQry.Append("ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL,");
            // Positions 16 to 22, the quantity and price columns followed by ORD_DISC_QTY_FLG.
            lstrQry.Append("ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG,");
            // Positions 23 to 30; the order-condition flags end with ORD_AON_FLG at 29, then
            // ORD_GOOD_TILL_DAYS at 30.
            lstrQry.Append("ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,");
            // Positions 31 to 37, with ORD_ACC_CODE at 33.
            lstrQry.Append("ORD_GOOD_TILL_DATE, ORD_AUCTION_NO, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,");
            // Positions 38 to 45, ending with ORD_REMARKS.
            lstrQry.Append("ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,");
            // Positions 46 to 51; apart from ORD_SOURCE_FLG, none of these columns appear in the
            // drv_orders or cmd_orders lists.
            lstrQry.Append("ORD_BSE_NOTICE_NUM , ORD_BSE_DELV_FLAG,ORD_EXT_CLIENT_ID, ORD_SOURCE_FLG, ORD_BUY_BACK_FLG, ORD_CARRY_FORWARD_FLAG,");
            lstrQry.Append("ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_BOB_BASKET_ORD_NO, ORD_Reserved, ord_productid, ord_origin, ord_series,");
            // Closes the column list at 63 with LAST_UPDT_TIME, so a caller appends exactly 63
            // values followed by ")".
            lstrQry.Append("ORD_BOB_BASKET_TYPE,ORD_CA_CLIENT_TYPE,ORD_MKT_PROTECT_PER,LAST_UPDT_TIME)");
            // The returned string ends with the open parenthesis of the value list, so the
            // caller's first value follows directly with no leading comma.
            lstrQry.Append(" values (");
            return lstrQry.ToString();
        }
        /// <summary>
        /// Returns text identical to SubQueryInsertOrd, so a 63-value builder written for one works
        /// with the other; a change made to only one of them makes them drift apart with no error
        /// until a statement runs.
        /// </summary>
        public string SubQueryInsertOrdersBseEqSubQuery()
        {
            StringBuilder lstrQry = new StringBuilder();
            // Positions 1 to 7, from ORD_ORDER_NO to ORD_EPM_EM_ENTITY_ID.
            lstrQry.Append("Insert into orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID,");
            lstrQry.Append("ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL,");
            lstrQry.Append("ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG,");
            lstrQry.Append("ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,");
            lstrQry.Append("ORD_GOOD_TILL_DATE, ORD_AUCTION_NO, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,");
            lstrQry.Append("ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,");
            // Positions 46 to 51, the same columns at the same places as in SubQueryInsertOrd.
            lstrQry.Append("ORD_BSE_NOTICE_NUM , ORD_BSE_DELV_FLAG,ORD_EXT_CLIENT_ID, ORD_SOURCE_FLG, ORD_BUY_BACK_FLG, ORD_CARRY_FORWARD_FLAG,");
            lstrQry.Append("ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_BOB_BASKET_ORD_NO, ORD_Reserved, ord_productid, ord_origin, ord_series,");
            // Ends at 63 columns, matching the other two orders prefixes without trade columns.
            lstrQry.Append("ORD_BOB_BASKET_TYPE,ORD_CA_CLIENT_TYPE,ORD_MKT_PROTECT_PER,LAST_UPDT_TIME)");
            lstrQry.Append(" values (");
            return lstrQry.ToString();
        }
        /// <summary>
        /// Same columns in the same order as SubQueryInsertOrd; the only textual difference is a
        /// space before ORD_BOB_BASKET_TYPE, which SQL ignores between list items.
        /// </summary>
        public string SubQueryInsertOrdersPartialBseType()
        {
            StringBuilder lstrQry = new StringBuilder();
            lstrQry.Append("Insert into orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID,");
            lstrQry.Append("ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL,");
            lstrQry.Append("ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG,");
            lstrQry.Append("ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,");
            lstrQry.Append("ORD_GOOD_TILL_DATE, ORD_AUCTION_NO, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,");
            lstrQry.Append("ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,");
            lstrQry.Append("ORD_BSE_NOTICE_NUM , ORD_BSE_DELV_FLAG,ORD_EXT_CLIENT_ID, ORD_SOURCE_FLG, ORD_BUY_BACK_FLG, ORD_CARRY_FORWARD_FLAG,");
            lstrQry.Append("ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_BOB_BASKET_ORD_NO, ORD_Reserved, ord_productid, ord_origin, ord_series,");
            // The leading space here does not change the column list or its count of 63.
            lstrQry.Append(" ORD_BOB_BASKET_TYPE,ORD_CA_CLIENT_TYPE,ORD_MKT_PROTECT_PER,LAST_UPDT_TIME)");
            lstrQry.Append(" values (");
            return lstrQry.ToString();
        }
        /// <summary>
        /// Takes 72 values: the 59 shared columns through ord_series, then 9 trade columns at
        /// positions 60 to 68, then ORD_BOB_BASKET_TYPE, ORD_CA_CLIENT_TYPE, ORD_MKT_PROTECT_PER
        /// and LAST_UPDT_TIME at 69 to 72.
        /// </summary>
        public string SubQueryInsertOrders()
        {
            StringBuilder lstrQry = new StringBuilder();
            lstrQry.Append("Insert into orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID,");
            // Position 9, ORD_CLIENT_ID, is where InsertIntoOrdrs puts the new client, and
            // position 12, ORD_STATUS, receives the literal 'T'.
            lstrQry.Append("ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL,");
            lstrQry.Append("ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG,");
            lstrQry.Append("ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,");
            // ORD_ACC_CODE at 33 receives the new account in InsertIntoOrdrs, and ORD_AUCTION_NO
            // at 32 a value passed through ConvertToDouble.
            lstrQry.Append("ORD_GOOD_TILL_DATE, ORD_AUCTION_NO, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,");
            lstrQry.Append("ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,");
            lstrQry.Append("ORD_BSE_NOTICE_NUM , ORD_BSE_DELV_FLAG,ORD_EXT_CLIENT_ID, ORD_SOURCE_FLG, ORD_BUY_BACK_FLG, ORD_CARRY_FORWARD_FLAG,");
            // The shared columns end at 59 with ord_series; the trade columns follow from 60.
            lstrQry.Append("ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_BOB_BASKET_ORD_NO, ORD_Reserved, ord_productid, ord_origin, ord_series,");
            // Unlike the other orders prefixes, this one adds the trade columns before the basket
            // columns, and InsertIntoOrdrs relies on this exact order, including the ORD_TRADE_
            // and ORD_TRD_ spellings, which differ from the drv_orders and cmd_orders tables.
            lstrQry.Append("ORD_TRD_EXCH_TRADE_NO, ORD_TRADE_QTY, ORD_TRADE_PRICE, ORD_TRADE_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRADE_TRANSCODE, ORD_TRADE_STATUS, ORD_TRD_SERIAL_NO,ORD_TRD_LAST_MODIFYING_TIME, ORD_BOB_BASKET_TYPE,ORD_CA_CLIENT_TYPE,ORD_MKT_PROTECT_PER,LAST_UPDT_TIME)");
            // InsertIntoOrdrs appends straight after this and closes its last value, the
            // GetUnixDate result, with the ")" that completes the statement.
            lstrQry.Append(" values (");
            return lstrQry.ToString();
        }
    }
}
