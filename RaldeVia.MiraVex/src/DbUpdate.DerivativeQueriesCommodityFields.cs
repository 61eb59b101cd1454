#region Includes
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
#endregion
namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Provides the function to construct sql queries needed to do oib recon.
    /// </summary>
    public partial class DbUpdate
    {
        /// <summary>
        /// Escapes a value so that it can be placed inside a quoted sql literal.
        /// </summary>
        /// <param name="value">value to escape</param>
        /// <returns>escaped value</returns>
        private static string SqlText(string value)
        {
            // Doubling each single quote keeps the value inside its surrounding quoted literal.
            // For example, O'Neil becomes O''Neil. Null stays null, and string concatenation then
            // contributes nothing between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Formats a value so that it can be placed as a numeric sql literal.
        /// </summary>
        /// <param name="value">value to format</param>
        /// <returns>formatted number</returns>
        private static string SqlNumber(object value)
        {
            // A null value returns null and DBNull returns the sql NULL keyword, so neither goes
            // through the decimal conversion below.
            if (value == null || value is DBNull)
                return value == null ? null : "NULL";
            // Going through decimal keeps the text in plain positional form for every numeric
            // column type. For example, a double 0.00001 prints as "1E-05", but once converted to
            // decimal it prints as "0.00001". Values outside the decimal range throw here rather
            // than producing SQL.
            return Convert.ToDecimal(value).ToString();
        }

        /// <summary>
        /// Stuct to hold the data to recon in DRV_ORDERS file
        /// based on the order number and order serial number.
        /// </summary>
        public partial struct DRV_ORDERS
        {
            /// <summary>
            /// Get the SQLQuery to for updating DRV_PENDING_ORDERS file
            /// </summary>
            /// <returns>SQl String To Update Confirmation Of Cancelled Orders</returns>
            public string UpdDrvPendOrdCancConf()
            {
                // The pending table is matched on order number alone, so this assumes one pending
                // row per order. Unlike the drv_orders updates, this statement also overwrites the
                // serial number and remaining quantity, keeping the pending row level with the
                // newest confirmation.
                return "Update PENDING_DRV_ORDERS set ord_status='" + SqlText(ORD_STATUS) + "', Ord_Entry_Date = '" + SqlText(ORD_ENTRY_DATE) + "', Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "',Ord_trans_code= " + ORD_TRANS_CODE.ToString() + " ,ORD_QTY_REMAINING = " + ORD_QTY_REMAINING.ToString() + ", Ord_serial_no = "
                  + ORD_SERIAL_NO.ToString() + " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE) + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString()
                  + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString()
                  + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString()
                  + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "'  Where Ord_Order_no = " + ORD_ORDER_NO.ToString();
            }

            /// <summary>
            /// Get the SQLQuery to for updating DRV_ORDERS file
            /// </summary>
            /// <returns>SQl String To Update Order Based on Max Order Serial No</returns>
            public string UpdDrvOrdByMaxSLNo()
            {
                // Only the row with the highest serial number for the order is changed. Earlier
                // serial rows stay as they were and keep the order's history. The subquery reads
                // the same table, so the target is fixed at the moment the statement runs.
                return "Update drv_Orders set ord_status = '" + SqlText(ORD_STATUS) + "' ,Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "' ,Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + "' ,Ord_trans_code= " + ORD_TRANS_CODE.ToString() +
                   " , LAST_UPDT_TIME = " + LAST_UPDT_TIME.ToString() + " ,ORD_BTM_BOOK_TYPE = '" + SqlText(ORD_BTM_BOOK_TYPE)  + "' , ORD_TRIGGER_PRICE = " + ORD_TRIGGER_PRICE.ToString()
                  + " , ORD_LEG2_PRICE = " + ORD_LEG2_PRICE.ToString() + " , ORD_TRAIL_PRICE = " + ORD_TRAIL_PRICE.ToString() + " , ORD_TRAIL_AMOUNT = " + ORD_TRAIL_AMOUNT.ToString()
                  + " , ORD_BOOK_PROFIT = " + ORD_BOOK_PROFIT.ToString() + " , ORD_AT_ORDER_TYPE = " + ORD_AT_ORDER_TYPE.ToString() + " , ORD_TRL_ORD_REFID = " + ORD_TRL_ORD_REFID.ToString()
                  + " , ORD_TRL_AT_MKT_FLAG = '" + SqlText(ORD_TRL_AT_MKT_FLAG .ToString()) + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = "
                  + "(select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + " )";
            }

            /// <summary>
            /// Query to fetch the maximum order serial number for a particular drv order
            /// </summary>
            /// <returns>SQl string</returns>
            public string GetDrvMaxSLOrdDtl()
            {
                // Returns every column of the latest serial row only. An unknown order number
                // gives an empty result, because max over no rows is NULL.
                return "Select  * from  DRV_ORDERS where Ord_order_no= " + ORD_ORDER_NO.ToString() + " and ord_serial_no =  (select max(ORD_SERIAL_NO) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")";
            }

            /// <summary>
            /// Query to get the remaining order quantity of the previous sl no
            /// </summary>
            /// <returns>sql string</returns>
            public string GetDrvPrevOrdQty()
            {
                // This reads the row one below the highest serial number for the order, so it
                // assumes serial numbers for an order run without gaps. If the highest serial is
                // 5, it reads row 4. If the order has only serial 1, the subquery yields 0 and no
                // row comes back.
                return "select ORD_QTY_REMAINING from drv_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_serial_no = " +
                     "(select max(Ord_serial_no) - 1  from drv_orders where Ord_order_no = " + ORD_ORDER_NO.ToString() + ")";
            }

            public string GetDrvOrdDtlByTcodeNStatus()
            {
                // The subquery takes the highest serial only among rows with status 'E' and the
                // transaction code in chkTranscode, not the latest row overall. So an older entry
                // can be returned when newer rows have another status or code. If no row matches,
                // max gives NULL, the equality fails and the result is empty.
                return "select ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,Ord_order_price,ord_status,ord_serial_no from  drv_orders "
                    + " Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = (select max(Ord_serial_no) from drv_orders where"
                    + " Ord_order_no = " + ORD_ORDER_NO.ToString() + " and ord_status = 'E' and ord_trans_code = " + chkTranscode.ToString() + " )";
            }

            /// <summary>
            /// Query to update the qty of an algo child OI
            /// </summary>
            /// <param name="bseOutQty">Executed qty</param>
            /// <param name="ChildOiNo">Child OI no</param>
            /// <returns>sql string</returns>
            public string UpdBseOutQtyAlgoOI(double bseOutQty, double ChildOiNo)
            {
                // The executed quantity is added to the value already stored, so running the same
                // statement twice counts the quantity twice. For example, 100 stored plus 25
                // executed gives 125.
                return "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + " + bseOutQty.ToString() + 
                         " where AO_CHILD_OIB_NUM = " + ChildOiNo.ToString();
            }

            /// <summary>
            /// Query to Update the out qty with Algo
            /// </summary>
            /// <param name="bseOutQty">Qty to increased by</param>
            /// <returns>sql string</returns>
            public string UpdBseOutQtyWithAlgo(double bseOutQty)
            {
                // Both out-quantity columns are raised by the same amount in one statement, so the
                // instruction total and its algo share move together. For example, 40 executed on
                // stored values of 100 and 60 gives 140 and 100.
                return "Update ORDER_INSTRUCTION set OIB_BSE_OUT_QTY =  OIB_BSE_OUT_QTY + " + bseOutQty.ToString() +
                    " ,OIB_ALGO_OUT_AT_EXCH = " + "OIB_ALGO_OUT_AT_EXCH +  " + bseOutQty.ToString() + "  where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString();
            }

            /// <summary>
            /// Query to Update the out qty without Algo
            /// </summary>
            /// <param name="bseOutQty">Qty to increased by</param>
            /// <returns>sql string</returns>
            public string UpdBseOutQty(double bseOutQty)
            {
                // Only the instruction total is raised here. The algo share column is left
                // untouched for instructions that are not algo-driven.
                return "Update ORDER_INSTRUCTION set OIB_BSE_OUT_QTY =  OIB_BSE_OUT_QTY + " + bseOutQty.ToString() +
                    " where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString();
            }

            /// <summary>
            /// Query to update the qty of an algo child OI
            /// </summary>
            /// <param name="nseOutQty">Executed qty</param>
            /// <param name="ChildOiNo">Child OI no</param>
            /// <returns>sql string</returns>
            public string UpdNseOutQtyAlgoOI(double nseOutQty, double ChildOiNo)
            {
                // Same accumulate-in-place rule as the other algo child update: each call adds to
                // the stored value. The row is matched on the child instruction number.
                return "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + " + nseOutQty.ToString() +
                         " where AO_CHILD_OIB_NUM = " + ChildOiNo.ToString();
            }

            /// <summary>
            /// Query to Update the out qty with Algo
            /// </summary>
            /// <param name="nseOutQty">Qty to increased by</param>
            /// <returns>sql string</returns>
            public string UpdNseOutQtyWithAlgo(double nseOutQty)
            {
                // Raises the instruction total and the algo share by the same quantity in a single
                // statement, so they cannot drift apart between two separate updates.
                return "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + " + nseOutQty.ToString() +
                    " ,OIB_ALGO_OUT_AT_EXCH = " + "OIB_ALGO_OUT_AT_EXCH +  " + nseOutQty.ToString() + "  where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString();
            }

            /// <summary>
            /// Query to Update the out qty without Algo
            /// </summary>
            /// <param name="nseOutQty">Qty to increased by</param>
            /// <returns>sql string</returns>
            public string UpdNseOutQty(double nseOutQty)
            {
                // Adds to the instruction total only. The algo share column is not changed.
                return "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + " + nseOutQty.ToString() +
                    " where OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString();
            }

            /// <summary>
            /// Query to get the qty's of the order based on sl no
            /// </summary>
            /// <param name="slNO">serial number</param>
            /// <returns>sql string</returns>
            public string GetDrvOrdDtlsBySLNo(int slNO)
            {
                // Matches one exact serial number. If that serial does not exist for the order,
                // the result is empty rather than falling back to another row.
                return "select ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,Ord_order_price,ord_status,ord_serial_no from  drv_orders "
                      + " Where Ord_Order_no = " + ORD_ORDER_NO.ToString() + " and Ord_serial_no = " + slNO.ToString();
            }

            /// <summary>
            /// Query to update the state of a particular OI
            /// </summary>
            /// <param name="slNO">sl nom</param>
            /// <param name="status">status of the oi</param>
            /// <returns>sql string</returns>
            public string UpdOI(int slNO, string status)
            {
                // Changes only the instruction row that has both this internal reference and this
                // serial number. The price is written from ORD_ORDER_PRICE on the struct, not from
                // a parameter.
                return "Update ORDER_INSTRUCTION set oib_status ='" + SqlText(status) + "', oib_price = " + ORD_ORDER_PRICE.ToString() + " where OIB_INT_ORDINSTRUCT_ID = "
                      + ORD_INTERNALREFID.ToString() + " and OIB_SL_NO = " + slNO.ToString();
            }

            /// <summary>
            /// query to get the max slno of a paticular state.
            /// </summary>
            /// <param name="transcode">transcode of the order</param>
            /// <param name="oistatus">oi status</param>
            /// <returns>sql string</returns>
            public string GetOIByTcodeNStatus(clsConstantsEnums.EnumInternalTranscode transcode, string oistatus)
            {
                // Returns a single row holding NULL when no instruction row matches. Callers
                // therefore need to handle DBNull as well as a number.
                return "select max(OIB_SL_NO) from order_instruction where " +
                    " OIB_INT_ORDINSTRUCT_ID = " + ORD_INTERNALREFID.ToString() + " and OIB_TRANSCODE = " + ((int)transcode).ToString() + " AND OIB_STATUS='" + SqlText(oistatus) + "'";
            }

            /// <summary>
            /// Query to update the pending order
            /// </summary>
            /// <returns>sql string</returns>
            public string UpdDrvPendOrdSLConf()
            {
                // The pending row is matched on order number alone. The paired drv_orders
                // statement below changes only that order's latest serial row.
                return "Update pending_drv_Orders set ORD_BTM_BOOK_TYPE  = '" + SqlText(ORD_BTM_BOOK_TYPE) + "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ' , LAST_UPDT_TIME = " +
                   LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString(); 
            }

            /// <summary>
            /// Query to update the updated drv order
            /// </summary>
            /// <returns>sql string </returns>
            public string UpdDrvOrdSLConf()
            {
                // Restricting the update to the highest serial keeps the confirmation off earlier
                // history rows. This is the same selection that the pending update above does not
                // need, since the pending table holds one row per order.
                return "Update drv_Orders set ORD_BTM_BOOK_TYPE  = '" + SqlText(ORD_BTM_BOOK_TYPE) + "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ', LAST_UPDT_TIME = " +
                   LAST_UPDT_TIME.ToString() + " Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = "
                   + "(select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")"; 
            }

            /// <summary>
            /// Query to update the updated market order
            /// </summary>
            /// <returns>sql string</returns>
            public string UpdDrvPendOrdMktOrdConf()
            {
                // The market flag is an int on the struct but is written here as a quoted literal.
                // The pending row is matched on order number alone.
                return "Update pending_drv_Orders set ORD_ORDER_PRICE  = " + ORD_ORDER_PRICE.ToString() + ",ORD_EXCH_ORDER_NO ='" + SqlText(ORD_EXCH_ORDER_NO) + "',ORD_MKT_FLG ='" + ORD_MKT_FLG.ToString() +
                    "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ', LAST_UPDT_TIME = " +
                  LAST_UPDT_TIME.ToString() + "  Where Ord_Order_no =" + ORD_ORDER_NO.ToString(); 
            }

            /// <summary>
            /// Query to update the updated market order
            /// </summary>
            /// <returns>sql string</returns>
            public string UpdDrvOrdMktOrdConf()
            {
                // Writes the same market confirmation values as the pending update, but only onto
                // the order's highest serial row in drv_orders.
                return "Update drv_Orders set ORD_ORDER_PRICE  = " + ORD_ORDER_PRICE.ToString() + ",ORD_EXCH_ORDER_NO ='" + SqlText(ORD_EXCH_ORDER_NO) + "',ORD_MKT_FLG ='" + ORD_MKT_FLG.ToString() +
                    "',Ord_Entry_Date ='" + SqlText(ORD_ENTRY_DATE) + "',Ord_Order_time = '" + SqlText(ORD_ORDER_TIME) + " ', LAST_UPDT_TIME = " +
                   LAST_UPDT_TIME.ToString() + "  Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and Ord_serial_no = "
                   + "(select max(Ord_serial_no) from drv_orders where Ord_order_no=" + ORD_ORDER_NO.ToString() + ")"; 
            }
        } 

        /// <summary>
        /// Struct to hold the data to recon in CMD_ORDERS file
        /// based on the order number and order serial number.
        /// </summary>
        public partial struct CMD_ORDERS
        {
            /// <summary>
            /// Order Number of the order
            /// </summary>
            public double ORD_ORDER_NO;
            /// <summary>
            /// Order Serial Number
            /// </summary>
            public double ORD_SERIAL_NO;
            /// <summary>
            /// Place Order Type ( P / I )
            /// </summary>
            public string ORD_ORDER_TYPE;
            /// <summary>
            /// O / C
            /// </summary>
            public string ORD_OPEN_CLOSE;
            /// <summary>
            /// C / U
            /// </summary>
            public string ORD_COVER_UNCOVER;
            /// <summary>
            /// FlGIL / LEG1 / LEG2
            /// </summary>
            public string ORD_LEG_NO;
            /// <summary>
            /// Future / Options Code
            /// </summary>
            public string ORD_SEM_SMST_SECURITY_ID;
            /// <summary>
            /// Normal Market / Odd lot
            /// </summary>
            public string ORD_BTM_EMM_MKT_TYPE;
            /// <summary>
            /// 'T' for Trade / 'N' for Normal
            /// </summary>
            public string ORD_BTM_BOOK_TYPE;
            /// <summary>
            /// Exchange Code 1 or 2 / NSE / BSE / MCX
            /// </summary>
            public string ORD_EXCH_ID;
            /// <summary>
            /// EntityType
            /// </summary>
            public string ORD_EPM_EM_ENTITY_ID;
            /// <summary>
            /// Exchange Genrerated Order No
            /// </summary>
            public string ORD_EXCH_ORDER_NO;
            /// <summary>
            /// Client Code
            /// </summary>
            public string ORD_CLIENT_ID;
            /// <summary>
            /// Buy / Sell Flag
            /// </summary>
            public string ORD_BUY_SELL_IND;
            /// <summary>
            /// Transaction Code
            /// </summary>
            public double ORD_TRANS_CODE;
            /// <summary>
            /// Order Status ( R / W / O / I / X / etc)
            /// </summary>
            public string ORD_STATUS;
            /// <summary>
            /// Order Entry Date
            /// </summary>
            public string ORD_ENTRY_DATE;
            /// <summary>
            /// Order Entry Time
            /// </summary>
            public string ORD_ORDER_TIME;
            /// <summary>
            /// Original Quantity
            /// </summary>
            public double ORD_QTY_ORIGINAL;
            /// <summary>
            /// Remaining Quantity
            /// </summary>
            public double ORD_QTY_REMAINING;
            /// <summary>
            /// Original Disclosed Qty
            /// </summary>
            public double ORD_QTY_DISC;
            /// <summary>
            /// Remaining Disclosed Qty
            /// </summary>
            public double ORD_QTY_DISC_REMAINING;
            /// <summary>
            /// Quantity Filled Today
            /// </summary>
            public double ORD_QTY_FILLED_TODAY;
            /// <summary>
            /// Order Price
            /// </summary>
            public double ORD_ORDER_PRICE;
            /// <summary>
            /// Trigger Price
            /// </summary>
            public double ORD_TRIGGER_PRICE;
            /// <summary>
            /// Spread Price Difference
            /// </summary>
            public double ORD_SPREAD_PRICE_DIFF;
            /// <summary>
            /// Disclosed Flag - 1 / 0
            /// </summary>
            public int ORD_DISC_QTY_FLG;
            /// <summary>
            /// GTC Flag -1 / 0
            /// </summary>
            public int ORD_GTC_FLG;
            /// <summary>
            /// Day Order Flag - 1 / 0
            /// </summary>
            public int ORD_DAY_FLG;
            /// <summary>
            /// Immediate or Cancel Flag - 1 / 0
            /// </summary>
            public int ORD_IOC_FLG;
            /// <summary>
            /// Minimum Fill Flag - 1 / 0
            /// </summary>
            public int ORD_MIN_FILL_FLG;
            /// <summary>
            /// Market Order Flag - 1 / 0
            /// </summary>
            public int ORD_MKT_FLG;
            /// <summary>
            /// Stop Loss Order Flag - 1 / 0
            /// </summary>
            public int ORD_STOP_LOSS_FLG;
            /// <summary>
            /// Market If Touched Flag - 1 / 0
            /// </summary>
            public int ORD_MIT_FLG;
            /// <summary>
            /// All Or None Order Flag - 1 / 0
            /// </summary>
            public int ORD_AON_FLG;
            /// <summary>
            /// GoodTill Order Days
            /// </summary>
            public int ORD_GOOD_TILL_DAYS;
            /// <summary>
            /// Good Till Order Date
            /// </summary>
            public string ORD_GOOD_TILL_DATE;
            /// <summary>
            /// Account Code
            /// </summary>
            public string ORD_ACC_CODE;
            /// <summary>
            /// User ID
            /// </summary>
            public string ORD_UM_USER_ID;
            /// <summary>
            /// Min Fill Qty
            /// </summary>
            public double ORD_MIN_FILL_QTY;
            /// <summary>
            /// Settlement Days
            /// </summary>
            public int ORD_SETTLEMENT_DAYS;
            /// <summary>
            /// Competitor Period
            /// </summary>
            public int ORD_COMPETITOR_PERIOD;
            /// <summary>
            /// Solicitor Period
            /// </summary>
            public int ORD_SOLICITOR_PERIOD;
            /// <summary>
            /// Pro/Client Flag - 1 / 0
            /// </summary>
            public string ORD_PRO_CLIENT;
            /// <summary>
            /// C / B
            /// </summary>
            public string ORD_PARTICIPANT_TYPE;
            /// <summary>
            /// Participant Code
            /// </summary>
            public string ORD_PARTICIPANT_CODE;
            /// <summary>
            /// Counter Broker Code
            /// </summary>
            public string ORD_COUNTER_BROKER_CODE;
            /// <summary>
            /// Custodian Code
            /// </summary>
            public string ORD_CUSTODIAN_CODE;
            /// <summary>
            /// Settler Code
            /// </summary>
            public string ORD_SETTLER;
            /// <summary>
            /// Remarks
            /// </summary>
            public string ORD_REMARKS;
            /// <summary>
            /// Error Code
            /// </summary>
            public int ORD_ERROR_CODE;
            /// <summary>
            /// S / V
            /// </summary>
            public string ORD_SOURCE_FLG;
            /// <summary>
            /// G /L / F
            /// </summary>
            public string ORD_GIVE_UP_FLG;
            /// <summary>
            /// D / C / I
            /// </summary>
            public string ORD_D2C1FLAG;
            /// <summary>
            /// Y / I
            /// </summary>
            public string ORD_RETAILFIFLAG;
            /// <summary>
            /// Internal Refernce Num Of order
            /// </summary>
            public double ORD_INTERNALREFID;
            /// <summary>
            /// BSECM / SLBM / BFO
            /// </summary>
            public string ORD_PRODUCTID;
            /// <summary>
            /// BOARD / CLARITY
            /// </summary>
            public string ORD_ORIGIN;
            /// <summary>
            /// Trade Exch Trade No
            /// </summary>
            public double ORD_TRD_EXCH_TRADE_NO;
            /// <summary>
            /// Trade serial No
            /// </summary>
            public int ORD_TRD_SERIAL_NO;
            /// <summary>
            /// Trade Transcode
            /// </summary>
            public int ORD_TRD_TRANS_CODE;
            /// <summary>
            /// Trade Status
            /// </summary>
            public string ORD_TRD_STATUS;
            /// <summary>
            /// Trade Qty
            /// </summary>
            public double ORD_TRD_TRADE_QTY;
            /// <summary>
            /// Trade Price
            /// </summary>
            public double ORD_TRD_TRADE_PRICE;
            /// <summary>
            /// Trade Time
            /// </summary>
            public string ORD_TRD_TRADE_TIME;
            /// <summary>
            /// Trade Last Modified Time
            /// </summary>
            public string ORD_TRD_LAST_MODIFY_TIME;
            /// <summary>
            /// Trade Client Id
            /// </summary>
            public string ORD_TRD_MODIFYING_CLIENT_ID;
            /// <summary>
            /// For Sorting
            /// </summary>
            public int ORD_TRD_SEQ_NO;
            /// <summary>
            /// Internal Basket Order No
            /// </summary>
            public double ORD_BOB_BASKET_ORD_NO;
            /// <summary>
            /// Basket Order Type
            /// </summary>
            public string ORD_BOB_BASKET_TYPE;
            /// <summary>
            /// SettlementType ( for client, 0 , 1 ,2 )
            /// </summary>
            public int ORD_CLIENT_SETTLEMENT_TYPE;
            /// <summary>
            /// Reserved ( for open position . long or short)
            /// </summary>
            public string ORD_Reserved;
            /// <summary>
            /// Instrument type
            /// </summary>
            public string INSTRUMENT;
            /// <summary>
            /// Symbol
            /// </summary>
            public string SYMBOL;
            /// <summary>
            /// Expiry Date
            /// </summary>
            public string EXPIRY_DATE;
            /// <summary>
            /// Strike Price
            /// </summary>
            public double STRIKE_PRICE;
            /// <summary>
            /// Option Type
            /// </summary>
            public string OPTION_TYPE;
            /// <summary>
            /// Order state un epoch time format.
            /// </summary>
            public long LAST_UPDT_TIME;
            /// <summary>
            /// A structure that represents the limit price of the second leg of Smart order.
            /// </summary>
            public double ORD_LEG2_PRICE;
            /// <summary>
            /// A structure that represents the limit price one tick / paise above / below
            /// the last traded price ( trail )
            /// </summary>
            public double ORD_TRAIL_PRICE;

            /// <summary>
            /// A structure that represents trailing amount from last traded price ( trail )
            /// </summary>
            public double ORD_TRAIL_AMOUNT;

            /// <summary>
            /// Active/Inactive booking profit for algo
            /// </summary>
            public double ORD_BOOK_PROFIT;

            /// <summary>
            /// Tells if the order is a plain algo order or not.
            /// </summary>
            public short ORD_AT_ORDER_TYPE;

            /// <summary>
            /// Algo Order number
            /// </summary>
            public double ORD_TRL_ORD_REFID;

            /// <summary>
            /// Market flag = True if it is a market price trail order.
            /// </summary>
            public char ORD_TRL_AT_MKT_FLAG;
            //added for getting reject code and string.
            public string replyText;

            public short ReasonCode;

            public string HandlInst;

            /// <summary>
            /// Transaction code used as a filter by GetDrvOrdDtlByTcodeNStatus. It must be set
            /// before that query is built, otherwise the default 0 goes into the SQL.
            /// </summary>
            public int chkTranscode;

            /// <summary>
            /// Sqlquery to insert the rejected order in pending_cmd_orders file.
            /// </summary>
            /// <param name="status">Status of the order ( to be passed "R" )</param>
            /// <param name="transcode">Transcode of the order ( to be 36 )</param>
            /// <returns>SQL String Insert Into PENDING_CMD_ORDERS </returns>
            public string InsertPendingOrdForRejCMD(string status, int transcode)
            {
                // The column list and the values list are matched by position, so a column added
                // or moved in one list must be added or moved at the same place in the other. The
                // transaction code and status come from the parameters, not from ORD_TRANS_CODE
                // and ORD_STATUS on the struct. Numeric fields are written unquoted and text
                // fields inside quotes with embedded quotes doubled. The char flag is turned into
                // a one-character string before quoting.
                return "insert into PENDING_CMD_ORDERS ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_PRODUCTID, ORD_ORIGIN, ORD_CLIENT_SETTLEMENT_TYPE, ORD_INTERNALREFID, ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) values ( "
                    + ORD_ORDER_NO.ToString() + ", "
                    + ORD_SERIAL_NO.ToString() + ", '"
                    + SqlText(ORD_ORDER_TYPE) + "', '"
                    + SqlText(ORD_OPEN_CLOSE) + "', '"
                    + SqlText(ORD_COVER_UNCOVER) + "', '"
                    + SqlText(ORD_LEG_NO) + "', '"
                    + SqlText(ORD_SEM_SMST_SECURITY_ID) + "', '"
                    + SqlText(ORD_BTM_EMM_MKT_TYPE) + "', '"
                    + SqlText(ORD_BTM_BOOK_TYPE) + "', '"
                    + SqlText(ORD_EXCH_ID) + "', '"
                    + SqlText(ORD_EPM_EM_ENTITY_ID) + "', '"
                    + SqlText(ORD_EXCH_ORDER_NO) + "', '"
                    + SqlText(ORD_CLIENT_ID) + "', '"
                    + SqlText(ORD_BUY_SELL_IND) + "', "
                    + transcode.ToString() + ", '"
                    + SqlText(status) + "', '"
                    + SqlText(ORD_ENTRY_DATE) + "', '"
                    + SqlText(ORD_ORDER_TIME) + "', "
                    + ORD_QTY_ORIGINAL.ToString() + ", "
                    + ORD_QTY_REMAINING.ToString() + ", "
                    + ORD_QTY_DISC.ToString() + ", "
                    + ORD_QTY_DISC_REMAINING.ToString() + ", "
                    + ORD_QTY_FILLED_TODAY.ToString() + ", "
                    + ORD_ORDER_PRICE.ToString() + ", "
                    + ORD_TRIGGER_PRICE.ToString() + ", "
                    + ORD_SPREAD_PRICE_DIFF.ToString() + ", "
                    + ORD_DISC_QTY_FLG.ToString() + ", "
                    + ORD_GTC_FLG.ToString() + ", "
                    + ORD_DAY_FLG.ToString() + ", "
                    + ORD_IOC_FLG.ToString() + ", "
                    + ORD_MIN_FILL_FLG.ToString() + ", "
                    + ORD_MKT_FLG.ToString() + ", "
                    + ORD_STOP_LOSS_FLG.ToString() + ", "
                    + ORD_MIT_FLG.ToString() + ", "
                    + ORD_AON_FLG.ToString() + ", "
                    + ORD_GOOD_TILL_DAYS.ToString() + ", '"
                    + SqlText(ORD_GOOD_TILL_DATE) + "', '"
                    + SqlText(ORD_ACC_CODE) + "', '"
                    + SqlText(ORD_UM_USER_ID) + "', "
                    + ORD_MIN_FILL_QTY.ToString() + ", "
                    + ORD_SETTLEMENT_DAYS.ToString() + ", "
                    + ORD_COMPETITOR_PERIOD.ToString() + ", "
                    + ORD_SOLICITOR_PERIOD.ToString() + ", '"
                    + SqlText(ORD_PRO_CLIENT) + "', '"
                    + SqlText(ORD_PARTICIPANT_TYPE) + "', '"
                    + SqlText(ORD_PARTICIPANT_CODE) + "', '"
                    + SqlText(ORD_COUNTER_BROKER_CODE) + "', '"
                    + SqlText(ORD_CUSTODIAN_CODE) + "', '"
                    + SqlText(ORD_SETTLER) + "', '"
                    + SqlText(ORD_REMARKS) + "', '"
                    + SqlText(ORD_SOURCE_FLG) + "', '"
                    + SqlText(ORD_GIVE_UP_FLG) + "', '"
                    + SqlText(ORD_PRODUCTID) + "', '"
                    + SqlText(ORD_ORIGIN) + "', "
                    + ORD_CLIENT_SETTLEMENT_TYPE.ToString() + ", "
                    + ORD_INTERNALREFID.ToString() + ","
                    + ORD_LEG2_PRICE.ToString() + ","
                    + ORD_TRAIL_PRICE.ToString() + ","
                    + ORD_TRAIL_AMOUNT.ToString() + ","
                    + ORD_BOOK_PROFIT.ToString() + ","
                    + ORD_AT_ORDER_TYPE.ToString() + ","
                    + ORD_TRL_ORD_REFID.ToString() + ", '"
                    + SqlText(ORD_TRL_AT_MKT_FLAG.ToString()) + "') ";

            }

            /// <summary>
            /// Query to update the pnding cmd orders as rejected order when the cmd orders dont have any records.
            /// </summary>
            /// <param name="drPendingOrds">DataRow passed should be the pending row which is added in OI.</param>
            /// <param name="transcode">tranasction code should be passed as 36</param>
            /// <param name="serialNo">serial number passed should be 1</param>
            /// <param name="status">Status should be R</param>
            /// <param name="sourceFlag">Source Flag</param>
            /// <param name="giveUpFlag">Give Up Flag</param>
            /// <param name="D2C1Flag">D2C1Flag</param>
            /// <param name="RetailFIFlag">RetailFIFlag</param>
            /// <param name="custodianCode">CustodianCode</param>
            /// <param name="custodian">Custodian</param>
            /// <param name="BrokerCode">BrokerCode</param>
            /// <returns>Sql query string</returns>
            public string UpdatePendingCmdOrdersForRej(DataRow drPendingOrds, int transcode, int serialNo, string sourceFlag, string giveUpFlag, string D2C1Flag,
            string RetailFIFlag, string custodianCode, string custodian, string BrokerCode, string status)
            {
                // Most column values are taken from the pending row passed in, but the transaction
                // code, serial number, status, source flag, D2C1 and retail flags, broker code and
                // custodian code come from the parameters. The row is matched by order number and
                // security id together, so the struct's ORD_ORDER_NO and ORD_SEM_SMST_SECURITY_ID
                // must already be set. Text columns read from the row go through ?.ToString(), and
                // numeric ones go through SqlNumber, which strips type-specific formatting.
                return "Update PENDING_CMD_ORDERS set ORD_SERIAL_NO = " + serialNo.ToString()
                        + ",ORD_BTM_EMM_MKT_TYPE = '" + SqlText(drPendingOrds["ORD_BTM_EMM_MKT_TYPE"]?.ToString())
                        + "',ORD_EXCH_ORDER_NO = '" + SqlText(drPendingOrds["ORD_EXCH_ORDER_NO"]?.ToString())
                        + "',ORD_BTM_BOOK_TYPE = '" + SqlText(drPendingOrds["ORD_BTM_BOOK_TYPE"]?.ToString())
                        + "',ORD_CLIENT_ID = '" + SqlText(drPendingOrds["ORD_CLIENT_ID"]?.ToString())
                        + "',ORD_TRANS_CODE = " + transcode.ToString()
                        + ",ORD_STATUS = '" + SqlText(status)
                        + "',ORD_ENTRY_DATE = '" + SqlText(drPendingOrds["ORD_ENTRY_DATE"]?.ToString())
                        + "',ORD_ORDER_TIME = '" + SqlText(drPendingOrds["ORD_ORDER_TIME"]?.ToString())
                        + "',ORD_QTY_ORIGINAL = " + SqlNumber(drPendingOrds["ORD_QTY_ORIGINAL"])
                        + ",ORD_QTY_REMAINING = " + SqlNumber(drPendingOrds["ORD_QTY_REMAINING"])
                        + ",ORD_QTY_DISC = " + SqlNumber(drPendingOrds["ORD_QTY_DISC"])
                        + ",ORD_QTY_DISC_REMAINING = " + SqlNumber(drPendingOrds["ORD_QTY_DISC_REMAINING"])
                        + ",ORD_QTY_FILLED_TODAY = " + SqlNumber(drPendingOrds["ORD_QTY_FILLED_TODAY"])
                        + ",ORD_ORDER_PRICE = " + SqlNumber(drPendingOrds["ORD_ORDER_PRICE"])
                        + ",ORD_SPREAD_PRICE_DIFF=" + SqlNumber(drPendingOrds["ORD_SPREAD_PRICE_DIFF"])
                        + ",ORD_TRIGGER_PRICE = " + SqlNumber(drPendingOrds["ORD_TRIGGER_PRICE"])
                        + ",ORD_DISC_QTY_FLG = " + SqlNumber(drPendingOrds["ORD_DISC_QTY_FLG"])
                        + ",ORD_GTC_FLG = " + SqlNumber(drPendingOrds["ORD_GTC_FLG"])
                        + ",ORD_DAY_FLG = " + SqlNumber(drPendingOrds["ORD_DAY_FLG"])
                        + ",ORD_IOC_FLG = " + SqlNumber(drPendingOrds["ORD_IOC_FLG"])
                        + ",ORD_MIN_FILL_FLG = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_FLG"])
                        + ",ORD_MKT_FLG = " + SqlNumber(drPendingOrds["ORD_MKT_FLG"])
                        + ",ORD_STOP_LOSS_FLG = " + SqlNumber(drPendingOrds["ORD_STOP_LOSS_FLG"])
                        + ",ORD_AON_FLG = " + SqlNumber(drPendingOrds["ORD_AON_FLG"])
                        + ",ORD_GOOD_TILL_DAYS = " + SqlNumber(drPendingOrds["ORD_GOOD_TILL_DAYS"])
                        + ",ORD_GOOD_TILL_DATE = '" + SqlText(drPendingOrds["ORD_GOOD_TILL_DATE"]?.ToString())
                        + "',ORD_ACC_CODE = '" + SqlText(drPendingOrds["ORD_ACC_CODE"]?.ToString())
                        + "',ORD_UM_USER_ID = '" + SqlText(drPendingOrds["ORD_UM_USER_ID"]?.ToString())
                        + "',ORD_MIN_FILL_QTY = " + SqlNumber(drPendingOrds["ORD_MIN_FILL_QTY"])
                        + ",ORD_PRO_CLIENT = '" +  SqlText(drPendingOrds["ORD_PRO_CLIENT"]?.ToString())
                        + "',ORD_PARTICIPANT_TYPE = '" + SqlText(drPendingOrds["ORD_PARTICIPANT_TYPE"]?.ToString())
                        + "',ORD_PARTICIPANT_CODE = '" + SqlText(drPendingOrds["ORD_PARTICIPANT_CODE"]?.ToString())
                        + "',ORD_COUNTER_BROKER_CODE = '" + SqlText(BrokerCode)
                        + "',ORD_CUSTODIAN_CODE = '" + SqlText(custodianCode)
                        + "',ORD_SETTLER = '" + SqlText(drPendingOrds["ORD_SETTLER"]?.ToString())
                        + "',ORD_REMARKS = '" + SqlText(drPendingOrds["ORD_REMARKS"]?.ToString())
                        + "',ORD_SOURCE_FLG = '" + SqlText(sourceFlag)
                        + "',ORD_D2C1FLAG = '" + SqlText(D2C1Flag)
                     + "',ORD_RETAILFIFLAG = '" + SqlText(RetailFIFlag)
                     + "',ORD_INTERNALREFID  = " + SqlNumber(drPendingOrds["ORD_INTERNALREFID"])
                     + ", ORD_LEG2_PRICE = " + SqlNumber(drPendingOrds["ORD_LEG2_PRICE"])
                     + ", ORD_TRAIL_PRICE = " + SqlNumber(drPendingOrds["ORD_TRAIL_PRICE"])
                     + ", ORD_TRAIL_AMOUNT = " + SqlNumber(drPendingOrds["ORD_TRAIL_AMOUNT"])
                     + ", ORD_BOOK_PROFIT = " + SqlNumber(drPendingOrds["ORD_BOOK_PROFIT"])
                     + ", ORD_AT_ORDER_TYPE = " + SqlNumber(drPendingOrds["ORD_AT_ORDER_TYPE"])
                     + ", ORD_TRL_ORD_REFID = " + SqlNumber(drPendingOrds["ORD_TRL_ORD_REFID"])
                     + ", ORD_TRL_AT_MKT_FLAG = '" + SqlText(drPendingOrds["ORD_TRL_AT_MKT_FLAG"]?.ToString())
                     + "' Where Ord_Order_no =" + ORD_ORDER_NO.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlText(ORD_SEM_SMST_SECURITY_ID) + "'";
            }
        } 
    }
}
