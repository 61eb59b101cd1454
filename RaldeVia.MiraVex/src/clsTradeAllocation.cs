/*
 * Reads trade-allocation totals and works out an incremental weighted average price from the local
 * database behind clsBALCommon.gobjSqlLiteDB. Three getters sum TRD_ALLOC_QTY for one order, old
 * client id and buy/sell side, filtered by status R, E or S, and return the total as text, "0"
 * when nothing matches. GetIncWAP returns nothing: it writes gdIncWAP and gbPerfectOrder on the
 * shared gobjclsVariable, so callers read those after it. The client id and side strings pass
 * through EscapeSql before they go into the SQL text.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public class clsTradeAllocation
    {
        #region "Public Function"
        /// <summary>
        /// Sums rows with status R. Example: allocation rows of 100 and 50 give "150".
        /// </summary>
        public string GetAllocQty(double ldOrdNo, string lsClientID , String lsbuysellord)
        {
            string lsQry = string.Empty;
            DataTable lDataTable;
            string lsRetqty = "0";
            try
            {
                lsQry = "Select sum(TRD_ALLOC_QTY) as ALLOC_TRD from TRD_ALLOC where TRD_ALLOC_ORDER_NO=" + ldOrdNo.ToString() + " and TRD_ALLOC_STATUS='R'" + "and trd_alloc_old_client_id='" + EscapeSql(lsClientID) + "' and TRD_ALLOC_BS_IND ='" + EscapeSql(lsbuysellord) + "'";
                lDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(lsQry);
                if (lDataTable != null && lDataTable.Rows.Count > 0)
                {
                    // SUM over no matching rows gives NULL, which becomes DBNull; its ToString is
                    // empty, so the result is "0".
                    lsRetqty = lDataTable.Rows[0]["ALLOC_TRD"].ToString() ==string.Empty? "0" : lDataTable.Rows[0]["ALLOC_TRD"].ToString();
                }
            }
            catch (Exception ex)
            {
                // On an error the exception is logged and the initial "0" is returned.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
            return lsRetqty;
        }

        /// <summary>
        /// Same as GetAllocQty but sums rows with status E.
        /// </summary>
        public string GetTransitAllocQty(double ldOrdNo, string lsClientID, String lsbuysellord)
        {
            string lsQry = string.Empty;
            DataTable lDataTable;
            string lsRetqty = "0";
            try
            {
                lsQry = "Select sum(TRD_ALLOC_QTY) as ALLOC_TRD from TRD_ALLOC where TRD_ALLOC_ORDER_NO=" + ldOrdNo.ToString() + " and TRD_ALLOC_STATUS='E'" + "and trd_alloc_old_client_id='" + EscapeSql(lsClientID) + "' and TRD_ALLOC_BS_IND ='" + EscapeSql(lsbuysellord) + "'";
                lDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(lsQry);
                if (lDataTable != null && lDataTable.Rows.Count > 0)
                {
                    lsRetqty = lDataTable.Rows[0]["ALLOC_TRD"].ToString() == string.Empty ? "0" : lDataTable.Rows[0]["ALLOC_TRD"].ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
            return lsRetqty;
        }

        /// <summary>
        /// Same as GetAllocQty but sums rows with status S.
        /// </summary>
        public string GetSavedAllocQty(double ldOrdNo, string lsClientID, String lsbuysellord)
        {
            string lsQry = string.Empty;
            DataTable lDataTable;
            string lsRetqty = "0";
            try
            {
                lsQry = "Select sum(TRD_ALLOC_QTY) as ALLOC_TRD from TRD_ALLOC where TRD_ALLOC_ORDER_NO=" + ldOrdNo.ToString() + " and TRD_ALLOC_STATUS='S'" + "and trd_alloc_old_client_id='" + EscapeSql(lsClientID) + "' and TRD_ALLOC_BS_IND ='" + EscapeSql(lsbuysellord) + "'";
                lDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(lsQry);
                if (lDataTable != null && lDataTable.Rows.Count > 0)
                {
                    lsRetqty = lDataTable.Rows[0]["ALLOC_TRD"].ToString() == string.Empty ? "0" : lDataTable.Rows[0]["ALLOC_TRD"].ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
            return lsRetqty;
        }

        /// <summary>
        /// Sets gdIncWAP to the average price of the order's trades; when viWAPMode is 2 it then
        /// removes the value of what is already allocated and spreads the rest over the quantity
        /// not yet allocated.
        /// </summary>
        public void GetIncWAP(double ldOrdNo, int viWAPMode, string lsInst, string lsClientID, String lsbuysellord , double trdQty)
        {

            string lsQry = string.Empty;
            double ldTQty = 0D;
            double ldTOrdQty = 0D;
            double ldAmt = 0D;
            double valordqty = 0D;
            DataTable lDataTable;
            string lssql = null;
            try
            {
                lsQry = "";
                ldTOrdQty = 0D;
                ldAmt = 0D;
                valordqty = 0D;
                // Reset first so a true from an earlier call does not carry over.
                clsBALCommon.gobjclsVariable.gbPerfectOrder = false;

                // EQUITY reads ORDERS with ORD_TRADE_* columns and any other instrument reads
                // DRV_ORDERS with ORD_TRD_TRADE_* columns; the subquery keeps only the row with
                // the highest serial number for each exchange trade number on that side.
                if (lsInst == "EQUITY")
                {
                    lssql = "(select max(ord_trd_serial_no) from orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no and c.ORD_BUY_SELL_IND= '" + EscapeSql(lsbuysellord) + "')";
                    lsQry = "select ORD_TRADE_PRICE,ORD_TRADE_QTY from ORDERS a where a.ORD_ORDER_NO=" + ldOrdNo.ToString() + " and a.ORD_STATUS='T' and a.ord_client_id='" + EscapeSql(lsClientID) + "' and a.ord_trd_serial_no =" + lssql + " and a.ORD_BUY_SELL_IND='" + EscapeSql(lsbuysellord) + "'";
                }
                else
                {
                    lssql = "(select max(ord_trd_serial_no) from drv_orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no and c.ORD_BUY_SELL_IND= '" + EscapeSql(lsbuysellord) + "')";
                    lsQry = "select ORD_TRD_TRADE_PRICE, ORD_TRD_TRADE_QTY from DRV_ORDERS a where a.ORD_ORDER_NO=" + ldOrdNo.ToString() + " and a.ORD_STATUS='T' and a.ord_client_id='" + EscapeSql(lsClientID) + "' and a.ord_trd_serial_no =" + lssql + " and a.ORD_BUY_SELL_IND='" + EscapeSql(lsbuysellord) + "'";
                }

                lDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(lsQry);
                // No trade rows sets the average to 0.
                if (lDataTable == null || lDataTable.Rows.Count == 0)
                {
                    clsBALCommon.gobjclsVariable.gdIncWAP = 0.00;
                }
                else{
                ldTOrdQty = 0D;
                ldAmt = 0D;
                ldTQty = 0D;

                if(lsInst=="EQUITY")
                {
                    foreach (DataRow dr in lDataTable.Rows)
                    {
                        
                        // A NULL column gives an empty string, which double.Parse rejects with a
                        // FormatException, sending the method to the catch below.
                        ldTQty = double.Parse(dr["ORD_TRADE_QTY"].ToString() == null?"0":dr["ORD_TRADE_QTY"].ToString());
                        ldTOrdQty += ldTQty;
                        ldAmt += ldTQty * double.Parse(dr["ORD_TRADE_PRICE"].ToString() == null?"0":dr["ORD_TRADE_PRICE"].ToString());
                    }
               
                }
                else
                {
                   
                    foreach (DataRow dr in lDataTable.Rows)
                    {
                        ldTQty = double.Parse(dr["ORD_TRD_TRADE_QTY"].ToString() == null?"0":dr["ORD_TRD_TRADE_QTY"].ToString());
                        ldTOrdQty += ldTQty;
                        ldAmt += ldTQty * double.Parse(dr["ORD_TRD_TRADE_PRICE"].ToString() == null?"0":dr["ORD_TRD_TRADE_PRICE"].ToString());
                    }
                }
                // Example: trades of 100 at 10 and 50 at 13 give 1650 / 150 = 11.
                clsBALCommon.gobjclsVariable.gdIncWAP = ldAmt / ldTOrdQty;
                }

                ldTOrdQty = 0D;
                ldAmt = 0D;
                ldTQty = 0D;

                // Example with trdQty 150 and an average of 11: the total value is 1650; if 100
                // are already allocated at 10.5 (1050), the rest gives (1650 - 1050) / (150 - 100)
                // = 12.
                if (viWAPMode == 2)
                {
                    valordqty = trdQty;
                    // This query takes in rows with status R, E and S on the given buy or sell
                    // side only.
                    lsQry = "Select TRD_ALLOC_QTY,TRD_ALLOC_WAP from TRD_ALLOC where TRD_ALLOC_ORDER_NO=" + ldOrdNo.ToString() + " and TRD_ALLOC_STATUS in ('R','E','S') and trd_alloc_old_client_id='" + EscapeSql(lsClientID) + "' and TRD_ALLOC_BS_IND ='" + EscapeSql(lsbuysellord) + "'";
                    lDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(lsQry);
                    if (lDataTable != null && lDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in lDataTable.Rows)
                        {
                            ldTOrdQty = ldTOrdQty + clsBALCommon.gobjclsFunction.ConvertToDouble(dr["TRD_ALLOC_QTY"].ToString());
                            // The direct (double) casts need both columns to hold doubles; any
                            // other stored type throws InvalidCastException.
                            ldAmt = ldAmt + ((double)dr["TRD_ALLOC_QTY"] * (double)dr["TRD_ALLOC_WAP"]);
                        }
                        if ((valordqty - ldTOrdQty) > 0)
                        {
                            clsBALCommon.gobjclsVariable.gdIncWAP = ((valordqty * clsBALCommon.gobjclsVariable.gdIncWAP) - ldAmt) / (valordqty - ldTOrdQty);
                        }
                        else {
                            // When the allocated quantity reaches or passes trdQty, gdIncWAP
                            // becomes 0; gbPerfectOrder turns true only if the total value equals
                            // the allocated amount exactly, compared as floating point.
                            if ((valordqty * clsBALCommon.gobjclsVariable.gdIncWAP) - ldAmt == 0)
                                clsBALCommon.gobjclsVariable.gbPerfectOrder = true;
                                clsBALCommon.gobjclsVariable.gdIncWAP = 0.00;
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                // Logged at Information level; gdIncWAP keeps whatever value an earlier step gave
                // it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetIncWap", "", ex,"", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion

        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so "AB'C" becomes "AB''C"
        /// and stays one SQL string literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
