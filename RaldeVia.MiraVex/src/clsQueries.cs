/*
 * Provides the SQL text that the desk's code runs against its local database. Most of it is public
 * constants that callers bind by parameter name; one static string embeds the current date, and a
 * few static helpers build a query from their arguments and run it at once. Order rows in ORDERS,
 * DRV_ORDERS, CDX_ORDERS and CMD_ORDERS, and instruction rows in ORDER_INSTRUCTION, are versioned
 * by serial number. Reads therefore pick a row through a MAX subquery, while writes aim either at
 * one known serial or at the current maximum. The PENDING_* tables are rebuilt per exchange by a
 * delete plus an insert-select, and confirmations then patch those copies by order number. Several
 * quantity statements batch an UPDATE with a SELECT, so the caller gets the new totals in the same
 * call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.DrataVex.BcastLib;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Holds every SQL statement of the desk's local database as a constant, plus a few helpers
    /// that build a statement from their arguments. Order tables keep one row per change of an
    /// order, so the row with the highest ORD_SERIAL_NO for an ORD_ORDER_NO is its current state.
    /// Most statements here depend on that.
    /// </summary>
    public static class clsQueries
    {
        /// <summary>
        /// Reads the whole table with no filter and no ORDER BY, so row order is whatever the
        /// database returns.
        /// </summary>
        public const string mstrSurveillanceMessageData = "SELECT * FROM SURVEILLANCE_INDICATOR_MESSAGE";

        #region Get Parent Security ORD_SERIAL_NO

        /// <summary>
        /// Current serial of a confirmed equity order that still has quantity left under trans
        /// codes 2073 or 2074. It returns one row holding NULL when no row matches.
        /// </summary>
        public const string mstrGetEqOrdMaxSLNo = "select max(ORD_SERIAL_NO) from ORDERS where ORD_ORDER_NO = " +
                                                   "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS in ('C') AND ORD_TRANS_CODE IN (2073, 2074)";
        /// <summary>
        /// Variant for good-till-date orders: it also accepts status 'R' and trans code -5311.
        /// </summary>
        public const string mstrGetGTDEqOrdMaxSLNo = "select max(ORD_SERIAL_NO) from ORDERS where ORD_ORDER_NO = " +
                                                   "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS in ('C','R') AND ORD_TRANS_CODE IN (2073, 2074, -5311)";
        /// <summary>
        /// Derivative version of the equity lookup: it accepts only status 'C' and trans codes
        /// 2073/2074, with no good-till-date codes. Like every bare MAX here, no matching row gives
        /// one row holding NULL, not an empty result, so callers must test the value for DBNull.
        /// </summary>
        public const string mstrGetDrvOrdMaxSLNo = "select max(ORD_SERIAL_NO) from DRV_ORDERS where ORD_ORDER_NO = " +
                                                   "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074)";
        /// <summary>
        /// Currency derivative version, with the same filters as the derivative one. Note that it
        /// reads CDX_ORDERS, not DRV_ORDERS, so an order number is looked up only among currency
        /// orders.
        /// </summary>
        public const string mstrGetCdxOrdMaxSLNo = "select max(ORD_SERIAL_NO) from CDX_ORDERS where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074)";
        /// <summary>
        /// Commodity version, reading CMD_ORDERS with the same status and trans code filters. A
        /// NULL result means the order has no confirmed row with quantity left under those codes.
        /// </summary>
        public const string mstrGetCmdOrdMaxSLNo = "select max(ORD_SERIAL_NO) from CMD_ORDERS where ORD_ORDER_NO = " +
                                                "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074)";


        #endregion

        #region Get Leg Security ORD_SERIAL_NO

        /// <summary>
        /// Leg orders are told apart by ORD_LEG_NO and trans codes 2124/2136. Each leg of the same
        /// order number has its own latest serial.
        /// </summary>
        public const string mstrGetCDXSpreadOrdMaxSLNo = "select max(ORD_SERIAL_NO) from CDX_ORDERS where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO";
        public const string mstrGetSpreadOrdMaxSLNo = "select max(ORD_SERIAL_NO) from DRV_ORDERS where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO";
        public const string mstrGetSpreadCmdOrdMaxSLNo = "select max(ORD_SERIAL_NO) from CMD_ORDERS where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO";

        #endregion

        #region Get Order Price & Qty

        /// <summary>
        /// The inner MAX looks at all rows of the order, unfiltered. If the latest row is not
        /// confirmed, has no quantity left, or has another trans code, the result is empty rather
        /// than an older row.
        /// </summary>
        public const string mstrGetEqOrderPriceQuantity = "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from ORDERS A where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = " +
                                                    "(SELECT  MAX(ORD_SERIAL_NO) FROM ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)";
        /// <summary>
        /// Derivative version of the latest-row price and quantity read. Example: serial 1 has
        /// status 'C' and 100 remaining, serial 2 has status 'E'. The inner MAX is 2 and the outer
        /// filters reject serial 2, so nothing comes back rather than serial 1.
        /// </summary>
        public const string mstrGetDrvOrderPriceQuantity = "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from DRV_ORDERS A where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = " +
                                                    "(SELECT  MAX(ORD_SERIAL_NO) FROM DRV_ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)";
        /// <summary>
        /// Commodity version of the same read, with the same empty result when the latest row is
        /// not a live confirmed one. The four columns come back in the listed order, and callers
        /// that read by index depend on it.
        /// </summary>
        public const string mstrGetCmdOrderPriceQuantity = "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from CMD_ORDERS A where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = " +
                                                    "(SELECT  MAX(ORD_SERIAL_NO) FROM CMD_ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)";
        /// <summary>
        /// Currency derivative version. ORD_DISC_QTY_FLG is returned alongside the disclosed
        /// remaining quantity, so the caller can tell whether that column applies.
        /// </summary>
        public const string mstrGetCdxOrderPriceQuantity = "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from CDX_ORDERS A where ORD_ORDER_NO = " +
                                                    "@ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = " +
                                                    "(SELECT  MAX(ORD_SERIAL_NO) FROM CDX_ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)";

        #endregion

        #region Get OrderLeg Quantity
        /// <summary>
        /// Here the inner MAX repeats every filter, including the leg. The result is the latest
        /// matching row of that leg even when newer rows of other kinds exist.
        /// </summary>
        public const string mstrGetCdxOrderQuantity = "select ORD_QTY_REMAINING from cdx_orders a where a.ORD_ORDER_NO = " +
                                                  "@orderNo  AND a.ORD_QTY_REMAINING <> 0 AND a.ORD_STATUS = 'C' AND a.ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO and a.ORD_SERIAL_NO = " +
                                                  "(select max(ORD_SERIAL_NO) from cdx_orders b where b.ORD_ORDER_NO=a.ORD_ORDER_NO AND b.ORD_QTY_REMAINING <> 0 AND b.ORD_STATUS = 'C' AND b.ORD_TRANS_CODE IN (2124, 2136) and b.ORD_LEG_NO = @LEG_NO)";
        /// <summary>
        /// Only book status codes 0 to 4 map to names. Any other value comes back as a single
        /// space.
        /// </summary>
        public const string mstrGetCdxMktStatus = "Select case BTM_STATUS when 0 then 'PreOpen' when 1 then 'Open' when 2 then 'Close' when 3 then 'PreOpenEnd' when 4 then 'PostClose' else ' ' end BTM_STATUS from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id=@exch and BTM_EMM_MKT_TYPE =@mktTyp";

        public const string mstrGetCmdOrderQuantity = "select ORD_QTY_REMAINING from cmd_orders a where a.ORD_ORDER_NO = " +
                                                   "@orderNo  AND a.ORD_QTY_REMAINING <> 0 AND a.ORD_STATUS = 'C' AND a.ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO and a.ORD_SERIAL_NO = " +
                                                   "(select max(ORD_SERIAL_NO) from cmd_orders b where b.ORD_ORDER_NO=a.ORD_ORDER_NO AND b.ORD_QTY_REMAINING <> 0 AND b.ORD_STATUS = 'C' AND b.ORD_TRANS_CODE IN (2124, 2136) and b.ORD_LEG_NO = @LEG_NO)";

        /// <summary>
        /// Derivative leg quantity against drv_orders, with the same leg-scoped MAX. Example: leg 2
        /// rows at serials 4 ('C', 50 left) and 6 ('C', 20 left) give 20, even when a leg 1 row has
        /// serial 7.
        /// </summary>
        public const string mstrGetOrderQuantity = "select ORD_QTY_REMAINING from drv_orders a where a.ORD_ORDER_NO = " +
                                                   "@orderNo  AND a.ORD_QTY_REMAINING <> 0 AND a.ORD_STATUS = 'C' AND a.ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO and a.ORD_SERIAL_NO = " +
                                                   "(select max(ORD_SERIAL_NO) from drv_orders b where b.ORD_ORDER_NO=a.ORD_ORDER_NO AND b.ORD_QTY_REMAINING <> 0 AND b.ORD_STATUS = 'C' AND b.ORD_TRANS_CODE IN (2124, 2136) and b.ORD_LEG_NO = @LEG_NO)";

        /// <summary>
        /// Derivative market status, with the same status-to-name mapping as the currency version.
        /// When several book types share the exchange and market type, one row comes back per book
        /// type. An unknown pair gives an empty result.
        /// </summary>
        public const string mstrGetMktStatus = "Select case BTM_STATUS when 0 then 'PreOpen' when 1 then 'Open' when 2 then 'Close' when 3 then 'PreOpenEnd' when 4 then 'PostClose' else ' ' end BTM_STATUS from DRV_BOOK_TYPE_MASTER where btm_emm_exm_exch_id=@exch and BTM_EMM_MKT_TYPE =@mktTyp";

        /// <summary>
        /// Picks the latest instruction row in the given status. The same status parameter is used
        /// in the outer query and in the inner one.
        /// </summary>
        public const string mstrGetDealingOI = "select OIB_SOURCE_FLAG,OIB_DEALER_ID  from " +
                                                        "   order_instruction OO where OIB_INT_ORDINSTRUCT_ID  = @INT_REF_ID and OIB_STATUS = @OI_STATUS and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = @OI_STATUS )";

        #endregion

        #region Get Min Market Lot

        /// <summary>
        /// Lot size for an instrument found by symbol, instrument name and expiry. For options this
        /// can match one row per strike and option type, which is why the options variant below
        /// exists.
        /// </summary>
        public const string mstrMinMktLotSize = "select MKT_LOT from security_exch_map where symbol = @Symbol and instrument_name =@inst and expiry_date =@expDate";
        /// <summary>
        /// The options lookup needs option type and strike as well. Without them an expiry matches
        /// every strike and several rows return.
        /// </summary>
        public const string mstrMinMktLotSizeOptions = "select MKT_LOT from security_exch_map where symbol = @Symbol and instrument_name =@inst and expiry_date =@expDate and option_type = @opt and strike_price = @strikepr";
        //@Symbol ,@inst ,@expDate ,@opt ,@strikepr

        #endregion

        #region Get Ord Status
        public const string mstrGetEqOrdStatus = "SELECT ORD_STATUS FROM ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO " +
                                                "AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )";

        /// <summary>
        /// Returns status 'E' or 'D' from any row older than the latest. The strict less-than
        /// leaves out the newest row itself. Example: serials 1 'E', 2 'C', 3 'D' give one row,
        /// 'E'. An empty result means no earlier row had those statuses.
        /// </summary>
        public const string mstrGetDrvOrdStatus = "SELECT ORD_STATUS FROM DRV_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO " +
                                                "AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM DRV_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )";

        /// <summary>
        /// Commodity version of the earlier-status check. Since only the statuses are returned, a
        /// caller can tell whether such rows exist and which statuses they had, but not their
        /// serials.
        /// </summary>
        public const string mstrGetCmdOrdStatus = "SELECT ORD_STATUS FROM CMD_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO " +
                                                "AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM CMD_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )";

        /// <summary>
        /// Security details only for securities that appear in at least one commodity order.
        /// </summary>
        public const string mstrGetCmdSecs = " SELECT sem_smst_security_id as sem_smst_security_id ,   symbol as sem_symbol,    instrument_name," +
                                              "  expiry_date as sem_expiry_date,     strike_price as sem_strike_price,     option_type as sem_option_type " +
                                              " FROM SECURITY_EXCH_MAP where sem_smst_security_id in (select distinct ord_sem_smst_security_id from cmd_orders)";

        /// <summary>
        /// Derivative security list, built the same way as the commodity one. The columns are
        /// aliased with the sem_ prefix, so the result has the same column names whichever table
        /// was used.
        /// </summary>
        public const string mstrGetDrvSecs = " SELECT sem_smst_security_id as sem_smst_security_id ,   symbol as sem_symbol,    instrument_name," +
                                              "  expiry_date as sem_expiry_date,     strike_price as sem_strike_price,     option_type as sem_option_type " +
                                              " FROM SECURITY_EXCH_MAP where sem_smst_security_id in (select distinct ord_sem_smst_security_id from drv_orders)";


        public const string mstrGetCdxOrdStatus = "SELECT ORD_STATUS FROM CDX_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO " +
                                          "AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM CDX_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )";

        /// <summary>
        /// Currency derivative security list. The DISTINCT inside IN only removes repeats from the
        /// subquery. Each matching SECURITY_EXCH_MAP row is still returned, including one row per
        /// exchange if a security id is mapped on several.
        /// </summary>
        public const string mstrGetCDXSecs = " SELECT sem_smst_security_id as sem_smst_security_id ,   symbol as sem_symbol,    instrument_name," +
                                              "  expiry_date as sem_expiry_date,     strike_price as sem_strike_price,     option_type as sem_option_type " +
                                              " FROM SECURITY_EXCH_MAP where sem_smst_security_id in (select distinct ord_sem_smst_security_id from CDX_orders)";

        #endregion

        #region Update Ord Records
        // To Update all Pending Orders and Insert into - Pending_Orders
        public const string mstrUpdCDXPendOrdExchWise = "Delete from PENDING_CDX_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID ; " +
                                                "INSERT INTO PENDING_CDX_ORDERS " +
                                                " ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, " +
                                                "ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, " +
                                                "ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, " +
                                                "ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, " +
                                                "ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, " +
                                                "ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, " +
                                                "ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, " +
                                                "ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, " +
                                                "ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, " +
                                                "ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, " +
                                                "ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, " +
                                                "ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO, " +
                                                "ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, " +
                                                "ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, " +
                                                 "ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, " +
                                                "ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved  " +
                                                ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                " ) " +
                                                " SELECT " +
                                                "  a.ORD_ORDER_NO, a.ORD_SERIAL_NO, a.ORD_ORDER_TYPE, a.ORD_OPEN_CLOSE, a.ORD_COVER_UNCOVER, " +
                                                "a.ORD_LEG_NO, a.ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, " +
                                                "a.ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE, a.ORD_EXCH_ID, a.ORD_EPM_EM_ENTITY_ID, a.ORD_EXCH_ORDER_NO, " +
                                                "a.ORD_CLIENT_ID, a.ORD_BUY_SELL_IND, a.ORD_TRANS_CODE, a.ORD_STATUS, a.ORD_ENTRY_DATE, a.ORD_ORDER_TIME, " +
                                                "a.ORD_QTY_ORIGINAL, a.ORD_QTY_REMAINING, a.ORD_QTY_DISC, a.ORD_QTY_DISC_REMAINING, a.ORD_QTY_FILLED_TODAY, " +
                                                "a.ORD_ORDER_PRICE, a.ORD_TRIGGER_PRICE, a.ORD_SPREAD_PRICE_DIFF, a.ORD_DISC_QTY_FLG, a.ORD_GTC_FLG, " +
                                                "a.ORD_DAY_FLG, a.ORD_IOC_FLG, a.ORD_MIN_FILL_FLG, a.ORD_MKT_FLG, a.ORD_STOP_LOSS_FLG, a.ORD_MIT_FLG, " +
                                                "a.ORD_AON_FLG, a.ORD_GOOD_TILL_DAYS, a.ORD_GOOD_TILL_DATE, a.ORD_ACC_CODE, a.ORD_UM_USER_ID, " +
                                                "a.ORD_MIN_FILL_QTY, a.ORD_SETTLEMENT_DAYS, a.ORD_COMPETITOR_PERIOD, a.ORD_SOLICITOR_PERIOD, " +
                                                "a.ORD_PRO_CLIENT, a.ORD_PARTICIPANT_TYPE, a.ORD_PARTICIPANT_CODE, a.ORD_COUNTER_BROKER_CODE, " +
                                                "a.ORD_CUSTODIAN_CODE, a.ORD_SETTLER, a.ORD_REMARKS, a.ORD_ERROR_CODE, a.ORD_SOURCE_FLG, a.ORD_GIVE_UP_FLG, " +
                                                "a.ORD_D2C1FLAG, a.ORD_RETAILFIFLAG, a.ORD_INTERNALREFID, a.ORD_PRODUCTID, a.ORD_ORIGIN, a.ORD_TRD_EXCH_TRADE_NO, " +
                                                "a.ORD_TRD_SERIAL_NO, a.ORD_TRD_TRANS_CODE, a.ORD_TRD_STATUS, a.ORD_TRD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE, " +
                                                "a.ORD_TRD_TRADE_TIME, a.ORD_TRD_LAST_MODIFY_TIME, a.ORD_TRD_MODIFYING_CLIENT_ID, a.ORD_TRD_SEQ_NO, " +
                                                 "a.ORD_BOB_BASKET_ORD_NO, a.ORD_BOB_BASKET_TYPE, " +
                                                "a.ORD_CLIENT_SETTLEMENT_TYPE, a.ORD_Reserved " +
                                                ", a.ORD_LEG2_PRICE, a.ORD_TRAIL_PRICE, a.ORD_TRAIL_AMOUNT, a.ORD_BOOK_PROFIT, a.ORD_AT_ORDER_TYPE, a.ORD_TRL_ORD_REFID, a.ORD_TRL_AT_MKT_FLAG" +
                                                "  FROM CDX_ORDERS " +
                                                " AS a, " +
                                                " ( select max(c.ord_serial_no) as srl, " +
                                                " c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from CDX_ORDERS c " +
                                                " where c.ORD_EXCH_ID = @ORD_EXCH_ID group by c.ORD_ORDER_NO) as b " +
                                                " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl " +
                                                " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID";
        public const string mstrInsertCDXOrd = "insert into CDX_ORDERS " +
                                         "( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , " +
                                          "ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , INSTRUMENT , " +
                                          "SYMBOL , EXPIRY_DATE , STRIKE_PRICE , OPTION_TYPE , " +
                                          "ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , " +
                                          "ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , " +
                                          "ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , " +
                                          "ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_SPREAD_PRICE_DIFF , " +
                                          "ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , " +
                                          "ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , " +
                                          "ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , " +
                                          "ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , " +
                                          "ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , " +
                                          "ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_PRODUCTID , ORD_ORIGIN , " +
                                          "ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , " +
                                          "ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , " +
                                          " ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_Reserved , LAST_UPDT_TIME" +
                                          ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                          " ) " +
                                          " values ( " +
                                          "@ORD_ORDER_NO , @ORD_SERIAL_NO , @ORD_ORDER_TYPE , " +
                                          "@ORD_OPEN_CLOSE , @ORD_COVER_UNCOVER , @ORD_LEG_NO , @ORD_SEM_SMST_SECURITY_ID , @INSTRUMENT , " +
                                          " @SYMBOL , @EXPIRY_DATE , @STRIKE_PRICE , @OPTION_TYPE , " +
                                          " @ORD_BTM_EMM_MKT_TYPE , @ORD_BTM_BOOK_TYPE , @ORD_EXCH_ID , @ORD_EPM_EM_ENTITY_ID , " +
                                          " @ORD_EXCH_ORDER_NO , @ORD_CLIENT_ID , @ORD_BUY_SELL_IND , @ORD_TRANS_CODE , @ORD_STATUS , @ORD_ENTRY_DATE , @ORD_ORDER_TIME , " +
                                          " @ORD_QTY_ORIGINAL , @ORD_QTY_REMAINING , @ORD_QTY_DISC , @ORD_QTY_DISC_REMAINING , @ORD_QTY_FILLED_TODAY , @ORD_ORDER_PRICE , @ORD_TRIGGER_PRICE , " +
                                          " @ORD_SPREAD_PRICE_DIFF , @ORD_DISC_QTY_FLG , @ORD_GTC_FLG , @ORD_DAY_FLG , @ORD_IOC_FLG , @ORD_MIN_FILL_FLG , @ORD_MKT_FLG , @ORD_STOP_LOSS_FLG , " +
                                          " @ORD_MIT_FLG , @ORD_AON_FLG , @ORD_GOOD_TILL_DAYS , @ORD_GOOD_TILL_DATE , @ORD_ACC_CODE , @ORD_UM_USER_ID , @ORD_MIN_FILL_QTY , @ORD_SETTLEMENT_DAYS , " +
                                          " @ORD_COMPETITOR_PERIOD , @ORD_SOLICITOR_PERIOD , @ORD_PRO_CLIENT , @ORD_PARTICIPANT_TYPE , @ORD_PARTICIPANT_CODE , @ORD_COUNTER_BROKER_CODE , " +
                                          " @ORD_CUSTODIAN_CODE , @ORD_SETTLER , @ORD_REMARKS  , @ORD_ERROR_CODE , @ORD_SOURCE_FLG , @ORD_GIVE_UP_FLG , @ORD_D2C1FLAG , @ORD_RETAILFIFLAG , " +
                                          " @ORD_INTERNALREFID , @ORD_PRODUCTID , @ORD_ORIGIN , @ORD_TRD_EXCH_TRADE_NO , @ORD_TRD_SERIAL_NO , @ORD_TRD_TRANS_CODE , @ORD_TRD_STATUS , " +
                                          " @ORD_TRD_TRADE_QTY , @ORD_TRD_TRADE_PRICE , @ORD_TRD_TRADE_TIME , @ORD_TRD_LAST_MODIFY_TIME , @ORD_TRD_MODIFYING_CLIENT_ID , @ORD_TRD_SEQ_NO , " +
                                          "  @ORD_BOB_BASKET_ORD_NO , @ORD_BOB_BASKET_TYPE , @ORD_CLIENT_SETTLEMENT_TYPE , @ORD_Reserved , @LAST_UPDT_TIME" +
                                          ", @ORD_LEG2_PRICE, @ORD_TRAIL_PRICE, @ORD_TRAIL_AMOUNT, @ORD_BOOK_PROFIT, @ORD_AT_ORDER_TYPE, @ORD_TRL_ORD_REFID, @ORD_TRL_AT_MKT_FLAG" +
                                          " ) ";

        /// <summary>
        /// Copies symbol, expiry, strike and option type from SECURITY_EXCH_MAP onto drv_orders
        /// rows whose security id and exchange both match. The derived table refers to ds, so it is
        /// evaluated per order row. Rows with no mapping are left unchanged.
        /// </summary>
        public const string mstrUpdDrvSecDtls = "update drv_orders ds set ds.sem_symbol = b.sem_symbol , ds.sem_expiry_date = b.sem_expiry_date, ds.sem_strike_price = b.sem_strike_price, " +
                                                " ds.sem_option_type = b.sem_option_type from ( SELECT m.sem_smst_security_id as sem_smst_security_id , " +
                                                "  m.sem_symbol as sem_symbol,   " +
                                                "  m.sem_expiry_date as sem_expiry_date,     " +
                                                " m.sem_strike_price as sem_strike_price,     m.sem_option_type as sem_option_type " +
                                                "FROM SECURITY_EXCH_MAP m where  ds.ord_sem_smst_security_id = m.sem_smst_security_id  " +
                                                " and ds.ord_exch_id = m.sem_exch_id ) b where b.sem_smst_security_id = ds.ord_sem_smst_security_id ";

        // To Update all Pending Orders and Insert into - Pending_Orders
        public const string mstrUpdPendOrdExchWise = "Delete from PENDING_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID ; " +
                                                "INSERT INTO PENDING_ORDERS " +
                                                " SELECT " +
                                                "  a.* " +
                                                "  FROM ORDERS " +
                                                " AS a, " +
                                                " ( select max(c.ord_serial_no) as srl, " +
                                                " c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from ORDERS c " +
                                                " where c.ORD_EXCH_ID = @ORD_EXCH_ID group by c.ORD_ORDER_NO) as b " +
                                                " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl " +
                                                " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID";

        /// <summary>
        /// Lists the columns explicitly, so PENDING_DRV_ORDERS may differ in layout from DRV_ORDERS
        /// as long as these columns exist in both. Every name added to the insert list needs a
        /// matching entry, in the same position, in the select list.
        /// </summary>
        public const string mstrUpdDrvPendOrdExchWise = "Delete from PENDING_DRV_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID ; " +
                                                "INSERT INTO PENDING_DRV_ORDERS " +
                                                " ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, " +
                                                "ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, " +
                                                "ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, " +
                                                "ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, " +
                                                "ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, " +
                                                "ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, " +
                                                "ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, " +
                                                "ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, " +
                                                "ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, " +
                                                "ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, " +
                                                "ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, " +
                                                "ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO, " +
                                                "ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, " +
                                                "ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, " +
                                                 "ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, " +
                                                "ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved  " +
                                                ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                " ) " +
                                                " SELECT " +
                                                "  a.ORD_ORDER_NO, a.ORD_SERIAL_NO, a.ORD_ORDER_TYPE, a.ORD_OPEN_CLOSE, a.ORD_COVER_UNCOVER, " +
                                                "a.ORD_LEG_NO, a.ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, " +
                                                "a.ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE, a.ORD_EXCH_ID, a.ORD_EPM_EM_ENTITY_ID, a.ORD_EXCH_ORDER_NO, " +
                                                "a.ORD_CLIENT_ID, a.ORD_BUY_SELL_IND, a.ORD_TRANS_CODE, a.ORD_STATUS, a.ORD_ENTRY_DATE, a.ORD_ORDER_TIME, " +
                                                "a.ORD_QTY_ORIGINAL, a.ORD_QTY_REMAINING, a.ORD_QTY_DISC, a.ORD_QTY_DISC_REMAINING, a.ORD_QTY_FILLED_TODAY, " +
                                                "a.ORD_ORDER_PRICE, a.ORD_TRIGGER_PRICE, a.ORD_SPREAD_PRICE_DIFF, a.ORD_DISC_QTY_FLG, a.ORD_GTC_FLG, " +
                                                "a.ORD_DAY_FLG, a.ORD_IOC_FLG, a.ORD_MIN_FILL_FLG, a.ORD_MKT_FLG, a.ORD_STOP_LOSS_FLG, a.ORD_MIT_FLG, " +
                                                "a.ORD_AON_FLG, a.ORD_GOOD_TILL_DAYS, a.ORD_GOOD_TILL_DATE, a.ORD_ACC_CODE, a.ORD_UM_USER_ID, " +
                                                "a.ORD_MIN_FILL_QTY, a.ORD_SETTLEMENT_DAYS, a.ORD_COMPETITOR_PERIOD, a.ORD_SOLICITOR_PERIOD, " +
                                                "a.ORD_PRO_CLIENT, a.ORD_PARTICIPANT_TYPE, a.ORD_PARTICIPANT_CODE, a.ORD_COUNTER_BROKER_CODE, " +
                                                "a.ORD_CUSTODIAN_CODE, a.ORD_SETTLER, a.ORD_REMARKS, a.ORD_ERROR_CODE, a.ORD_SOURCE_FLG, a.ORD_GIVE_UP_FLG, " +
                                                "a.ORD_D2C1FLAG, a.ORD_RETAILFIFLAG, a.ORD_INTERNALREFID, a.ORD_PRODUCTID, a.ORD_ORIGIN, a.ORD_TRD_EXCH_TRADE_NO, " +
                                                "a.ORD_TRD_SERIAL_NO, a.ORD_TRD_TRANS_CODE, a.ORD_TRD_STATUS, a.ORD_TRD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE, " +
                                                "a.ORD_TRD_TRADE_TIME, a.ORD_TRD_LAST_MODIFY_TIME, a.ORD_TRD_MODIFYING_CLIENT_ID, a.ORD_TRD_SEQ_NO, " +
                                                 "a.ORD_BOB_BASKET_ORD_NO, a.ORD_BOB_BASKET_TYPE, " +
                                                "a.ORD_CLIENT_SETTLEMENT_TYPE, a.ORD_Reserved " +
                                                ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                " FROM DRV_ORDERS " +
                                                " AS a, " +
                                                " ( select max(c.ord_serial_no) as srl, " +
                                                " c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from DRV_ORDERS c " +
                                                " where c.ORD_EXCH_ID = @ORD_EXCH_ID group by c.ORD_ORDER_NO) as b " +
                                                " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl " +
                                                " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID";


        /// <summary>
        /// Same per-exchange refresh as for derivatives. The two column lists are matched by
        /// position, not by name.
        /// </summary>
        public const string mstrUpdCmdPendOrdExchWise = "Delete from PENDING_CMD_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID ; " +
                                                "INSERT INTO PENDING_CMD_ORDERS " +
                                                " ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, " +
                                                "ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, " +
                                                "ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, " +
                                                "ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, " +
                                                "ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, " +
                                                "ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, " +
                                                "ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, " +
                                                "ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, " +
                                                "ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, " +
                                                "ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, " +
                                                "ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, " +
                                                "ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO, " +
                                                "ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, " +
                                                "ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, " +
                                                 "ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, " +
                                                "ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved  " +
                                                ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                " ) " +
                                                " SELECT " +
                                                "  a.ORD_ORDER_NO, a.ORD_SERIAL_NO, a.ORD_ORDER_TYPE, a.ORD_OPEN_CLOSE, a.ORD_COVER_UNCOVER, " +
                                                "a.ORD_LEG_NO, a.ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, " +
                                                "a.ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE, a.ORD_EXCH_ID, a.ORD_EPM_EM_ENTITY_ID, a.ORD_EXCH_ORDER_NO, " +
                                                "a.ORD_CLIENT_ID, a.ORD_BUY_SELL_IND, a.ORD_TRANS_CODE, a.ORD_STATUS, a.ORD_ENTRY_DATE, a.ORD_ORDER_TIME, " +
                                                "a.ORD_QTY_ORIGINAL, a.ORD_QTY_REMAINING, a.ORD_QTY_DISC, a.ORD_QTY_DISC_REMAINING, a.ORD_QTY_FILLED_TODAY, " +
                                                "a.ORD_ORDER_PRICE, a.ORD_TRIGGER_PRICE, a.ORD_SPREAD_PRICE_DIFF, a.ORD_DISC_QTY_FLG, a.ORD_GTC_FLG, " +
                                                "a.ORD_DAY_FLG, a.ORD_IOC_FLG, a.ORD_MIN_FILL_FLG, a.ORD_MKT_FLG, a.ORD_STOP_LOSS_FLG, a.ORD_MIT_FLG, " +
                                                "a.ORD_AON_FLG, a.ORD_GOOD_TILL_DAYS, a.ORD_GOOD_TILL_DATE, a.ORD_ACC_CODE, a.ORD_UM_USER_ID, " +
                                                "a.ORD_MIN_FILL_QTY, a.ORD_SETTLEMENT_DAYS, a.ORD_COMPETITOR_PERIOD, a.ORD_SOLICITOR_PERIOD, " +
                                                "a.ORD_PRO_CLIENT, a.ORD_PARTICIPANT_TYPE, a.ORD_PARTICIPANT_CODE, a.ORD_COUNTER_BROKER_CODE, " +
                                                "a.ORD_CUSTODIAN_CODE, a.ORD_SETTLER, a.ORD_REMARKS, a.ORD_ERROR_CODE, a.ORD_SOURCE_FLG, a.ORD_GIVE_UP_FLG, " +
                                                "a.ORD_D2C1FLAG, a.ORD_RETAILFIFLAG, a.ORD_INTERNALREFID, a.ORD_PRODUCTID, a.ORD_ORIGIN, a.ORD_TRD_EXCH_TRADE_NO, " +
                                                "a.ORD_TRD_SERIAL_NO, a.ORD_TRD_TRANS_CODE, a.ORD_TRD_STATUS, a.ORD_TRD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE, " +
                                                "a.ORD_TRD_TRADE_TIME, a.ORD_TRD_LAST_MODIFY_TIME, a.ORD_TRD_MODIFYING_CLIENT_ID, a.ORD_TRD_SEQ_NO, " +
                                                 "a.ORD_BOB_BASKET_ORD_NO, a.ORD_BOB_BASKET_TYPE, " +
                                                "a.ORD_CLIENT_SETTLEMENT_TYPE, a.ORD_Reserved " +
                                                ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                " FROM CMD_ORDERS " +
                                                " AS a, " +
                                                " ( select max(c.ord_serial_no) as srl, " +
                                                " c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from CMD_ORDERS c " +
                                                " where c.ORD_EXCH_ID = @ORD_EXCH_ID group by c.ORD_ORDER_NO) as b " +
                                                " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl " +
                                                " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID";


        /// <summary>
        /// Equity securities take their security id as symbol, so equity lookups by symbol compare
        /// against the id.
        /// </summary>
        public const string mstrUpdateSymbForEq = "UPDATE SECURITY_EXCH_MAP " +
                                                  " SET SYMBOL = SEM_SMST_SECURITY_ID " +
                                                  " Where INSTRUMENT_NAME = 'EQUITY'";
        public const string mstrInsertDealer = "Insert into Dealer_master values( @UID , @ENT_ID , @ENT_ID , @ENT_NAME , @UTYPE )";
        /// <summary>
        /// Positional insert. The parameter order must match the physical column order of ORDERS,
        /// and any column added to the table breaks it.
        /// </summary>
        public const string mstrInsertOrders = "Insert into ORDERS values ( @ORD_ORDER_NO , @ORD_SERIAL_NO , @ORD_SEM_SMST_SECURITY_ID , @ORD_BTM_EMM_MKT_TYPE ," +
                                               " @ORD_BTM_BOOK_TYPE , @ORD_EXCH_ID , @ORD_EPM_EM_ENTITY_ID , @ORD_EXCH_ORDER_NO , @ORD_CLIENT_ID , @ORD_BUY_SELL_IND , " +
                                               "@ORD_TRANS_CODE , @ORD_STATUS , " +
                                               " @ORD_ENTRY_DATE , @ORD_ORDER_TIME , @ORD_QTY_ORIGINAL , @ORD_QTY_REMAINING , @ORD_QTY_DISC ," +
                                               " @ORD_QTY_DISC_REMAINING , @ORD_QTY_FILLED_TODAY , @ORD_ORDER_PRICE , @ORD_TRIGGER_PRICE , @ORD_DISC_QTY_FLG , " +
                                               "@ORD_DAY_FLG , @ORD_IOC_FLG , @ORD_MIN_FILL_FLG , @ORD_MKT_FLG , " +
                                               " @ORD_STOP_LOSS_FLG , @ORD_AON_FLG , @ORD_GOOD_TILL_DAYS , @ORD_GOOD_TILL_DATE , @ORD_AUCTION_NO , @ORD_ACC_CODE ," +
                                               " @ORD_UM_USER_ID , @ORD_MIN_FILL_QTY , @ORD_SETTLEMENT_DAYS , @ORD_COMPETITOR_PERIOD , @ORD_SOLICITOR_PERIOD , " +
                                               "@ORD_PRO_CLIENT , @ORD_PARTICIPANT_TYPE , " +
                                               " @ORD_PARTICIPANT_CODE , @ORD_COUNTER_BROKER_CODE , @ORD_CUSTODIAN_CODE , @ORD_SETTLER , @ORD_REMARKS , " +
                                               "@ORD_BSE_DELV_FLAG , @ORD_BSE_NOTICE_NUM , " +
                                               "@ORD_EXT_CLIENT_ID , @ORD_SOURCE_FLG , @ORD_BUY_BACK_FLG , @ORD_CARRY_FORWARD_FLAG , " +
                                               "@ORD_D2C1FLAG , @ORD_RETAILFIFLAG , " +
                                               " @ORD_INTERNALREFID , @ORD_BOB_BASKET_ORD_NO , @ORD_PRODUCTID , @ORD_ORIGIN , @ORD_SERIES , @ORD_TRD_EXCH_TRADE_NO , " +
                                               "@ORD_TRADE_QTY , @ORD_TRADE_PRICE , @ORD_TRADE_TIME , @ORD_TRD_MODIFYING_CLIENT_ID , @ORD_TRADE_TRANSCODE , " +
                                               "@ORD_TRADE_STATUS , @ORD_TRD_SEQ_NO , @ORD_TRD_SERIAL_NO , " +
                                               " @ORD_TRD_LAST_MODIFYING_TIME , @ORD_BOB_BASKET_TYPE , " +
                                               " @ORD_MKT_PROTECT_PER , @ORD_CA_CLIENT_TYPE , @ORD_CLIENT_SETTLEMENT_TYPE , @ORD_Reserved )";
        // Updates Orders after Exchange Confirmation is Recieved
        public const string mstrUpdExchOrdConfOnMaxSLNo = "update ORDERS set ORD_EXCH_ORDER_NO =  @ORD_EXCH_ORDER_NO , ORD_TRANS_CODE =  " +
                                                " @ORD_TRANS_CODE , ORD_STATUS =  @ORD_STATUS , ORD_ENTRY_DATE =  @ORD_ENTRY_DATE , " +
                                                " ORD_ORDER_TIME =  @ORD_ORDER_TIME   WHERE ORD_ORDER_NO =  @ORD_ORDER_NO " +
                                                 " AND ORD_SERIAL_NO  = (select max(Ord_serial_no) from orders where " +
                                                 " Ord_order_no =  @ORD_ORDER_NO )";

        /// <summary>
        /// Matches on order number alone, since the pending table holds one row per order. It also
        /// moves the row to the new serial.
        /// </summary>
        public const string mstrUpdPendOrdSLConf = "update PENDING_ORDERS set ORD_EXCH_ORDER_NO =  @ORD_EXCH_ORDER_NO , ORD_TRANS_CODE =  " +
                                                            " @ORD_TRANS_CODE , ORD_STATUS =  @ORD_STATUS , ORD_ENTRY_DATE =  @ORD_ENTRY_DATE , " +
                                                            " ORD_ORDER_TIME =  @ORD_ORDER_TIME , ORD_BTM_BOOK_TYPE =  " +
                                                            " @ORD_BTM_BOOK_TYPE , ORD_SERIAL_NO =  @ORD_SERIAL_NO WHERE ORD_ORDER_NO =  @ORD_ORDER_NO ";

        /// <summary>
        /// Pending copy of the market order confirmation. It matches by order number only and
        /// leaves ORD_SERIAL_NO and ORD_STATUS as they were, so it is applied to whatever row the
        /// pending table currently holds for that order.
        /// </summary>
        public const string mstrUpdPendOrdMktOrdConf = "update PENDING_ORDERS set ORD_EXCH_ORDER_NO =  @ORD_EXCH_ORDER_NO , ORD_ORDER_PRICE =  " +
                                               " @ORD_ORDER_PRICE , ORD_ENTRY_DATE =  @ORD_ENTRY_DATE , ORD_ORDER_TIME =  @ORD_ORDER_TIME , ORD_MKT_FLG =  " +
                                               " @ORD_MKT_FLG WHERE ORD_ORDER_NO =  @ORD_ORDER_NO ";

        /// <summary>
        /// Confirmation of a market order records the price the exchange assigned, on the latest
        /// row only.
        /// </summary>
        public const string mstrUpdOrdMktOrdConf = "update ORDERS set ORD_EXCH_ORDER_NO =  @ORD_EXCH_ORDER_NO , ORD_ORDER_PRICE =  " +
                                               " @ORD_ORDER_PRICE , ORD_ENTRY_DATE =  @ORD_ENTRY_DATE , ORD_ORDER_TIME =  @ORD_ORDER_TIME , ORD_MKT_FLG =  " +
                                               " @ORD_MKT_FLG WHERE ORD_ORDER_NO =  @ORD_ORDER_NO" +
                                               " AND Ord_serial_no = (select max(Ord_serial_no) from orders where " +
                                                 " Ord_order_no =  @ORD_ORDER_NO )";
        // Updates Pending Orders after Trade Confirmation is Recieved
        public const string mstrUpdPendOrdTrdConf = "update PENDING_ORDERS set ORD_SERIAL_NO =  @ORD_SERIAL_NO , ORD_TRANS_CODE =  " +
                                            " @ORD_TRANS_CODE , ORD_STATUS =  @ORD_STATUS , ORD_QTY_REMAINING =  @ORD_QTY_REMAINING , " +
                                            " ORD_QTY_DISC_REMAINING =  @ORD_QTY_DISC_REMAINING , ORD_ORDER_PRICE =  @ORD_ORDER_PRICE , ORD_SOURCE_FLG =  " +
                                            " @ORD_SOURCE_FLG , ORD_COUNTER_BROKER_CODE =  @ORD_COUNTER_BROKER_CODE , ORD_BUY_BACK_FLG =  " +
                                            " @ORD_BUY_BACK_FLG , ORD_D2C1FLAG =  @ORD_D2C1FLAG , ORD_EXT_CLIENT_ID = @ORD_EXT_CLIENT_ID , ORD_CLIENT_SETTLEMENT_TYPE = @ORD_CLIENT_SETTLEMENT_TYPE " +
                                            " WHERE ORD_ORDER_NO =  @ORD_ORDER_NO ";
       
        #endregion

        #region Freezed Order Instructions
        /// <summary>
        /// Freezes the latest row created by trans codes -1009 or -1010. Rows from other trans
        /// codes are left as they are.
        /// </summary>
        public const string mstrUpdFreezeInOI = "update ORDER_INSTRUCTION SET OIB_STATUS = @OIB_STATUS " +
                                                " WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID AND OIB_SL_NO = " +
                                                " (SELECT MAX(OIB_SL_NO) FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                                                " AND OIB_TRANSCODE IN (-1009 , -1010))";
       #endregion Freezed Order Instructions

        #region Update Order Instructions

        /// <summary>
        /// Targets one exact row, so the caller must already know the serial.
        /// </summary>
        public const string mstrUpdOIBySLNo = "update ORDER_INSTRUCTION SET OIB_STATUS = @OIB_STATUS , " +
                                              " OIB_TRANSCODE = @UPD_OI_TRANSCODE " +
                                              " WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID AND OIB_SL_NO = @OI_SL_NO ";

        /// <summary>
        /// Updates the latest row that carries the given old trans code and writes the new one into
        /// it.
        /// </summary>
        public const string mstrUpdateDMAOI = "Update ORDER_INSTRUCTION set oib_status = @OI_STATUS , " +
                                              " OIB_TRANSCODE = @UPD_OI_TRANSCODE where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                                              " and OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                                              " and OIB_TRANSCODE = @OI_TRANSCODE )";
        #endregion Update Order Instructions

        #region UpdateDBs

        /// <summary>
        /// Matches no row when the table name has not been inserted yet. Callers insert with
        /// mstrInsertHistoryTable first.
        /// </summary>
        public const string mstrUpdateHistoryTable = "update History set LastTime = @LastTime , NumRows = @RecCount " +
                                                  "where TableName = @TableName ";

        /// <summary>
        /// Leaves exactly one counter row holding 0, whatever the table held before.
        /// </summary>
        public const string mstrInitMatrixDBCounter = "DELETE FROM MatrixDBCounter; INSERT INTO MatrixDBCounter (DB_COUNTER) Values (0)";
        #endregion

        #region Update For Quantities Traded Fully

        /// <summary>
        /// The update adds the deltas to every row of the instruction. The select in the same batch
        /// then returns rows in working statuses only, highest OIB_SL_NO first, so the caller's
        /// first row is the latest. It is empty when no row has one of those statuses.
        /// </summary>
        public const string mstrUpdateOI = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = " +
                                           "OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;" +
                                           "select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , " +
                                           " OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                                           "and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' " +
                                           " or OIB_STATUS= 'Transit') order by OIB_SL_NO desc";

        /// <summary>
        /// Same as the plain version, but also adds to the algo amount out at the exchange. All
        /// three deltas may be negative to release quantity.
        /// </summary>
        public const string mstrUpdateOIWithAlgo = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = " +
                                  " OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY , " +
                                  " OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH + @OIB_ALGO_OUT_AT_EXCH where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;" +
                                  " select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , " +
                                  "  OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                                  "and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' " +
                                  " or OIB_STATUS= 'Transit') order by OIB_SL_NO desc";

        /// <summary>
        /// Adds to what the child algo order has out at the exchange. A negative value releases
        /// quantity.
        /// </summary>
        public const string mstrUpdateAlgoOI = "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + @AO_OUT_AT_EXCH " +
                                               " where AO_CHILD_OIB_NUM = @AO_CHILD_OIB_NUM ";


        /// <summary>
        /// Same rule as the freeze: it changes the latest row from trans codes -1010 or -1009.
        /// </summary>
        public const string mstrUpdOIOnMktOrdConf =
                "Update ORDER_INSTRUCTION set OIB_STATUS = @OIB_STATUS , OIB_PRICE = @OIB_PRICE  where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                " and OIB_SL_NO = (SELECT MAX(OIB_SL_NO) FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                " AND OIB_TRANSCODE in (-1010, -1009))";

        #endregion

        #region Remove And Update Order Instructions Qty
        /// <summary>
        /// Every row of the order, each serial, with no ORDER BY. A caller that needs the history
        /// in order must sort by ORD_SERIAL_NO itself.
        /// </summary>
        public const string mstrGetOrdDtls = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO ";

        /// <summary>
        /// One exact version of an equity order. An unknown serial gives an empty result, not an
        /// error.
        /// </summary>
        public const string mstrGetOrdDtlsBySLNo = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ";

        /// <summary>
        /// Same exact-version read for derivative orders. The parameters use the same names as the
        /// equity version, so callers can bind them the same way.
        /// </summary>
        public const string mstrGetDrvOrdDtlsBySLNo = "SELECT * FROM DRV_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ";

        /// <summary>
        /// Exact-version read for commodity orders.
        /// </summary>
        public const string mstrGetCmdOrdDtlsBySLNo = "SELECT * FROM CMD_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ";
        /// <summary>
        /// Exact-version read for currency derivative orders.
        /// </summary>
        public const string mstrGetCDXOrdDtlsBySLNo = "SELECT * FROM CDX_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ";

        /// <summary>
        /// The inner MAX is limited by status and trans code, so this returns the latest row of
        /// that kind even when newer rows of other kinds exist. The parameter names are spelled as
        /// shown, and callers must bind them with that spelling.
        /// </summary>
        public const string mstrGetOrdDtlsByTCodeNStatus = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = " +
                                                   " @ORD_ODRER_NO AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_STATUS = @ORD_STATUS " +
                                                   " AND ORD_ORDER_NO = @ORD_ODRER_NO AND ORD_TRANS_CODE = @ODR_TRANS_CODE )";

        public const string mstrGetMaxSLOrdDtls = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO " +
                                                   " AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO )";

        /// <summary>
        /// Pending tables hold one row per order, so the MAX only guards against leftovers.
        /// </summary>
        public const string mstrGetMaxSLOrdPendingDtls = "SELECT * FROM PENDING_ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO " +
                                                   " AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM PENDING_ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO )";

        /// <summary>
        /// The select returns rows of any status, newest first.
        /// </summary>
        public const string mstrUpdateOIWithAlgoByRefID = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = " +
                                " OIB_NSE_OUT_QTY - @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY - @OIB_BSE_OUT_QTY , " +
                                " OIB_ALGO_OUT_AT_EXCH =  OIB_ALGO_OUT_AT_EXCH - @OIB_ALGO_OUT_AT_EXCH where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;" +
                                " select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY ,OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , " +
                                " OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID order by OIB_SL_NO desc";

        public const string mstrUpdateAlgoOIByRefID = "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH - @AO_OUT_AT_EXCH " +
                                               " where AO_CHILD_OIB_NUM = @AO_CHILD_OIB_NUM";

        /// <summary>
        /// Latest row from trans codes -1009, -1010 or -1011, including the cancel code, with its
        /// trans code, so the caller can tell which kind it was.
        /// </summary>
        public const string mstrGetMaxSLNoOIForCanConf = "SELECT OIB_TRANSCODE , OIB_SL_NO FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = " +
                                                         " @INT_REF_ID  AND OIB_SL_NO = (SELECT max(OIB_SL_NO) FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = " +
                                                         " @INT_REF_ID  and OIB_TRANSCODE in (-1009 , -1010 , -1011))";

        /// <summary>
        /// Adds both deltas, so they carry the sign of the change.
        /// </summary>
        public const string mstrUpdateSpreadOIByRefID = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = " +
                                         " OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;" +
                                         " select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , " +
                                          "  OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                                         "and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' " +
                                          " or OIB_STATUS= 'Transit') order by OIB_SL_NO desc";

        /// <summary>
        /// The select keeps only working statuses, like the increment version.
        /// </summary>
        public const string mstrUpdateOIByRefID = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = " +
                                         " OIB_NSE_OUT_QTY - @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY - @OIB_BSE_OUT_QTY " +
                                          " where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;" +
                                          " select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , " +
                                         "  OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID " +
                                         "and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' " +
                                          " or OIB_STATUS= 'Transit') order by OIB_SL_NO desc";
        #endregion

        #region Get/Update MaxSLNo_OrderStatus
        /// <summary>
        /// Highest serial of the instruction with both the given trans code and the given status.
        /// No such row gives one row holding NULL.
        /// </summary>
        public const string mstrGetMaxOISLNoByTCodeNStatus = "select max(OIB_SL_NO) from order_instruction where " +
                                                " OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and OIB_TRANSCODE = @OI_TRANSCODE AND OIB_STATUS= @OI_STATUS ";

        /// <summary>
        /// Every version of the instruction, unordered. Callers that want the newest must sort, or
        /// use one of the ordered reads further down.
        /// </summary>
        public const string mstrGetOIByRefID = "SELECT * from ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ";

        public const string mstrGetMaxSLByStatus = "SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_STATUS = @ORD_STATUS " +
                                                   "and ORD_ORDER_NO = @ORD_NO ";

        /// <summary>
        /// Targets one exact serial, unlike the max-serial variant above.
        /// </summary>
        public const string mstrUpdOrdBySLNo = "update ORDERS set ORD_EXCH_ORDER_NO =  " +
                                                " @ORD_EXCH_ORDER_NO , ORD_TRANS_CODE =  " +
                                                " @ORD_TRANS_CODE , ORD_STATUS =  " +
                                                " @ORD_STATUS , ORD_ENTRY_DATE =  @ORD_ENTRY_DATE , " +
                                                " ORD_ORDER_TIME =  @ORD_ORDER_TIME   WHERE ORD_ORDER_NO =  " +
                                                " @ORD_ORDER_NO  AND ORD_SERIAL_NO  = @ORD_SERIAL_NO " ;
        #endregion

        #region Modified OE Record Validate Quantities

        /// <summary>
        /// Accepts a participant only when it is not status 'S' and not flagged deleted.
        /// </summary>
        public const string mstrValidateEqCustID = "SELECT PM_PARTICIPANT_ID FROM PARTICIPANT_MASTER WHERE PM_PARTICIPANT_ID = @CUST_ID and PM_EXM_EXCH_ID = @EXCH and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";

        /// <summary>
        /// Derivative counterpart of the equity participant check, reading DRV_PARTICIPANT_MASTER.
        /// A row back means the participant is valid for that exchange. An empty result means
        /// unknown, suspended or deleted.
        /// </summary>
        public const string mstrValidateDrvCustID = "SELECT PM_PARTICIPANT_ID FROM DRV_PARTICIPANT_MASTER WHERE PM_PARTICIPANT_ID = @CUST_ID and PM_EXM_EXCH_ID = @EXCH and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";

        /// <summary>
        /// Reads the remaining quantity of the row just before the latest, taken as max serial
        /// minus one. It finds nothing when the serials of the order are not consecutive, or when
        /// the order has only one row.
        /// </summary>
        public const string mstrGetOMQtyRem = "select ORD_QTY_REMAINING from orders where Ord_order_no = " +
                                              " @ORD_NUM and ord_serial_no = (select max(Ord_serial_no) - 1 from orders where Ord_order_no =  " +
                                              " @ORD_NUM )";

        /// <summary>
        /// Replaces the old remaining quantity with the new total in the outstanding count.
        /// Example: outstanding 500, old remaining 200, new total 300 gives 500 - 200 + 300 = 600.
        /// It updates every row of the instruction, then returns them newest first.
        /// </summary>
        public const string mstrUpdOMConfInOI = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  " +
                                                " OIB_NSE_OUT_QTY - @OLD_QTY_REM + @TOT_QTY where OIB_INT_ORDINSTRUCT_ID = " +
                                                " @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , " +
                                                " OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE FROM ORDER_INSTRUCTION " +
                                                " WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID order by OIB_SL_NO desc";
        #endregion Modified OE Record Validate Quantities

        #region Query Blotter

        /// <summary>
        /// Shows only the latest row of each instruction, skipping source flag '2', in ascending
        /// instruction order.
        /// </summary>
        public const string mstrQueryBlotter = "Select * from ORDER_INSTRUCTION OO where OIB_SOURCE_FLAG <> '2' " +
"AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID ) " +
                                                "ORDER BY OO.OIB_INT_ORDINSTRUCT_ID ASC";

        /// <summary>
        /// A read only, despite its name. It returns the four quantity columns of each
        /// instruction's latest row, with the same source flag filter as mstrQueryBlotter but no
        /// ORDER BY and no instruction id column. The trailing empty string adds nothing to the
        /// text.
        /// </summary>
        public const string mstrUpdateBlotter = "Select OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_QUANTITY,OIB_TOT_EXEC_QTY from ORDER_INSTRUCTION OO where OIB_SOURCE_FLAG <> '2' " +
"AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID ) " +
"";

        /// <summary>
        /// Two separate parameters name the instruction. Both must hold the same number, or the
        /// subquery finds another instruction's serial and nothing matches.
        /// </summary>
        public const string mstrQueryBlotterOI = "Select * from ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID = @OINumber " +
"AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = @Number ) ";

        public const string mstrGetOIStatusOI = "Select OIB_STATUS from ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID = @OINumber " +
"AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = @Number ) ";

        #endregion

        #region Validate Manual Deallocation

        public const string mstrUpdateOIResponse = "Update ORDER_INSTRUCTION set OIB_STATUS = @STATUS , OIB_TRANSCODE = @TRANSCODE, " +
            "OIB_VWAP_START_DATE = @VwapStartDate, OIB_VWAPST = @VwapStartTime, " +
            "OIB_NSEBASE_AVG_PRICE = @NSEBASE_ATP , OIB_NSEBASE_VOL = @NSEBASE_VOL , OIB_BSEBASE_AVG_PRICE = @BSEBASE_ATP , " +
            "OIB_BSEBASE_VOL = @BSEBASE_VOL , OIB_CLORD_ID = @ClordID, OIB_PRICE = @Price where OIB_INT_ORDINSTRUCT_ID = @OINumber " +
            " and OIB_SL_NO = @SerialNumber";

        /// <summary>
        /// Another exact-row response update. This one sets the dealing instruction, VWAP end time
        /// and both exchanges' stop volumes, and leaves price and client order id alone.
        /// </summary>
        public const string mstrUpdateOIResponse1 = "Update ORDER_INSTRUCTION set OIB_STATUS = @STATUS , OIB_TRANSCODE = @TRANSCODE, " +
           " OIB_DEALING_INSTRUCTION = @OIInstruction,OIB_VWAPET = @VwapET ,OIB_NSE_STOP_VOL = @NseStopVol ,OIB_BSE_STOP_VOL = @BseStopVol " +
            " where OIB_INT_ORDINSTRUCT_ID = @OINumber " +
           " and OIB_SL_NO = @SerialNumber";

        /// <summary>
        /// Exact-row response update that sets the dealing instruction, client order id and price
        /// together with status and trans code.
        /// </summary>
        public const string mstrUpdateOIResponse2 = "Update ORDER_INSTRUCTION set OIB_STATUS = @STATUS , OIB_TRANSCODE = @TRANSCODE , " +
        "OIB_DEALING_INSTRUCTION = @OIInstruction , OIB_CLORD_ID = @ClordID , OIB_PRICE = @Price " +
        " where OIB_INT_ORDINSTRUCT_ID = @OINumber " +
        " and OIB_SL_NO = @SerialNumber";

        /// <summary>
        /// Smallest of the response updates: it sets only status, trans code and dealing
        /// instruction on the one row.
        /// </summary>
        public const string mstrUpdateOIResponse3 = "Update ORDER_INSTRUCTION set OIB_STATUS = @STATUS , OIB_TRANSCODE = @TRANSCODE, " +
           "OIB_DEALING_INSTRUCTION = @OIInstruction " +
           " where OIB_INT_ORDINSTRUCT_ID = @OINumber " +
           " and OIB_SL_NO = @SerialNumber";

        /// <summary>
        /// Removes one version of the instruction. Other serials stay, so the next MAX-based read
        /// falls back to the highest remaining serial.
        /// </summary>
        public const string mstrDeleteOIRow = "Delete from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @OINumber and OIB_SL_NO = @SerialNumber";

        /// <summary>
        /// All serials newest first. The caller uses the first row as the maximum.
        /// </summary>
        public const string mstrGetMaxOISerialNumber =
"Select OIB_SL_NO from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= @OINumber Order By OIB_SL_NO DESC";

        /// <summary>
        /// One exact instruction version, by id and serial. Empty when that serial does not exist.
        /// </summary>
        public const string mstrQueryBlotterOISrNo =
"Select * from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= @OINumber and OIB_SL_NO = @SerialNumber ";

        /// <summary>
        /// Returns the row only when the latest 'Dealing' row is the row found. Both parameters
        /// must hold the same number.
        /// </summary>
        public const string mstrQueryBlotterDealing = "Select * from ORDER_INSTRUCTION OO where OO.OIB_INT_ORDINSTRUCT_ID = @OINumber " +
"AND OO.OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = @Number and OS.OIB_STATUS='Dealing') ";
        #endregion

        #region Query Product Priv
        /// <summary>
        /// Product privilege flag from the local client master. An unknown client gives an empty
        /// result.
        /// </summary>
        public const string mstrQueryProductPriv = "select MARGIN_CC_PRIV_FLAG from client_master where CM_ENTITY_ID = @ClientId ";

        /// <summary>
        /// Same flag from Remote_client_master, for clients held in the remote table.
        /// </summary>
        public const string mstrQueryProductPrivRemote = "select MARGIN_CC_PRIV_FLAG from Remote_client_master where CM_ENTITY_ID = @ClientId ";

        /// <summary>
        /// OMS entity of a dealer matched on both user id and user type.
        /// </summary>
        public const string mstrGetOmsEntityId = "select DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = @DealerId and DM_UM_USER_TYPE = @DealerType ";

        /// <summary>
        /// OMS entity by user id alone. When one user id is stored under several user types, one
        /// row comes back for each.
        /// </summary>
        public const string mstrGetOmsEntity = "select DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = @DealerId ";
        #endregion Query Product Priv

        public const string mstrUpdateOIStatus = "update ORDER_INSTRUCTION set OIB_STATUS = @Status where OIB_INT_ORDINSTRUCT_ID = @OINumber and OIB_SL_NO = (select max(OIB_SL_NO) from order_instruction where OIB_INT_ORDINSTRUCT_ID = @Number )";

        /// <summary>
        /// Fills the four columns of DUMMYr by name.
        /// </summary>
        public const string InsertDummy = " Insert into  DUMMYr (  dummy1 ,  dummy2 ,  dummy3 ,  dummy4  ) values (" +
                                            "  @Dum1 ,  @Dum2 ,  @Dum3 ,  @Dum4   )";

        #region Derivative Allocation

        /// <summary>
        /// The column list and the values list are matched by position. Add to both at the same
        /// place.
        /// </summary>
        public const string mstrInsertDrvOrd = "insert into DRV_ORDERS " +
                                               "( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , " +
                                                "ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , INSTRUMENT , " +
                                                "SYMBOL , EXPIRY_DATE , STRIKE_PRICE , OPTION_TYPE , " +
                                                "ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , " +
                                                "ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , " +
                                                "ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , " +
                                                "ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_SPREAD_PRICE_DIFF , " +
                                                "ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , " +
                                                "ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , " +
                                                "ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , " +
                                                "ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , " +
                                                "ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , " +
                                                "ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_PRODUCTID , ORD_ORIGIN , " +
                                                "ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , " +
                                                "ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , " +
                                                " ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_Reserved , LAST_UPDT_TIME " +
                                                ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                " ) " +
                                                " values ( " +
                                                "@ORD_ORDER_NO , @ORD_SERIAL_NO , @ORD_ORDER_TYPE , " +
                                                "@ORD_OPEN_CLOSE , @ORD_COVER_UNCOVER , @ORD_LEG_NO , @ORD_SEM_SMST_SECURITY_ID , @INSTRUMENT , " +
                                                " @SYMBOL , @EXPIRY_DATE , @STRIKE_PRICE , @OPTION_TYPE , " +
                                                " @ORD_BTM_EMM_MKT_TYPE , @ORD_BTM_BOOK_TYPE , @ORD_EXCH_ID , @ORD_EPM_EM_ENTITY_ID , " +
                                                " @ORD_EXCH_ORDER_NO , @ORD_CLIENT_ID , @ORD_BUY_SELL_IND , @ORD_TRANS_CODE , @ORD_STATUS , @ORD_ENTRY_DATE , @ORD_ORDER_TIME , " +
                                                " @ORD_QTY_ORIGINAL , @ORD_QTY_REMAINING , @ORD_QTY_DISC , @ORD_QTY_DISC_REMAINING , @ORD_QTY_FILLED_TODAY , @ORD_ORDER_PRICE , @ORD_TRIGGER_PRICE , " +
                                                " @ORD_SPREAD_PRICE_DIFF , @ORD_DISC_QTY_FLG , @ORD_GTC_FLG , @ORD_DAY_FLG , @ORD_IOC_FLG , @ORD_MIN_FILL_FLG , @ORD_MKT_FLG , @ORD_STOP_LOSS_FLG , " +
                                                " @ORD_MIT_FLG , @ORD_AON_FLG , @ORD_GOOD_TILL_DAYS , @ORD_GOOD_TILL_DATE , @ORD_ACC_CODE , @ORD_UM_USER_ID , @ORD_MIN_FILL_QTY , @ORD_SETTLEMENT_DAYS , " +
                                                " @ORD_COMPETITOR_PERIOD , @ORD_SOLICITOR_PERIOD , @ORD_PRO_CLIENT , @ORD_PARTICIPANT_TYPE , @ORD_PARTICIPANT_CODE , @ORD_COUNTER_BROKER_CODE , " +
                                                " @ORD_CUSTODIAN_CODE , @ORD_SETTLER , @ORD_REMARKS  , @ORD_ERROR_CODE , @ORD_SOURCE_FLG , @ORD_GIVE_UP_FLG , @ORD_D2C1FLAG , @ORD_RETAILFIFLAG , " +
                                                " @ORD_INTERNALREFID , @ORD_PRODUCTID , @ORD_ORIGIN , @ORD_TRD_EXCH_TRADE_NO , @ORD_TRD_SERIAL_NO , @ORD_TRD_TRANS_CODE , @ORD_TRD_STATUS , " +
                                                " @ORD_TRD_TRADE_QTY , @ORD_TRD_TRADE_PRICE , @ORD_TRD_TRADE_TIME , @ORD_TRD_LAST_MODIFY_TIME , @ORD_TRD_MODIFYING_CLIENT_ID , @ORD_TRD_SEQ_NO , " +
                                                "  @ORD_BOB_BASKET_ORD_NO , @ORD_BOB_BASKET_TYPE , @ORD_CLIENT_SETTLEMENT_TYPE , @ORD_Reserved , @LAST_UPDT_TIME" +
                                                ", @ORD_LEG2_PRICE, @ORD_TRAIL_PRICE, @ORD_TRAIL_AMOUNT, @ORD_BOOK_PROFIT, @ORD_AT_ORDER_TYPE, @ORD_TRL_ORD_REFID, @ORD_TRL_AT_MKT_FLAG" +
                                                " ) ";

        /// <summary>
        /// Commodity order insert, with the same column and parameter list as the derivative insert
        /// above, including LAST_UPDT_TIME and the seven trailing columns. Any change must be made
        /// in the same position in both lists.
        /// </summary>
        public const string mstrInsertCmdOrd = "insert into CMD_ORDERS " +
                                        "( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , " +
                                         "ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , INSTRUMENT , " +
                                         "SYMBOL , EXPIRY_DATE , STRIKE_PRICE , OPTION_TYPE , " +
                                         "ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , " +
                                         "ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , " +
                                         "ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , " +
                                         "ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_SPREAD_PRICE_DIFF , " +
                                         "ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , " +
                                         "ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , " +
                                         "ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , " +
                                         "ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , " +
                                         "ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , " +
                                         "ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_PRODUCTID , ORD_ORIGIN , " +
                                         "ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , " +
                                         "ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , " +
                                         " ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_Reserved , LAST_UPDT_TIME " +
                                         ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                         " ) " +
                                         " values ( " +
                                         "@ORD_ORDER_NO , @ORD_SERIAL_NO , @ORD_ORDER_TYPE , " +
                                         "@ORD_OPEN_CLOSE , @ORD_COVER_UNCOVER , @ORD_LEG_NO , @ORD_SEM_SMST_SECURITY_ID , @INSTRUMENT , " +
                                         " @SYMBOL , @EXPIRY_DATE , @STRIKE_PRICE , @OPTION_TYPE , " +
                                         " @ORD_BTM_EMM_MKT_TYPE , @ORD_BTM_BOOK_TYPE , @ORD_EXCH_ID , @ORD_EPM_EM_ENTITY_ID , " +
                                         " @ORD_EXCH_ORDER_NO , @ORD_CLIENT_ID , @ORD_BUY_SELL_IND , @ORD_TRANS_CODE , @ORD_STATUS , @ORD_ENTRY_DATE , @ORD_ORDER_TIME , " +
                                         " @ORD_QTY_ORIGINAL , @ORD_QTY_REMAINING , @ORD_QTY_DISC , @ORD_QTY_DISC_REMAINING , @ORD_QTY_FILLED_TODAY , @ORD_ORDER_PRICE , @ORD_TRIGGER_PRICE , " +
                                         " @ORD_SPREAD_PRICE_DIFF , @ORD_DISC_QTY_FLG , @ORD_GTC_FLG , @ORD_DAY_FLG , @ORD_IOC_FLG , @ORD_MIN_FILL_FLG , @ORD_MKT_FLG , @ORD_STOP_LOSS_FLG , " +
                                         " @ORD_MIT_FLG , @ORD_AON_FLG , @ORD_GOOD_TILL_DAYS , @ORD_GOOD_TILL_DATE , @ORD_ACC_CODE , @ORD_UM_USER_ID , @ORD_MIN_FILL_QTY , @ORD_SETTLEMENT_DAYS , " +
                                         " @ORD_COMPETITOR_PERIOD , @ORD_SOLICITOR_PERIOD , @ORD_PRO_CLIENT , @ORD_PARTICIPANT_TYPE , @ORD_PARTICIPANT_CODE , @ORD_COUNTER_BROKER_CODE , " +
                                         " @ORD_CUSTODIAN_CODE , @ORD_SETTLER , @ORD_REMARKS  , @ORD_ERROR_CODE , @ORD_SOURCE_FLG , @ORD_GIVE_UP_FLG , @ORD_D2C1FLAG , @ORD_RETAILFIFLAG , " +
                                         " @ORD_INTERNALREFID , @ORD_PRODUCTID , @ORD_ORIGIN , @ORD_TRD_EXCH_TRADE_NO , @ORD_TRD_SERIAL_NO , @ORD_TRD_TRANS_CODE , @ORD_TRD_STATUS , " +
                                         " @ORD_TRD_TRADE_QTY , @ORD_TRD_TRADE_PRICE , @ORD_TRD_TRADE_TIME , @ORD_TRD_LAST_MODIFY_TIME , @ORD_TRD_MODIFYING_CLIENT_ID , @ORD_TRD_SEQ_NO , " +
                                         "  @ORD_BOB_BASKET_ORD_NO , @ORD_BOB_BASKET_TYPE , @ORD_CLIENT_SETTLEMENT_TYPE , @ORD_Reserved , @LAST_UPDT_TIME" +
                                         ", @ORD_LEG2_PRICE, @ORD_TRAIL_PRICE, @ORD_TRAIL_AMOUNT, @ORD_BOOK_PROFIT, @ORD_AT_ORDER_TYPE, @ORD_TRL_ORD_REFID, @ORD_TRL_AT_MKT_FLAG" +
                                         " ) ";


        /// <summary>
        /// Login variant: no remaining, out-at-exchange, traded or average columns, so those take
        /// the table defaults.
        /// </summary>
        public const string mstrInsertAlgoOILogin = "insert into ALGO_OIB " +
                                        "( AO_OIB_NUM , AO_CHILD_OIB_NUM , AO_SERIAL_NUM , AO_TRANSCODE , AO_STRATEGY_ID ," +
                                         " AO_EXCH_ID , AO_SEGMENT , AO_TOTAL_QTY , " +
                                         " AO_STATUS , AO_ORD_TYPE , AO_SIDE , AO_INT_SEC_ID , AO_LMT_PRICE , AO_TRIGGER_PRICE ," +
                                         " AO_HANDLINST , AO_CLIENT_ID , AO_ORDER_ENTRY_TIME , AO_PARAMETER1 , AO_PARAMETER2 , AO_EXCH_ALL_IND ," +
                                         " AO_ML_LEG_NO , AO_ML_ORDER_NO , AO_FIX_ORIGIN " +
                                         " ) " +
                                         " values ( " +
                                         "@AO_OIB_NUM , @AO_CHILD_OIB_NUM , @AO_SERIAL_NUM , @AO_TRANSCODE , @AO_STRATEGY_ID , " +
                                         " @AO_EXCH_ID , @AO_SEGMENT , @AO_TOTAL_QTY , @AO_STATUS , @AO_ORD_TYPE , @AO_SIDE , @AO_INT_SEC_ID , @AO_LMT_PRICE , @AO_TRIGGER_PRICE , " +
                                         " @AO_HANDLINST , @AO_CLIENT_ID , @AO_ORDER_ENTRY_TIME , @AO_PARAMETER1 , @AO_PARAMETER2 , @AO_EXCH_ALL_IND , " +
                                         " @AO_ML_LEG_NO , @AO_ML_ORDER_NO , @AO_FIX_ORIGIN " +
                                         " ) ";

        /// <summary>
        /// Full algo child insert. Unlike the login variant, it also sets remaining quantity,
        /// out-at-exchange, traded quantity and average price from the caller. The columns are
        /// named, so the order differs from the login variant without harm.
        /// </summary>
        public const string mstrInsertAlgoOI = "insert into ALGO_OIB " +
                                        "( AO_OIB_NUM , AO_CHILD_OIB_NUM , AO_SERIAL_NUM , AO_TRANSCODE , AO_STRATEGY_ID ," +
                                         " AO_EXCH_ID , AO_SEGMENT , AO_TOTAL_QTY , AO_REM_QTY , " +
                                         " AO_STATUS , AO_ORD_TYPE , AO_SIDE , AO_INT_SEC_ID , AO_LMT_PRICE , AO_TRIGGER_PRICE ," +
                                         " AO_HANDLINST , AO_CLIENT_ID , AO_ORDER_ENTRY_TIME , AO_PARAMETER1 , AO_PARAMETER2 , AO_ML_ORDER_NO ," +
                                         " AO_ML_LEG_NO , AO_EXCH_ALL_IND , AO_OUT_AT_EXCH , AO_TRADED_QTY , AO_AVG_PRICE ,  AO_FIX_ORIGIN " +
                                         " ) " +
                                         " values ( " +
                                         "@AO_OIB_NUM , @AO_CHILD_OIB_NUM , @AO_SERIAL_NUM , @AO_TRANSCODE , @AO_STRATEGY_ID , " +
                                         " @AO_EXCH_ID , @AO_SEGMENT , @AO_TOTAL_QTY , @AO_REM_QTY , @AO_STATUS , @AO_ORD_TYPE , @AO_SIDE , @AO_INT_SEC_ID , @AO_LMT_PRICE , @AO_TRIGGER_PRICE , " +
                                         " @AO_HANDLINST , @AO_CLIENT_ID , @AO_ORDER_ENTRY_TIME , @AO_PARAMETER1 , @AO_PARAMETER2 , @AO_ML_ORDER_NO , " +
                                         " @AO_ML_LEG_NO , @AO_EXCH_ALL_IND , @AO_OUT_AT_EXCH , @AO_TRADED_QTY , @AO_AVG_PRICE , @AO_FIX_ORIGIN  " +
                                         " ) ";


        /// <summary>
        /// Every instruction row is inserted with its own OIB_SL_NO. Later rows of the same
        /// instruction get higher serials, and the readers above take the highest.
        /// </summary>
        public const string mstrInsertOI = "insert into ORDER_INSTRUCTION " +
                                         "( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , " +
                                         " OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT , OIB_SIDE , " +
                                         " OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , " +
                                         " OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , " +
                                         "OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , " +
                                         " OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , " +
                                         " OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE , OIB_TRIGGER_PRICE ,  OIB_SERIES_ID ," +
                                         " OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , " +
                                         " OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG  " +
                                         " ) " +
                                         " values ( " +
                                         "@OIB_INT_ORDINSTRUCT_ID , @OIB_SL_NO , @OIB_CLORD_ID , @OIB_ORIGCLORD_ID , @OIB_USER_ID , @OIB_DEALER_ID , @OIB_CLIENT_ID , @OIB_TRANSCODE , @OIB_STATUS , " +
                                         " @OIB_EXCHANGE_ID , @OIB_SECURITY_ID , @OIB_SYMBOL , @OIB_INSTRUMENT , @OIB_EXPDATE , @OIB_OPTION_TYPE , @OIB_STRIKE_PRICE , @OIB_PRODUCT , @OIB_SIDE , " +
                                         " @OIB_QUANTITY , @OIB_PREV_EXEC_QTY , @OIB_NSE_OUT_QTY , @OIB_BSE_OUT_QTY , @OIB_ORDER_TYPE , @OIB_PRICE , @OIB_CURRENCY , @OIB_TIMEINFORCE , " +
                                         " @OIB_DEALING_INSTRUCTION , @OIB_ERROR_CODE , @OIB_ORDER_RECEIPT_TIME , @OIB_INT_TRANSACTTIME , @OIB_TRANSACTTIME , @OIB_VWAP_TYPE , @OIB_VWAP_START_DATE , " +
                                         "@OIB_VWAPST , @OIB_VWAPET , @OIB_SEQNO , @OIB_dBseVWAvgPrice , @OIB_dNseVWAvgPrice , @OIB_dAllVWAvgPrice , @OIB_NSEBASE_VOL , @OIB_BSEBASE_VOL , " +
                                         " @OIB_CARRY_FORWARD , @OIB_D2 , @OIB_TOT_EXEC_QTY , @OIB_AVG_PRICE , @OIB_SOURCE_FLAG , @OIB_SALESTRADER_ID , @OIB_DSALESTRADER_ID , @OIB_DISC_QTY , " +
                                         " @OIB_SETTLOR , @OIB_EXECUTION_TIME , @OIB_AUTO_FORWARD , @OIB_NSEBASE_AVG_PRICE , @OIB_BSEBASE_AVG_PRICE , @OIB_TRIGGER_PRICE , @OIB_SERIES_ID ," +
                                         " @OIB_NSE_STOP_VOL , @OIB_BSE_STOP_VOL , @OIB_SPREAD_IND , @OIB_SECURITY_ID1 , @OIB_EXPDATE1 , @OIB_COMB_EXPDATE , @OIB_TOT_EXEC_QTY1 , @OIB_AVG_PRICE1 , " +
                                         "@OIB_AVG_PRICE2 , @OIB_FIX_ALGO_FLG " +
                                         " ) ";

        // 30-Jul-2021 to insert records in database only for Grab Functionality
        public const string mstrInsertGrabOI = "insert into GRAB_OI " +
                                         "( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , " +
                                         " OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT , OIB_SIDE , " +
                                         " OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , " +
                                         " OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , " +
                                         "OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , " +
                                         " OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , " +
                                         " OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE , OIB_TRIGGER_PRICE ,  OIB_SERIES_ID ," +
                                         " OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , " +
                                         " OIB_AVG_PRICE2 " +
                                         " ) " +
                                         " values ( " +
                                         "@OIB_INT_ORDINSTRUCT_ID , @OIB_SL_NO , @OIB_CLORD_ID , @OIB_ORIGCLORD_ID , @OIB_USER_ID , @OIB_DEALER_ID , @OIB_CLIENT_ID , @OIB_TRANSCODE , @OIB_STATUS , " +
                                         " @OIB_EXCHANGE_ID , @OIB_SECURITY_ID , @OIB_SYMBOL , @OIB_INSTRUMENT , @OIB_EXPDATE , @OIB_OPTION_TYPE , @OIB_STRIKE_PRICE , @OIB_PRODUCT , @OIB_SIDE , " +
                                         " @OIB_QUANTITY , @OIB_PREV_EXEC_QTY , @OIB_NSE_OUT_QTY , @OIB_BSE_OUT_QTY , @OIB_ORDER_TYPE , @OIB_PRICE , @OIB_CURRENCY , @OIB_TIMEINFORCE , " +
                                         " @OIB_DEALING_INSTRUCTION , @OIB_ERROR_CODE , @OIB_ORDER_RECEIPT_TIME , @OIB_INT_TRANSACTTIME , @OIB_TRANSACTTIME , @OIB_VWAP_TYPE , @OIB_VWAP_START_DATE , " +
                                         "@OIB_VWAPST , @OIB_VWAPET , @OIB_SEQNO , @OIB_dBseVWAvgPrice , @OIB_dNseVWAvgPrice , @OIB_dAllVWAvgPrice , @OIB_NSEBASE_VOL , @OIB_BSEBASE_VOL , " +
                                         " @OIB_CARRY_FORWARD , @OIB_D2 , @OIB_TOT_EXEC_QTY , @OIB_AVG_PRICE , @OIB_SOURCE_FLAG , @OIB_SALESTRADER_ID , @OIB_DSALESTRADER_ID , @OIB_DISC_QTY , " +
                                         " @OIB_SETTLOR , @OIB_EXECUTION_TIME , @OIB_AUTO_FORWARD , @OIB_NSEBASE_AVG_PRICE , @OIB_BSEBASE_AVG_PRICE , @OIB_TRIGGER_PRICE , @OIB_SERIES_ID ," +
                                         " @OIB_NSE_STOP_VOL , @OIB_BSE_STOP_VOL , @OIB_SPREAD_IND , @OIB_SECURITY_ID1 , @OIB_EXPDATE1 , @OIB_COMB_EXPDATE , @OIB_TOT_EXEC_QTY1 , @OIB_AVG_PRICE1 , " +
                                         "@OIB_AVG_PRICE2  " +
                                         " ) ";
        #endregion Derivative Allocation

        #region Update in Database
        /// <summary>
        /// PASSWORD_MASTER is read as a single row. Insert when empty, otherwise update.
        /// </summary>
        public const string mstrGetWorkstationID = "Select PWD_WORKSTATION_ID from PASSWORD_MASTER";

        /// <summary>
        /// Reads the whole parameter table. The update further down has no WHERE clause, so the
        /// table is treated as holding one row.
        /// </summary>
        public const string mstrGetInitPara = "Select * from INITIALIZE_PARAM";

        /// <summary>
        /// Positional insert of a single value. It works only while PASSWORD_MASTER has exactly one
        /// column.
        /// </summary>
        public const string mstrInsertWorkstationID = "insert into PASSWORD_MASTER values ( @WORKSTATION_ID )";

        /// <summary>
        /// Names its seven columns, so the table may carry others with defaults. Paired with
        /// mstrUpdateInitPara: insert when the table is empty, otherwise update.
        /// </summary>
        public const string mstrInsertInitPara = "insert into  INITIALIZE_PARAM " +
                                     "(SERVER , PORTNO , DISPLAYTYPE , PUBKEY , ENCRYPT , SFTP , SINGLEFILEFTP) " +
                                      "VALUES ( @DsnBcast , @ProxyPort , @Disptype , @PublicKeyPath , @Encrypt , @SFTP , @SingleFTP )";

        /// <summary>
        /// With no WHERE clause, every row takes the new id.
        /// </summary>
        public const string mstrUpdateWorkstationID = "Update PASSWORD_MASTER set PWD_WORKSTATION_ID = @WORKSTATION_ID ";

        /// <summary>
        /// No WHERE clause either: INITIALIZE_PARAM is treated as a single row.
        /// </summary>
        public const string mstrUpdateInitPara = "Update INITIALIZE_PARAM set SERVER = @DsnBcast , PORTNO = @ProxyPort , " +
                                               "DISPLAYTYPE = @Disptype , PUBKEY = @PublicKeyPath , ENCRYPT = @Encrypt , SFTP = @SFTP , SINGLEFILEFTP = @SingleFTP ";
        #endregion

        #region Get TableData
        /// <summary>
        /// Whole instrument table, unfiltered and unordered.
        /// </summary>
        public const string mstrInstr = "SELECT  * FROM  INSTRUMENT_MASTER";
        /// <summary>
        /// Whole equity book type table.
        /// </summary>
        public const string mstrEq = "SELECT * FROM EQUITY_BOOK_TYPE_MASTER";
        /// <summary>
        /// Whole derivative book type table. The market status queries above read the same table
        /// filtered by exchange and market type.
        /// </summary>
        public const string mstrDrv = "SELECT * FROM DRV_BOOK_TYPE_MASTER";
        /// <summary>
        /// Whole commodity book table.
        /// </summary>
        public const string mstrCmdMcx = "SELECT * FROM CMD_MCX_BOOK_MASTER";
        /// <summary>
        /// Whole History table. Each row holds a table name, a row count and a last time, as
        /// written by the insert and update history statements.
        /// </summary>
        public const string mstrGetHistoryTable = "Select * from HISTORY";
        /// <summary>
        /// Whole exchange master. mstrSpecificExchangeData below reads one exchange by symbol.
        /// </summary>
        public const string mstrExchMaster = "SELECT  * FROM  STOCK_EXCH_MASTER";
        /// <summary>
        /// Adds a History row for a table name. Running it twice for the same name leaves two rows,
        /// and mstrUpdateHistoryTable then changes both.
        /// </summary>
        public const string mstrInsertHistoryTable = "insert into History (TableName , NumRows , LastTime) values " +
                                                     "( @TableName , @RecCount , @LastTime )";
        /// <summary>
        /// Last recorded time for one table name. Empty when the name was never inserted, and
        /// several rows when it was inserted more than once.
        /// </summary>
        public const string mstrGetLastFTPTime = "SELECT  LastTime from HISTORY where TableName = @TableName ";
        /// <summary>
        /// Whole local client master. The per-client reads near the end of the class select from
        /// the same table by entity id.
        /// </summary>
        public const string mstrGetClientMaster = "SELECT * FROM CLIENT_MASTER ";
        /// <summary>
        /// Derivative custodians that are neither status 'S' nor flagged deleted, with id, name and
        /// exchange.
        /// </summary>
        public const string mstrGetDRVCustodian = "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM DRV_PARTICIPANT_MASTER where PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
        /// <summary>
        /// Equity custodians, with the same status and delete-flag filters.
        /// </summary>
        public const string mstrGetEQCustodian = "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM PARTICIPANT_MASTER where PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
        /// <summary>
        /// Currency derivative custodians, with the same filters.
        /// </summary>
        public const string mstrGetCDXCustodian = "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM CDX_PARTICIPANT_MASTER where PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
        /// <summary>
        /// Commodity custodians. This one filters on status only, so rows whose delete flag is 'Y'
        /// are included.
        /// </summary>
        public const string mstrGetCMDCustodian = "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM CMD_PARTICIPANT_MASTER where PM_STATUS <>'S' ";
        /// <summary>
        /// Whole instruction execution type table.
        /// </summary>
        public const string mstrGetOITypes = "Select * from OInstExecMaster";
        /// <summary>
        /// Instrument type 1 gets an empty UNDERLYING. Other types show the underlying id.
        /// </summary>
        public const string mstrGetSecurityMasterData = "SELECT IQD_IM_INSTRMNT_ID as SEM_SMST_SECURITY_ID , IQD_TCKR_SYMBOL as SEM_EXCH_SECURITY_ID , " +
                                                          "sem_exch_name as EXCHANGE , IIM_SHRT_NAME as SYMBOL , IQD_CRNCY , SEM_EXCH_ID , IM_INSTRMNT_TYPE as INSTRUMENT_NAME , " +
                                                          "IID_SEC_NUM , IID_SEC_ID_SCHM , IM_OPTN_TYPE as OPTION_TYPE , DCS_EXRCS_PRC as STRIKE_PRICE , DCS_EXPIRY_DATE as EXPIRY_DATE , " +
                                                          "DCS_CNTRCT_SRS_ID , DCS_CNTRCT_DISPLAY , DCS_EXRCS_PRC   , im_min_qty  AS QTY_UNIT   , " +
                                                          "CASE  IM_INSTRMNT_TYPE   WHEN 1 THEN  ''  ELSE IM_UNDRLYNG_INSTRMNT_ID end as UNDERLYING , IM_UNDRLYNG_INSTRMNT_ID FROM ((((INSTRMNT_QUOTATION_DTL iqd " +
                                                          " INNER JOIN INSTRMNT_MASTER im ON IQD_IM_INSTRMNT_ID =im.IM_INSTRMNT_ID) " +
                                                          " INNER JOIN STOCK_EXCH_MASTER stk  ON IQD_SEM_EXCH_ID =stk.SEM_EXCH_ID) " +
                                                          " left JOIN INSTRMNT_IDNTFCN_DTL iid ON IQD_IM_INSTRMNT_ID = iid.IID_IM_INSTRMNT_ID and iid.IID_EXCH_ID = SEM_EXCH_ID ) " +
                                                          " left JOIN drv_contracts drv ON IQD_IM_INSTRMNT_ID = drv.DCS_INSTRMNT_ID AND drv.DCS_CNTRCT_SRS_ID=drv.DCS_CNTRCT_SRS_ID)" +
                                                          " WHERE IID_SEC_ID_SCHM = 2";

        /// <summary>
        /// Whole security-exchange map, every column.
        /// </summary>
        public const string mstrSEMasterData = "SELECT * FROM SECURITY_EXCH_MAP";
        /// <summary>
        /// Dealer id, name and user type for every dealer, with no filter.
        /// </summary>
        public const string mstrDealerMasterData = "SELECT DM_UM_USER_ID , DM_EM_NAME , DM_UM_USER_TYPE FROM DEALER_MASTER";
        #endregion

        #region Basket Queries
        /// <summary>
        /// Basket id, name and description, sorted by name for display.
        /// </summary>
        public const string mstrBasketList = "SELECT BM_BASKET_ID , BM_BASKET_NAME , BM_BASKET_DESC " +
                                               "FROM BASKET_MASTER ORDER BY BM_BASKET_NAME";

        /// <summary>
        /// Every detail row of one basket, unordered. Each row carries BD_SERIAL_NO if the caller
        /// needs a stable order.
        /// </summary>
        public const string mstrBasketDetails = "SELECT * from BASKET_DETAILS where BD_BASKET_ID= @BasketID";

        /// <summary>
        /// Header row of one basket. Empty for an unknown id.
        /// </summary>
        public const string mstrBasketMaster = "SELECT * from BASKET_MASTER where BM_BASKET_ID= @BasketID";
        #endregion

        #region All Select Queries
        public const string mstrDrvDetailsForSysMsg = "SELECT SCM_INSTRUMENT_NAME1,SCM_SYMBOL1,SCM_EXPIRY_DATE1, SCM_INSTRUMENT_NAME2,SCM_SYMBOL2,SCM_EXPIRY_DATE2 from SPREAD_CMB_MASTER WHERE SCM_SECURITY_ID1=@SECID1 AND SCM_SECURITY_ID2=@SECID2";

        /// <summary>
        /// A single parameter inside IN matches exactly one segment value, not a list.
        /// </summary>
        public const string mstrInstrumentData = "Select * from INSTRUMENT_MASTER where INS_EXCH_ID= @Exchange and INS_SEGMENT in (@segment) order by INS_INSTRUMENT_ID asc";
        
        /// <summary>
        /// Only the 'EQUITY' instrument rows of the exchange, so the ORDER BY has a single value to
        /// sort.
        /// </summary>
        public const string mstrEquSegmentInstrumentData = "Select * from INSTRUMENT_MASTER where INS_EXCH_ID= @Exchange and INS_INSTRUMENT_ID = 'EQUITY' order by INS_INSTRUMENT_ID asc";

        /// <summary>
        /// Every instrument of the exchange except 'EQUITY', sorted by instrument id.
        /// </summary>
        public const string mstrDrvSegmentInstrumentData = "Select * from INSTRUMENT_MASTER where INS_EXCH_ID= @Exchange and INS_INSTRUMENT_ID <> 'EQUITY' order by INS_INSTRUMENT_ID asc";

        /// <summary>
        /// Matches by exchange symbol, not by exchange id.
        /// </summary>
        public const string mstrSpecificExchangeData = "SELECT  * FROM  STOCK_EXCH_MASTER where sem_exch_symbl  = @Exchange ";

        /// <summary>
        /// Every exchange row for one instrument id, sorted by exchange.
        /// </summary>
        public const string mstrExchangeData = "Select * from INSTRUMENT_MASTER where INS_INSTRUMENT_ID= @Instrument order by INS_EXCH_ID asc";
        
        /// <summary>
        /// Each exchange id that has at least one instrument, with no ORDER BY.
        /// </summary>
        public const string mstrInstrument = "SELECT distinct(ins_Exch_id) FROM instrument_master ";
        
        /// <summary>
        /// Exchanges that list the given instrument id, each once.
        /// </summary>
        public const string mstrExchangeDataEqu = "Select distinct(INS_EXCH_ID) from INSTRUMENT_MASTER where INS_INSTRUMENT_ID= @Instrument order by INS_EXCH_ID asc";
        
        /// <summary>
        /// Every exchange that has any instrument other than the one passed.
        /// </summary>
        public const string mstrExchangeDataDrv = "Select distinct(INS_EXCH_ID) from INSTRUMENT_MASTER where INS_INSTRUMENT_ID <> @Instrument order by INS_EXCH_ID asc";
        
        /// <summary>
        /// Exchanges with at least one instrument in segment 'DERIVATIVE'.
        /// </summary>
        public const string mstrExchangeDataDerivative = "select distinct(INS_EXCH_ID) from INSTRUMENT_MASTER where INS_SEGMENT IN ('DERIVATIVE') order by INS_EXCH_ID asc";
        
        /// <summary>
        /// Exchanges with an instrument in segment 'CDX' or 'UNDCDX', each listed once.
        /// </summary>
        public const string mstrExchangeDataCurrency = "select distinct(INS_EXCH_ID) from INSTRUMENT_MASTER where INS_SEGMENT IN ('CDX','UNDCDX') order by INS_EXCH_ID asc";
        
        /// <summary>
        /// Returns the instrument id itself when the exchange lists it, and an empty result when it
        /// does not. This lets a caller check one pairing.
        /// </summary>
        public const string mstrInstrumentDataEqu = "Select distinct(INS_INSTRUMENT_ID) from INSTRUMENT_MASTER where INS_INSTRUMENT_ID= @Instrument and INS_EXCH_ID= @Exchange order by INS_INSTRUMENT_ID asc";

        /// <summary>
        /// Instrument ids on the exchange other than the one passed, each once.
        /// </summary>
        public const string mstrInstrumentDataDrv = "Select distinct(INS_INSTRUMENT_ID) from INSTRUMENT_MASTER where INS_INSTRUMENT_ID<> @Instrument and INS_EXCH_ID= @Exchange order by INS_INSTRUMENT_ID asc";
        
        /// <summary>
        /// Currency instrument ids on the exchange, from segments 'CDX' and 'UNDCDX'.
        /// </summary>
        public const string mstrInstrumentDataCurrency = "select distinct(INS_INSTRUMENT_ID) from INSTRUMENT_MASTER where INS_SEGMENT IN ('CDX','UNDCDX') and INS_EXCH_ID= @Exchange order by INS_INSTRUMENT_ID asc";
        
        /// <summary>
        /// Derivative instrument ids on the exchange, from segment 'DERIVATIVE'.
        /// </summary>
        public const string mstrInstrumentDataDerivative = "select distinct(INS_INSTRUMENT_ID) from INSTRUMENT_MASTER where INS_SEGMENT IN ('DERIVATIVE') and INS_EXCH_ID= @Exchange order by INS_INSTRUMENT_ID asc";
        #endregion

        #region 300113 - Update AlgoOrderParent table

        /// <summary>
        /// Overwrites the pending total with an absolute value and sets the status. The confirm
        /// variants below adjust the stored total instead.
        /// </summary>
        public const string mstrUpdateAlgoOrderParent = "Update ALGO_ORDER_PARENT set AOP_TOTALPENDINGQUANTITY = @TotPendQty , Status = @Status " +
                                                        " Where AOP_FINTOINUM = @OINum ";


        /// <summary>
        /// Adds the new confirmed quantity to what is pending.
        /// </summary>
        public const string mstrUpdateAlgoOrderParentOE_Confirm = "Update ALGO_ORDER_PARENT set AOP_TOTALPENDINGQUANTITY = AOP_TOTALPENDINGQUANTITY + " +
                                                        " @TotPendQty , Status = @Status " +
                                                        " Where AOP_FINTOINUM = @OINum ";


        /// <summary>
        /// Replaces the child's previous quantity with the new one in the pending total.
        /// </summary>
        public const string mstrUpdateAlgoOrderParentOM_Confirm = "Update ALGO_ORDER_PARENT set AOP_TOTALPENDINGQUANTITY = AOP_TOTALPENDINGQUANTITY " +
                                                        " - Ord_Quantity + @TotPendQty , Status = @Status " +
                                                        " Where AOP_FINTOINUM = @OINum ";

        /// <summary>
        /// Takes the cancelled quantity off the pending total.
        /// </summary>
        public const string mstrUpdateAlgoOrderParentOC_Confirm = "Update ALGO_ORDER_PARENT set AOP_TOTALPENDINGQUANTITY = AOP_TOTALPENDINGQUANTITY " +
                                                        " - @TotPendQty , Status = @Status " +
                                                        " Where AOP_FINTOINUM = @OINum ";


        /// <summary>
        /// Parent algo row for an instruction number. Empty when none exists.
        /// </summary>
        public const string mstrGetOI = "select * from ALGO_ORDER_PARENT where AOP_FINTOINUM = @OINum ";

        /// <summary>
        /// Overwrites average traded price, pending total and traded total with values the caller
        /// has already computed. It does not touch Status.
        /// </summary>
        public const string mstrUpdateAlgoOrderParentTrdDtls = "Update ALGO_ORDER_PARENT set AOP_AVERAGETRADEDPRICE = @ATP , AOP_TOTALPENDINGQUANTITY = @TotPendQty , " +
                                                              " AOP_TOTALTRADEDQUANTITY = @TotTrdQty " +
                                                              " Where AOP_FINTOINUM = @OINum ";
        #endregion

        #region 290113 - Update  AlgoTrd & AlgoOrder Tables

        public const string mstrInsertAlgoTrdRec = "Insert into ALGO_TRADE (Trd_Exchange , Trd_OrderNumber , Trd_ParentOrderId , " +
                                                      " Trd_Price , Trd_Quantity , Trd_Trade_Number) " +
                                                      " values " +
                                                      " ( @Exch , @OrdNo , @ParentOI , @Price , @Qty , @TrdNo )";

        /// <summary>
        /// Creates the child order row with its starting pending, traded and average values. Its
        /// Ord_Quantity is what the modify confirmation on the parent subtracts.
        /// </summary>
        public const string mstrInsertAlgoOrder = "Insert into ALGO_ORDER_CHILD (Ord_OrderNumber , Ord_ParentOrderId , Ord_Exchange , Ord_Side , Ord_Quantity , " +
                                                    " Ord_Price , Ord_Type , Ord_Status ,  Ord_TotPendingQty , Ord_TotalTradeQuantity , Ord_AvgPrice) " +
                                                    "  values ( @OrderNo , @OINum , @Exch , @Side , @Qty , @Price , @OrdType , @Status  , @TotPendQty , @TotTrdQty , @AvgPrc )";


        /// <summary>
        /// Overwrites status, quantity and price of the child found by order number.
        /// </summary>
        public const string mstrUpdateAlgoOrderStatus = "Update ALGO_ORDER_CHILD set Ord_Status = @Status  , Ord_Quantity = @Ord_Qty , Ord_Price = @Ord_Price" +
                                                        " where Ord_OrderNumber = @OrderNo ";

        /// <summary>
        /// Writes the trade totals and status onto the child after a trade confirmation. The caller
        /// supplies the new absolute values.
        /// </summary>
        public const string mstrUpdateTrdConfDtls = "Update ALGO_ORDER_CHILD set Ord_AvgPrice = @AvgPrc , Ord_TotPendingQty = @TotPendQty , " +
                                                    " Ord_TotalTradeQuantity = @TotTrdQty , Ord_Status = @Status where Ord_OrderNumber = @OrderNo ";


        /// <summary>
        /// Existence check: a row back means the child order number is already stored.
        /// </summary>
        public const string mstrCheckAlgoOrderExists = "Select Ord_OrderNumber from ALGO_ORDER_CHILD where Ord_OrderNumber = @AlgoOrderNo ";

        #endregion

        #region LifeCycle_Tagging
        /// <summary>
        /// Inserts one allocation row with its columns named. Every listed @ parameter must be
        /// bound.
        /// </summary>
        public const string mstrTcpDnTrdAlloc = "insert into TRD_ALLOC (TRD_ALLOC_INTERNALREFID , TRD_ALLOC_ORDER_NO , TRD_ALLOC_EXCHANGE_ORDER_NO " +
                                                ", TRD_ALLOC_SECURITY_ID , TRD_ALLOC_BS_IND , TRD_ALLOC_PRODUCT_ID , TRD_ALLOC_SERIAL_NO , " +
                                                "TRD_ALLOC_EXCH_ID , TRD_ALLOC_SEGMENT_ID , TRD_ALLOC_OLD_CLIENT_ID , TRD_ALLOC_NEW_CLIENT_ID , TRD_ALLOC_PER , " +
                                                "TRD_ALLOC_QTY , TRD_ALLOC_WAP , TRD_ALLOC_REMARKS , TRD_ALLOC_STATUS , TRD_ALLOC_TIME , " +
                                                "TRD_ALLOC_DLR_ENTITY_ID , TRD_ALLOC_DLR_USER_ID ,  " +
                                                "TRD_ALLOC_CHARGE_PCT " +
                                                " ) values " +
                                                " (" +
                                                " @TRD_ALLOC_INTERNALREFID , @TRD_ALLOC_ORDER_NO , @TRD_ALLOC_EXCHANGE_ORDER_NO , " +
                                                " @TRD_ALLOC_SECURITY_ID , @TRD_ALLOC_BS_IND , @TRD_ALLOC_PRODUCT_ID , @TRD_ALLOC_SERIAL_NO , @TRD_ALLOC_EXCH_ID , @TRD_ALLOC_SEGMENT_ID , " +
                                                " @TRD_ALLOC_OLD_CLIENT_ID , @TRD_ALLOC_NEW_CLIENT_ID , @TRD_ALLOC_PER , @TRD_ALLOC_QTY , @TRD_ALLOC_WAP , @TRD_ALLOC_REMARKS , " +
                                                " @TRD_ALLOC_STATUS , @TRD_ALLOC_TIME , @TRD_ALLOC_DLR_ENTITY_ID , @TRD_ALLOC_DLR_USER_ID , " +
                                                " @TRD_ALLOC_CHARGE_PCT " +
                                                " ) ";

        public const string mstrTcpDnDrvOrders = "insert into DRV_ORDERS ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , " +
                                                  "ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , " +
                                                  "ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , " +
                                                  "ORD_client_id , ORD_buy_sell_ind , ORD_TRANS_CODE , ORD_STATUS , ORD_ProductID , ORD_Origin , ORD_ENTRY_DATE , ORD_order_time , " +
                                                  "ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , " +
                                                  "ORD_ORDER_PRICE , ORD_trigger_Price , ORD_SPREAD_PRICE_DIFF , " +
                                                  "ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , " +
                                                  "ORD_MIT_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_good_till_date , ORD_ACC_CODE , ORD_UM_USER_ID , " +
                                                  "ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , " +
                                                  "ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , " +
                                                  "ORD_REMARKS , ORD_ERROR_CODE , ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , " +
                                                  "ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , " +
                                                  "ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , " +
                                                  "ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_INTERNALREFID , ORD_D2C1FLAG , ORD_RETAILFIFLAG , " +
                                                  "ORD_Reserved , LAST_UPDT_TIME " +
                                                  ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                  " ) values " +
                                                  " (" +
                                                  " @ORD_ORDER_NO , @ORD_SERIAL_NO , @ORD_ORDER_TYPE , @ORD_OPEN_CLOSE , @ORD_COVER_UNCOVER , " +
                                                  " @ORD_LEG_NO , @ORD_SEM_SMST_SECURITY_ID , @ORD_BTM_EMM_MKT_TYPE , @ORD_BTM_BOOK_TYPE , @ORD_EXCH_ID , @ORD_EPM_EM_ENTITY_ID , @ORD_EXCH_ORDER_NO , " +
                                                  " @ORD_client_id , @ORD_buy_sell_ind , @ORD_TRANS_CODE , @ORD_STATUS , @ORD_ProductID , @ORD_Origin , @ORD_ENTRY_DATE , @ORD_order_time , " +
                                                  " @ORD_QTY_ORIGINAL , @ORD_QTY_REMAINING , @ORD_QTY_DISC , @ORD_QTY_DISC_REMAINING , @ORD_QTY_FILLED_TODAY , @ORD_ORDER_PRICE , @ORD_trigger_Price , " +
                                                  " @ORD_SPREAD_PRICE_DIFF , @ORD_DISC_QTY_FLG , @ORD_GTC_FLG , @ORD_DAY_FLG , @ORD_IOC_FLG , @ORD_MIN_FILL_FLG , @ORD_MKT_FLG , @ORD_STOP_LOSS_FLG , " +
                                                  " @ORD_MIT_FLG , @ORD_AON_FLG , @ORD_GOOD_TILL_DAYS , @ORD_good_till_date , @ORD_ACC_CODE , @ORD_UM_USER_ID , " +
                                                  " @ORD_MIN_FILL_QTY , @ORD_SETTLEMENT_DAYS , @ORD_COMPETITOR_PERIOD , @ORD_SOLICITOR_PERIOD , @ORD_PRO_CLIENT , " +
                                                  " @ORD_PARTICIPANT_TYPE , @ORD_PARTICIPANT_CODE , @ORD_COUNTER_BROKER_CODE , @ORD_CUSTODIAN_CODE , @ORD_SETTLER , " +
                                                  " @ORD_REMARKS , @ORD_ERROR_CODE , @ORD_SOURCE_FLG , @ORD_GIVE_UP_FLG , @ORD_TRD_EXCH_TRADE_NO , @ORD_TRD_SERIAL_NO , " +
                                                  " @ORD_TRD_TRANS_CODE , @ORD_TRD_STATUS , @ORD_TRD_TRADE_QTY , @ORD_TRD_TRADE_PRICE , @ORD_TRD_TRADE_TIME , @ORD_TRD_LAST_MODIFY_TIME , " +
                                                  " @ORD_TRD_MODIFYING_CLIENT_ID , @ORD_TRD_SEQ_NO , @ORD_ORD_BOB_BASKET_ORD_NO , @ORD_BOB_BASKET_TYPE , @ORD_CLIENT_SETTLEMENT_TYPE , " +
                                                  " @ORD_INTERNALREFID , @ORD_D2C1FLAG , @ORD_RETAILFIFLAG , @ORD_Reserved , @LAST_UPDT_TIME" +
                                                  ", @ORD_LEG2_PRICE, @ORD_TRAIL_PRICE, @ORD_TRAIL_AMOUNT, @ORD_BOOK_PROFIT, @ORD_AT_ORDER_TYPE, @ORD_TRL_ORD_REFID, @ORD_TRL_AT_MKT_FLAG" +
                                                  " ) ";

        /// <summary>
        /// Inserts one exercise request row, carrying both the requested and the actual quantity.
        /// </summary>
        public const string mstrTcpDnExercise = "Insert into DRV_EXERCISE ( Ex_Int_No  , Ex_Serial_No , Ex_Exch_Id , Ex_sem_smst_security_id , Ex_Expl_Flg , Ex_Btm_Emm_Mkt_Type , " +
                                                "Ex_Client_Id , Ex_Epm_Em_Entity_Id , Ex_Um_User_Id , Ex_ACTUAL_QTY , Ex_Pro_Client , Ex_exercise_type , Ex_Entry_date , Ex_TRANS_CODE , " +
                                                "Ex_Status , Ex_Participant_Id , Ex_Settler_Id , Ex_Remarks , Ex_ERROR_CODE , Ex_confirm_time , Ex_Requested_Qty " +
                                                " ) values" +
                                                " ( " +
                                                " @Ex_Int_No , @Ex_Serial_No , @Ex_Exch_Id , @Ex_sem_smst_security_id , @Ex_Expl_Flg , @Ex_Btm_Emm_Mkt_Type , " +
                                                " @Ex_Client_Id , @Ex_Epm_Em_Entity_Id , @Ex_Um_User_Id , @Ex_ACTUAL_QTY , @Ex_Pro_Client , @Ex_exercise_type , @Ex_Entry_date , @Ex_TRANS_CODE , " +
                                                " @Ex_Status , @Ex_Participant_Id , @Ex_Settler_Id , @Ex_Remarks , @Ex_ERROR_CODE , @Ex_confirm_time , @Ex_Requested_Qty " +
                                                ") ";
        /// <summary>
        /// Equity order insert with named columns, so unlike the positional mstrInsertOrders it
        /// keeps working when ORDERS gains columns. It also sets LAST_UPDT_TIME and the seven
        /// trailing columns.
        /// </summary>
        public const string mstrTcpDnEqOrders = "insert into ORDERS ( ORD_ORDER_NO  , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , " +
                                                "ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_client_id , ORD_buy_sell_ind , ORD_TRANS_CODE , " +
                                                "ORD_STATUS , ORD_ProductID , ORD_Origin , ORD_series , ORD_ENTRY_DATE , ORD_order_time , " +
                                                "ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , " +
                                                "ORD_ORDER_PRICE , ORD_trigger_Price , " +
                                                "ORD_DISC_QTY_FLG , ORD_GTC_FLG , " +
                                                "ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , " +
                                                "ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_good_till_date , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , " +
                                                "ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , " +
                                                "ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , " +
                                                "ORD_REMARKS , ORD_SOURCE_FLG , " +
                                                "ORD_INTERNALREFID , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , " +
                                                "ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SEQ_NO , ORD_TRD_SERIAL_NO , " +
                                                "ORD_BOB_BASKET_TYPE , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_TRD_LAST_MODIFYING_TIME , ORD_MKT_PROTECT_PER , " +
                                                "ORD_CA_CLIENT_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , LAST_UPDT_TIME " +
                                                ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                                                " ) values" +
                                                " ( " +
                                                " @ORD_ORDER_NO , @ORD_SERIAL_NO , @ORD_SEM_SMST_SECURITY_ID , @ORD_BTM_EMM_MKT_TYPE , @ORD_BTM_BOOK_TYPE , @ORD_EXCH_ID , " +
                                                " @ORD_EPM_EM_ENTITY_ID , @ORD_EXCH_ORDER_NO , @ORD_client_id , @ORD_buy_sell_ind , @ORD_TRANS_CODE , @ORD_STATUS , " +
                                                " @ORD_ProductID , @ORD_Origin , @ORD_series , @ORD_ENTRY_DATE , @ORD_order_time , @ORD_QTY_ORIGINAL , " +
                                                " @ORD_QTY_REMAINING , @ORD_QTY_DISC , @ORD_QTY_DISC_REMAINING , @ORD_QTY_FILLED_TODAY , @ORD_ORDER_PRICE , " +
                                                " @ORD_trigger_Price , " +
                                                " @ORD_DISC_QTY_FLG , @ORD_GTC_FLG , " +
                                                " @ORD_DAY_FLG , @ORD_IOC_FLG , @ORD_MIN_FILL_FLG , @ORD_MKT_FLG , @ORD_STOP_LOSS_FLG , @ORD_AON_FLG , " +
                                                " @ORD_GOOD_TILL_DAYS , @ORD_good_till_date , @ORD_AUCTION_NO , @ORD_ACC_CODE , @ORD_UM_USER_ID , " +
                                                " @ORD_MIN_FILL_QTY , @ORD_SETTLEMENT_DAYS , @ORD_COMPETITOR_PERIOD , @ORD_SOLICITOR_PERIOD , @ORD_PRO_CLIENT , " +
                                                " @ORD_PARTICIPANT_TYPE , @ORD_PARTICIPANT_CODE , @ORD_COUNTER_BROKER_CODE , @ORD_CUSTODIAN_CODE , @ORD_SETTLER , " +
                                                " @ORD_REMARKS , @ORD_SOURCE_FLG , @ORD_INTERNALREFID , @ORD_D2C1FLAG , @ORD_RETAILFIFLAG , @ORD_TRD_EXCH_TRADE_NO , " +
                                                " @ORD_TRADE_QTY , @ORD_TRADE_PRICE , @ORD_TRADE_TIME , @ORD_TRD_MODIFYING_CLIENT_ID , @ORD_TRADE_TRANSCODE , @ORD_TRADE_STATUS , " +
                                                " @ORD_TRD_SEQ_NO , @ORD_TRD_SERIAL_NO , @ORD_BOB_BASKET_TYPE , @ORD_BOB_BASKET_ORD_NO , @ORD_Reserved , @ORD_TRD_LAST_MODIFYING_TIME , " +
                                                " @ORD_MKT_PROTECT_PER , @ORD_CA_CLIENT_TYPE , @ORD_CLIENT_SETTLEMENT_TYPE , @LAST_UPDT_TIME" +
                                                ", @ORD_LEG2_PRICE, @ORD_TRAIL_PRICE, @ORD_TRAIL_AMOUNT, @ORD_BOOK_PROFIT, @ORD_AT_ORDER_TYPE, @ORD_TRL_ORD_REFID, @ORD_TRL_AT_MKT_FLAG" +
                                                " ) ";

        /// <summary>
        /// Inserts a full instruction row with its columns named, so the column order here need not
        /// match the table's.
        /// </summary>
        public const string mstrTcpDnOI = "insert into ORDER_INSTRUCTION ( OIB_INSTRUMENT , OIB_SYMBOL , OIB_EXPDATE , OIB_STRIKE_PRICE , OIB_OPTION_TYPE , " +
                                            "OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID , OIB_USER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_SEQNO , " +
                                            "OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SIDE , OIB_QUANTITY , OIB_ORDER_TYPE , OIB_TRIGGER_PRICE  , " +
                                            "OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , " +
                                            "OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAPET ,OIB_VWAPST , OIB_VWAP_START_DATE , OIB_PRODUCT , OIB_PREV_EXEC_QTY , " +
                                            "OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , " +
                                            "OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_DEALER_ID , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , " +
                                            "OIB_BSEBASE_AVG_PRICE , OIB_NSEBASE_AVG_PRICE , OIB_SERIES_ID , OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , " +
                                            "OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_FIX_ALGO_FLG , OIB_EXECUTION_TIME " +
                                            " ) values ( " +
                                            " @OIB_INSTRUMENT , @OIB_SYMBOL , @OIB_EXPDATE , @OIB_STRIKE_PRICE , @OIB_OPTION_TYPE , @OIB_INT_ORDINSTRUCT_ID , @OIB_SL_NO , @OIB_CLORD_ID , @OIB_ORIGCLORD_ID , " +
                                            " @OIB_USER_ID , @OIB_CLIENT_ID , @OIB_TRANSCODE , @OIB_SEQNO , @OIB_STATUS , @OIB_EXCHANGE_ID , @OIB_SECURITY_ID , @OIB_SIDE , @OIB_QUANTITY , " +
                                            " @OIB_ORDER_TYPE , @OIB_TRIGGER_PRICE  , @OIB_PRICE , @OIB_CURRENCY , @OIB_TIMEINFORCE , @OIB_DEALING_INSTRUCTION , @OIB_ERROR_CODE , @OIB_ORDER_RECEIPT_TIME , " +
                                            " @OIB_INT_TRANSACTTIME , @OIB_TRANSACTTIME , @OIB_VWAP_TYPE , @OIB_VWAPET ,@OIB_VWAPST , @OIB_VWAP_START_DATE , @OIB_PRODUCT , @OIB_PREV_EXEC_QTY , " +
                                            " @OIB_NSE_OUT_QTY , @OIB_BSE_OUT_QTY , @OIB_TOT_EXEC_QTY , @OIB_dBseVWAvgPrice , @OIB_dNseVWAvgPrice , @OIB_dAllVWAvgPrice , @OIB_NSEBASE_VOL , " +
                                            " @OIB_BSEBASE_VOL , @OIB_CARRY_FORWARD , @OIB_D2 , @OIB_AVG_PRICE , @OIB_SOURCE_FLAG , @OIB_DEALER_ID , @OIB_SALESTRADER_ID , @OIB_DSALESTRADER_ID , @OIB_DISC_QTY , @OIB_SETTLOR , " +
                                            " @OIB_BSEBASE_AVG_PRICE , @OIB_NSEBASE_AVG_PRICE , @OIB_SERIES_ID , @OIB_NSE_STOP_VOL , @OIB_BSE_STOP_VOL , @OIB_SPREAD_IND , " +
                                            " @OIB_SECURITY_ID1 , @OIB_EXPDATE1 , @OIB_COMB_EXPDATE , @OIB_TOT_EXEC_QTY1 , @OIB_FIX_ALGO_FLG , @OIB_EXECUTION_TIME " +
                                          ") ";

        /// <summary>
        /// The row is found by instruction id and serial, and both are also set from the same
        /// parameters, so the key does not change.
        /// </summary>
        public const string mstrTcpUpdateDnOI = "update ORDER_INSTRUCTION set OIB_INSTRUMENT = @OIB_INSTRUMENT , OIB_SYMBOL = @OIB_SYMBOL , OIB_EXPDATE = @OIB_EXPDATE ," +
                                                " OIB_STRIKE_PRICE = @OIB_STRIKE_PRICE , OIB_OPTION_TYPE = @OIB_OPTION_TYPE , " +
                                            "OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO = @OIB_SL_NO , OIB_CLORD_ID = @OIB_CLORD_ID , OIB_ORIGCLORD_ID = @OIB_ORIGCLORD_ID , " +
                                            "OIB_USER_ID = @OIB_USER_ID , OIB_CLIENT_ID = @OIB_CLIENT_ID , OIB_TRANSCODE = @OIB_TRANSCODE , OIB_SEQNO = @OIB_SEQNO , " +
                                            "OIB_STATUS = @OIB_STATUS , OIB_EXCHANGE_ID = @OIB_EXCHANGE_ID , OIB_SECURITY_ID = @OIB_SECURITY_ID , OIB_SIDE = @OIB_SIDE , " +
                                            "OIB_QUANTITY = @OIB_QUANTITY , OIB_ORDER_TYPE = @OIB_ORDER_TYPE , OIB_TRIGGER_PRICE = @OIB_TRIGGER_PRICE  , " +
                                            "OIB_PRICE = @OIB_PRICE , OIB_CURRENCY = @OIB_CURRENCY , OIB_TIMEINFORCE = @OIB_TIMEINFORCE , " +
                                            "OIB_DEALING_INSTRUCTION = @OIB_DEALING_INSTRUCTION  , OIB_ERROR_CODE = @OIB_ERROR_CODE , " +
                                            "OIB_ORDER_RECEIPT_TIME = @OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME = @OIB_INT_TRANSACTTIME , " +
                                            "OIB_TRANSACTTIME = @OIB_TRANSACTTIME , OIB_VWAP_TYPE = @OIB_VWAP_TYPE , OIB_VWAPET = @OIB_VWAPET , OIB_VWAPST = @OIB_VWAPST , " +
                                            "OIB_VWAP_START_DATE = @OIB_VWAP_START_DATE , OIB_PRODUCT = @OIB_PRODUCT , OIB_PREV_EXEC_QTY = @OIB_PREV_EXEC_QTY , " +
                                            "OIB_NSE_OUT_QTY = @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = @OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY = @OIB_TOT_EXEC_QTY , " +
                                            "OIB_dBseVWAvgPrice = @OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice = @OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice = @OIB_dAllVWAvgPrice , " +
                                            "OIB_NSEBASE_VOL = @OIB_NSEBASE_VOL , OIB_BSEBASE_VOL = @OIB_BSEBASE_VOL , OIB_CARRY_FORWARD = @OIB_CARRY_FORWARD , OIB_D2 = @OIB_D2 , " +
                                            "OIB_AVG_PRICE = @OIB_AVG_PRICE , OIB_SOURCE_FLAG = @OIB_SOURCE_FLAG , OIB_DEALER_ID = @OIB_DEALER_ID , OIB_SALESTRADER_ID = @OIB_SALESTRADER_ID , " +
                                            "OIB_DSALESTRADER_ID = @OIB_DSALESTRADER_ID , OIB_DISC_QTY = @OIB_DISC_QTY , OIB_SETTLOR = @OIB_SETTLOR , " +
                                            "OIB_BSEBASE_AVG_PRICE = @OIB_BSEBASE_AVG_PRICE , OIB_NSEBASE_AVG_PRICE = @OIB_NSEBASE_AVG_PRICE , " +
                                            "OIB_SERIES_ID = @OIB_SERIES_ID , OIB_NSE_STOP_VOL = @OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL = @OIB_BSE_STOP_VOL , OIB_SPREAD_IND = @OIB_SPREAD_IND , " +
                                            "OIB_SECURITY_ID1 = @OIB_SECURITY_ID1 , OIB_EXPDATE1 = @OIB_EXPDATE1 , OIB_COMB_EXPDATE = @OIB_COMB_EXPDATE , " +
                                            "OIB_TOT_EXEC_QTY1 = @OIB_TOT_EXEC_QTY1  , OIB_FIX_ALGO_FLG = @OIB_FIX_ALGO_FLG , OIB_EXECUTION_TIME = @OIB_EXECUTION_TIME " +
                                            " where OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID and OIB_SL_NO = @OIB_SL_NO ";

        // Journal Queries start here
        public const string mstrTcpDnOIJn = "insert into AUDIT_TRAIL ( OIB_INSTRUMENT , OIB_SYMBOL , OIB_EXPDATE , OIB_STRIKE_PRICE , OIB_OPTION_TYPE , " +
                                            "OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID , OIB_USER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , " +
                                            "OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SIDE , OIB_QUANTITY , OIB_ORDER_TYPE , OIB_TRIGGER_PRICE  , " +
                                            "OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , " +
                                            "OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAPET ,OIB_VWAPST , OIB_PRODUCT , OIB_PREV_EXEC_QTY , " +
                                            "OIB_TOT_EXEC_QTY , OIB_CARRY_FORWARD , OIB_DEALER_ID , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_SERIES_ID " +
                                            " ) values ( " +
                                            " @OIB_INSTRUMENT , @OIB_SYMBOL , @OIB_EXPDATE , @OIB_STRIKE_PRICE , @OIB_OPTION_TYPE , @OIB_INT_ORDINSTRUCT_ID , @OIB_SL_NO , @OIB_CLORD_ID , @OIB_ORIGCLORD_ID , " +
                                            " @OIB_USER_ID , @OIB_CLIENT_ID , @OIB_TRANSCODE , @OIB_STATUS , @OIB_EXCHANGE_ID , @OIB_SECURITY_ID , @OIB_SIDE , @OIB_QUANTITY , " +
                                            " @OIB_ORDER_TYPE , @OIB_TRIGGER_PRICE  , @OIB_PRICE , @OIB_CURRENCY , @OIB_TIMEINFORCE , @OIB_DEALING_INSTRUCTION , @OIB_ERROR_CODE , @OIB_ORDER_RECEIPT_TIME , " +
                                            " @OIB_INT_TRANSACTTIME , @OIB_TRANSACTTIME , @OIB_VWAP_TYPE , @OIB_VWAPET ,@OIB_VWAPST , @OIB_PRODUCT , @OIB_PREV_EXEC_QTY , " +
                                            " @OIB_TOT_EXEC_QTY , @OIB_CARRY_FORWARD , @OIB_DEALER_ID , @OIB_SALESTRADER_ID , @OIB_DSALESTRADER_ID , " +
                                            " @OIB_DISC_QTY , @OIB_SETTLOR , @OIB_SERIES_ID " +
                                            ") ";

        /// <summary>
        /// Matches on trans code too, since the audit trail can hold several rows with the same id
        /// and serial.
        /// </summary>
        public const string mstrTcpUpdateDnOIJn = "update AUDIT_TRAIL set OIB_INSTRUMENT = @OIB_INSTRUMENT , OIB_SYMBOL = @OIB_SYMBOL , OIB_EXPDATE = @OIB_EXPDATE ," +
                                                " OIB_STRIKE_PRICE = @OIB_STRIKE_PRICE , OIB_OPTION_TYPE = @OIB_OPTION_TYPE , " +
                                            "OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO = @OIB_SL_NO , OIB_CLORD_ID = @OIB_CLORD_ID , OIB_ORIGCLORD_ID = @OIB_ORIGCLORD_ID , " +
                                            "OIB_USER_ID = @OIB_USER_ID , OIB_CLIENT_ID = @OIB_CLIENT_ID , OIB_TRANSCODE = @OIB_TRANSCODE , " +
                                            "OIB_STATUS = @OIB_STATUS , OIB_EXCHANGE_ID = @OIB_EXCHANGE_ID , OIB_SECURITY_ID = @OIB_SECURITY_ID , OIB_SIDE = @OIB_SIDE , " +
                                            "OIB_QUANTITY = @OIB_QUANTITY , OIB_ORDER_TYPE = @OIB_ORDER_TYPE , OIB_TRIGGER_PRICE = @OIB_TRIGGER_PRICE  , " +
                                            "OIB_PRICE = @OIB_PRICE , OIB_CURRENCY = @OIB_CURRENCY , OIB_TIMEINFORCE = @OIB_TIMEINFORCE , " +
                                            "OIB_DEALING_INSTRUCTION = @OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE = @OIB_ERROR_CODE , " +
                                            "OIB_ORDER_RECEIPT_TIME = @OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME = @OIB_INT_TRANSACTTIME , " +
                                            "OIB_TRANSACTTIME = @OIB_TRANSACTTIME , OIB_VWAP_TYPE = @OIB_VWAP_TYPE , OIB_VWAPET = @OIB_VWAPET , OIB_VWAPST = @OIB_VWAPST , " +
                                            "OIB_PRODUCT = @OIB_PRODUCT , OIB_PREV_EXEC_QTY = @OIB_PREV_EXEC_QTY , OIB_TOT_EXEC_QTY = @OIB_TOT_EXEC_QTY , " +
                                            "OIB_CARRY_FORWARD = @OIB_CARRY_FORWARD , OIB_DEALER_ID = @OIB_DEALER_ID , OIB_SALESTRADER_ID = @OIB_SALESTRADER_ID , " +
                                            "OIB_DSALESTRADER_ID = @OIB_DSALESTRADER_ID , OIB_DISC_QTY = @OIB_DISC_QTY , OIB_SETTLOR = @OIB_SETTLOR , " +
                                            "OIB_SERIES_ID = @OIB_SERIES_ID where OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID and OIB_SL_NO = @OIB_SL_NO and OIB_TRANSCODE = @OIB_TRANSCODE ";
        // Journal Queries start here
        public const string mstrAuditTrail = "insert into AUDIT_TRAIL ( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , " +
                                            "OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT , OIB_SIDE , " +
                                            "OIB_QUANTITY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , " +
                                            "OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAPST , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_TRIGGER_PRICE  ,  OIB_SERIES_ID ) values " +
                                            "( " +
                                            " @OIB_INT_ORDINSTRUCT_ID , @OIB_SL_NO , @OIB_CLORD_ID , @OIB_ORIGCLORD_ID , @OIB_USER_ID , @OIB_DEALER_ID , @OIB_CLIENT_ID , @OIB_TRANSCODE , @OIB_STATUS , " +
                                            " @OIB_EXCHANGE_ID , @OIB_SECURITY_ID , @OIB_SYMBOL , @OIB_INSTRUMENT , @OIB_EXPDATE , @OIB_OPTION_TYPE , @OIB_STRIKE_PRICE , @OIB_PRODUCT , @OIB_SIDE , " +
                                            " @OIB_QUANTITY , @OIB_ORDER_TYPE , @OIB_PRICE , @OIB_CURRENCY , @OIB_TIMEINFORCE , @OIB_DEALING_INSTRUCTION , @OIB_ERROR_CODE , " +
                                            " @OIB_INT_TRANSACTTIME , @OIB_TRANSACTTIME , @OIB_VWAPST , @OIB_SALESTRADER_ID , @OIB_DSALESTRADER_ID , @OIB_TRIGGER_PRICE ,  @OIB_SERIES_ID " +
                                            ")";

        /// <summary>
        /// Appends one system message row. Despite the Update in the name, it always inserts.
        /// </summary>
        public const string mstrTcpUpdateSysMsgMasterDK = "insert into SYSTEM_MESSAGES ( SM_EXCH , SM_CLIENT , SM_SECID , SM_CUSTID , sm_segment , SM_TRANS_CODE , " +
                                            "SM_GENERAL_MESG ) values ( " +
                                            "@SM_EXCH , @SM_CLIENT , @SM_SECID ," +
                                            " @SM_CUSTID , @sm_segment , @SM_TRANS_CODE ," +
                                            "@SM_GENERAL_MESG)";

        /// <summary>
        /// Links one order to a basket with side, client, trans code and status.
        /// </summary>
        public const string mstrTcpDnBsktOrders = "insert into BASKET_ORDERS ( BO_ORDER_NO , BO_BASKET_ID , BO_SIDE , BO_CLIENT_ID , BO_TCODE , BO_STATUS ) " +
                                                    "values ( @BO_ORDER_NO , @BO_BASKET_ID , " +
                                                    "@BO_SIDE , @BO_CLIENT_ID , @BO_TCODE , @BO_STATUS )";

        /// <summary>
        /// Inserts one basket header with creation and update audit columns.
        /// </summary>
        public const string mstrTcpDnBsktMaster = "insert into BASKET_MASTER ( BM_BASKET_ID , BM_BASKET_NAME , BM_BASKET_DESC , BM_BASKET_TYPE ," +
                                                    " BM_MULTILEG , BM_FORUSER , BM_CLIENT_SPEC , BM_CLIENT_ID , BM_PRICE_TYPE , BM_CREATED_BY , BM_CREATED_DATE , " +
                                                    "BM_UPDATED_BY , BM_UPDATED_DATE , BM_STATUS , BM_ORIGIN ) values ( @BM_BASKET_ID , @BM_BASKET_NAME , " +
                                                    "@BM_BASKET_DESC , @BM_BASKET_TYPE , @BM_MULTILEG , @BM_FORUSER , @BM_CLIENT_SPEC , @BM_CLIENT_ID , @BM_PRICE_TYPE , " +
                                                    "@BM_CREATED_BY , @BM_CREATED_DATE , @BM_UPDATED_BY , @BM_UPDATED_DATE , @BM_STATUS , @BM_ORIGIN ) ";

        /// <summary>
        /// Inserts one basket line. BD_SERIAL_NO orders the lines within a basket.
        /// </summary>
        public const string mstrTcpDnBsktDetails = "insert into BASKET_DETAILS ( BD_BASKET_ID , BD_SERIAL_NO , BD_security_id , BD_instrument , BD_symbol , " +
                                                    "BD_expiry_date , BD_strike_price , BD_option_type , BD_BUY_SELL , BD_BOOK_TYPE , BD_qty_pct , BD_price , BD_EXCH_ID ) values ( " +
                                                    "@BD_BASKET_ID , @BD_SERIAL_NO , @BD_security_id , @BD_instrument , @BD_symbol , @BD_expiry_date , @BD_strike_price , @BD_option_type , " +
                                                    "@BD_BUY_SELL , @BD_BOOK_TYPE , @BD_qty_pct , @BD_price , @BD_EXCH_ID ) ";

        /// <summary>
        /// Inserts a position row with cumulative buy and sell quantity and value.
        /// </summary>
        public const string mstrTcpDnMlbNetPos = "insert into MLB_POSITIONS ( POS_ENTITY_ID , POS_SEM_SMT_SECURITY_ID , POS_EXCH_ID , POS_CUM_BUY_QTY , " +
                                                " POS_CUM_SELL_QTY , POS_CUM_BUY_VALUE , POS_CUM_SELL_VALUE , POS_ACC_TYPE ) values ( @POS_ENTITY_ID , " +
                                                " @POS_SEM_SMT_SECURITY_ID , @POS_EXCH_ID , @POS_CUM_BUY_QTY , @POS_CUM_SELL_QTY , @POS_CUM_BUY_VALUE , @POS_CUM_SELL_VALUE , " +
                                                " @POS_ACC_TYPE ) ";
        #endregion

        #region Security Master
        /// <summary>
        /// Lot and multiplier by exchange security id. When that id appears under several
        /// instruments, one row comes back per instrument, which the variant below narrows.
        /// </summary>
        public const string mstrMkLotSEData = "select MKT_LOT,MULTIPLIER_FACTOR from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = @ExchSecId ";

        /// <summary>
        /// Adds the instrument name to the filter, so an exchange security id shared across
        /// instruments resolves to one row.
        /// </summary>
        public const string mstrMultiplierLotSEData = "select MKT_LOT,MULTIPLIER_FACTOR from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = @ExchSecId and INSTRUMENT_NAME = @instrument ";
        public const string mstrSEDetails = "Select SCM_MINIMUM_LOTQTY1,SCM_SECURITY_ID1,SCM_SECURITY_ID2  from SPREAD_CMB_MASTER where  " +
                                              "SCM_INSTRUMENT_NAME1= @InstrumentName and SCM_SYMBOL1 = @SecurityId and SCM_COMB_EXP = @ExpiryDate ";
        /// <summary>
        /// Combined expiries available for an instrument, each once, with the first leg's expiry as
        /// the sort key.
        /// </summary>
        public const string mstrSpreadMaster = "select distinct SCM_COMB_EXP from SPREAD_CMB_MASTER  where SCM_INSTRUMENT_NAME1 = @SCM_INSTRUMENT_NAME1 order by scm_expiry_date1 asc ";

        /// <summary>
        /// Combined expiry together with both leg expiries for an instrument and symbol, sorted by
        /// the first and then the second leg expiry.
        /// </summary>
        public const string mstrSpreadMasterId = "select  distinct SCM_COMB_EXP,scm_expiry_date1,scm_expiry_date2 from SPREAD_CMB_MASTER  " +
                                                  "where SCM_INSTRUMENT_NAME1 = @InstrumentName1 and SCM_SYMBOL1 = @SecurityId order by scm_expiry_date1,scm_expiry_date2 asc";

        /// <summary>
        /// Lot sizes of every security of an instrument, so one row comes back per security.
        /// </summary>
        public const string mstrMkLotLilotsize = "select MKT_LOT from SECURITY_EXCH_MAP where INSTRUMENT_NAME = @InstrumentName";
        /// <summary>
        /// Instrument ids listed on one exchange, each once.
        /// </summary>
        public const string mstrExchLotShareConverter = "select distinct INS_INSTRUMENT_ID from INSTRUMENT_MASTER where INS_EXCH_ID =@Exchange ";

        #endregion

        #region Previous Trades for Set Trade Mod Flag
        /// <summary>
        /// The extra 'EQTY' column tags the segment of the count.
        /// </summary>
        public const string mstrGetEqtyCountPreviousTrades = "select COUNT(*) as count , 'EQTY' as seg from ORDERS as a where ORD_TRD_SERIAL_NO > 0 and a.ORD_BUY_SELL_IND = @lsBuySell ";

        /// <summary>
        /// Counts traded rows of one side whose security has derivative flag 'Y'. Currency uses 'F'
        /// and commodity 'X'.
        /// </summary>
        public const string mstrGetDrvCountPreviousTrades = "select COUNT(*) as count from DRV_ORDERS a,SECURITY_EXCH_MAP  b " +
                                                            "where ORD_TRD_SERIAL_NO > 0  and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='Y'" +
                                                            " and a.ORD_BUY_SELL_IND =@lsBuySell ";

        /// <summary>
        /// Traded-row count for one side in currency orders, using derivative flag 'F'.
        /// </summary>
        public const string mstrGetCdxCountPreviousTrades = "select COUNT(*) as count from CDX_ORDERS a,SECURITY_EXCH_MAP  b " +
                                                            "where ORD_TRD_SERIAL_NO > 0  and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='F'" +
                                                            " and a.ORD_BUY_SELL_IND =@lsBuySell ";

        /// <summary>
        /// Traded-row count for one side in commodity orders, using derivative flag 'X'.
        /// </summary>
        public const string mstrGetCmdCountPreviousTrades = "select COUNT(*) as count from CMD_ORDERS a,SECURITY_EXCH_MAP  b " +
                                                            "where ORD_TRD_SERIAL_NO > 0  and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='X'" +
                                                            " and a.ORD_BUY_SELL_IND =@lsBuySell ";

        /// <summary>
        /// Any row with a trade serial above zero counts. NULL serials fail the first test already.
        /// </summary>
        public const string mstrSetTradeModflagOrdersEqty = "SELECT  count(*)  FROM orders where ORD_TRD_SERIAL_NO > 0   and  ORD_TRD_SERIAL_NO is not null";

        /// <summary>
        /// Derivative form of the traded-row count. A result above zero means at least one row has
        /// a trade serial.
        /// </summary>
        public const string mstrSetTradeModflagOrdersDrv = "SELECT  count(*)  FROM DRV_ORDERS where   ORD_TRD_SERIAL_NO > 0   and  ORD_TRD_SERIAL_NO is not null";

        /// <summary>
        /// Currency derivative form of the traded-row count.
        /// </summary>
        public const string mstrSetTradeModflagOrdersCdx = "SELECT  count(*)  FROM CDX_ORDERS where   ORD_TRD_SERIAL_NO > 0   and  ORD_TRD_SERIAL_NO is not null";
        #endregion 
        /// <summary>
        /// Only status 'R' or 'I', sorted by exchange, then status, then security.
        /// </summary>
        public const string mstrPreOpenSecMaster = "SELECT s.PE_SEM_EXCHID,s.PE_SEM_SMST_SECURITYID,s.PE_SEM_STATUS FROM PRE_OPEN_SECURITY_MASTER s " +
                                                   "WHERE s.PE_SEM_STATUS IN('R','I') order by s.PE_SEM_EXCHID,s.PE_SEM_STATUS,s.PE_SEM_SMST_SECURITYID";

        #region tcpip Entity Bank Details, Client Master and UPI to Database
        /// <summary>
        /// Inserts one bank account row for an entity, including account serial, IFSC code and PAN.
        /// </summary>
        public const string mstrTcpUpdtEntBnkDet = "insert into ENTITY_BANK_DETAILS ( EBD_ACC_NUMBER , EBD_BM_BANK_CODE , EBD_STATUS , EBD_COMPANY_ID , " +
                                                "EBD_ACC_CUSTOMER_ID , EBD_ACC_TYPE , EBD_DEFAULT_AC , EBD_EM_ENTITY_ID , EBD_ACC_SERIAL_NO , EBD_RES_STATUS , EBD_POA_STATUS , EBD_IFSC_CODE , EBD_PAN_NO " +
                                                ") values ( @EBD_ACC_NUMBER , " +
                                                " @EBD_BM_BANK_CODE , @EBD_STATUS , @EBD_COMPANY_ID , @EBD_ACC_CUSTOMER_ID , @EBD_ACC_TYPE , @EBD_DEFAULT_AC , @EBD_EM_ENTITY_ID , " +
                                                " @EBD_ACC_SERIAL_NO , @EBD_RES_STATUS , @EBD_POA_STATUS , @EBD_IFSC_CODE , @EBD_PAN_NO ) ";

        /// <summary>
        /// Inserts one UPI row linking a name to a client's bank account.
        /// </summary>
        public const string mstrTcpUpdtEntUPIDet = "insert into ENTITY_UPI_DETAILS ( EUD_upi_name , EUD_status , EUD_BANK_CODE , EUD_Client_id , EUD_ACC_NUMBER " +
                                                  " ) values ( @EUD_upi_name , " +
                                                  " @EUD_status , @EUD_BANK_CODE , @EUD_Client_id , @EUD_ACC_NUMBER " +
                                                  ") ";

        /// <summary>
        /// Inserts one depository account row for an entity.
        /// </summary>
        public const string mstrTcpUpdtEntDPDet = "insert into ENTITY_DP_DETAILS ( EDD_EM_ENTITY_ID , EDD_DP_CODE , EDD_AC_NO , EDD_AC_TYPE , EDD_DEFAULT_AC , " +
                                                "EDD_AC_STATUS , EDD_RES_STATUS , EDD_POA_STATUS  ) values ( @EDD_EM_ENTITY_ID , " +
                                                " @EDD_DP_CODE , @EDD_AC_NO , @EDD_AC_TYPE , @EDD_DEFAULT_AC , @EDD_AC_STATUS , @EDD_RES_STATUS , @EDD_POA_STATUS " +
                                                " ) ";

        /// <summary>
        /// Inserts a client into the local client master. Its column list is the same as the remote
        /// version's, so one set of bound parameters serves both.
        /// </summary>
        public const string mstrTcpUpdtOWSClientMstr = "Insert into client_master( CM_ENTITY_ID ,CM_NAME ,CM_CLIENT_TYPE ,CM_VERIFICATION_CODE ,ED_DP_AVAIL_STAT_FLG ," +
                                   "cRoundTrimFlg ,ED_DP_HAIRCUT_PCT ,CM_CONTROLLER_ID ,NSE_Eq_Custodian_Id ,NSE_Drv_Custodian_Id ,BSE_Eq_Custodian_Id ," +
                                   "BSE_Drv_Custodian_Id ,Default_Exch ,iDiscQty ,iDecimalPoints ,MARGIN_CC_PRIV_FLAG ,RP_LMT_STRATERGY ,EM_FAMILY_ID ," +
                                   "EM_ACC_TYPE ,EM_EXCH_CLIENT_ID ,EM_RLTN_MNGR ,CM_CA_CLIENT_TYPE , KYC )" +
                                   "values ( @CM_ENTITY_ID ,  @CM_NAME ,  @CM_CLIENT_TYPE ,  @CM_VERIFICATION_CODE ,  @ED_DP_AVAIL_STAT_FLG ,  @cRoundTrimFlg ,  " +
                                   "@ED_DP_HAIRCUT_PCT ,  @CM_CONTROLLER_ID ,  @NSE_Eq_Custodian_Id ,  @NSE_Drv_Custodian_Id ,  @BSE_Eq_Custodian_Id ," +
                                   " @BSE_Drv_Custodian_Id ,  @Default_Exch ,  @iDiscQty ,  @iDecimalPoints ,  @MARGIN_CC_PRIV_FLAG ,  @RP_LMT_STRATERGY ,  " +
                                   "@EM_FAMILY_ID ,  @EM_ACC_TYPE ,  @EM_EXCH_CLIENT_ID ,  @EM_RLTN_MNGR ,  @CM_CA_CLIENT_TYPE ,  @KYC ) ";

        /// <summary>
        /// Same insert aimed at remote_client_master, which GetRemoteClientStrategy reads.
        /// </summary>
        public const string mstrTcpUpdtRemoteClientMstr = "Insert into remote_client_master( CM_ENTITY_ID ,CM_NAME ,CM_CLIENT_TYPE ,CM_VERIFICATION_CODE ,ED_DP_AVAIL_STAT_FLG" +
                                   " ,cRoundTrimFlg " +
                                   ",ED_DP_HAIRCUT_PCT ,CM_CONTROLLER_ID ,NSE_Eq_Custodian_Id ,NSE_Drv_Custodian_Id ,BSE_Eq_Custodian_Id ,BSE_Drv_Custodian_Id " +
                                   ",Default_Exch ,iDiscQty ,iDecimalPoints ,MARGIN_CC_PRIV_FLAG ,RP_LMT_STRATERGY ,EM_FAMILY_ID ," +
                                   "EM_ACC_TYPE ,EM_EXCH_CLIENT_ID ,EM_RLTN_MNGR ,CM_CA_CLIENT_TYPE , KYC )" +                                   
                                   "values ( @CM_ENTITY_ID ,  @CM_NAME ,  @CM_CLIENT_TYPE ,  @CM_VERIFICATION_CODE ,  @ED_DP_AVAIL_STAT_FLG ,  @cRoundTrimFlg , " +
                                   "@ED_DP_HAIRCUT_PCT ,  @CM_CONTROLLER_ID ,  @NSE_Eq_Custodian_Id ,  @NSE_Drv_Custodian_Id ,  @BSE_Eq_Custodian_Id ,  @BSE_Drv_Custodian_Id ,  " +
                                   "@Default_Exch ,  @iDiscQty ,  @iDecimalPoints ,  @MARGIN_CC_PRIV_FLAG ,  @RP_LMT_STRATERGY ,  @EM_FAMILY_ID ,  @EM_ACC_TYPE ,  " +
                                   "@EM_EXCH_CLIENT_ID ,  @EM_RLTN_MNGR ,  @CM_CA_CLIENT_TYPE ,  @KYC ) ";

        /// <summary>
        /// Stores up to two holder names against a UCC and client id.
        /// </summary>
        public const string mstrTcpUpdtMEH = "insert into REGISTERED_HOLDERS_DETAILS ( UCC , CLIENT_ID , HOLDER_NAME_1, HOLDER_NAME_2 ) " +
                                             "values ( @UCC , " +
                                             " @CLIENT_ID , @HOLDER_NAME_1 , @HOLDER_NAME_2 ) ";

        /// <summary>
        /// Inserts one brokerage scheme line for a segment, with all its rate and flag columns.
        /// </summary>
        public const string mstrTcpUpdtBrokerageDet = "insert into BROKERAGE_SCHEME_DETAILS ( BD_SCHEME_ID , BD_SEGMENT , BD_GST , BD_STT , BD_STO , BD_ETO , " +
                                               "BD_SD , BD_BUY , BD_SELL , BD_SQR_OFF_BUY , BD_SQR_OFF_SELL , BD_OPT_BROKERAGE_FLAG , BD_MIN_BROKERAGE_VALUE , " +
                                               "BD_OPT_LOT_BROKERAGE_VALUE , BD_BUY_FIX_BROKERAGE , BD_SELL_FIX_BROKERAGE , BD_BUY_SQUARED_OFF_FIX_BROKERAGE , " +
                                               "BD_SELL_SQUARED_OFF_FIX_BROKERAGE, BD_OPTION_STT_BROKERAGE, BD_BSE_STT_BROKERAGE, BD_BROKERAGE_TYPE, BD_FLAT_BROKERAGE_VALUE, BD_EMARGIN_BROKERAGE  " +
                                               " ) values ( " +
                                              " @BD_SCHEME_ID , @BD_SEGMENT , @BD_GST , @BD_STT , @BD_STO , @BD_ETO , @BD_SD , @BD_BUY , @BD_SELL , @BD_SQR_OFF_BUY , " +
                                               " @BD_SQR_OFF_SELL , @BD_OPT_BROKERAGE_FLAG , @BD_MIN_BROKERAGE_VALUE , @BD_OPT_LOT_BROKERAGE_VALUE , @BD_BUY_FIX_BROKERAGE , @BD_SELL_FIX_BROKERAGE , " +
                                               "@BD_BUY_SQUARED_OFF_FIX_BROKERAGE , @BD_SELL_SQUARED_OFF_FIX_BROKERAGE, @BD_OPTION_STT_BROKERAGE, @BD_BSE_STT_BROKERAGE, @BD_BROKERAGE_TYPE, @BD_FLAT_BROKERAGE_VALUE, @BD_EMARGIN_BROKERAGE " +
                                               ") ";
        #endregion

        #region Queries when BSECM Server is connected
        /// <summary>
        /// Whole remote client master.
        /// </summary>
        public const string mstrGetRemoteCltMaster = "SELECT * FROM REMOTE_CLIENT_MASTER ";

        /// <summary>
        /// Every derivative order row, each version.
        /// </summary>
        public const string mstrGetCustodianIdDrv = "Select * from DRV_ORDERS";

        /// <summary>
        /// Every currency derivative order row.
        /// </summary>
        public const string mstrGetCustodianIdCdx = "Select * from CDX_ORDERS";
        /// <summary>
        /// Every equity order row, each version.
        /// </summary>
        public const string mstrGetCustodianId = "Select * from ORDERS";
        #endregion

        public const string mstrGetOrdDtlsByTradeSLNo = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_TRD_SERIAL_NO = @ORD_SERIAL_NO ";

        /// <summary>
        /// Derivative version of the trade-serial read.
        /// </summary>
        public const string mstrGetDrvOrdDtlsByTradeSLNo = "SELECT * FROM DRV_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_TRD_SERIAL_NO = @ORD_SERIAL_NO ";

        /// <summary>
        /// Currency derivative version of the trade-serial read.
        /// </summary>
        public const string mstrGetCDXOrdDtlsByTradeSLNo = "SELECT * FROM CDX_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_TRD_SERIAL_NO = @ORD_SERIAL_NO ";

        /// <summary>
        /// This is static, not const, because it embeds today's date. The date is fixed once, when
        /// the class is first used, so a process still running after midnight keeps the earlier
        /// date. The # delimiters mark date literals. Only strategy rows of types '4' and '5' not
        /// created on that date are removed, from both tables.
        /// </summary>
        public static string mstrInitARBTGTable = "DELETE FROM ARBTG_STRATEGY Where ARBTG_TYPE in ('4' , '5') and ARBTG_CREATE_DATE <> #" + String.Format("{0:dd MMM yyyy}", DateTime.Now) + "#;" +
                                                 "DELETE FROM ARBTG_WTCH_TAB Where ARBTG_WTCH_ARBTG_TYPE in ('4' , '5') and ARBTG_WTCH_CREATE_DATE <> #" + String.Format("{0:dd MMM yyyy}", DateTime.Now) + "#";

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal once placed between
        /// quotes. A null value returns null, and string concatenation then adds nothing between
        /// the quotes.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Example: the input a'b becomes a''b, which inside quotes reads back as a'b. Other
            // characters pass through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Pending rows of one order on one exchange, read with inline SQL rather than a bound
        /// parameter.
        /// </summary>
        public static DataTable GetSLNoPendOrd(double orderNO, string exch)
        {
            // This empty table is replaced by the reader's result below, so it is returned only if
            // that assignment is never reached.
            DataTable dtPendRecs = new DataTable();
            // The order number goes in unquoted as a number. Only the exchange is quoted and
            // escaped. The result can hold several rows for the order.
            string querystring = "Select *  from PENDING_ORDERS WHERE ORD_ORDER_NO = " + orderNO + " and ORD_EXCH_ID = '" + EscapeSqlText(exch) + "' ";

            // Runs through the shared static database object on clsBALCommon, so this call uses
            // whatever connection state that object holds.
            dtPendRecs = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);

            // Returns the reader's table as is. Callers check its row count before using it.
            return dtPendRecs;
        }

        /// <summary>
        /// Highest serial of an order on one exchange, with no status or trans code filter.
        /// </summary>
        public static DataTable GetSLNoOrd(double orderNO, string exch)
        {
            // Discarded once the reader's result is assigned below.
            DataTable dtord = new DataTable();
            // Returns one row with a single unnamed column. It is DBNull when the order has no row
            // for that exchange.
            string querystring = "SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_ORDER_NO = " + orderNO + " AND ORD_EXCH_ID = '" + EscapeSqlText(exch) + "' ";

            // Same shared reader as the other helpers.
            dtord = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);
            // A caller reads the value from the first cell and must test it for DBNull before
            // converting it.
            return dtord;
        }

        /// <summary>
        /// Latest confirmed version of an order on one exchange, with all columns.
        /// </summary>
        public static DataTable GetLastConfOrdDtls(double orderNO, string exch)
        {
            // Replaced by the reader's result below.
            DataTable dtord = new DataTable();
            // The inner MAX also keeps only status 'C' rows. The result is the latest confirmed
            // row even when a later, unconfirmed row exists. It is empty when the order was never
            // confirmed on that exchange.
            string querystring = "SELECT * FROM ORDERS WHERE ORD_STATUS = 'C' AND ORD_ORDER_NO = " + orderNO + " AND ORD_EXCH_ID = '" + EscapeSqlText(exch) + "' " +
                                 "AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_STATUS = 'C' " +
                                 "AND ORD_ORDER_NO = " + orderNO + " AND ORD_EXCH_ID = '" + EscapeSqlText(exch) + "' )";

            // The order number and exchange appear twice in the text, once outside and once inside
            // the subquery, with the same values.
            dtord = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);

            // Returned as is, possibly empty.
            return dtord;
        }

        /// <summary>
        /// Latest version of an order on one exchange, whatever its status.
        /// </summary>
        public static DataTable GetMaxOrdDtls(double orderNO, string exch)
        {
            // Replaced by the reader's result below.
            DataTable dtord = new DataTable();
            // Both the outer query and the inner MAX filter on the exchange, so an order number
            // reused on another exchange does not hide this one's latest row.
            string querystring = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = " + orderNO + " and ORD_EXCH_ID = '" + EscapeSqlText(exch) + "' " +
                                 "and  ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_ORDER_NO = " + orderNO +
                                 " AND ORD_EXCH_ID = '" + EscapeSqlText(exch) + "') ";

            // Shared reader, as in the other helpers.
            dtord = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);

            // Empty when the order has no row on that exchange.
            return dtord;
        }

        #region Holders and DP Details table
        /// <summary>
        /// Whole holder table, with no filter, no ORDER BY and no arguments.
        /// </summary>
        public static DataTable GetRegisteredHolders()
        {
            // Replaced by the reader's result below.
            DataTable dtord = new DataTable();
            // Fixed text with no arguments, so nothing needs quoting.
            string querystring = "SELECT * from REGISTERED_HOLDERS_DETAILS ";

            // Runs through the shared reader.
            dtord = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);

            // One row per stored holder record.
            return dtord;
        }

        /// <summary>
        /// Depository codes whose name matches exactly. The comparison follows the database's own
        /// text comparison rules.
        /// </summary>
        public static DataTable GetDpCode(string lsDpName)
        {
            // Replaced by the reader's result below.
            DataTable dtord = new DataTable();
            // Can return several rows when several codes share the name. The distinct version
            // below collapses repeated codes.
            string querystring = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + EscapeSqlText(lsDpName) + "'";

            // Runs through the shared reader.
            dtord = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);

            // Empty when no depository has that name.
            return dtord;
        }

        /// <summary>
        /// Same lookup as GetDpCode, but each code appears once.
        /// </summary>
        public static DataTable GetDistinctDpCode(string lsDpName)
        {
            // Replaced by the reader's result below.
            DataTable dtord = new DataTable();
            // Escaped in the same way as the non-distinct version, so the two differ only by
            // DISTINCT.
            string querystring = "SELECT DISTINCT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + EscapeSqlText(lsDpName) + "'";

            // Runs through the shared reader.
            dtord = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);

            // One row per distinct code.
            return dtord;
        }
        #endregion Holders and DP Details table

        /// <summary>
        /// Client type and limit strategy from the local client master.
        /// </summary>
        public static DataTable GetClientStrategy(String lsclientId)
        {
            // Replaced by the reader's result below.
            DataTable dt_ClientStrategy = new DataTable();

            // At most one row per client id is expected. An unknown client gives an empty table.
            string querystring = "Select CM_CLIENT_TYPE,RP_LMT_STRATERGY from Client_Master where CM_ENTITY_ID='" + EscapeSqlText(lsclientId) + "'";

            // Runs through the shared reader.
            dt_ClientStrategy = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);
            // The caller reads CM_CLIENT_TYPE and RP_LMT_STRATERGY from the first row when there
            // is one.
            return dt_ClientStrategy;
        }

        /// <summary>
        /// Same two columns for a client held in the remote client master.
        /// </summary>
        public static DataTable GetRemoteClientStrategy(String lsclientId)
        {
            // Replaced by the reader's result below.
            DataTable dt_ClientStrategy = new DataTable();

            // The same text as the local version, with only the table name changed, so the results
            // have the same columns.
            string querystring = "Select CM_CLIENT_TYPE,RP_LMT_STRATERGY from Remote_Client_Master where CM_ENTITY_ID='" + EscapeSqlText(lsclientId) + "'";

            // Runs through the shared reader.
            dt_ClientStrategy = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(querystring);
            // Empty when the client is not in the remote table.
            return dt_ClientStrategy;
        }
    }
}
