/*
 * Holds the SQL text and thin data-access wrappers used while a trade or order modification is
 * handled. They read the newest revision of an order or trade from ORDERS, DRV_ORDERS and
 * CMD_ORDERS, stamp a new serial number onto pending-order rows, and insert a copied order row.
 * Each method packs its arguments into an object array in the order they first appear in its SQL
 * and passes the array, a label string and the SQL to clsBALCommon.gobjSqlLiteDB, returning the
 * DataTable, int or object that call gives back. Most lookups pick the row with the largest
 * ord_serial_no among rows sharing an order or exchange trade number, side and exchange. The
 * methods read no fields; each works only from its arguments and the shared clsBALCommon objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsTrdModify
    {
        #region Query String Constants

        /// <summary>
        /// Selects the newest revision of one order. The subquery finds the largest ord_serial_no
        /// for this order number, side and exchange, and the outer filter returns the row carrying
        /// that serial. If nothing matches, max yields NULL, the equality is never true and no rows
        /// come back.
        /// </summary>
        public const string mstrEqOrders = "select * FROM ORDERS where ORD_ORDER_NO = @lOrdOrderNo and ORD_EXCH_ID = @lExchId and ORD_BUY_SELL_IND = @lBuySell and " +
                                           "  ord_serial_no =(select max(ord_serial_no) from orders where " +
                                           " ORD_ORDER_NO = @lOrdOrderNo and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId )";

        /// <summary>
        /// Same selection as mstrEqOrders; GetEqOrdersQty runs this constant.
        /// </summary>
        public const string mstrEqOrdersQty = "select * FROM ORDERS where ORD_ORDER_NO = @lOrdOrderNo and ORD_EXCH_ID = @lExchId and ORD_BUY_SELL_IND = @lBuySell and " +
                                              "  ord_serial_no =(select max(ord_serial_no) from orders where " +
                                              " ORD_ORDER_NO = @lOrdOrderNo and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId )";

        /// <summary>
        /// Exact lookup with no max subquery, so the caller must already know both the order serial
        /// and the trade serial. It also keeps only rows whose ORD_TRADE_STATUS is 'C'.
        /// </summary>
        public const string mstrOrdersQty = "select * FROM ORDERS where ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_EXCH_ID = @lExch and ORD_BUY_SELL_IND = @lBuySell and " +
                                            "ORD_TRADE_STATUS ='C'  and ord_serial_no = @lOrdSerialNo and ORD_TRD_SERIAL_NO = @ltrdserialno";

        /// <summary>
        /// Selects the newest revision of an exchange trade for one side and exchange. The outer
        /// filter repeats side and exchange, so a row of the other side that happens to share the
        /// same serial number is not returned.
        /// </summary>
        public const string mstrOrdersSerNo = "Select * from orders where  ORD_TRD_EXCH_TRADE_NO= @lTrdNo  and ord_serial_no = ( select max(ord_serial_no) from orders where " +
                                              " ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_BUY_SELL_IND =@lBuySell and ORD_EXCH_ID =@lExchId )and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId ";

        /// <summary>
        /// Same selection as mstrOrdersSerNo; getOrdersDetails runs this constant.
        /// </summary>
        public const string mstrOrders = "Select * from orders where  ORD_TRD_EXCH_TRADE_NO= @lTrdNo  and ord_serial_no = ( select max(ord_serial_no) from orders where " +
                                         " ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_BUY_SELL_IND =@lBuySell and ORD_EXCH_ID =@lExchId ) and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId ";

        /// <summary>
        /// Selects the newest order revision like mstrEqOrders, but the security id is matched both
        /// in the subquery and in the outer filter. Two securities sharing an order number
        /// therefore get separate maxima.
        /// </summary>
        public const string mstrOrd = "select * FROM ORDERS where ORD_ORDER_NO = @lOrdOrderNo and ORD_EXCH_ID =@lOrdExchId and ORD_BUY_SELL_IND =@lBuySell  and ORD_SEM_SMST_SECURITY_ID= @lSecId and " +
                                      " ord_serial_no =(select max(ord_serial_no) from orders where ORD_ORDER_NO =@lOrdOrderNo  and  ORD_BUY_SELL_IND =@lBuySell and" +
                                      " ORD_EXCH_ID =@lOrdExchId and ORD_SEM_SMST_SECURITY_ID=@lSecId) ";

        /// <summary>
        /// DRV_ORDERS version of mstrOrdersQty: an exact match on both serial numbers. Here the
        /// status column is ORD_TRD_STATUS and it must equal 'C'.
        /// </summary>
        public const string mstrAfterIntModRespDrvOrdStatus = "select * FROM DRV_ORDERS where ORD_TRD_EXCH_TRADE_NO =@ldTradeNo" +
                                                              " and ORD_EXCH_ID=@ExchId and ORD_BUY_SELL_IND=@BuySell  and ORD_TRD_STATUS = 'C' and ord_serial_no = @lOrdSerialNo " +
                                                              " and ORD_TRD_SERIAL_NO = @lTrdserialno ";

        /// <summary>
        /// CMD_ORDERS version of mstrAfterIntModRespDrvOrdStatus, with the same filter and the same
        /// parameter order.
        /// </summary>
        public const string mstrAfterIntModRespCmdOrdStatus = "select * FROM CMD_ORDERS where ORD_TRD_EXCH_TRADE_NO =@ldTradeNo" +
                                                              " and ORD_EXCH_ID=@ExchId and ORD_BUY_SELL_IND=@BuySell  and ORD_TRD_STATUS = 'C' and ord_serial_no = @lOrdSerialNo " +
                                                              " and ORD_TRD_SERIAL_NO = @lTrdserialno ";

        /// <summary>
        /// Exact revision lookup in drv_orders by order number, exchange, side and serial, with no
        /// status filter.
        /// </summary>
        public const string mstrAfterIntModRespDrvOrdStat = " select * from drv_orders where ord_order_no=@lOrdOrdNo and ord_exch_id=@lExch  and ORD_BUY_SELL_IND=@lBuySell   and ord_serial_no=@lOrdSerialNo ";

        /// <summary>
        /// Same as mstrAfterIntModRespDrvOrdStat, but reads cmd_orders.
        /// </summary>
        public const string mstrAfterIntModRespCmdOrdStat = " select * from cmd_orders where ord_order_no=@lOrdOrdNo and ord_exch_id=@lExch  and ORD_BUY_SELL_IND=@lBuySell   and ord_serial_no=@lOrdSerialNo ";

        /// <summary>
        /// Exact revision lookup in orders by order number, exchange and serial only. With no side
        /// or status filter, rows of both sides at that serial can be returned.
        /// </summary>
        public const string mstrOrdStatusC = " select * from orders where ord_order_no =@lOrdOrdNo and ord_exch_id =@lExch and ord_serial_no =@lOrdSerialNo ";

        /// <summary>
        /// Keeps only rows with ord_status 'C' and takes the largest serial among those for the
        /// order number and exchange; side is not filtered. Example: serials 1 and 2 with status
        /// 'C' and serial 3 with another status give the row with serial 2.
        /// </summary>
        public const string mstrOrdStatusNotC = "select * from orders where ord_status ='C' and" +
                                                " ord_order_no =@lOrdOrdNo and" +
                                                " ord_exch_id = @lExch and ord_serial_no =" +
                                                " (select max(ord_Serial_no) from  orders where Ord_order_no = @lOrdOrdNo and  ord_exch_id =@lExch and ord_status = 'C') ";

        /// <summary>
        /// Moves one leg of a pending derivative order to a new serial; the leg number narrows the
        /// update to that leg. mstrUpdatePendOrdCmd below does the same on PENDING_CMD_ORDERS.
        /// </summary>
        public const string mstrUpdatePendOrd = "update PENDING_DRV_ORDERS set ORD_SERIAL_NO =@lOrdSerialNo where  ORD_ORDER_NO =@lOrdNo and ORD_LEG_NO =@lOrdLegNo ";
        public const string mstrUpdatePendOrdCmd = "update PENDING_CMD_ORDERS set ORD_SERIAL_NO =@lOrdSerialNo where  ORD_ORDER_NO =@lOrdNo and ORD_LEG_NO =@lOrdLegNo ";

        /// <summary>
        /// Sets the serial on pending_Orders rows matching both order number and security id.
        /// </summary>
        public const string mstrUpdateSerialNo = "Update pending_Orders set ORD_SERIAL_NO = @lOrdSerialNo  where ORD_ORDER_NO=@lOrdNo and ord_sem_smst_security_id =@lSecId ";
        public const string mstrUpdateSerialNoCmd = "Update PENDING_CMD_ORDERS set ORD_SERIAL_NO = @lOrdSerialNo  where ORD_ORDER_NO=@lOrdNo and ord_sem_smst_security_id =@lSecId ";
        /// <summary>
        /// Keyed on order number alone, so every pending_Orders row with that number gets the new
        /// serial, whatever its security.
        /// </summary>
        public const string mstrUpdatePendingOrderClientCode = "update pending_Orders set ORD_SERIAL_NO =@lOrdSerialNo where  ORD_ORDER_NO =@lOrdNo ";
        /// <summary>
        /// Same shape as mstrUpdateSerialNo, but targets pending_drv_orders.
        /// </summary>
        public const string mstrUpdatePendingDrvOrdSerialNo = "Update pending_drv_orders set ORD_SERIAL_NO = @lOrdSerialNo" +
                                                              " where ORD_ORDER_NO =@lOrdNo and ord_sem_smst_security_id =@lSecId ";

        /// <summary>
        /// Same shape as mstrUpdateSerialNo, but targets pending_cmd_orders.
        /// </summary>
        public const string mstrUpdatePendingCmdOrdSerialNo = "Update pending_cmd_orders set ORD_SERIAL_NO = @lOrdSerialNo" +
                                                              " where ORD_ORDER_NO =@lOrdNo and ord_sem_smst_security_id =@lSecId ";
        #endregion

        #region Get Or Query String
        public DataTable getClientRectifyRespQuery(double lTrdNo, string lBuySell, string lExch, string lSecId)
        {
            string query = string.Empty;
            query = " select *   from orders where  " +
                                           "ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ord_serial_no = ( select max(ord_serial_no) from orders " +
                                           " where  ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExch" +
                                           " and ORD_SEM_SMST_SECURITY_ID = @lSecId) and ORD_SEM_SMST_SECURITY_ID = @lSecId and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExch";
            object[] param = new object[] { lTrdNo, lBuySell, lExch, lSecId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("getClientRectifyRespQuery", query, ref param);
        }

        /// <summary>
        /// Reads the newest revision of an equity order via mstrEqOrdersQty; an unknown order gives
        /// a result with no rows.
        /// </summary>
        public DataTable GetEqOrdersQty(double lOrdOrderNo, string lExchId, string lBuySell)
        {
            object[] param = new object[] { lOrdOrderNo, lExchId, lBuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrEqOrdersQty", mstrEqOrdersQty, ref param);
        }
        /// <summary>
        /// The serial numbers must match exactly, since mstrOrdersQty takes no maximum. The trade
        /// serial is typed int here while the order serial is a double.
        /// </summary>
        public DataTable GetmstrOrdersQty(double lTrdNo, string lExch, string lBuySell, double lOrdSerialNo, int ltrdserialno)
        {
            object[] param = new object[] { lTrdNo, lExch, lBuySell, lOrdSerialNo, ltrdserialno };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrdersQty", mstrOrdersQty, ref param);
        }

        /// <summary>
        /// Returns the int from ExecuteNRowsAffected for an update of pending_drv_orders rows
        /// matching order number and security.
        /// </summary>
        public int GetUpdatePendingDrvOrdSerialNo(double lOrdSerialNo, double lOrdNo, string lSecId)
        {
            object[] param = new object[] { lOrdSerialNo, lOrdNo, lSecId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdatePendingDrvOrdSerialNo", mstrUpdatePendingDrvOrdSerialNo, ref param);
        }

        /// <summary>
        /// Same as GetUpdatePendingDrvOrdSerialNo, but updates pending_cmd_orders.
        /// </summary>
        public int GetUpdatePendingCmdOrdSerialNo(double lOrdSerialNo, double lOrdNo, string lSecId)
        {
            object[] param = new object[] { lOrdSerialNo, lOrdNo, lSecId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdatePendingCmdOrdSerialNo", mstrUpdatePendingCmdOrdSerialNo, ref param);
        }
        /// <summary>
        /// Unlike GetUpdateSerialNo it takes no security id, so all pending_Orders rows with this
        /// order number are updated.
        /// </summary>
        public int GetUpdateSerNoClientCode(double lOrdSerialNo, double lOrdNo)
        {
            object[] param = new object[] { lOrdSerialNo, lOrdNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdatePendingOrderClientCode", mstrUpdatePendingOrderClientCode, ref param);
        }

        /// <summary>
        /// Stamps lOrdSerialNo onto pending_Orders rows for one order and security.
        /// </summary>
        public int GetUpdateSerialNo(double lOrdSerialNo, double lOrdNo, string lSecId)
        {
            object[] param = new object[] { lOrdSerialNo, lOrdNo, lSecId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdateSerialNo", mstrUpdateSerialNo, ref param);
        }

        /// <summary>
        /// Runs mstrUpdateSerialNoCmd, which writes to PENDING_CMD_ORDERS with the same filter as
        /// GetUpdateSerialNo.
        /// </summary>
        public int GetUpdateSerialNoCmd(double lOrdSerialNo, double lOrdNo, string lSecId)
        {
            object[] param = new object[] { lOrdSerialNo, lOrdNo, lSecId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdateSerialNoCmd", mstrUpdateSerialNoCmd, ref param);
        }
        /// <summary>
        /// Despite the name, it returns the latest status 'C' revision, as selected by
        /// mstrOrdStatusNotC.
        /// </summary>
        public DataTable GetOrderStatusNotC(double lOrdOrdNo, string lExch)
        {
            object[] param = new object[] { lOrdOrdNo, lExch };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrdStatusNotC", mstrOrdStatusNotC, ref param);
        }

        /// <summary>
        /// Returns a specific revision regardless of status or side, per mstrOrdStatusC.
        /// </summary>
        public DataTable GetOrderStatusC(double lOrdOrdNo, string lExch, int lOrdSerialNo)
        {
            object[] param = new object[] { lOrdOrdNo, lExch, lOrdSerialNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrdStatusC", mstrOrdStatusC, ref param);
        }

        /// <summary>
        /// Exact drv_orders revision for order, exchange, side and serial.
        /// </summary>
        public DataTable GetAfterIntModRespDrvOrdStat(double lOrdOrdNo, string lExch, string lBuySell, int lOrdSerialNo)
        {
            object[] param = new object[] { lOrdOrdNo, lExch, lBuySell, lOrdSerialNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrAfterIntModRespDrvOrdStat", mstrAfterIntModRespDrvOrdStat, ref param);
        }

        /// <summary>
        /// Exact cmd_orders revision for order, exchange, side and serial.
        /// </summary>
        public DataTable GetAfterIntModRespCmdOrdStat(double lOrdOrdNo, string lExch, string lBuySell, int lOrdSerialNo)
        {
            object[] param = new object[] { lOrdOrdNo, lExch, lBuySell, lOrdSerialNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrAfterIntModRespCmdOrdStat", mstrAfterIntModRespCmdOrdStat, ref param);
        }

        /// <summary>
        /// Reads the newest DRV_ORDERS revision for order, exchange and side. The order number is
        /// sent as the string form of the double, so 1234.0 is passed as "1234", unlike the mstr
        /// lookups, which pass the double itself.
        /// </summary>
        public DataTable GetAfterIntModRespDrvOrdQty(double lOrdOrderNo, string lExchId, string lbuySell)
        {
            string query = string.Empty;
            query = "select * FROM DRV_ORDERS where ORD_ORDER_NO=@lOrdOrderNo and ORD_EXCH_ID=@lExchId and ORD_BUY_SELL_IND=@lbuySell" +
                     " and ord_serial_no =(select max(ord_serial_no) from drv_orders where  ORD_ORDER_NO =@lOrdOrderNo and ORD_BUY_SELL_IND =@lbuySell" +
                     " and ORD_EXCH_ID=@lExchId)";

            object[] param = new object[] { lOrdOrderNo.ToString(), lExchId, lbuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetAfterIntModRespDrvOrdQty", query, ref param);
        }

        /// <summary>
        /// CMD_ORDERS counterpart of GetAfterIntModRespDrvOrdQty, with the same string conversion
        /// of the order number.
        /// </summary>
        public DataTable GetAfterIntModRespCmdOrdQty(double lOrdOrderNo, string lExchId, string lbuySell)
        {
            string query = string.Empty;
            query = "select * FROM CMD_ORDERS where ORD_ORDER_NO=@lOrdOrderNo and ORD_EXCH_ID=@lExchId and ORD_BUY_SELL_IND=@lbuySell" +
                     " and ord_serial_no =(select max(ord_serial_no) from cmd_orders where  ORD_ORDER_NO =@lOrdOrderNo and ORD_BUY_SELL_IND =@lbuySell" +
                     " and ORD_EXCH_ID=@lExchId)";

            object[] param = new object[] { lOrdOrderNo.ToString(), lExchId, lbuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetAfterIntModRespCmdOrdQty", query, ref param);
        }

        /// <summary>
        /// Exact DRV_ORDERS match on trade number, exchange, side and both serials, with
        /// ORD_TRD_STATUS 'C'.
        /// </summary>
        public DataTable GetDrvOrdAfterIntModRespStatus(double lTrdNo, string ExchId, string buySell, int lOrdSerialNo, int lTrdSerialNo)
        {
            object[] param = new object[] { lTrdNo, ExchId, buySell, lOrdSerialNo, lTrdSerialNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrAfterIntModRespDrvOrdStatus", mstrAfterIntModRespDrvOrdStatus, ref param);
        }

        /// <summary>
        /// CMD_ORDERS counterpart of GetDrvOrdAfterIntModRespStatus.
        /// </summary>
        public DataTable GetCmdOrdAfterIntModRespStatus(double lTrdNo, string ExchId, string buySell, int lOrdSerialNo, int lTrdSerialNo)
        {
            object[] param = new object[] { lTrdNo, ExchId, buySell, lOrdSerialNo, lTrdSerialNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrAfterIntModRespCmdOrdStatus", mstrAfterIntModRespCmdOrdStatus, ref param);
        }

        /// <summary>
        /// Newest drv_Orders revision of an exchange trade for one side and exchange; the trade
        /// number is passed as its string form.
        /// </summary>
        public DataTable getDrvOrdAfterIntModResp(double lTrdNo, string buySell, string ExchId)
        {
            string query = string.Empty;
            query = "select * from drv_Orders where  ORD_TRD_EXCH_TRADE_NO =@lTrdNo and ORD_SERIAL_NO = (select max(ORD_SERIAL_NO) from " +
                    " drv_Orders where ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_BUY_SELL_IND =@buySell and ORD_EXCH_ID =@ExchId ) and ORD_BUY_SELL_IND =@buySell" +
                    "  and ORD_EXCH_ID =@ExchId";
            object[] param = new object[] { lTrdNo.ToString(), buySell, ExchId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("getDrvOrdAfterIntModResp", query, ref param);
        }

        /// <summary>
        /// cmd_Orders counterpart of getDrvOrdAfterIntModResp.
        /// </summary>
        public DataTable getCmdOrdAfterIntModResp(double lTrdNo, string buySell, string ExchId)
        {
            string query = string.Empty;
            query = "select * from cmd_Orders where  ORD_TRD_EXCH_TRADE_NO =@lTrdNo and ORD_SERIAL_NO = (select max(ORD_SERIAL_NO) from " +
                    " cmd_Orders where ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_BUY_SELL_IND =@buySell and ORD_EXCH_ID =@ExchId ) and ORD_BUY_SELL_IND =@buySell" +
                    "  and ORD_EXCH_ID =@ExchId";
            object[] param = new object[] { lTrdNo.ToString(), buySell, ExchId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("getCmdOrdAfterIntModResp", query, ref param);
        }

        /// <summary>
        /// Newest ORDERS revision of an exchange trade for side and exchange, via mstrOrders.
        /// </summary>
        public DataTable getOrdersDetails(double lTrdNo, string lBuySell, string ExchId)
        {
            object[] param = new object[] { lTrdNo, lBuySell, ExchId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrders", mstrOrders, ref param);
        }


        /// <summary>
        /// Newest ORDERS revision of an order for exchange, side and security, via mstrOrd.
        /// </summary>
        public DataTable getOrdDet(double lOrdOrderNo, string lOrdExchId, string lBuySell, string lSecId)
        {
            object[] param = new object[] { lOrdOrderNo, lOrdExchId, lBuySell, lSecId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrd", mstrOrd, ref param);
        }



        /// <summary>
        /// The table argument is written into the SQL text rather than bound as a parameter, so it
        /// must name a table that has these three columns. It is also appended to the label, giving
        /// one label per table. Both numbers are sent as strings; there is no max subquery, so
        /// every row for that trade serial and side is returned.
        /// </summary>
        public DataTable getOrders(string table, double exchTradeNo, double tradeSerialNo, string buySell)
        {
            string query = string.Empty;
            query = "select * from " + table + " where ORD_TRD_EXCH_TRADE_NO = @exchTradeNo and ORD_TRD_SERIAL_NO = @tradeSerialNo and ORD_BUY_SELL_IND = @buySell";
            object[] param = new object[] { exchTradeNo.ToString(), tradeSerialNo.ToString(), buySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("getOrders" + table, query, ref param);
        }

        /// <summary>
        /// Looks up SECURITY_EXCH_MAP by exchange security id and returns, unchanged, whatever
        /// object ExecuteScalarMasters yields for the two-column select.
        /// </summary>
        public object getMkLot(String Secid)
        {
            object[] param = new object[] { Secid };
            return clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrMkLotSEData", "select MKT_LOT,MULTIPLIER_FACTOR from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = @ExchSecId ", ref param);
        }

        #endregion

        #region Update Data In DataBase

        private static string AddParam(List<object> values, object value)
        {
            values.Add(value);
            return "@p" + (values.Count - 1).ToString();
        }

        #region InsertDrvOrdersUnsolicitedTrdModify
        /// <summary>
        /// Writes a new row from the first row of ldtIntRespModobj, with lOrdSerialNo replacing the
        /// row's serial and the other arguments filling their own columns. An empty table makes
        /// Rows[0] throw before any SQL runs.
        /// </summary>
        public int InsertDrvOrdersUnsolicitedTrdModify(DataTable ldtIntRespModobj, int lOrdSerialNo, string lCounterB, string lTRD_SOURCE_FLG, string lTRD_GIVEN_UP_FLG, string lProductID, string lOrderSessionType)
        {
            string query = string.Empty;
            List<object> values = new List<object>();
            // The prefix from SubQueryUnsolicitedTrdModify is followed directly by the placeholder
            // list, and the closing parenthesis is added at the end here. The placeholders must
            // therefore match the prefix's column order one for one.
            query = SubQueryUnsolicitedTrdModify();
            // Numeric columns go through ConvertToDouble or ConvertToInt and back to string, while
            // text columns are copied as strings. lCounterB, lTRD_SOURCE_FLG, lTRD_GIVEN_UP_FLG,
            // lProductID and lOrderSessionType are slotted between row values at fixed positions.
            // ord_order_time is used twice: raw, and as the last value via Convert.ToDateTime and
            // GetUnixDate, which throws if the text does not parse as a date.
            query = query + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_NO"].ToString()).ToString()) + "," + AddParam(values, lOrdSerialNo.ToString()) + "," +
                    AddParam(values, ldtIntRespModobj.Rows[0]["ORD_ORDER_TYPE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_OPEN_CLOSE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_COVER_UNCOVER"].ToString()) + "," +
                    AddParam(values, ldtIntRespModobj.Rows[0]["ORD_LEG_NO"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString()) + "," +
                    AddParam(values, ldtIntRespModobj.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_EXCH_ID"].ToString()) + "," +
                    AddParam(values, ldtIntRespModobj.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_EXCH_ORDER_NO"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ord_client_id"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ord_buy_sell_ind"].ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_TRANS_CODE"].ToString()).ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_STATUS"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_ENTRY_DATE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ord_order_time"].ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_ORIGINAL"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_REMAINING"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_QTY_FILLED_TODAY"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_ORDER_PRICE"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ord_trigger_Price"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DISC_QTY_FLG"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_GTC_FLG"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_DAY_FLG"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_IOC_FLG"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_FLG"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MKT_FLG"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_STOP_LOSS_FLG"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_MIT_FLG"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_AON_FLG"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ord_GOOD_TILL_DAYS"].ToString()).ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ord_good_till_date"].ToString()) + "," +
                    AddParam(values, ldtIntRespModobj.Rows[0]["ORD_ACC_CODE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_UM_USER_ID"].ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_MIN_FILL_QTY"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SETTLEMENT_DAYS"].ToString()).ToString()) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_COMPETITOR_PERIOD"].ToString()).ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToInt(ldtIntRespModobj.Rows[0]["ORD_SOLICITOR_PERIOD"].ToString()).ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_PRO_CLIENT"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString()) + "," +
                    AddParam(values, ldtIntRespModobj.Rows[0]["ORD_PARTICIPANT_CODE"].ToString()) + "," + AddParam(values, lCounterB) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_CUSTODIAN_CODE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_SETTLER"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_REMARKS"].ToString()) + "," +
                    AddParam(values, lTRD_SOURCE_FLG) + "," + AddParam(values, lTRD_GIVEN_UP_FLG) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_D2C1FLAG"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_RETAILFIFLAG"].ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_INTERNALREFID"].ToString()).ToString()) + "," + AddParam(values, lProductID) + "," + AddParam(values, lOrderSessionType) + "," + AddParam(values, clsBALCommon.gobjclsFunction.ConvertToDouble(ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString()).ToString()) + "," +
                    AddParam(values, ldtIntRespModobj.Rows[0]["ORD_BOB_BASKET_TYPE"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_Reserved"].ToString()) + "," + AddParam(values, ldtIntRespModobj.Rows[0]["ORD_SPREAD_PRICE_DIFF"].ToString()) + "," +
                    AddParam(values, clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ldtIntRespModobj.Rows[0]["ord_order_time"].ToString())).ToString()) + ")";

            // ToArray keeps insertion order, so element N is the value behind placeholder @pN.
            object[] param = values.ToArray();
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("InsertDrvOrdersUnsolicitedTrdModify", query, ref param);
        }
        #endregion


        #endregion




    }
}
