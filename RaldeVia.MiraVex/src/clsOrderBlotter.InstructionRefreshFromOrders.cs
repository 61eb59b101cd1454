/*
 * Recomputes execution and outstanding figures for each order instruction returned by
 * GetAllOINumber and writes them back to ORDER_INSTRUCTION. The series picks either the equity
 * tables or the derivatives tables. The flag "1" selects a two-leg path. Filled trades are
 * deduplicated by trade number into quantity-weighted averages; the two-leg path keeps one per leg
 * and stores their difference as the main average. BSE and NSE outstanding quantities combine
 * pending rows with quantities read back from modified orders. Every figure is reset at the top of
 * each pass, then one UPDATE per instruction stores them.
 */
#region Import List

using TormeDex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renci.SshNet;

using System.Linq;
using Microsoft.VisualBasic;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;


using static System.Windows.Forms.AxHost;
using System.Xml.Schema;
#endregion




namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {

        /// <summary>
        /// Takes no input and returns nothing. All of its data comes from GetAllOINumber and
        /// clsBALCommon.gobjSqlLiteDB, and its only output is the UPDATE issued for each
        /// instruction. Every query is built by string concatenation. The instruction key goes in
        /// as the text from double.ToString, and that text is what the WHERE clauses compare
        /// against.
        /// </summary>
        public void Update_OrderInstruction_From_Orders()
        {
            Dictionary<double, List<string>> dicOINumber;
            // dblOldVal and strOldID remember the last trade counted, so that adjacent duplicate
            // rows can be skipped. The -1 start value is compared against the first row's trade
            // number.
            double douBSE_QtyOut = 0, douNSE_QtyOut = 0, dblOldVal = -1;
            string strOldID = string.Empty;

            List<string> strbuySell = new List<string>();

            double l_Price;
            string l_buySell, l_Series;
            string strTableName = string.Empty;
            string strOrdersTable = string.Empty;
            string l_SQLQuery;
            DataTable l_dt, l_dtDuePost1Row;
            double l_dAvgPrice = 0, l_dAvgPrice1 = 0, l_dAvgPrice2 = 0;
            double l_TotQty = 0, l_dblSumTrdQty = 0, l_dblTrdQty = 0;
            string strExchId = string.Empty;
            int i = 0;
            // l_dblOrdRemainingQty is not reset at the top of each pass. Instead, every
            // out-quantity block zeroes it after use, so the next block or instruction starts from
            // zero.
            double l_dblOrdOrderNo = 0, l_dblOrdRemainingQty = 0;
            try
            {
                // Keys are instruction IDs. They are used both to find order rows through
                // ORD_INTERNALREFID and to target the ORDER_INSTRUCTION row. Each value list is
                // read as series then buy/sell flag. A list with fewer than two entries makes the
                // indexing below throw, and the catch then ends the whole run.
                dicOINumber = GetAllOINumber();
                // With no instructions, nothing is queried or updated.
                if (dicOINumber.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                {

                    // The dictionary is walked through the non-generic IDictionaryEnumerator, so
                    // Key and Value come back as object and are cast back to double and
                    // List<string>.
                    IDictionaryEnumerator _enumerator = null;
                    _enumerator = dicOINumber.GetEnumerator();
                    while ((_enumerator.MoveNext()))
                    {
                        l_Price = (double)_enumerator.Key;//Order ID or OI Order Instruction ID
                        strbuySell = (List<string>)_enumerator.Value;
                        l_Series = strbuySell[0];
                        l_buySell = strbuySell[1];

                        // Only the flag "1" is rewritten, to "SS". That value later picks the
                        // two-leg trade queries for derivatives and the leg-1 spread trans codes
                        // in the NSE block. Any other flag passes through unchanged and takes the
                        // single-order path.
                        if (l_buySell == "1") 
                    {
                        l_buySell = "SS";
                    }


                        // Every per-instruction figure is reset before any branch runs, because
                        // each branch sets only some of them. The single-order paths never touch
                        // l_dblTrdQty, l_dAvgPrice1 or l_dAvgPrice2. Without this reset, the
                        // previous instruction's leg values would be written into this
                        // instruction's row.
                        douBSE_QtyOut = 0;
                        douNSE_QtyOut = 0;
                        strOldID = string.Empty;
                        dblOldVal = -1;
                        l_dblTrdQty = 0;
                        l_dAvgPrice1 = 0;
                        l_dAvgPrice2 = 0;

                        // Series "EQUITY" uses columns ORD_TRADE_PRICE, ORD_TRADE_QTY and
                        // ORD_TRADE_STATUS. Every other series, including an empty one, goes to
                        // the derivatives branch, whose columns carry the ORD_TRD_ prefix.
                        if (l_Series == "EQUITY")
                        {
                            // strTableName and strOrdersTable stay set for the rest of this pass.
                            // They steer the out-quantity queries and their enabling conditions
                            // below.
                            strTableName = "PENDING_ORDERS";
                            strOrdersTable = "ORDERS";

                            // Fetches trades with status C or E for this instruction. GROUP BY
                            // over all selected columns collapses identical rows. Ordering by
                            // trade number puts rows that share a trade number next to each other,
                            // which is what lets the loop drop duplicates by comparing each row
                            // only with the last one counted.
                            l_SQLQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID " +
                                         "  from " +
                                          strOrdersTable +
                                        " where " + "ORD_INTERNALREFID=" + l_Price.ToString() +
                                        " and ORD_TRADE_STATUS in ('C','E') " +
                                        " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID " +
                                        "order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc ";

                            // A null or empty result leaves both the average and the traded
                            // quantity at 0.
                            l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);


                            // The average is built as a running sum of price times quantity and
                            // divided once at the end.
                            l_dAvgPrice = 0;
                            l_dblSumTrdQty = 0;
                            if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                            {
                                for (i = 0; i < l_dt.Rows.Count; i++)
                                {
                                    if (i > int.MaxValue)
                                    {
                                        break;
                                    }
                                    // l_TotQty holds the row's trade number here, not a quantity;
                                    // it is the key for duplicate detection.
                                    l_TotQty = clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                    strExchId = l_dt.Rows[i]["ORD_EXCH_ID"].ToString();
                                    //This If block added to eliminate duplicates from bse, where only difference could be exchange
                                    if ((dblOldVal != l_TotQty) || (dblOldVal != l_TotQty && strExchId != strOldID))
                                    {
                                        // A row is counted only when its trade number differs from
                                        // the last counted one. The exchange comparison never
                                        // changes the outcome, because it is joined with the same
                                        // trade-number test. For rows with trade numbers 501, 501,
                                        // 502, only the first 501 and the 502 are counted.
                                        l_dAvgPrice += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRADE_QTY"].ToString());
                                        l_dblSumTrdQty += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRADE_QTY"].ToString());
                                        strOldID = strExchId;
                                        dblOldVal = l_TotQty;
                                    }                                  
                                }
                            }
                            // Weighted average: trades of 10 at 100 and 30 at 104 give (1000 +
                            // 3120) / 40 = 103. With no counted trades the quantity stays zero,
                            // the division is skipped and 0 is written as the average.
                            if (l_dblSumTrdQty != 0)
                            {
                                l_dAvgPrice /= l_dblSumTrdQty;
                            }                      
                        }
                        else if (((l_Series != "EQUITY")) || (l_Series == string.Empty))
                        {
                            strTableName = "PENDING_DRV_ORDERS";
                            strOrdersTable = "DRV_ORDERS";

                            // Non-"SS" derivatives are handled as a single order exactly like
                            // equities, only with the derivatives column names. The result lands
                            // in l_dAvgPrice and l_dblSumTrdQty.
                            if (l_buySell != "SS")
                            {
                                l_SQLQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID " +
                                                            "  from " +
                                                             strOrdersTable +
                                                           " where " + "ORD_INTERNALREFID=" + l_Price.ToString() +
                                                           " and ORD_TRD_STATUS in ('C','E') " +
                                                           " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID " +
                                                           "order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc ";

                                l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                                l_dAvgPrice = 0;
                                l_dblSumTrdQty = 0;
                                if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                {
                                    for (i = 0; i < l_dt.Rows.Count; i++)
                                    {
                                        if (i > int.MaxValue)
                                        {
                                            break;
                                        }
                                        l_TotQty = clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                        strExchId = l_dt.Rows[i]["ORD_EXCH_ID"].ToString();
                                        //This If block added to eliminate duplicates from bse, where only difference could be exchange
                                        if ((dblOldVal != l_TotQty) || (dblOldVal != l_TotQty && strExchId != strOldID))
                                        {
                                            l_dAvgPrice += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_QTY"].ToString());
                                            l_dblSumTrdQty += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_QTY"].ToString());
                                            strOldID = strExchId;
                                            dblOldVal = l_TotQty;
                                        }                                       
                                    }
                                }
                                if (l_dblSumTrdQty != 0)
                                {
                                    l_dAvgPrice /= l_dblSumTrdQty;
                                }                          
                            }
                            else
                            {

                                // Leg 1 of an "SS" order uses the same trade query limited to
                                // ORD_LEG_NO '1'. Its average goes to l_dAvgPrice1 and its
                                // quantity to l_dblSumTrdQty, which is later written as
                                // OIB_TOT_EXEC_QTY.
                                l_SQLQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID " +
                                                      "  from " +
                                                      strOrdersTable +
                                                    " where " + "ORD_INTERNALREFID=" + l_Price.ToString() +
                                                    " and ORD_TRD_STATUS in ('C','E') " +
                                                    " and ORD_LEG_NO = '1' " +
                                                    " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID " +
                                                    "order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc ";

                                l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);


                                // The duplicate tracker is not reset here. It still holds the -1
                                // and empty values from the top of the pass, because no other
                                // trade loop has run for this instruction.
                                l_dAvgPrice1 = 0;
                                l_dblSumTrdQty = 0;
                                if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                {
                                    for (i = 0; i < l_dt.Rows.Count; i++)
                                    {
                                        if (i > int.MaxValue)
                                        {
                                            break;
                                        }
                                        l_TotQty = clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                        strExchId = l_dt.Rows[i]["ORD_EXCH_ID"].ToString();
                                        //This If block added to eliminate duplicates from bse, where only difference could be exchange
                                        if ((dblOldVal != l_TotQty) || (dblOldVal != l_TotQty && strExchId != strOldID))
                                        {
                                            l_dAvgPrice1 += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_QTY"].ToString());
                                            l_dblSumTrdQty += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_QTY"].ToString());
                                            strOldID = strExchId;
                                            dblOldVal = l_TotQty;
                                        }                                       
                                    }
                                }
                                if (l_dblSumTrdQty != 0)
                                {
                                    l_dAvgPrice1 /= l_dblSumTrdQty;
                                }




                                // Leg 2 repeats the query with ORD_LEG_NO '2'. Its quantity goes
                                // to l_dblTrdQty, written as OIB_TOT_EXEC_QTY1, and its average to
                                // l_dAvgPrice2.
                                l_SQLQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID " +
                                                      "  from " +
                                                      strOrdersTable +
                                                    " where " + "ORD_INTERNALREFID=" + l_Price.ToString() +
                                                    " and ORD_TRD_STATUS in ('C','E') " +
                                                    " and ORD_LEG_NO = '2' " +
                                                    " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID " +
                                                    "order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc ";



                                l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                                l_dAvgPrice2 = 0;
                                l_dblTrdQty = 0;
                                // The duplicate tracker is reset so that a leg-2 trade number
                                // equal to leg 1's last counted one is not skipped.
                                strOldID = string.Empty;
                                dblOldVal = -1;
                                if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                {
                                    for (i = 0; i < l_dt.Rows.Count; i++)
                                    {
                                        if (i > int.MaxValue)
                                        {
                                            break;
                                        }
                                        l_TotQty = clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                        strExchId = l_dt.Rows[i]["ORD_EXCH_ID"].ToString();
                                        //This If block added to eliminate duplicates from bse, where only difference could be exchange
                                        if ((dblOldVal != l_TotQty) || (dblOldVal != l_TotQty && strExchId != strOldID))
                                        {
                                            l_dAvgPrice2 += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_QTY"].ToString());
                                            l_dblTrdQty += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[i]["ORD_TRD_TRADE_QTY"].ToString());
                                            strOldID = strExchId;
                                            dblOldVal = l_TotQty;
                                        }                                       
                                    }
                                }
                                if (l_dblTrdQty != 0)
                                {
                                    l_dAvgPrice2 /= l_dblTrdQty;
                                }
                                // The main average for an "SS" order is the leg-2 average minus
                                // the leg-1 average, e.g. 105.5 - 100.25 = 5.25. A leg with no
                                // trades counts as 0, so the result then equals the other leg's
                                // average or its negative.
                                l_dAvgPrice = l_dAvgPrice2 - l_dAvgPrice1;
                            }

                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Update_OrderInstruction_From_Orders-failed", string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                        }

                        #region Calculate BSE Qyt Out

                        // Runs when gblnBSE is set and the equity table is in use, or when
                        // gblnBSEDrv is set, or whenever the derivatives table is in use. The
                        // second part does not check the table, so gblnBSEDrv alone also enables
                        // it for equities. When nothing holds, douBSE_QtyOut stays 0 from the
                        // reset.
                        if ((clsVariables.gblnBSE && strOrdersTable == "ORDERS") || (clsVariables.gblnBSEDrv || strOrdersTable == "DRV_ORDERS"))
                        {
                            // First collects the order numbers of modification-request rows for
                            // this instruction. For each one, the remaining quantity is read from
                            // the BSE row one serial below that order's highest serial and summed
                            // into l_dblOrdRemainingQty.
                            l_SQLQuery = "select ORD_ORDER_NO from " + strOrdersTable + " where ORD_InternalRefId = " + l_Price.ToString() + " and ORD_TRANS_CODE=" + ((int)TransCode.IP_MOD_ORD_REQ).ToString();
                            l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                            if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                            {
                                for (i = 0; i < l_dt.Rows.Count; i++)
                                {
                                    if (i > int.MaxValue)
                                    {
                                        break;
                                    }
                                    l_dblOrdOrderNo = Convert.ToDouble(l_dt.Rows[i]["ORD_ORDER_NO"]);
                                    // The subquery takes max(Ord_serial_no) - 1 for the order, so
                                    // serials 1 to 4 select serial 3. If that row is not on BSE,
                                    // nothing is added for the order.
                                    l_SQLQuery = "select ORD_QTY_REMAINING from " + strOrdersTable + " where Ord_order_no = " + l_dblOrdOrderNo.ToString() + " and ord_serial_no = " +
                                                 "(select max(Ord_serial_no)-1  from " + strOrdersTable + " where Ord_order_no = " + l_dblOrdOrderNo.ToString() + ") and ord_exch_id ='BSE' ";

                                    l_dtDuePost1Row = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                                    if (l_dtDuePost1Row != null && l_dtDuePost1Row.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                    {
                                        l_dblOrdRemainingQty += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dtDuePost1Row.Rows[0]["ORD_QTY_REMAINING"].ToString());
                                    }
                                }
                            }

                            // Sums the remaining quantity on BSE pending rows with status C or E,
                            // leaving out entry responses and modification requests.
                            l_SQLQuery = "Select sum(ord_qty_remaining) as BSE_OUT_QTY from " + strTableName + " where ORD_InternalRefId = " + l_Price.ToString() +
                                         " and ord_exch_id ='BSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In " +
                                         "(" + ((int)TransCode.IP_ENTER_ORD_RESP).ToString() + "," + ((int)TransCode.IP_MOD_ORD_REQ).ToString() + ")";

                            l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                            douBSE_QtyOut = 0;
                            if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                            {
                                // The pending sum and the modified-order quantity are added
                                // together: 200 pending plus 50 from a modified order gives 250.
                                douBSE_QtyOut = clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[0]["BSE_OUT_QTY"].ToString()) + l_dblOrdRemainingQty;
                            }
                            // Cleared so that the NSE block and the next instruction start from
                            // zero.
                            l_dblOrdRemainingQty = 0;
                        }
                        #endregion

                        #region Calculate Qyt Out NSE

                        // Same enabling shape as the BSE block: gblnNSEDrv alone, or the
                        // derivatives table alone, is enough to run it.
                        if (((clsVariables.gblnNSE && strOrdersTable == "ORDERS")) || (clsVariables.gblnNSEDrv || strOrdersTable == "DRV_ORDERS"))
                        {
                            // Single orders use the regular entry and modify trans codes. "SS"
                            // orders use the spread codes and look only at leg 1, so their
                            // outstanding NSE quantity is measured on the first leg.
                            if (l_buySell != "SS")
                            {
                                l_SQLQuery = "select ORD_ORDER_NO from " + strOrdersTable + " where ORD_InternalRefId = " + l_Price.ToString() + " and ORD_TRANS_CODE=" + ((int)TransCode.IP_MOD_ORD_REQ).ToString();
                                l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                                if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                {
                                    for (i = 0; i < l_dt.Rows.Count; i++)
                                    {
                                        l_dblOrdOrderNo = Convert.ToDouble(l_dt.Rows[i]["ORD_ORDER_NO"]);
                                        l_SQLQuery = "select ORD_QTY_REMAINING from " + strOrdersTable + " where Ord_order_no = " + l_dblOrdOrderNo.ToString() + " and ord_serial_no = " +
                                                     "(select max(Ord_serial_no)-1  from " + strOrdersTable + " where Ord_order_no = " + l_dblOrdOrderNo.ToString() + ") and ord_exch_id ='NSE' ";

                                        l_dtDuePost1Row = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                                        if (l_dtDuePost1Row != null && l_dtDuePost1Row.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                        {
                                            l_dblOrdRemainingQty += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dtDuePost1Row.Rows[0]["ORD_QTY_REMAINING"].ToString());
                                        }
                                    }
                                }

                                l_SQLQuery = "Select sum(ord_qty_remaining) as NSE_OUT_QTY from " + strTableName + " where ORD_InternalRefId = " + l_Price.ToString() +
                                             " and ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In " +
                                             "(" + ((int)TransCode.IP_ENTER_ORD_RESP).ToString() + "," + ((int)TransCode.IP_MOD_ORD_REQ).ToString() + ")";

                                l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);
                                douNSE_QtyOut = 0;
                                if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                {
                                    douNSE_QtyOut = clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[0]["NSE_OUT_QTY"].ToString()) + l_dblOrdRemainingQty;
                                }
                                l_dblOrdRemainingQty = 0;
                            }
                            else
                            {
                                // Same steps as the single-order case. Here, however, modification
                                // rows are found by IP_SP_ORD_MOD_REQ, and every query is limited
                                // to ORD_LEG_NO '1'.
                                l_SQLQuery = "select ORD_ORDER_NO from " + strOrdersTable + " where ORD_InternalRefId = " + l_Price.ToString() + " and ORD_TRANS_CODE=" + ((int)TransCode.IP_SP_ORD_MOD_REQ).ToString() + " and ORD_LEG_NO = '1'";
                                l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                                if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                {
                                    for (i = 0; i < l_dt.Rows.Count; i++)
                                    {
                                        if (i > int.MaxValue)
                                        {
                                            break;
                                        }
                                        l_dblOrdOrderNo = Convert.ToDouble(l_dt.Rows[i]["ORD_ORDER_NO"]);
                                        l_SQLQuery = "select ORD_QTY_REMAINING from " + strOrdersTable + " where Ord_order_no = " + l_dblOrdOrderNo.ToString() + " and ord_serial_no = " +
                                                     "(select max(Ord_serial_no)-1  from " + strOrdersTable + " where Ord_order_no = " + l_dblOrdOrderNo.ToString() + ") and ord_exch_id ='NSE' and ORD_LEG_NO = '1' ";

                                        l_dtDuePost1Row = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);

                                        if (l_dtDuePost1Row != null && l_dtDuePost1Row.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                        {
                                            l_dblOrdRemainingQty += clsBALCommon.gobjclsFunction.ConvertToDouble(l_dtDuePost1Row.Rows[0]["ORD_QTY_REMAINING"].ToString());
                                        }
                                    }
                                }

                                // Leaves out IP_INP_SP_ORD_RES and IP_SP_ORD_MOD_REQ rows instead
                                // of the single-order codes, and counts leg 1 only.
                                l_SQLQuery = "Select sum(ord_qty_remaining) as NSE_OUT_QTY from " + strTableName + " where ORD_InternalRefId = " + l_Price.ToString() +
                                             " and ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In " +
                                             "(" + ((int)TransCode.IP_INP_SP_ORD_RES).ToString() + "," + ((int)TransCode.IP_SP_ORD_MOD_REQ).ToString() + ") and ORD_LEG_NO = '1'";

                                l_dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(l_SQLQuery);
                                douNSE_QtyOut = 0;
                                if (l_dt != null && l_dt.Rows.Count > (int)Is_Int_Empty.IS_INT_ZERO)
                                {
                                    douNSE_QtyOut = clsBALCommon.gobjclsFunction.ConvertToDouble(l_dt.Rows[0]["NSE_OUT_QTY"].ToString()) + l_dblOrdRemainingQty;
                                }
                                l_dblOrdRemainingQty = 0;
                            }
                        }

                        #endregion

                        // One UPDATE writes all seven figures. For single orders, TOT_EXEC_QTY1,
                        // AVG_PRICE1 and AVG_PRICE2 are written as 0 from the reset. For "SS"
                        // orders, TOT_EXEC_QTY holds leg 1's quantity, TOT_EXEC_QTY1 holds leg
                        // 2's, and AVG_PRICE holds the difference. Numbers are formatted by
                        // double.ToString, which follows the current culture.
                        l_SQLQuery = "Update ORDER_INSTRUCTION set " +
                                    "OIB_BSE_OUT_QTY =" + douBSE_QtyOut.ToString() + " ," +
                                    "OIB_NSE_OUT_QTY =" + douNSE_QtyOut.ToString() + " ," +
                                    "OIB_TOT_EXEC_QTY =" + l_dblSumTrdQty.ToString() + " ," +
                                    "OIB_TOT_EXEC_QTY1 =" + l_dblTrdQty.ToString() + " ," +
                                    "OIB_AVG_PRICE =" + l_dAvgPrice.ToString() + " ," +
                                    "OIB_AVG_PRICE1 =" + l_dAvgPrice1.ToString() + " ," +
                                    "OIB_AVG_PRICE2 =" + l_dAvgPrice2.ToString() +
                                    " where OIB_INT_ORDINSTRUCT_ID = " + l_Price.ToString();

                        // Each instruction's UPDATE is issued as soon as it is computed. An
                        // exception later in the loop therefore leaves earlier instructions
                        // already written and later ones untouched.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(l_SQLQuery);
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Update_OrderInstruction_From_Orders", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

    }
}
