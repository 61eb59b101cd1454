/*
 * Writes one order row for a trade modification through clsBALCommon.gobjSqlLiteDB, copying almost
 * every column from the first row of a caller's DataTable and overriding a few with
 * caller-supplied values. Each method takes a SQL prefix from a helper, appends a positional value
 * list built by string concatenation, closes it with ")" and hands the text to
 * ExecuteNRowsAffected, returning that call's Int32 result. Three methods use SubQueryInsertOrders
 * and add trade columns, time stamps and a one-letter marker. InsertIntoOrdersUnsolicitedTrdModify
 * uses SubQueryInsertOrd and stops after the order columns. The methods keep no state of their own
 * and depend only on the global clsBALCommon objects, so they can be called in any order.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class clsTrdModify
    {
        /// <summary>
        /// Builds the order row with lTRD_CLIENT_ID as the client and lTrd_Settler in the settler
        /// slot, keeping ORD_ACC_CODE and ORD_INTERNALREFID from the row. It then appends the trade
        /// part: ORD_TRD_EXCH_TRADE_NO, lTrdQty, ORD_TRADE_PRICE, a current-time stamp,
        /// ORD_TRD_MODIFYING_CLIENT_ID, lTransCode, the marker 'C', lTrdSerialNo and a second
        /// stamp. Only ldtObj.Rows[0] is read, and an empty table makes Rows[0] throw before any
        /// SQL runs. The statement matches InsertIntoOrders except that the account code and
        /// internal reference come from the row.
        /// </summary>
        public Int32 InsertOrdUnsolicitedTrdModify(DataTable ldtObj, Int32 lOrdSerialNo, string lTRD_CLIENT_ID, string lTrd_Settler, Int32 lTrdSerialNo, string lTrdQty, Int32 lTransCode)
        {
            string lsSQLQuery = String.Empty;

            // The prefix supplies the statement head and its column list. The values below are
            // positional, so adding or moving a column means editing both the prefix and this
            // concatenation in the same order.
            lsSQLQuery = SubQueryInsertOrders();


            // Numeric columns pass through ConvertToDouble and go in unquoted. The rest, including
            // ORD_ORDER_PRICE and ord_trigger_Price, go in as quoted text, while ORD_TRANS_CODE
            // goes in unquoted with no conversion. A DBNull cell becomes an empty string through
            // ToString, so a null text column lands as ''. Only the caller's strings and
            // ORD_REMARKS pass through EscapeSqlText. The stamp is an unpadded day, a two-digit
            // month, the year and HH:mm:ss, so day 5 of month 3 reads 5/03/ followed by the year
            // and time.
            lsSQLQuery = lsSQLQuery + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lOrdSerialNo.ToString() + ",'" +
            ldtObj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXCH_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString() + "','" + EscapeSqlText(lTRD_CLIENT_ID) + "','" + ldtObj.Rows[0]["ord_buy_sell_ind"].ToString() + "'," + ldtObj.Rows[0]["ORD_TRANS_CODE"].ToString() + ",'T','" + ldtObj.Rows[0]["ORD_ENTRY_DATE"].ToString() + "','" + ldtObj.Rows[0]["ord_order_time"].ToString() + "'," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_ORDER_PRICE"].ToString() + "','" + ldtObj.Rows[0]["ord_trigger_Price"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_GTC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_DAY_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_IOC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MKT_FLG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_AON_FLG"].ToString() + "','" + ldtObj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ord_good_till_date"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_AUCTION_NO"].ToString() + "','" + ldtObj.Rows[0]["ORD_ACC_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_UM_USER_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_QTY"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_PRO_CLIENT"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() + "','"
            + ldtObj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString() + "','" + EscapeSqlText(lTrd_Settler) + "','" + EscapeSqlText(ldtObj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + ldtObj.Rows[0]["ORD_BSE_NOTICE_NUM"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_BSE_DELV_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXT_CLIENT_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_SOURCE_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_BUY_BACK_FLG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_CARRY_FORWARD_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_D2C1FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_RETAILFIFLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_INTERNALREFID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString() + "','" + ldtObj.Rows[0]["ORD_Reserved"].ToString() + "','" + ldtObj.Rows[0]["Ord_ProductID"].ToString() + "','" +
            ldtObj.Rows[0]["Ord_Origin"].ToString() + "','" + ldtObj.Rows[0]["ord_series"].ToString() + "','" + ldtObj.Rows[0]["ORD_TRD_EXCH_TRADE_NO"].ToString() + "','" + EscapeSqlText(lTrdQty) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_TRADE_PRICE"].ToString()).ToString() + ",'" +
            System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss") + "','" + ldtObj.Rows[0]["ORD_TRD_MODIFYING_CLIENT_ID"].ToString() + "'," + lTransCode.ToString() + ",'C'," + lTrdSerialNo.ToString() + ",'" +
            System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss") + "','" +
            ldtObj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_CA_CLIENT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_MKT_PROTECT_PER"].ToString() + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss"), "d/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)) + ")";

            // Runs the finished text as one statement and returns the Int32 from
            // ExecuteNRowsAffected unchanged. There is no catch here, so any exception from the
            // database object reaches the caller.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lsSQLQuery);
        }
        /// <summary>
        /// Inserts only the order columns, with no trade number, quantity, price, stamps, trans
        /// code or marker. It uses SubQueryInsertOrd rather than SubQueryInsertOrders, so its value
        /// list is shorter and has to match that other prefix. lTRD_CLIENT_ID and lTrd_Settler
        /// replace the row's client and settler. Every other value, including ORD_ACC_CODE and
        /// ORD_INTERNALREFID, comes from ldtObj.Rows[0], which must exist.
        /// </summary>
        public Int32 InsertIntoOrdersUnsolicitedTrdModify(DataTable ldtObj, Int32 lOrdSerialNo, string lTRD_CLIENT_ID, string lTrd_Settler)
        {
            string lsSQLQuery = String.Empty;

            // SubQueryInsertOrd gives a different column list from SubQueryInsertOrders. The value
            // list below ends at ORD_MKT_PROTECT_PER and the Unix date, so the two prefixes cannot
            // be swapped.
            lsSQLQuery = SubQueryInsertOrd();

            // Up to ord_series, this concatenation matches the other three methods in order and
            // quoting. After it, the trade fields are skipped and ORD_BOB_BASKET_TYPE,
            // ORD_CA_CLIENT_TYPE and ORD_MKT_PROTECT_PER follow directly. The final value rebuilds
            // the current time as text, parses it back with ParseExact in the invariant culture
            // and passes it to GetUnixDate. Because the text holds whole seconds only, a moment
            // such as 14:07:09.850 is parsed as 14:07:09.000 before conversion.
            lsSQLQuery = lsSQLQuery + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lOrdSerialNo.ToString() + ",'" +
            ldtObj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXCH_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString() + "','" + EscapeSqlText(lTRD_CLIENT_ID) + "','" + ldtObj.Rows[0]["ord_buy_sell_ind"].ToString() + "'," + ldtObj.Rows[0]["ORD_TRANS_CODE"].ToString() + ",'T','" + ldtObj.Rows[0]["ORD_ENTRY_DATE"].ToString() + "','" + ldtObj.Rows[0]["ord_order_time"].ToString() + "'," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_ORDER_PRICE"].ToString() + "','" + ldtObj.Rows[0]["ord_trigger_Price"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_GTC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_DAY_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_IOC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MKT_FLG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_AON_FLG"].ToString() + "','" + ldtObj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ord_good_till_date"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_AUCTION_NO"].ToString() + "','" + ldtObj.Rows[0]["ORD_ACC_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_UM_USER_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_QTY"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_PRO_CLIENT"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString() + "','" + EscapeSqlText(lTrd_Settler) + "','" +
            EscapeSqlText(ldtObj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + ldtObj.Rows[0]["ORD_BSE_NOTICE_NUM"].ToString() + "','" + ldtObj.Rows[0]["ORD_BSE_DELV_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXT_CLIENT_ID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_SOURCE_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_BUY_BACK_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_CARRY_FORWARD_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_D2C1FLAG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_RETAILFIFLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_INTERNALREFID"].ToString() + "','" + ldtObj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString() + "','" + ldtObj.Rows[0]["ORD_Reserved"].ToString() + "','" + ldtObj.Rows[0]["Ord_ProductID"].ToString() + "','" +
            ldtObj.Rows[0]["Ord_Origin"].ToString() + "','" + ldtObj.Rows[0]["ord_series"].ToString() + "','" + ldtObj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_CA_CLIENT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_MKT_PROTECT_PER"].ToString() + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss"), "d/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)) + ")";

            // Returns the database call's Int32 as it is and leaves any exception to the caller.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lsSQLQuery);
        }
        /// <summary>
        /// Has the same statement shape as InsertOrdUnsolicitedTrdModify, with two differences. The
        /// account slot takes the caller's lClientAccCode instead of ORD_ACC_CODE, and the internal
        /// reference slot is the constant '0' rather than ORD_INTERNALREFID. lOrdSerialNo fills the
        /// serial slot after the order number, lTransCode the slot before the 'C' marker, and
        /// lTrdSerialNo the slot after it.
        /// </summary>
        public Int32 InsertIntoOrders(DataTable ldtObj, Int32 lOrdSerialNo, string lTRD_CLIENT_ID, string lClientAccCode, string lTrd_Settler, Int32 lTrdSerialNo, string lTrdQty, Int32 lTransCode)
        {
            string lsSQLQuery = String.Empty;

            // Uses the longer prefix that includes the trade columns, matching the trade values
            // appended after ord_series.
            lsSQLQuery = SubQueryInsertOrders();

            // The integer 0 placed between quotes becomes the text '0' in the internal reference
            // column, whatever the row holds. lClientAccCode and lTrdQty pass through
            // EscapeSqlText, as the other caller strings do. The same stamp text appears twice,
            // once after ORD_TRADE_PRICE and once after lTrdSerialNo. Its time part uses the
            // 24-hour HH pattern, so 2 pm is written as 14.
            lsSQLQuery = lsSQLQuery + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lOrdSerialNo.ToString() + ",'" +
            ldtObj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXCH_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString() + "','" + EscapeSqlText(lTRD_CLIENT_ID) + "','" + ldtObj.Rows[0]["ord_buy_sell_ind"].ToString() + "'," + ldtObj.Rows[0]["ORD_TRANS_CODE"].ToString() + ",'T','" + ldtObj.Rows[0]["ORD_ENTRY_DATE"].ToString() + "','" + ldtObj.Rows[0]["ord_order_time"].ToString() + "'," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_ORDER_PRICE"].ToString() + "','" + ldtObj.Rows[0]["ord_trigger_Price"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_GTC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_DAY_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_IOC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MKT_FLG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_AON_FLG"].ToString() + "','" + ldtObj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ord_good_till_date"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_AUCTION_NO"].ToString() + "','" + EscapeSqlText(lClientAccCode) + "','" + ldtObj.Rows[0]["ORD_UM_USER_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_QTY"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_PRO_CLIENT"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString() + "','" + EscapeSqlText(lTrd_Settler) + "','" +
            EscapeSqlText(ldtObj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + ldtObj.Rows[0]["ORD_BSE_NOTICE_NUM"].ToString() + "','" + ldtObj.Rows[0]["ORD_BSE_DELV_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXT_CLIENT_ID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_SOURCE_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_BUY_BACK_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_CARRY_FORWARD_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_D2C1FLAG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_RETAILFIFLAG"].ToString() + "','" + 0 + "','" + ldtObj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString() + "','" + ldtObj.Rows[0]["ORD_Reserved"].ToString() + "','" + ldtObj.Rows[0]["Ord_ProductID"].ToString() + "','" +
            ldtObj.Rows[0]["Ord_Origin"].ToString() + "','" + ldtObj.Rows[0]["ord_series"].ToString() + "','" + ldtObj.Rows[0]["ORD_TRD_EXCH_TRADE_NO"].ToString() + "','" + EscapeSqlText(lTrdQty) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_TRADE_PRICE"].ToString()).ToString() + ",'" +
            System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss") + "','" + ldtObj.Rows[0]["ORD_TRD_MODIFYING_CLIENT_ID"].ToString() + "'," + lTransCode.ToString() + ",'C'," + lTrdSerialNo.ToString() + ",'" +
            System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss") + "','" + ldtObj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_CA_CLIENT_TYPE"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_MKT_PROTECT_PER"].ToString() + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss"), "d/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)) + ")";

            // Returns the Int32 from ExecuteNRowsAffected without inspecting it, so the caller
            // decides what the value means.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lsSQLQuery);
        }
        /// <summary>
        /// Differs from InsertIntoOrders in three places. lTrdSerialNo fills both the serial slot
        /// after the order number and the one after the marker, lNewAccCode replaces the account
        /// code, and the marker is 'E' instead of 'C'. ORD_INTERNALREFID is again copied from the
        /// row. There is no separate order serial parameter, so both serial columns hold the same
        /// number: lTrdSerialNo 3 writes 3 in each.
        /// </summary>
        public Int32 InsertIntoOrdersQty(DataTable ldtObj, Int32 lTrdSerialNo, string lTRD_CLIENT_ID, string lNewAccCode, string lTrd_Settler, string lTrdQty, Int32 lTransCode)
        {
            string lsSQLQuery = String.Empty;

            // Shares the trade-column prefix with InsertIntoOrders, so the two value lists must
            // stay aligned column for column.
            lsSQLQuery = SubQueryInsertOrders();

            // The value order is identical to InsertIntoOrders apart from the substituted values,
            // so a column change in SubQueryInsertOrders has to be mirrored here and in the other
            // two long builders. Quantity columns such as ORD_QTY_ORIGINAL and ORD_QTY_REMAINING
            // are copied from the row. Only lTrdQty carries the caller's quantity, and it goes in
            // quoted as text.
            lsSQLQuery = lsSQLQuery + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lTrdSerialNo.ToString() + ",'" +
            ldtObj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXCH_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString() + "','" + EscapeSqlText(lTRD_CLIENT_ID) + "','" + ldtObj.Rows[0]["ord_buy_sell_ind"].ToString() + "'," + ldtObj.Rows[0]["ORD_TRANS_CODE"].ToString() + ",'T','" + ldtObj.Rows[0]["ORD_ENTRY_DATE"].ToString() + "','" + ldtObj.Rows[0]["ord_order_time"].ToString() + "'," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," +
            clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_ORDER_PRICE"].ToString() + "','" + ldtObj.Rows[0]["ord_trigger_Price"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + ",'" +
            ldtObj.Rows[0]["ORD_GTC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_DAY_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_IOC_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_MKT_FLG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_AON_FLG"].ToString() + "','" + ldtObj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ord_good_till_date"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_AUCTION_NO"].ToString() + "','" + EscapeSqlText(lNewAccCode) + "','" + ldtObj.Rows[0]["ORD_UM_USER_ID"].ToString() + "','" + ldtObj.Rows[0]["ORD_MIN_FILL_QTY"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString() + "','" + ldtObj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString() + "','" + ldtObj.Rows[0]["ORD_PRO_CLIENT"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() + "','" + ldtObj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString() + "','" + EscapeSqlText(lTrd_Settler) + "','" +
            EscapeSqlText(ldtObj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + ldtObj.Rows[0]["ORD_BSE_NOTICE_NUM"].ToString() + "','" + ldtObj.Rows[0]["ORD_BSE_DELV_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_EXT_CLIENT_ID"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_SOURCE_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_BUY_BACK_FLG"].ToString() + "','" + ldtObj.Rows[0]["ORD_CARRY_FORWARD_FLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_D2C1FLAG"].ToString() + "','" +
            ldtObj.Rows[0]["ORD_RETAILFIFLAG"].ToString() + "','" + ldtObj.Rows[0]["ORD_INTERNALREFID"].ToString() + "','" + ldtObj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString() + "','" + ldtObj.Rows[0]["ORD_Reserved"].ToString() + "','" + ldtObj.Rows[0]["Ord_ProductID"].ToString() + "','" +
            ldtObj.Rows[0]["Ord_Origin"].ToString() + "','" + ldtObj.Rows[0]["ord_series"].ToString() + "','" + ldtObj.Rows[0]["ORD_TRD_EXCH_TRADE_NO"].ToString() + "','" + EscapeSqlText(lTrdQty) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtObj.Rows[0]["ORD_TRADE_PRICE"].ToString()).ToString() + ",'" +
            System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss") + "','" + ldtObj.Rows[0]["ORD_TRD_MODIFYING_CLIENT_ID"].ToString() + "'," +
            lTransCode.ToString() + ",'E'," + lTrdSerialNo.ToString() + ",'" + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " +
            System.DateTime.Now.ToString("HH:mm:ss") + "','" + ldtObj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_CA_CLIENT_TYPE"].ToString() + "','" + ldtObj.Rows[0]["ORD_MKT_PROTECT_PER"].ToString() + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString("00") + "/" + System.DateTime.Now.Year.ToString() + " " + System.DateTime.Now.ToString("HH:mm:ss"), "d/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)) + ")";

            // Returns the database result unchanged. A failed statement surfaces as whatever the
            // database object throws or returns, with no handling here.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lsSQLQuery);
        }
    }
}
