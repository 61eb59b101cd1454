/*
 * Opens the OI query window for one OI, one pending order line, or a list of OIs, and recomputes
 * the OIB_STATUS cell of an OI's blotter row after slicing. The query entry points may check the
 * pending tables for orders in status "E" (transit) or "Z" (frozen). They fetch the order tree and
 * slice rows from clsBALCommon.gobjclsorderBlotter and pass both tables to
 * clsMain.gobjFrmMdi.ShowOIQuery. The multi-OI entry points first send algo cancel requests for
 * algo-bound OIs. The status routines find the row through tag2tagMap, which maps an OI number (as
 * double) to a fpMainSheet row key, and UpdateBlotterStatusAfterSlicing falls back to
 * CalcOutOIBSliceStatusOI.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.CodeDom;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {        
        #region Methods

        #region Public Methods

        /// <summary>
        /// This method will Show Order Query Form
        /// </summary>
        public void SHOW_OIQRY_FROM_ORDERBLOTTER(double oiNumber, string instrument, bool checkTransit, bool checkFrozen, string marketType, string orderType)
        {
            // Single-OI entry point: it may warn about transit or frozen orders, then loads the
            // OI's order tree and slice rows and opens the query window. When both are empty, it
            // queries again to tell "cancellation in progress" apart from "no orders".
            string tableName = string.Empty;
            string executionStatus = string.Empty;
            try
            {
                // Only the exact text "EQUITY" selects PENDING_ORDERS. Any other value, including
                // a different case or null, selects PENDING_DRV_ORDERS.
                if (instrument == "EQUITY")
                    tableName = "PENDING_ORDERS";
                else
                    tableName = "PENDING_DRV_ORDERS";
                // Both status checks only show a message; the method still goes on to query and
                // open the window.
                if (checkTransit)
                {
                    executionStatus = "E";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumber, tableName, executionStatus))
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  orders in transit for this OI in your order book", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (checkFrozen)
                {
                    executionStatus = "Z";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumber, tableName, executionStatus))
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  frozen orders for this OI in your order book.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                DataTable rs_RikdOrderID;
                // The concatenation gives "DRV_EQTY", the same order-set argument every entry
                // point in this partial passes.
                string pendingOrders = "DRV_" + "EQTY";

                // The shared query type is set to MODIFICATION_TYPES on the global variable object
                // just before each tree query in this partial.
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.MODIFICATION_TYPES;
                rs_RikdOrderID = clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty, string.Empty,
                    string.Empty, string.Empty, string.Empty, pendingOrders, "TCSID(OMSID)", oiNumber, true,
                    string.Empty, string.Empty, string.Empty, marketType, orderType, false, false, false);
                // Slice rows are fetched separately from the order tree, and both tables are
                // handed to the query window.
                DataTable rs_SliceOrder = clsBALCommon.gobjclsorderBlotter.GetSlicedOrder(oiNumber, orderType);//Added for BT3.7 show correct slice status
                // The window opens if either table has rows. For example, zero tree rows but two
                // slice rows still opens it.
                if (rs_RikdOrderID.Rows.Count == 0 && rs_SliceOrder.Rows.Count == 0)//Added for BT3.7 show correct slice status
                {
                    // This call matches the first one except that the first of the three trailing
                    // flags is true. If it returns rows, the user is told algo cancellation is in
                    // progress. Both branches return without opening the window.
                    if (clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty, string.Empty,
                    string.Empty, string.Empty, string.Empty, pendingOrders, "TCSID(OMSID)", oiNumber, true,
                    string.Empty, string.Empty, string.Empty, marketType, orderType, true, false, false).Rows.Count > 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Algo Orders Cancellation is in progress......" +
                            Environment.NewLine +
                            "Please try after some time.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are no  Orders for this OMS Id ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                }
                // Both result tables go to the MDI form together with the caller's market and
                // order types.
                clsMain.gobjFrmMdi.ShowOIQuery(rs_RikdOrderID, rs_SliceOrder, oiNumber, marketType, orderType);
            }
            catch (Exception ex)
            {
                // Any exception is logged as critical and the window is not opened; the user sees
                // no message from this handler.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "SHOW_OIQRY_FROM_ORDERBLOTTER"
                      , string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }

        /// <summary>
        /// This method will Show Order Query Form
        /// </summary>
        public void SHOW_OIQRY_FROM_ORDERBLOTTER_FOR_PENDINGORDER(double oiNumber, string lsPrice, string lsSide, string orderType)
        {
            // Pending-order entry point: it narrows the query to one price and side of the OI. It
            // skips the transit and frozen checks and has no exception handler, so any failure
            // reaches the caller.
            DataTable rs_RikdOrderID;
            string pendingOrders = "DRV_" + "EQTY";
            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.MODIFICATION_TYPES;
            // Price and side are stored on the shared variable object as well as passed below.
            // They remain set after the method returns, because nothing here clears them.
            clsBALCommon.gobjclsVariable.gsPendingOrdPrice = lsPrice;
            clsBALCommon.gobjclsVariable.gsPendingOrdSide = lsSide;
            // Market and order type are passed empty here; the overload takes price and side as
            // the last two arguments.
            rs_RikdOrderID = clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty,
                                                                               string.Empty,
                                                                                string.Empty,
                                                                                string.Empty,
                                                                                string.Empty, pendingOrders,
                                                                                "TCSID(OMSID)",
                                                                                oiNumber, true,
                                                                                string.Empty, 
                                                                                string.Empty, 
                                                                                string.Empty, 
                                                                                string.Empty,
                                                                                string.Empty,
                                                                                false, false, false,
                                                                                lsPrice,lsSide);
            // The slice lookup gets the same price and side filter, so both tables describe the
            // same order line.
            DataTable rs_SliceOrder = clsBALCommon.gobjclsorderBlotter.GetSlicedOrder(oiNumber, orderType,lsPrice,lsSide);
            // Empty results always end in the "no orders" message; there is no second lookup for
            // algo cancellation in this path.
            if (rs_RikdOrderID.Rows.Count == 0 && rs_SliceOrder.Rows.Count == 0)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("There are no  Orders for this OMS Id ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The market type is passed empty because this entry point never receives one.
            clsMain.gobjFrmMdi.ShowOIQuery(rs_RikdOrderID, rs_SliceOrder, oiNumber, string.Empty, orderType);
        }

        /// <summary>
        /// This method will Show Order Query Form
        /// </summary>
        public void SHOW_OIQRY_FROM_ORDERBLOTTER_FORMULTIPLEOI(List<string> oiNumberLst, bool checkTransit, bool checkFrozen)
        {
            // Multi-OI entry point. In order, it cancels algo work on listed OIs and builds an IN
            // fragment from the list. It then derives instrument, side and spread flags from the
            // listed rows and aborts on transit or frozen orders. Finally it queries and opens the
            // window.
            string tableName = string.Empty;
            string executionStatus = string.Empty;
            DataTable result;
            string pendingOrders = string.Empty;
            string values = string.Empty;
            string instrument = string.Empty;
            string side = string.Empty;
            int orderLot;
            string oiNumberStr;
            bool isSpreadBuy = false;
            bool isSpreadSell = false;
            try
            {
                // Instrument and side start from the active row. They remain in effect when no
                // listed OI resolves to a grid row in the third pass below.
                instrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text;                
                side = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Side].Index].Text;
                // Spread rows, marked "SS" in the spread indicator column, take their side from
                // the SideText column instead of Side.
                if (instrument == "SS")
                    side = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SideText].Index].Text;
                else
                    side = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Side].Index].Text;
                tableName = "PENDING_ORDERS";
                // First pass: only OIs that have a row in tag2tagMap and for which AlgoBoundOI
                // does not return "NONALGO" are treated as algo-bound.
                for (int oiNumberCount = 0; oiNumberCount < oiNumberLst.Count; oiNumberCount++)
                {
                    if (tag2tagMap.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumberLst[oiNumberCount])))
                    {
                        if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumberLst[oiNumberCount]), true, out orderLot) != "NONALGO")
                        {
                            // The prompt appears only while IsAlgoOIReqSent is false. The flag is
                            // set to true below, so a call shows at most one prompt, or none if
                            // the flag was already true on entry. Cancel sets IsAlgoOIReqNotSent
                            // and returns before any query.
                            if (!clsVariables.IsAlgoOIReqSent)
                            {
                                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("OI is currently Worked by Algo Engine " + Environment.NewLine +
                                    "Do you want to continue?", MessageBoxIcon.Question) == (int)DialogResult.Cancel)
                                { clsVariables.IsAlgoOIReqNotSent = true; return; }
                            }

                            clsVariables.IsAlgoOIReqSent = true;
                            // A failed cancel request ends the method with IsAlgoOIReqNotSent set.
                            // Requests already sent for earlier OIs in the list are not undone.
                            if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(oiNumberLst[oiNumberCount])) { clsVariables.IsAlgoOIReqNotSent = true; return; }
                        }
                    }
                }
                // Second pass: builds a comma list of every entry except "0". Each entry is
                // prepended, so the order reverses: ["101","0","102"] gives "102,101".
                for (int oiNumberCount = 0; oiNumberCount < oiNumberLst.Count; oiNumberCount++)
                {
                    if (oiNumberLst[oiNumberCount] != "0")
                    {                        
                        if (values == string.Empty)
                            values = oiNumberLst[oiNumberCount].ToString();
                        else
                            values = oiNumberLst[oiNumberCount].ToString() + "," + values;
                    }
                }
                // Third pass: each listed OI that has a row overwrites instrument, so the last
                // such OI in the list decides it. Side changes only for "SS" rows.
                for (int oiNumberCount = 0; oiNumberCount < oiNumberLst.Count; oiNumberCount++)
                {                   
                    if (oiNumberLst[oiNumberCount] != "0")
                    {
                        // GetRowNo gives a row key, with empty meaning no row. The same variable
                        // is reused below for the IN fragment.
                        oiNumberStr = GetRowNo(clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumberLst[oiNumberCount]));

                        if (oiNumberStr != string.Empty)
                        {                            
                            instrument = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oiNumberStr].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text;

                            if (instrument == "SS")
                            {
                                side = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oiNumberStr].Index), fpMainSheet.Columns[SideText].Index].Text;

                                // "BSP" sets the buy flag and "SSP" sets the sell flag. Neither
                                // flag is reset, so a list with both kinds of spread sets both.
                                if (side == "BSP")
                                    isSpreadBuy = true;
                                else if(side == "SSP")
                                    isSpreadSell = true;
                            }
                        }                    
                    }
                }
                // When every entry is "0" or the list is empty, the fragment becomes " in (NULL)".
                // In SQL that comparison is never true for any row.
                if (values == string.Empty)
                    oiNumberStr = " in (NULL)";
                else
                    oiNumberStr = " in (" + values + ")";
                // Unlike the single-OI path, a transit or frozen hit aborts here: it shows a
                // message, sets IsTransitFrozenOrders for the caller, and returns. Any algo cancel
                // requests from the first pass have already gone out by then.
                if (checkTransit)
                {
                    executionStatus = "E";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumberStr, tableName, executionStatus))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  orders in transit for this OI in your order book", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsVariables.IsTransitFrozenOrders = true;
                        return;
                    }
                }
                if (checkFrozen)
                {
                    executionStatus = "Z";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumberStr, tableName, executionStatus))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  frozen orders for this OI in your order book.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsVariables.IsTransitFrozenOrders = true;
                        return;
                    }
                }

                // The same two checks repeat against the derivative table, so a hit in either
                // table stops the method.
                tableName = "PENDING_DRV_ORDERS";
                if (checkTransit)
                {
                    executionStatus = "E";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumberStr, tableName, executionStatus))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  orders in transit for this OI in your order book", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsVariables.IsTransitFrozenOrders = true;
                        return;
                    }
                }
                if (checkFrozen)
                {
                    executionStatus = "Z";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumberStr, tableName, executionStatus))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  frozen orders for this OI in your order book.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsVariables.IsTransitFrozenOrders = true;
                        return;
                    }
                }

                pendingOrders = "DRV_" + "EQTY";
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.MODIFICATION_TYPES;
                // The numeric OI argument is fixed at 1 and the OIs are selected through the IN
                // fragment. Instrument and side come from the passes above, and the spread flags
                // are the last two arguments.
                result = clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty, pendingOrders,
                                                                            "TCSID(OMSID)",
                                                                            1, true,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            oiNumberStr,
                                                                            instrument,
                                                                            side,
                                                                            false,
                                                                            isSpreadBuy,
                                                                            isSpreadSell);
                // Side is passed as the second argument, where the single-OI method passes the
                // order type.
                DataTable rs_SliceOrder = clsBALCommon.gobjclsorderBlotter.GetSlicedOrder(oiNumberStr, side);
                // When both tables are empty, the second lookup clears instrument and sets the
                // first trailing flag. A message appears only if it finds rows, and the method
                // returns either way, so an empty list ends silently.
                if (result.Rows.Count == 0 && rs_SliceOrder.Rows.Count == 0)
                {
                    result = null;
                    result = clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty,
                                                                               string.Empty,
                                                                               string.Empty,
                                                                               string.Empty,
                                                                               string.Empty, pendingOrders,
                                                                               "TCSID(OMSID)",
                                                                                1, true,
                                                                                string.Empty,
                                                                                string.Empty,
                                                                                oiNumberStr,
                                                                                string.Empty,
                                                                                side,
                                                                                true,isSpreadBuy,isSpreadSell);
                    if (result != null && result.Rows.Count > 0)
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Algo Orders Cancellation is in progress......" +
                            Environment.NewLine +"Please try after some time.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // This overload receives the IN fragment instead of a number, plus both spread
                // flags.
                clsMain.gobjFrmMdi.ShowOIQuery(result, rs_SliceOrder, oiNumberStr, instrument,
                                                        side,isSpreadBuy,isSpreadSell);
            }
            catch (Exception ex)
            {
                // The log entry uses the single-OI method's name, so entries from both entry
                // points carry the same label.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "SHOW_OIQRY_FROM_ORDERBLOTTER"
                      , string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }

        /// <summary>
        /// This method will Show Order Query Form For DFD
        /// </summary>
        public void SHOW_OIQRY_FROM_ORDERBLOTTER_FORMULTIPLEOI_For_DFD(List<string> oiNumberLst, bool checkTransit, bool checkFrozen)
        {
            // DFD variant of the multi-OI entry point. It uses the same algo-cancel pass and IN
            // fragment, but has no per-row spread scan, passes false for both spread flags, and
            // only warns on transit or frozen orders.
            string tableName = string.Empty;
            string executionStatus = string.Empty;
            DataTable result;
            string pendingOrders = string.Empty;
            string values = string.Empty;
            string instrument = string.Empty;
            string side = string.Empty;

            try
            {

                // Instrument and side come only from the active row. Unlike the multi-OI method,
                // no listed OI's row overrides them.
                instrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text;

                side = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Side].Index].Text;
                if (instrument == "SS")
                    side = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SideText].Index].Text;
                else
                    side = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Side].Index].Text;


                tableName = "PENDING_ORDERS";

                int orderLot;
                // Same algo pass as the multi-OI method: at most one confirmation prompt per call.
                // A cancel or a failed cancel request ends the call with IsAlgoOIReqNotSent set.
                for (int oiNumberCount = 0; oiNumberCount < oiNumberLst.Count; oiNumberCount++)
                {
                    if (tag2tagMap.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumberLst[oiNumberCount])))
                    {
                        if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumberLst[oiNumberCount]), true, out orderLot) != "NONALGO")
                        {
                            if (!clsVariables.IsAlgoOIReqSent)
                            {
                                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("OI is currently Worked by Algo Engine " + Environment.NewLine +
                                    "Do you want to continue?", MessageBoxIcon.Question) == (int)DialogResult.Cancel)
                                { clsVariables.IsAlgoOIReqNotSent = true; return; }
                            }

                            clsVariables.IsAlgoOIReqSent = true;
                            if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(oiNumberLst[oiNumberCount])) { clsVariables.IsAlgoOIReqNotSent = true; return; }
                        }
                    }
                }

                // The list is again built in reverse order and skips "0" entries.
                for (int oiNumberCount = 0; oiNumberCount < oiNumberLst.Count; oiNumberCount++)
                {
                    if (oiNumberLst[oiNumberCount] != "0")
                    {
                        if (values == string.Empty)
                            values = oiNumberLst[oiNumberCount].ToString();
                        else
                            values = oiNumberLst[oiNumberCount].ToString() + "," + values;
                    }
                }
                // values now holds the IN fragment itself, and the checks, queries and window
                // below reuse it.
                if (values == string.Empty)
                    values = " in (NULL)";
                else
                    values = " in (" + values + ")";
                // These checks never return. With both flags set and hits in both tables, up to
                // four messages can appear before the window opens.
                if (checkTransit)
                {
                    executionStatus = "E";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(values, tableName, executionStatus))
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  orders in transit for this OI in your order book", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (checkFrozen)
                {
                    executionStatus = "Z";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(values, tableName, executionStatus))
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  frozen orders for this OI in your order book.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


                tableName = "PENDING_DRV_ORDERS";
                if (checkTransit)
                {
                    executionStatus = "E";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(values, tableName, executionStatus))
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  orders in transit for this OI in your order book", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (checkFrozen)
                {
                    executionStatus = "Z";
                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(values, tableName, executionStatus))
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are  frozen orders for this OI in your order book.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                pendingOrders = "DRV_" + "EQTY";
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.MODIFICATION_TYPES;
                // Both spread flags are false here because this variant never inspects spread
                // rows.
                result = clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty, pendingOrders,
                                                                            "TCSID(OMSID)",
                                                                            1, true,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            values,
                                                                            instrument,
                                                                            side,
                                                                            false,false,false);
                DataTable rs_SliceOrder = clsBALCommon.gobjclsorderBlotter.GetSlicedOrder(values, side);
                // Same fallback as the multi-OI method: a message only if the second lookup finds
                // rows, and a return in every case.
                if (result.Rows.Count == 0 && rs_SliceOrder.Rows.Count == 0)
                {
                    result = null;
                    result = clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty,
                                                                               string.Empty,
                                                                               string.Empty,
                                                                               string.Empty,
                                                                               string.Empty, pendingOrders,
                                                                               "TCSID(OMSID)",
                                                                                1, true,
                                                                                string.Empty,
                                                                                string.Empty,
                                                                                values,
                                                                                string.Empty,
                                                                                side,
                                                                                true, false, false);
                    if(result!=null && result.Rows.Count>0)
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Algo Orders Cancellation is in progress......" +
                        Environment.NewLine + "Please try after some time.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // This overload takes no spread flags.
                clsMain.gobjFrmMdi.ShowOIQuery(result, rs_SliceOrder ,values, instrument, side);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "SHOW_OIQRY_FROM_ORDERBLOTTER", string.Empty
                    , ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }

        /*Added for BT3.7 Show correct slice status START*/
        /// <summary>
        /// Calc out OI Status on slice OI   
        /// </summary>
        public void CalcOutOIBSliceStatusOI(double oiNumber)
        {
            // Recomputes the OIB_STATUS of an OI's row from its quantity columns and the number of
            // slices recorded for it, then recolours the row. It only changes rows whose current
            // status is outside the excluded list below.
            string oibdetailsrow = string.Empty;
            string oiStatus = string.Empty;
            double slicedoi = 0;
            double allOrderQty = 0;
            double prevQty = 0;
            double execQty = 0;
            double bseOutQty = 0;
            double nseOutQty = 0;
            double oitotalSliceOrder = 0;
            double sliceCount = 0;
            string status=string.Empty;
            try
            {
                // An OI with no entry in tag2tagMap leaves the grid untouched.
                if (tag2tagMap.ContainsKey(oiNumber))
                {
                    oibdetailsrow = tag2tagMap[oiNumber];
                    oiStatus = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                    slicedoi = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oibdetailsrow].Index),
                        fpMainSheet.Columns[OINumber].Index].Value.ToString());
                    // The row's own OI number must be non-zero and equal to the argument;
                    // otherwise nothing changes.
                    if (slicedoi!=0 && slicedoi == oiNumber)
                    {
                        allOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow
                            (fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns[OrderQuantity].Index].Value.ToString());
                        prevQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow
                            (fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns[PreviousQuantity].Index].Value.ToString());
                        execQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow
                            (fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns[ExecutedQty].Index].Value.ToString());
                        bseOutQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow
                            (fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns[BSEOutQty].Index].Value.ToString());
                        nseOutQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow
                            (fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns[NSEOutQty].Index].Value.ToString());
                        // The total counts previous, executed and both exchange outstanding
                        // quantities. For example, 20+30+10+0 gives 60.
                        oitotalSliceOrder = prevQty + execQty + bseOutQty + nseOutQty;
                        DataTable dtCount = clsBALCommon.gobjclsorderBlotter.GetSliceCount(slicedoi);
                        // sliceCount stays 0 when the count query returns null or no rows;
                        // otherwise it is the first cell of the first row.
                        if (dtCount != null && dtCount.Rows.Count > 0)
                        {
                            sliceCount = clsBALCommon.gobjclsFunction.ConvertToDouble(dtCount.Rows[0][0].ToString());
                        }
                        // Rows in DoneForDay, AmendReq, ReassignReq, Transit, CancelReq, Cancelled
                        // or Assigned keep their status.
                        if (oiStatus != "DoneForDay" && oiStatus != "AmendReq" && oiStatus != "ReassignReq" && oiStatus != "Transit" &&
                                oiStatus != "CancelReq" && oiStatus != "Cancelled" && oiStatus != "Assigned")
                        {
                            // The branches are tried in order and the first match wins. Nothing
                            // accounted and no slices gives Dealing.
                            if (oitotalSliceOrder == 0 && sliceCount == 0)
                            {
                                status = "Dealing";
                            }
                            else if (oitotalSliceOrder > 0 && oitotalSliceOrder < allOrderQty && sliceCount == 0)//REJECT AND ACK ON DEALING OI WILL GIVE PENDSUBMSNEXCH status || Added for BT3.7 Show correct slice status.
                            {
                                // Example: order 100, total 60, no slices gives PendSubmsn@Exch.
                                status = "PendSubmsn@Exch";//InDealing change to PendSubmsn@Exch Added for BT3.7 Show correct slice status.
                            }
                            else if (oitotalSliceOrder < allOrderQty && sliceCount != 0)//REJECT AND ACK ON SLICE OI WILL GIVE SLICED status || Modified for BT3.7 Show correct slice status
                            {
                                // Example: order 100, total 60, two slices gives Sliced. A total
                                // of 0 with slices also lands here when the order quantity is
                                // positive.
                                status = "Sliced";
                            }
                            else if (oitotalSliceOrder == allOrderQty && prevQty+execQty < allOrderQty)//ACK ON DEALING OI WILL GIVE SENTFULLTOEXCH || Modified for BT3.7 Show correct slice status
                            {
                                // Example: order 100 with prev 40, exec 30, BSE 20 and NSE 10
                                // gives a total of 100. Since prev+exec is 70, the status is
                                // SentFulToExch.
                                status = "SentFulToExch";
                            }
                            else if ((execQty + prevQty - allOrderQty) == 0)//ACK ON A SLICE WILL GIVE REPORTED || Modified for BT3.7 Show correct slice status
                            {
                                // Example: order 100 with prev 60 and exec 40 fails the branch
                                // above, because prev+exec is not below 100, and gives Reported.
                                status = "Reported";
                            }
                            // If no branch matched, the status stays blank and the cell is left
                            // alone. For example, a total above the order quantity while prev+exec
                            // differs from it.
                            if (status != string.Empty)
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oibdetailsrow].Index),
                                            fpMainSheet.Columns["OIB_STATUS"].Index].Text = status;
                                // The colour is set from the new status text with an empty third
                                // argument.
                                SetStatusColor(oibdetailsrow, status, string.Empty);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged as critical and the row keeps whatever was written before
                // the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "CalcOutOIBSliceStatusOI"
                    , string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK,
                    string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);

            }
        }
        /*Added for BT3.7 Show correct slice status END*/

        /// <summary>
        /// Update Blotter Status After Slicing
        /// </summary>
        public void UpdateBlotterStatusAfterSlicing(string oiNumber)
        {
            // Called after slicing. If the OI has non-bulk slice records, its row is marked Sliced
            // and restyled; otherwise the status is recomputed by CalcOutOIBSliceStatusOI.
            string oibdetailsrow = string.Empty;
            string lsOIStatus = string.Empty;
            string lsActivityTime = string.Empty;
            try
            {
                // The key check converts with ConvertToDouble while the lookup below uses
                // double.Parse, so the argument must be numeric text.
                if (tag2tagMap.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumber)))
                {
                    oibdetailsrow = tag2tagMap[double.Parse(oiNumber)];
                    lsOIStatus = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                    // DoneForDay and Cancelled are not in this exclusion list, so such rows can
                    // still be set to Sliced here; only the fallback skips them. The row's OI text
                    // must equal the argument string exactly.
                    if ((lsOIStatus != "ReassignReq" && lsOIStatus != "AmendReq" &&
                        lsOIStatus != "CancelReq" && lsOIStatus != "Assigned" && lsOIStatus!="Transit") && 
                        oiNumber == fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oibdetailsrow].Index), fpMainSheet.Columns[OINumber].Index].Text)
                    {
                        // The "R" format with invariant culture writes the OI with a dot separator
                        // whatever the user's culture, for example 1234567 as "1234567". Only rows
                        // with OS_Bulk_Slice 'N' are counted.
                        string sliceQry = "SELECT COUNT(OS_QTY_ORIGINAL)" +
                                                 "FROM ORDER_SLICING WHERE OS_InternalRefId = " +
                                                 double.Parse(oiNumber).ToString("R", CultureInfo.InvariantCulture) + " and OS_Bulk_Slice='N'";
                        DataTable rs_Slice = clsBALCommon.gobjclsorderBlotter.GetSliceData(sliceQry);
                        // The first cell of the first row holds the count; any value above 0 marks
                        // the row Sliced.
                        if (rs_Slice != null && clsBALCommon.gobjclsFunction.ConvertToDouble(rs_Slice.Rows[0][0].ToString()) > 0)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oibdetailsrow].Index),
                                        fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Sliced";
                            // The colour is derived from the cell text just written, and the row
                            // styles are then reapplied for this OI.
                            SetStatusColor(oibdetailsrow, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[oibdetailsrow].Index),
                                                        fpMainSheet.Columns["OIB_STATUS"].Index].Text, string.Empty);
                            SetColorStyles(double.Parse(oiNumber));//Modified for BT3.7 Show correct slice status
                        }
                        /*Added for BT3.7 Show correct slice status START*/
                        else if (double.Parse(oiNumber)!=0)
                        {
                            CalcOutOIBSliceStatusOI(double.Parse(oiNumber));
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this partial, failures here are logged at
                // information level rather than critical.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "UpdateBlotterStatusAfterSlicing"
                    , "GetInstrument", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFORMATION,
                    clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }

        #endregion

        #endregion
        
    }
}
