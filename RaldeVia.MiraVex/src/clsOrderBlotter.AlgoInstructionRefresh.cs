/*
 * Refreshes the execution figures stored on algo rows in ALGO_OIB from the order and pending-order
 * tables in the local SQLite database. UpdateAlgoOIFromOrdersOIWise first calls
 * GetAllChildOINumberBoundedToAlgo to get each child number with its segment. It then runs the
 * grouped trade and outstanding-quantity queries once. Per child it picks equity or derivative
 * results through DataView row filters and writes one UPDATE. GetAllOINumberBoundedToAlgo builds a
 * similar map keyed by parent number, holding instrument and spread indicator from
 * ORDER_INSTRUCTION. Errors are caught and logged, and never thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RaldeVia.DrataVex.BcastLib;
using Microsoft.VisualBasic;

namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {
        /// <summary>
        /// Always works on every child number, because it passes 0 to the lookup. It reads the
        /// order tables in bulk and then filters in memory, so the number of SQL reads stays fixed
        /// however many children there are. Only the final UPDATE runs once per child.
        /// </summary>
        public void UpdateAlgoOIFromOrdersOIWise(double OINo)
        {
            var lstOI = new List<String>();
            Dictionary<Double, List<String>> dictOINumberwithSegmentOrderType;
            String sSQL = String.Empty;
            Double AvgPrice_NSECM = 0;
            Double OutAtExch = 0;
            Double NSEOutQty = 0;
            Double BSEOutQty = 0;
            Double TradedQty = 0;
            String Reserved = String.Empty;
            String TableName = String.Empty;
            String OrderTableName = String.Empty;
            Double ChildOINumberInOrders_NSE_Bse_Nfo = 0;
            String OrderType = String.Empty;

            DataTable dtTable_NSECM = new DataTable();
            DataTable dtTable_NFO = new DataTable();
            DataTable dtTable_BSE_NSE = new DataTable();
            DataTable dtTable_BSE_NSE_Pend = new DataTable();
            DataTable dtTable_NSE_NSE = new DataTable();
            DataTable dtTable_NFO_NSE = new DataTable();
            DataTable dtTable_NSE_NSE_Pend = new DataTable();
            DataTable dtTable_NFO_NSE_Pend = new DataTable();

            try
            {
                // Each key is a child number and element 0 of its list is the AO_SEGMENT text,
                // which later chooses the equity or derivative tables.
                dictOINumberwithSegmentOrderType = GetAllChildOINumberBoundedToAlgo(0);

                // With no children, no query runs and nothing is updated.
                if (dictOINumberwithSegmentOrderType.Count > 0)
                {
                    TableName = "PENDING_ORDERS";
                    OrderTableName = "ORDERS";

                    // This gives one row per basket order number for equity trades with reserved
                    // code '7' (with or without a leading space) and status C or E. Average price
                    // is volume-weighted: trades of 100 at 10 and 50 at 13 give (1000+650)/150 =
                    // 11, and traded quantity 150.
                    sSQL = "Select ORD_BOB_BASKET_ORD_NO,sum(ORD_TRADE_PRICE * ORD_TRADE_QTY)/sum(ORD_TRADE_QTY) as ORD_AVG_PRICE,sum(ORD_TRADE_QTY) as ORD_TRADE_QTY  from "
                        + OrderTableName + " where ORD_RESERVED in ('7',' 7') and ORD_TRADE_STATUS in ('C','E') group by ORD_BOB_BASKET_ORD_NO order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    dtTable_NSECM = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                    TableName = "PENDING_DRV_ORDERS";
                    OrderTableName = "DRV_ORDERS";
                    // This is the same aggregation over DRV_ORDERS, which uses the ORD_TRD_ column
                    // names instead.
                    sSQL = "Select ORD_BOB_BASKET_ORD_NO,sum(ORD_TRD_TRADE_PRICE * ORD_TRD_TRADE_QTY)/sum(ORD_TRD_TRADE_QTY) as ORD_AVG_PRICE,sum(ORD_TRD_TRADE_QTY) as ORD_TRADE_QTY  from "
                        + OrderTableName + " where ORD_RESERVED in ('7',' 7') and ORD_TRD_STATUS in ('C','E') group by ORD_BOB_BASKET_ORD_NO order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                    dtTable_NFO = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                    // If neither BSE flag is set, the BSE tables stay as the empty DataTables
                    // created above. Their views then have no rows, and the BSE outstanding
                    // quantity becomes 0.
                    if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv)
                    {
                        TableName = "PENDING_ORDERS";
                        OrderTableName = "ORDERS";

                        // This sums remaining quantity for BSE ORDERS rows whose order number
                        // appears under the GSUBMODORDER transaction code with a nonzero basket
                        // and reserved code '7'. Only rows whose serial number equals the table's
                        // highest serial minus one are counted.
                        sSQL = "select ORD_BOB_BASKET_ORD_NO, " + "sum(ORD_QTY_REMAINING) as ORD_QTY_REMAINING from " + OrderTableName + " where Ord_order_no in (select ORD_ORDER_NO from "
                            + OrderTableName + " where ORD_TRANS_CODE =" + ((int)clsConstantsEnums.EnumOrderTransCode.GSUBMODORDER).ToString() + " and ORD_BOB_BASKET_ORD_NO != 0 and ORD_RESERVED in ('7',' 7')) and ord_serial_no = (select max(Ord_serial_no)-1  from " + OrderTableName
                            + ") and ord_exch_id ='BSE' group by ORD_BOB_BASKET_ORD_NO";

                        dtTable_BSE_NSE_Pend = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                        // This sums remaining quantity of BSE pending orders with status C or E.
                        // Rows with the exchange-cancel or GSUBMODORDER codes are left out, so
                        // these quantities are not counted twice with the query above.
                        sSQL = "Select ORD_BOB_BASKET_ORD_NO,sum(ord_qty_remaining) as BSE_OUT_QTY from " + TableName + " where ord_exch_id ='BSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In ("
                            + ((int)clsConstantsEnums.EnumOrderTransCode.CANCEL_FROM_EXCHANGE).ToString() + "," + ((int)clsConstantsEnums.EnumOrderTransCode.GSUBMODORDER).ToString() + ") group by ORD_BOB_BASKET_ORD_NO";
                        dtTable_BSE_NSE = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);
                    }

                    // The NSE block fills four tables: equity modify and pending, then derivative
                    // modify and pending.
                    if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                    {
                        TableName = "PENDING_ORDERS";
                        OrderTableName = "ORDERS";

                        sSQL = "select ORD_BOB_BASKET_ORD_NO, " + "sum(ORD_QTY_REMAINING) as ORD_QTY_REMAINING from " + OrderTableName + " where Ord_order_no in (select ORD_ORDER_NO from "
                            
                        + OrderTableName + " where ORD_TRANS_CODE =" + ((int)clsConstantsEnums.EnumOrderTransCode.GSUBMODORDER).ToString() + " and ORD_BOB_BASKET_ORD_NO != 0 and ORD_RESERVED in ('7',' 7')) and ord_serial_no = (select max(Ord_serial_no)-1  from "
                            
                        + OrderTableName + ") and ord_exch_id ='NSE' group by ORD_BOB_BASKET_ORD_NO";

                        dtTable_NSE_NSE_Pend = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                        sSQL = "Select ORD_BOB_BASKET_ORD_NO,sum(ord_qty_remaining) as NSE_OUT_QTY from " + TableName + " where ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In ("
                            + ((int)clsConstantsEnums.EnumOrderTransCode.CANCEL_FROM_EXCHANGE).ToString() + "," + ((int)clsConstantsEnums.EnumOrderTransCode.GSUBMODORDER).ToString() + ") group by ORD_BOB_BASKET_ORD_NO";
                        dtTable_NSE_NSE = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                        // The table names switch to the derivative pair, so the next two queries
                        // read DRV_ORDERS and PENDING_DRV_ORDERS.
                        TableName = "PENDING_DRV_ORDERS";
                        OrderTableName = "DRV_ORDERS";

                        sSQL = "select ORD_BOB_BASKET_ORD_NO, " + "sum(ORD_QTY_REMAINING) as ORD_QTY_REMAINING from "
                            
                        + OrderTableName + " where Ord_order_no in (select ORD_ORDER_NO from "
                           + OrderTableName + " where ORD_TRANS_CODE =" + ((int)clsConstantsEnums.EnumOrderTransCode.GSUBMODORDER).ToString() + " and ORD_BOB_BASKET_ORD_NO != 0 and ORD_RESERVED in ('7',' 7')) and ord_serial_no = (select max(Ord_serial_no)-1  from "
                            
                        + OrderTableName + ") and ord_exch_id ='NSE' group by ORD_BOB_BASKET_ORD_NO";

                        dtTable_NFO_NSE_Pend = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                        sSQL = "Select ORD_BOB_BASKET_ORD_NO,sum(ord_qty_remaining) as NSE_OUT_QTY from " + TableName + " where ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In ("
                            + ((int)clsConstantsEnums.EnumOrderTransCode.CANCEL_FROM_EXCHANGE).ToString() + "," + ((int)clsConstantsEnums.EnumOrderTransCode.GSUBMODORDER).ToString() + ") group by ORD_BOB_BASKET_ORD_NO";
                        dtTable_NFO_NSE = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);
                    }
                }



                // All views are created once and re-filtered for each child, so every child reuses
                // the result sets loaded above.
                if (dictOINumberwithSegmentOrderType.Count > 0)
                {
                    var enum1 = dictOINumberwithSegmentOrderType.GetEnumerator();
                    DataView dvTable_NSECM = dtTable_NSECM.DefaultView;
                    DataView dvTable_NFO = dtTable_NFO.DefaultView;
                    DataView dvTable_BSE_NSE = dtTable_BSE_NSE.DefaultView;
                    DataView dvTable_BSE_NSE_Pend = dtTable_BSE_NSE_Pend.DefaultView;
                    DataView dvTable_NSE_NSE = dtTable_NSE_NSE.DefaultView;
                    DataView dvTable_NFO_NSE = dtTable_NFO_NSE.DefaultView;
                    DataView dvTable_NSE_NSE_Pend = dtTable_NSE_NSE_Pend.DefaultView;
                    DataView dvTable_NFO_NSE_Pend = dtTable_NFO_NSE_Pend.DefaultView;

                    while (enum1.MoveNext())
                    {
                        // The child number is the value matched against ORD_BOB_BASKET_ORD_NO in
                        // every view.
                        ChildOINumberInOrders_NSE_Bse_Nfo = enum1.Current.Key;
                        OrderType = enum1.Current.Value[0];

                        // "E" selects the equity results. Any other segment text, including an
                        // empty one, takes the derivative branch.
                        if (OrderType == "E")
                        {
                            // All five equity views are filtered to this one basket number.
                            // Because each query grouped by basket, a match gives at most one row,
                            // read as row 0.
                            dvTable_NSECM.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();
                            dvTable_BSE_NSE.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();
                            dvTable_NSE_NSE.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();
                            dvTable_BSE_NSE_Pend.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();
                            dvTable_NSE_NSE_Pend.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();

                            // A missing row or a NULL column both give 0, so a child with no
                            // trades gets traded quantity and average price 0.
                            TradedQty = dvTable_NSECM.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvTable_NSECM[0]["ORD_TRADE_QTY"] == DBNull.Value ? "0" : dvTable_NSECM[0]["ORD_TRADE_QTY"].ToString()) : 0;
                            AvgPrice_NSECM = dvTable_NSECM.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvTable_NSECM[0]["ORD_AVG_PRICE"] == DBNull.Value ? "0" : dvTable_NSECM[0]["ORD_AVG_PRICE"].ToString()) : 0;

                            // Outstanding at BSE is pending quantity plus modify-order quantity;
                            // for example 20 + 5 = 25.
                            BSEOutQty = (dvTable_BSE_NSE.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(((dvTable_BSE_NSE[0]["BSE_OUT_QTY"] == DBNull.Value) ? "0" : dvTable_BSE_NSE[0]["BSE_OUT_QTY"].ToString())) : 0)
                           + (dvTable_BSE_NSE_Pend.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(((dvTable_BSE_NSE_Pend[0]["ORD_QTY_REMAINING"] == DBNull.Value) ? "0" : dvTable_BSE_NSE_Pend[0]["ORD_QTY_REMAINING"].ToString())) : 0);
                            NSEOutQty = (dvTable_NSE_NSE.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(((dvTable_NSE_NSE[0]["NSE_OUT_QTY"] == DBNull.Value) ? "0" : dvTable_NSE_NSE[0]["NSE_OUT_QTY"].ToString())) : 0)
                            + (dvTable_NSE_NSE_Pend.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(((dvTable_NSE_NSE_Pend[0]["ORD_QTY_REMAINING"] == DBNull.Value) ? "0" : dvTable_NSE_NSE_Pend[0]["ORD_QTY_REMAINING"].ToString())) : 0);
                        }
                        else if (OrderType != "E")
                        {
                            // Only NSE results exist for derivatives, so only these three views
                            // are filtered.
                            dvTable_NFO.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();
                            dvTable_NFO_NSE.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();
                            dvTable_NFO_NSE_Pend.RowFilter = " ORD_BOB_BASKET_ORD_NO=" + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();

                            TradedQty = dvTable_NFO.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvTable_NFO[0]["ORD_TRADE_QTY"] == DBNull.Value ? "0" : dvTable_NFO[0]["ORD_TRADE_QTY"].ToString()) : 0;
                            AvgPrice_NSECM = dvTable_NFO.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dvTable_NFO[0]["ORD_AVG_PRICE"] == DBNull.Value ? "0" : dvTable_NFO[0]["ORD_AVG_PRICE"].ToString()) : 0;
                            // The derivative branch sets all four figures as the equity branch
                            // does. No value from an earlier child carries over into this UPDATE.
                            BSEOutQty = 0;
                            NSEOutQty = (dvTable_NFO_NSE.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(((dvTable_NFO_NSE[0]["NSE_OUT_QTY"] == DBNull.Value) ? "0" : dvTable_NFO_NSE[0]["NSE_OUT_QTY"].ToString())) : 0)
                                                           + (dvTable_NFO_NSE_Pend.Count > 0 ? clsBALCommon.gobjclsFunction.ConvertToDouble(((dvTable_NFO_NSE_Pend[0]["ORD_QTY_REMAINING"] == DBNull.Value) ? "0" : dvTable_NFO_NSE_Pend[0]["ORD_QTY_REMAINING"].ToString())) : 0);


                        }

                        // For example, NSE 30 plus BSE 25 gives 55 outstanding at exchange.
                        OutAtExch = NSEOutQty + BSEOutQty;
                        // Remaining quantity is computed in SQL from the row's own total. With
                        // AO_TOTAL_QTY 500 and 150 traded, AO_REM_QTY becomes 350.
                        sSQL = "Update ALGO_OIB set AO_OUT_AT_EXCH = " + OutAtExch.ToString() + ", AO_TRADED_QTY = " + TradedQty.ToString() + ", AO_REM_QTY = AO_TOTAL_QTY - " + TradedQty.ToString()
                            + ", AO_AVG_PRICE = " + AvgPrice_NSECM.ToString() + " where AO_CHILD_OIB_NUM = " + ChildOINumberInOrders_NSE_Bse_Nfo.ToString();

                        // Each child is written on its own. If a later child throws, the updates
                        // already run stay in place, and the rest of the loop is skipped.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the queries or the loop ends here and is logged as critical. The
                // method returns normally.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Update_OrderInstruction_From_Orders", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                    clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Maps each child number in ALGO_OIB, except the 9999 value, to a one-element list holding
        /// its AO_SEGMENT. Only an argument of 0 builds a query here.
        /// </summary>
        public Dictionary<Double, List<String>> GetAllChildOINumberBoundedToAlgo(Double OINo)
        {
            string sSQL = "";
            DataTable dt;
            String sSQL1;
            DataTable dt1;
            Double ItemValue = 0;
            Dictionary<Double, List<String>> dictOINumberwithSegmentOrderType = new Dictionary<double, List<String>>();
            try
            {
                // DISTINCT returns each child number once. 9999 is excluded from the result.
                if (OINo == 0)
                    sSQL = "SELECT DISTINCT(AO_CHILD_OIB_NUM) as AO_CHILD_OIB_NUM from ALGO_OIB where AO_CHILD_OIB_NUM!=9999";

                dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        for (int iRowIndex = 0; iRowIndex < dt.Rows.Count; iRowIndex++)
                        {
                            // Numbers are converted to Double, so they match the keys used by the
                            // caller when it builds its row filters and the UPDATE.
                            ItemValue = Convert.ToDouble(dt.Rows[iRowIndex]["AO_CHILD_OIB_NUM"]); // KEY

                            // This guard skips a number that is already a key, so Add cannot throw
                            // on a duplicate.
                            if (!dictOINumberwithSegmentOrderType.ContainsKey(ItemValue))
                            {
                                // Only the first row's segment is used. If one child has rows with
                                // different segments, the first one returned wins.
                                sSQL1 = "SELECT AO_SEGMENT as AO_SEGMENT from ALGO_OIB where AO_CHILD_OIB_NUM=" + ItemValue.ToString();

                                dt1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL1);
                                if (dt1 != null)
                                {
                                    dictOINumberwithSegmentOrderType.Add(ItemValue, new List<String>());
                                    List<String> lst = new List<string>();
                                    // With no matching row, Rows[0] throws and the catch ends the
                                    // whole scan. The entries gathered so far are still returned.
                                    lst.Add(dt1.Rows[0]["AO_SEGMENT"].ToString());
                                    dictOINumberwithSegmentOrderType[ItemValue] = lst;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so callers get whatever was collected before the
                // failure, possibly an empty dictionary.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetAllOINumber", "GetAllOINumber: " + Environment.NewLine + "Error:" + ex.Message);

            }
            return dictOINumberwithSegmentOrderType;
        }
        /// <summary>
        /// Maps parent numbers from ALGO_OIB, for rows whose child number is not 9999, to a list of
        /// [instrument, spread indicator] from ORDER_INSTRUCTION. An argument of 0 takes all
        /// parents, and any other value takes only that one.
        /// </summary>
        public Dictionary<Double, List<String>> GetAllOINumberBoundedToAlgo(Double OINo)
        {
            string sSQL = "";
            DataTable dt;
            String sSQL1;
            DataTable dt1;
            Double ItemValue = 0;
            Dictionary<Double, List<String>> dictOINumberwithSegmentOrderType = new Dictionary<double, List<String>>();
            try
            {
                // The non-zero branch has no DISTINCT and can return the same parent on several
                // rows. The ContainsKey check below keeps only the first.
                if (OINo == 0)
                    sSQL = "SELECT DISTINCT(AO_OIB_NUM) as AO_OIB_NUM from ALGO_OIB where AO_CHILD_OIB_NUM!=9999";
                else
                    sSQL = "SELECT AO_OIB_NUM as AO_OIB_NUM from ALGO_OIB where AO_OIB_NUM = " + OINo.ToString() + " and AO_CHILD_OIB_NUM!=9999";

                dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL);

                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        for (int iRowIndex = 0; iRowIndex < dt.Rows.Count; iRowIndex++)
                        {
                            // The parent number is also the ORDER_INSTRUCTION id used in the
                            // lookup below.
                            ItemValue = Convert.ToDouble(dt.Rows[iRowIndex]["AO_OIB_NUM"]); // KEY

                            if (!dictOINumberwithSegmentOrderType.ContainsKey(ItemValue))
                            {
                                // Element 0 of the list is the instrument and element 1 is the
                                // spread indicator, taken from the first matching instruction row.
                                sSQL1 = "SELECT oi.OIB_INSTRUMENT as OIB_INSTRUMENT ,oi.OIB_SPREAD_IND as OIB_SPREAD_IND from ORDER_INSTRUCTION oi where OIB_INT_ORDINSTRUCT_ID=" + ItemValue.ToString();

                                dt1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sSQL1);
                                if (dt1 != null)
                                {
                                    dictOINumberwithSegmentOrderType.Add(ItemValue, new List<String>());
                                    List<String> lst = new List<string>();
                                    // With no matching instruction row, this access throws. The
                                    // catch then stops the loop and returns the partial map.
                                    lst.Add(dt1.Rows[0]["OIB_INSTRUMENT"].ToString());
                                    lst.Add(dt1.Rows[0]["OIB_SPREAD_IND"].ToString());
                                    dictOINumberwithSegmentOrderType[ItemValue] = lst;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetAllOINumber", "GetAllOINumber: " + Environment.NewLine + "Error:" + ex.Message);

            }

            return dictOINumberwithSegmentOrderType;
        }
    }
}
