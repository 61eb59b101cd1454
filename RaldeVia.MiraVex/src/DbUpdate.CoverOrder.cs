/*
 * Holds one order record as a set of public fields and turns it into the text of a SQL INSERT
 * statement for either the pending_orders or the orders table. InsertPendOrder and OrderInsert
 * read the struct's own fields, while InsertOrdDataRow reads the same columns by name from a
 * DataRow and never touches the struct's fields. All three build one string by appending each
 * value in the order of a fixed column list. Text values are wrapped in single quotes after
 * EscapeSql doubles any quote inside them, and numbers are written bare. None of the three runs
 * the statement; the caller gets only the text and decides where and when to execute it.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        #region COV_ORDERS Structure
        public partial struct COV_ORDERS
        {
            /// <summary>
            ///   <para>Order No.</para>
            /// </summary>
            public double ORD_ORDER_NO;
            /// <summary>
            /// Written second in every insert, right after the order number, as a bare integer.
            /// </summary>
            public int ORD_SERIAL_NO;
            /// <summary>
            /// Instrument under order.
            /// </summary>
            public string ORD_SEM_SMST_SECURITY_ID;
            /// <summary>
            /// Text field, so it is written between single quotes after escaping; an unset (null)
            /// value reaches the statement as the empty literal ''.
            /// </summary>
            public string ORD_BTM_EMM_MKT_TYPE;
            /// <summary>
            /// Quoted text in the insert, placed right after the market type in the column list.
            /// </summary>
            public string ORD_BTM_BOOK_TYPE;
            /// <summary>
            /// NSE ,CSE, DTL
            /// </summary>
            public string ORD_EXCH_ID;
            /// <summary>
            /// Quoted text in the insert, written just before the exchange order number.
            /// </summary>
            public string ORD_EPM_EM_ENTITY_ID;
          
            /// <summary>
            /// Held as text and written quoted, unlike ORD_ORDER_NO, which is a double and is
            /// written bare.
            /// </summary>
            public string ORD_EXCH_ORDER_NO;
            /// <summary>
            /// Trading ID 
            /// </summary>
            public string ORD_CLIENT_ID;
            /// <summary>
            /// Quoted text in the insert; nothing here checks its value, so any string the caller
            /// sets is stored after quote escaping.
            /// </summary>
            public string ORD_BUY_SELL_IND;
            /// <summary>
            /// 0/8-100/520, 6/01-530/521, 9-523
            /// </summary>
            public double ORD_TRANS_CODE;
            /// <summary>
            /// Quoted text in the insert, followed by the entry date and order time.
            /// </summary>
            public string ORD_STATUS;
            /// <summary>
            /// Kept as a string rather than a DateTime, so the insert passes it through as a quoted
            /// literal exactly as stored; the database must accept whatever text form the caller
            /// puts here.
            /// </summary>
            public string  ORD_ENTRY_DATE;
            /// <summary>
            /// Also plain text, quoted in the insert with no parsing or formatting, like the entry
            /// date.
            /// </summary>
            public string ORD_ORDER_TIME;
            /// <summary>
            /// The quantity fields from here to ORD_QTY_FILLED_TODAY are doubles written bare with
            /// ToString, so a whole quantity of 100 appears as 100 in the statement and 100.5 as
            /// 100.5.
            /// </summary>
            public double ORD_QTY_ORIGINAL;
            /// <summary>
            /// Written right after the original quantity; nothing here relates the two values, so
            /// any arithmetic between them belongs to the caller.
            /// </summary>
            public double ORD_QTY_REMAINING;
            /// <summary>
            /// Written bare, followed by its remaining counterpart in the next column.
            /// </summary>
            public double ORD_QTY_DISC;
            /// <summary>
            /// Written bare, just after ORD_QTY_DISC.
            /// </summary>
            public double ORD_QTY_DISC_REMAINING;
            /// <summary>
            /// Last of the quantity group, written bare before the two prices.
            /// </summary>
            public double ORD_QTY_FILLED_TODAY;
            /// <summary>
            /// Double written bare with ToString, just after the quantity group.
            /// </summary>
            public double ORD_ORDER_PRICE;
            /// <summary>
            /// Written bare right after the order price; a struct left at its default gives 0 here.
            /// </summary>
            public double ORD_TRIGGER_PRICE;
            /// <summary>
            /// The flag fields from here to ORD_AON_FLG are ints written bare, so 0 and 1 reach the
            /// database as numbers, not quoted text.
            /// </summary>
            public int ORD_DISC_QTY_FLG;
            public int ORD_GTC_FLG;
            public int ORD_DAY_FLG;
            public int ORD_IOC_FLG;
            public int ORD_MIN_FILL_FLG;
            public int ORD_MKT_FLG;
            public int ORD_STOP_LOSS_FLG;
            public int ORD_AON_FLG;
            /// <summary>
            /// Integer count written bare, immediately before the quoted good-till date.
            /// </summary>
            public int ORD_GOOD_TILL_DAYS;
            /// <summary>
            /// Text, not a date type; written quoted, so its format is whatever the caller stored.
            /// </summary>
            public string ORD_GOOD_TILL_DATE;
            /// <summary>
            /// Double written bare, between the good-till date and the account code.
            /// </summary>
            public double ORD_AUCTION_NO;
            /// <summary>
            /// Quoted text in the insert.
            /// </summary>
            public string ORD_ACC_CODE;          
            /// <summary>
            /// Quoted text, followed in the statement by the minimum fill quantity.
            /// </summary>
            public string ORD_UM_USER_ID;
            /// <summary>
            /// Double written bare, unlike the min-fill flag above, which is an int.
            /// </summary>
            public double ORD_MIN_FILL_QTY;
            /// <summary>
            /// The three period and day counts from here are ints written bare, one after another,
            /// before the quoted pro-client code.
            /// </summary>
            public int ORD_SETTLEMENT_DAYS;
            public int ORD_COMPETITOR_PERIOD;
            public int ORD_SOLICITOR_PERIOD;
            /// <summary>
            /// C (INSTITUTIONAL),P (PRO CLIENT)
            /// ,Y (NRI-REPATRIABLE),N (NRI NON-REPATRIABLE)
            /// ,O (PMS CLIENT)
            /// </summary>
            public string ORD_PRO_CLIENT;
            /// <summary>
            /// 
            ///CLIENT ,  INSTITUTIONAL ,  PROPRIETARY
            ///PRIVATE CLIENT ,  NRI-REPATRIABLE ,  NRI-NON-REPATRIABLE
            ///PMS CLIENT ,  STAR MF
            /// </summary>
            public string ORD_PARTICIPANT_TYPE;
            /// <summary>
            /// The codes and text fields from here to ORD_RETAILFIFLAG are all written as quoted,
            /// escaped literals.
            /// </summary>
            public string ORD_PARTICIPANT_CODE;
            public string ORD_COUNTER_BROKER_CODE;
            public string ORD_CUSTODIAN_CODE;
            public string ORD_SETTLER;
            public string ORD_REMARKS;
            /// <summary>
            /// The inserts write ORD_BSE_NOTICE_NUM before this field, the reverse of their order
            /// here; values follow the column list, not the field order.
            /// </summary>
            public string ORD_BSE_DELV_FLAG;
            /// <summary>
            /// Written ahead of ORD_BSE_DELV_FLAG in every insert to match the column list.
            /// </summary>
            public string ORD_BSE_NOTICE_NUM;
            public string ORD_EXT_CLIENT_ID;//import trade
            /// <summary>
            /// Quoted text, written after the external client id.
            /// </summary>
            public string ORD_SOURCE_FLG;
            public string ORD_BUY_BACK_FLG;
            public string ORD_CARRY_FORWARD_FLAG;
            public string ORD_D2C1FLAG;
            public string ORD_RETAILFIFLAG;
            /// <summary>
            /// Double written bare, after the run of quoted flag strings.
            /// </summary>
            public double ORD_INTERNALREFID;
            /// <summary>
            /// Double written bare, followed in the statement by ORD_Reserved and not by
            /// ORD_PRODUCTID.
            /// </summary>
            public double ORD_BOB_BASKET_ORD_NO;
            /// <summary>
            /// Quoted text, placed after ORD_Reserved in the column list even though it is declared
            /// before it.
            /// </summary>
            public string ORD_PRODUCTID;
            /// <summary>
            /// W (WEB ORDER)
            /// ,P (PHONE ORDER)
            /// ,M (MOBILE ORDER)
            /// ,C (CP ORDER)
            /// </summary>
            public string ORD_ORIGIN;
            /// <summary>
            /// Ex.Series Code
            /// </summary>
            public string ORD_SERIES;
            #region Trades Details
            /// <summary>
            /// The trade fields are written near the end of the statement, after the market
            /// protection percentage; this number goes in bare.
            /// </summary>
            public double ORD_TRD_EXCH_TRADE_NO;

            /// <summary>
            /// Double written bare, after the exchange trade number.
            /// </summary>
            public double ORD_TRADE_QTY;
            /// <summary>
            /// Double written bare; the statement's next value is the quoted trade time.
            /// </summary>
            public double ORD_TRADE_PRICE;

            /// <summary>
            /// Text, quoted in the insert like the order time.
            /// </summary>
            public string ORD_TRADE_TIME;
            /// <summary>
            /// Quoted text, written before the trade transaction code.
            /// </summary>
            public string ORD_TRD_MODIFYING_CLIENT_ID;
            /// <summary>
            /// Int written bare, unlike ORD_TRANS_CODE, which is a double.
            /// </summary>
            public int ORD_TRADE_TRANSCODE;
            /// <summary>
            /// Quoted text, followed by the trade serial number.
            /// </summary>
            public string ORD_TRADE_STATUS;

            public int ORD_TRD_SEQ_NO;
            /// <summary>
            /// Int written bare, just before the last-modify time.
            /// </summary>
            public int ORD_TRD_SERIAL_NO;
            /// <summary>
            /// Written to the column ORD_TRD_LAST_MODIFYING_TIME, whose name differs from this
            /// field's; InsertOrdDataRow reads the row by that column name, not by this field name.
            /// </summary>
            public string ORD_TRD_LAST_MODIFY_TIME;


            #endregion

            /// <summary>
            /// request id //basket name 
            /// </summary>
            public string ORD_BOB_BASKET_TYPE;
            /// <summary>
            /// Int written bare, after the client account type and before the trade fields.
            /// </summary>
            public int ORD_MKT_PROTECT_PER;
            /// <summary>
            /// Quoted text, written between the settlement type and the market protection value.
            /// </summary>
            public string ORD_CA_CLIENT_TYPE;
            /// <summary>
            /// 0 (Normal),1 (Beyond Pay-in),2 (MTF),3 (Nation Closing)
            /// </summary>
            public int ORD_CLIENT_SETTLEMENT_TYPE;
            /// <summary>
            /// Quoted text, written between the basket order number and the product id.
            /// </summary>
            public string ORD_Reserved;
            /// <summary>
            /// A long written bare, so it carries no decimal part; it sits just before the
            /// trailing-order fields at the end of the statement.
            /// </summary>
            public long LAST_UPDT_TIME;

            public int chkTranscode;
            public string replyText;
            public short ReasonCode;
            public string HandlInst;

            //Added for F&O Spread order
            public double ORD_LEG2_PRICE;
            /// <summary>
            /// Double written bare; this and the next fields are the last columns in every insert.
            /// </summary>
            public double ORD_TRAIL_PRICE;
            /// <summary>
            /// Double written bare after the trail price.
            /// </summary>
            public double ORD_TRAIL_AMOUNT;
            /// <summary>
            /// Double written bare after the trail amount.
            /// </summary>
            public double ORD_BOOK_PROFIT;
            /// <summary>
            /// A 16-bit integer written bare with ToString, so a value of 3 reaches the statement
            /// as 3.
            /// </summary>
            public Int16 ORD_AT_ORDER_TYPE;
            /// <summary>
            /// Double written bare; the text after it opens the quote for the final flag.
            /// </summary>
            public double ORD_TRL_ORD_REFID;
            /// <summary>
            /// A single char; the inserts turn it into a one-character string and quote it, the
            /// only quoted value built from a non-string field.
            /// </summary>
            public char ORD_TRL_AT_MKT_FLAG;

            /// <summary>
            /// Doubles every single quote so the value can sit inside a '...' SQL literal: it's
            /// becomes it''s. Null passes through as null, and because C# string concatenation
            /// treats null as empty, a null field ends up as '' in the statement.
            /// </summary>
            private static string EscapeSql(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

            /// <summary>
            /// Builds an insert into pending_orders from this struct's fields; it only returns the
            /// text and changes no field, so it can be called any number of times.
            /// </summary>
            public string InsertPendOrder()
            {
                // This column list fixes the order that every appended value below must follow.
                // Adding or moving a column means changing this string and the matching append in
                // the same position, and the same list appears again in OrderInsert and
                // InsertOrdDataRow.
                string InsertOrder = "Insert into pending_orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM  , ORD_BSE_DELV_FLAG , ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) ";
                InsertOrder += "values ( ";
                InsertOrder += ORD_ORDER_NO.ToString() + ", ";
                // Each append ends with the opening delimiter of the next value: ", '" when the
                // next value is text and ", " when it is a number. A quote opened here is closed
                // by the following line.
                InsertOrder += ORD_SERIAL_NO.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_SEM_SMST_SECURITY_ID) + "', '";
                InsertOrder += EscapeSql(ORD_BTM_EMM_MKT_TYPE) + "', '";
                InsertOrder += EscapeSql(ORD_BTM_BOOK_TYPE) + "', '";
                InsertOrder += EscapeSql(ORD_EXCH_ID) + "', '";
                InsertOrder += EscapeSql(ORD_EPM_EM_ENTITY_ID) + "', '";
                InsertOrder += EscapeSql(ORD_EXCH_ORDER_NO) + "', '";
                InsertOrder += EscapeSql(ORD_CLIENT_ID) + "', '";
                InsertOrder += EscapeSql(ORD_BUY_SELL_IND) + "', ";
                // A double written bare; a whole code such as 100 prints as 100, with no decimal
                // point.
                InsertOrder += ORD_TRANS_CODE.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_STATUS) + "', '";
                // Quoted with no date parsing; the stored string goes into the statement as it is.
                InsertOrder += EscapeSql(ORD_ENTRY_DATE) + "', '";
                InsertOrder += EscapeSql(ORD_ORDER_TIME) + "', ";
                InsertOrder += ORD_QTY_ORIGINAL.ToString() + ", ";
                InsertOrder += ORD_QTY_REMAINING.ToString() + ", ";
                InsertOrder += ORD_QTY_DISC.ToString() + ", ";
                InsertOrder += ORD_QTY_DISC_REMAINING.ToString() + ", ";
                InsertOrder += ORD_QTY_FILLED_TODAY.ToString() + ", ";
                InsertOrder += ORD_ORDER_PRICE.ToString() + ", ";
                InsertOrder += ORD_TRIGGER_PRICE.ToString() + ", ";
                InsertOrder += ORD_DISC_QTY_FLG.ToString() + ", ";
                InsertOrder += ORD_GTC_FLG.ToString() + ", ";
                InsertOrder += ORD_DAY_FLG.ToString() + ", ";
                InsertOrder += ORD_IOC_FLG.ToString() + ", ";
                InsertOrder += ORD_MIN_FILL_FLG.ToString() + ", ";
                InsertOrder += ORD_MKT_FLG.ToString() + ", ";
                InsertOrder += ORD_STOP_LOSS_FLG.ToString() + ", ";
                InsertOrder += ORD_AON_FLG.ToString() + ", ";
                // The trailing ", '" opens the quote for the good-till date on the next line.
                InsertOrder += ORD_GOOD_TILL_DAYS.ToString() + ", '";
                // The closing "', " returns to bare values for the auction number.
                InsertOrder += EscapeSql(ORD_GOOD_TILL_DATE) + "', ";
                InsertOrder += ORD_AUCTION_NO.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_ACC_CODE) + "', '";
                InsertOrder += EscapeSql(ORD_UM_USER_ID) + "', ";
                InsertOrder += ORD_MIN_FILL_QTY.ToString() + ", ";
                InsertOrder += ORD_SETTLEMENT_DAYS.ToString() + ", ";
                InsertOrder += ORD_COMPETITOR_PERIOD.ToString() + ", ";
                InsertOrder += ORD_SOLICITOR_PERIOD.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_PRO_CLIENT) + "', '";
                InsertOrder += EscapeSql(ORD_PARTICIPANT_TYPE) + "', '";
                InsertOrder += EscapeSql(ORD_PARTICIPANT_CODE) + "', '";
                InsertOrder += EscapeSql(ORD_COUNTER_BROKER_CODE) + "', '";
                InsertOrder += EscapeSql(ORD_CUSTODIAN_CODE) + "', '";
                InsertOrder += EscapeSql(ORD_SETTLER) + "', '";
                InsertOrder += EscapeSql(ORD_REMARKS) + "', '";
                // Notice number before delivery flag, matching the column list rather than the
                // field order.
                InsertOrder += EscapeSql(ORD_BSE_NOTICE_NUM) + "', '";
                InsertOrder += EscapeSql(ORD_BSE_DELV_FLAG) + "', '";
                InsertOrder += EscapeSql(ORD_EXT_CLIENT_ID) + "', '";
                InsertOrder += EscapeSql(ORD_SOURCE_FLG) + "', '";
                InsertOrder += EscapeSql(ORD_BUY_BACK_FLG) + "', '";
                InsertOrder += EscapeSql(ORD_CARRY_FORWARD_FLAG) + "', '";
                InsertOrder += EscapeSql(ORD_D2C1FLAG) + "', '";
                // Closes the last quoted flag of this run and switches to bare numbers for the two
                // id fields.
                InsertOrder += EscapeSql(ORD_RETAILFIFLAG) + "', ";
                InsertOrder += ORD_INTERNALREFID.ToString() + ", ";
                InsertOrder += ORD_BOB_BASKET_ORD_NO.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_Reserved) + "', '";
                InsertOrder += EscapeSql(ORD_PRODUCTID) + "', '";
                InsertOrder += EscapeSql(ORD_ORIGIN) + "', '";
                InsertOrder += EscapeSql(ORD_SERIES) + "', ";
                // The settlement type goes in bare, and the next value opens a quote for the
                // client account type.
                InsertOrder += ORD_CLIENT_SETTLEMENT_TYPE.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_CA_CLIENT_TYPE) + "', ";
                InsertOrder += ORD_MKT_PROTECT_PER.ToString() + ", ";
                InsertOrder += ORD_TRD_EXCH_TRADE_NO.ToString() + ", ";
                InsertOrder += ORD_TRADE_QTY.ToString() + ", ";
                InsertOrder += ORD_TRADE_PRICE.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_TRADE_TIME) + "', '";
                InsertOrder += EscapeSql(ORD_TRD_MODIFYING_CLIENT_ID) + "', ";
                InsertOrder += ORD_TRADE_TRANSCODE.ToString() + ", '";
                InsertOrder += EscapeSql(ORD_TRADE_STATUS) + "', ";
                InsertOrder += ORD_TRD_SERIAL_NO.ToString() + ", '";
                // From here the separators are "," with no space; SQL does not need the space, so
                // the values still line up with the column list.
                InsertOrder += EscapeSql(ORD_TRD_LAST_MODIFY_TIME) + "',";
                // A long prints with no decimal part, e.g. 42 stays 42.
                InsertOrder += LAST_UPDT_TIME.ToString() + ",";
                InsertOrder += ORD_LEG2_PRICE.ToString() + ",";
                InsertOrder += ORD_TRAIL_PRICE.ToString() + ",";
                InsertOrder += ORD_TRAIL_AMOUNT.ToString() + ",";
                InsertOrder += ORD_BOOK_PROFIT.ToString() + ",";
                // Int16 prints as a plain integer.
                InsertOrder += ORD_AT_ORDER_TYPE.ToString() + ",";
                InsertOrder += ORD_TRL_ORD_REFID.ToString() + ", '";
                // The char becomes a one-character string before escaping, so a quote character
                // becomes '' inside the literal; "')" then closes both the literal and the values
                // list.
                InsertOrder += EscapeSql(ORD_TRL_AT_MKT_FLAG.ToString()) + "')";
                
                // Returns the finished statement text; executing it is up to the caller.
                return InsertOrder;
            }


            /// <summary>
            /// Builds the same statement as InsertPendOrder but for the orders table, from the same
            /// fields in the same order; the explicit this. does not change which values are read.
            /// </summary>
            public string OrderInsert()
            {
                // Identical to the pending_orders column list except for the table name; a column
                // change must be made here too.
                string InsertOrder = "Insert into orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM  , ORD_BSE_DELV_FLAG , ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) ";
                InsertOrder += "values ( ";
                // Same value sequence and separators as InsertPendOrder, so a change to one
                // builder needs the matching change in the other.
                InsertOrder += this.ORD_ORDER_NO.ToString() + ", ";
                InsertOrder += this.ORD_SERIAL_NO.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_SEM_SMST_SECURITY_ID) + "', '";
                InsertOrder += EscapeSql(this.ORD_BTM_EMM_MKT_TYPE) + "', '";
                InsertOrder += EscapeSql(this.ORD_BTM_BOOK_TYPE) + "', '";
                InsertOrder += EscapeSql(this.ORD_EXCH_ID) + "', '";
                InsertOrder += EscapeSql(this.ORD_EPM_EM_ENTITY_ID) + "', '";
                InsertOrder += EscapeSql(this.ORD_EXCH_ORDER_NO) + "', '";
                InsertOrder += EscapeSql(this.ORD_CLIENT_ID) + "', '";
                InsertOrder += EscapeSql(this.ORD_BUY_SELL_IND) + "', ";
                InsertOrder += this.ORD_TRANS_CODE.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_STATUS) + "', '";
                InsertOrder += EscapeSql(this.ORD_ENTRY_DATE) + "', '";
                InsertOrder += EscapeSql(this.ORD_ORDER_TIME) + "', ";
                InsertOrder += this.ORD_QTY_ORIGINAL.ToString() + ", ";
                InsertOrder += this.ORD_QTY_REMAINING.ToString() + ", ";
                InsertOrder += this.ORD_QTY_DISC.ToString() + ", ";
                InsertOrder += this.ORD_QTY_DISC_REMAINING.ToString() + ", ";
                InsertOrder += this.ORD_QTY_FILLED_TODAY.ToString() + ", ";
                InsertOrder += this.ORD_ORDER_PRICE.ToString() + ", ";
                InsertOrder += this.ORD_TRIGGER_PRICE.ToString() + ", ";
                InsertOrder += this.ORD_DISC_QTY_FLG.ToString() + ", ";
                InsertOrder += this.ORD_GTC_FLG.ToString() + ", ";
                InsertOrder += this.ORD_DAY_FLG.ToString() + ", ";
                InsertOrder += this.ORD_IOC_FLG.ToString() + ", ";
                InsertOrder += this.ORD_MIN_FILL_FLG.ToString() + ", ";
                InsertOrder += this.ORD_MKT_FLG.ToString() + ", ";
                InsertOrder += this.ORD_STOP_LOSS_FLG.ToString() + ", ";
                InsertOrder += this.ORD_AON_FLG.ToString() + ", ";
                InsertOrder += this.ORD_GOOD_TILL_DAYS.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_GOOD_TILL_DATE) + "', ";
                InsertOrder += this.ORD_AUCTION_NO.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_ACC_CODE) + "', '";
                InsertOrder += EscapeSql(this.ORD_UM_USER_ID) + "', ";
                InsertOrder += this.ORD_MIN_FILL_QTY.ToString() + ", ";
                InsertOrder += this.ORD_SETTLEMENT_DAYS.ToString() + ", ";
                InsertOrder += this.ORD_COMPETITOR_PERIOD.ToString() + ", ";
                InsertOrder += this.ORD_SOLICITOR_PERIOD.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_PRO_CLIENT) + "', '";
                InsertOrder += EscapeSql(this.ORD_PARTICIPANT_TYPE) + "', '";
                InsertOrder += EscapeSql(this.ORD_PARTICIPANT_CODE) + "', '";
                InsertOrder += EscapeSql(this.ORD_COUNTER_BROKER_CODE) + "', '";
                InsertOrder += EscapeSql(this.ORD_CUSTODIAN_CODE) + "', '";
                InsertOrder += EscapeSql(this.ORD_SETTLER) + "', '";
                InsertOrder += EscapeSql(this.ORD_REMARKS) + "', '";
                InsertOrder += EscapeSql(this.ORD_BSE_NOTICE_NUM) + "', '";
                InsertOrder += EscapeSql(this.ORD_BSE_DELV_FLAG) + "', '";
                InsertOrder += EscapeSql(this.ORD_EXT_CLIENT_ID) + "', '";
                InsertOrder += EscapeSql(this.ORD_SOURCE_FLG) + "', '";
                InsertOrder += EscapeSql(this.ORD_BUY_BACK_FLG) + "', '";
                InsertOrder += EscapeSql(this.ORD_CARRY_FORWARD_FLAG) + "', '";
                InsertOrder += EscapeSql(this.ORD_D2C1FLAG) + "', '";
                InsertOrder += EscapeSql(this.ORD_RETAILFIFLAG) + "', ";
                InsertOrder += this.ORD_INTERNALREFID.ToString() + ", ";
                InsertOrder += this.ORD_BOB_BASKET_ORD_NO.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_Reserved) + "', '";
                InsertOrder += EscapeSql(this.ORD_PRODUCTID) + "', '";
                InsertOrder += EscapeSql(this.ORD_ORIGIN) + "', '";
                InsertOrder += EscapeSql(this.ORD_SERIES) + "', ";
                InsertOrder += this.ORD_CLIENT_SETTLEMENT_TYPE.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_CA_CLIENT_TYPE) + "', ";
                InsertOrder += this.ORD_MKT_PROTECT_PER.ToString() + ", ";
                InsertOrder += this.ORD_TRD_EXCH_TRADE_NO.ToString() + ", ";
                InsertOrder += this.ORD_TRADE_QTY.ToString() + ", ";
                InsertOrder += this.ORD_TRADE_PRICE.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_TRADE_TIME) + "', '";
                InsertOrder += EscapeSql(this.ORD_TRD_MODIFYING_CLIENT_ID) + "', ";
                InsertOrder += this.ORD_TRADE_TRANSCODE.ToString() + ", '";
                InsertOrder += EscapeSql(this.ORD_TRADE_STATUS) + "', ";
                InsertOrder += this.ORD_TRD_SERIAL_NO.ToString() + ", '";
                // The field ORD_TRD_LAST_MODIFY_TIME fills the column ORD_TRD_LAST_MODIFYING_TIME.
                InsertOrder += EscapeSql(this.ORD_TRD_LAST_MODIFY_TIME) + "',";
                InsertOrder += this.LAST_UPDT_TIME.ToString() + ",";
                InsertOrder += this.ORD_LEG2_PRICE.ToString() + ",";
                InsertOrder += this.ORD_TRAIL_PRICE.ToString() + ",";
                InsertOrder += this.ORD_TRAIL_AMOUNT.ToString() + ",";
                InsertOrder += this.ORD_BOOK_PROFIT.ToString() + ",";
                InsertOrder += this.ORD_AT_ORDER_TYPE.ToString() + ",";
                InsertOrder += this.ORD_TRL_ORD_REFID.ToString() + ", '";
                // Closes the final quoted flag and the values list, as in InsertPendOrder.
                InsertOrder += EscapeSql(this.ORD_TRL_AT_MKT_FLAG.ToString()) + "')";
                // Returns only the text; no database call is made here.
                return InsertOrder;
            }

            /// <summary>
            /// Builds an orders insert from a DataRow instead of from this struct; none of the
            /// struct's fields are read. The row must have a column for every name used below,
            /// since the DataRow indexer throws ArgumentException for a name it does not know.
            /// </summary>
            public string InsertOrdDataRow(DataRow drOrdDlts)
            {
                // The same column list as OrderInsert, so the column names read from the row below
                // must stay in the same order.
                string InsertOrder = "Insert into orders ( ORD_ORDER_NO , ORD_SERIAL_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_AUCTION_NO , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_BSE_NOTICE_NUM  , ORD_BSE_DELV_FLAG , ORD_EXT_CLIENT_ID , ORD_SOURCE_FLG , ORD_BUY_BACK_FLG , ORD_CARRY_FORWARD_FLAG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_BOB_BASKET_ORD_NO , ORD_Reserved , ORD_PRODUCTID , ORD_ORIGIN , ORD_SERIES , ORD_CLIENT_SETTLEMENT_TYPE , ORD_CA_CLIENT_TYPE , ORD_MKT_PROTECT_PER , ORD_TRD_EXCH_TRADE_NO , ORD_TRADE_QTY , ORD_TRADE_PRICE , ORD_TRADE_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRADE_TRANSCODE , ORD_TRADE_STATUS , ORD_TRD_SERIAL_NO , ORD_TRD_LAST_MODIFYING_TIME , LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) ";
                InsertOrder += "values ( ";
                // Numeric columns go through SqlNumber instead of ToString, and text columns
                // through ?.ToString and EscapeSql.
                InsertOrder += SqlNumber(drOrdDlts["ORD_ORDER_NO"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_SERIAL_NO"]) + ", '";
                // ?. guards only a null object; a database null arrives as DBNull.Value, whose
                // ToString gives an empty string, so either case yields ''.
                InsertOrder += EscapeSql(drOrdDlts["ORD_SEM_SMST_SECURITY_ID"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_BTM_EMM_MKT_TYPE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_BTM_BOOK_TYPE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_EXCH_ID"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_EPM_EM_ENTITY_ID"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_EXCH_ORDER_NO"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_CLIENT_ID"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_BUY_SELL_IND"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRANS_CODE"]) + ", '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_STATUS"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_ENTRY_DATE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_ORDER_TIME"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_QTY_ORIGINAL"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_QTY_REMAINING"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_QTY_DISC"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_QTY_DISC_REMAINING"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_QTY_FILLED_TODAY"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_ORDER_PRICE"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRIGGER_PRICE"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_DISC_QTY_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_GTC_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_DAY_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_IOC_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_MIN_FILL_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_MKT_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_STOP_LOSS_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_AON_FLG"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_GOOD_TILL_DAYS"]) + ", '";
                // Whatever type the row holds for the date, its ToString text is what gets quoted.
                InsertOrder += EscapeSql(drOrdDlts["ORD_GOOD_TILL_DATE"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_AUCTION_NO"]) + ", '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_ACC_CODE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_UM_USER_ID"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_MIN_FILL_QTY"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_SETTLEMENT_DAYS"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_COMPETITOR_PERIOD"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_SOLICITOR_PERIOD"]) + ", '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_PRO_CLIENT"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_PARTICIPANT_TYPE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_PARTICIPANT_CODE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_COUNTER_BROKER_CODE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_CUSTODIAN_CODE"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_SETTLER"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_REMARKS"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_BSE_NOTICE_NUM"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_BSE_DELV_FLAG"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_EXT_CLIENT_ID"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_SOURCE_FLG"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_BUY_BACK_FLG"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_CARRY_FORWARD_FLAG"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_D2C1FLAG"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_RETAILFIFLAG"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_INTERNALREFID"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_BOB_BASKET_ORD_NO"]) + ", '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_Reserved"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_PRODUCTID"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_ORIGIN"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_SERIES"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_CLIENT_SETTLEMENT_TYPE"]) + ", '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_CA_CLIENT_TYPE"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_MKT_PROTECT_PER"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRD_EXCH_TRADE_NO"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRADE_QTY"]) + ", ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRADE_PRICE"]) + ", '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_TRADE_TIME"]?.ToString()) + "', '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_TRD_MODIFYING_CLIENT_ID"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRADE_TRANSCODE"]) + ", '";
                InsertOrder += EscapeSql(drOrdDlts["ORD_TRADE_STATUS"]?.ToString()) + "', ";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRD_SERIAL_NO"]) + ", '";
                // Read by the column name ORD_TRD_LAST_MODIFYING_TIME, not the struct field name
                // ORD_TRD_LAST_MODIFY_TIME.
                InsertOrder += EscapeSql(drOrdDlts["ORD_TRD_LAST_MODIFYING_TIME"]?.ToString()) + "',";
                InsertOrder += SqlNumber(drOrdDlts["LAST_UPDT_TIME"]) + ",";
                InsertOrder += SqlNumber(drOrdDlts["ORD_LEG2_PRICE"]) + ",";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRAIL_PRICE"]) + ",";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRAIL_AMOUNT"]) + ",";
                InsertOrder += SqlNumber(drOrdDlts["ORD_BOOK_PROFIT"]) + ",";
                InsertOrder += SqlNumber(drOrdDlts["ORD_AT_ORDER_TYPE"]) + ",";
                InsertOrder += SqlNumber(drOrdDlts["ORD_TRL_ORD_REFID"]) + ", '";
                // The flag is read as text, escaped and quoted; "')" ends the statement.
                InsertOrder += EscapeSql(drOrdDlts["ORD_TRL_AT_MKT_FLAG"]?.ToString()) + "')";
                // Returns the statement text for the caller to execute.
                return InsertOrder;
            }
        }
        #endregion
    }
}
