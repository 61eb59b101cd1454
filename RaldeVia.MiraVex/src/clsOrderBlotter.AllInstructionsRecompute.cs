/*
 * Recomputes executed quantity, average price and outstanding exchange quantities for each order
 * instruction key returned by GetAllOINumber, and writes them back into ORDER_INSTRUCTION. It
 * first runs a batch of grouped SQLite queries over the ORDERS, DRV_ORDERS, PENDING_ORDERS and
 * PENDING_DRV_ORDERS tables, each aggregated per ORD_INTERNALREFID. It then walks the dictionary
 * and, for each key, filters those cached results through DataViews instead of querying again. The
 * instruction's type string and sale-type code decide whether equity, single-leg derivative or
 * two-leg spread figures are read. Any exception stops the pass and is logged as critical.
 */
#region
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
#endregion

 namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {
        #region "Function"
        /// <summary>
        /// Loads the aggregates once, with four queries always and up to eight more depending on
        /// the exchange flags, then issues one UPDATE per dictionary key. The number of write
        /// statements therefore grows with the dictionary, while the reads stay fixed.
        /// </summary>
        public void Update_OrderInstruction_From_Orders(double result)
        {
            // Keyed by internal reference id. As read in the loop, each value list carries the
            // instrument type at index 0 and the sale-type code at index 1.
            Dictionary<double, List<string>> colSymbol;
            // Doubles as the pending-table name in later queries. It is reassigned before each
            // block because an earlier block may have left it naming the derivative table.
            string strOrder_TransactionCode = string.Empty;
            string strOrd_Status = string.Empty;
            double dblORD_INTERNALREFID = 0;
            List<string> lstIndentifier;
            string strType;
            string strSalTp;
            double dblBSEQty = 0;
            double dblNSEQty = 0;
            string strsql = string.Empty;
            // Every table starts as an empty instance, so the DefaultView assignments below always
            // have an object even when an exchange block is skipped.
            System.Data.DataTable dtOrders = new System.Data.DataTable();
            System.Data.DataTable dtOrdersDRV = new System.Data.DataTable();
            System.Data.DataTable dtOrdersLeg1 = new System.Data.DataTable();
            System.Data.DataTable dtOrdersLeg2 = new System.Data.DataTable();
            System.Data.DataTable dtBSEQty = new System.Data.DataTable();
            System.Data.DataTable dtNSEQty = new System.Data.DataTable();
            System.Data.DataTable dtNSEOutQtyDRV = new System.Data.DataTable();
            System.Data.DataTable dtBSEQtyLeg1 = new System.Data.DataTable();
            System.Data.DataTable dtBSEQtyDRV = new System.Data.DataTable();
            System.Data.DataTable dtNSEQtyDRV = new System.Data.DataTable();
            System.Data.DataTable dtNSEQtyRemainingDRV = new System.Data.DataTable();
            System.Data.DataTable dtNSEQtyLeg1 = new System.Data.DataTable();
            DataView dvOrders;
            DataView dvOrdersDRV;
            DataView dvOrdersLeg1;
            DataView dvOrdersLeg2;
            DataView dvBSEQty;
            DataView dvNSEQty;
            DataView dvNSEOutQtyDRV;
            DataView dvBSEQtyLeg1;
            DataView dvBSEQtyDRV;
            DataView dvNSEQtyDRV;
            DataView dvNSEQtyRemainingDRV;
            DataView dvNSEQtyLeg1;
            double dblOIB_TOT_EXEC_QTY = 0;
            double dblOIB_TOT_EXEC_QTY1 = 0;
            double dblOIB_AVG_PRICE = 0;
            double dblOIB_AVG_PRICE1 = 0;
            double dblOIB_AVG_PRICE2 = 0;
            try
            {
                // Everything below depends on this dictionary: when it is empty, no query or
                // update runs.
                colSymbol = GetAllOINumber();

                if (colSymbol.Count > 0)
                {
                    strOrder_TransactionCode = "PENDING_ORDERS";
                    strOrd_Status = "ORDERS";
                    // Weighted average price is sum(price*qty)/sum(qty) per reference id. For
                    // example, fills of 100 at 10 and 50 at 13 give 1650/150 = 11, with traded qty
                    // 150. Only status C or E rows that match one of the two
                    // serial/transaction-code pairs count.
                    strsql = "Select ORD_INTERNALREFID,sum(ORD_TRADE_PRICE * ORD_TRADE_QTY)/sum(ORD_TRADE_QTY) as ORD_AVG_PRICE,sum(ORD_TRADE_QTY) as ORD_TRADE_QTY  from " + strOrd_Status + " where ORD_TRADE_STATUS in ('C','E') and ((ORD_TRD_SERIAL_NO = 0 and ORD_TRADE_TRANSCODE = 2222 and ORD_TRANS_CODE = 2222) or (ORD_TRD_SERIAL_NO = 1 and ORD_TRADE_TRANSCODE = -5086 and ORD_TRANS_CODE = -5086)) group by ORD_INTERNALREFID order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    dtOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                    strOrder_TransactionCode = "PENDING_DRV_ORDERS";
                    strOrd_Status = "DRV_ORDERS";
                    // Same aggregate over DRV_ORDERS using the ORD_TRD_ price and quantity
                    // columns, with no transaction-code restriction and across all legs.
                    strsql = "Select ORD_INTERNALREFID,sum(ORD_TRD_TRADE_PRICE * ORD_TRD_TRADE_QTY)/sum(ORD_TRD_TRADE_QTY) as ORD_AVG_PRICE,sum(ORD_TRD_TRADE_QTY) as ORD_TRADE_QTY  from " + strOrd_Status + " where ORD_TRD_STATUS in ('C','E') group by ORD_INTERNALREFID order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    dtOrdersDRV = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                    // Leg 1 and leg 2 are aggregated separately so that a two-leg spread can
                    // report each leg's quantity and average price.
                    strsql = "Select ORD_INTERNALREFID,sum(ORD_TRD_TRADE_PRICE * ORD_TRD_TRADE_QTY)/sum(ORD_TRD_TRADE_QTY) as ORD_AVG_PRICE,sum(ORD_TRD_TRADE_QTY) as ORD_TRADE_QTY  from " + strOrd_Status + " where ORD_TRD_STATUS in ('C','E') and ORD_LEG_NO = '1'  group by ORD_INTERNALREFID order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    dtOrdersLeg1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                    strsql = "Select ORD_INTERNALREFID,sum(ORD_TRD_TRADE_PRICE * ORD_TRD_TRADE_QTY)/sum(ORD_TRD_TRADE_QTY) as ORD_AVG_PRICE,sum(ORD_TRD_TRADE_QTY) as ORD_TRADE_QTY  from " + strOrd_Status + " where ORD_TRD_STATUS in ('C','E') and ORD_LEG_NO = '2'  group by ORD_INTERNALREFID order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    dtOrdersLeg2 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                    // Exchange-specific outstanding quantities are loaded only when the matching
                    // BSE flag, cash or derivative, is set.
                    if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv)
                    {
                        strOrder_TransactionCode = "PENDING_ORDERS";
                        strOrd_Status = "ORDERS";
                        // Sums ORD_QTY_REMAINING for orders that have a 2040 row with a non-zero
                        // reference id. Only rows whose serial number equals the table's highest
                        // serial minus one are included.
                        strsql = "select ORD_InternalRefId, sum(ORD_QTY_REMAINING) as ORD_QTY_REMAINING from " + strOrd_Status
                                    + " where Ord_order_no in (select ORD_ORDER_NO from " + strOrd_Status + " where ORD_TRANS_CODE =" + 2040 + " and ORD_InternalRefId != 0)"
                                    + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strOrd_Status + ") and ord_exch_id ='BSE' group by ORD_InternalRefId";
                        dtBSEQtyDRV = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                        // Outstanding quantity from pending BSE orders with status C or E,
                        // excluding transaction codes 2000 and 2040.
                        strsql = "Select ORD_InternalRefId,sum(ord_qty_remaining) as BSE_OUT_QTY from " + strOrder_TransactionCode
                                + " where ord_exch_id ='BSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + 2000 + "," + 2040 + ") group by ORD_InternalRefId";
                        dtBSEQty = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);
                    }
                    if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                    {
                        strOrder_TransactionCode = "PENDING_ORDERS";
                        strOrd_Status = "ORDERS";
                        // The NSE cash queries mirror the two BSE ones, with only the exchange id
                        // changed.
                        strsql = "select ORD_InternalRefId, sum(ORD_QTY_REMAINING) as ORD_QTY_REMAINING from " + strOrd_Status
                                    + " where Ord_order_no in (select ORD_ORDER_NO from " + strOrd_Status + " where ORD_TRANS_CODE =" + 2040 + " and ORD_InternalRefId != 0)"
                                    + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strOrd_Status + ") and ord_exch_id ='NSE' group by ORD_InternalRefId";
                        dtNSEQtyDRV = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                        strsql = "Select ORD_InternalRefId,sum(ord_qty_remaining) as NSE_OUT_QTY from " + strOrder_TransactionCode
                                + " where ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + 2000 + "," + 2040 + ") group by ORD_InternalRefId";
                        dtNSEQty = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                        strOrder_TransactionCode = "PENDING_DRV_ORDERS";
                        strOrd_Status = "DRV_ORDERS";
                        // The derivative counterparts read DRV_ORDERS and PENDING_DRV_ORDERS with
                        // the same 2040 and 2000 codes.
                        strsql = "select ORD_InternalRefId, sum(ORD_QTY_REMAINING) as ORD_QTY_REMAINING from " + strOrd_Status
                                    + " where Ord_order_no in (select ORD_ORDER_NO from " + strOrd_Status + " where ORD_TRANS_CODE =" + 2040 + " and ORD_InternalRefId != 0)"
                                    + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strOrd_Status + ") and ord_exch_id ='NSE' group by ORD_InternalRefId";
                        dtNSEQtyRemainingDRV = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                        strsql = "Select ORD_InternalRefId,sum(ord_qty_remaining) as NSE_OUT_QTY from " + strOrder_TransactionCode
                                + " where ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + 2000 + "," + 2040 + ") group by ORD_InternalRefId";
                        dtNSEOutQtyDRV = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                        strOrder_TransactionCode = "PENDING_DRV_ORDERS";
                        strOrd_Status = "DRV_ORDERS";
                        // Remaining quantity for spread leg 1 uses transaction code 2118, and both
                        // the subquery and the outer rows are restricted to ORD_LEG_NO '1'.
                        strsql = "select ORD_InternalRefId, sum(ORD_QTY_REMAINING) as ORD_QTY_REMAINING from " + strOrd_Status
                                    + " where Ord_order_no in (select ORD_ORDER_NO from " + strOrd_Status + " where ORD_TRANS_CODE ="
                                    + 2118 + " and ORD_InternalRefId != 0 and ORD_LEG_NO = '1')"
                                    + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strOrd_Status + ") and ord_exch_id ='NSE' and ORD_LEG_NO = '1' group by ORD_InternalRefId";
                        dtNSEQtyLeg1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);

                        // Pending NSE quantity for leg 1, excluding codes 2100 and 2118. It is
                        // stored in dtBSEQtyLeg1 but later read as NSE_OUT_QTY, so it feeds the
                        // NSE figure.
                        strsql = "Select ORD_InternalRefId,sum(ord_qty_remaining) as NSE_OUT_QTY from " + strOrder_TransactionCode
                                + " where ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + 2100 + "," + 2118 + ") and ORD_LEG_NO = '1' group by ORD_InternalRefId";
                        dtBSEQtyLeg1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strsql);
                    }
                }
                if (colSymbol.Count > 0)
                {
                    var iter = null as IDictionaryEnumerator;
                    iter = colSymbol.GetEnumerator();
                  
                    // The DataViews let each loop pass narrow a cached table with RowFilter rather
                    // than hit the database again for every instruction.
                    dvOrders = dtOrders.DefaultView;
                    dvOrdersDRV = dtOrdersDRV.DefaultView;
                    dvOrdersLeg1 = dtOrdersLeg1.DefaultView;
                    dvOrdersLeg2 = dtOrdersLeg2.DefaultView;
                    dvBSEQty = dtBSEQty.DefaultView;
                    dvNSEQty = dtNSEQty.DefaultView;
                    dvNSEOutQtyDRV = dtNSEOutQtyDRV.DefaultView;
                    dvBSEQtyLeg1 = dtBSEQtyLeg1.DefaultView;
                    dvBSEQtyDRV = dtBSEQtyDRV.DefaultView;
                    dvNSEQtyDRV = dtNSEQtyDRV.DefaultView;
                    dvNSEQtyRemainingDRV = dtNSEQtyRemainingDRV.DefaultView;
                    dvNSEQtyLeg1 = dtNSEQtyLeg1.DefaultView;

                    while (iter.MoveNext())
                    {
                        // This key is both the row filter for every view and the
                        // OIB_INT_ORDINSTRUCT_ID targeted by the update.
                        dblORD_INTERNALREFID = (double)iter.Key;
                        lstIndentifier = (List<string>)iter.Value;
                        strType = lstIndentifier[0];
                        strSalTp = lstIndentifier[1];
                      

                        // Code '1' is normalised to 'SS', the value that selects the two-leg
                        // branch below; any other code is left as it is.
                        if (strSalTp == "1")
                        {
                            strSalTp = "SS";
                        }
                        
                        // Reset for each key so that figures from the previous instruction never
                        // carry into this one's update.
                        dblOIB_TOT_EXEC_QTY1 = 0;
                        dblOIB_AVG_PRICE1 = 0;
                        dblOIB_AVG_PRICE2 = 0;
                        dblOIB_AVG_PRICE = 0;
                        dblBSEQty = 0;
                        dblOIB_TOT_EXEC_QTY = 0;
                        dblNSEQty = 0;

                        if (strType == "EQUITY")
                        {
                            // Each grouped query yields at most one row per reference id, so only
                            // row 0 of a filtered view is read.
                            dvOrders.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                            dvBSEQty.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                            dvNSEQty.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                            dvBSEQtyDRV.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                            dvNSEQtyDRV.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                            // DBNull becomes 0. This also covers the NULL average that SQLite
                            // returns when the divisor sum(qty) is zero.
                            dblOIB_TOT_EXEC_QTY = dvOrders.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrders[0]["ORD_TRADE_QTY"] == DBNull.Value ? "0" : dvOrders[0]["ORD_TRADE_QTY"].ToString()) : 0;
                            dblOIB_AVG_PRICE = dvOrders.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrders[0]["ORD_AVG_PRICE"] == DBNull.Value ? "0" : dvOrders[0]["ORD_AVG_PRICE"].ToString()) : 0;

                            // BSE outstanding is the pending C/E quantity plus the remaining
                            // quantity from the 2040 query, e.g. 200 + 50 = 250. NSE below is
                            // built the same way.
                            dblBSEQty = (dvBSEQty.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvBSEQty[0]["BSE_OUT_QTY"] == DBNull.Value ? "0" : dvBSEQty[0]["BSE_OUT_QTY"].ToString()) : 0) + (dvBSEQtyDRV.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvBSEQtyDRV[0]["ORD_QTY_REMAINING"] == DBNull.Value ? "0" : dvBSEQtyDRV[0]["ORD_QTY_REMAINING"].ToString()) : 0);
                            dblNSEQty = (dvNSEQty.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvNSEQty[0]["NSE_OUT_QTY"] == DBNull.Value ? "0" : dvNSEQty[0]["NSE_OUT_QTY"].ToString()) : 0) + (dvNSEQtyDRV.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvNSEQtyDRV[0]["ORD_QTY_REMAINING"] == DBNull.Value ? "0" : dvNSEQtyDRV[0]["ORD_QTY_REMAINING"].ToString()) : 0);
                            dblOIB_TOT_EXEC_QTY1 = 0;
                            dblOIB_AVG_PRICE1 = 0;
                            dblOIB_AVG_PRICE2 = 0;
                        }
                        else if (strType != "EQUITY")
                        {
                            // A non-equity type whose sale code is not 'SS' is treated as a
                            // single-leg derivative and reports only NSE figures; the BSE quantity
                            // stays 0.
                            if (strSalTp != "SS")
                            {
                                dvOrdersDRV.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                                dvNSEOutQtyDRV.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                                dvNSEQtyRemainingDRV.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;

                                dblOIB_TOT_EXEC_QTY1 = 0;
                                dblOIB_AVG_PRICE1 = 0;
                                dblOIB_AVG_PRICE2 = 0;
                                dblBSEQty = 0;
                                dblOIB_TOT_EXEC_QTY = dvOrdersDRV.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrdersDRV[0]["ORD_TRADE_QTY"] == DBNull.Value ? "0" : dvOrdersDRV[0]["ORD_TRADE_QTY"].ToString()) : 0;
                                dblOIB_AVG_PRICE = dvOrdersDRV.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrdersDRV[0]["ORD_AVG_PRICE"] == DBNull.Value ? "0" : dvOrdersDRV[0]["ORD_AVG_PRICE"].ToString()) : 0;

                                dblNSEQty = (dvNSEOutQtyDRV.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvNSEOutQtyDRV[0]["NSE_OUT_QTY"] == DBNull.Value ? "0" : dvNSEOutQtyDRV[0]["NSE_OUT_QTY"].ToString()) : 0) + (dvNSEQtyRemainingDRV.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvNSEQtyRemainingDRV[0]["ORD_QTY_REMAINING"] == DBNull.Value ? "0" : dvNSEQtyRemainingDRV[0]["ORD_QTY_REMAINING"].ToString()) : 0);

                            }
                            else if (strSalTp == "SS")
                            {
                                // Spread branch: leg 1 supplies OIB_TOT_EXEC_QTY and AVG_PRICE1,
                                // and leg 2 supplies TOT_EXEC_QTY1 and AVG_PRICE2.
                                dvOrdersLeg1.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                                dvOrdersLeg2.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                                dvBSEQtyLeg1.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                                dvNSEQtyLeg1.RowFilter = "ORD_InternalRefId=" + dblORD_INTERNALREFID;
                                dblOIB_TOT_EXEC_QTY1 = 0;
                                dblOIB_AVG_PRICE1 = 0;
                                dblOIB_AVG_PRICE2 = 0;
                                dblBSEQty = 0;
                                dblOIB_TOT_EXEC_QTY = dvOrdersLeg1.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrdersLeg1[0]["ORD_TRADE_QTY"] == DBNull.Value ? "0" : dvOrdersLeg1[0]["ORD_TRADE_QTY"].ToString()) : 0;
                                dblOIB_AVG_PRICE1 = dvOrdersLeg1.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrdersLeg1[0]["ORD_AVG_PRICE"] == DBNull.Value ? "0" : dvOrdersLeg1[0]["ORD_AVG_PRICE"].ToString()) : 0;
                                dblOIB_TOT_EXEC_QTY1 = dvOrdersLeg2.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrdersLeg2[0]["ORD_TRADE_QTY"] == DBNull.Value ? "0" : dvOrdersLeg2[0]["ORD_TRADE_QTY"].ToString()) : 0;
                                dblOIB_AVG_PRICE2 = dvOrdersLeg2.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvOrdersLeg2[0]["ORD_AVG_PRICE"] == DBNull.Value ? "0" : dvOrdersLeg2[0]["ORD_AVG_PRICE"].ToString()) : 0;
                                dblNSEQty = (dvBSEQtyLeg1.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvBSEQtyLeg1[0]["NSE_OUT_QTY"] == DBNull.Value ? "0" : dvBSEQtyLeg1[0]["NSE_OUT_QTY"].ToString()) : 0) + (dvNSEQtyLeg1.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvNSEQtyLeg1[0]["ORD_QTY_REMAINING"] == DBNull.Value ? "0" : dvNSEQtyLeg1[0]["ORD_QTY_REMAINING"].ToString()) : 0);
                                // Spread price is leg 2's average minus leg 1's, e.g. 105.50 -
                                // 100.25 = 5.25. The result can be negative.
                                dblOIB_AVG_PRICE = dblOIB_AVG_PRICE2 - dblOIB_AVG_PRICE1;
                            }
                        }
                        // All seven columns are written on every pass, so any field the chosen
                        // branch does not fill is stored as 0. The values enter the SQL text
                        // through default double-to-string conversion.
                        strsql = "Update ORDER_INSTRUCTION set OIB_BSE_OUT_QTY =" + dblBSEQty + " ,OIB_NSE_OUT_QTY =" + dblNSEQty + " ,OIB_TOT_EXEC_QTY ="
                            + dblOIB_TOT_EXEC_QTY + " ,OIB_TOT_EXEC_QTY1 =" + dblOIB_TOT_EXEC_QTY1 + " ,OIB_AVG_PRICE =" + dblOIB_AVG_PRICE
                            + " ,OIB_AVG_PRICE1 =" + dblOIB_AVG_PRICE1 + " ,OIB_AVG_PRICE2 =" + dblOIB_AVG_PRICE2 + " where OIB_INT_ORDINSTRUCT_ID = " + dblORD_INTERNALREFID;
                        // One statement runs per key. If a later key throws, the updates already
                        // executed in this loop stay in place; the catch below does not undo them.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged as critical and swallowed, so the caller gets no signal
                // that the recompute stopped partway.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Update_OrderInstruction_From_Orders", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion
    }
}
