using System;
using System.Collections.Generic;
using System.Data;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Lookups and updates used when the exchange confirms a trade modification (frmMDI). A trade
    /// row with trade status 'E' is one this workstation wrote for its own modification request;
    /// the confirmation turns it into 'C'. Trades without such a row are unsolicited and get new
    /// rows. The derivative and currency versions differ only in their table.
    /// </summary>
    public partial class clsTrdModify
    {
        #region Derivative and currency orders

        public DataTable GetDrvOrders(double lTrdNo, string lBuySell, string lExchId) { return getDrvOrdAfterIntModResp(lTrdNo, lBuySell, lExchId); }
        public DataTable GetCmdOrders(double lTrdNo, string lBuySell, string lExchId) { return getCmdOrdAfterIntModResp(lTrdNo, lBuySell, lExchId); }

        public DataTable GetDrvOrdersDetails(double lOrdOrderNo, string lExchId, string lBuySell) { return GetAfterIntModRespDrvOrdQty(lOrdOrderNo, lExchId, lBuySell); }
        public DataTable GetCmdOrdersDetails(double lOrdOrderNo, string lExchId, string lBuySell) { return GetAfterIntModRespCmdOrdQty(lOrdOrderNo, lExchId, lBuySell); }

        public DataTable GetTrdSerNoDrvOrders(double lTrdNo, string lBuySell, string lExchId) { return GetOwnTradeRows("DRV_ORDERS", lTrdNo, lBuySell, lExchId); }
        public DataTable GetTrdSerNoCmdOrders(double lTrdNo, string lBuySell, string lExchId) { return GetOwnTradeRows("CMD_ORDERS", lTrdNo, lBuySell, lExchId); }

        public DataTable GetDrvOrdersTraded(string lExchId, double lTrdNo, string lBuySell) { return GetOwnTradeRows("DRV_ORDERS", lTrdNo, lBuySell, lExchId); }
        public DataTable GetCmdOrdersTraded(string lExchId, double lTrdNo, string lBuySell) { return GetOwnTradeRows("CMD_ORDERS", lTrdNo, lBuySell, lExchId); }

        /// <summary>
        /// Rows of the trade written for this workstation's own modification (trade status 'E'),
        /// latest serial first.
        /// </summary>
        private DataTable GetOwnTradeRows(string table, double lTrdNo, string lBuySell, string lExchId)
        {
            string query = "select * from " + table + " where ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId " +
                           " and ORD_TRD_STATUS = 'E' order by ORD_SERIAL_NO desc";
            object[] param = new object[] { lTrdNo, lBuySell, lExchId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetOwnTradeRows" + table, query, ref param);
        }

        public int UpdateDrvOrd(string lSettler, string lClientId, string lAccCode, string lTrdStatus, string lModifyTime, int lTransCode, int lTrdQty, double lTrdNo, string lExchId, int lTrdSerialNo, string lBuySell)
        {
            return UpdateTradeRow("DRV_ORDERS", lSettler, lClientId, lAccCode, lTrdStatus, lModifyTime, lTransCode, lTrdQty, lTrdNo, lExchId, lTrdSerialNo, lBuySell);
        }

        public int UpdateCmdOrd(string lSettler, string lClientId, string lAccCode, string lTrdStatus, string lModifyTime, int lTransCode, int lTrdQty, double lTrdNo, string lExchId, int lTrdSerialNo, string lBuySell)
        {
            return UpdateTradeRow("CMD_ORDERS", lSettler, lClientId, lAccCode, lTrdStatus, lModifyTime, lTransCode, lTrdQty, lTrdNo, lExchId, lTrdSerialNo, lBuySell);
        }

        /// <summary>
        /// Writes the confirmed client, settler, account and quantity onto the trade row with the
        /// given trade serial number. Returns the rows changed.
        /// </summary>
        private int UpdateTradeRow(string table, string lSettler, string lClientId, string lAccCode, string lTrdStatus, string lModifyTime, int lTransCode, int lTrdQty, double lTrdNo, string lExchId, int lTrdSerialNo, string lBuySell)
        {
            string query = "update " + table + " set ORD_SETTLER = @lSettler , ORD_CLIENT_ID = @lClientId , ORD_ACC_CODE = @lAccCode , ORD_TRD_STATUS = @lTrdStatus ," +
                           " ORD_TRD_LAST_MODIFY_TIME = @lModifyTime , ORD_TRD_TRANS_CODE = @lTransCode , ORD_TRD_TRADE_QTY = @lTrdQty where ORD_TRD_EXCH_TRADE_NO = @lTrdNo" +
                           " and ORD_EXCH_ID = @lExchId and ORD_TRD_SERIAL_NO = @lTrdSerialNo and ORD_BUY_SELL_IND = @lBuySell ";
            object[] param = new object[] { lSettler, lClientId, lAccCode, lTrdStatus, lModifyTime, lTransCode, lTrdQty, lTrdNo, lExchId, lTrdSerialNo, lBuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("UpdateTradeRow" + table, query, ref param);
        }

        public int UpdateDrvOrdersAfterUnsolicitedTrdMod(string lExchId, string lBuySell, double lTrdNo) { return TouchTrade("DRV_ORDERS", "ORD_TRD_LAST_MODIFY_TIME", lExchId, lBuySell, lTrdNo); }
        public int UpdateCmdOrdersAfterUnsolicitedTrdMod(string lExchId, string lBuySell, double lTrdNo) { return TouchTrade("CMD_ORDERS", "ORD_TRD_LAST_MODIFY_TIME", lExchId, lBuySell, lTrdNo); }

        /// <summary>
        /// Stamps every row of the trade with the modification time and a new LAST_UPDT_TIME, so
        /// the views that reload rows changed since their last read pick the trade up again.
        /// </summary>
        private int TouchTrade(string table, string timeColumn, string lExchId, string lBuySell, double lTrdNo, string extraFilter = "", params object[] extraValues)
        {
            string query = "update " + table + " set " + timeColumn + " = @lModifyTime , LAST_UPDT_TIME = @lUpdtTime where ORD_TRD_EXCH_TRADE_NO = @lTrdNo" +
                           " and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId " + extraFilter;
            List<object> values = new List<object> { DateTime.Now.ToString("d/MM/yyyy HH:mm:ss"), clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.Now), lTrdNo, lBuySell, lExchId };
            values.AddRange(extraValues);
            object[] param = values.ToArray();
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("TouchTrade" + table + extraFilter, query, ref param);
        }

        public int getUpdatePendingOrd(int lOrdSerialNo, double lOrdNo, string lOrdLegNo)
        {
            object[] param = new object[] { lOrdSerialNo, lOrdNo, lOrdLegNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdatePendOrd", mstrUpdatePendOrd, ref param);
        }

        public int getUpdatePendingOrdCmd(int lOrdSerialNo, double lOrdNo, string lOrdLegNo)
        {
            object[] param = new object[] { lOrdSerialNo, lOrdNo, lOrdLegNo };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdatePendOrdCmd", mstrUpdatePendOrdCmd, ref param);
        }

        #endregion

        #region Equity orders

        public DataTable GetEqOrders(double lOrdOrderNo, string lExchId, string lBuySell)
        {
            object[] param = new object[] { lOrdOrderNo, lExchId, lBuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrEqOrders", mstrEqOrders, ref param);
        }

        public DataTable GetOrderDetSerNo(double lTrdNo, string lBuySell, string lExchId)
        {
            object[] param = new object[] { lTrdNo, lBuySell, lExchId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrOrdersSerNo", mstrOrdersSerNo, ref param);
        }

        public DataTable GetFromOrders(double lTrdNo, string lBuySell, string lExchId) { return getOrdersDetails(lTrdNo, lBuySell, lExchId); }

        public DataTable GetFromOrdersUnsolicitedTrdModify(double lTrdNo, string lBuySell, string lExchId, string lSecId) { return getClientRectifyRespQuery(lTrdNo, lBuySell, lExchId, lSecId); }

        /// <summary>
        /// The trade serial numbers stored for one equity trade; empty when the trade is unknown.
        /// </summary>
        public DataTable GetTrdSerialNoOrders(double lTrdNo, string lBuySell, string lExchId)
        {
            string query = "select ORD_TRD_SERIAL_NO from ORDERS where ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId ";
            object[] param = new object[] { lTrdNo, lBuySell, lExchId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetTrdSerialNoOrders", query, ref param);
        }

        /// <summary>
        /// Equity form of UpdateDrvOrd, which also stores the CA client type.
        /// </summary>
        public int GetOrders(string lSettler, string lClientId, string lCAClientType, string lAccCode, string lTrdStatus, int lTransCode, int lTrdQty, double lTrdNo, string lExchId, int lTrdSerialNo, string lBuySell)
        {
            string query = "update ORDERS set ORD_SETTLER = @lSettler , ORD_CLIENT_ID = @lClientId , ORD_CA_CLIENT_TYPE = @lCAClientType , ORD_ACC_CODE = @lAccCode ," +
                           " ORD_TRADE_STATUS = @lTrdStatus , ORD_TRADE_TRANSCODE = @lTransCode , ORD_TRADE_QTY = @lTrdQty , ORD_TRD_LAST_MODIFYING_TIME = @lModifyTime" +
                           " where ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_EXCH_ID = @lExchId and ORD_TRD_SERIAL_NO = @lTrdSerialNo and ORD_BUY_SELL_IND = @lBuySell ";
            object[] param = new object[] { lSettler, lClientId, lCAClientType, lAccCode, lTrdStatus, lTransCode, lTrdQty, DateTime.Now.ToString("d/MM/yyyy HH:mm:ss"), lTrdNo, lExchId, lTrdSerialNo, lBuySell };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("GetOrdersTrdModify", query, ref param);
        }

        /// <summary>
        /// Stamps the equity trade row with the given order serial number as modified.
        /// </summary>
        public int GetUpdateOrders(double lTrdNo, int lOrdSerialNo, string lBuySell, string lExchId)
        {
            return TouchTrade("ORDERS", "ORD_TRD_LAST_MODIFYING_TIME", lExchId, lBuySell, lTrdNo, "and ORD_SERIAL_NO = @lOrdSerialNo ", lOrdSerialNo);
        }

        /// <summary>
        /// Stamps every row of a BSE equity trade in one security as modified after a client code
        /// correction; the blotter then recomputes the instruction from these rows.
        /// </summary>
        public int UpdateOIBseTradeBust(string lExchId, string lBuySell, int lTrdNo, string lSecId)
        {
            return TouchTrade("ORDERS", "ORD_TRD_LAST_MODIFYING_TIME", lExchId, lBuySell, lTrdNo, "and ORD_SEM_SMST_SECURITY_ID = @lSecId ", lSecId);
        }

        /// <summary>
        /// Moves the latest row of a corrected trade to the final order serial number.
        /// </summary>
        public int getUpdateOrd(double lTrdNo, int lOrdSerialNo, string lSecId, string lBuySell, string lExchId)
        {
            string query = "update ORDERS set ORD_SERIAL_NO = @lOrdSerialNo where ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_SEM_SMST_SECURITY_ID = @lSecId" +
                           " and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId and ORD_SERIAL_NO = (select max(ORD_SERIAL_NO) from ORDERS where" +
                           " ORD_TRD_EXCH_TRADE_NO = @lTrdNo and ORD_SEM_SMST_SECURITY_ID = @lSecId and ORD_BUY_SELL_IND = @lBuySell and ORD_EXCH_ID = @lExchId )";
            object[] param = new object[] { lOrdSerialNo, lTrdNo, lSecId, lBuySell, lExchId };
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("getUpdateOrd", query, ref param);
        }

        /// <summary>
        /// Copies the order row under a new serial number with order status 'T', column by column
        /// from the list of SubQueryInsertOrdersBseEqSubQuery.
        /// </summary>
        public int InsertIntoOrdersTrdModifyBseEq(DataTable ldtObj, int lOrdSerialNo)
        {
            string query = SubQueryInsertOrdersBseEqSubQuery();
            string[] columns = query.Substring(query.IndexOf('(') + 1, query.IndexOf(')') - query.IndexOf('(') - 1).Split(',');
            List<object> values = new List<object>();
            for (int i = 0; i < columns.Length; i++)
            {
                string column = columns[i].Trim().ToUpper();
                object value = column == "ORD_SERIAL_NO" ? lOrdSerialNo : column == "ORD_STATUS" ? "T" :
                               column == "LAST_UPDT_TIME" ? clsBALCommon.gobjclsFunction.GetUnixDate(DateTime.Now) : ldtObj.Rows[0][column];
                query = query + (i == 0 ? " " : " , ") + AddParam(values, value);
            }
            query = query + " )";
            object[] param = values.ToArray();
            return clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("InsertIntoOrdersTrdModifyBseEq", query, ref param);
        }

        #endregion
    }
}
