/*
 * Builds and runs INSERT statements that add order rows taken from the first row of a fetched
 * order table. Each method gets a statement prefix from a SubQuery helper, appends a value list by
 * string concatenation, and returns the result of ExecuteNRowsAffected on the finished text. The
 * row is first copied through EscapeQuotes, which doubles single quotes, and the loose string
 * arguments go through EscapeSqlText before anything is concatenated. The two partial inserts copy
 * the row almost unchanged. InsertIntiDrvOrdStatus writes a trade row with trade status 'E' that
 * carries the new client, account and settler.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class clsTrdModify
    {
        /// <summary>
        /// Copies row 0 of ldtIntRespModobj into a new order row under lOrdSerialNo. Other rows of
        /// the table are ignored, and an empty table makes Rows[0] throw before any SQL runs. The
        /// row's internal reference is replaced by lIntRefId, and its counter value, source and
        /// given-up flags, product and session type are replaced by the arguments.
        /// </summary>
        public int InsertIntoCmdOrdPartial(double lIntRefId, DataTable ldtIntRespModobj, int lOrdSerialNo, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType, string lCounterB)
        {
            // The statement is a single string: the prefix followed by the value list, closed with
            // ")" at the end of the concatenation.
            string lQry = string.Empty;
            lQry = SubQueryInsertIntoCmdOrdPartial();
            // Replaces the table with a one-row copy in which every value is text with its single
            // quotes doubled. It runs before the concatenation, so every Rows[0] read below sees
            // escaped text.
            ldtIntRespModobj = EscapeQuotes(ldtIntRespModobj);
            // The string arguments are placed between single quotes below, so each one goes
            // through EscapeSqlText first, as the row values did through EscapeQuotes.
            lTRD_SOURCE_FLG = EscapeSqlText(lTRD_SOURCE_FLG);
            lTRD_GIVEN_UP_FLG = EscapeSqlText(lTRD_GIVEN_UP_FLG);
            lProductID = EscapeSqlText(lProductID);
            lOrderSessionType = EscapeSqlText(lOrderSessionType);
            lCounterB = EscapeSqlText(lCounterB);

            // Values must follow the column order of the prefix from
            // SubQueryInsertIntoCmdOrdPartial, and moving or dropping one shifts every later
            // column. Numeric columns go through ConvertToDouble or ConvertToInt and are written
            // unquoted. Text columns and dates are written inside single quotes. The final value
            // is the Unix time of ord_order_time. Convert.ToDateTime throws a FormatException if
            // that text does not parse, and the insert is then never run.
            lQry = lQry + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lOrdSerialNo.ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_ORDER_TYPE"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_OPEN_CLOSE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_COVER_UNCOVER"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_LEG_NO"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_EXCH_ID"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ord_client_id"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ord_buy_sell_ind"].ToString() + "'," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRANS_CODE"].ToString()).ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_STATUS"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_ENTRY_DATE"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ord_order_time"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_PRICE"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ord_trigger_Price"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_GTC_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DAY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_IOC_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MKT_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIT_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_AON_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()).ToString() + "," +
                            "'" + ldtIntRespModobj.Rows[0]["ord_good_till_date"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_ACC_CODE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_UM_USER_ID"].ToString() + "'," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()).ToString() + "," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_PRO_CLIENT"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString() + "','" + lCounterB + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_SETTLER"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_REMARKS"].ToString() + "','"+ lTRD_SOURCE_FLG +"','" + lTRD_GIVEN_UP_FLG + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_D2C1FLAG"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_RETAILFIFLAG"].ToString() + "'," + lIntRefId.ToString() + ",'" + lProductID + "','" + lOrderSessionType + "'," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()).ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_Reserved"].ToString() + "',"+
                            "'" + ldtIntRespModobj.Rows[0]["ORD_SPREAD_PRICE_DIFF"].ToString() + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtIntRespModobj.Rows[0]["ord_order_time"].ToString())).ToString() + ")";
            // Returns the count from ExecuteNRowsAffected for the finished statement, which is one
            // row when the insert succeeds.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lQry);            
        }


        /// <summary>
        /// Same construction as InsertIntoCmdOrdPartial, but with the prefix from
        /// SubQueryInsertIntoDrvOrdPartial. Both value lists are built in the same order, so a
        /// column change must be made in both the prefix and this list.
        /// </summary>
        public int InsertIntoDrvOrdPartial(double lIntRefId, DataTable  ldtIntRespModobj, int lOrdSerialNo, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType,string lCounterB)
        {
            string lQry = string.Empty;
            lQry = SubQueryInsertIntoDrvOrdPartial();
            // As in the other insert, the row is escaped before any of its values are
            // concatenated.
            ldtIntRespModobj = EscapeQuotes(ldtIntRespModobj);
            lTRD_SOURCE_FLG = EscapeSqlText(lTRD_SOURCE_FLG);
            lTRD_GIVEN_UP_FLG = EscapeSqlText(lTRD_GIVEN_UP_FLG);
            lProductID = EscapeSqlText(lProductID);
            lOrderSessionType = EscapeSqlText(lOrderSessionType);
            lCounterB = EscapeSqlText(lCounterB);

            // Values are built in the same order as in InsertIntoCmdOrdPartial: order number and
            // serial number first, the caller's substitutions in the middle, and the Unix time of
            // ord_order_time last.
            lQry = lQry  + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lOrdSerialNo.ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_ORDER_TYPE"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_OPEN_CLOSE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_COVER_UNCOVER"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_LEG_NO"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_EXCH_ID"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ord_client_id"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ord_buy_sell_ind"].ToString() + "'," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRANS_CODE"].ToString()).ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_STATUS"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_ENTRY_DATE"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ord_order_time"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_PRICE"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ord_trigger_Price"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_GTC_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DAY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_IOC_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MKT_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIT_FLG"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_AON_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()).ToString() + "," +
                            "'" + ldtIntRespModobj.Rows[0]["ord_good_till_date"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_ACC_CODE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_UM_USER_ID"].ToString() + "'," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()).ToString() + "," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()).ToString() + "," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_PRO_CLIENT"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString() + "','" + lCounterB + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_SETTLER"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_REMARKS"].ToString() + "','" + lTRD_SOURCE_FLG + "','" + lTRD_GIVEN_UP_FLG + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_D2C1FLAG"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_RETAILFIFLAG"].ToString() + "'," + lIntRefId.ToString() + ",'" + lProductID + "','" + lOrderSessionType + "'," +
                            "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()).ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_Reserved"].ToString() + "'," +
                            "'" + ldtIntRespModobj.Rows[0]["ORD_SPREAD_PRICE_DIFF"].ToString() + "'," + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtIntRespModobj.Rows[0]["ord_order_time"].ToString())).ToString()  + ")";

            // Returns the count from ExecuteNRowsAffected, as the other insert does.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lQry);            
        }


        /// <summary>
        /// Writes a trade row copied from row 0 with trade status 'E', which the confirmation
        /// handling later looks up and turns into 'C'. The client id, account code and settler come
        /// from the arguments rather than the row. Unlike the partial inserts, no ORD_STATUS value
        /// is written, and the internal reference is taken from the row's ORD_INTERNALREFID.
        /// </summary>
        public int InsertIntiDrvOrdStatus(DataTable ldtIntRespModobj, int lTrdSerialNo, string lTRD_CLIENT_ID, string lNewAccCode, string lTrd_Settler, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType, int lTrdOrdNo, string lCounterB,int lTransCode,string lTrdQty)
        {
            string lQry = string.Empty;
            lQry = SubQueryInsertIntoDrvOrders();
            // Every string argument below, including lTrdQty, ends up between quotes, so each one
            // is escaped after the row is.
            ldtIntRespModobj = EscapeQuotes(ldtIntRespModobj);
            lTRD_CLIENT_ID = EscapeSqlText(lTRD_CLIENT_ID);
            lNewAccCode = EscapeSqlText(lNewAccCode);
            lTrd_Settler = EscapeSqlText(lTrd_Settler);
            lTRD_SOURCE_FLG = EscapeSqlText(lTRD_SOURCE_FLG);
            lTRD_GIVEN_UP_FLG = EscapeSqlText(lTRD_GIVEN_UP_FLG);
            lProductID = EscapeSqlText(lProductID);
            lOrderSessionType = EscapeSqlText(lOrderSessionType);
            lCounterB = EscapeSqlText(lCounterB);
            lTrdQty = EscapeSqlText(lTrdQty);

            // lTrdSerialNo fills two positions, the second value and the one after lTrdOrdNo.
            // lTrdQty is written as quoted text, not as a number. The two timestamps use an
            // unpadded day and a padded month: day 5 of month 3 at 09:07:03 gives 5/03/, then the
            // four-digit year, then 09:07:03. The last value is the Unix time of the current time
            // cut to whole seconds. Values must match the column order of
            // SubQueryInsertIntoDrvOrders.
            lQry = lQry + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString() + "," + lTrdSerialNo.ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_ORDER_TYPE"].ToString() + "'," +
                               "'" + ldtIntRespModobj.Rows[0]["ORD_OPEN_CLOSE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_COVER_UNCOVER"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_LEG_NO"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString() + "'," +
                               "'" + ldtIntRespModobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_EXCH_ID"].ToString() + "'," +
                               "'" + ldtIntRespModobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString() + "','" + lTRD_CLIENT_ID + "','" + ldtIntRespModobj.Rows[0]["ord_buy_sell_ind"].ToString() + "'," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRANS_CODE"].ToString()).ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_ENTRY_DATE"].ToString() + "'," +
                               "'" + ldtIntRespModobj.Rows[0]["ord_order_time"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_PRICE"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ord_trigger_Price"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_GTC_FLG"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DAY_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_IOC_FLG"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MKT_FLG"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIT_FLG"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_AON_FLG"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()).ToString() + "," + 
                               "'" + ldtIntRespModobj.Rows[0]["ord_good_till_date"].ToString() + "','" + lNewAccCode + "','" + ldtIntRespModobj.Rows[0]["ORD_UM_USER_ID"].ToString() + "'," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()).ToString() + "," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()).ToString() + "," + clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()).ToString() + "," +
                               "'" + ldtIntRespModobj.Rows[0]["ORD_PRO_CLIENT"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString() + "','" + lCounterB + "'," +
                               "'" + ldtIntRespModobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString() + "','" + lTrd_Settler + "','" + ldtIntRespModobj.Rows[0]["ORD_REMARKS"].ToString() + "','" + lTRD_SOURCE_FLG + "','" + lTRD_GIVEN_UP_FLG + "'," +
                               "'" + ldtIntRespModobj.Rows[0]["ORD_D2C1FLAG"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_RETAILFIFLAG"].ToString() + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_INTERNALREFID"].ToString()).ToString() + ",'" + lProductID + "','" + lOrderSessionType + "'," +
                               "" + lTrdOrdNo.ToString() + "," + lTrdSerialNo.ToString() + "," + lTransCode.ToString() + ",'E','" + lTrdQty + "'," + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString()).ToString() + "," +
                               "'" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year.ToString() + " " + DateTime.Now.ToString("HH:mm:ss") + "'," +
                               "'" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year.ToString() + " " + DateTime.Now.ToString("HH:mm:ss") + "','" + ldtIntRespModobj.Rows[0]["ORD_TRD_MODIFYING_CLIENT_ID"].ToString() + "'," +
                               "" + clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()).ToString() + ",'" + ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString() + "','" + ldtIntRespModobj.Rows[0]["ORD_Reserved"].ToString() + "'," +
                               "" + clsBALCommon.gobjclsFunction.GetUnixDate(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second)).ToString() + ")";

            // Returns the count from ExecuteNRowsAffected for the new trade row.
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lQry);   
        }


        /// <summary>
        /// Returns a new table holding only a copy of row 0, with every column turned into a string
        /// and each ' doubled. For example, O'Neil becomes O''Neil, so it stays a single literal
        /// once it is wrapped in quotes. A DBNull value becomes an empty string. An empty source
        /// table makes Rows[0] throw.
        /// </summary>
        private static DataTable EscapeQuotes(DataTable adtSource)
        {
            // A separate table is built so the caller's DataTable and its typed columns are left
            // unchanged.
            DataTable ldtEscaped = new DataTable();
            // Column names are kept, so lookups by name such as Rows[0]["ORD_ORDER_NO"] still work
            // on the copy.
            foreach (DataColumn lColumn in adtSource.Columns)
                ldtEscaped.Columns.Add(lColumn.ColumnName, typeof(string));
            // Only one row is built, because every caller reads Rows[0] and nothing else.
            DataRow ldrEscaped = ldtEscaped.NewRow();
            // Source and copy have matching column order, so each column's ordinal also indexes
            // the new row.
            foreach (DataColumn lColumn in adtSource.Columns)
                ldrEscaped[lColumn.Ordinal] = adtSource.Rows[0][lColumn].ToString().Replace("'", "''");
            // The row must be added to the table, or the callers' Rows[0] on the copy would find
            // no row.
            ldtEscaped.Rows.Add(ldrEscaped);
            return ldtEscaped;
        }

    }
}
