/*
 * Decides whether an amend request on an order instruction (OI) may proceed, and also holds small
 * blotter helpers: a price-averaging calculation, a status-to-colour map and a new-OI indicator.
 * Both amend checks follow the same path. They read the latest AmendReq row and the latest Dealing
 * row of ORDER_INSTRUCTION and add up the executed quantity. Then they compare that total, plus
 * any quantity still pending at the exchange, with the amended quantity. The pending quantity
 * comes from PENDING_ORDERS for EQUITY and from PENDING_DRV_ORDERS for any other instrument. Along
 * the way they may show dialogs, open the OI query screen, or send algo modify or cancel requests
 * through the MDI form, and they report the result as a bool flag. Exceptions are logged through
 * the shared function object, and each method then returns whatever flag it held.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using DataRow = System.Data.DataRow;

using DataTable = System.Data.DataTable;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Adjusts an average trade price by taking out a base volume's share and adding an
        /// increment's share. Example: AvgTrdPrice 100 on VolTrdToday 10, minus baseATP 90 on
        /// baseVol 5, plus incrATP 110 on incrVol 5 gives (1000 - 450 + 550) / (10 - 5 + 5) = 110.
        /// </summary>
        double Get_VWAP(double baseVol, double baseATP, double VolTrdToday, double AvgTrdPrice, double incrVol, double incrATP)
        {
            // Starts as the incoming average, so this value is returned if the catch runs before
            // the result is assigned.
            double mdblATP = AvgTrdPrice;

            try
            {

                // When the divisor below, VolTrdToday - baseVol + incrVol, is zero the result is
                // forced to 0 rather than computed; a zero divisor in double arithmetic yields
                // Infinity or NaN, not an exception.
                if ((VolTrdToday - baseVol + incrVol == 0) == true)
                {
                    mdblATP = 0;
                    return mdblATP;
                }
                else
                {
                    // The numerator is the traded value today, minus the base value, plus the
                    // increment value; the divisor is the matching net volume.
                    mdblATP = ((AvgTrdPrice * VolTrdToday) - (baseATP * baseVol) + (incrATP * incrVol)) / (VolTrdToday - baseVol + incrVol);

                }




            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "Get_VWAP", "Get_VWAP", ex);

            }
            return mdblATP;
        }
        /// <summary>
        /// Updates or inserts the colour for a status. The return value is the shared
        /// _statusCellColorDictionary field itself, so callers that change the result change the
        /// form's map.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Color> EditColourDictionary(string status, Color backColor)
        {
            if (_statusCellColorDictionary.ContainsKey(status))
            {
                _statusCellColorDictionary[status] = backColor;
            }
            else
            {
                _statusCellColorDictionary.Add(status, backColor);
            }
            return _statusCellColorDictionary;
        }
        /// <summary>
        /// Runs the amend checks for a single OI and returns a flag that starts true. It becomes
        /// false when the user declines a warning, when the quantity rule is broken, or when the OI
        /// query screen is opened to handle the amend. If an exception is logged, the flag held at
        /// that moment is returned.
        /// </summary>
        public bool showModwarning(double internalOiNumber)
        {
            DataTable dtSQueryTable, dtOIDetail, dtblDealingCount;
            double OINoMarketExecuted, ExgQty;
            string sQuery = string.Empty;
            string Instrument = string.Empty;
            bool flag = true;
            string ScreenTabName = string.Empty;
            string sName = string.Empty;
            int ret, iRet;
            string sSide = string.Empty;
            string sPrice = string.Empty;
            string sOrderType = string.Empty;
            string sDealingOrderType = string.Empty;
            string sAvgTradePrice = string.Empty;
            string sQty = string.Empty;
            string sPrev = string.Empty;
            string syQuery = string.Empty;
            string syQuery1 = string.Empty;
            DataTable dtLimit = new DataTable();
            string sSQueryTableDRV_EQTY = string.Empty;
            string sSQueryTableSlice = string.Empty;
            try
            {
                // Only the latest AmendReq row is read, since the query sorts by serial number
                // descending and row 0 is used.
                sQuery = "SELECT OIB_QUANTITY,OIB_INSTRUMENT,OIB_PRICE,OIB_SIDE,OIB_ORDER_TYPE FROM ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOiNumber.ToString() +
                          " and (OIB_STATUS= 'AmendReq' ) order by oib_sl_no desc ";
                // If no AmendReq row comes back, Instrument, sPrice, sSide and sOrderType stay
                // empty. The price-check block further down is then skipped.
                dtOIDetail = clsBALCommon.gobjclsFunction.ExecuteReader(sQuery);

                if (dtOIDetail != null)
                {
                    if (dtOIDetail.Rows.Count > 0)
                    {
                        Instrument = dtOIDetail.Rows[0]["OIB_INSTRUMENT"].ToString();
                        sPrice = dtOIDetail.Rows[0]["OIB_PRICE"].ToString();
                        sSide = dtOIDetail.Rows[0]["OIB_SIDE"].ToString();
                        sOrderType = dtOIDetail.Rows[0]["OIB_ORDER_TYPE"].ToString();
                    }
                }


                // Any value other than "EQUITY", including the empty string left when no AmendReq
                // row exists, selects the derivatives pending table.
                if (Instrument == "EQUITY")
                {
                    ScreenTabName = "PENDING_ORDERS";
                }
                else
                {
                    ScreenTabName = "PENDING_DRV_ORDERS";
                }
                // Picks the Dealing row with the highest serial number for this OI. That row is
                // the current state the amend is compared against.
                sQuery = " select OIB_TOT_EXEC_QTY,OIB_PREV_EXEC_QTY,OIB_PRICE,OIB_SOURCE_FLAG,OIB_ORDER_TYPE from order_instruction OO ";
                sQuery += " where OIB_INT_ORDINSTRUCT_ID = " + internalOiNumber.ToString() + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )";
                dtSQueryTable = clsBALCommon.gobjclsFunction.ExecuteReader(sQuery);
                dtblDealingCount = clsBALCommon.gobjclsFunction.ExecuteReader(sQuery);
                // Executed quantity is total executed plus previously executed, with empty values
                // counted as 0; for example, 40 and 10 give 50. Row 0 is read without a count
                // check. With no Dealing row this throws, and the catch returns true.
                OINoMarketExecuted = (string.IsNullOrEmpty(dtblDealingCount.Rows[0]["OIB_TOT_EXEC_QTY"].ToString()) ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dtblDealingCount.Rows[0]["OIB_TOT_EXEC_QTY"].ToString())) +
                                     (string.IsNullOrEmpty(dtblDealingCount.Rows[0]["OIB_PREV_EXEC_QTY"].ToString()) ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dtblDealingCount.Rows[0]["OIB_PREV_EXEC_QTY"].ToString()));
                sDealingOrderType = dtblDealingCount.Rows[0]["OIB_ORDER_TYPE"].ToString();
                if (dtOIDetail != null)
                {
                    if (dtOIDetail.Rows.Count > 0)
                    {
                        // The limit-price conflict check runs only when the Dealing source flag is
                        // "3" or "4" and the amended price differs from the Dealing price.
                        if (dtblDealingCount.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3" || dtblDealingCount.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4")
                        {
                            if (Convert.ToDouble(sPrice) != Convert.ToDouble(dtblDealingCount.Rows[0]["OIB_PRICE"]))
                            {
                                if (Instrument == "EQUITY")
                                {
                                    // Finds child orders in status 'C' that still have quantity
                                    // remaining and carry trans code 2073 or 2074. The same query
                                    // is built for the derivatives table.
                                    sSQueryTableDRV_EQTY = "select ORD_SERIAL_NO from pending_orders a where ORD_InternalRefId=" + internalOiNumber.ToString() + " and a.ord_qty_remaining <> 0 " +
                                    "and a.ord_status in ('C') And a.ord_trans_code in (2073, 2074)";
                                }
                                else
                                {
                                    sSQueryTableDRV_EQTY = "select ORD_SERIAL_NO from PENDING_DRV_ORDERS  a where ORD_InternalRefId=" + internalOiNumber.ToString() + " and a.ord_qty_remaining <> 0 " +
                                    "and a.ord_status in ('C') And a.ord_trans_code in (2073, 2074)";
                                }
                                // Counts non-bulk slices of this OI; the result is read later as a
                                // single scalar at row 0, column 0.
                                sSQueryTableSlice = "select count(*) from order_slicing where  OS_InternalRefId = " + internalOiNumber.ToString() +
                                                    " and OS_Bulk_Slice='N'";
                                // A price filter is added only when the new price is nonzero and
                                // the order type is not "9". Otherwise every matching pending
                                // order and slice is counted.
                                if (Convert.ToDouble(sPrice) != 0 && sOrderType != "9")
                                {
                                    // For side "1", pending orders or slices priced above the new
                                    // limit count as conflicts; for side "2", those priced below
                                    // it do. Example: a side "1" OI amended to 100 with a pending
                                    // order at 101 matches.
                                    if (sSide == "1")
                                    {
                                        sSQueryTableDRV_EQTY = sSQueryTableDRV_EQTY + " and a.ORD_ORDER_PRICE  > " + (Convert.ToDouble(sPrice)).ToString();
                                        sSQueryTableSlice = sSQueryTableSlice + " and OS_ORDER_PRICE <> 'MKT' and OS_ORDER_LIMIT_PRICE  > " + (Convert.ToDouble(sPrice)).ToString();
                                    }
                                    else if (sSide == "2")
                                    {
                                        sSQueryTableDRV_EQTY = sSQueryTableDRV_EQTY + " and a.ORD_ORDER_PRICE  < " + (Convert.ToDouble(sPrice)).ToString();
                                        sSQueryTableSlice = sSQueryTableSlice + " and OS_ORDER_PRICE <> 'MKT' and OS_ORDER_LIMIT_PRICE  < " + (Convert.ToDouble(sPrice)).ToString();
                                    }
                                }
                                DataTable dtblCountSlice = clsBALCommon.gobjclsorderBlotter.GetSliceData(sSQueryTableSlice);
                                DataTable dtSQueryTableDRV_EQTY = clsBALCommon.gobjclsFunction.ExecuteReader(sSQueryTableDRV_EQTY);
                                // Warns if any conflicting pending order was found or the slice
                                // count is nonzero.
                                if ((dtSQueryTableDRV_EQTY != null && (dtSQueryTableDRV_EQTY.Rows.Count > 0)) || Convert.ToDouble(dtblCountSlice.Rows[0][0]) != 0)
                                {
                                    // Order type "1" with no conflicting slices passes silently,
                                    // even when conflicting pending orders exist.
                                    if (sOrderType == "1" && Convert.ToDouble(dtblCountSlice.Rows[0][0]) == 0)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        // Yes opens the OI query screen for the pending orders and
                                        // sets the flag to false. If that screen's form reference
                                        // is still null afterwards, the flag goes back to true. No
                                        // leaves the flag false.
                                        if (MessageBox.Show("There are some pending/sliced orders at different limit price...Continue?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            flag = false;
                                            SHOW_OIQRY_FROM_ORDERBLOTTER_FOR_PENDINGORDER(internalOiNumber, sPrice, sSide, sDealingOrderType);
                                            if (clsMain.gobjFrmMdi.gobjFrmOIQuery == null)
                                            {
                                                flag = true;

                                            }
                                        }
                                        else
                                        {
                                            flag = false;
                                        }

                                    }

                                }

                            }

                        }
                        // The amended quantity may not fall below what has already executed.
                        // Example: executed 50 against a new quantity of 40 shows this message and
                        // returns false.
                        if (OINoMarketExecuted > clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetail.Rows[0]["OIB_QUANTITY"].ToString()))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Your OI quantity is less than the executed quantity...Amend request can not be accepted ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            flag = false;
                            return flag;
                        }
                    }
                }

                int slicenoAmend;
                clsBALCommon.gobjclsAlgo.AlgoBoundOI(internalOiNumber, true, out slicenoAmend);
                string status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;
                // For derivatives, only rows with leg number '1' are summed.
                if (ScreenTabName == "PENDING_DRV_ORDERS")
                {
                    sQuery = "select Sum(ord_qty_remaining) as OIRemQty from " + ScreenTabName + " where ord_status in ('C') and ORD_InternalRefId = " + internalOiNumber.ToString() + " and ord_qty_remaining <> 0 and ord_leg_no = '1'";
                }
                else
                {
                    sQuery = "select Sum(ord_qty_remaining) as OIRemQty from " + ScreenTabName + " where ord_status in ('C') and ORD_InternalRefId = " + internalOiNumber.ToString() + " and ord_qty_remaining <> 0 ";
                }
                dtSQueryTable = clsBALCommon.gobjclsFunction.ExecuteReader(sQuery);


                // SUM over no matching rows yields a database null, whose text is empty. In that
                // case the pending check is skipped and the current flag is returned.
                if ((dtSQueryTable != null) && (dtSQueryTable.Rows.Count > 0) && (dtSQueryTable.Rows[0]["OIRemQty"].ToString() != String.Empty))
                {
                    ExgQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtSQueryTable.Rows[0]["OIRemQty"].ToString());
                    // Executed plus pending is compared with the amended quantity. Example:
                    // executed 50 plus pending 30 gives 80, which exceeds a new quantity of 70, so
                    // the prompt appears.
                    if (OINoMarketExecuted + ExgQty > clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetail.Rows[0]["OIB_QUANTITY"].ToString()))
                    {
                        iRet = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Your OI quantity is less than the quantity(executed+pending) at Exchange...Continue?", MessageBoxIcon.Asterisk);
                        // Return value 1 opens the OI query screen and sets false; 2 only sets
                        // false. Any other value keeps the flag as it was, and the method returns
                        // straight after.
                        switch (iRet)
                        {
                            case 1:
                                flag = false;
                                SHOW_OIQRY_FROM_ORDERBLOTTER(internalOiNumber, Instrument, false, false, string.Empty, string.Empty);
                                break;
                            case 2:
                                flag = false;
                                break;
                        }




                        return flag;


                    }
                }

                return flag;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "frmBlotter-showModwarning", string.Empty, ex, string.Empty, default(clsConstantsEnums.EnumCriticality));
            }
            return flag;
        }
        /// <summary>
        /// Runs the amend checks for a bulk OI without asking about limit-price conflicts. It also
        /// handles an algo bound to the OI, which may be modified or cancelled first. The final
        /// pending-quantity comparison, when it runs, decides the returned flag.
        /// </summary>
        public bool showModwarningBulkOI(double internalOiNumber)
        {
            DataTable dtblCount;
            int iRet;
            string strQuery;
            DataTable dtOIDetails, dtblDealingCount;
            double Amend_qty, ExgQty;
            string Instrument = string.Empty;
            string ScreenTabName = string.Empty;
            bool flag = true;
            double algoModOldQty = 0, algoModNewQty = 0;
            string algoModAlgoName = string.Empty, algoModTradingSymbol = string.Empty;
            double algoModTriggerPrice = 0, algoModLimitPrice = 0;
            try
            {
                strQuery = "SELECT OIB_QUANTITY,OIB_INSTRUMENT,OIB_SIDE FROM ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + internalOiNumber.ToString() +
                        " and (OIB_STATUS= 'AmendReq' ) order by oib_sl_no desc ";
                // Only row 0 is used, which is the latest AmendReq row because the query sorts by
                // serial number descending.
                dtOIDetails = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                if (dtOIDetails != null && dtOIDetails.Rows.Count > 0)
                {
                    Instrument = dtOIDetails.Rows[0]["OIB_INSTRUMENT"].ToString();
                }


                if (Instrument == "EQUITY")
                {
                    ScreenTabName = "PENDING_ORDERS";
                }
                else
                {
                    ScreenTabName = "PENDING_DRV_ORDERS";
                }
                strQuery = " select OIB_TOT_EXEC_QTY,OIB_PREV_EXEC_QTY  from order_instruction OO ";
                strQuery += " where OIB_INT_ORDINSTRUCT_ID = " + internalOiNumber.ToString() + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )";
                // This is the latest Dealing row, as in the single-OI check. Row 0 is read with no
                // count check, so an empty result throws and the catch returns true.
                dtblCount = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                dtblDealingCount = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                Amend_qty = (string.IsNullOrEmpty(dtblDealingCount.Rows[0]["OIB_TOT_EXEC_QTY"].ToString()) ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dtblDealingCount.Rows[0]["OIB_TOT_EXEC_QTY"].ToString())) +
                            (string.IsNullOrEmpty(dtblDealingCount.Rows[0]["OIB_PREV_EXEC_QTY"].ToString()) ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dtblDealingCount.Rows[0]["OIB_PREV_EXEC_QTY"].ToString()));

                if (dtOIDetails != null && dtOIDetails.Rows.Count > 0)
                {
                    // Unlike the single-OI check, executed quantity above the amended quantity
                    // returns false here without a message.
                    if (Amend_qty > clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["OIB_QUANTITY"].ToString()))
                    {
                        flag = false;
                        return flag;
                    }
                }

                string strAlgoValue;
                int iAlgoGrab;

                // Any result other than "NONALGO" is treated as algo-bound. The algo's old and new
                // quantities, name, symbol and prices are then loaded for the modify or cancel
                // call.
                strAlgoValue = clsBALCommon.gobjclsAlgo.AlgoBoundOI(internalOiNumber, true, out iAlgoGrab);
                if (strAlgoValue != "NONALGO")
                {
                    //Get Algo Order Information
                    clsBALCommon.gobjclsAlgo.GetOIAlgoDataForModification(internalOiNumber, ref algoModOldQty, ref algoModNewQty, ref algoModAlgoName, ref algoModTradingSymbol, ref algoModTriggerPrice, ref algoModLimitPrice);

                    // SINGLE_FULL modifies the bound algo together with the OI. This happens only
                    // while clsVariables.IsAlgoOIReqSent is false.
                    if (strAlgoValue == "SINGLE_FULL")
                    {
                        if (clsVariables.IsAlgoOIReqSent == false)
                        {
                            // A return value of 2 from the dialog sets IsAlgoOIReqNotSent and
                            // stops the amend.
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The Current Algo bound to this OI will also get Modified." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question) == 2)
                            {
                                clsVariables.IsAlgoOIReqNotSent = true;
                                flag = false;
                                return flag;
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "frmBlotter-showModWarningBulkOI", "SingleFullBound AlgoOI Modify: OI No. :" + internalOiNumber.ToString() + ", Old Qty :" + algoModOldQty.ToString() + ", New Qty :" + algoModNewQty.ToString());
                                // A failed modify sets IsAlgoOIReqNotSent and returns false. A
                                // successful one sets false but continues, so the pending check
                                // below can still replace the flag.
                                if (!clsMain.gobjFrmMdi.OIAlgoModify(internalOiNumber, algoModAlgoName, algoModTradingSymbol, algoModTriggerPrice, algoModLimitPrice, Instrument, true, algoModOldQty, algoModNewQty))
                                {
                                    clsVariables.IsAlgoOIReqNotSent = true;
                                    flag = false;
                                    return flag;
                                }
                                else
                                {
                                    flag = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Subtracts the algo quantity reduction from the OI's available quantity.
                        // Example: available 20, old 100, new 70 gives 20 - 30 = -10, which is
                        // negative, so the algos are cancelled instead of modified.
                        if ((clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(internalOiNumber) - (algoModOldQty - algoModNewQty)) < 0)
                        {
                            if (clsVariables.IsAlgoOIReqSent == false)
                            {
                                // MULTI and the other bound types differ only in the confirmation
                                // text. In both, a return value of 2 stops the amend.
                                if (strAlgoValue == "MULTI")
                                {
                                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("All the Current Algos of this OI will also get Cancelled." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question) == 2)
                                    {
                                        clsVariables.IsAlgoOIReqNotSent = true;
                                        flag = false;
                                        return flag;
                                    }
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The Current Algos of this OI will also get Cancelled." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question) == 2)
                                    {
                                        clsVariables.IsAlgoOIReqNotSent = true;
                                        flag = false;
                                        return flag;
                                    }
                                }
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "frmBlotter-showModWarningBulkOI", "AlgoOI Cancellation: OI No. :" + internalOiNumber.ToString());
                                // A failed cancellation request sets IsAlgoOIReqNotSent and
                                // returns false.
                                if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(internalOiNumber.ToString()))      //send algo cancellation
                                {
                                    clsVariables.IsAlgoOIReqNotSent = true;
                                    flag = false;
                                    return flag;
                                }
                                else
                                {
                                    flag = false;
                                }

                                //check if all algo orders are executed.                                
                                string sequry = "DRV_EQTY";
                                // Lists the OI's remaining algo tree orders, mapping side "1" to
                                // "B" and any other side to "S". Any rows still returned mean
                                // cancellation is not finished, so the amend is refused for now.
                                DataTable dt = clsBALCommon.gobjclsorderBlotter.Get_rs_TreeOrders(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, sequry, "TCSID(OMSID)", internalOiNumber, true, "", "", string.Empty, "NL", (dtOIDetails.Rows[0]["OIB_SIDE"].ToString() == "1" ? "B" : "S"), true, false, false);

                                if (dt != null)
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Algo Orders Cancellation is in progress......" + Environment.NewLine + "Please try after some time.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        clsVariables.IsAlgoOIReqNotSent = true;
                                        flag = false;
                                        return flag;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // When the available quantity covers the reduction, the algo is
                            // modified without a quantity change; false and zero quantities are
                            // passed.
                            if (clsVariables.IsAlgoOIReqSent == false)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "frmBlotter-showModWarningBulkOI", "SingleFullBound AlgoOI Modify: OI No. :" + internalOiNumber.ToString() + ", Old Qty :" + algoModOldQty.ToString() + ", New Qty :" + algoModNewQty.ToString());
                                if (!clsMain.gobjFrmMdi.OIAlgoModify(internalOiNumber, algoModAlgoName, algoModTradingSymbol, algoModTriggerPrice, algoModLimitPrice, Instrument, false, 0, 0))
                                {
                                    clsVariables.IsAlgoOIReqNotSent = true;
                                    flag = false;
                                    return flag;
                                }
                                else
                                {
                                    flag = false;
                                }
                            }
                        }
                    }
                }

                //check for full executed.
                if (ScreenTabName == "PENDING_DRV_ORDERS")
                {
                    // For derivatives, only leg '1' remaining quantity is summed, matching the
                    // single-OI check.
                    strQuery = "select Sum(ord_qty_remaining) as OIRemQty from " + ScreenTabName + " where ord_status in ('C') and ORD_InternalRefId = " + internalOiNumber.ToString() + " and ord_qty_remaining <> 0 and ord_leg_no = '1'";
                }
                else
                {
                    strQuery = "select Sum(ord_qty_remaining) as OIRemQty from " + ScreenTabName + " where ord_status in ('C') and ORD_InternalRefId = " + internalOiNumber.ToString() + " and ord_qty_remaining <> 0 ";
                }
                dtblCount = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);


                // When something is pending, this comparison alone sets the result. It overrides
                // any flag set in the algo branch: true when executed plus pending exceeds the
                // amended quantity, false otherwise.
                if ((dtblCount != null) && (dtblCount.Rows.Count > 0) && (dtblCount.Rows[0]["OIRemQty"].ToString() != String.Empty))
                {
                    ExgQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtblCount.Rows[0]["OIRemQty"].ToString());
                    if (Amend_qty + ExgQty > clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["OIB_QUANTITY"].ToString()))
                    {
                        flag = true;
                        return flag;
                    }
                    else
                    {
                        flag = false;
                        return flag;
                    }
                }
                // With nothing pending, the flag is true when no algo branch changed it, and false
                // after a successful algo modify or cancel.
                return flag;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "frmBlotter-showModwarning", string.Empty, ex, string.Empty, default(clsConstantsEnums.EnumCriticality));
            }
            return flag;
        }
        /// <summary>
        /// Returns true only when tag2tagMap holds the OI number as a key. Any exception is logged
        /// and returns false.
        /// </summary>
        public bool OIPresentOnBlotter(double OINum)
        {
            try
            {
                if (tag2tagMap.ContainsKey(OINum))
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "OIPresentOnBlotter", "", ex);
                return false;
            }
        }
        /// <summary>
        /// Updates the new-OI indicator from the accept count returned by GetAcceptCount. State 1
        /// always turns the indicator on and resets the image count to 0. State 2 turns it off and
        /// sets the image count to 3, but only when the accept count is 0. Other states change
        /// nothing.
        /// </summary>
        public void AddIcon(int lsstate, bool oiGrab)
        {
            DataTable dtCount;
            int lbl = 0;
            try
            {
                dtCount = clsBALCommon.gobjclsorderBlotter.GetAcceptCount();
                if (dtCount != null)
                {
                    // Reads the count from row 0, column 0. An empty table throws here and is
                    // logged by the catch.
                    lbl = clsBALCommon.gobjclsFunction.ConvertToInt(dtCount.Rows[0][0].ToString());
                    if (lsstate == 1)
                    {
                        clsMain.gobjFrmMdi.gobjfrmStatusScreen.SetNewOIStatus(true);
                        clsBALCommon.gobjclsVariable.lbOIflag = true;
                        clsBALCommon.gobjclsVariable.mnImageCount = 0;

                    }
                    else if (lsstate == 2 && lbl == 0)
                    {

                        clsBALCommon.gobjclsVariable.mnImageCount = 3;
                        clsBALCommon.gobjclsVariable.lbOIflag = false;
                        clsMain.gobjFrmMdi.gobjfrmStatusScreen.SetNewOIStatus(false);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOG, "AddIcon", string.Empty, ex, string.Empty, default(clsConstantsEnums.EnumCriticality));
            }


        }
    }
}
