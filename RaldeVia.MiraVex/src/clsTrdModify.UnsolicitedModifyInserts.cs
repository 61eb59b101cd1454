/*
 * Builds SQL INSERT statements for the cmd_orders and drv_orders tables and runs them through
 * clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected. Each statement has two parts. A header method
 * returns the fixed column list, ending in "values (". An insert method then appends
 * comma-separated values, taken mostly from the first row of a DataTable and partly from its own
 * parameters, and closes the statement with ")". Text values pass through EscapeSqlLiteral and are
 * wrapped in single quotes, while numbers go in unquoted. The only shared state is the static
 * clsBALCommon helpers, so the calls need no set order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace RaldeVia.MiraVex
{
    public partial class clsTrdModify
    {
        #region "Insert into cmd_orders,drv_orders"
        /// <summary>
        /// Reads only Rows[0] of ldtIntRespModobj, and every column named below must exist in that
        /// table. An empty table makes Rows[0] throw, and so does a missing column, in both cases
        /// before any SQL is run. The caller's lOrdSerialNo, lCounterB, lTRD_SOURCE_FLG,
        /// lTRD_GIVEN_UP_FLG, lProductID and lOrderSessionType are used in place of row values for
        /// the serial number, counter broker code, source flag, give-up flag, product id and
        /// ORD_ORIGIN columns.
        /// </summary>
        public int InsertCmdOrdersUnsolicitedTrdModify(DataTable ldtIntRespModobj, int lOrdSerialNo, string lCounterB, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType)
        {
            string lsSQL = string.Empty;

            // The header fixes the column order, so each value appended next must sit at the same
            // position as its column. Inserting, removing or reordering a value without changing
            // the header shifts every later value into the wrong column.
            lsSQL = SubQueryUnsolicitedTrdModifyCmd();
            // Text columns are converted with ToString, escaped and quoted. A DBNull cell becomes
            // an empty string this way, so it is written as '' rather than NULL. For example, a
            // remarks value it's is written as 'it''s'. Numeric columns go through ConvertToDouble
            // or ConvertToInt and are concatenated without quotes. LAST_UPDT_TIME is computed from
            // ord_order_time: Convert.ToDateTime parses that text using the current culture, and
            // GetUnixDate converts the result. An order time that cannot be parsed throws a
            // FormatException before any SQL runs.
            lsSQL = lsSQL + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_NO"].ToString()) + "," + lOrdSerialNo + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_ORDER_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_OPEN_CLOSE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_COVER_UNCOVER"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_LEG_NO"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_EXCH_ID"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ord_client_id"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ord_buy_sell_ind"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRANS_CODE"].ToString()) + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_STATUS"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_ENTRY_DATE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ord_order_time"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_REMAINING"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_PRICE"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ord_trigger_Price"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_GTC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DAY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_IOC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MKT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_AON_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()) + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ord_good_till_date"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_ACC_CODE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_UM_USER_ID"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()) + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_PRO_CLIENT"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString()) + "','" + EscapeSqlLiteral(lCounterB) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_SETTLER"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + EscapeSqlLiteral(lTRD_SOURCE_FLG) + "','" + EscapeSqlLiteral(lTRD_GIVEN_UP_FLG) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_D2C1FLAG"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_RETAILFIFLAG"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_INTERNALREFID"].ToString()) + ",'" + EscapeSqlLiteral(lProductID) + "','" + EscapeSqlLiteral(lOrderSessionType) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()) + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_Reserved"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_SPREAD_PRICE_DIFF"].ToString()) + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtIntRespModobj.Rows[0]["ord_order_time"].ToString())) + ")";

            // Returns whatever integer ExecuteNRowsAffected gives for the finished statement. This
            // method does not inspect or change that value.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lsSQL);
        }

        /// <summary>
        /// Returns only the opening of an INSERT into drv_orders, ending in "values (", so it is
        /// not valid SQL on its own. A caller must append one value per listed column, in the
        /// listed order, and then a closing parenthesis. The column list is the same as the one in
        /// SubQueryUnsolicitedTrdModifyCmd, so one values list can follow either header.
        /// </summary>
        public string SubQueryUnsolicitedTrdModify()
        {

            return "Insert into drv_orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }

        /// <summary>
        /// Used by InsertCmdOrdersUnsolicitedTrdModify. Its column list must stay in step with the
        /// values that method appends, including the final LAST_UPDT_TIME.
        /// </summary>
        public string SubQueryUnsolicitedTrdModifyCmd()
        {

            return "Insert into cmd_orders(ORD_ORDER_NO , ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";

        }

        /// <summary>
        /// Extends the plain order column list in two places. Five instrument columns (SYMBOL,
        /// INSTRUMENT, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE) follow ORD_SERIAL_NO. Nine ORD_TRD_
        /// trade columns follow ORD_ORIGIN and come before the basket columns. A values list for
        /// this header must therefore supply those fourteen extra values at exactly those
        /// positions.
        /// </summary>
        public string SubQueryInsertIntoDrvOrdPartialTrades()
        {

            return "Insert into drv_orders(ORD_ORDER_NO , ORD_SERIAL_NO,SYMBOL,INSTRUMENT,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME,ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }

        /// <summary>
        /// Has the same column list as SubQueryInsertIntoDrvOrdPartialTrades, but targets
        /// cmd_orders. A change to either list needs the same change in the other for one values
        /// list to fit both.
        /// </summary>
        public string SubQueryInsertIntoCmdOrdPartialTrades()
        {

            return "Insert into cmd_orders(ORD_ORDER_NO , ORD_SERIAL_NO,SYMBOL,INSTRUMENT,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD,ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_SOURCE_FLG, ORD_GIVE_UP_FLG ,  ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID,ORD_PRODUCTID,ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME,ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID, ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE, ORD_Reserved,ORD_SPREAD_PRICE_DIFF,LAST_UPDT_TIME) values (";
        }

        /// <summary>
        /// Like the unsolicited insert, reads order fields from Rows[0] of ldtIntRespModobj and
        /// throws if that row or a named column is missing. Here, though, the client id, account
        /// code, settler, counter broker code, source and give-up flags, product id and session
        /// type all come from the parameters. The trade number, trade serial number, trade
        /// transaction code and trade quantity also come from the parameters. The trade price and
        /// modifying client id are still read from the row's ORD_TRD_ columns.
        /// </summary>
        public int InsertDrvOrdPartialTrds(DataTable ldtIntRespModobj, int lOrdSerialNo, string lTRD_CLIENT_ID, string AccountNumber, string lCounterB, string lTrd_Settler, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType, int lTrdNo, int lTrdSerialNo, int lTransCode, string lTrdQty)
        {
            // In the values list below, the order-level fields come first, followed by the trade
            // fields from lTrdNo onward, and the basket, reserved and spread fields come last.
            // LAST_UPDT_TIME is the GetUnixDate of the current local time, not of ord_order_time
            // as in the unsolicited insert.
            string lsSQL = string.Empty;
           
            // The values below are positional and must follow the column order of
            // SubQueryInsertIntoDrvOrders.
            lsSQL = SubQueryInsertIntoDrvOrders();
            // Several values here are fixed literals. 'T' comes right after the transaction code,
            // the internal reference id is written as 0, and 'C' comes right after the trade
            // transaction code. lTrdQty is written as quoted text, not as a number. The trade time
            // and the last-modify time are both built from DateTime.Now. The day is not
            // zero-padded but the month is: day 5 of month 3 at 14:07:09 becomes "5/03/<year>
            // 14:07:09". The final value reads that same text back as day/month/year with
            // DateTime.ParseExact, whatever the machine's culture.
            lsSQL = lsSQL + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_NO"].ToString()) + "," + lOrdSerialNo + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_ORDER_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_OPEN_CLOSE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_COVER_UNCOVER"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_LEG_NO"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_EXCH_ID"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString()) + "','" + EscapeSqlLiteral(lTRD_CLIENT_ID) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ord_buy_sell_ind"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRANS_CODE"].ToString()) + ",'T','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_ENTRY_DATE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ord_order_time"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_REMAINING"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_PRICE"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ord_trigger_Price"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_GTC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DAY_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_IOC_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MKT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIT_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_AON_FLG"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()) + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ord_good_till_date"].ToString()) + "','" + EscapeSqlLiteral(AccountNumber) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_UM_USER_ID"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()) + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()) + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_PRO_CLIENT"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString()) + "','" + EscapeSqlLiteral(lCounterB) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString()) + "','" + EscapeSqlLiteral(lTrd_Settler) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_REMARKS"].ToString()) + "','" + EscapeSqlLiteral(lTRD_SOURCE_FLG) + "','" + EscapeSqlLiteral(lTRD_GIVEN_UP_FLG) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_D2C1FLAG"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_RETAILFIFLAG"].ToString()) + "'," + 0 + ",'" + EscapeSqlLiteral(lProductID) + "','" + EscapeSqlLiteral(lOrderSessionType) + "'," + lTrdNo + "," + lTrdSerialNo + "," + lTransCode + ",'C','" + EscapeSqlLiteral(lTrdQty) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString()) + ",'" + ((DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year.ToString() + " " + DateTime.Now.ToString("HH:mm:ss")).ToString()) + "','" + ((DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year.ToString() + " " + DateTime.Now.ToString("HH:mm:ss")).ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_TRD_MODIFYING_CLIENT_ID"].ToString()) + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()) + ",'" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_Reserved"].ToString()) + "','" + EscapeSqlLiteral(ldtIntRespModobj.Rows[0]["ORD_SPREAD_PRICE_DIFF"].ToString()) + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.ParseExact(DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year.ToString() + " " + DateTime.Now.ToString("HH:mm:ss"), "d/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)) + ")";

            // Returns the integer from ExecuteNRowsAffected unchanged, just as the unsolicited
            // insert does.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lsSQL);
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL string literal by doubling each single
        /// quote, so the database reads it back as one quote. A null input returns an empty string,
        /// which is written as '' and not as NULL. The function does not add the surrounding quotes
        /// itself; each caller places them around the result. Only single quotes are altered, and
        /// numeric values are never passed through it.
        /// </summary>
        private static string EscapeSqlLiteral(string lsValue)
        {
            // For example, O'Neil becomes O''Neil, and once wrapped by the caller it appears as
            // 'O''Neil'. A value with no quotes comes back unchanged.
            return lsValue == null ? string.Empty : lsValue.Replace("'", "''");
        }
        #endregion
    }
}
