/*
 * Builds SQL INSERT statements for order rows as plain strings from the fields of a CMD_ORDERS
 * value, and leaves running them to the caller. Two builders write to CMD_ORDERS and one writes to
 * PENDING_CMD_ORDERS. The two full builders first read instrument details for the order's security
 * from SECURITY_EXCH_MAP into the struct's own fields, so those columns are written together with
 * the order. The rejection builder writes a shorter column set and takes the transaction code and
 * status as arguments. Every quoted text value passes through Lit, while numeric values are joined
 * in bare.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
   public partial class DbUpdate
    {
        #region Order master
      public partial struct CMD_ORDERS
      {
            /// <summary>
            /// Returns an INSERT for CMD_ORDERS with a reduced column set. It has no instrument
            /// columns, no ORD_ERROR_CODE, no ORD_D2C1FLAG or ORD_RETAILFIFLAG, no ORD_TRD_* or
            /// basket columns, and no ORD_Reserved or LAST_UPDT_TIME, so the table fills those on
            /// its own terms. ORD_TRANS_CODE and ORD_STATUS come from the transcode and status
            /// arguments, not from the struct's fields, which are left unchanged. Unlike the two
            /// builders below, it makes no database call.
            /// </summary>
            public string InsertCmdOrdForRej(int transcode, string status)
            {
                // Columns and values are paired by position: the nth value lands in the nth
                // column. Adding, removing or moving a column needs the same change at the same
                // place in the values part, or the insert fails or data goes to the wrong column.
                // In this list ORD_PRODUCTID and ORD_ORIGIN come before ORD_INTERNALREFID, which
                // is the reverse of the full builders, so lists must not be copied between them as
                // they stand.
                string sql = "insert into CMD_ORDERS ( "
                 + @"ORD_ORDER_NO, 
                ORD_SERIAL_NO, 
                ORD_ORDER_TYPE,
				ORD_OPEN_CLOSE,
				ORD_COVER_UNCOVER,
				ORD_LEG_NO,
				ORD_SEM_SMST_SECURITY_ID,
				ORD_BTM_EMM_MKT_TYPE,
				ORD_BTM_BOOK_TYPE,
				ORD_EXCH_ID,
				ORD_EPM_EM_ENTITY_ID,
				ORD_EXCH_ORDER_NO,
				ORD_CLIENT_ID,
				ORD_BUY_SELL_IND,					
				ORD_TRANS_CODE,
				ORD_STATUS,
				ORD_ENTRY_DATE,
				ORD_ORDER_TIME,
				ORD_QTY_ORIGINAL,
				ORD_QTY_REMAINING,
				ORD_QTY_DISC,
				ORD_QTY_DISC_REMAINING,
				ORD_QTY_FILLED_TODAY,
				ORD_ORDER_PRICE,
				ORD_TRIGGER_PRICE,
				ORD_SPREAD_PRICE_DIFF,
                ORD_DISC_QTY_FLG,
				ORD_GTC_FLG,
				ORD_DAY_FLG,
				ORD_IOC_FLG,
				ORD_MIN_FILL_FLG,
				ORD_MKT_FLG,
				ORD_STOP_LOSS_FLG,
				ORD_MIT_FLG,
				ORD_AON_FLG,
				ORD_GOOD_TILL_DAYS,
				ORD_GOOD_TILL_DATE,
				ORD_ACC_CODE,
				ORD_UM_USER_ID,
				ORD_MIN_FILL_QTY,
				ORD_SETTLEMENT_DAYS,
				ORD_COMPETITOR_PERIOD,
				ORD_SOLICITOR_PERIOD,
				ORD_PRO_CLIENT,
				ORD_PARTICIPANT_TYPE,
				ORD_PARTICIPANT_CODE,
				ORD_COUNTER_BROKER_CODE,
				ORD_CUSTODIAN_CODE,
				ORD_SETTLER,
				ORD_REMARKS,
				ORD_SOURCE_FLG,
				ORD_GIVE_UP_FLG,
				ORD_PRODUCTID,
				ORD_ORIGIN,
                ORD_CLIENT_SETTLEMENT_TYPE,
				ORD_INTERNALREFID,
                ORD_LEG2_PRICE,
                ORD_TRAIL_PRICE,
                ORD_TRAIL_AMOUNT,
                ORD_BOOK_PROFIT,
                ORD_AT_ORDER_TYPE,
                ORD_TRL_ORD_REFID,
                ORD_TRL_AT_MKT_FLAG) "
                 + @"values ( " + ORD_ORDER_NO + ", "
                                 + ORD_SERIAL_NO + ", " + "'" + Lit(ORD_ORDER_TYPE) + "', "
                                 + "'" + Lit(ORD_OPEN_CLOSE) + "', "
                                 + "'" + Lit(ORD_COVER_UNCOVER) + "', "
                                 + "'" + Lit(ORD_LEG_NO) + "', "
                                 + "'" + Lit(ORD_SEM_SMST_SECURITY_ID) + "', "
                                 + "'" + Lit(ORD_BTM_EMM_MKT_TYPE) + "', "
                                 + "'" + Lit(ORD_BTM_BOOK_TYPE) + "', "
                                 + "'" + Lit(ORD_EXCH_ID) + "', "
                                 + "'" + Lit(ORD_EPM_EM_ENTITY_ID) + "', "
                                 + "'" + Lit(ORD_EXCH_ORDER_NO) + "', "
                                 + "'" + Lit(ORD_CLIENT_ID) + "', "
                                 + "'" + Lit(ORD_BUY_SELL_IND) + "', "
                                 + "" + transcode + ", "//ORD_TRANS_CODE
                                 + "'" + Lit(status) + "', "
                                 + "'" + Lit(ORD_ENTRY_DATE) + "', "
                                 + "'" + Lit(ORD_ORDER_TIME) + "', "
                                 + "" + ORD_QTY_ORIGINAL + ", "
                                 + "" + ORD_QTY_REMAINING + ", "
                                 + "" + ORD_QTY_DISC + ", "
                                 + "" + ORD_QTY_DISC_REMAINING + ", "
                                 + "" + ORD_QTY_FILLED_TODAY + ", "
                                 + "" + ORD_ORDER_PRICE + ", "
                                 + "" + ORD_TRIGGER_PRICE + ", "
                                 + "" + ORD_SPREAD_PRICE_DIFF + ", "
                                 + "" + ORD_DISC_QTY_FLG + ", "
                                 + "" + ORD_GTC_FLG + ", "
                                 + "" + ORD_DAY_FLG + ", "
                                 + "" + ORD_IOC_FLG + ", "
                                 + "" + ORD_MIN_FILL_FLG + ", "
                                 + "" + ORD_MKT_FLG + ", "
                                 + "" + ORD_STOP_LOSS_FLG + ", "
                                 + "" + ORD_MIT_FLG + ", "
                                 + "" + ORD_AON_FLG + ", "
                                 + "" + ORD_GOOD_TILL_DAYS + ", "
                                 + "'" + Lit(ORD_GOOD_TILL_DATE) + "', "
                                 + "'" + Lit(ORD_ACC_CODE) + "', "
                                 + "'" + Lit(ORD_UM_USER_ID) + "', "
                                 + "" + ORD_MIN_FILL_QTY + ", "
                                 + "" + ORD_SETTLEMENT_DAYS + ", "
                                 + "" + ORD_COMPETITOR_PERIOD + ", "
                                 + "" + ORD_SOLICITOR_PERIOD + ", "
                                 + "'" + Lit(ORD_PRO_CLIENT) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_TYPE) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_CODE) + "', "
                                 + "'" + Lit(ORD_COUNTER_BROKER_CODE) + "', "
                                 + "'" + Lit(ORD_CUSTODIAN_CODE) + "', "
                                 + "'" + Lit(ORD_SETTLER) + "', "
                                 + "'" + Lit(ORD_REMARKS) + "', "
                                 + "'" + Lit(ORD_SOURCE_FLG) + "', "
                                 + "'" + Lit(ORD_GIVE_UP_FLG) + "', "
                                 + "'" + Lit(ORD_PRODUCTID) + "', "
                                 + "'" + Lit(ORD_ORIGIN) + "', "
                                 + "" + ORD_CLIENT_SETTLEMENT_TYPE + ", "
                                 + "" + ORD_INTERNALREFID
                                  + "," + ORD_LEG2_PRICE
                                  + ","  + ORD_TRAIL_PRICE 
                                  + ","  + ORD_TRAIL_AMOUNT 
                                  + ","  + ORD_BOOK_PROFIT 
                                  + "," + ORD_AT_ORDER_TYPE 
                                  + ","  + ORD_TRL_ORD_REFID 
                                  +", '" + Lit(ORD_TRL_AT_MKT_FLAG) 
                                  + "') ";
                // Only the text is returned; the caller runs it. With transcode 2073 and status O,
                // the values hold 2073 bare and 'O' quoted.
                return sql;
            }
            /// <summary>
            /// Runs the SECURITY_EXCH_MAP lookup, stores the instrument details on the struct, and
            /// then returns the full CMD_ORDERS INSERT, including error-code, trade, basket and
            /// reserved columns. Transaction code and status come from the struct's own fields.
            /// Because CMD_ORDERS is a struct, the field assignments change the value this method
            /// is invoked on, on top of returning the text.
            /// </summary>
            public string InsertCmdOrd()
            {
                // Looks up the security by ORD_SEM_SMST_SECURITY_ID. A null id becomes an empty
                // string, and single quotes are doubled the same way Lit does it, so AB'C is sent
                // as 'AB''C'. The query returns a DataTable.
                DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", @"SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + (ORD_SEM_SMST_SECURITY_ID ?? "").Replace("'", "''") + "'");
                // When no row matches, the five instrument fields keep whatever they held before
                // the call: null strings and zero on a fresh value, or a previous order's values
                // if the struct is reused. Lit then writes null strings as ''. When several rows
                // match, only the first is used.
                if (dt.Rows.Count > 0)
                {
                    // If a column holds a database null, its DBNull value's ToString gives an
                    // empty string, so text columns that are null in the map become '' in the
                    // insert rather than throwing.
                    INSTRUMENT = dt.Rows[0]["INSTRUMENT_NAME"].ToString();
                    SYMBOL = dt.Rows[0]["SYMBOL"].ToString();
                    EXPIRY_DATE = dt.Rows[0]["EXPIRY_DATE"].ToString();
                    // This is an unboxing cast, so the STRIKE_PRICE column must come back as a
                    // double. A DBNull, or another boxed type such as decimal or long, throws
                    // InvalidCastException, and no SQL is returned.
                    STRIKE_PRICE = (double)dt.Rows[0]["STRIKE_PRICE"];
                    // From this point all five instrument fields reflect the matched row. The
                    // insert below reads them back from the struct rather than from the DataTable.
                    OPTION_TYPE = dt.Rows[0]["OPTION_TYPE"].ToString();
                }
                // Pairs columns and values by position, like the rejection builder, but with more
                // columns. ORD_INTERNALREFID precedes ORD_PRODUCTID here. STRIKE_PRICE,
                // ORD_ERROR_CODE, the ORD_TRD_* numbers and LAST_UPDT_TIME go in unquoted, so
                // their ToString text must already read as a valid SQL value. ORD_TRL_AT_MKT_FLAG
                // is the only quoted value after ORD_Reserved.
                return "insert into CMD_ORDERS ( "
                    + @"ORD_ORDER_NO,ORD_SERIAL_NO, ORD_ORDER_TYPE,
				ORD_OPEN_CLOSE,
				ORD_COVER_UNCOVER,
				ORD_LEG_NO,
				ORD_SEM_SMST_SECURITY_ID,
                INSTRUMENT,
				SYMBOL,
                EXPIRY_DATE,
				STRIKE_PRICE,
                OPTION_TYPE,
                ORD_BTM_EMM_MKT_TYPE,
				ORD_BTM_BOOK_TYPE,
				ORD_EXCH_ID,
				ORD_EPM_EM_ENTITY_ID,
				ORD_EXCH_ORDER_NO,
				ORD_CLIENT_ID,
				ORD_BUY_SELL_IND,					
				ORD_TRANS_CODE,
				ORD_STATUS,
				ORD_ENTRY_DATE,
				ORD_ORDER_TIME,
				ORD_QTY_ORIGINAL,
				ORD_QTY_REMAINING,
				ORD_QTY_DISC,
				ORD_QTY_DISC_REMAINING,
				ORD_QTY_FILLED_TODAY,
				ORD_ORDER_PRICE,
				ORD_TRIGGER_PRICE,
				ORD_SPREAD_PRICE_DIFF,
                ORD_DISC_QTY_FLG,
				ORD_GTC_FLG,
				ORD_DAY_FLG,
				ORD_IOC_FLG,
				ORD_MIN_FILL_FLG,
				ORD_MKT_FLG,
				ORD_STOP_LOSS_FLG,
				ORD_MIT_FLG,
				ORD_AON_FLG,
				ORD_GOOD_TILL_DAYS,
				ORD_GOOD_TILL_DATE,
				ORD_ACC_CODE,
				ORD_UM_USER_ID,
				ORD_MIN_FILL_QTY,
				ORD_SETTLEMENT_DAYS,
				ORD_COMPETITOR_PERIOD,
				ORD_SOLICITOR_PERIOD,
				ORD_PRO_CLIENT,
				ORD_PARTICIPANT_TYPE,
				ORD_PARTICIPANT_CODE,
				ORD_COUNTER_BROKER_CODE,
				ORD_CUSTODIAN_CODE,
				ORD_SETTLER,
				ORD_REMARKS,
				ORD_ERROR_CODE,
				ORD_SOURCE_FLG,
				ORD_GIVE_UP_FLG,
                ORD_D2C1FLAG, 
                ORD_RETAILFIFLAG, 
				ORD_INTERNALREFID,
				ORD_PRODUCTID,
				ORD_ORIGIN,
				ORD_TRD_EXCH_TRADE_NO,
				ORD_TRD_SERIAL_NO,
				ORD_TRD_TRANS_CODE,
				ORD_TRD_STATUS,
				ORD_TRD_TRADE_QTY,
				ORD_TRD_TRADE_PRICE,
				ORD_TRD_TRADE_TIME,
				ORD_TRD_LAST_MODIFY_TIME,
				ORD_TRD_MODIFYING_CLIENT_ID,
				ORD_TRD_SEQ_NO,
				ORD_BOB_BASKET_ORD_NO,
				ORD_BOB_BASKET_TYPE,
                ORD_CLIENT_SETTLEMENT_TYPE,
				ORD_Reserved,LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) "
                    + @"values ( " + ORD_ORDER_NO + ", "+ORD_SERIAL_NO+", "+"'" + Lit(ORD_ORDER_TYPE) + "', "
                                 + "'" + Lit(ORD_OPEN_CLOSE) + "', "
                                 + "'" + Lit(ORD_COVER_UNCOVER) + "', "
                                 + "'" + Lit(ORD_LEG_NO) + "', "
                                 + "'" + Lit(ORD_SEM_SMST_SECURITY_ID) + "', "
                                 + "'" + Lit(INSTRUMENT) + "', "
                                 + "'" + Lit(SYMBOL) + "', "
                                 + "'" + Lit(EXPIRY_DATE) + "', "
                                 + "" + STRIKE_PRICE + ", "
                                 + "'" + Lit(OPTION_TYPE) + "', "
                                 + "'" + Lit(ORD_BTM_EMM_MKT_TYPE) + "', "
                                 + "'" + Lit(ORD_BTM_BOOK_TYPE) + "', "
                                 + "'" + Lit(ORD_EXCH_ID) + "', "
                                 + "'" + Lit(ORD_EPM_EM_ENTITY_ID) + "', "
                                 + "'" + Lit(ORD_EXCH_ORDER_NO) + "', "
                                 + "'" + Lit(ORD_CLIENT_ID) + "', "
                                 + "'" + Lit(ORD_BUY_SELL_IND) + "', "
                                 + "" + ORD_TRANS_CODE + ", "//ORD_TRANS_CODE
                                 + "'" + Lit(ORD_STATUS)  + "', "
                                 + "'" + Lit(ORD_ENTRY_DATE) + "', "
                                 + "'" + Lit(ORD_ORDER_TIME) + "', "
                                 + "" + ORD_QTY_ORIGINAL + ", "
                                 + "" + ORD_QTY_REMAINING + ", "
                                 + "" + ORD_QTY_DISC + ", "
                                 + "" + ORD_QTY_DISC_REMAINING + ", "
                                 + "" + ORD_QTY_FILLED_TODAY + ", "
                                 + "" + ORD_ORDER_PRICE + ", "
                                 + "" + ORD_TRIGGER_PRICE + ", "
                                 + "" + ORD_SPREAD_PRICE_DIFF + ", "
                                 + "" + ORD_DISC_QTY_FLG + ", "
                                 + "" + ORD_GTC_FLG + ", "
                                 + "" + ORD_DAY_FLG + ", "
                                 + "" + ORD_IOC_FLG + ", "
                                 + "" + ORD_MIN_FILL_FLG + ", "
                                 + "" + ORD_MKT_FLG + ", "
                                 + "" + ORD_STOP_LOSS_FLG + ", "
                                 + "" + ORD_MIT_FLG + ", "
                                 + "" + ORD_AON_FLG + ", "
                                 + "" + ORD_GOOD_TILL_DAYS + ", "
                                 + "'" + Lit(ORD_GOOD_TILL_DATE) + "', "
                                 + "'" + Lit(ORD_ACC_CODE) + "', "
                                 + "'" + Lit(ORD_UM_USER_ID) + "', "
                                 + "" + ORD_MIN_FILL_QTY + ", "
                                 + "" + ORD_SETTLEMENT_DAYS + ", "
                                 + "" + ORD_COMPETITOR_PERIOD + ", "
                                 + "" + ORD_SOLICITOR_PERIOD + ", "
                                 + "'" + Lit(ORD_PRO_CLIENT) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_TYPE) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_CODE) + "', "
                                 + "'" + Lit(ORD_COUNTER_BROKER_CODE) + "', "
                                 + "'" + Lit(ORD_CUSTODIAN_CODE) + "', "
                                 + "'" + Lit(ORD_SETTLER) + "', "
                                 + "'" + Lit(ORD_REMARKS) + "', "
                                 + "" + ORD_ERROR_CODE + ", "
                                 + "'" + Lit(ORD_SOURCE_FLG) + "', "
                                 + "'" + Lit(ORD_GIVE_UP_FLG) + "', "
                                 + "'" + Lit(ORD_D2C1FLAG) + "', "
                                 + "'" + Lit(ORD_RETAILFIFLAG) + "', "
                                 + "" + ORD_INTERNALREFID + ", "
                                 + "'" + Lit(ORD_PRODUCTID) + "', "
                                 + "'" + Lit(ORD_ORIGIN) + "', "
                                 + "" + ORD_TRD_EXCH_TRADE_NO + ", "
                                 + "" + ORD_TRD_SERIAL_NO + ", "
                                 + "" + ORD_TRD_TRANS_CODE + ", "
                                 + "'" + Lit(ORD_TRD_STATUS) + "', "
                                 + "" + ORD_TRD_TRADE_QTY + ", "
                                 + "" + ORD_TRD_TRADE_PRICE + ", "
                                 + "'" + Lit(ORD_TRD_TRADE_TIME) + "', "
                                 + "'" + Lit(ORD_TRD_LAST_MODIFY_TIME) + "', "
                                 + "'" + Lit(ORD_TRD_MODIFYING_CLIENT_ID) + "', "
                                 + "" + ORD_TRD_SEQ_NO + ", "
                                 + "" + ORD_BOB_BASKET_ORD_NO + ", "
                                 + "'" + Lit(ORD_BOB_BASKET_TYPE) + "', "
                                 + "" + ORD_CLIENT_SETTLEMENT_TYPE + ", "
                                 + "'" + Lit(ORD_Reserved) + "', " + LAST_UPDT_TIME
                + "," + ORD_LEG2_PRICE
                + ","+ORD_TRAIL_PRICE 
                                + ","+ORD_TRAIL_AMOUNT 
                                + ","+ORD_BOOK_PROFIT 
                                + "," + ORD_AT_ORDER_TYPE 
                                + ","+ORD_TRL_ORD_REFID 
                                +",'" + Lit(ORD_TRL_AT_MKT_FLAG) 
                                + "') ";
            }

            /// <summary>
            /// Does the same lookup and builds the same column list and values as InsertCmdOrd, but
            /// inserts into PENDING_CMD_ORDERS. The two lists are identical, so a column change
            /// made in one leaves the two tables' inserts out of step unless it is made in both.
            /// Like InsertCmdOrd, it writes the looked-up instrument details onto the struct it is
            /// called on.
            /// </summary>
            public string InsertCmdPendOrd()
            {       
                // Uses the same keyed query and escaping as InsertCmdOrd: a null security id is
                // searched as '' and quotes inside it are doubled.
                DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", @"SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + (ORD_SEM_SMST_SECURITY_ID ?? "").Replace("'", "''") + "'");
                // With no match, the instrument fields keep their previous values, so a reused
                // struct can carry over another security's details. When more than one row
                // matches, only the first is read.
                if (dt.Rows.Count > 0)
                {
                    // A null INSTRUMENT_NAME comes back as DBNull, whose ToString gives '' here
                    // rather than an exception.
                    INSTRUMENT = dt.Rows[0]["INSTRUMENT_NAME"].ToString();
                    SYMBOL = dt.Rows[0]["SYMBOL"].ToString();
                    EXPIRY_DATE = dt.Rows[0]["EXPIRY_DATE"].ToString();
                    // This unboxing cast needs the STRIKE_PRICE column to be a double. A null or
                    // another numeric type throws InvalidCastException before the statement is
                    // built.
                    STRIKE_PRICE = (double)dt.Rows[0]["STRIKE_PRICE"];
                    // The assignments happen before the return expression, so the insert below
                    // picks up the row just read and not any earlier values.
                    OPTION_TYPE = dt.Rows[0]["OPTION_TYPE"].ToString();
                }
                // Values follow the column list position by position. ORD_Reserved is quoted, then
                // LAST_UPDT_TIME is added without quotes, so its text form goes straight into the
                // SQL. After it, the leg, trail, book-profit, order-type and reference values are
                // bare, and ORD_TRL_AT_MKT_FLAG closes the list as a quoted literal.
                return "insert into PENDING_CMD_ORDERS ( "
                    + @"ORD_ORDER_NO,ORD_SERIAL_NO, ORD_ORDER_TYPE,
				ORD_OPEN_CLOSE,
				ORD_COVER_UNCOVER,
				ORD_LEG_NO,
				ORD_SEM_SMST_SECURITY_ID,
                INSTRUMENT,
				SYMBOL,
                EXPIRY_DATE,
				STRIKE_PRICE,
                OPTION_TYPE,
                ORD_BTM_EMM_MKT_TYPE,
				ORD_BTM_BOOK_TYPE,
				ORD_EXCH_ID,
				ORD_EPM_EM_ENTITY_ID,
				ORD_EXCH_ORDER_NO,
				ORD_CLIENT_ID,
				ORD_BUY_SELL_IND,					
				ORD_TRANS_CODE,
				ORD_STATUS,
				ORD_ENTRY_DATE,
				ORD_ORDER_TIME,
				ORD_QTY_ORIGINAL,
				ORD_QTY_REMAINING,
				ORD_QTY_DISC,
				ORD_QTY_DISC_REMAINING,
				ORD_QTY_FILLED_TODAY,
				ORD_ORDER_PRICE,
				ORD_TRIGGER_PRICE,
				ORD_SPREAD_PRICE_DIFF,
                ORD_DISC_QTY_FLG,
				ORD_GTC_FLG,
				ORD_DAY_FLG,
				ORD_IOC_FLG,
				ORD_MIN_FILL_FLG,
				ORD_MKT_FLG,
				ORD_STOP_LOSS_FLG,
				ORD_MIT_FLG,
				ORD_AON_FLG,
				ORD_GOOD_TILL_DAYS,
				ORD_GOOD_TILL_DATE,
				ORD_ACC_CODE,
				ORD_UM_USER_ID,
				ORD_MIN_FILL_QTY,
				ORD_SETTLEMENT_DAYS,
				ORD_COMPETITOR_PERIOD,
				ORD_SOLICITOR_PERIOD,
				ORD_PRO_CLIENT,
				ORD_PARTICIPANT_TYPE,
				ORD_PARTICIPANT_CODE,
				ORD_COUNTER_BROKER_CODE,
				ORD_CUSTODIAN_CODE,
				ORD_SETTLER,
				ORD_REMARKS,
				ORD_ERROR_CODE,
				ORD_SOURCE_FLG,
				ORD_GIVE_UP_FLG,
                ORD_D2C1FLAG, 
                ORD_RETAILFIFLAG, 
				ORD_INTERNALREFID,
				ORD_PRODUCTID,
				ORD_ORIGIN,
				ORD_TRD_EXCH_TRADE_NO,
				ORD_TRD_SERIAL_NO,
				ORD_TRD_TRANS_CODE,
				ORD_TRD_STATUS,
				ORD_TRD_TRADE_QTY,
				ORD_TRD_TRADE_PRICE,
				ORD_TRD_TRADE_TIME,
				ORD_TRD_LAST_MODIFY_TIME,
				ORD_TRD_MODIFYING_CLIENT_ID,
				ORD_TRD_SEQ_NO,
				ORD_BOB_BASKET_ORD_NO,
				ORD_BOB_BASKET_TYPE,
                ORD_CLIENT_SETTLEMENT_TYPE,
				ORD_Reserved,LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) "
                    + @"values ( " + ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", " + "'" + Lit(ORD_ORDER_TYPE) + "', "
                                 + "'" + Lit(ORD_OPEN_CLOSE) + "', "
                                 + "'" + Lit(ORD_COVER_UNCOVER) + "', "
                                 + "'" + Lit(ORD_LEG_NO) + "', "
                                 + "'" + Lit(ORD_SEM_SMST_SECURITY_ID) + "', "
                                 + "'" + Lit(INSTRUMENT) + "', "
                                 + "'" + Lit(SYMBOL) + "', "
                                 + "'" + Lit(EXPIRY_DATE) + "', "
                                 + "" + STRIKE_PRICE + ", "
                                 + "'" + Lit(OPTION_TYPE) + "', "
                                 + "'" + Lit(ORD_BTM_EMM_MKT_TYPE) + "', "
                                 + "'" + Lit(ORD_BTM_BOOK_TYPE) + "', "
                                 + "'" + Lit(ORD_EXCH_ID) + "', "
                                 + "'" + Lit(ORD_EPM_EM_ENTITY_ID) + "', "
                                 + "'" + Lit(ORD_EXCH_ORDER_NO) + "', "
                                 + "'" + Lit(ORD_CLIENT_ID) + "', "
                                 + "'" + Lit(ORD_BUY_SELL_IND) + "', "
                                 + "" + ORD_TRANS_CODE + ", "//ORD_TRANS_CODE
                                 + "'" + Lit(ORD_STATUS) + "', "
                                 + "'" + Lit(ORD_ENTRY_DATE) + "', "
                                 + "'" + Lit(ORD_ORDER_TIME) + "', "
                                 + "" + ORD_QTY_ORIGINAL + ", "
                                 + "" + ORD_QTY_REMAINING + ", "
                                 + "" + ORD_QTY_DISC + ", "
                                 + "" + ORD_QTY_DISC_REMAINING + ", "
                                 + "" + ORD_QTY_FILLED_TODAY + ", "
                                 + "" + ORD_ORDER_PRICE + ", "
                                 + "" + ORD_TRIGGER_PRICE + ", "
                                 + "" + ORD_SPREAD_PRICE_DIFF + ", "
                                 + "" + ORD_DISC_QTY_FLG + ", "
                                 + "" + ORD_GTC_FLG + ", "
                                 + "" + ORD_DAY_FLG + ", "
                                 + "" + ORD_IOC_FLG + ", "
                                 + "" + ORD_MIN_FILL_FLG + ", "
                                 + "" + ORD_MKT_FLG + ", "
                                 + "" + ORD_STOP_LOSS_FLG + ", "
                                 + "" + ORD_MIT_FLG + ", "
                                 + "" + ORD_AON_FLG + ", "
                                 + "" + ORD_GOOD_TILL_DAYS + ", "
                                 + "'" + Lit(ORD_GOOD_TILL_DATE) + "', "
                                 + "'" + Lit(ORD_ACC_CODE) + "', "
                                 + "'" + Lit(ORD_UM_USER_ID) + "', "
                                 + "" + ORD_MIN_FILL_QTY + ", "
                                 + "" + ORD_SETTLEMENT_DAYS + ", "
                                 + "" + ORD_COMPETITOR_PERIOD + ", "
                                 + "" + ORD_SOLICITOR_PERIOD + ", "
                                 + "'" + Lit(ORD_PRO_CLIENT) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_TYPE) + "', "
                                 + "'" + Lit(ORD_PARTICIPANT_CODE) + "', "
                                 + "'" + Lit(ORD_COUNTER_BROKER_CODE) + "', "
                                 + "'" + Lit(ORD_CUSTODIAN_CODE) + "', "
                                 + "'" + Lit(ORD_SETTLER) + "', "
                                 + "'" + Lit(ORD_REMARKS) + "', "
                                 + "" + ORD_ERROR_CODE + ", "
                                 + "'" + Lit(ORD_SOURCE_FLG) + "', "
                                 + "'" + Lit(ORD_GIVE_UP_FLG) + "', "
                                 + "'" + Lit(ORD_D2C1FLAG) + "', "
                                 + "'" + Lit(ORD_RETAILFIFLAG) + "', "
                                 + "" + ORD_INTERNALREFID + ", "
                                 + "'" + Lit(ORD_PRODUCTID) + "', "
                                 + "'" + Lit(ORD_ORIGIN) + "', "
                                 + "" + ORD_TRD_EXCH_TRADE_NO + ", "
                                 + "" + ORD_TRD_SERIAL_NO + ", "
                                 + "" + ORD_TRD_TRANS_CODE + ", "
                                 + "'" + Lit(ORD_TRD_STATUS) + "', "
                                 + "" + ORD_TRD_TRADE_QTY + ", "
                                 + "" + ORD_TRD_TRADE_PRICE + ", "
                                 + "'" + Lit(ORD_TRD_TRADE_TIME) + "', "
                                 + "'" + Lit(ORD_TRD_LAST_MODIFY_TIME) + "', "
                                 + "'" + Lit(ORD_TRD_MODIFYING_CLIENT_ID) + "', "
                                 + "" + ORD_TRD_SEQ_NO + ", "
                                 + "" + ORD_BOB_BASKET_ORD_NO + ", "
                                 + "'" + Lit(ORD_BOB_BASKET_TYPE) + "', "
                                 + "" + ORD_CLIENT_SETTLEMENT_TYPE + ", "
                                 + "'" + Lit(ORD_Reserved) + "' ,"
                + "" + LAST_UPDT_TIME 
                + "," + ORD_LEG2_PRICE 
                + "," + ORD_TRAIL_PRICE 
                                + "," + ORD_TRAIL_AMOUNT 
                                + "," + ORD_BOOK_PROFIT 
                                + "," + ORD_AT_ORDER_TYPE 
                                + "," + ORD_TRL_ORD_REFID 
                                + ",'" + Lit(ORD_TRL_AT_MKT_FLAG) 
                                + "') ";
            }

            /// <summary>
            /// Turns any value into the inside of a single-quoted SQL literal; the caller adds the
            /// surrounding quotes. Convert.ToString on a null object returns an empty string, so
            /// null fields become ''. Each single quote is doubled, so it's becomes it''s and ends
            /// up in SQL as 'it''s'.
            /// </summary>
            private static string Lit(object value)
            {
                // Convert.ToString formats numbers and dates with the current culture, so a quoted
                // date or number field is stored in whatever text form that culture gives.
                return Convert.ToString(value).Replace("'", "''");
            }
        }
        #endregion
    }
}
