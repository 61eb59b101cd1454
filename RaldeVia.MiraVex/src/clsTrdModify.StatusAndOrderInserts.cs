/*
 * Builds three SQL INSERT statements and runs them through clsBALCommon.gobjSqlLiteDB. Each copies
 * the first row of an order DataTable, along with trade values from the caller, into order tables.
 * Every method takes a column-list prefix from a SubQuery helper and appends the values as literal
 * SQL text in a fixed order. It then closes the parenthesis and returns whatever
 * ExecuteNRowsAffected reports. Text from the row or from string parameters passes through
 * EscapeSqlText, and numbers pass through the shared ConvertToDouble and ConvertToInt helpers. No
 * state is kept between calls: the only inputs besides the parameters are Rows[0] of the table and
 * the clock, read while the text is built.
 */
using System;
using System.Data;
using System.Globalization;

namespace RaldeVia.MiraVex
{
    public partial class clsTrdModify
    {
        /// <summary>
        /// Writes a command-order row with the fixed status 'E'. lTrdSerialNo is the second value
        /// and appears again near the end beside lTrdOrdNo and lTransCode. Every row value comes
        /// from Rows[0], so an empty table throws IndexOutOfRangeException before any SQL runs, and
        /// a column name the table lacks throws ArgumentException. DataRow's string indexer ignores
        /// case when matching names, so mixed spellings such as ord_buy_sell_ind still find their
        /// column. The modifying client id is taken from the row's ORD_TRD_MODIFYING_CLIENT_ID, not
        /// from a fixed text.
        /// </summary>
        public int InsertIntiCmdOrdStatus(DataTable ldtIntRespModobj, int lTrdSerialNo,
            string lTRD_CLIENT_ID, string lNewAccCode, string lTrd_Settler, string lTRD_SOURCE_FLG,
            string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType, int lTrdOrdNo, string lCounterB, int lTransCode, string lTrdQty)
        {
            string lQuery = String.Empty;
            // The prefix must list its columns in the same order as the values appended below.
            // Adding, dropping or moving a value means changing SubQueryInsertIntoCmdOrders to
            // match. InsertIntoCmdOrders uses the same prefix, so a change there reaches both
            // methods.
            lQuery = SubQueryInsertIntoCmdOrders();
            // Numeric columns pass through ConvertToDouble or ConvertToInt and are written
            // unquoted. Text columns are wrapped in single quotes and go through EscapeSqlText, so
            // an apostrophe inside a value cannot end the literal early. The literal 'E' is a
            // fixed status for this insert, where the other two inserts take ORD_TRD_STATUS from
            // the row. lTrdQty stays quoted text here, while the other two inserts convert it to a
            // number. The current time appears twice as text in day/month/year form: the day is
            // not padded and the month is padded to two digits, so day 5 of month 3 gives "5/03/"
            // followed by the year and HH:mm:ss. The last value is the same text parsed back with
            // DateTime.ParseExact and turned into a Unix timestamp by GetUnixDate. That parse
            // always reads the text as day/month/year.
            lQuery = lQuery + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_NO"].ToString()) + "," + lTrdSerialNo + ",'"
                + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_ORDER_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_OPEN_CLOSE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_COVER_UNCOVER"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_LEG_NO"].ToString())
                + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_EXCH_ID"].ToString())
                + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString()) + "','" + EscapeSqlText(lTRD_CLIENT_ID) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ord_buy_sell_ind"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRANS_CODE"].ToString()) + ",'"
                + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_ENTRY_DATE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ord_order_time"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_REMAINING"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString(CultureInfo.InvariantCulture) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString(CultureInfo.InvariantCulture) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString(CultureInfo.InvariantCulture) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_PRICE"].ToString()).ToString(CultureInfo.InvariantCulture) + ","
                + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ord_trigger_Price"].ToString()).ToString(CultureInfo.InvariantCulture) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_GTC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DAY_FLG"].ToString())
                + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_IOC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MKT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString())
                + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_AON_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ord_good_till_date"].ToString()) + "','" + EscapeSqlText(lNewAccCode) + "','"
                + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_UM_USER_ID"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_PRO_CLIENT"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString()) + "','" + EscapeSqlText(lCounterB) + "','"
                + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString()) + "','" + EscapeSqlText(lTrd_Settler) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + EscapeSqlText(lTRD_SOURCE_FLG) + "','" + EscapeSqlText(lTRD_GIVEN_UP_FLG) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_D2C1FLAG"].ToString()) + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_RETAILFIFLAG"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_INTERNALREFID"].ToString()) + ",'"
                + EscapeSqlText(lProductID) + "','" + EscapeSqlText(lOrderSessionType) + "'," + lTrdOrdNo + "," + lTrdSerialNo + "," + lTransCode + ",'E','" + EscapeSqlText(lTrdQty) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString()).ToString(CultureInfo.InvariantCulture) + ",'" + DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss") + "','"
                + DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss") + "','" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_TRD_MODIFYING_CLIENT_ID"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString()) + "','"
                + EscapeSqlText(ldtIntRespModobj.Rows[0]["ORD_Reserved"].ToString()) + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss"), "d'/'MM'/'yyyy HH:mm:ss", CultureInfo.CurrentCulture)) + ")";

            // The whole statement runs as one text with no parameters, so it only succeeds if
            // every literal above is well formed. Nothing here catches a failure: conversion,
            // parsing or database exceptions reach the caller, and on success the int from
            // ExecuteNRowsAffected is returned unchanged.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lQuery);
        }

        // Insert into Drv_orders
        public int InsertIntoDrvOrders(DataTable ldtIntRespModStatusobj, string lTRD_CLIENT_ID, string lNewAccCode, string lCounterB, string lTrd_Settler, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType, int lTrdOrdNo, int lTrdSerialNo, int lTransCode, string lTrdQty)
        {
            string lQuery = String.Empty;
            // Uses the Drv column-list prefix. The values below end with ORD_SPREAD_PRICE_DIFF
            // before the Unix timestamp, which InsertIntiCmdOrdStatus does not write, so the value
            // lists of these methods cannot be swapped.
            lQuery = SubQueryInsertIntoDrvOrders();
            // This text is built once and used only for the Unix timestamp at the end. The two
            // quoted time texts further down read DateTime.Now again on their own. For day 7 of
            // month 11, the text starts with "7/11/", followed by the year, a space and HH:mm:ss.
            string lDrvNowText = DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss");

            // Compared with InsertIntiCmdOrdStatus, the second value is lTrdOrdNo rather than a
            // serial number, and a fixed 'T' follows ORD_TRANS_CODE. The status comes from the
            // row's ORD_TRD_STATUS, lTrdQty goes through ConvertToDouble and is written unquoted,
            // and the fixed text 'Dealer' fills the slot after the two time texts. Doubles here
            // are joined with the default conversion, which follows the current culture; the first
            // method formats several of them with InvariantCulture. The last value parses
            // lDrvNowText as day/month/year with CurrentCulture and passes it to GetUnixDate.
            lQuery = lQuery + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_ORDER_NO"].ToString()) + "," + lTrdOrdNo + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_ORDER_TYPE"].ToString())
                + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_OPEN_CLOSE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_COVER_UNCOVER"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_LEG_NO"].ToString()) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_EXCH_ID"].ToString()) + "',"
                + "'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString()) + "','" + EscapeSqlText(lTRD_CLIENT_ID) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ord_buy_sell_ind"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_TRANS_CODE"].ToString()) + ",'"
                + "T','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_ENTRY_DATE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ord_order_time"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_REMAINING"].ToString())
                + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_DISC"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_ORDER_PRICE"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ord_trigger_Price"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_GTC_FLG"].ToString())
                + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_DAY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_IOC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_MKT_FLG"].ToString())
                + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_MIT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_AON_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()) + ",'"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ord_good_till_date"].ToString()) + "','" + EscapeSqlText(lNewAccCode) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_UM_USER_ID"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_PRO_CLIENT"].ToString()) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString()) + "','" + EscapeSqlText(lCounterB) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString()) + "','" + EscapeSqlText(lTrd_Settler) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + EscapeSqlText(lTRD_SOURCE_FLG) + "','" + EscapeSqlText(lTRD_GIVEN_UP_FLG) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_D2C1FLAG"].ToString())
                + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_RETAILFIFLAG"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_INTERNALREFID"].ToString()) + ",'" + EscapeSqlText(lProductID) + "','" + EscapeSqlText(lOrderSessionType) + "'," + lTrdOrdNo + "," + lTrdSerialNo + "," + lTransCode + ",'"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_TRD_STATUS"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(lTrdQty) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString()) + ",'" + DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss") + "','"
                + DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss") + "','Dealer'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString()) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_Reserved"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_SPREAD_PRICE_DIFF"].ToString()) + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(lDrvNowText, "d'/'MM'/'yyyy HH:mm:ss", CultureInfo.CurrentCulture)) + ")";

            // Returns ExecuteNRowsAffected's result unchanged. As in the other inserts, no
            // exception is caught, so a failed conversion, parse or database call surfaces to the
            // caller.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lQuery);
        }

        // Insert command orders(trd_cmd_orders)
        public int InsertIntoCmdOrders(DataTable ldtIntRespModStatusobj, string lTRD_CLIENT_ID, string lNewAccCode, string lCounterB, string lTrd_Settler, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType, int lTrdOrdNo, int lTrdSerialNo, int lTransCode, string lTrdQty)
        {
            string lQuery = String.Empty;
            // Shares the command-order prefix with InsertIntiCmdOrdStatus, so the column list it
            // yields must line up with the value list built here as well as with that method's.
            lQuery = SubQueryInsertIntoCmdOrders();

            // The serial number is the row's ORD_SERIAL_NO plus one, so a row holding 3 writes 4.
            // Because it is a double, a whole result is concatenated with no decimal part, giving
            // "4" rather than "4.0". The lTrdSerialNo parameter is still written separately, near
            // the end beside lTrdOrdNo and lTransCode.
            double lSerialNo = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
            // Apart from the prefix and this computed serial number, the value list matches
            // InsertIntoDrvOrders item for item. That means 'T' after ORD_TRANS_CODE, the status
            // from ORD_TRD_STATUS, lTrdQty as an unquoted number, the fixed 'Dealer', and
            // ORD_SPREAD_PRICE_DIFF before the timestamp. The other difference is the final
            // ParseExact, which here uses InvariantCulture where the other two methods use
            // CurrentCulture. An apostrophe in a row text such as ORD_REMARKS is doubled, so it's
            // becomes 'it''s' inside the statement.
            lQuery = lQuery + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_ORDER_NO"].ToString()) + "," + lSerialNo + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_ORDER_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_OPEN_CLOSE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_COVER_UNCOVER"].ToString()) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_LEG_NO"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString())
                + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_EXCH_ID"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString()) + "','" + EscapeSqlText(lTRD_CLIENT_ID) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ord_buy_sell_ind"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_TRANS_CODE"].ToString()) + ",'"
                + "T','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_ENTRY_DATE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ord_order_time"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_REMAINING"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_DISC"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_ORDER_PRICE"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ord_trigger_Price"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_GTC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_DAY_FLG"].ToString())
                + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_IOC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_MKT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString())
                + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_MIT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_AON_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ord_good_till_date"].ToString()) + "','" + EscapeSqlText(lNewAccCode) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_UM_USER_ID"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()) + ","
                + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModStatusobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_PRO_CLIENT"].ToString()) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString()) + "','" + EscapeSqlText(lCounterB) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString()) + "','" + EscapeSqlText(lTrd_Settler) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + EscapeSqlText(lTRD_SOURCE_FLG) + "','" + EscapeSqlText(lTRD_GIVEN_UP_FLG) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_D2C1FLAG"].ToString())
                + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_RETAILFIFLAG"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_INTERNALREFID"].ToString()) + ",'" + EscapeSqlText(lProductID) + "','"
                + EscapeSqlText(lOrderSessionType) + "'," + lTrdOrdNo + "," + lTrdSerialNo + "," + lTransCode + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_TRD_STATUS"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(lTrdQty) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString()) + ",'"
                + DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss") + "','" + DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss") + "','Dealer'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModStatusobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()) + ",'" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString()) + "','"
                + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_Reserved"].ToString()) + "','" + EscapeSqlText(ldtIntRespModStatusobj.Rows[0]["ORD_SPREAD_PRICE_DIFF"].ToString()) + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(DateTime.Now.Day + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year + " " + DateTime.Now.ToString("HH:mm:ss"), "d'/'MM'/'yyyy HH:mm:ss", CultureInfo.InvariantCulture)) + ")";

            // Same return path as the other inserts: the value from ExecuteNRowsAffected, with no
            // handling of failures in this method.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lQuery);
        }

        /// <summary>
        /// Doubles every apostrophe so a value can sit inside a single-quoted SQL literal; for
        /// example a'b becomes a''b, and two apostrophes in a row become four. A null argument
        /// yields an empty string, which the callers then write as ''. Row values arrive here as
        /// ToString results, and DBNull turns into an empty string that way, so only the string
        /// parameters can pass null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Replace returns a new string, so the caller's argument is left as it was, and text
            // without apostrophes comes back with the same content.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
