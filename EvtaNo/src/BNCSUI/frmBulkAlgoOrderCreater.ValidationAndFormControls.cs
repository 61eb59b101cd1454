/*
 * Checks and fills in bulk algo order parameters for the POV, TWAP and ICEBERG strategies, and
 * handles algo reject replies for the same form. SetBulkAlgoFormControls sets the form caption to
 * the strategy name and loads preference values into that strategy's controls. InitialValidations
 * later branches on that same caption, so it gives the intended checks only after the caption has
 * been set. Every failed check writes lblErrorMsg, moves focus to the offending control and
 * returns false at the first failure. The reject handler moves socket data onto the UI thread,
 * parses a response structure, shows and broadcasts the reason, and re-enables the form.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {
        #region User Define Function

        /// <summary>
        /// initialValidations.
        /// </summary>   
        private bool InitialValidations()
        {
            // These locals are shared by all branches and the common time checks;
            // DateTime.TryParse leaves them at DateTime.MinValue when parsing fails, and the
            // return values are never checked.
            DateTime stTime;
            DateTime endTime;
            DateTime cEndTime;
            DateTime serverenttime;

            string serverENDTime = string.Empty;

            // The branch is picked by exact caption text; a caption other than POV, TWAP or
            // ICEBERG skips to the common time checks below.
            if (this.Text == "POV")
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVSliceInterval.Text) == 0)
                {
                    lblErrorMsg.Text = "Slice Interval can not be zero or blank";
                    txtPOVSliceInterval.SelectAll();
                    txtPOVSliceInterval.Focus();
                    return false;
                }
                // Only an empty string fails here; whitespace or a zero value passes this check.
                if (txtPOVBulkTrdQtyToBeExcluded.Text == string.Empty)
                {
                    lblErrorMsg.Text = "Bulk trade cannot to be excluded cannot be blank";
                    txtPOVBulkTrdQtyToBeExcluded.SelectAll();
                    txtPOVBulkTrdQtyToBeExcluded.Focus();
                    return false;
                }
                // The time fields hold only a time, so both parse to today's date. The span is
                // reduced to seconds from its Hours, Minutes and Seconds parts, ignoring Days.
                // Example: start 09:15:00, end 10:20:30 gives 1*3600 + 5*60 + 30 = 3930 seconds.
                DateTime.TryParse(dtStartTime.Text, out stTime);
                DateTime.TryParse(dtEndTime.Text, out endTime);
                TimeSpan dttDiff = endTime - stTime;
                int intHour = dttDiff.Hours * 3600;
                int intMin = dttDiff.Minutes * 60;
                int intSec = dttDiff.Seconds;
                intSec = intHour + intMin + intSec;

                // If end is before start, every part of the span is negative, so the total is
                // negative and any nonzero slice interval fails this check.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text) != 0 && intSec < clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text))
                {
                    lblErrorMsg.Text = "Slice interval is greater than Start/End Time difference";
                    dtEndTime.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVTargetPerVolume.Text) == 0)
                {
                    lblErrorMsg.Text = "Target% Volume can not be zero or blank";
                    txtPOVTargetPerVolume.SelectAll();
                    txtPOVTargetPerVolume.Focus();
                    return false;
                }
                // The monitoring interval must be strictly below slice interval minus randomness.
                // Example: slice 60 and randomness 10 give 50, so 50 fails here, 51 fails the next
                // check and 49 passes. The randomness text is read even when its box has been
                // hidden.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVAggressionMonitoringInterval.Text) == (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text)))
                {
                    lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                    // The checkbox is ticked only when it is not already ticked, and this happens
                    // before focus moves to the monitoring-interval box.
                    if (!chkNonMandatory.Checked)
                        chkNonMandatory.Checked = true;

                    txtPOVAggressionMonitoringInterval.SelectAll();
                    txtPOVAggressionMonitoringInterval.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVAggressionMonitoringInterval.Text) > (clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text)))
                {
                    lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater to diff. of Slice Interval && Time Randomness";
                    if (!chkNonMandatory.Checked)
                        chkNonMandatory.Checked = true;
                    txtPOVAggressionMonitoringInterval.SelectAll();
                    txtPOVAggressionMonitoringInterval.Focus();
                    return false;
                }
            }
            else if (this.Text == "TWAP")
            {
                // TWAP checks the bulk-exclusion box before the slice interval, which is the
                // reverse of the POV order.
                if (txtTWAPBulkTrdQtyToBeExcluded.Text == string.Empty)
                {

                    lblErrorMsg.Text = "Bulk trade cannot to be excluded cannot be blank";
                    txtTWAPBulkTrdQtyToBeExcluded.SelectAll();
                    txtTWAPBulkTrdQtyToBeExcluded.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPSliceInterval.Text) == 0)
                {
                    lblErrorMsg.Text = "Slice Interval can not be zero or blank";
                    txtTWAPSliceInterval.SelectAll();
                    txtTWAPSliceInterval.Focus();
                    return false;
                }
                // This check runs only when both values are nonzero. Example: slice 30 with
                // randomness 31 fails here, and randomness 30 fails the equality check that
                // follows.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text) != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text) > clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text))
                {
                    lblErrorMsg.Text = "Randomness can not be greater than Slice Interval";
                    txtTWAPRandomness.SelectAll();
                    txtTWAPRandomness.Focus();
                    return false;
                }
                // Both sides are compared as integers, so text that converts to the same int
                // counts as equal.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text) == clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text))
                {
                    lblErrorMsg.Text = "Randomness can not be same as Slice Interval";
                    txtTWAPRandomness.SelectAll();
                    txtTWAPRandomness.Focus();
                    return false;
                }


                // This uses the same seconds arithmetic as the POV branch, so it also ignores
                // whole days and goes negative when end is before start.
                DateTime.TryParse(dtStartTime.Text, out stTime);
                DateTime.TryParse(dtEndTime.Text, out endTime);
                TimeSpan dttDiff = endTime - stTime;
                int intHour = dttDiff.Hours * 3600;
                int intMin = dttDiff.Minutes * 60;
                int intSec = dttDiff.Seconds;
                intSec = intHour + intMin + intSec;

                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) != 0 && intSec < clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text))
                {
                    lblErrorMsg.Text = "Slice interval is greater than Start/End Time difference";
                    dtEndTime.Focus();
                    return false;
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxPerVolume.Text) == 0)
                {
                    lblErrorMsg.Text = "Max% Volume can not be zero or blank";
                    txtTWAPMaxPerVolume.SelectAll();
                    txtTWAPMaxPerVolume.Focus();
                    return false;
                }
                // As in POV, the monitoring interval must end up strictly below slice interval
                // minus randomness.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPAggressionMonitoringInterval.Text) == (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text)))
                {
                    lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                    if (!chkNonMandatory.Checked)
                        chkNonMandatory.Checked = true;
                    txtTWAPAggressionMonitoringInterval.SelectAll();
                    txtTWAPAggressionMonitoringInterval.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPAggressionMonitoringInterval.Text) > (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text)))
                {
                    lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater to diff. of Slice Interval && Time Randomness";
                    if (!chkNonMandatory.Checked)
                        chkNonMandatory.Checked = true;
                    txtTWAPAggressionMonitoringInterval.SelectAll();
                    txtTWAPAggressionMonitoringInterval.Focus();
                    return false;
                }
            }
            else if (this.Text == "ICEBERG")
            {
                // The message mentions zero, but only an empty box fails here.
                if (txtICEBERGBulkTrdQtyToBeExcluded.Text == string.Empty)
                {
                    lblErrorMsg.Text = "Bulk trade cannot to be excluded cannot be zero or blank";
                    txtICEBERGBulkTrdQtyToBeExcluded.SelectAll();
                    txtICEBERGBulkTrdQtyToBeExcluded.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text) == 0)
                {
                    lblErrorMsg.Text = "Please enter either Max Order Percentage";
                    txtIcebergMaxOrderQtyPer.SelectAll();
                    txtIcebergMaxOrderQtyPer.Focus();
                    return false;
                }
                // These checks apply only when quantity randomness is ticked. The minimum must
                // then be nonzero and strictly below the max percentage. Example: with max 20, a
                // minimum of 25 fails the first check, 20 fails the second and 0 fails the third.
                if (chkIcebergRandomnessFlag.Checked)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text))
                    {
                        lblErrorMsg.Text = "Min Disclosed Qty(%) can not be greater than Max Disclosed Qty(%)";
                        txtIcebergMinDisclosedQty.SelectAll();
                        txtIcebergMinDisclosedQty.Focus();
                        return false;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) == clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text))
                    {
                        lblErrorMsg.Text = "Min Disclosed Qty(%) can not be same as Max Disclosed Qty(%)";
                        txtIcebergMinDisclosedQty.SelectAll();
                        txtIcebergMinDisclosedQty.Focus();
                        return false;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) == 0)
                    {
                        lblErrorMsg.Text = "Min Disclosed Qty(%) can not be zero or blank when Randomness is ticked";
                        txtIcebergMinDisclosedQty.SelectAll();
                        txtIcebergMinDisclosedQty.Focus();
                        return false;
                    }
                }
                // For ICEBERG the slice interval is optional and is compared with the start/end
                // span only when it converts to a nonzero int.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergSliceInterval.Text) != 0)
                {
                    DateTime.TryParse(dtStartTime.Text, out stTime);
                    DateTime.TryParse(dtEndTime.Text, out endTime);
                    TimeSpan dttDiff = endTime - stTime;
                    int intHour = dttDiff.Hours * 3600;
                    int intMin = dttDiff.Minutes * 60;
                    int intSec = dttDiff.Seconds;
                    intSec = intHour + intMin + intSec;

                    if (clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergSliceInterval.Text) > intSec)
                    {
                        lblErrorMsg.Text = "Slice interval is greater than" + Environment.NewLine + "Start/End Time difference";
                        dtEndTime.Focus();
                        return false;
                    }
                }

                // The preference loader shows a zero max volume as blank, so this forces the user
                // to type a value.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxPerVolume.Text) == 0)
                {
                    lblErrorMsg.Text = "Max% Volume can not be zero or blank";
                    txtIcebergMaxPerVolume.SelectAll();
                    txtIcebergMaxPerVolume.Focus();
                    return false;
                }
            }


            // The checks from here on apply to every caption. The preference end time comes from a
            // shared variable and is parsed as a time of day.
            serverENDTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
            DateTime.TryParse(dtEndTime.Text, out endTime);
            DateTime.TryParse(serverENDTime, out cEndTime);
            DateTime.TryParse(dtStartTime.Text, out stTime);
            // Current time is shifted by the exchange offset in seconds from the first
            // ExchUserDetail entry, so that list needs at least one entry. It is then formatted as
            // hh:mm:ss tt and parsed again, which drops the date so it compares with the time-only
            // fields on today's date.
            DateTime.TryParse(Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Second, clsVariables.ExchUserDetail[0].ExchOffset, DateTime.Now).ToString("hh:mm:ss tt"), out serverenttime);

            // DateDiff(Second, a, b) gives b minus a in seconds; a negative value means the chosen
            // end is later than the preference end time.
            if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, endTime, cEndTime) < 0)
            {
                lblErrorMsg.Text = "End Time can not be greater" + Environment.NewLine + "than the End Time set in Prefrences";
                dtEndTime.Focus();
                return false;
            }
            // A positive value means the current exchange time is already past the chosen end
            // time.
            if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, endTime, serverenttime) > 0)
            {
                lblErrorMsg.Text = "End Time can not be lesser than the Current Time";
                dtEndTime.Focus();
                return false;
            }
            // Equal start and end fall through to the next check, which rejects a zero-length
            // window with its own message.
            if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, stTime, endTime) < 0)
            {
                lblErrorMsg.Text = "Start Time can not be greater than End Time";
                dtStartTime.Focus();
                return false;
            }
            if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, stTime, endTime) == 0)
            {
                lblErrorMsg.Text = "End Time can not be same as Start Time";
                dtEndTime.Focus();
                return false;
            }

            // Only when the send button shows "&Send", a start time earlier than the current
            // exchange time ticks the roll-over box instead of failing, and validation still
            // returns true.
            if (btnSend.Text == "&Send")
            {
                if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, serverenttime, stTime) < 0)
                {
                    chkRollOverTime.Checked = true;
                }
            }


            return true;
        }


        /// <summary>
        /// Unloads form.
        /// </summary>
        public void UnloadForm()
        {
            // The timer is disabled before _timeFormat is disposed and the form closes.
            tmr_Unload.Enabled = false;
            _timeFormat.Dispose();
            Close();
        }


        /// <summary>
        /// Sets control state and current time for the strategy, then sets the caption that
        /// InitialValidations branches on and fills that strategy's fields from preferences. An
        /// unmatched strategy name leaves the caption unchanged but still fills the BSE and NSE
        /// boxes. Exceptions are logged and swallowed, so the form can be left partly filled.
        /// </summary>
        public void SetBulkAlgoFormControls(string AlgoStrategies)
        {
            try
            {

                EnableDisableControls(AlgoStrategies);
                PopulateCurrentTime(AlgoStrategies);
                if (AlgoStrategies == "POV")
                {

                    this.Text = AlgoStrategies;
                    lblAlgoOrderCreator.Text = AlgoStrategies;

                    gbPOVNonMandatory.Enabled = false;
                    txtPOVSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_sliceint.ToString();
                    cboPOVAggressiveness.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo0_aggres;
                    cboPOVRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_aggres;
                    txtPOVAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_autoaggres.ToString();
                    txtPOVBulkTrdQtyToBeExcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_bulk_algo.ToString();
                    // The preference max order quantity is used only when its unit is exactly
                    // "Per" (case-sensitive); any other unit shows 100.
                    if (clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_maxorderqty == "Per")
                        txtPOVMaxOrderQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty.ToString();
                    else
                        txtPOVMaxOrderQty.Text = "100";
                    // A zero preference shows as blank so the Target% Volume check in validation
                    // asks the user for a value.
                    txtPOVTargetPerVolume.Text = (clsBALCommon.gobjclsVariable.pro_algopre_pov_tarpervol == 0) ? string.Empty : clsBALCommon.gobjclsVariable.pro_algopre_pov_tarpervol.ToString();
                    chkPOVRandomness.Checked = (clsBALCommon.gobjclsVariable.pro_algopre_pov_chk_timeran == 1) ? true : false;
                    // When randomness is unticked the box is hidden and its text is not set, but
                    // the validation arithmetic still reads whatever text it holds.
                    if (chkPOVRandomness.Checked)
                        txtPOVRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_ran.ToString();
                    else
                        txtPOVRandomness.Visible = false;
                    txtPOVMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_mktprotpct.ToString();
                    cboPOVVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_volatexch.ToString();
                }
                if (AlgoStrategies == "TWAP")
                {
                    this.Text = AlgoStrategies;
                    lblAlgoOrderCreator.Text = AlgoStrategies;
                    gbTWAPNonMandatory.Enabled = false;
                    txtTWAPBulkTrdQtyToBeExcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_bulk_algo.ToString();
                    // The TWAP aggression preference goes into a member field, not into a control.
                    TWAPAggression = clsBALCommon.gobjclsVariable.pro_algopre_twap_aggres.ToString();
                    txtTWAPSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_sliceint.ToString();
                    txtTWAPMaxPerVolume.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_maxpervol.ToString();
                    txtTWAPMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_maxorderqty.ToString();
                    txtTWAPAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_autoaggres.ToString();
                    cboTWAPRefPriceType.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricetype;
                    cboTWAPRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricelevel;
                    chkTWAPRandomness.Checked = (clsBALCommon.gobjclsVariable.pro_algopre_twap_chk_timeran == 1) ? true : false;
                    if (chkTWAPRandomness.Checked)
                        txtTWAPRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_ran.ToString();
                    else
                        txtTWAPRandomness.Visible = false;
                    txtTWAPMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_mktprotpct.ToString();
                    cboTWAPVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_volatexch.ToString();
                }
                if (AlgoStrategies == "ICEBERG")
                {
                    this.Text = AlgoStrategies;
                    lblAlgoOrderCreator.Text = AlgoStrategies;

                    gbIcebergNonMandatory.Enabled = false;
                    cboIcebergRefPriceType.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricetype;
                    cboIcebergRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricelevel;
                    txtIcebergSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_sliceint.ToString();
                    txtIcebergAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_autoaggres.ToString();
                    chkIcebergRandomnessFlag.Checked = (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_chk_qtyran == 1) ? true : false;
                    txtICEBERGBulkTrdQtyToBeExcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_bulk_algo.ToString();
                    // The unit comparison here uppercases the preference first, so any casing of
                    // "per" uses the stored value; any other unit falls back to 100.
                    if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_maxundisclosedqty.ToUpper() == "PER")
                        txtIcebergMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty.ToString();
                    else
                        txtIcebergMaxOrderQtyPer.Text = "100";
                    if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_minundisclosedqty.ToUpper() == "PER")
                        txtIcebergMinDisclosedQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty.ToString();
                    else
                        txtIcebergMinDisclosedQty.Text = "100";
                    txtIcebergMaxPerVolume.Text = (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxpervol == 0) ? string.Empty : clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxpervol.ToString();
                    txtIcebergMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_mktprotpct.ToString();
                    cboIcebergVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_volatexch.ToString();
                }
                // These two boxes are filled for every strategy name, including unmatched ones.
                txtBSE.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_bse.ToString();
                txtNSE.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_nse.ToString();
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmBulkAlgoOrderCreator - " + nameof(SetBulkAlgoFormControls), "frmBulkAlgoOrderCreator - " + nameof(SetBulkAlgoFormControls), ex);
            }

        }

        /// <summary>
        /// The strategy argument is not used; the OI numbers and available quantities go straight
        /// to PopulateBulkArray.
        /// </summary>
        public void PopulateData(List<double> OINumber, Dictionary<double, double> avaiableQty, string AlgoStrategies)
        {
            PopulateBulkArray(OINumber, avaiableQty);
        }



        /// <summary>
        /// Disables Send, focuses the first field for the strategy, then raises the Create button's
        /// click. For VWAP only the focus step is skipped, and Create is still clicked. Exceptions
        /// are logged and swallowed.
        /// </summary>
        public void SetFocus(string AlgoStrategies)
        {
            try
            {
                btnSend.Enabled = false;
                if (AlgoStrategies == "POV")
                {
                    txtPOVTargetPerVolume.Focus();
                }
                else if (AlgoStrategies == "TWAP")
                {
                    txtTWAPSliceInterval.SelectAll();
                    txtTWAPSliceInterval.Focus();
                }
                else if (AlgoStrategies == "VWAP")
                {

                }
                else if (AlgoStrategies == "ICEBERG")
                {
                    txtIcebergMaxOrderQtyPer.Focus();
                }

                btnCreate.PerformClick();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmBulkAlgoCreator-SetFocus", string.Empty, ex);
            }
        }

        #endregion

        private void mobjSocketLayer_TC_INT_ALGO_REJECT_Received(byte[] data)
        {
            // The event can arrive off the UI thread; Invoke runs this method again on the UI
            // thread with the same bytes, and the return stops the caller's copy from touching
            // controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_REJECT_Received), new object[] { data });
                return;
            }

            InteractiveStructure.ALGO_ORD_ENTRY_RESP objOrdEntryRsp = new InteractiveStructure.ALGO_ORD_ENTRY_RESP();
            // The instance created on the previous line is replaced straight away by the structure
            // built from the raw bytes.
            objOrdEntryRsp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
            // Twiddle is called on the parsed structure before any of its fields are read or
            // logged.
            objOrdEntryRsp.Twiddle();

            // The whole parsed structure is logged as text before any field is shown to the user.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, nameof(mobjSocketLayer_TC_INT_ALGO_REJECT_Received), this.Name + "mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdEntryRsp), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Success, string.Empty, clsConstantsEnums.EnumRequestType.AdminWise);

           // The response message code sets the prefix: -8086 gives "Algo Rejection" and -8087
           // gives "Algo Modification Rejection". Any other code leaves the prefix empty, so the
           // text starts with the comma.
           short errorcode = objOrdEntryRsp.RespHeader.MsgCode;
           string Result = string.Empty;
           if (errorcode == -8086)
           {
               Result = "Algo Rejection";
           }
           else if (errorcode == -8087)
           {
               Result = "Algo Modification Rejection";
           }
           lblErrorMsg.Text = Result + ",Reason for Rejection : " + Environment.NewLine + clsBALCommon.gobjclsFunction.getString(objOrdEntryRsp.ErrorMessage);

            // The same rejection text, without the line break, is also sent as an algo system
            // message.
            clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage(Result + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(objOrdEntryRsp.ErrorMessage));
            // Cancel, Create and the form itself are re-enabled so the user can change the
            // parameters and submit again.
            btnCancel.Enabled = true;
            btnCreate.Enabled = true;
            this.Enabled = true;


        }
    }
}
