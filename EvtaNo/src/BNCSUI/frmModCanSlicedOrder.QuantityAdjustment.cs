/*
 * Saves an edited price or quantity for one sliced child order in the fpsModCanSlice grid, then
 * writes the resulting quantities of its sibling slices back to ORDER_SLICING. btnMSave_Click
 * reads the active row and calls Validate_Modify_Details. That method checks txtMPrice and
 * txtMQty, the market lot and the outstanding quantity. When CheckForAdjustment reports that
 * siblings must change, it asks the user and calls AdjustSlicedOrders_Automatic or
 * AdjustSlicedOrders_Uniform, which only rewrite the grid's quantity column. btnMSave_Click then
 * reads that column row by row to build its UPDATE and DELETE statements, so validation must
 * finish before the write loop starts. The form fields _SliQty, _TotQty and _NoofCan are read here
 * but not set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmModCanSlicedOrder : Form
    {
        /// <summary>
        /// Writes the modification for the active grid row. Column 1 holds the slice serial
        /// (OS_SERIAL_NO) and column 2 the instruction number (OS_InternalRefId), as the queries
        /// below show. Every grid row of the same instruction is rewritten, not only the active
        /// one, because validation may already have changed the sibling quantities in the grid.
        /// </summary>
        private void btnMSave_Click(object sender, EventArgs e)
        {
            long l_clientid;
            long lQty = 0;
            try
            {
                // Clearing this flag lets fpsModCanSlice_CellClick handle clicks again; that
                // handler returns at once while the flag is true.
                singleRowModify = false;
                if (fpsModCanSlice_Sheet1.NonEmptyRowCount < 1)
                {
                    return;
                }
                string isSlice = fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 5].Text;
                // A blank instruction column means the active row is not an order row, so nothing
                // is validated or written.
                if (fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 2].Text != string.Empty)
                {
                    double oiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 2].Text);
                    
                    lQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miQTY].Text);
                    // On success the grid quantity cells may already hold adjusted values for the
                    // siblings, and the loop below persists them.
                    if (Validate_Modify_Details(oiNumber, lQty))
                    {
                        // modify order details in order slicing table
                        l_clientid = clsBALCommon.gobjclsFunction.ConvertToLong(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 1].Text);
                        DataTable dtOrderSlice;
                        // Confirms the active slice is still in ORDER_SLICING; if it has been
                        // deleted or sent in the meantime, the message in the final else branch is
                        // shown and nothing is written.
                        string slicQuery = "SELECT OS_InternalRefId FROM ORDER_SLICING WHERE OS_SERIAL_NO = " + l_clientid;
                        dtOrderSlice = clsBALCommon.gobjclsorderBlotter.GetSliceData(slicQuery);
                        if (dtOrderSlice != null && dtOrderSlice.Rows.Count > 0)
                        {
                            // Writing is refused while the sliced-order sending form is open.
                            // Validate_Modify_Details makes the same check only on its adjustment
                            // path, so this one also covers plain edits.
                            if(clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null && clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            
                            // Rows are matched by comparing oiNumber.ToString() with the cell
                            // text, so the cell must print the same way: a cell of 1205 matches
                            // because the double 1205 prints as 1205, while a cell holding 1205.0
                            // would not match.
                            for (int i = 0; i < fpsModCanSlice_Sheet1.NonEmptyRowCount; i++)
                            {
                                if (oiNumber.ToString() == fpsModCanSlice_Sheet1.Cells[i, 2].Text)
                                {
                                    // Each matching row is rechecked against the database by
                                    // instruction and serial; a row that has gone is reported and
                                    // skipped, so several missing rows give several messages.
                                    slicQuery = "SELECT OS_SERIAL_NO FROM ORDER_SLICING WHERE OS_InternalRefId = " + oiNumber.ToString() + " and OS_SERIAL_NO = " + clsBALCommon.gobjclsFunction.ConvertToLong(fpsModCanSlice_Sheet1.Cells[i, 1].Text).ToString();
                                    dtOrderSlice = clsBALCommon.gobjclsorderBlotter.GetSliceData(slicQuery);
                                    if (dtOrderSlice == null || dtOrderSlice.Rows.Count == 0)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order might be deleted or sent already", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        continue;
                                    }

                                    // The active row receives the price and quantity typed in the
                                    // text boxes; every other row of the instruction receives the
                                    // quantity now in its grid cell.
                                    if (l_clientid.ToString() == fpsModCanSlice_Sheet1.Cells[i, 1].Text)
                                    {
                                        // BSP and SSP rows set OS_ORDER_LIMIT_PRICE to 999999 when
                                        // the price changes, all other rows set it to 0; the
                                        // quantity-only statement leaves it untouched.
                                        if (fpsModCanSlice_Sheet1.Cells[i, miBUY_SELL].Text != "BSP" && fpsModCanSlice_Sheet1.Cells[i, miBUY_SELL].Text != "SSP")
                                        {
                                            // Three cases: both boxes filled, price blank, or
                                            // quantity blank. Both blank cannot reach here because
                                            // Validate_Modify_Details rejects it. A new quantity
                                            // is written to the original, remaining and
                                            // filled-today columns alike, so 300 sets all three to
                                            // 300.
                                            if (txtMPrice.Text != "" && txtMQty.Text != "")
                                            {
                                                slicQuery = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + txtMPrice.Text + "', OS_QTY_ORIGINAL = " + txtMQty.Text + ", OS_QTY_REMAINING = " + txtMQty.Text + " , OS_QTY_FILLED_TODAY = " + txtMQty.Text + " ,OS_ORDER_LIMIT_PRICE = 0 where  OS_SERIAL_NO = " + l_clientid;
                                            }
                                            else if (txtMPrice.Text == "")
                                            {
                                                slicQuery = "UPDATE ORDER_SLICING set OS_QTY_ORIGINAL = " + txtMQty.Text + " , OS_QTY_REMAINING = " + txtMQty.Text + " , OS_QTY_FILLED_TODAY = " + txtMQty.Text + " where OS_SERIAL_NO = " + l_clientid;
                                            }
                                            else if (txtMQty.Text == "")
                                            {
                                                slicQuery = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + txtMPrice.Text + "',OS_ORDER_LIMIT_PRICE = 0 where OS_SERIAL_NO = " + l_clientid;
                                            }
                                        }
                                        else
                                        {
                                            if (txtMPrice.Text != "" && txtMQty.Text != "")
                                            {
                                                slicQuery = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + txtMPrice.Text + "', OS_QTY_ORIGINAL = " + txtMQty.Text + ", OS_QTY_REMAINING = " + txtMQty.Text + " , OS_QTY_FILLED_TODAY = " + txtMQty.Text + " ,OS_ORDER_LIMIT_PRICE = 999999 where  OS_SERIAL_NO = " + l_clientid;
                                            }
                                            else if (txtMPrice.Text == "")
                                            {
                                                slicQuery = "UPDATE ORDER_SLICING set OS_QTY_ORIGINAL = " + txtMQty.Text + " , OS_QTY_REMAINING = " + txtMQty.Text + " , OS_QTY_FILLED_TODAY = " + txtMQty.Text + " where OS_SERIAL_NO = " + l_clientid;
                                            }
                                            else if (txtMQty.Text == "")
                                            {
                                                slicQuery = "UPDATE ORDER_SLICING set OS_ORDER_PRICE = '" + txtMPrice.Text + "',OS_ORDER_LIMIT_PRICE = 999999 where OS_SERIAL_NO = " + l_clientid;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a sibling, a grid quantity of zero or less after
                                        // adjustment removes its slice row; otherwise only
                                        // OS_QTY_ORIGINAL changes, formatted with the invariant
                                        // culture so the decimal separator is a dot.
                                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[i, miQTY].Text) <= 0)
                                        {
                                            slicQuery = "DELETE  from ORDER_SLICING  where OS_SERIAL_NO = " + dtOrderSlice.Rows[0]["OS_SERIAL_NO"].ToString();
                                        }
                                        else
                                        {
                                            slicQuery = "UPDATE ORDER_SLICING set  OS_QTY_ORIGINAL = " + clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[i, miQTY].Text).ToString(System.Globalization.CultureInfo.InvariantCulture) + " where  OS_SERIAL_NO = " + dtOrderSlice.Rows[0]["OS_SERIAL_NO"].ToString() + " ";
                                        }
                                    }
                                    // GetSliceData executes the statement built for this row; its
                                    // returned table is not used.
                                    clsBALCommon.gobjclsorderBlotter.GetSliceData(slicQuery);
                                }
                            }
                            //refreshing the data from database
                            long preQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtQuantityBefore.Text);
                            // The flag is raised before the reload below, which replays a left
                            // click on the selected tree node through tvModCanSlice_NodeMouseClick
                            // to refill the grid from the database.
                            isBtnMSaveClicked = true;

                            TreeNodeMouseClickEventArgs tree = new TreeNodeMouseClickEventArgs(tvModCanSlice.SelectedNode, MouseButtons.Left, 1, 0, 0);
                            tvModCanSlice_NodeMouseClick(sender, tree);
                            // txtQuantityBefore is captured before the reload and put back after
                            // it, so the value shown before the save survives the refill.
                            txtQuantityBefore.Text = preQty.ToString();

                            clsBALCommon.gobjclsFunction.MessageBoxShow("Order is modified", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // Clearing the boxes keeps a later save from reusing these values
                            // unless a cell click fills them again.
                            txtMPrice.Text = "";
                            txtMQty.Text = "";

                            if (gbModify.Visible)
                            {                                
                                gbModify.Visible = true;
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Order might be deleted or sent already", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, with no message to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmModCanSliceOrder-btnMSave_Click", "Exception", ex, "");
            }
        }

        /// <summary>
        /// Returns true only after every check passes, and shows a message and returns false at the
        /// first failure. The checks run in a fixed order: price and quantity format, tick size,
        /// market lot, outstanding quantity, and finally the sibling adjustment. That last step may
        /// rewrite grid quantities before true is returned.
        /// </summary>
        private bool Validate_Modify_Details(double oiNumber, long quantity)
        {
            string isin, exchg;
            DataTable tbl;
            long mktLot = 0;
            bool ret = false;
            try
            {
                //if either price blank and quantity is non blank or + price and quantity blank...then that order will be get in orderbook after modifying the either price or quatity
                //so price and quantity cannot be empty at the same time.
                //at least one of the field should not be empty
                if (txtMPrice.Text == string.Empty && txtMQty.Text == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price and quantity both cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                int qty = 0;
                double price = 0;
                // Price is checked only when entered; a blank price leaves the stored price
                // unchanged in the statements btnMSave_Click builds.
                if (txtMPrice.Text != string.Empty)
                {
                    if (!double.TryParse(txtMPrice.Text, out price))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid price", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return ret;
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMPrice.Text) == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Price cannot be zero", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return ret;
                    }
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMPrice.Text) > 100000)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price cannot be more than Rs.100,000", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return ret;
                }

                // Tick size is 0.05: the price times 100 must be divisible by 5. For 10.25, 1025 %
                // 5 is 0 and it passes; for 10.23, 1023 % 5 is 3 and it fails. Converting to
                // decimal first keeps the product exact, since a product such as 10.15 * 100 in
                // double arithmetic need not come out whole.
                if (Convert.ToDecimal(clsBALCommon.gobjclsFunction.ConvertToDouble(txtMPrice.Text)) * 100 % 5 != 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Price is not in tick size", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return ret;
                }

                // Quantity is optional, but when entered it must be a whole number that fits an
                // int and is not zero.
                if (txtMQty.Text != string.Empty && !int.TryParse(txtMQty.Text, out qty))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid order quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return ret;
                }
                if(txtMQty.Text != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(txtMQty.Text) == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity can not be zero", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return ret;
                }

                // Non-equity rows look up the market lot for the row's security (column 6) and
                // exchange (column 4), doubling single quotes for the SQL literals; equity rows
                // use a lot of 1. With a lot of 50, a quantity of 150 passes and 125 fails with
                // remainder 25.
                if (fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 5].Text != "EQUITY")
                {
                    isin = fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 6].Text;
                    exchg = fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 4].Text;
                    string query = " select MKT_LOT from SECURITY_EXCH_MAP where  SEM_SMST_SECURITY_ID = '" + isin.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + exchg.Replace("'", "''") + "'";
                    tbl = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(query);
                    if (tbl != null && tbl.Rows.Count > 0)
                    {
                        mktLot = clsBALCommon.gobjclsFunction.ConvertToLong(tbl.Rows[0]["MKT_LOT"].ToString());
                    }
                    //check whether entered quantity is multiple of lot
                    if (clsBALCommon.gobjclsFunction.ConvertToLong(txtMQty.Text) % mktLot != 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity is not in multiples of market lot ( " + mktLot.ToString() + " ) ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return ret;
                    }
                }
                else
                {
                    mktLot = 1;
                }

                // Check_OutQty on the blotter form decides whether the new quantity fits within
                // the instruction's outstanding quantity.
                if (!clsMain.gobjFrmMdi.gobjfrmBlotter.Check_OutQty(oiNumber, clsBALCommon.gobjclsFunction.ConvertToLong(txtMQty.Text)))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity cannot be more than outstanding quantity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return ret;
                }

                // CheckForAdjustment decides whether the change forces other slices to move. In
                // manual mode that case ends validation with false and no message. Otherwise the
                // prompt depends on _NoofCan: zero announces an adjustment, and a positive count
                // announces that many cancellations.
                if (CheckForAdjustment(oiNumber, clsBALCommon.gobjclsFunction.ConvertToLong(txtMQty.Text), mktLot))
                {
                    if (rdoMmanual.Checked)
                        return ret;
                    int _proceed;
                    if (_NoofCan == 0)
                    {
                        _proceed = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("This modification will adjust the qty of other sliced orders " + " Do you want to proceed? ", MessageBoxIcon.Asterisk);

                    }
                    else
                    {
                        _proceed = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("This modification will result in cancellation of " + _NoofCan.ToString() + " Orders " + " Do you want to Proceed? ", MessageBoxIcon.Asterisk);
                    }
                    if (_proceed == 2) //click no
                    {
                        return ret;
                    }
                    // Checked after confirmation but before any grid change, so a refusal here
                    // leaves the grid untouched.
                    if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null && clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return ret;
                    }
                    // Only the grid is changed here. If neither automatic nor uniform is checked,
                    // no sibling moves, yet validation still returns true.
                    if (rdoMAuto.Checked)
                        AdjustSlicedOrders_Automatic(oiNumber, mktLot);
                    else if (rdoMUniform.Checked)
                        AdjustSlicedOrders_Uniform(oiNumber, mktLot);
                }
                ret = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmModCanSliceOrder-btnMSave_Click", "Exception", ex, string.Empty);
            }
            return ret;
        }

        /// <summary>
        /// Spreads the quantity change over the other slices in equal lot-sized shares, writing the
        /// results into the grid's quantity column only. adjQty is the amount to take from the
        /// siblings: with _TotQty 1000, _SliQty 900 and a new quantity of 300, adjQty is 200.
        /// </summary>
        private void AdjustSlicedOrders_Uniform(double oiNumber, long mktLot)
        {
            double adjQty;
            DataTable res;
            string query;
            int _NoofOrders = 0;
            double incSize;
            double numTimes = 0;          
            try
            {                
                incSize = 0;
                adjQty = _SliQty + clsBALCommon.gobjclsFunction.ConvertToDouble(txtMQty.Text) - _TotQty;
     
                long selOS_SNo;
                int cntCtr;                

                // The amount must be a whole number of lots: 200 with a lot of 50 gives 4 and
                // continues, while 220 gives 4.4 and is refused. A zero amount leaves the grid as
                // it is.
                double temp = adjQty / mktLot;
                if (Math.Round(temp) != temp)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("The modified qty can't be adjusted", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (adjQty == 0) return;

                selOS_SNo = clsBALCommon.gobjclsFunction.ConvertToLong(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 1].Text);
                // Counts the siblings that still have quantity, leaving out the active slice by
                // its serial.
                query = " select count(*) from ORDER_SLICING where OS_InternalRefId = " + oiNumber.ToString() + " and OS_SERIAL_NO <> " + selOS_SNo.ToString() + "  and OS_QTY_ORIGINAL > 0";
                res = clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
                if (res != null && res.Rows.Count > 0)
                {
                    _NoofOrders = clsBALCommon.gobjclsFunction.ConvertToInt(res.Rows[0][0].ToString());
                }
                if (_NoofOrders >= 1)
                {
                    //To update the quantity
                    double sliceF;
                    // sliceF is each sibling's whole-lot share, and numTimes becomes the leftover
                    // to hand out one lot at a time. With 200, a lot of 50 and 3 siblings, temp /
                    // 3 is 1.33, sliceF is 50 and numTimes is 200 - 150 = 50. With 4 siblings the
                    // share divides evenly, so sliceF is 50 and numTimes is 0.
                    sliceF = Math.Floor(temp / _NoofOrders) * mktLot;
                    numTimes = temp / _NoofOrders;
                    if (Math.Round(numTimes) != numTimes)
                    {
                        numTimes = adjQty - sliceF * _NoofOrders;
                    }
                    else
                    {
                        numTimes = 0;
                    }
                    query = "select OS_SERIAL_NO,OS_QTY_ORIGINAL from ORDER_SLICING where OS_InternalRefId =" + oiNumber.ToString() + " and OS_SERIAL_NO <> " + selOS_SNo.ToString() + " and OS_QTY_ORIGINAL > 0 order by OS_SERIAL_NO desc";
                    res = clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
                    double passStart = numTimes;
                    // Walks the grid from the last row upwards, so the leftover goes to the first
                    // siblings reached; in the example the bottom sibling gives 100 and the other
                    // two give 50 each.
                    for (cntCtr = fpsModCanSlice_Sheet1.NonEmptyRowCount - 1; cntCtr >= 0; cntCtr--)
                    {
                        // Nothing is left to distribute, so the walk ends.
                        if (numTimes == 0 && sliceF == 0)
                        {
                            break;
                        }
                        //The selected order is not equal to the noncancel rows
                        if (fpsModCanSlice_Sheet1.ActiveRow != fpsModCanSlice_Sheet1.Rows[cntCtr])
                        {
                            // A sibling reached while leftover remains takes one extra lot on top
                            // of its share.
                            if (numTimes >= 1 && incSize == 0)
                            {
                                    incSize = mktLot;
                            }
                            // If the row can give its share plus the extra lot, it is reduced by
                            // both and the extra lot is struck off the leftover.
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text) - sliceF - incSize >= 0)
                            {
                                if (sliceF != 0 || incSize != 0)
                                {
                                    fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text) - sliceF - incSize);
                                    numTimes -= incSize;
                                    incSize = 0;
                                    continue;
                                }
                            }
                            // Otherwise the share alone is taken if it fits.
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text) - sliceF >= 0 && sliceF != 0)
                            {
                                fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text) - sliceF);
                            }
                            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text) > 0)
                            {
                                numTimes = numTimes + sliceF - clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text);
                                fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text = "0";
                            }
                            else if (sliceF != 0)
                            {
                                numTimes += sliceF;
                            }
                        }
                        else if (fpsModCanSlice_Sheet1.ActiveRow == fpsModCanSlice_Sheet1.Rows[cntCtr])
                        {
                            // The active row shows the quantity typed in txtMQty.
                            fpsModCanSlice_Sheet1.Cells[cntCtr, miQTY].Text = txtMQty.Text;
                        }
                        //if qty is remaining and i is less than oid....
                        if (numTimes != 0 && cntCtr <= 1 && (sliceF != 0 || numTimes != passStart))
                        {
                            passStart = numTimes;
                            sliceF = 0;
                            cntCtr = fpsModCanSlice_Sheet1.NonEmptyRowCount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmModCanSliceOrder-AdjustSlicedOrders_Uniform", "Exception", ex, string.Empty);
            }
        }

        /// <summary>
        /// Takes the quantity change from the other slices in descending serial order, emptying
        /// each before moving on, and writes the results into the grid's quantity column. Only a
        /// positive adjQty, computed as in the uniform method, is distributed. With adjQty 200 and
        /// siblings of 150 at serials 12 and 11, serial 12 drops to 0 and the amount falls to 50;
        /// serial 11 then drops from 150 to 100.
        /// </summary>
        private void AdjustSlicedOrders_Automatic(double oiNumber, long mktLot)
        {
            double adjQty;
            DataTable res;
            string query;
            int _NoofOrders = 0;
            try
            {                
                adjQty = _SliQty + clsBALCommon.gobjclsFunction.ConvertToDouble(txtMQty.Text) - _TotQty;
                long selOS_SNo;
                int idx;

                // The same whole-lot and zero checks as in the uniform method apply.
                double temp = adjQty / mktLot;
                if (Math.Round(temp) != temp)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("The modified qty can't be adjusted", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (adjQty == 0)
                    return;

                selOS_SNo = clsBALCommon.gobjclsFunction.ConvertToLong(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 1].Text);
                query = " select count(*) from ORDER_SLICING where OS_InternalRefId = " + oiNumber.ToString() + " and OS_SERIAL_NO <> " + selOS_SNo.ToString() + "  and OS_QTY_ORIGINAL > 0";
                res = clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
                if (res != null && res.Rows.Count > 0)
                {
                    _NoofOrders = clsBALCommon.gobjclsFunction.ConvertToInt(res.Rows[0][0].ToString());
                }
                if(_NoofOrders>=1)
                {
                    query = "select OS_SERIAL_NO,OS_QTY_ORIGINAL from ORDER_SLICING where OS_InternalRefId =" + oiNumber.ToString() + " and OS_SERIAL_NO <> " + selOS_SNo.ToString() + " and OS_QTY_ORIGINAL > 0 order by OS_SERIAL_NO desc";
                    res = clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
                    if (res != null && res.Rows.Count > 0 && adjQty > 0)
                    {
                        
                        foreach(DataRow dr in res.Rows)
                        {
                            // Each database row is matched to its grid row by the serial in column
                            // 1. The scan also writes txtMQty into the active row while adjQty is
                            // still positive.
                            for (idx = 0; idx < fpsModCanSlice_Sheet1.NonEmptyRowCount; idx++)
                            {
                                if(adjQty <= 0)
                                {
                                    break;
                                }
                                if (fpsModCanSlice_Sheet1.Cells[idx, 1].Text == dr["OS_SERIAL_NO"].ToString())                                    
                                {
                                    //if the quantity is grater than the adjust qty, then needs to minus the adjusted quantity from other sliced qty else 
                                    //set the qty as zero 
                                    if(clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OS_QTY_ORIGINAL"].ToString()) > adjQty)
                                    {
                                        // When the stored quantity exceeds what is left, the new
                                        // cell value is based on OS_QTY_ORIGINAL from the
                                        // database; the other branch subtracts from the cell's
                                        // current text.
                                        fpsModCanSlice_Sheet1.Cells[idx, miQTY].Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OS_QTY_ORIGINAL"].ToString()) - adjQty);
                                        adjQty = 0;
                                    }
                                    else
                                    {
                                        fpsModCanSlice_Sheet1.Cells[idx, miQTY].Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsModCanSlice_Sheet1.Cells[idx, miQTY].Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OS_QTY_ORIGINAL"].ToString()));
                                        adjQty -= clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OS_QTY_ORIGINAL"].ToString());
                                    }

                                }
                                else if (fpsModCanSlice_Sheet1.Cells[idx, 1].Text == selOS_SNo.ToString())
                                {
                                    fpsModCanSlice_Sheet1.Cells[idx, miQTY].Text = txtMQty.Text;
                                }
                            }

                            // Stops reading database rows once the whole amount has been placed.
                            if(adjQty <= 0)
                            {
                                break;
                            }
                        }
                    }                
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmModCanSliceOrder-AdjustSlicedOrders_Automatic", "Exception", ex, string.Empty);
            }
        }
    }
}
