/*
 * Generates bulk order slices on a background worker for every order in the blotter's listOfOis,
 * and reports one result row per order. bwGenerateSlices_DoWork first deletes earlier bulk-slice
 * rows from order_slicing. On the first tab it validates the PT inputs for each order and calls
 * CreatePTSlice once per selected exchange; on the second tab it calls VT_SLICE_SAVE for each
 * order. Each iteration shares form fields with those helpers (_errmsg, minoofslices, mlSliceqty,
 * _quantitySnapshot, miMinLot, freezeQuantity), so they are reset or set before each order and
 * read back into dtSliceData afterwards. bwGenerateSlices_RunWorkerCompleted then either restores
 * focus after a cancel, or binds the results and enables Send only when bulk-slice rows exist.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {

        /// <summary>
        /// These three radio buttons pick which Leave handlers DoWork replays for each order when
        /// auto-generation is off. The number-of-orders option replays the NoOrd handlers, the
        /// quantity option replays the Ord handlers, and the per-quantity option replays none.
        /// </summary>
        private RadioButtonEx rdbPTNoOrdCond;
        private RadioButtonEx rdbPTPerQtyCond;
        private RadioButtonEx rdbPTQtyCond;

        /// <summary>
        /// Function to assigning the out quantity
        /// </summary>
        /// <param name="quantity1">Quantity</param>
        /// <remarks></remarks>
        private void AssignOutQty(double quantity1)
        {
            // Any exception is logged as an error and swallowed, so a failed display update never
            // stops the slicing loop that calls this method.
            try
            {
                // DoWork calls this from the worker thread, so the call is re-sent through Invoke.
                // Invoke runs the same method synchronously on the UI thread with the same
                // quantity, and the early return stops the worker thread from also touching the
                // text box.
                if (InvokeRequired)
                {
                    Invoke(new DelAssignOutQty(AssignOutQty), new object[] { quantity1 });
                    return;
                }
                // The value is shown as double.ToString, so 500 displays as "500" and 12.5
                // displays as "12.5".
                txtOutQuantity.Text = (quantity1).ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorLog, "frmBulkOrderCreate", "AssignOutQty", ex, "", EnumCriticality.CriticCrashApp, EnumRespOutputColor.OutError, "To be decided", EnumRequestType.FILERESPONSE);
            }
        }
        /// <summary>
        /// Runs on the background worker. It fills dtSliceData with one row per order in listOfOis
        /// and sets e.Cancel to true only when validation fails before the per-order loop starts.
        /// Errors found for a single order go into that order's ErrorMsg column, and the loop moves
        /// on to the next order.
        /// </summary>
        private void bwGenerateSlices_DoWork(object sender, DoWorkEventArgs e)
        {
            long gcalccount;
            long i;
            long k;
            string str_1;
            long tot_of_sec;
            int x;
            System.DateTime fromTime;
            System.DateTime toTime;
            try
            {
                // Rows flagged OS_Bulk_Slice='Y' are removed before any slicing starts. That way
                // the count read in RunWorkerCompleted only sees rows written after this point.
                // The statement goes through GetSliceData even though it is a DELETE.
                str_1 = "DELETE FROM order_slicing where OS_Bulk_Slice='Y'";
                clsBALCommon.gobjclsorderBlotter.GetSliceData(str_1);
                bwGenerateSlices.WorkerSupportsCancellation = true;
                System.DateTime objToday = System.DateTime.Now;
                double bsePercent1 = 0;
                double nsePercent1 = 0;
                double OutQty = 0;
                // A fresh table is built on every run. Rows are later addressed as Rows[x], so the
                // row index always matches the order's index in listOfOis.
                this.dtSliceData = new DataTable();
                this.CreateDatatableStructure();
                // Index 0 is the tab holding the PT controls; index 1 holds the VT controls.
                if (tbBulkOrder.SelectedIndex == 0)
                {
                    if ((cboExchange.Text == "ALL"))
                    {
                        // With ALL selected, the run is cancelled only when both percentages are
                        // zero or empty. One non-zero percentage is enough to continue.
                        if ((txtPTNsePer.Text == "0" || txtPTNsePer.Text == string.Empty))
                        {
                            if ((txtPTBsePer.Text == "0" || txtPTBsePer.Text == string.Empty))
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(" Enter Nse/Bse percentage ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    if (chkPTAutoGen.Checked)
                    {
                        // If the auto-generation check fails, the whole run is cancelled before
                        // any order is processed, so no rows are produced.
                        if (!bw_AutoGeneration())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    fromTime = dtpPTFromTime.Value;
                    toTime = dtpPTToTime.Value;
                    objToday = System.DateTime.Now;
                    // first loop
                    for (x = 0; x < clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis.Count; x++)
                    {
                        gcalccount = x;
                        // This call is expected to queue the order's current NSE and BSE
                        // outstanding quantities. When the queue stays empty, _quantitySnapshot
                        // keeps the previous order's values, and those values are used in the
                        // subtraction below.
                        clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantityForSlicingForBulk(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x].OIB_ID);
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueBulkSlicing.Count > 0)
                        {
                            _quantitySnapshot = clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueBulkSlicing.Dequeue();
                        }
                        // Outstanding quantity is the order quantity less what is already out on
                        // both exchanges. For example, a quantity of 1000 with NseOut 300 and
                        // BseOut 200 gives an OutQty of 500.
                        OutQty = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x].Quantity - _quantitySnapshot.NseOutQuantity - _quantitySnapshot.BseOutQuantity;
                        if (cboExchange.Text == "ALL")
                        {
                            // Both percentages are read once per order, so the write-back below
                            // restores the same values on every iteration.
                            bsePercent1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBsePer.Text);
                            nsePercent1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNsePer.Text);
                        }
                        // The out quantity goes into txtOutQuantity before the Leave handlers run,
                        // so anything they derive from that box uses this order's figure.
                        AssignOutQty(OutQty);
                        // The per-order counters are reset here. minoofslices is written to the
                        // Slices column at the end of the iteration, so an order that fails
                        // validation reports 0 slices.
                        this.minoofslices = 0;
                        this.mcount = (int)gcalccount;
                        this.mbdrvlot = true;
                        _errmsg = string.Empty;
                        if ((cboExchange.Text == "ALL"))
                        {
                            // Writing the percentages back and calling both Leave handlers repeats
                            // the recalculation done when the user leaves those boxes, this time
                            // for the current order.
                            txtPTBsePer.Text = bsePercent1.ToString();
                            txtPTNsePer.Text = nsePercent1.ToString();
                            this.txtPTBsePer_Leave(this, new System.EventArgs());
                            this.txtPTNsePer_Leave(this, new System.EventArgs());
                        }
                        if ((chkPTAutoGen.Checked == false))
                        {
                            // The selected condition decides which pair of Leave handlers
                            // recomputes the quantity fields. For per-quantity, nothing is
                            // replayed and the fields keep their current values.
                            if (rdbPTNoOrdCond.Checked)
                            {
                                txtPTNoOrdNSE_Leave_1(this, new System.EventArgs());
                                this.txtPTNoOrdBSE_Leave_1(this, new System.EventArgs());
                            }
                            else if (rdbPTQtyCond.Checked)
                            {
                                this.txtPTOrdBSE_Leave_1(this, new System.EventArgs());
                                this.txtPTOrdNSE_Leave_1(this, new System.EventArgs());
                            }
                            else if (rdbPTPerQtyCond.Checked)
                            {
                            }
                        }
                        bool skipRow = false;
                        if (chkPTAutoGen.Checked)
                        {
                            // In auto mode, DoPTAutoGenerate may queue a validity flag. If a false
                            // flag is dequeued, the order is skipped but mbdrvlot is reset to true
                            // for the next order. The skipped order still gets its row below.
                            this.DoPTAutoGenerate();
                            if (mobjIsValid.Count > 0)
                            {
                                mbdrvlot = mobjIsValid.Dequeue();
                            }
                            if (mbdrvlot == false)
                            {
                                mbdrvlot = true;
                                skipRow = true;
                            }
                        }
                        if (!skipRow)
                        {
                            // am holds the exchange-adjusted current time when one exchange is
                            // chosen. pm (NSE) and nm (BSE) hold it when ALL is chosen. Any of
                            // them not set stays at DateTime's default.
                            System.DateTime am = default(System.DateTime);
                            System.DateTime pm = default(System.DateTime);
                            System.DateTime nm = default(System.DateTime);
                            if (cboExchange.Text != "ALL")
                            {
                                // The ExchUserDetail index is chosen by exchange and instrument.
                                // NSE EQUITY uses 0 and NSE other instruments use 1. BSE
                                // non-EQUITY uses 5. Anything else, which includes BSE EQUITY,
                                // uses 4. The offset is added in seconds to the current time.
                                if ((cboExchange.Text == "NSE" && txtInstrument.Text == "EQUITY"))
                                {
                                    am = objToday.AddSeconds(ExchUserDetail[0].ExchOffset);
                                }
                                else if ((cboExchange.Text == "NSE" && txtInstrument.Text != "EQUITY"))
                                {
                                    am = objToday.AddSeconds(ExchUserDetail[1].ExchOffset);
                                }
                                else if (cboExchange.Text == "BSE" && txtInstrument.Text != "EQUITY")
                                {
                                    am = objToday.AddSeconds(ExchUserDetail[5].ExchOffset);
                                }
                                else
                                {
                                    am = objToday.AddSeconds(ExchUserDetail[4].ExchOffset);
                                }
                            }

                            else
                            {
                                // For ALL, the same index pairs are used: 0 and 4 for EQUITY, and
                                // 1 and 5 otherwise.
                                if ((txtInstrument.Text == "EQUITY"))
                                {
                                    pm = objToday.AddSeconds(ExchUserDetail[0].ExchOffset);
                                    nm = objToday.AddSeconds(ExchUserDetail[4].ExchOffset);
                                }
                                else
                                {
                                    pm = objToday.AddSeconds(ExchUserDetail[1].ExchOffset);
                                    nm = objToday.AddSeconds(ExchUserDetail[5].ExchOffset);
                                }
                            }
                            // Only the first check that fails sets _errmsg. Every NSE check ends
                            // with "!= BSE", and every BSE check ends with "!= NSE", so choosing
                            // one exchange disables the other exchange's checks. For example, with
                            // BSE chosen, a blank NSE quantity is ignored.
                            if ((double.TryParse(txtPTOrdNSE.Text, out double io)) == false & cboExchange.Text != "BSE")
                            {
                                _errmsg = "Invalid NSE quantity";
                            }
                            else if ((double.TryParse(txtPTOrdBSE.Text, out double n)) == false & cboExchange.Text != "NSE")
                            {
                                _errmsg = "Invalid BSE quantity";
                            }
                            else if (txtPTOrdNSE.Text == "0" & cboExchange.Text != "BSE")
                            {
                                _errmsg = "NSE quantity is zero";
                            }
                            else if (txtPTOrdBSE.Text == "0" & cboExchange.Text != "NSE")
                            {
                                _errmsg = "BSE quantity is zero";
                            }
                            else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdNSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNseQty.Text) & cboExchange.Text != "BSE"))
                            {
                                _errmsg = "NSE quantity is greater than outstanding qty";
                            }
                            else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTOrdBSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBseQty.Text) & cboExchange.Text != "NSE"))
                            {
                                _errmsg = "BSE quantity is greater than outstanding qty";
                            }
                            else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTPerNSE.Text) > 100 & (cboExchange.Text != "BSE")))
                            {
                                _errmsg = "Invalid NSE percentage";
                            }
                            else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTPerBSE.Text) > 100d & cboExchange.Text != "NSE"))
                            {
                                _errmsg = "Invalid BSE percentage";
                            }
                            else if (txtPTNoOrdNSE.Text == string.Empty && cboExchange.Text != "BSE")
                            {
                                _errmsg = "Invalid NSE quantity";
                            }
                            else if (txtPTNoOrdBSE.Text == string.Empty && cboExchange.Text != "NSE")
                            {
                                _errmsg = "Invalid BSE quantity";
                            }
                            else if ((double.TryParse(txtPTNoOrdNSE.Text, out double co)) == false & cboExchange.Text != "BSE")
                            {
                                _errmsg = "Invalid NSE no. of orders";
                            }
                            else if ((double.TryParse(txtPTNoOrdBSE.Text, out double cm)) == false & cboExchange.Text != "NSE")
                            {
                                _errmsg = "Invalid BSE no. of orders";
                            }
                            else if (txtPTNoOrdNSE.Text == "0" & cboExchange.Text != "BSE")
                            {
                                _errmsg = "NSE no. of orders cannot be zero";
                            }
                            else if (txtPTNoOrdBSE.Text == "0" & cboExchange.Text != "NSE")
                            {
                                _errmsg = "BSE no. of orders cannot be zero";
                            }
                            else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNoOrdNSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNseQty.Text) & cboExchange.Text != "BSE"))
                            {
                                _errmsg = "NSE no. of orders cannot be greater than NSE qty";
                            }
                            else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTNoOrdBSE.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTBseQty.Text) & cboExchange.Text != "NSE"))
                            {
                                _errmsg = "BSE no. of orders cannot be greater than BSE qty";
                            }
                            else if (dtpPTFromTime.Value.ToString(_timeStringFormat) == string.Empty)
                            {
                                _errmsg = "From time cannot be blank";
                            }
                            else
                            {
                                bool timeValid;
                                // && stops at the first failing time check, so later checks do not
                                // run. If any check fails, no slice is made and _errmsg keeps
                                // whatever value it holds at that point.
                                if (cboExchange.Text != "ALL")
                                {
                                    timeValid = CheckTime(am, cboExchange.Text) && CheckFromTime(cboExchange.Text);
                                }
                                else
                                {
                                    timeValid = CheckTime(pm, "NSE") && CheckTime(nm, "BSE") && CheckFromTime("NSE") && CheckFromTime("BSE");
                                }
                                if (timeValid)
                                {
                                    if ((txtPTTimeInt.Text == ""))
                                    {
                                        _errmsg = "Time interval cannot be blank";
                                    }
                                    else
                                    {
                                        double start_time = 0;
                                        // start_time only serves to test that the interval parses
                                        // as a number. The seconds are worked out separately
                                        // further down.
                                        if ((double.TryParse(txtPTTimeInt.Text, out start_time) == false))
                                        {
                                            _errmsg = "Invalid Time interval";
                                        }
                                        else
                                        {
                                            long fifadd = 0; long sifadd = 0;
                                            // fifadd is calculated only when NSE is involved. For
                                            // BSE alone it stays 0, and the "!= BSE" part keeps
                                            // the limit test below from firing.
                                            if (cboExchange.Text != "BSE")
                                                fifadd = CalculateMaxNoOfSlice("NSE");
                                            if (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdNSE.Text) > fifadd & cboExchange.Text != "BSE")
                                            {
                                                // A maximum of zero or less means the window before
                                                // the NSE slice end time is too short for even one
                                                // slice. In that case a different message is shown
                                                // from the plain limit message.
                                                if (fifadd <= 0)
                                                {
                                                    _errmsg = "Minimum difference in From Time and NSE Slice End Time in Preferences should be of 15 Sec";
                                                }
                                                else
                                                {
                                                    _errmsg = "Cannot be sliced in to more than " + fifadd.ToString() + " orders @ NSE";
                                                }
                                            }
                                            else
                                            {
                                                // The BSE maximum is worked out only after NSE
                                                // passes or is not involved, and only when BSE is
                                                // involved. The same zero-or-less rule applies.
                                                if (cboExchange.Text != "NSE")
                                                    sifadd = CalculateMaxNoOfSlice("BSE");
                                                if (clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNoOrdBSE.Text) > sifadd & cboExchange.Text != "NSE")
                                                {
                                                    if (sifadd <= 0)
                                                    {
                                                        _errmsg = "Minimum difference in From Time and BSE Slice End Time in Preferences should be of 15 Sec";
                                                    }
                                                    else
                                                    {
                                                        _errmsg = "Cannot be sliced in to more than " + sifadd.ToString() + " orders @ BSE";
                                                    }
                                                }
                                                else
                                                {
                                                    bool canSlice = true;
                                                    // These end-time checks run only in auto-generation
                                                    // mode. For manual slicing, the to-time is not
                                                    // validated here.
                                                    if (chkPTAutoGen.Checked)
                                                    {
                                                        // A to-time that formats to _defaultTime is treated
                                                        // as not entered.
                                                        if ((dtpPTToTime.Value.ToString(_timeStringFormat) == _defaultTime))
                                                        {
                                                            _errmsg = "End Time cannot be blank";
                                                            canSlice = false;
                                                        }
                                                        else if ((toTime <= fromTime))
                                                        {
                                                            _errmsg = "To time cannot be less than From time";
                                                            canSlice = false;
                                                        }
                                                        else if ((toTime <= System.DateTime.Now))
                                                        {
                                                            _errmsg = "To time cannot be less than or Equal to current time";
                                                            canSlice = false;
                                                        }
                                                    }

                                                    if (canSlice)
                                                    {
                                                        if ((txtPTTimeInt.Text == "0"))
                                                        {
                                                            _errmsg = "Time interval cannot be zero";
                                                        }
                                                        else if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTTimeInt.Text) > 300))
                                                        {
                                                            _errmsg = "Time interval cannot be greater than 300 minutes";
                                                        }
                                                        else
                                                        {
                                                            // The code treats the value returned by
                                                            // Search_Decimal as the one-based position of the
                                                            // point. Mid therefore takes the digits after it,
                                                            // and those seconds must divide by 15. For example,
                                                            // "1.45" passes, while "1.40" fails because 40 % 15
                                                            // = 10. An interval with no point skips this check.
                                                            if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1))
                                                            {
                                                                if ((clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) + 1)) % 15 != 0))
                                                                {
                                                                    _errmsg = "Time interval should be a multiple of 15 secs";
                                                                    canSlice = false;
                                                                }
                                                                else
                                                                {
                                                                    // A seconds part that passes clears any earlier
                                                                    // message.
                                                                    _errmsg = "";
                                                                }
                                                            }
                                                            // The interval is turned into total seconds only in
                                                            // auto mode, so it can be compared with the window
                                                            // between the from-time and the to-time.
                                                            if (canSlice && chkPTAutoGen.Checked)
                                                            {
                                                                string intervalPart;
                                                                if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1))
                                                                {
                                                                    i = 0;
                                                                    k = 0;
                                                                    // Substring from the one-based point position starts
                                                                    // just after the point. For "2.30" this gives "30",
                                                                    // so i = 30.
                                                                    intervalPart = txtPTTimeInt.Text.Substring(clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                                                    i = clsBALCommon.gobjclsFunction.ConvertToLong(intervalPart);
                                                                    // A point in first position, as in ".45", means
                                                                    // there are no minute digits, so k = 0.
                                                                    if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1))
                                                                    {
                                                                        k = 0;
                                                                    }
                                                                    else
                                                                    {
                                                                        // The minute digits are the characters before the
                                                                        // point. For "2.30" this gives "2", so k = 2 and
                                                                        // tot_of_sec = 2 * 60 + 30 = 150.
                                                                        intervalPart = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                                                        k = clsBALCommon.gobjclsFunction.ConvertToLong(intervalPart);
                                                                    }
                                                                    tot_of_sec = k * 60 + i;
                                                                }
                                                                else
                                                                {
                                                                    // With no point, the whole value is minutes. For
                                                                    // example, "5" gives 300 seconds.
                                                                    tot_of_sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                                                                }

                                                                // DateDiff returns the seconds between the two
                                                                // formatted times. For example, 10:00:00 to 10:02:00
                                                                // gives 120, so an interval of "2.30" (150 seconds)
                                                                // is rejected.
                                                                if (tot_of_sec > DateAndTime.DateDiff("s", dtpPTFromTime.Value.ToString(_timeStringFormat), dtpPTToTime.Value.ToString(_timeStringFormat)))
                                                                {
                                                                    _errmsg = "Time interval is greater than time difference";
                                                                    canSlice = false;
                                                                }
                                                            }
                                                            if (canSlice)
                                                            {
                                                                // The lot size and freeze quantity are set from the
                                                                // current order just before CreatePTSlice runs.
                                                                // EQUITY orders keep a freeze quantity of zero, and
                                                                // mbClear is reset for each order.
                                                                freezeQuantity = 0;
                                                                mbClear = false;
                                                                miMinLot = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x].LotSize;
                                                                if (txtInstrument.Text != "EQUITY")
                                                                {
                                                                    freezeQuantity = clsBALCommon.gobjclsFunction.ConvertToLong(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x].FreezeQty.ToString());
                                                                }
                                                                if (cboExchange.Text == "NSE")
                                                                {
                                                                    CreatePTSlice("NSE", x);
                                                                }
                                                                else if (cboExchange.Text == "BSE")
                                                                {
                                                                    CreatePTSlice("BSE", x);

                                                                }
                                                                else
                                                                {
                                                                    // With ALL chosen, NSE is sliced before BSE for the
                                                                    // same order.
                                                                    CreatePTSlice("NSE", x);
                                                                    CreatePTSlice("BSE", x);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The row is added whether the order sliced, failed validation or was
                        // skipped. Row x therefore always belongs to listOfOis[x].
                        dtSliceData.Rows.Add();
                        dtSliceData.Rows[x][col_OINUMBER] = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x].OIB_ID.ToString();
                        dtSliceData.Rows[x][col_SLICES] = minoofslices.ToString();
                        // mlSliceqty is whatever the slicing helpers built up for this order. It
                        // is cleared right after it is written, so the next order starts from
                        // zero.
                        dtSliceData.Rows[x][col_QUANTITY] = mlSliceqty.ToString();
                        dtSliceData.Rows[x][col_ERRORMSG] = _errmsg;
                        mlSliceqty = 0;
                    }
                }

                else if (tbBulkOrder.SelectedIndex == 1)
                {

                    // For the VT tab, validation runs once for all orders. If it fails, the run is
                    // cancelled and no rows are written.
                    if (bw_ValidateVTOrder())
                    {
                        for (x = 0; x < clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis.Count; x++)
                        {
                            _errmsg = "";
                            // The VT path shows the full order quantity, not the outstanding
                            // quantity used on the PT tab.
                            AssignOutQty(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x].Quantity);
                            // VT_SLICE_SAVE reports problems through _errmsg, which is cleared
                            // above so one order's error is not carried into the next order's row.
                            VT_SLICE_SAVE(x);
                            dtSliceData.Rows.Add();
                            dtSliceData.Rows[x][col_OINUMBER] = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x].OIB_ID.ToString();
                            // VT rows show "--" for slices and leave the quantity column unset.
                            dtSliceData.Rows[x][col_SLICES] = "--";
                            dtSliceData.Rows[x][col_ERRORMSG] = _errmsg;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // Reaching here means the run completed. Per-order failures are reported in the
                // ErrorMsg column rather than by cancelling.
                e.Cancel = false;
                return;
            }
            catch (Exception ex)
            {
                // The panel is re-enabled here so the form stays usable after an exception.
                // e.Cancel keeps its value, which is false unless it was set before the failure.
                pnlFrmComponent.Enabled = true;
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorLog, "", " btnGenerate_Click", ex, "", default(EnumCriticality), EnumRespOutputColor.OutError, System.DateTime.Now.ToString(), EnumRequestType.FILERESPONSE);
            }
        }

        /// <summary>
        /// Runs after DoWork on the UI thread. A cancelled run clears the grid and resets the
        /// control named in mobjControlToFocus. A completed run binds the results and enables Send
        /// only when bulk-slice rows now exist in order_slicing.
        /// </summary>
        private void bwGenerateSlices_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                string str_1;
                DataTable dt;
                // The panel is re-enabled on both the cancelled and completed paths.
                pnlFrmComponent.Enabled = true;
                if ((e.Cancelled))
                {
                    btnGenerate.Enabled = true;
                    // The cell range covers the whole sheet, from cell 0,0 to the last row and
                    // last column, so every earlier result is blanked after a cancel.
                    fpsMainSheet.Cells[0, 0, fpsMainSheet.Rows.Count - 1, fpsMainSheet.Columns.Count - 1].ResetText();
                    // The control recorded in mobjControlToFocus is cleared and focused. The two
                    // combo boxes only get focus and keep their selection. Any value without a
                    // case is left as it is.
                    switch (mobjControlToFocus)
                    {
                        case CntrlToFocus.txtPTTimeInt:
                            txtPTTimeInt.Text = "";
                            txtPTTimeInt.Focus();
                            break;
                        case CntrlToFocus.dtpPTFromTime:
                            // Convert.ToDateTime with only a time gives midnight of the current
                            // date, which resets the picker.
                            dtpPTFromTime.Value = System.Convert.ToDateTime("00:00:00");
                            dtpPTFromTime.Focus();
                            break;
                        case CntrlToFocus.dtpPTToTime:
                            dtpPTToTime.Value = System.Convert.ToDateTime("00:00:00");
                            dtpPTToTime.Focus();
                            break;
                        case CntrlToFocus.txtVTIncQuntity:
                            txtVTIncQuntity.Text = "";
                            txtVTIncQuntity.Focus();
                            break;
                        case CntrlToFocus.txtVTIntMin:
                            txtVTIntMin.Text = "";
                            txtVTIntMin.Focus();
                            break;
                        case CntrlToFocus.cboVTExchForBaseVol:
                            cboVTExchForBaseVol.Focus();
                            break;
                        case CntrlToFocus.cboVTExchForSend:
                            cboVTExchForSend.Focus();
                            break;
                    }
                    return;
                }
                // The grid is rebound only when rows exist, so an empty result leaves the previous
                // grid contents in place.
                if ((dtSliceData is object && dtSliceData.Rows.Count > 0))
                {
                    fpsMainSheet.DataSource = this.dtSliceData;
                    // Each tab loads its own saved column layout, because the two tabs fill
                    // different columns.
                    if (tbBulkOrder.SelectedIndex == 0)
                    {
                        SettingsManager.LoadFarPointColumnSettting(fpsMainSheet, "BULKORDCREATE1");
                    }
                    else if (tbBulkOrder.SelectedIndex == 1)
                    {
                        SettingsManager.LoadFarPointColumnSettting(fpsMainSheet, "BULKORDCREATE");
                    }
                }

                // Send is enabled only when rows flagged 'Y' exist. Earlier flagged rows were
                // deleted at the start of DoWork, so this count reflects rows written during this
                // run.
                str_1 = "select count(*) from order_slicing where OS_BULK_SLICE='Y'";
                dt = clsBALCommon.gobjclsorderBlotter.GetSliceData(str_1);
                if (dt is object && dt.Rows.Count > 0)
                {
                    // The count comes back as text in the first cell. Any value above zero enables
                    // Send and moves focus to it.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0][0].ToString()) > 0.0d)
                    {
                        btnSend.Enabled = true;
                        btnSend.Focus();
                    }
                    else
                    {
                        btnSend.Enabled = false;
                    }
                }
                // Generate is enabled again only on the completed path here. The cancelled path
                // has already enabled it.
                btnGenerate.Enabled = true;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and the panel is enabled again so the form does
                // not stay locked.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorLog, "frmBulkOrderCreate", "bwGenerateSlices_RunWorkerCompleted", ex, "", EnumCriticality.CriticCrashApp, EnumRespOutputColor.OutError, "To be decided", EnumRequestType.FILERESPONSE);
                pnlFrmComponent.Enabled = true;
            }
        }
    }
}
