/*
 * Builds SQL statement strings for the derivative order tables from the values held on a
 * DRV_ORDERS struct, and returns them for the caller to run. Two builders record a rejected order,
 * one in PENDING_DRV_ORDERS and one in DRV_ORDERS. Both take the transaction code and status from
 * their parameters. A third builder rewrites an existing pending row from a DataRow plus parameter
 * overrides. InsertDrvOrd first reads the order's instrument details from SECURITY_EXCH_MAP and
 * stores them on the struct, then builds a fuller DRV_ORDERS insert that also carries trade,
 * basket and timestamp columns. The struct's fields must be filled before any builder is called,
 * because each value is read from them when the string is built.
 */
using System;
using System.Windows.Forms;

using System.Data;

using RaldeVia.DrataVex.BcastLib;


namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        public partial struct DRV_ORDERS
        {
            /// <summary>
            /// Builds an INSERT that records a rejected order in PENDING_DRV_ORDERS. The
            /// transaction code and status come from the two parameters, so ORD_TRANS_CODE and
            /// ORD_STATUS on the struct are not written, while every other value is read from the
            /// struct as it stands. Note that status comes first here, the reverse of
            /// InsertDrvOrdForRej.
            /// </summary>
            public string InsertPendingOrdForRej(string status,int transcode)
            {               
                // The column list and the values list are matched by position only, so adding,
                // removing or moving a column in one list without the same change at the same
                // place in the other shifts every later value into the wrong column. Numeric
                // fields are written bare and text fields inside single quotes, with the client
                // id, account code, participant, counter broker, custodian, settler, remarks and
                // reserved values passed through SqlText. ORD_D2C1FLAG, ORD_RETAILFIFLAG,
                // ORD_ERROR_CODE and LAST_UPDT_TIME are not listed, so the table supplies whatever
                // it gives an omitted column.
                string sqlcmd = "insert into PENDING_DRV_ORDERS ( " +      
                    "ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, " +     
                    "ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, " +       
                    "ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, " +       
                    "ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, " +        
                    "ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, " +        
                    "ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_PRODUCTID, ORD_ORIGIN, ORD_CLIENT_SETTLEMENT_TYPE, ORD_INTERNALREFID, ORD_Reserved,ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) " +
                    "values ( " +
                     ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", " +            
                    "'" + ORD_ORDER_TYPE + "', " +                     
                    "'" + ORD_OPEN_CLOSE + "', " +                     
                    "'" + ORD_COVER_UNCOVER + "', " +                           
                    "'" + ORD_LEG_NO + "', " +                           
                    "'" + ORD_SEM_SMST_SECURITY_ID + "', " +                           
                    "'" + ORD_BTM_EMM_MKT_TYPE + "', " +                           
                    "'" + ORD_BTM_BOOK_TYPE + "', " +                           
                    "'" + ORD_EXCH_ID + "', " +                  
                    "'" + ORD_EPM_EM_ENTITY_ID + "', " +                           
                    "'" + ORD_EXCH_ORDER_NO + "', " +                           
                    "'" + SqlText(ORD_CLIENT_ID) + "', " +                           
                    "'" + ORD_BUY_SELL_IND + "', " +                              
                     transcode + ", " +                            
                    "'" + status + "', " +                           
                    "'" + ORD_ENTRY_DATE + "', " +                           
                    "'" + ORD_ORDER_TIME + "', " +                           
                    ORD_QTY_ORIGINAL + ", " +                           
                    ORD_QTY_REMAINING + ", " +                           
                    ORD_QTY_DISC + ", " +                           
                    ORD_QTY_DISC_REMAINING + ", " +                           
                    ORD_QTY_FILLED_TODAY + ", " +                        
                    ORD_ORDER_PRICE + ", " +                        
                    ORD_TRIGGER_PRICE + ", " +                        
                    ORD_SPREAD_PRICE_DIFF + ", " +                      
                    ORD_DISC_QTY_FLG + ", " +                           
                    ORD_GTC_FLG + ", " +                           
                    ORD_DAY_FLG + ", " +                           
                    ORD_IOC_FLG + ", " +                           
                    ORD_MIN_FILL_FLG + ", " +                     
                    ORD_MKT_FLG + ", " +                           
                    ORD_STOP_LOSS_FLG + ", " +                           
                    ORD_MIT_FLG + ", " +                        
                    ORD_AON_FLG + ", " +                 
                    ORD_GOOD_TILL_DAYS + ", '" + ORD_GOOD_TILL_DATE + "', " +
                    "'" + SqlText(ORD_ACC_CODE) + "', " +                           
                    "'" + ORD_UM_USER_ID + "', " +                           
                    ORD_MIN_FILL_QTY + ", " +                           
                    ORD_SETTLEMENT_DAYS + ", " +                 
                    ORD_COMPETITOR_PERIOD + ", " +                           
                    ORD_SOLICITOR_PERIOD + ", " +                           
                    "'" + ORD_PRO_CLIENT + "', " +                           
                    "'" + ORD_PARTICIPANT_TYPE + "', " +                           
                    "'" + SqlText(ORD_PARTICIPANT_CODE) + "', " +                           
                    "'" + SqlText(ORD_COUNTER_BROKER_CODE) + "', " +                           
                    "'" + SqlText(ORD_CUSTODIAN_CODE) + "', " +                           
                    "'" + SqlText(ORD_SETTLER) + "', " +                           
                    "'" + SqlText(ORD_REMARKS) + "', " +                   
                    "'" + ORD_SOURCE_FLG + "', " +                           
                    "'" + ORD_GIVE_UP_FLG + "', " +                           
                    "'" + ORD_PRODUCTID + "', " +                           
                    "'" + ORD_ORIGIN + "', " +                        
                     ORD_CLIENT_SETTLEMENT_TYPE + ", " +                      
                     ORD_INTERNALREFID + ", '" + SqlText(ORD_Reserved) + "'," + ORD_LEG2_PRICE + "," + ORD_TRAIL_PRICE + "," + ORD_TRAIL_AMOUNT + "," + ORD_BOOK_PROFIT + "," + ORD_AT_ORDER_TYPE + "," + ORD_TRL_ORD_REFID + ", '" + ORD_TRL_AT_MKT_FLAG + "') " ;

                // The text is returned without being run, so any error in the SQL only shows when
                // the caller executes it.
                return sqlcmd;
            }
      
            /// <summary>
            /// Builds an UPDATE that turns an existing PENDING_DRV_ORDERS row into a rejected one.
            /// Most values are copied from drPendingOrds. The serial number, transaction code,
            /// status, source flag, D2C1 and retail flags, counter broker code and custodian code
            /// come from the parameters instead. The target row is found by ORD_ORDER_NO and
            /// ORD_SEM_SMST_SECURITY_ID on the struct, so those two fields must be set before the
            /// call, although nothing else is read from the struct.
            /// </summary>
            public string UpdatePendingDrvOrdersForRej(
                DataRow drPendingOrds,
                Int32 transcode, 
                Int32 serialNo, 
                string sourceFlag, 
                string giveUpFlag, 
                string D2C1Flag,
                string RetailFIFlag,
                string custodianCode,
                string custodian,
                string BrokerCode,
                string status
                )
            {
                // Every column name used with drPendingOrds must exist in that row's table, since
                // the DataRow indexer throws for an unknown name. Text columns such as
                // ORD_EXCH_ORDER_NO are concatenated straight from the row, so a DBNull cell
                // becomes an empty string between the quotes. Numeric columns go through
                // SqlNumber, which writes NULL for DBNull. Columns not named here, such as
                // ORD_ORDER_TYPE, ORD_MIT_FLG and ORD_SETTLEMENT_DAYS, keep their current values
                // in the table.
                return "Update PENDING_DRV_ORDERS set " +
                        "ORD_SERIAL_NO = " + serialNo + "," +
                        "ORD_BTM_EMM_MKT_TYPE = '" + drPendingOrds["ORD_BTM_EMM_MKT_TYPE"] + "'," +
                        "ORD_EXCH_ORDER_NO = '" + drPendingOrds["ORD_EXCH_ORDER_NO"] + "'," +
                        "ORD_BTM_BOOK_TYPE = '" + drPendingOrds["ORD_BTM_BOOK_TYPE"] + "'," +
                        "ORD_CLIENT_ID = '" + SqlText(drPendingOrds["ORD_CLIENT_ID"]) + "'," +
                        "ORD_TRANS_CODE = " + transcode + "," +
                        "ORD_STATUS = '" + status + "'," +
                        "ORD_ENTRY_DATE = '" + drPendingOrds["ORD_ENTRY_DATE"] + "'," +
                        "ORD_ORDER_TIME = '" + drPendingOrds["ORD_ORDER_TIME"] + "'," +
                        "ORD_QTY_ORIGINAL = " + SqlNumber(drPendingOrds["ORD_QTY_ORIGINAL"]) + "," +
                        "ORD_QTY_REMAINING = " + SqlNumber(drPendingOrds["ORD_QTY_REMAINING"]) + "," +
                        "ORD_QTY_DISC = " + SqlNumber(drPendingOrds["ORD_QTY_DISC"]) + "," +
                        "ORD_QTY_DISC_REMAINING = " + SqlNumber(drPendingOrds["ORD_QTY_DISC_REMAINING"]) + "," +
                        "ORD_QTY_FILLED_TODAY = " + SqlNumber(drPendingOrds["ORD_QTY_FILLED_TODAY"]) + "," +
                        "ORD_ORDER_PRICE = " + SqlNumber(drPendingOrds["ORD_ORDER_PRICE"]) + "," +
                        "ORD_SPREAD_PRICE_DIFF=" + SqlNumber(drPendingOrds["ORD_SPREAD_PRICE_DIFF"]) + "," +
                        "ORD_TRIGGER_PRICE = " + SqlNumber(drPendingOrds["ORD_TRIGGER_PRICE"]) + "," +
                        "ORD_DISC_QTY_FLG = " + SqlNumber(drPendingOrds["ORD_DISC_QTY_FLG"]) + "," +
                        "ORD_GTC_FLG = " + SqlNumber(drPendingOrds["ORD_GTC_FLG"]) + "," +
                        "ORD_DAY_FLG = " + SqlNumber(drPendingOrds["ORD_DAY_FLG"]) + "," +
                        "ORD_IOC_FLG = " + SqlNumber(drPendingOrds["ORD_IOC_FLG"]) + "," +
                        "ORD_MIN_FILL_FLG = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_FLG"]) + "," +
                        "ORD_MKT_FLG = " + SqlNumber(drPendingOrds["ORD_MKT_FLG"]) + "," +
                        "ORD_STOP_LOSS_FLG = " + SqlNumber(drPendingOrds["ORD_STOP_LOSS_FLG"]) + "," +
                        "ORD_AON_FLG = " + SqlNumber(drPendingOrds["ORD_AON_FLG"]) + "," +
                        "ORD_GOOD_TILL_DAYS = " + SqlNumber(drPendingOrds["ORD_GOOD_TILL_DAYS"]) + "," +
                        "ORD_GOOD_TILL_DATE = '" + drPendingOrds["ORD_GOOD_TILL_DATE"] + "'," +
                        "ORD_ACC_CODE = '" + SqlText(drPendingOrds["ORD_ACC_CODE"]) + "'," +
                        "ORD_UM_USER_ID = '" + drPendingOrds["ORD_UM_USER_ID"] + "'," +
                        "ORD_MIN_FILL_QTY = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_QTY"]) + "," +
                        "ORD_PRO_CLIENT = '" + drPendingOrds["ORD_PRO_CLIENT"] + "'," +
                        "ORD_PARTICIPANT_TYPE = '" + drPendingOrds["ORD_PARTICIPANT_TYPE"] + "'," +
                        "ORD_PARTICIPANT_CODE = '" + SqlText(drPendingOrds["ORD_PARTICIPANT_CODE"]) + "'," +
                        "ORD_COUNTER_BROKER_CODE = '" + SqlText(BrokerCode) + "'," +
                        "ORD_CUSTODIAN_CODE = '" + SqlText(custodianCode) + "'," +
                        "ORD_SETTLER = '" + SqlText(drPendingOrds["ORD_SETTLER"]) + "'," +
                        "ORD_REMARKS = '" + SqlText(drPendingOrds["ORD_REMARKS"]) + "'," +
                        "ORD_SOURCE_FLG = '" + sourceFlag + "'," +
                        "ORD_D2C1FLAG = '" + D2C1Flag + "'," +
                        "ORD_RETAILFIFLAG = '" + RetailFIFlag + "'," +
                        "ORD_INTERNALREFID  = " + SqlNumber(drPendingOrds["ORD_INTERNALREFID"]) + ", " +
                        "ORD_LEG2_PRICE = " + SqlNumber(drPendingOrds["ORD_LEG2_PRICE"]) + ", " +
                        "ORD_TRAIL_PRICE = " + SqlNumber(drPendingOrds["ORD_TRAIL_PRICE"]) + ", " +
                        "ORD_TRAIL_AMOUNT = " + SqlNumber(drPendingOrds["ORD_TRAIL_AMOUNT"]) + ", " +
                        "ORD_BOOK_PROFIT = " + SqlNumber(drPendingOrds["ORD_BOOK_PROFIT"]) + ", " +
                        "ORD_AT_ORDER_TYPE = " + SqlNumber(drPendingOrds["ORD_AT_ORDER_TYPE"]) + ", " +
                        "ORD_TRL_ORD_REFID = " + SqlNumber(drPendingOrds["ORD_TRL_ORD_REFID"]) + ", " +
                        "ORD_TRL_AT_MKT_FLAG = '" + drPendingOrds["ORD_TRL_AT_MKT_FLAG"] + "' " +
                        "Where Ord_Order_no =" + ORD_ORDER_NO + " and ORD_SEM_SMST_SECURITY_ID='" + ORD_SEM_SMST_SECURITY_ID + "'";
            }

            /// <summary>
            /// Builds an INSERT that records a rejected order directly in DRV_ORDERS, with the same
            /// columns and sourcing as the pending-table version: transaction code and status from
            /// the parameters, everything else from the struct. Here transcode comes first, so a
            /// caller building both statements passes the same two values in opposite orders.
            /// </summary>
            public string InsertDrvOrdForRej(
                Int32 transcode
                ,string status
                )
            {
                // As in the pending insert, the column list and the values are paired by position.
                // Instrument details, error code, trade and basket fields, the D2C1 and retail
                // flags and LAST_UPDT_TIME are not part of this statement. A rejected row inserted
                // here therefore lacks the values that InsertDrvOrd writes for those columns.
                string sqlcmd = "insert into DRV_ORDERS ( " +
                    "ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, " +
                    "ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, " +
                    "ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, " +
                    "ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, " +
                    "ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, " +
                    "ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_PRODUCTID, ORD_ORIGIN, ORD_CLIENT_SETTLEMENT_TYPE, ORD_INTERNALREFID, ORD_Reserved  ,ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) " +
                    "values ( " +
                     ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", " +
                    "'" + ORD_ORDER_TYPE + "', " +
                    "'" + ORD_OPEN_CLOSE + "', " +
                    "'" + ORD_COVER_UNCOVER + "', " +
                    "'" + ORD_LEG_NO + "', " +
                    "'" + ORD_SEM_SMST_SECURITY_ID + "', " +
                    "'" + ORD_BTM_EMM_MKT_TYPE + "', " +
                    "'" + ORD_BTM_BOOK_TYPE + "', " +
                    "'" + ORD_EXCH_ID + "', " +
                    "'" + ORD_EPM_EM_ENTITY_ID + "', " +
                    "'" + ORD_EXCH_ORDER_NO + "', " +
                    "'" + SqlText(ORD_CLIENT_ID) + "', " +
                    "'" + ORD_BUY_SELL_IND + "', " +
                     transcode + ", " +                            
                    "'" + status + "', " +                         
                    "'" + ORD_ENTRY_DATE + "', " +
                    "'" + ORD_ORDER_TIME + "', " +
                    ORD_QTY_ORIGINAL + ", " +
                    ORD_QTY_REMAINING + ", " +
                    ORD_QTY_DISC + ", " +
                    ORD_QTY_DISC_REMAINING + ", " +
                    ORD_QTY_FILLED_TODAY + ", " +
                    ORD_ORDER_PRICE + ", " +
                    ORD_TRIGGER_PRICE + ", " +
                    ORD_SPREAD_PRICE_DIFF + ", " +
                    ORD_DISC_QTY_FLG + ", " +
                    ORD_GTC_FLG + ", " +
                    ORD_DAY_FLG + ", " +
                    ORD_IOC_FLG + ", " +
                    ORD_MIN_FILL_FLG + ", " +
                    ORD_MKT_FLG + ", " +
                    ORD_STOP_LOSS_FLG + ", " +
                    ORD_MIT_FLG + ", " +
                    ORD_AON_FLG + ", " +
                    ORD_GOOD_TILL_DAYS + ", '" + ORD_GOOD_TILL_DATE + "', " +
                    "'" + SqlText(ORD_ACC_CODE) + "', " +
                    "'" + ORD_UM_USER_ID + "', " +
                    ORD_MIN_FILL_QTY + ", " +
                    ORD_SETTLEMENT_DAYS + ", " +
                    ORD_COMPETITOR_PERIOD + ", " +
                    ORD_SOLICITOR_PERIOD + ", " +
                    "'" + ORD_PRO_CLIENT + "', " +
                    "'" + ORD_PARTICIPANT_TYPE + "', " +
                    "'" + SqlText(ORD_PARTICIPANT_CODE) + "', " +
                    "'" + SqlText(ORD_COUNTER_BROKER_CODE) + "', " +
                    "'" + SqlText(ORD_CUSTODIAN_CODE) + "', " +
                    "'" + SqlText(ORD_SETTLER) + "', " +      
                    "'" + SqlText(ORD_REMARKS) + "', " +                   
                    "'" + ORD_SOURCE_FLG + "', " +
                    "'" + ORD_GIVE_UP_FLG + "', " +
                    "'" + ORD_PRODUCTID + "', " +
                    "'" + ORD_ORIGIN + "', " +
                     ORD_CLIENT_SETTLEMENT_TYPE + ", " +
                     ORD_INTERNALREFID + ", '" + SqlText(ORD_Reserved) + "'," + ORD_LEG2_PRICE + "," + ORD_TRAIL_PRICE + "," + ORD_TRAIL_AMOUNT + "," + ORD_BOOK_PROFIT + "," + ORD_AT_ORDER_TYPE + "," + ORD_TRL_ORD_REFID + ", '" + ORD_TRL_AT_MKT_FLAG + "') ";
                // The same statement built by InsertPendingOrdForRej for the pending table is not
                // produced here, so a caller wanting the rejection in both tables needs both
                // methods.
                return sqlcmd;
            }
            
            /// <summary>
            /// Builds the full DRV_ORDERS insert for an order, and unlike the other builders here
            /// it reads the database first. It looks up the order's security in SECURITY_EXCH_MAP
            /// and copies the instrument name, symbol, expiry, strike price and option type onto
            /// the struct. It then writes them into the statement with the struct's own status and
            /// transaction code, the error code, the trade and basket fields and LAST_UPDT_TIME.
            /// </summary>
            public string InsertDrvOrd(
               )
            {
                
                // The lookup matches the security id as quoted text and runs on every call, so
                // building this string twice queries the mapping table twice. If several mapping
                // rows share the id, only the first row returned is used below.
                DataTable SecDT = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + ORD_SEM_SMST_SECURITY_ID + "'");
                // When no mapping row is found, the five instrument fields are not reset and keep
                // whatever the struct already held. On a fresh struct that means '' for the text
                // fields and 0 for the strike price. After an earlier call on the same instance it
                // means the previous security's values.
                if (SecDT.Rows.Count != 0)
                {
                    // ToString turns a DBNull cell into an empty string, so a missing instrument
                    // name is written as '' rather than NULL.
                    INSTRUMENT = SecDT.Rows[0]["INSTRUMENT_NAME"].ToString();
                    SYMBOL = SecDT.Rows[0]["SYMBOL"].ToString();
                    // The expiry is kept as the text the mapping table returns and later quoted
                    // into the insert unchanged, so its format is whatever that table holds.
                    EXPIRY_DATE = SecDT.Rows[0]["EXPIRY_DATE"].ToString();
                    // The cast unboxes the cell, so the column must arrive as a double. A DBNull
                    // strike price, or one boxed as another numeric type such as decimal or int,
                    // throws InvalidCastException here, and no statement is built.
                    STRIKE_PRICE = (double)SecDT.Rows[0]["STRIKE_PRICE"];
                    // Like the other text columns, an empty option type is stored as an empty
                    // string rather than left at its earlier value.
                    OPTION_TYPE = SecDT.Rows[0]["OPTION_TYPE"].ToString();
                }
                
                // This column list is longer than the rejection inserts and again pairs with the
                // values by position, so each new column needs a value at the same place.
                // ORD_ERROR_CODE, the trade numbers and quantities, ORD_BOB_BASKET_ORD_NO and
                // LAST_UPDT_TIME are written unquoted and must print as plain numbers. The
                // transaction code and status are the struct's own ORD_TRANS_CODE and ORD_STATUS,
                // so they must be set before the call.
                string sqlcmd = "insert into DRV_ORDERS ( " +
                    "ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, " +
                    "SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE,ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, " +
                    "ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, " +
                    "ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, " +
                    "ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, " +
                    "ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, " +
                    "ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS,ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG,ORD_D2C1FLAG,ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, " +
                    "ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, " +
                    "ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, " +
                    "ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved ,LAST_UPDT_TIME," +
                    "ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) " +
                    "values ( " +
                     ORD_ORDER_NO + ", " + ORD_SERIAL_NO + ", " +                          
                    "'" + ORD_ORDER_TYPE + "', " +                          
                    "'" + ORD_OPEN_CLOSE + "', " +                          
                    "'" + ORD_COVER_UNCOVER + "', " +                          
                    "'" + ORD_LEG_NO + "', " +                          
                    "'" + ORD_SEM_SMST_SECURITY_ID + "', " +                          
                    "'" + INSTRUMENT + "', "+                          
                    "'" + SYMBOL + "', "+                          
                    "'" + EXPIRY_DATE + "', "+              
                     STRIKE_PRICE + ", "+                          
                    "'" + OPTION_TYPE + "', "+                          
                    "'" + ORD_BTM_EMM_MKT_TYPE + "', " +                          
                    "'" + ORD_BTM_BOOK_TYPE + "', " +                          
                    "'" + ORD_EXCH_ID + "', " +                          
                    "'" + ORD_EPM_EM_ENTITY_ID + "', " +                          
                    "'" + ORD_EXCH_ORDER_NO + "', " +                          
                    "'" + SqlText(ORD_CLIENT_ID) + "', " +                          
                    "'" + ORD_BUY_SELL_IND + "', " +                          
                     ORD_TRANS_CODE + ", " +                          
                    "'" + ORD_STATUS + "', " +                          
                    "'" + ORD_ENTRY_DATE + "', " +                          
                    "'" + ORD_ORDER_TIME + "', " +                          
                     ORD_QTY_ORIGINAL + ", " +                          
                     ORD_QTY_REMAINING + ", " +                          
                     ORD_QTY_DISC + ", " +                          
                     ORD_QTY_DISC_REMAINING + ", " +                          
                     ORD_QTY_FILLED_TODAY + ", " +                          
                     ORD_ORDER_PRICE + ", " +
                     ORD_TRIGGER_PRICE + ", " +
                     ORD_SPREAD_PRICE_DIFF + ", " +
                     ORD_DISC_QTY_FLG + ", " +
                     ORD_GTC_FLG + ", " +
                     ORD_DAY_FLG + ", " +
                     ORD_IOC_FLG + ", " +
                     ORD_MIN_FILL_FLG + ", " +
                     ORD_MKT_FLG + ", " +
                     ORD_STOP_LOSS_FLG + ", " +
                     ORD_MIT_FLG + ", " +
                     ORD_AON_FLG + ", " +
                     ORD_GOOD_TILL_DAYS + ", '" + ORD_GOOD_TILL_DATE + "', " +
                    "'" + SqlText(ORD_ACC_CODE) + "', " +
                    "'" + ORD_UM_USER_ID + "', " +
                     ORD_MIN_FILL_QTY + ", " +
                     ORD_SETTLEMENT_DAYS + ", " +
                     ORD_COMPETITOR_PERIOD + ", " +
                     ORD_SOLICITOR_PERIOD + ", " +
                    "'" + ORD_PRO_CLIENT + "', " +
                    "'" + ORD_PARTICIPANT_TYPE + "', " +
                    "'" + SqlText(ORD_PARTICIPANT_CODE) + "', " +
                    "'" + SqlText(ORD_COUNTER_BROKER_CODE) + "', " +
                    "'" + SqlText(ORD_CUSTODIAN_CODE) + "', " +
                    "'" + SqlText(ORD_SETTLER) + "', " +      
                    "'" + SqlText(ORD_REMARKS) + "', " +    
                     ORD_ERROR_CODE + ", " +               
                    "'" + ORD_SOURCE_FLG + "', " +
                    "'" + ORD_GIVE_UP_FLG + "', " +
                    "'" + ORD_D2C1FLAG + "', " +
                    "'" + ORD_RETAILFIFLAG + "', " +
                     ORD_INTERNALREFID + ", " +
                    "'" + ORD_PRODUCTID + "', " +
                    "'" + ORD_ORIGIN + "', " +
                     ORD_TRD_EXCH_TRADE_NO + ", " +
                     ORD_TRD_SERIAL_NO + ", " +
                     ORD_TRD_TRANS_CODE + ", " +
                    "'" + ORD_TRD_STATUS + "', " +
                     ORD_TRD_TRADE_QTY + ", " +
                     ORD_TRD_TRADE_PRICE + ", " +
                    "'" + ORD_TRD_TRADE_TIME + "', " +
                    "'" + ORD_TRD_LAST_MODIFY_TIME + "', " +
                    "'" + SqlText(ORD_TRD_MODIFYING_CLIENT_ID) + "', " +
                     ORD_TRD_SEQ_NO + ", " +
                     ORD_BOB_BASKET_ORD_NO + ", " +
                    "'" + ORD_BOB_BASKET_TYPE + "', " +
                     ORD_CLIENT_SETTLEMENT_TYPE + ", " +
                    "'" + ORD_Reserved + "', " +
                     LAST_UPDT_TIME + " ," +
                     ORD_LEG2_PRICE + ", " + ORD_TRAIL_PRICE + ", " + ORD_TRAIL_AMOUNT + "," + ORD_BOOK_PROFIT + "," + ORD_AT_ORDER_TYPE + "," + ORD_TRL_ORD_REFID + ", '" + ORD_TRL_AT_MKT_FLAG   +  "') ";
                
                // Because this method runs on a struct, the instrument fields set above stay on
                // the struct value the method ran on after the string is returned.
                return sqlcmd;
            }
        }
    }
}
