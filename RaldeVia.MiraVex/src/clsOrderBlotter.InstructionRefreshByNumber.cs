/*
 * Recomputes execution summaries for order instructions from stored trade rows and writes them
 * back with SQL updates built by string concatenation. The first method handles a single
 * instruction. It reads the instruction's instrument type and spread flag from ORDER_INSTRUCTION,
 * picks the equity or derivative tables, averages traded prices per leg, sums outstanding quantity
 * per exchange and stores all of it on the instruction row. The second method walks the
 * instructions returned by GetAllOINumberBoundedToAlgo and finds each one's child numbers in
 * ALGO_OIB. For every child it stores traded, remaining and outstanding quantity and average
 * price. Both methods work only on locals and the global flags in clsVariables, and they log
 * exceptions instead of rethrowing them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RaldeVia.DrataVex.BcastLib;
using TormeDex;
using System.Windows.Forms;
using System.Linq;
using System.Collections;

namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {
        /// <summary>
        /// Updates one OI instruction from orders based on OI number. 
        /// </summary>
        /// <param name="InternalOINumber"></param>
        public void Update_OrderInstruction_from_Orders_OIwise(double InternalOINumber)
        {
            // Most locals below are reassigned before use. dblAvgPrice1, dblAvgPrice2 and
            // dblTotQty1 are set only in the spread path, so for equity and single-leg
            // instructions the final update writes 0 into those leg-specific columns.
            DataTable objdt = null;
            string strQuery = string.Empty;
            double dblAvgPrice = 0;
            string strInstrType = string.Empty;
            double dblBSEpendingQty = 0, dblNSEpendingQty = 0;
            double dblTotQty = 0;
            string strTable = string.Empty;
            string strPendTable = string.Empty;
            // dblExchTradeNo1 and strExchange1 hold the trade number and exchange of the last
            // counted trade row. Starting at -1 means the first row is always counted unless its
            // trade number is itself -1.
            double dblExchTradeNo = 0, dblExchTradeNo1 = -1;
            string strExchange = string.Empty, strExchange1 = string.Empty;
            double dblOrderNo = 0;
            double dblBseModOut = 0, dblNseModOut = 0;
            // For a spread, dblAvgPrice1 and dblAvgPrice2 hold the leg 1 and leg 2 averages and
            // dblTotQty1 holds the leg 2 traded quantity.
            double dblAvgPrice1 = 0, dblAvgPrice2 = 0;
            string spread_ind = null;
            double dblTotQty1 = 0;
            DataTable objdt1;
            string orderType = string.Empty;
            try
            {
                dblAvgPrice = 0;
                dblTotQty = 0;

                // The instrument type decides which order tables are read, and the spread
                // indicator decides whether trades are averaged per leg.
                orderType =
                    @" SELECT OIB_INSTRUMENT ,OIB_SPREAD_IND from ORDER_INSTRUCTION where "
                    + " OIB_INT_ORDINSTRUCT_ID="
                    + InternalOINumber.ToString();
                // This read goes through gobjSqlLiteDB, while every later query uses
                // gobjclsFunction.CommonDatabaseQuery. If no row comes back, strInstrType stays
                // empty and spread_ind stays null.
                objdt1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(orderType);
                if (objdt1 != null && objdt1.Rows.Count > 0)
                {
                    strInstrType = objdt1.Rows[0]["OIB_INSTRUMENT"] == DBNull.Value ? string.Empty : objdt1.Rows[0]["OIB_INSTRUMENT"].ToString();
                    spread_ind = objdt1.Rows[0]["OIB_SPREAD_IND"] == DBNull.Value ? string.Empty : objdt1.Rows[0]["OIB_SPREAD_IND"].ToString();
                }
                // Normalises the flag to two values: a stored '1' or 'SS' becomes 'SS', and
                // anything else becomes 'NL', including null from a missing row or the empty
                // string from DBNull. Later branches compare only against 'SS'.
                if (spread_ind == "1" || spread_ind == "SS")
                {
                    spread_ind = "SS";
                }
                else
                {
                    spread_ind = "NL";
                }


                // An id of 0 skips every query and update below, so the call does nothing beyond
                // the lookup above.
                if (InternalOINumber != 0)
                {
                    dblBSEpendingQty = 0;
                    dblNSEpendingQty = 0;

                    dblExchTradeNo1 = -1;
                    dblOrderNo = 0;
                    // An empty instrument type, as after a failed lookup, matches neither branch.
                    // The averages and traded quantity then stay 0, and strTable stays empty, so
                    // both exchange blocks are skipped. The instruction is still updated, with
                    // zeros.
                    if (strInstrType == "EQUITY")
                    {

                        // strPendTable feeds the outstanding-quantity sums further down. strTable
                        // feeds the trade queries and the table tests on the BSE and NSE blocks.
                        strPendTable = "PENDING_ORDERS";
                        strTable = "ORDERS";

                        //added ORD_EXCH_ID for BSE-NSE
                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID  ";
                        strQuery = strQuery + " from " + strTable + " where ORD_INTERNALREFID=" + InternalOINumber.ToString();
                        // Only rows with trade status C or E count. The group by collapses
                        // identical rows, and ordering by trade number keeps the rows of one trade
                        // together, highest serial first.
                        strQuery += " and ORD_TRADE_STATUS in ('C','E')";
                        strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID";
                        strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                        // CommonDatabaseQuery serves both the reads and the update statements in
                        // this method.
                        objdt =
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        dblAvgPrice = 0;
                        dblTotQty = 0;

                        if (objdt != null && objdt.Rows.Count > 0)
                        {




                            // Weighted average over distinct trades: a row counts only when its
                            // trade number or exchange differs from the last counted row. Example:
                            // rows (101, NSE, 10 x 5), (101, NSE, 10 x 5) and (102, NSE, 12 x 15)
                            // give 50 + 180 = 230 over 20 units, an average of 11.5.
                            foreach (DataRow objrecord in objdt.Rows)
                            {
                                // double.Parse throws on an empty value. That exception ends the
                                // method in the catch below before either update runs.
                                dblExchTradeNo = double.Parse(objrecord["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                strExchange = objrecord["ORD_EXCH_ID"].ToString();

                                // The second half of the test is true only when the trade number
                                // repeats with a different exchange. So one number traded on both
                                // BSE and NSE counts twice when those rows follow each other.
                                if (dblExchTradeNo1 != dblExchTradeNo || (dblExchTradeNo1 == dblExchTradeNo && strExchange1 != strExchange))
                                {
                                    dblAvgPrice = dblAvgPrice + (double.Parse(objrecord["ORD_TRADE_PRICE"].ToString()) * double.Parse(objrecord["ORD_TRADE_QTY"].ToString()));
                                    dblTotQty = dblTotQty + (double.Parse(objrecord["ORD_TRADE_QTY"].ToString()));
                                    dblExchTradeNo1 = dblExchTradeNo;
                                    strExchange1 = strExchange;
                                }
                            }
                        }
                        // With no counted trades both sums stay 0 and the division is skipped, so
                        // the average is stored as 0 rather than NaN.
                        if (dblTotQty != 0)
                        {
                            dblAvgPrice = dblAvgPrice / dblTotQty;
                        }



                    }
                    else if (strInstrType != "" && strInstrType != "EQUITY")
                    {
                        // Derivative instructions read DRV_ORDERS, whose price, quantity and
                        // status columns carry the ORD_TRD_ prefix.
                        strPendTable = "PENDING_DRV_ORDERS";
                        strTable = "DRV_ORDERS";
                        // Single-leg derivatives make one pass over all rows of the instruction,
                        // while spreads average each leg in its own pass.
                        if (spread_ind != "SS")
                        {

                            //added ORD_EXCH_ID for BSE-NSE
                            strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID  ";
                            strQuery = strQuery + " from " + strTable + " where ORD_INTERNALREFID=" + InternalOINumber.ToString();
                            strQuery += " and ORD_TRD_STATUS in ('C','E')";
                            strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID";
                            strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                            objdt =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            dblAvgPrice = 0;
                            dblTotQty = 0;
                            dblExchTradeNo1 = -1;

                            if (objdt != null && objdt.Rows.Count > 0)
                            {


                                // Same distinct-trade weighted average as the equity loop, using
                                // the derivative column names.
                                foreach (DataRow objrecord in objdt.Rows)
                                {
                                    dblExchTradeNo = double.Parse(objrecord["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                    strExchange = objrecord["ORD_EXCH_ID"].ToString();

                                    if (dblExchTradeNo1 != dblExchTradeNo || (dblExchTradeNo1 == dblExchTradeNo && strExchange1 != strExchange))
                                    {
                                        dblAvgPrice = dblAvgPrice + (double.Parse(objrecord["ORD_TRD_TRADE_PRICE"].ToString()) * double.Parse(objrecord["ORD_TRD_TRADE_QTY"].ToString()));
                                        dblTotQty = dblTotQty + (double.Parse(objrecord["ORD_TRD_TRADE_QTY"].ToString()));

                                        dblExchTradeNo1 = dblExchTradeNo;
                                        strExchange1 = strExchange;
                                    }
                                }
                            }
                            if (dblTotQty != 0)
                            {
                                dblAvgPrice = dblAvgPrice / dblTotQty;
                            }
                        }
                        else
                        {

                            //added ORD_EXCH_ID for BSE-NSE
                            strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID  ";
                            strQuery = strQuery + " from " + strTable + " where ORD_INTERNALREFID=" + InternalOINumber.ToString();
                            // Leg 1 pass reads only rows with ORD_LEG_NO '1'. Its average goes to
                            // dblAvgPrice1 and its traded quantity to dblTotQty, which becomes
                            // OIB_TOT_EXEC_QTY.
                            strQuery += " and ORD_TRD_STATUS in ('C','E') and ORD_LEG_NO = '1' ";
                            strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID";
                            strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                            objdt =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            dblAvgPrice1 = 0;
                            dblTotQty = 0;
                            // Reset before each leg, so the first row of the leg is counted
                            // whatever trade number the previous pass ended on.
                            dblExchTradeNo1 = -1;
                            if (objdt != null && objdt.Rows.Count > 0)
                            {


                                // Same dedupe rule per leg. Example: leg 1 trades 50 x 100.00 and
                                // 50 x 100.50 give (5000 + 5025) / 100 = 100.25.
                                foreach (DataRow objrecord in objdt.Rows)
                                {
                                    dblExchTradeNo = double.Parse(objrecord["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                    strExchange = objrecord["ORD_EXCH_ID"].ToString();

                                    if (dblExchTradeNo1 != dblExchTradeNo || (dblExchTradeNo1 == dblExchTradeNo && strExchange1 != strExchange))
                                    {
                                        dblAvgPrice1 = dblAvgPrice1 + (double.Parse(objrecord["ORD_TRD_TRADE_PRICE"].ToString()) * double.Parse(objrecord["ORD_TRD_TRADE_QTY"].ToString()));
                                        dblTotQty = dblTotQty + (double.Parse(objrecord["ORD_TRD_TRADE_QTY"].ToString()));

                                        dblExchTradeNo1 = dblExchTradeNo;
                                        strExchange1 = strExchange;
                                    }

                                }
                            }
                            if (dblTotQty != 0)
                            {
                                dblAvgPrice1 = dblAvgPrice1 / dblTotQty;
                            }

                            strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID  ";
                            strQuery = strQuery + " from " + strTable + " where ORD_INTERNALREFID=" + InternalOINumber.ToString();
                            // Leg 2 pass reads rows with ORD_LEG_NO '2'. Its average goes to
                            // dblAvgPrice2 and its traded quantity to dblTotQty1, which becomes
                            // OIB_TOT_EXEC_QTY1.
                            strQuery += " and ORD_TRD_STATUS in ('C','E') and ORD_LEG_NO = '2' ";
                            strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID";
                            strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                            objdt =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            dblAvgPrice2 = 0;
                            dblTotQty1 = 0;
                            dblExchTradeNo1 = -1;

                            if (objdt != null && objdt.Rows.Count > 0)
                            {


                                // Accumulates into the leg 2 totals only, leaving the leg 1
                                // figures from the previous pass untouched.
                                foreach (DataRow objrecord in objdt.Rows)
                                {
                                    dblExchTradeNo = double.Parse(objrecord["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                    strExchange = objrecord["ORD_EXCH_ID"].ToString();

                                    if (dblExchTradeNo1 != dblExchTradeNo || (dblExchTradeNo1 == dblExchTradeNo && strExchange1 != strExchange))
                                    {
                                        dblAvgPrice2 = dblAvgPrice2 + (double.Parse(objrecord["ORD_TRD_TRADE_PRICE"].ToString()) * double.Parse(objrecord["ORD_TRD_TRADE_QTY"].ToString()));
                                        dblTotQty1 = dblTotQty1 + (double.Parse(objrecord["ORD_TRD_TRADE_QTY"].ToString()));

                                        dblExchTradeNo1 = dblExchTradeNo;
                                        strExchange1 = strExchange;
                                    }

                                }
                            }
                            if (dblTotQty1 != 0)
                            {
                                dblAvgPrice2 = dblAvgPrice2 / dblTotQty1;
                            }

                            // A spread's price is stored as the leg 2 average minus the leg 1
                            // average. Example: leg 1 at 100.25 and leg 2 at 101.00 store 0.75.
                            // The result is negative when leg 2 is cheaper, and if one leg has no
                            // trades its average is 0.
                            dblAvgPrice = dblAvgPrice2 - dblAvgPrice1;
                        }
                    }



                    // Writes the three average columns first. The later update writes the same
                    // three values again together with the quantities, so an exception in the
                    // exchange queries between them still leaves the averages stored.
                    strQuery = "Update ORDER_INSTRUCTION set OIB_AVG_PRICE =  " + dblAvgPrice.ToString() + " ,OIB_AVG_PRICE1 =  " + dblAvgPrice1.ToString() + " ,OIB_AVG_PRICE2 =  " + dblAvgPrice2.ToString() + " where OIB_INT_ORDINSTRUCT_ID = " + InternalOINumber.ToString();

                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

                    // Runs only when BSE is enabled for the segment matching the chosen table:
                    // gblnBSE for ORDERS, gblnBSEDrv for DRV_ORDERS. When skipped,
                    // dblBSEpendingQty stays 0.
                    if ((clsVariables.gblnBSE && strTable == "ORDERS") || (clsVariables.gblnBSEDrv && strTable == "DRV_ORDERS")) //only for BSE
                    {
                        //add outstanding qty of modified orders to the outstanding qty
                        strQuery = "select ORD_ORDER_NO from " + strTable + " where ORD_InternalRefId = " + InternalOINumber.ToString() + " and ORD_TRANS_CODE=" + Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ).ToString();

                        // Each order listed here has a modify-request row. It contributes the
                        // remaining quantity from its second-to-last serial. Example: an order
                        // with serials 1 to 4 adds ORD_QTY_REMAINING of serial 3, provided that
                        // row is on BSE.
                        objdt =
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        if (objdt != null && objdt.Rows.Count > 0)
                        {


                            foreach (object objrow in objdt.Rows)
                            {
                                dblOrderNo = double.Parse(((DataRow)objrow)[0].ToString());
                                // max(Ord_serial_no)-1 selects the serial just below the latest
                                // one for this order. If that row is missing or not on BSE,
                                // nothing is added.
                                strQuery = "select ORD_QTY_REMAINING from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + ") and ord_exch_id ='BSE' ";
                                DataTable dt1 =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                                if (dt1 != null && dt1.Rows.Count > 0)
                                {
                                    dblBseModOut = dblBseModOut + double.Parse(dt1.Rows[0][0].ToString());
                                }
                            }
                        }

                        // Sums the remaining quantity of pending BSE rows with status C or E,
                        // leaving out the NSE order entry and modify request transaction codes.
                        strQuery = "Select sum(ord_qty_remaining) as BSE_OUT_QTY from " + strPendTable;
                        strQuery = strQuery + " where ORD_InternalRefId = " + InternalOINumber.ToString();
                        strQuery += " and ord_exch_id ='BSE' ";
                        strQuery = strQuery + " and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ).ToString() + "," + Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ).ToString() + ")";
                        strQuery += " order by 1 ";

                        objdt =
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        dblBSEpendingQty = 0;
                        if (objdt != null && objdt.Rows.Count > 0)
                        {


                            // An aggregate over no matching rows still returns one row holding
                            // DBNull, whose ToString is empty, and that case is parsed as 0. The
                            // modified-order quantity is added only inside this check.
                            dblBSEpendingQty = double.Parse(objdt.Rows[0]["BSE_OUT_QTY"].ToString() == "" ? "0" : objdt.Rows[0]["BSE_OUT_QTY"].ToString());
                            dblBSEpendingQty = dblBSEpendingQty + dblBseModOut;
                        }
                        dblBseModOut = 0;
                    }

                    // NSE counterpart, gated by gblnNSE or gblnNSEDrv against the table in the
                    // same way. Spreads take a separate path that looks only at leg 1.
                    if ((clsVariables.gblnNSE && strTable == "ORDERS") || (clsVariables.gblnNSEDrv && strTable == "DRV_ORDERS"))  //only for NSE 
                    {

                        // The non-spread path mirrors the BSE block, including its enum
                        // transaction codes.
                        if (spread_ind != "SS")
                        {
                            strQuery = "select ORD_ORDER_NO from " + strTable + " where ORD_InternalRefId = " + InternalOINumber.ToString() + " and ORD_TRANS_CODE=" + Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ).ToString();

                            objdt =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            if (objdt != null && objdt.Rows.Count > 0)
                            {


                                foreach (object objrow in objdt.Rows)
                                {
                                    dblOrderNo = double.Parse(((DataRow)objrow)[0].ToString());
                                    // Same second-to-last-serial rule as for BSE, restricted to
                                    // NSE rows.
                                    strQuery = "select ORD_QTY_REMAINING from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + ") and ord_exch_id ='NSE' ";
                                    DataTable dt1 =
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                                    if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        dblNseModOut = dblNseModOut + double.Parse(dt1.Rows[0][0].ToString());
                                    }
                                }
                            }

                            // NSE outstanding quantity is the pending sum for NSE rows plus the
                            // modified-order quantity found above.
                            strQuery = "Select sum(ord_qty_remaining) as NSE_OUT_QTY from " + strPendTable;
                            strQuery = strQuery + " where ORD_InternalRefId = " + InternalOINumber.ToString();
                            strQuery += " and ord_exch_id ='NSE' ";
                            strQuery = strQuery + " and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ).ToString() + "," + Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ).ToString() + ")";
                            strQuery += " order by 1 ";

                            objdt =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            dblNSEpendingQty = 0;
                            if (objdt != null && objdt.Rows.Count > 0)
                            {
                                dblNSEpendingQty = double.Parse(objdt.Rows[0]["NSE_OUT_QTY"].ToString() == "" ? "0" : objdt.Rows[0]["NSE_OUT_QTY"].ToString());
                                dblNSEpendingQty = dblNSEpendingQty + dblNseModOut;
                            }
                            dblNseModOut = 0;
                        }
                        else
                        {
                            // The spread path uses the literal transaction codes 2118 and 2100 in
                            // place of the enum values. Both the modified-order lookup and the
                            // pending sum are limited to ORD_LEG_NO '1', so the NSE figure
                            // reflects the first leg only.
                            strQuery = "select ORD_ORDER_NO from " + strTable + " where ORD_InternalRefId = " + InternalOINumber.ToString() + " and ORD_TRANS_CODE=" + 2118 + " and ORD_LEG_NO = '1'";
                            objdt =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            if (objdt != null && objdt.Rows.Count > 0)
                            {


                                foreach (object objrow in objdt.Rows)
                                {
                                    dblOrderNo = double.Parse(((DataRow)objrow)[0].ToString());
                                    strQuery = "select ORD_QTY_REMAINING from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + ") and ord_exch_id ='NSE' ";
                                    DataTable dt1 =
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                                    if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        dblNseModOut = dblNseModOut + double.Parse(dt1.Rows[0][0].ToString());
                                    }
                                }
                            }

                            // Pending NSE rows of leg 1 with status C or E, excluding codes 2100
                            // and 2118, are summed here.
                            strQuery = "Select sum(ord_qty_remaining) as NSE_OUT_QTY from " + strPendTable;
                            strQuery = strQuery + " where ORD_InternalRefId = " + InternalOINumber.ToString();
                            strQuery += " and ord_exch_id ='NSE' ";
                            strQuery = strQuery + " and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + 2100 + "," + 2118 + ")  and ORD_LEG_NO = '1'";
                            strQuery += " order by 1 ";

                            objdt =
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            dblNSEpendingQty = 0;
                            if (objdt != null && objdt.Rows.Count > 0)
                            {
                                // This path converts with ConvertToDouble rather than
                                // double.Parse, then adds the leg 1 modified-order quantity.
                                dblNSEpendingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(objdt.Rows[0]["NSE_OUT_QTY"].ToString() == null ? "0" : objdt.Rows[0]["NSE_OUT_QTY"].ToString());
                                dblNSEpendingQty = dblNSEpendingQty + dblNseModOut;
                            }
                            dblNseModOut = 0;
                        }
                    }




                    // Final write of every summary column. For spreads, OIB_TOT_EXEC_QTY holds the
                    // leg 1 quantity and OIB_TOT_EXEC_QTY1 the leg 2 quantity. An exchange whose
                    // block was skipped is written as 0.
                    strQuery = "Update ORDER_INSTRUCTION set";
                    strQuery = strQuery + " OIB_BSE_OUT_QTY =" + dblBSEpendingQty.ToString();
                    strQuery = strQuery + " ,OIB_NSE_OUT_QTY =" + dblNSEpendingQty.ToString();
                    strQuery = strQuery + " ,OIB_TOT_EXEC_QTY =" + dblTotQty.ToString();
                    strQuery = strQuery + " ,OIB_TOT_EXEC_QTY1 =" + dblTotQty1.ToString();
                    strQuery = strQuery + " ,OIB_AVG_PRICE =" + dblAvgPrice.ToString();
                    strQuery = strQuery + " ,OIB_AVG_PRICE1 =" + dblAvgPrice1.ToString();
                    strQuery = strQuery + " ,OIB_AVG_PRICE2 =" + dblAvgPrice2.ToString();
                    strQuery = strQuery + " where OIB_INT_ORDINSTRUCT_ID = " + InternalOINumber.ToString();


                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

                }
            }
            catch (Exception exc)
            {
                // Any exception, from parsing or from a query, is logged and swallowed. Updates
                // already executed remain, and later ones do not run.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Blotter", "Update_OrderInstruction_from_Orders_OIwise", exc, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }




        //Updates average price, traded, remaining and outstanding quantities of algo child OIs
        //held orders are not considered

        public void Update_AlgoOI_From_Orders_OIWise(double OINo)        {
            
            // Locals are shared by all instructions and children of one call. The trade and
            // quantity accumulators are reset per child inside the non-zero child check.
            List<string> lstOIs = new List<string>();
            double InternalOIB = 0;
            // Maps each instruction number to a list whose first item is the instrument type and
            // whose second is the spread indicator, as read in the loop below.
            Dictionary<double, List<string>> colOIs = new Dictionary<double, List<string>>();
            double dblAvgPrice = 0;

            string strInstrType = string.Empty;
            double dblBSEpendingQty = 0, dblNSEpendingQty = 0;
            double dblTotQty = 0;
            string strTable = string.Empty;
            string strPendTable = string.Empty;
            string strQuery = string.Empty;
            double dblExchTradeNo = 0, dblExchTradeNo1 = -1;
            string strExchange = string.Empty , strExchange1 = string.Empty;
            double dblOrderNo = 0;
            double dblBseModOut = 0, dblNseModOut = 0;
            // algoQty is the combined BSE and NSE outstanding quantity written to AO_OUT_AT_EXCH.
            double algoQty = 0;
            // exc_id holds the current child's exchange, read from ALGO_OIB, and selects which
            // exchange block runs.
            string exc_id = string.Empty;

            string spread_ind = null;

            try
            {

                // GetAllOINumberBoundedToAlgo supplies the instructions to process for OINo. An
                // empty result means nothing is updated.
                colOIs = GetAllOINumberBoundedToAlgo(OINo);
                if (colOIs.Count > 0)
                {
                    IDictionaryEnumerator dictEnumInner = null;

                    // The non-generic enumerator yields boxed keys and values, hence the casts to
                    // double and List<string>.
                    dictEnumInner = colOIs.GetEnumerator();
                    DataTable dt;
                    while (dictEnumInner.MoveNext())
                    {
                        InternalOIB = (double)dictEnumInner.Key;
                        List<string> lstd = (List<string>)dictEnumInner.Value;

                        // The list needs at least two items; otherwise the indexer throws and the
                        // catch ends the whole call.
                        strInstrType = lstd[0];
                        spread_ind = lstd[1];

                        // A stored '1' is treated as 'SS', so the next check catches both forms of
                        // the spread flag.
                        if(spread_ind == "1")
                        {
                            spread_ind = "SS";
                        }
                        if (spread_ind == "SS")
                        {
                            // return leaves the whole method, not just this entry. Instructions
                            // after a spread in enumeration order are not updated, while those
                            // handled earlier stay updated.
                            return;
                            //for now we return from here, without going any further;
                        }

                        // Collects the distinct child numbers of this instruction, excluding the
                        // child value 9999.
                        strQuery = "select distinct AO_CHILD_OIB_NUM from ALGO_OIB where AO_OIB_NUM = " + InternalOIB.ToString() + " and AO_CHILD_OIB_NUM!=9999";
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                        if (dt != null
                            && dt.Rows.Count > 0)
                        {
                            for (int rno = 0; rno < dt.Rows.Count; rno++)
                            {
                                if (rno == int.MaxValue) break; //for code analysis as general practice

                                // This method converts with ConvertToDouble throughout, where the
                                // single-instruction method uses double.Parse.
                                double dblChildOINo = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[rno]["AO_CHILD_OIB_NUM"].ToString());
                                // The child's exchange comes from the first ALGO_OIB row carrying
                                // that child number.
                                strQuery = "select AO_EXCH_ID from ALGO_OIB where AO_CHILD_OIB_NUM = " + dblChildOINo.ToString();
                                DataTable OlddT = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                if (OlddT != null && OlddT.Rows.Count > 0)
                                {
                                    exc_id = OlddT.Rows[0]["AO_EXCH_ID"].ToString();
                                }
                                OlddT = null;

                                // Queries and accumulator resets happen only for a non-zero child
                                // number. The ALGO_OIB update after this block runs for every
                                // child row.
                                if (dblChildOINo != 0)
                                {
                                    dblNSEpendingQty = 0;
                                    dblBSEpendingQty = 0;
                                    dblBseModOut = 0;
                                    dblNseModOut = 0;
                                    dblTotQty = 0;

                                    dblExchTradeNo1 = -1;
                                    dblOrderNo = 0;
                                    dblAvgPrice = 0;
                                    strExchange1 = "";

                                    // Equity children read ORDERS. Trades are matched by
                                    // ORD_BOB_BASKET_ORD_NO equal to the child number, not by
                                    // internal reference id.
                                    if (strInstrType == "EQUITY")
                                    {

                                        strPendTable = "PENDING_ORDERS";
                                        strTable = "ORDERS";

                                        //added ord_exch_id to handle bse-nse for update avg qty
                                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID  ";
                                        // ORD_RESERVED is compared with both '7' and ' 7', so a
                                        // value stored with a leading space also matches.
                                        strQuery = strQuery + " from " + strTable + " where ORD_BOB_BASKET_ORD_NO = " + dblChildOINo.ToString() + " and ORD_RESERVED in ('7',' 7')";
                                        strQuery += " and ORD_TRADE_STATUS in ('C','E')";
                                        strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID";
                                        strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                                        dblTotQty = 0;
                                        dblAvgPrice = 0;

                                        DataTable newdt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                                        if (newdt != null && newdt.Rows.Count > 0)
                                        {


                                            int ind = 0;
                                            // Same distinct-trade weighted average as the
                                            // single-instruction method. Example: trades 10 x
                                            // 100.0 and 30 x 102.0 give (1000 + 3060) / 40 =
                                            // 101.5.
                                            for (ind = 0; ind < newdt.Rows.Count; ind++)
                                            {
                                                if (ind > int.MaxValue) break; //for code analysis as general practice

                                                dblExchTradeNo = clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                                strExchange = newdt.Rows[ind]["ORD_EXCH_ID"].ToString();

                                                if (dblExchTradeNo1 != dblExchTradeNo || (dblExchTradeNo1 == dblExchTradeNo && strExchange1 != strExchange))
                                                {
                                                    dblAvgPrice = dblAvgPrice + (clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRADE_QTY"].ToString()));
                                                    dblTotQty = dblTotQty + (clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRADE_QTY"].ToString()));
                                                    dblExchTradeNo1 = dblExchTradeNo;
                                                    strExchange1 = strExchange;
                                                }

                                            }
                                        }
                                        newdt = null;
                                        if (dblTotQty != 0)
                                        {
                                            //no limit on quantity traded
                                            dblAvgPrice = dblAvgPrice / dblTotQty;
                                        }


                                    }
                                    else if (strInstrType != "" && strInstrType != "EQUITY")
                                    {

                                        // Derivative children read DRV_ORDERS for trades and
                                        // PENDING_DRV_ORDERS for outstanding quantity.
                                        strPendTable = "PENDING_DRV_ORDERS";
                                        strTable = "DRV_ORDERS";

                                        //added ord_exch_id to handle bse-nse for update avg qty

                                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID  ";
                                        // The filter matches the equity branch, using the ORD_TRD_
                                        // column names of the derivative table.
                                        strQuery = strQuery + " from " + strTable + " where ORD_BOB_BASKET_ORD_NO = " + dblChildOINo.ToString() + " and ORD_RESERVED in ('7',' 7')";
                                        strQuery += " and ORD_TRD_STATUS in ('C','E')";
                                        strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID";
                                        strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                                        dblTotQty = 0;
                                        dblAvgPrice = 0;
                                        dblExchTradeNo1 = -1;
                                        strExchange1 = "";

                                        DataTable newdt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                        if (newdt != null && newdt.Rows.Count > 0)
                                        {


                                            // A row counts only when its trade number or exchange
                                            // differs from the last counted row, which is how
                                            // duplicate rows of one trade are skipped.
                                            for (int ind = 0; ind < newdt.Rows.Count; ind++)
                                            {
                                                if (ind > int.MaxValue) break;

                                                dblExchTradeNo = clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                                strExchange = newdt.Rows[ind]["ORD_EXCH_ID"].ToString();

                                                if (dblExchTradeNo1 != dblExchTradeNo || (dblExchTradeNo1 == dblExchTradeNo && strExchange1 != strExchange))
                                                {
                                                    //Avoid double counting of same trade by checking previous trade exch trade number and present traded trade number.
                                                    dblAvgPrice = dblAvgPrice + (clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRD_TRADE_QTY"].ToString()));
                                                    dblTotQty = dblTotQty + (clsBALCommon.gobjclsFunction.ConvertToDouble(newdt.Rows[ind]["ORD_TRD_TRADE_QTY"].ToString()));
                                                    dblExchTradeNo1 = dblExchTradeNo;
                                                    strExchange1 = strExchange;
                                                }

                                            }
                                        }

                                        newdt = null;
                                        if (dblTotQty != 0)
                                        {
                                            //no limit on qty traded
                                            dblAvgPrice = dblAvgPrice / dblTotQty;
                                        }




                                    }
                                    else
                                    {
                                        // An empty instrument type is only logged, with the outer
                                        // OINo. Averages and traded quantity stay at the 0 set by
                                        // the resets above.
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GlbModule-> Update_AlgoOI_From_Orders failed : " + OINo.ToString(), "clsOrdeBlotterGlbModule-> Update_AlgoOI_From_Orders failed : " + OINo.ToString(), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                                    }






                                    // Both halves test the same exchange value, so this runs when
                                    // exc_id is 'BSE' and either BSE flag is set, whatever the
                                    // instrument type.
                                    if ((clsVariables.gblnBSE && exc_id == "BSE") || (clsVariables.gblnBSEDrv && exc_id == "BSE"))
                                    {

                                        //added ord_order_no to handle update avg for last modify order for bse-nse
                                        strQuery = "select ORD_ORDER_NO from " + strTable + " where ORD_BOB_BASKET_ORD_NO = " + dblChildOINo.ToString() + " and ORD_RESERVED in ('7',' 7') and ORD_TRANS_CODE = " + 2040.ToString();

                                        // Each child order with transaction code 2040 contributes
                                        // the remaining quantity of the row just below its latest
                                        // serial, as in the single-instruction method.
                                        DataTable dt1 = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                        if (dt1 != null && dt1.Rows.Count > 0)
                                        {

                                            for (int ind = 0; ind < dt1.Rows.Count; ind++)
                                            {
                                                if (ind > int.MaxValue) break;

                                                dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dt1.Rows[ind]["ORD_ORDER_NO"].ToString());
                                                // If the second-to-last serial is missing or not on
                                                // BSE, this order adds nothing.
                                                strQuery = "select ORD_QTY_REMAINING from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + ") and ord_exch_id ='BSE' ";
                                                DataTable dtRemaining = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                                if (dtRemaining != null && dtRemaining.Rows.Count > 0)
                                                {
                                                    dblBseModOut = dblBseModOut + clsBALCommon.gobjclsFunction.ConvertToDouble(dtRemaining.Rows[0]["ORD_QTY_REMAINING"].ToString());
                                                }
                                            }
                                        }
                                        dt1 = null;
                                        // Sums pending BSE rows of the child with status C or E,
                                        // excluding codes 2000 and 2040. The modified-order figure
                                        // is then added.
                                        strQuery = "Select sum(ord_qty_remaining) as BSE_OUT_QTY from " + strPendTable + " where ORD_BOB_BASKET_ORD_NO = " + dblChildOINo.ToString() + " and ORD_RESERVED in ('7',' 7') and ord_exch_id ='BSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + 2000.ToString() + "," + 2040.ToString() + ") order by 1 ";


                                        DataTable dt2 = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);


                                        if (dt2 != null && dt2.Rows.Count > 0)
                                        {
                                            dblBSEpendingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt2.Rows[0]["BSE_OUT_QTY"].ToString());
                                            dblBSEpendingQty = dblBSEpendingQty + dblBseModOut;
                                        }
                                    }
                                    else if ((clsVariables.gblnNSE && exc_id == "NSE") || (clsVariables.gblnNSEDrv && exc_id == "NSE"))
                                    {


                                        //added ord_order_no to handle update avg for last modify order for bse-nse
                                        strQuery = "select ORD_ORDER_NO from " + strTable + " where ORD_BOB_BASKET_ORD_NO = " + dblChildOINo.ToString() + " and ORD_RESERVED in ('7',' 7') and ORD_TRANS_CODE = " + 2040.ToString();

                                        // The NSE block mirrors the BSE one with ord_exch_id
                                        // 'NSE'. Because it is an else-if, only one exchange is
                                        // counted per child.
                                        DataTable dt1 = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                        if (dt1 != null && dt1.Rows.Count > 0)
                                        {

                                            for (int ind = 0; ind < dt1.Rows.Count; ind++)
                                            {
                                                if (ind > int.MaxValue) break;

                                                dblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dt1.Rows[ind]["ORD_ORDER_NO"].ToString());
                                                strQuery = "select ORD_QTY_REMAINING from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + " and ord_serial_no = (select max(Ord_serial_no)-1  from " + strTable + " where Ord_order_no = " + dblOrderNo.ToString() + ") and ord_exch_id ='NSE' ";
                                                DataTable dtRemaining = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                                if (dtRemaining != null && dtRemaining.Rows.Count > 0)
                                                {
                                                    dblNseModOut = dblNseModOut + clsBALCommon.gobjclsFunction.ConvertToDouble(dtRemaining.Rows[0]["ORD_QTY_REMAINING"].ToString());
                                                }
                                            }
                                        }
                                        dt1 = null;
                                        // The NSE pending sum uses the same filters as the BSE
                                        // one, with the exchange set to 'NSE'.
                                        strQuery = "Select sum(ord_qty_remaining) as NSE_OUT_QTY from " + strPendTable + " where ORD_BOB_BASKET_ORD_NO = " + dblChildOINo.ToString() + " and ORD_RESERVED in ('7',' 7') and ord_exch_id ='NSE'  and ORD_STATUS in ('C','E') and ORD_TRANS_CODE Not In (" + 2000.ToString() + "," + 2040.ToString() + ") order by 1 ";


                                        DataTable dt2 = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);


                                        if (dt2 != null && dt2.Rows.Count > 0)
                                        {
                                            dblNSEpendingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt2.Rows[0]["NSE_OUT_QTY"].ToString());
                                            dblNSEpendingQty = dblNSEpendingQty + dblNseModOut;
                                        }

                                    }
                                }

                                // Only one exchange block runs per child, so at most one of the
                                // two terms comes from this child's queries.
                                algoQty = dblNSEpendingQty + dblBSEpendingQty;
                                // AO_REM_QTY is computed in SQL from the stored total. Example:
                                // AO_TOTAL_QTY 100 with 40 traded gives 60. Every ALGO_OIB row
                                // with this child number receives the same values.
                                strQuery = "Update ALGO_OIB set AO_OUT_AT_EXCH = " + algoQty.ToString() + ", AO_TRADED_QTY = " + dblTotQty.ToString() + ", AO_REM_QTY = AO_TOTAL_QTY - " + dblTotQty.ToString() + ", AO_AVG_PRICE = " + dblAvgPrice.ToString() + " where AO_CHILD_OIB_NUM = " + dblChildOINo.ToString();

                                // Each child is written as soon as it is computed, so an exception
                                // part-way leaves the earlier children updated.
                                clsBALCommon.gobjclsFunction.ExecuteNonQuery(strQuery);
                            }



                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions here are logged as Critical, where the single-instruction method uses
                // Information, and are not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, System.String.Empty, "clsOrderBlotter Update_AlgoOI_From_Orders_OIWise", exc, System.String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.String.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }



    }
}
