/*
 * Handles the save, search and editing events of the sliced-order modify/cancel form, sending both
 * reads and writes on the ORDER_SLICING table through GetSliceData. CheckForAdjustment works out
 * how far a new quantity overshoots the available quantity of an internal reference. In auto or
 * uniform mode it also counts how many other slices would drop to zero, leaving its results in
 * _SliQty, _TotQty and _NoofCan. The save handlers write price, limit or percentage changes, then
 * refresh the tree by replaying a node click or calling ShowTreeView, and reset the form through
 * the cancel handler. None of the three save handlers writes while the multi-order sending form is
 * visible.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

namespace EvtaNo.BNCSUI
{
    public partial class frmModCanSlicedOrder : System.Windows.Forms.Form
    {
        #region=======SCSBDEV-383 : TRADE SLICING - UI Events Methods
        #region== CheckForAdjustment
        /// <summary>
        /// Returns true when txtMQty plus the original quantities of the other slices of internal
        /// reference oiNumber exceeds the available quantity, and in that case works out the
        /// excess. _SliQty ends as the other slices' total, _TotQty as the available quantity and
        /// _NoofCan as the number of slices the chosen mode would bring to zero. The uniform path
        /// returns false when the excess is exactly zero. An exception is logged, and the flag
        /// reached so far is returned.
        /// </summary>
        private bool CheckForAdjustment(double oiNumber, long Mqty, long mktLot)
        {
            string mstrSqlQry = string.Empty;
            long lsid;
            DataTable dtSliId;
            double lsqty;
            double overdays;
            int ldquantity;
            // Column index into dtSliId: 0 is OS_QTY_ORIGINAL, the first column of the select
            // below, so every dtSliId.Rows[idx][lcount] read and write works on a slice's original
            // quantity.
            int lcount = 0;
            bool isOrderModifiedsuccessfully = false;
            try
            {
                //code for initial display 
                lsid = clsBALCommon.gobjclsFunction.ConvertToLong(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 1].Text);
                // The active grid row's slice (serial from column 1) is excluded, so only the
                // other slices of the same internal reference are summed. The descending serial
                // order decides which slices the auto and uniform passes reduce first.
                mstrSqlQry = " select OS_QTY_ORIGINAL,OS_SERIAL_NO from ORDER_SLICING where OS_InternalRefId = " + oiNumber + " and OS_SERIAL_NO <> " + lsid + " order by OS_SERIAL_NO desc ";
                dtSliId = clsBALCommon.gobjclsorderBlotter.GetSliceData(mstrSqlQry);
                ldquantity = 0;
                lsqty = 0;
                // ldquantity ends as the number of other slices and lsqty as their summed original
                // quantity. Both stay 0 when the query returns null or no rows.
                if (dtSliId != null)
                {
                    if (dtSliId.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtSliId.Rows)
                        {
                            lsqty = lsqty + clsBALCommon.gobjclsFunction.ConvertToDouble(row["OS_QTY_ORIGINAL"].ToString());
                            ldquantity = ldquantity + 1;
                        }
                    }
                }

                _SliQty = lsqty;
                // _NoofCan is reset here so the non-adjusting and manual paths report 0.
                _NoofCan = 0;
                // The test below converts the slice total and the new quantity to long before
                // comparing. Example: available 500, others 300, new 250 gives 550 > 500, so the
                // adjustment path runs.
                _TotQty = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(oiNumber);
                if (!(_TotQty >= clsBALCommon.gobjclsFunction.ConvertToLong(lsqty.ToString()) + clsBALCommon.gobjclsFunction.ConvertToLong(txtMQty.Text)))
                {
                    isOrderModifiedsuccessfully = true;
                    // overdays is the excess to take back from the other slices, for instance 300
                    // + 250 − 500 = 50. lsqty is cleared next because the uniform pass reuses it
                    // for the one lot of leftover being placed.
                    overdays = (_SliQty + (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMQty.Text))) - _TotQty;

                    lsqty = 0;
                    // Auto mode walks the slices newest serial first and subtracts each slice's
                    // full quantity from the excess. It counts a slice only while the excess is
                    // still zero or positive after that slice. With excess 150 and slices of 100
                    // and 100: 150→50 counts one, 50→−50 does not, so _NoofCan is 1.
                    if (rdoMAuto.Checked == true)
                    {
                        foreach (DataRow row in dtSliId.Rows)
                        {
                            if (overdays > 0)
                            {
                                overdays = overdays - clsBALCommon.gobjclsFunction.ConvertToDouble(row["OS_QTY_ORIGINAL"].ToString());
                                if (overdays >= 0)
                                    _NoofCan = _NoofCan + 1;
                            }
                        }
                    }
                    else if (rdoMUniform.Checked == true)
                    {
                        // The excess in whole market lots, truncated toward zero: an excess of 250
                        // with a lot of 50 gives 5.
                        int extraMktLot = (int)(overdays / mktLot);
                        if (overdays == 0)
                        {
                            return false;
                        }
                        // Lots per slice, spread evenly; the even share below keeps whole lots only.
                        // With 2 lots over 3 slices the even share is zero, so only the leftover
                        // below is taken.
                        double lsullotqty = (double)extraMktLot / ldquantity;
                        // The even share per slice as a quantity: integer division of lots by
                        // slices, times the lot. Five lots over two slices gives 2 lots, so 100
                        // per slice.
                        double lsremainingqty = (extraMktLot / ldquantity) * mktLot;
                        // When the lots do not split evenly, the leftover is the part of the
                        // excess not covered by the even share; otherwise it starts at zero.
                        if (Math.Round(lsullotqty) != lsullotqty)
                        {
                            // Worked case: excess 250, lot 50, two slices gives 2.5 lots per
                            // slice, which is not whole. The leftover is therefore 250 − 100 × 2 =
                            // 50, to be placed one lot at a time.
                            lsullotqty = overdays - (lsremainingqty * ldquantity);
                        }
                        else
                        {
                            lsullotqty = 0;
                        }
                        // Holds the leftover at the last restart. Starting at −1 lets the first
                        // restart happen, and a leftover unchanged since the previous restart
                        // blocks another.
                        double lspassullot = -1;
                        for (int idx = 0; idx < ldquantity; idx++)
                        {
                            // With neither an even share nor a leftover left to place, the pass
                            // ends early.
                            if (lsullotqty == 0 && lsremainingqty == 0)
                            {
                                break;
                            }
                            // One lot of the leftover is staged in lsqty only when none is staged
                            // already, so each slice takes at most one extra lot per pass.
                            if (lsullotqty >= 1 && lsqty == 0)
                            {
                                lsqty = clsBALCommon.gobjclsFunction.ConvertToDouble(mktLot.ToString());
                            }

                            // A slice that can absorb its even share and the staged lot without
                            // going below zero takes both; the staged lot is then deducted from
                            // the leftover and lsqty is cleared. Continuing the example with
                            // slices of 200: the first slice drops to 200 − 100 − 50 = 50, and the
                            // leftover falls to 0.
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliId.Rows[idx][lcount].ToString()) - lsremainingqty - lsqty >= 0 && (lsremainingqty != 0 || (lsqty != 0)))
                            {
                                // For decreasing
                                dtSliId.Rows[idx][lcount] = clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliId.Rows[idx][lcount].ToString()) - lsremainingqty - lsqty;
                                lsullotqty = lsullotqty - (lsqty);
                                lsqty = 0;
                            }
                            // For increase
                            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliId.Rows[idx][lcount].ToString()) - lsremainingqty >= 0 && lsremainingqty != 0)
                            {
                                // When the slice can take only its even share, the staged lot
                                // stays in lsqty and is offered to the next slice. In the example
                                // the second slice of 200 takes just 100 and ends at 100.
                                dtSliId.Rows[idx][lcount] = clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliId.Rows[idx][lcount].ToString()) - lsremainingqty;
                            }
                            else
                            {
                                // A slice too small for its even share is set to 0, and the part
                                // of the share it could not give is added to the leftover: a slice
                                // of 30 with a share of 100 adds 70. A slice already at or below
                                // zero passes its whole share on.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliId.Rows[idx][lcount].ToString()) > 0)
                                {
                                    lsullotqty = lsullotqty + (lsremainingqty) - clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliId.Rows[idx][lcount].ToString());
                                    dtSliId.Rows[idx][lcount] = "0";
                                }
                                else
                                {
                                    if (lsremainingqty != 0)
                                        lsullotqty = lsullotqty + (lsremainingqty);
                                }
                            }
                            // While a leftover remains after the last slice, idx is set to -1 so
                            // the loop increment restarts it at 0. On that second pass only the
                            // single-lot leftover is taken, because the even share is zeroed. If
                            // a pass takes nothing, the loop stops instead of restarting.
                            if (lsullotqty > 0)
                            {
                                if (idx >= ldquantity - 1 && lsullotqty != lspassullot)
                                {
                                    idx = -1;
                                    lsremainingqty = 0;
                                    lspassullot = lsullotqty;
                                }
                            }
                        }
                        // Recomputed from the adjusted quantities: each slice left at zero or
                        // below counts as one the uniform spread would cancel. In the worked
                        // example no slice reaches zero, so the count is 0.
                        _NoofCan = 0;
                        for (int idx = 0; idx < ldquantity; idx++)
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliId.Rows[idx][lcount].ToString()) <= 0)
                                _NoofCan = _NoofCan + 1;
                        }

                    }
                    else if (rdoMmanual.Checked == true)
                    {
                        // Manual mode changes no quantities. It tells the user how much to take
                        // off the other slices, and the method still returns true.
                        string msg = "This modification can be made only after adjusting " + overdays + " qty from other sliced orders ";
                        clsBALCommon.gobjclsFunction.MessageBoxShow(msg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmModCanSliceOrder-CheckForAdjustment", "Exception", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
            return isOrderModifiedsuccessfully;
        }
        #endregion
        #region == btnSave_Click
        /// <summary>
        /// Writes the chosen price to the checked, unlocked grid rows in ORDER_SLICING. With a
        /// blotter multi-selection the price comes from cboPTPrice. Otherwise it comes from
        /// txtRefPrice and txtLimit, after Validate_LimitPrice accepts the limit. Before any write,
        /// the active row's slice must still exist and the multi-order sending form must not be
        /// visible. Checked rows are counted, and a count of zero only produces the prompt to
        /// select slices.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid leaves nothing to save and returns before any query.
                if (fpsModCanSlice_Sheet1.NonEmptyRowCount < 1)
                    return;

                int lsSliNo;
                object objOIQty;
                string strSQLSliData;

                int index;
                int lnCntSlNo = 0;
                string lsBuySell;
                if (clsVariables.isBlotterMultiselected == true)
                {
                    lsSliNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 1].Text);
                    // The active row's serial is looked up only to confirm the slice is still in
                    // ORDER_SLICING; only the row count of the result is tested.
                    strSQLSliData = "SELECT OS_InternalRefId FROM ORDER_SLICING WHERE OS_SERIAL_NO = " + lsSliNo;
                    objOIQty = clsBALCommon.gobjclsorderBlotter.GetSliceData(strSQLSliData);
                    if (((System.Data.DataTable)objOIQty) != null && ((System.Data.DataTable)objOIQty).Rows.Count > 0)
                    {
                        // Saving is refused while the multi-order sending form is visible, before
                        // any row is written.
                        if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null && clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible == true)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Only rows whose column 0 checkbox is true and whose cell is not locked
                        // are saved. cboPTPrice stays disabled while rows are written and is
                        // enabled again after the loop.
                        for (index = 0; index < fpsModCanSlice_Sheet1.NonEmptyRowCount; index++)
                        {
                            cboPTPrice.Enabled = false;
                            if (!fpsModCanSlice_Sheet1.Cells[index, 0].Locked && Convert.ToBoolean(fpsModCanSlice_Sheet1.Cells[index, 0].Value))
                            {
                                lnCntSlNo = lnCntSlNo + 1;
                                lsSliNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpsModCanSlice_Sheet1.Cells[index, 1].Text);
                                lsBuySell = fpsModCanSlice_Sheet1.Cells[index, miBUY_SELL].Text;
                                if (lsBuySell != "BSP" || lsBuySell != "SSP")
                                {
                                    txtLimit.Text = "0";
                                }
                                if (cboPTPrice.Text != string.Empty)
                                {
                                    // A market price also stores the limit from txtLimit and sets
                                    // OS_MKT_FLG to 1; a non-market price updates only
                                    // OS_ORDER_PRICE. Single quotes in the price text are doubled
                                    // so it stays one SQL string literal. GetSliceData carries
                                    // these UPDATE statements as well as the selects.
                                    if (cboPTPrice.Text == _mMKT)
                                    {
                                        if (lsBuySell != "BSP" || lsBuySell != "SSP")
                                        {
                                            strSQLSliData = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + cboPTPrice.Text.Replace("'", "''") + "',OS_ORDER_LIMIT_PRICE = " + clsBALCommon.gobjclsFunction.ConvertToDouble(txtLimit.Text) + " ,OS_MKT_FLG = 1 where OS_SERIAL_NO = " + lsSliNo + " ";
                                            clsBALCommon.gobjclsorderBlotter.GetSliceData(strSQLSliData);
                                        }
                                    }
                                    else
                                    {
                                        strSQLSliData = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + cboPTPrice.Text.Replace("'", "''") + "' where OS_SERIAL_NO = " + lsSliNo + " ";
                                        clsBALCommon.gobjclsorderBlotter.GetSliceData(strSQLSliData);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // If the active row's slice is gone from ORDER_SLICING, nothing is
                        // written, and the message covers both a deleted and an already-sent
                        // order.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order might be deleted or sent already", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }


                    cboPTPrice.Enabled = true;
                    // On success the tree is rebuilt through ShowTreeView, and btnCancel is
                    // clicked programmatically so its click handling resets the form.
                    if (lnCntSlNo > 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Slices are modified successfuly", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ShowTreeView();
                        btnCancel.PerformClick();
                    }
                    else
                        clsBALCommon.gobjclsFunction.MessageBoxShow(" Please Select Slices", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    // Without a multi-selection, nothing is saved unless a reference price is
                    // entered and Validate_LimitPrice accepts the limit. That check may first ask
                    // the user to confirm a limit that differs from the price picked by
                    // Pick_LimitPrice_FromOB.
                    if (txtRefPrice.Text != string.Empty && Validate_LimitPrice() == true)
                    {
                        lsSliNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 1].Text);
                        strSQLSliData = "SELECT OS_InternalRefId FROM ORDER_SLICING WHERE OS_SERIAL_NO = " + lsSliNo;
                        objOIQty = clsBALCommon.gobjclsorderBlotter.GetSliceData(strSQLSliData);
                        if (((System.Data.DataTable)objOIQty) != null && ((System.Data.DataTable)objOIQty).Rows.Count > 0)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null && clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible == true)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            for (index = 0; index < fpsModCanSlice_Sheet1.NonEmptyRowCount; index++)
                            {
                                if (!fpsModCanSlice_Sheet1.Cells[index, 0].Locked && Convert.ToBoolean(fpsModCanSlice_Sheet1.Cells[index, 0].Value))
                                {
                                    lnCntSlNo = lnCntSlNo + 1;
                                    lsSliNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpsModCanSlice_Sheet1.Cells[index, 1].Text);
                                    lsBuySell = fpsModCanSlice_Sheet1.Cells[index, miBUY_SELL].Text;
                                    // For rows other than BSP and SSP, a limit that converts to
                                    // zero is rewritten as the text "0", so the empty-limit test
                                    // further down does not match it.
                                    if (lsBuySell != "BSP" && lsBuySell != "SSP")
                                    {
                                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtLimit.Text) == 0)
                                        {
                                            txtLimit.Text = "0";
                                        }
                                    }
                                    if (txtRefPrice.Text != string.Empty)
                                    {
                                        if (txtRefPrice.Text == _mMKT)
                                        {
                                            if (lsBuySell != "BSP" || lsBuySell != "SSP")
                                            {
                                                strSQLSliData = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + txtRefPrice.Text.Replace("'", "''") + "',OS_ORDER_LIMIT_PRICE = " + clsBALCommon.gobjclsFunction.ConvertToDouble(txtLimit.Text) + " ,OS_MKT_FLG = 1 where OS_SERIAL_NO = " + lsSliNo + " ";
                                                clsBALCommon.gobjclsorderBlotter.GetSliceData(strSQLSliData);
                                            }
                                        }
                                        else
                                        {
                                            // A non-market price with an empty limit box stores
                                            // 999999 as the limit; otherwise the converted limit
                                            // is stored.
                                            if (txtLimit.Text == string.Empty)
                                            {
                                                strSQLSliData = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + txtRefPrice.Text.Replace("'", "''") + "',OS_ORDER_LIMIT_PRICE = 999999 where OS_SERIAL_NO = " + lsSliNo + " ";
                                            }
                                            else
                                            {
                                                strSQLSliData = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + txtRefPrice.Text.Replace("'", "''") + "',OS_ORDER_LIMIT_PRICE = " + clsBALCommon.gobjclsFunction.ConvertToDouble(txtLimit.Text) + " where OS_SERIAL_NO = " + lsSliNo + " ";
                                            }
                                            clsBALCommon.gobjclsorderBlotter.GetSliceData(strSQLSliData);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Order might be deleted or sent already", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (lnCntSlNo > 0)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Slices are modified successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // The tree is refreshed by replaying a left click on the selected node
                            // through tvModCanSlice_NodeMouseClick. btnCancel_Click then resets
                            // the buttons and checkboxes directly.
                            TreeNodeMouseClickEventArgs e2 = new TreeNodeMouseClickEventArgs(tvModCanSlice.SelectedNode, MouseButtons.Left, 1, 0, 0);
                            tvModCanSlice_NodeMouseClick(sender, e2);
                            btnCancel_Click(sender, e);
                        }
                        else
                            clsBALCommon.gobjclsFunction.MessageBoxShow(" Please Select Slices", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmModCanSliceOrder-btnMSave_Click", "Exception", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
        }
        #endregion
        #region== Validate_LimitPrice
        /// <summary>
        /// Returns true when the limit in txtLimit may be saved with txtRefPrice. For a non-market
        /// reference it fetches a limit price from the blotter's Pick_LimitPrice_FromOB, using the
        /// active row's column 2 value. If txtLimit differs, it asks the user: Cancel puts focus
        /// back on txtLimit and returns false, and any other answer returns true. For a market
        /// reference the limit is forced to "0" and true is returned. Together the two branches
        /// cover every value, so false comes only after a Cancel.
        /// </summary>
        private bool Validate_LimitPrice()
        {
            double RefPriceForOB;
            double lnLoginPriceValue;
            double lsPickOrderPrice;
            bool flag = false;
            lnLoginPriceValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 2].Text);
            if (txtRefPrice.Text != _mMKT)
            {
                RefPriceForOB = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmBlotter.Pick_LimitPrice_FromOB(lnLoginPriceValue));
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtLimit.Text) != RefPriceForOB)
                {
                    if ((DialogResult)clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Limit Price entered is different from OI Price. Do you want to continue", MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        txtLimit.Focus();
                        return flag;
                    }
                }
                flag = true;
            }
            else if (txtRefPrice.Text == _mMKT)
            {
                txtLimit.Text = "0";
                flag = true;
            }
            return flag;
        }
        #endregion
        #region == btnVTSave_Click
        /// <summary>
        /// Saves the increase percentage from txtVTIncPer to the non-bulk slices of the internal
        /// reference shown in lblVTOINum. The text must parse as a number, be non-zero and be at
        /// most 100; each rejection clears the box, focuses it and returns. After the update, the
        /// tree is refreshed by replaying a click on the selected node, and the percentage panel is
        /// hidden.
        /// </summary>
        private void btnVTSave_Click(object sender, EventArgs e)
        {
            string strSQL;
            double lnIncPer = 0;
            try
            {
                if (txtVTIncPer.Text != string.Empty)
                {
                    // double.TryParse uses the current culture, while the SQL below formats with
                    // the invariant culture. So 12,5 typed under a comma-decimal culture is
                    // written as 12.5.
                    if (!(double.TryParse(txtVTIncPer.Text, out lnIncPer)))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid order quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtVTIncPer.Text = string.Empty;
                        txtVTIncPer.Focus();
                        return;
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTIncPer.Text) == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be zero", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtVTIncPer.Text = string.Empty;
                        txtVTIncPer.Focus();
                        return;
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTIncPer.Text) > 100)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be greater than 100 ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtVTIncPer.Text = string.Empty;
                        txtVTIncPer.Focus();
                        return;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtVTIncPer.Text = string.Empty;
                    txtVTIncPer.Focus();
                    return;
                }

                // Writes are refused while the multi-order sending form is open, as in
                // btnSave_Click.
                if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible == true)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                double lnVTOINum = clsBALCommon.gobjclsFunction.ConvertToDouble(lblVTOINum.Text);
                // Only rows with OS_BULK_SLICE = 'N' are changed; slices marked as bulk keep their
                // percentage, and the internal reference is also formatted with the invariant
                // culture.
                strSQL = "UPDATE ORDER_SLICING set  OS_INC_PERC_QTY = " + lnIncPer.ToString(CultureInfo.InvariantCulture) + " where  OS_InternalRefId = " + lnVTOINum.ToString(CultureInfo.InvariantCulture) + " and OS_BULK_SLICE='N'";
                clsBALCommon.gobjclsorderBlotter.GetSliceData(strSQL);

                btnVTSave.Visible = true;

                TreeNodeMouseClickEventArgs e2 = new TreeNodeMouseClickEventArgs(tvModCanSlice.SelectedNode, MouseButtons.Left, 1, 0, 0);
                tvModCanSlice_NodeMouseClick(sender, e2);

                clsBALCommon.gobjclsFunction.MessageBoxShow("Order is modified", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                pnlVTPerIncQty.Visible = false;

            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmModCanSliceOrder-btnMSave_Click", "Exception", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
        }
        #endregion
        #region== btnCancel_Click
        /// <summary>
        /// Returns the form to its browse state: the cancel, cancel-all and modify buttons are
        /// enabled, the grid checkboxes are reset through UncheckPTSlice, and the modify-all group
        /// is hidden. A non-multi save calls it directly, and a multi save reaches it by
        /// PerformClick.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                btnCancel1.Enabled = true;
                btnCancelAll.Enabled = true;
                btnModify.Enabled = true;
                UncheckPTSlice();
                gbModifyAll.Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "btnCancel_Click", "frmModCanSlicedOrder - btnCancel_Click", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
        }
        #endregion
        #region == UncheckPTSlice
        /// <summary>
        /// Sets the header checkbox cell (row 0, column 0 of the column header) to true. It then
        /// replays a left click on the active cell through fpsModCanSlice_CellClick, built on a new
        /// SpreadView and a placeholder sender, so the grid's click handling runs with that header
        /// value already in place. btnSave is enabled afterwards.
        /// </summary>
        private void UncheckPTSlice()
        {
            fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
            FarPoint.Win.Spread.CellClickEventArgs e = new FarPoint.Win.Spread.CellClickEventArgs(new FarPoint.Win.Spread.SpreadView(), fpsModCanSlice_Sheet1.ActiveRowIndex, fpsModCanSlice_Sheet1.ActiveColumnIndex, this.Location.X, this.Location.Y, MouseButtons.Left, true, false);
            fpsModCanSlice_CellClick(new object(), e);
            btnSave.Enabled = true;
        }
        #endregion
        #region == btnSearch_Click
        /// <summary>
        /// Finds a tree node by client id or internal reference and opens it by replaying a left
        /// click through tvModCanSlice_NodeMouseClick. Client ids search under root node "B" for
        /// child names starting with "BB"; internal references search under root "A" for names
        /// starting with "AA". The part after the two-letter prefix must equal the search text
        /// exactly.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string lsSearch = string.Empty;
            int lnSerachCounter;
            bool lboolFlag;
            string lsSeachCriteria = string.Empty;
            double lsSearchOIBufRefNo;

            string lsSideSearch = string.Empty;
            string lsSideToSearch = string.Empty;
            try
            {
                if (rdoCLI.Checked == true)
                {
                    lsSeachCriteria = "Client Id";
                    // Client ids are upper-cased before the comparison, so a node name must carry
                    // the id in upper case to match.
                    lsSearch = txtSearch.Text.ToUpper();
                    lsSideSearch = "BB";
                    lsSideToSearch = "B";
                    if (lsSearch.Length == 0)
                        txtSearch.Focus();
                }
                else if (rdoOI.Checked == true)
                {
                    lsSeachCriteria = "Internal Ref ID";
                    lsSearch = txtSearch.Text;
                    // The converted number's string form is what gets searched, so a value of
                    // 12345 looks for node AA12345. Text that converts to zero clears the box and
                    // ends the search without a message.
                    lsSearchOIBufRefNo = clsBALCommon.gobjclsFunction.ConvertToDouble(txtSearch.Text);
                    if (lsSearch.Length == 0)
                        txtSearch.Focus();
                    lsSideSearch = "AA";
                    lsSideToSearch = "A";
                    if (lsSearchOIBufRefNo == 0)
                    {
                        txtSearch.Text = string.Empty;
                        if (txtSearch.Visible == true)
                            txtSearch.Focus();
                        return;
                    }
                    lsSearch = lsSearchOIBufRefNo.ToString();
                }
                lboolFlag = false;
                TreeNode lnTreeNode = new TreeNode();
                lnTreeNode = tvModCanSlice.Nodes[lsSideToSearch];

                for (lnSerachCounter = 0; lnSerachCounter < lnTreeNode.Nodes.Count; lnSerachCounter++)
                {
                    // A name must be at least two characters for both Substring calls to stay in
                    // range. The first match wins and stops the loop.
                    if (lnTreeNode.Nodes[lnSerachCounter].Name.Trim().Length > 1)
                        if (lnTreeNode.Nodes[lnSerachCounter].Name.ToString().Substring(2, lnTreeNode.Nodes[lnSerachCounter].Name.ToString().Length - 2) == lsSearch && lnTreeNode.Nodes[lnSerachCounter].Name.ToString().Substring(0, 2) == lsSideSearch//==BUG ID 50557, Code change to avoid BOOK ID showing up when user searched  with client name.
                        )
                        {
                            lboolFlag = true;
                            TreeNodeMouseClickEventArgs e2 = new TreeNodeMouseClickEventArgs(lnTreeNode.Nodes[lnSerachCounter], MouseButtons.Left, 1, 0, 0);
                            tvModCanSlice_NodeMouseClick(sender, e2);
                            break;
                        }

                }
                // When no child matches, the user is told which criterion found nothing, and the
                // search box is cleared.
                if (!lboolFlag)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No records found for " + lsSeachCriteria + string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtSearch.Text = string.Empty;
                }
                return;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmModCanSliceOrder-btnMSave_Click", "Exception", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
        }
        #endregion
        #region == cboPTPrice_SelectedIndexChanged
        /// <summary>
        /// Any change of the price selection refreshes the reference and limit prices through
        /// FillRefLimitPrice.
        /// </summary>
        private void cboPTPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillRefLimitPrice();
        }
        #endregion
        #region== cboExchange_SelectedIndexChanged
        /// <summary>
        /// Ignored until _isFormloaded is set, so selections made while the form loads do not
        /// rebuild the tree. After load, each exchange change rebuilds the tree through
        /// ShowTreeView, hides the before/after quantity fields and resets miNoofOrdSel to 0. With
        /// a multi-selection the search box is cleared and lsFromCboExch is set before the rebuild.
        /// Otherwise lsShowTreeViewCalled is set on the first call, and both branches call
        /// ShowTreeView.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isFormloaded)
                {
                    if (clsVariables.isBlotterMultiselected == true)
                    {
                        this.txtSearch.Text = "";
                        lsFromCboExch = true;
                        ShowTreeView();
                    }
                    else
                    {
                        if (!lsShowTreeViewCalled)
                        {
                            ShowTreeView();
                            lsShowTreeViewCalled = true;
                        }
                        else
                            ShowTreeView();
                    }
                    lblAfter.Visible = false;
                    lblBefore.Visible = false;
                    lblQty.Visible = false;
                    miNoofOrdSel = 0;
                    txtQuantityAfter.Visible = false;
                    txtQuantityBefore.Visible = false;
                }
                return;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "cboExchange_SelectedIndexChanged", "frmModCanSlicedOrder - cboExchange_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
        }
        #endregion
        #region == frmModCanSlicedOrder_Activated
        private void frmModCanSlicedOrder_Activated(object sender, EventArgs e)
        {
            // Records this form as the active form in the shared clsBALCommon variable object each
            // time it is activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        #endregion
        #region = UpdateSpread
        /// <summary>
        /// Deletes the slices whose serial numbers are listed in oiSerialNo, text placed directly
        /// into an SQL IN list such as "12,15,18". It then asks the blotter to recheck the slicing
        /// status of each internal reference among the keys of oinumbers. An empty oiSerialNo skips
        /// the delete, but the status checks still run; only the dictionary's keys are read.
        /// </summary>
        private void UpdateSpread(string oiSerialNo, Dictionary<double, double> oinumbers)
        {
            string strSql = string.Empty;
            try
            {
                if (oiSerialNo != string.Empty)
                {
                    strSql = "delete  from ORDER_SLICING where OS_SERIAL_NO in (" + oiSerialNo + ")";
                    clsBALCommon.gobjclsorderBlotter.GetSliceData(strSql);
                }
                if (oinumbers.Count > 0)
                    foreach (double key in oinumbers.Keys)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.CheckAndChangeStatusForSlicing(key.ToString());
                    }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmModCanSliceOrder: UpdateSpread " + this.Name, "", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
        }
        #endregion
        #region= tvModCanSlice_MouseMove
        /// <summary>
        /// Shows the hovered node's text as the tree's tooltip when that node has a Tag, and clears
        /// the tooltip over untagged nodes or empty space. The tooltip is set only when its text
        /// changes, so moving within one node does not reset it on every mouse event.
        /// </summary>
        private void tvModCanSlice_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.TreeNode LnTreeNode;
            try
            {
                LnTreeNode = tvModCanSlice.GetNodeAt(e.X, e.Y);
                if (LnTreeNode != null)
                {
                    if (LnTreeNode.Tag != null)
                    {
                        if (LnTreeNode.Text.ToString() != toolTipForTree.GetToolTip(tvModCanSlice))
                        {
                            toolTipForTree.SetToolTip(tvModCanSlice, LnTreeNode.Text.ToString());
                        }
                    }
                    else
                    {
                        toolTipForTree.SetToolTip(tvModCanSlice, "");
                    }
                }
                else
                {
                    toolTipForTree.SetToolTip(tvModCanSlice, "");
                }
                return;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmModCanSliceOrder: tvModCanSlice_MouseMove " + this.Name, "", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.SQL);
            }
        }
        #endregion
    }
    #endregion
}
