/*
 * Checks the algo order entry form before an order is created or modified and returns true only
 * when every rule passes. On the first failure it writes a message to lblErrorMsg, usually selects
 * and focuses the offending control, and returns false. The checks run in this order: mandatory
 * fields, total quantity against the order instruction's available quantity, security existence
 * per exchange, the IL series ban, the NSE/BSE split, strategy rules chosen by the form caption
 * (POV, ICEBERG or TWAP), times against exchange clocks and preference end times, slice counts,
 * price range and limit price. Besides the result, it sets SecurityID and the series type fields
 * and can tick chkRollOverTime and chkNonMandatory.
 */
namespace EvtaNo.BNCSUI
{
    using System;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;
    using TormeDex;
    using Microsoft.VisualBasic;
    using System.Data.SqlClient;
    using RKLib.ExportData;

    public partial class frmAlgoOrderCreater : System.Windows.Forms.Form
    {
        /// <summary>
        /// Whether this call is a create or a modify is read from btnCreate's caption
        /// ("Cre&amp;ate" or "&amp;Modify"), and the strategy from the form's own Text. The caller
        /// must therefore set both before calling. An early return leaves any state set by the
        /// checks that already ran.
        /// </summary>
        bool InitialValidations()
        {
            double OIAvailQty;
            bool SecurityExists = false;
            int iCnt;
            DateTime dtCurrTime;
            string CalmevikCurTime, BseCurTime, NseCurTime;

            DateTime dtStartTime;
            DateTime dtEndtTime;
            DateTime dtSliceTime;
            DateTime dtCurrTimeCall;
            // Both bounds start at 0, which the price range check reads as "no bound parsed". The
            // range is enforced only when both bounds end up non-zero.
            double lMin1 = 0, lMax1 = 0;
            string strNSESliceTime = string.Empty;
            string strCurrTime = string.Empty;

            // The first checks cover mandatory fields in screen order, so the user is always sent
            // to the first empty field. Total quantity counts as missing both when the text is
            // empty and when ConvertToDouble gives 0.
            if (this.txtOMSId.Text == string.Empty)
            {
                this.lblErrorMsg.Text = "OMSID is not valid";
                this.txtOMSId.Focus();
                return false;
            }
            if (this.txtSymbol.Text == string.Empty)
            {
                this.lblErrorMsg.Text = "Symbol is not valid";
                this.txtSymbol.Focus();
                return false;
            }
            if (this.txtInst.Text == string.Empty)
            {
                this.lblErrorMsg.Text = "Instrument is not valid";
                this.txtInst.Focus();
                return false;
            }
            if (this.txtSide.Text == string.Empty)
            {
                this.lblErrorMsg.Text = "Side can not be left Blank";
                this.txtSide.Focus();
                return false;
            }
            if (this.cboExchange.Text == string.Empty)
            {
                this.lblErrorMsg.Text = "Exchange can not be left Blank";
                this.cboExchange.Focus();
                return false;
            }
            if (this.cboOrderType.Text == string.Empty)
            {
                this.lblErrorMsg.Text = "OI Order Type can not be left Blank";
                this.cboOrderType.Focus();
                return false;
            }
            if (this.txtTotalQty.Text == string.Empty || clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) == 0)
            {
                this.lblErrorMsg.Text = "Total Qty can not be left blank/zero";
                this.txtTotalQty.Focus();
                return false;
            }
            // On create, FIX algo orders (FixalgoFlag "Y") skip this check. Their quantity is
            // limited only by the amend-request check at the end of the method.
            if (this.btnCreate.Text == "Cre&ate" && this.FixalgoFlag.Trim() != "Y")
            {
                // Any other quantity on a new order must fit in what the blotter reports as still
                // available for this order instruction. For example, with 200 available, a total
                // of 250 is rejected.
                OIAvailQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetOIAvailQuantity(this.OINumber);
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) > OIAvailQty)
                {
                    this.lblErrorMsg.Text = "Total Qty cannot be more " + System.Environment.NewLine + "than OI Available Qty";
                    if (this.gbExchangeAll.Visible)
                    {
                        // When the NSE/BSE split group is shown, focus goes to the NSE quantity
                        // box instead of the total, because the total there is made up of the
                        // split quantities.
                        this.txtNSEQty.SelectAll();
                        this.txtNSEQty.Focus();
                        return false;
                    }
                    else
                    {
                        this.txtTotalQty.SelectAll();
                        this.txtTotalQty.Focus();
                        return false;
                    }
                }
            }
            else if (this.btnCreate.Text == "&Modify")
            {
                // A modify already holds ActualQty, so that amount counts back toward the limit.
                // With ActualQty 500 and 200 available, totals up to 700 pass and 701 fails.
                OIAvailQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetOIAvailQuantity(this.OINumber);
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text) > this.ActualQty + OIAvailQty)
                {
                    this.lblErrorMsg.Text = "Total Qty cannot be more" + System.Environment.NewLine + " than OI Available Qty";
                    if (this.gbExchangeAll.Visible)
                    {
                        this.txtNSEQty.SelectAll();
                        this.txtNSEQty.Focus();
                        return false;
                    }
                    else
                    {
                        this.txtTotalQty.SelectAll();
                        this.txtTotalQty.Focus();
                        return false;
                    }
                }
            }


            // For ALL, the security must exist on both exchanges, NSE first. SecurityID is
            // overwritten by the BSE lookup, so it keeps the BSE result when both succeed.
            if (this.cboExchange.Text == "ALL")
            {
                // Security_Validation reports existence through the out flag and fills the series
                // type field for that exchange through the ref argument. The IL check below reads
                // those fields.
                this.SecurityID = Security_Validation("NSE", out SecurityExists, ref this.seriesTypeNSE);
                if (!SecurityExists)
                {
                    this.lblErrorMsg.Text = "Security does not exist on Exchange NSE";
                    return false;
                }
                this.SecurityID = Security_Validation("BSE", out SecurityExists, ref this.seriesTypeBSE);
                if (!SecurityExists)
                {
                    this.lblErrorMsg.Text = "Security does not exist on Exchange BSE";
                    return false;
                }
            }
            else
            {
                // SecurityExists starts false and is only set by these calls. Any exchange text
                // other than NSE or BSE therefore reaches the error below with the exchange named.
                if (this.cboExchange.Text == "NSE")
                {
                    this.SecurityID = Security_Validation(cboExchange.Text, out SecurityExists, ref this.seriesTypeNSE);
                }
                else if (this.cboExchange.Text == "BSE")
                {
                    this.SecurityID = Security_Validation(cboExchange.Text, out SecurityExists, ref this.seriesTypeBSE);
                }
                if (!SecurityExists)
                {
                    this.lblErrorMsg.Text = "Security does not exist on Exchange " + this.cboExchange.Text;
                    return false;
                }
            }

            // Both series fields are checked whatever exchange is chosen. They are form fields, so
            // a single-exchange order also sees the other exchange's value from an earlier call.
            if ((!string.IsNullOrEmpty(this.seriesTypeNSE) && this.seriesTypeNSE == "IL") || (!string.IsNullOrEmpty(this.seriesTypeBSE) && this.seriesTypeBSE == "IL"))
            {
                this.lblErrorMsg.Text = "Can not create Algo on IL series";
                return false;
            }

            // For a split order, each exchange needs either a quantity or a percentage. The
            // quantities must then add up exactly to the total, e.g. NSE 300 plus BSE 700 for a
            // total of 1000.
            if (this.cboExchange.Text == "ALL")
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQty.Text) == 0)
                {
                    if (this.txtNSEQtyPer.Text == string.Empty || this.txtNSEQtyPer.Text == "0")
                    {
                        this.lblErrorMsg.Text = "Please Specify NSE Quantity or percentage";
                        this.txtNSEQty.SelectAll();
                        this.txtNSEQty.Focus();
                        return false;
                    }
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSEQty.Text) == 0)
                {
                    if (this.txtBSEQtyPer.Text == string.Empty || this.txtBSEQtyPer.Text == "0")
                    {
                        this.lblErrorMsg.Text = "Please Specify BSE Quantity or percentage";
                        this.txtBSEQty.SelectAll();
                        this.txtBSEQty.Focus();
                        return false;
                    }
                }
                // The sum check compares the converted quantity texts only. Percentages play no
                // part here, and equality is exact floating-point comparison.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSEQty.Text) + clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSEQty.Text) != clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text))
                {
                    this.lblErrorMsg.Text = "Invalid NSE/BSE Quantity";
                    this.txtNSEQty.SelectAll();
                    this.txtNSEQty.Focus();
                    return false;
                }
            }
            // The POV rules apply only when the form caption is exactly "POV". The ICEBERG and
            // TWAP blocks below are chosen the same way.
            if (this.Text == "POV")
            {
                if (this.txtPOVBulkTrdQtyToBeExcluded.Text == string.Empty)
                {
                    this.lblErrorMsg.Text = "Bulk trade cannot to be excluded cannot be blank";
                    this.txtPOVBulkTrdQtyToBeExcluded.SelectAll();
                    this.txtPOVBulkTrdQtyToBeExcluded.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVSliceInterval.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Slice Interval can not be zero or blank";
                    this.txtPOVSliceInterval.SelectAll();
                    this.txtPOVSliceInterval.Focus();
                    return false;
                }
                // A maximum order quantity of 0 passes this bound. Whether a zero max is allowed
                // is decided by the check further down that also accepts a percentage instead.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text))
                {
                    this.lblErrorMsg.Text = "Max Order Qty can not be greater than the Total Quantity";
                    this.txtPOVMaxOrderQty.SelectAll();
                    this.txtPOVMaxOrderQty.Focus();
                    return false;
                }
                // Derivatives must trade in whole lots. With MktLotSize 50, a max of 150 passes
                // and 120 fails (120 % 50 = 20). Equity and a zero max skip the check.
                if (this.txtInst.Text != "EQUITY" && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) != 0)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) % this.MktLotSize != 0)
                    {
                        this.lblErrorMsg.Text = "Max Order Qty should be multiple of lot size " + this.MktLotSize.ToString();
                        this.txtPOVMaxOrderQty.SelectAll();
                        this.txtPOVMaxOrderQty.Focus();
                        return false;
                    }
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text) == 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQtyPer.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Please enter either Max Order Qty or Percentage";
                    this.txtPOVMaxOrderQty.SelectAll();
                    this.txtPOVMaxOrderQty.Focus();
                    return false;
                }
                // If parsing fails, TryParse leaves DateTime.MinValue, which then feeds the
                // difference below.
                DateTime.TryParse(this.dtStartTime.Text, out dtStartTime);
                DateTime.TryParse(this.dtEndTime.Text, out dtEndtTime);
                // The window in seconds is built from the Hours, Minutes and Seconds parts only,
                // so whole days are dropped. Start 09:15:00 and end 10:00:30 give 0*3600 + 45*60 +
                // 30 = 2730. An end before the start makes the parts negative, so any positive
                // interval is rejected.
                TimeSpan TSTimediff = dtEndtTime - dtStartTime;
                int Hrstoseconds = TSTimediff.Hours * 3600;
                int Mintoseconds = TSTimediff.Minutes * 60;
                int Totalseconds = TSTimediff.Seconds;
                Totalseconds = Hrstoseconds + Mintoseconds + Totalseconds;
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVSliceInterval.Text) != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVSliceInterval.Text) > Totalseconds)
                {
                    this.lblErrorMsg.Text = "Slice interval is greater than Start/End Time difference";
                    this.dtEndTime.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVTargetPerVolume.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Target% Volume can not be zero or blank";
                    this.txtPOVTargetPerVolume.SelectAll();
                    this.txtPOVTargetPerVolume.Focus();
                    return false;
                }
                // The aggression monitoring interval must be strictly less than the slice interval
                // minus the randomness. With slice 60 and randomness 10, an interval of 50 fails
                // here, 55 fails in the next check, and 45 passes.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVAggressionMonitoringInterval.Text) == clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVRandomness.Text))
                {
                    this.lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                    // The non-mandatory checkbox is ticked before focusing the aggression field,
                    // so that the field is reached through that option.
                    if (!this.chkNonMandatory.Checked) this.chkNonMandatory.Checked = true;
                    this.txtPOVAggressionMonitoringInterval.SelectAll();
                    this.txtPOVAggressionMonitoringInterval.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVAggressionMonitoringInterval.Text) > clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVRandomness.Text))
                {
                    this.lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater to diff. of Slice Interval && " +
                        "Time Randomness";
                    if (!this.chkNonMandatory.Checked) this.chkNonMandatory.Checked = true;
                    this.txtPOVAggressionMonitoringInterval.SelectAll();
                    this.txtPOVAggressionMonitoringInterval.Focus();
                    return false;
                }

            }
            // Iceberg accepts either a maximum disclosed quantity or a percentage. The lot and
            // range checks below apply to whichever quantities are non-zero.
            if (this.Text == "ICEBERG")
            {
                if (this.txtICEBERGBulkTrdQtyToBeExcluded.Text == string.Empty)
                {
                    this.lblErrorMsg.Text = "Bulk trade cannot to be excluded cannot be blank";
                    this.txtICEBERGBulkTrdQtyToBeExcluded.SelectAll();
                    this.txtICEBERGBulkTrdQtyToBeExcluded.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMaxOrderQty.Text) == 0
                    && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQtyPer.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Please enter either Max Order Qty or Percentage";
                    this.txtIcebergMaxOrderQty.SelectAll();
                    this.txtIcebergMaxOrderQty.Focus();
                    return false;
                }
                // For non-equity instruments, the max disclosed quantity must be a whole number of
                // lots. The min disclosed quantity must be too, but only when randomness is ticked
                // and the min is non-zero.
                if (this.txtInst.Text != "EQUITY")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMaxOrderQty.Text) != 0)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQty.Text) % this.MktLotSize != 0)
                        {
                            this.lblErrorMsg.Text = "Max Disclosed Qty should be multiple of lot size " + this.MktLotSize.ToString();
                            this.txtIcebergMaxOrderQty.SelectAll();
                            this.txtIcebergMaxOrderQty.Focus();
                            return false;
                        }
                    }
                    if (this.chkIcebergRandomnessFlag.Checked && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMinDisclosedQty.Text) != 0)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text) % this.MktLotSize != 0)
                        {
                            this.lblErrorMsg.Text = "Min Disclosed Qty should be multiple of lot size " + this.MktLotSize.ToString();
                            this.txtIcebergMinDisclosedQty.SelectAll();
                            this.txtIcebergMinDisclosedQty.Focus();
                            return false;
                        }
                    }
                }
                // This comparison uses ConvertToInt on both sides, unlike the POV and TWAP max
                // checks, which compare doubles.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMaxOrderQty.Text) > clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text))
                {
                    this.lblErrorMsg.Text = "Max Disclosed Qty can not be greater than the Total Quantity";
                    this.txtIcebergMaxOrderQty.SelectAll();
                    this.txtIcebergMaxOrderQty.Focus();
                    return false;
                }
                // With randomness on, the min must be non-zero and strictly below the max. With
                // max 500, a min of 200 passes, while 500 or 600 fail. The zero case is checked
                // last, so a zero min with a zero max reports "same as" first.
                if (this.chkIcebergRandomnessFlag.Checked == true)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMinDisclosedQty.Text) > clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMaxOrderQty.Text))
                    {
                        this.lblErrorMsg.Text = "Min Disclosed Qty can not be greater than Max Disclosed Qty";
                        this.txtIcebergMinDisclosedQty.SelectAll();
                        this.txtIcebergMinDisclosedQty.Focus();
                        return false;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMinDisclosedQty.Text) == clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMaxOrderQty.Text))
                    {
                        this.lblErrorMsg.Text = "Min Disclosed Qty can not be same as Max Disclosed Qty";
                        this.txtIcebergMinDisclosedQty.SelectAll();
                        this.txtIcebergMinDisclosedQty.Focus();
                        return false;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMinDisclosedQty.Text) == 0)
                    {
                        this.lblErrorMsg.Text = "Min Disclosed Qty can not be zero or blank when Randomness is ticked";
                        this.txtIcebergMinDisclosedQty.SelectAll();
                        this.txtIcebergMinDisclosedQty.Focus();
                        return false;
                    }
                }
                // A zero slice interval is allowed for iceberg, so the window check runs only for
                // a non-zero interval. It uses the same hours/minutes/seconds arithmetic as POV.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergSliceInterval.Text) != 0)
                {
                    DateTime.TryParse(this.dtStartTime.Text, out dtStartTime);
                    DateTime.TryParse(this.dtEndTime.Text, out dtEndtTime);
                    TimeSpan TSTimediff = dtEndtTime - dtStartTime;
                    int Hrstoseconds = TSTimediff.Hours * 3600;
                    int Mintoseconds = TSTimediff.Minutes * 60;
                    int Totalseconds = TSTimediff.Seconds;
                    Totalseconds = Hrstoseconds + Mintoseconds + Totalseconds;

                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergSliceInterval.Text) > Totalseconds)
                    {
                        this.lblErrorMsg.Text = "Slice interval is greater than Start/End Time difference";
                        this.dtEndTime.Focus();
                        return false;
                    }
                }
                // The Max% Volume check runs last in the iceberg block, after all quantity and
                // time checks.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxPerVolume.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Max% Volume can not be zero or blank";
                    this.txtIcebergMaxPerVolume.SelectAll();
                    this.txtIcebergMaxPerVolume.Focus();
                    return false;
                }
            }
            if (this.Text == "TWAP")
            {
                if (this.txtTWAPBulkTrdQtyToBeExcluded.Text == string.Empty)
                {
                    this.lblErrorMsg.Text = "Bulk trade cannot to be excluded cannot be blank";
                    this.txtTWAPBulkTrdQtyToBeExcluded.SelectAll();
                    this.txtTWAPBulkTrdQtyToBeExcluded.Focus();
                    return false;
                }
                // TWAP requires a slice interval, unlike iceberg, and requires either a max order
                // quantity or a percentage.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPSliceInterval.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Slice Interval can not be zero or blank";
                    this.txtTWAPSliceInterval.SelectAll();
                    this.txtTWAPSliceInterval.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) == 0
                        && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQtyPer.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Please enter either Max Order Qty or Percentage";
                    this.txtTWAPMaxOrderQty.SelectAll();
                    this.txtTWAPMaxOrderQty.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTotalQty.Text))
                {
                    this.lblErrorMsg.Text = "Max Order Qty can not be greater than the Total Quantity";
                    this.txtTWAPMaxOrderQty.SelectAll();
                    this.txtTWAPMaxOrderQty.Focus();
                    return false;
                }
                // This is the same lot-multiple rule as POV, applied to the TWAP max order
                // quantity for non-equity instruments.
                if (this.txtInst.Text != "EQUITY" && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) != 0)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQty.Text) % this.MktLotSize != 0)
                    {
                        this.lblErrorMsg.Text = "Max Order Qty should be multiple of lot size " + this.MktLotSize.ToString();
                        this.txtTWAPMaxOrderQty.SelectAll();
                        this.txtTWAPMaxOrderQty.Focus();
                        return false;
                    }
                }
                // Randomness may not exceed the slice interval, and the next check also rejects
                // equality. With slice 30, a randomness of 29 passes, while 30 and 31 fail.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPRandomness.Text) != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text) != 0)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPRandomness.Text) > clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text))
                    {
                        this.lblErrorMsg.Text = "Randomness can not be greater than Slice Interval";
                        this.txtTWAPRandomness.SelectAll();
                        this.txtTWAPRandomness.Focus();
                        return false;
                    }
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPRandomness.Text) ==
                    clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text))
                {
                    this.lblErrorMsg.Text = "Randomness can not be same as Slice Interval";
                    this.txtTWAPRandomness.SelectAll();
                    this.txtTWAPRandomness.Focus();
                    return false;
                }
                // The TWAP window uses the same seconds calculation as POV. A slice interval
                // longer than the start/end span is rejected.
                DateTime.TryParse(this.dtStartTime.Text, out dtStartTime);
                DateTime.TryParse(this.dtEndTime.Text, out dtEndtTime);
                TimeSpan TSTimediff = dtEndtTime - dtStartTime;
                int Hrstoseconds = TSTimediff.Hours * 3600;
                int Mintoseconds = TSTimediff.Minutes * 60;
                int Totalseconds = TSTimediff.Seconds;
                Totalseconds = Hrstoseconds + Mintoseconds + Totalseconds;

                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text) != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text) > Totalseconds)
                {
                    this.lblErrorMsg.Text = "Slice interval is greater than Start/End Time difference";
                    this.dtEndTime.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxPerVolume.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Max% Volume can not be zero or blank";
                    this.txtTWAPMaxPerVolume.SelectAll();
                    this.txtTWAPMaxPerVolume.Focus();
                    return false;
                }
                // The aggression interval must stay strictly below slice minus randomness, as in
                // POV. With slice 30 and randomness 5, it must be less than 25.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPAggressionMonitoringInterval.Text) == clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPRandomness.Text))
                {
                    this.lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be equal to diff. of Slice Interval && Time Randomness";
                    if (!this.chkNonMandatory.Checked) this.chkNonMandatory.Checked = true;
                    this.txtTWAPAggressionMonitoringInterval.SelectAll();
                    this.txtTWAPAggressionMonitoringInterval.Focus();
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPAggressionMonitoringInterval.Text) > clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPRandomness.Text))
                {
                    this.lblErrorMsg.Text = "Auto Aggression Monitoring Interval can not be greater to diff. of Slice Interval && " +
                        "Time Randomness";
                    if (!this.chkNonMandatory.Checked) this.chkNonMandatory.Checked = true;
                    this.txtTWAPAggressionMonitoringInterval.SelectAll();
                    this.txtTWAPAggressionMonitoringInterval.Focus();
                    return false;
                }
            }

            // Validation of Times
            dtCurrTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[0].ExchOffset, System.DateTime.Now);
            // Each exchange clock is the local time shifted by that exchange's ExchOffset in
            // seconds and formatted as a 12-hour time string. Index 0 feeds CalmevikCurTime, 4
            // feeds BseCurTime and 1 feeds NseCurTime.
            CalmevikCurTime = dtCurrTime.ToString("hh:mm:ss tt");

            dtCurrTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[4].ExchOffset, System.DateTime.Now);
            BseCurTime = dtCurrTime.ToString("hh:mm:ss tt");

            dtCurrTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[1].ExchOffset, System.DateTime.Now);
            NseCurTime = dtCurrTime.ToString("hh:mm:ss tt");

            dtCurrTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[5].ExchOffset, System.DateTime.Now);

            // strCurrTime gets the preference end-of-slicing time and strNSESliceTime gets the
            // matching current exchange time. Equity on NSE or ALL uses the UserSliceTimeNSEeq
            // preference with CalmevikCurTime, equity on BSE uses the BSE values, and all other
            // instruments use the NSE derivative preference with NseCurTime.
            if (this.txtInst.Text == "EQUITY")
            {
                if (this.cboExchange.Text == "NSE" || this.cboExchange.Text == "ALL")
                {
                    strCurrTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    strNSESliceTime = CalmevikCurTime;
                }
                else if (this.cboExchange.Text == "BSE")
                {
                    strCurrTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                    strNSESliceTime = BseCurTime;
                }
            }
            else
            {
                strCurrTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                strNSESliceTime = NseCurTime;
            }

            // Validations for End Time
            DateTime.TryParse(this.dtEndTime.Text, out dtEndtTime);
            // The preference time and the exchange clock are plain time strings, so parsing gives
            // today's date. Any of the four values that fails to parse becomes DateTime.MinValue.
            DateTime.TryParse(strCurrTime, out dtSliceTime);
            DateTime.TryParse(this.dtStartTime.Text, out dtStartTime);
            DateTime.TryParse(strNSESliceTime, out dtCurrTimeCall);
            // DateDiff(Second, a, b) is b minus a in seconds. A negative value means the
            // preference time is earlier than the chosen end. For example, an end of 15:20 against
            // a preference of 15:15 gives -300 and is rejected.
            if (DateAndTime.DateDiff(DateInterval.Second, dtEndtTime, dtSliceTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) < 0)
            {
                this.lblErrorMsg.Text = "End Time can not be greater than the End Time set in Prefrences";
                this.dtEndTime.Focus();
                return false;
            }

            // A positive value means the exchange clock is already past the chosen end time, so
            // the order would have no time left to run.
            if (DateAndTime.DateDiff(DateInterval.Second, dtEndtTime, dtCurrTimeCall, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > 0)
            {
                this.lblErrorMsg.Text = "End Time can not be lesser than the Current Time";
                this.dtEndTime.Focus();
                return false;
            }

            // Validation for Strat Time
            if (DateAndTime.DateDiff(DateInterval.Second, dtStartTime, dtEndtTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) < 0)
            {
                // The start must be strictly earlier than the end. This check covers an end before
                // the start, and the next covers equal times.
                this.lblErrorMsg.Text = "Start Time can not be greater than End Time";
                this.dtStartTime.Focus();
                return false;
            }

            if (DateAndTime.DateDiff(DateInterval.Second, dtStartTime, dtEndtTime, FirstDayOfWeek.Sunday,
                                    FirstWeekOfYear.Jan1) == 0)
            {
                this.lblErrorMsg.Text = "End Time can not be same as Start Time";
                this.dtEndTime.Focus();
                return false;
            }

            // On create, a start time already in the past ticks chkRollOverTime. The slice count
            // is then checked from the current exchange time rather than the stated start, because
            // that is when slicing can actually begin.
            if (this.btnCreate.Text == "Cre&ate")
            {
                if (DateAndTime.DateDiff(DateInterval.Second, dtCurrTimeCall, dtStartTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) < 0)
                {
                    this.chkRollOverTime.Checked = true;
                    if (this.Text == "ICEBERG" || this.Text == "TWAP")
                    {
                        // ChkNoOfSlices runs only for ICEBERG and TWAP. A false result ends
                        // validation without setting a message here.
                        if (!ChkNoOfSlices(this.Text, dtCurrTimeCall)) return false;
                    }
                }
                else
                {
                    if (this.Text == "ICEBERG" || this.Text == "TWAP")
                    {
                        if (!ChkNoOfSlices(this.Text, dtStartTime)) return false;
                    }
                }
            }
            else
            {
                // On modify, the roll-over box is ticked only if the start time text was changed
                // from ActualStartTime and is now in the past. The slice count always uses the
                // entered start time.
                if (this.ActualStartTime != this.dtStartTime.Text)
                {
                    if (DateAndTime.DateDiff(DateInterval.Second, dtCurrTimeCall, dtStartTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) < 0)
                    {
                        this.chkRollOverTime.Checked = true;
                    }
                }
                if (this.Text == "ICEBERG" || this.Text == "TWAP")
                {
                    if (!ChkNoOfSlices(this.Text, dtStartTime)) return false;
                }
            }


            // GetAlgoDataFromSEM runs for the symbol before the price range check, which reads
            // PriceRange.
            if (this.txtSymbol.Text != string.Empty)
            {
                GetAlgoDataFromSEM(this.Symbol);
            }
            // The range check runs only for a non-zero limit price and a PriceRange that doesn't
            // begin with "-".
            if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLimitPrice.Text) != 0 && !this.PriceRange.ToString().TrimStart(System.Array.Empty<char>()).StartsWith("-"))
            {
                // Validate Limit Price From Lowest to Highest price
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.PriceRange, 1, Strings.InStr(1, this.PriceRange, "-", CompareMethod.Text) - 1)) != 0)
                {
                    // InStr is 1-based and Mid takes a start and a length. For "95.50-105.25", the
                    // dash is at 6, the low bound is Mid(1, 5) = "95.50" and the high bound is
                    // Mid(7) = "105.25".
                    lMin1 = clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.PriceRange, 1, Strings.InStr(1, this.PriceRange, "-", CompareMethod.Text) - 1));
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.PriceRange, Strings.InStr(1, this.PriceRange, "-", CompareMethod.Text) + 1)) != 0)
                {
                    lMax1 = clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(this.PriceRange, Strings.InStr(1, this.PriceRange, "-", CompareMethod.Text) + 1));
                }
                // If either bound converts to 0, the range is not enforced. With bounds 95.5 and
                // 105.25, a limit of 110 is rejected and 100 passes.
                if (lMin1 != 0 && lMax1 != 0)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLimitPrice.Text) < lMin1 || clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLimitPrice.Text) > lMax1)
                    {
                        this.lblErrorMsg.Text = "Limit Price is not in Price Range " + this.PriceRange;
                        this.txtLimitPrice.SelectAll();
                        this.txtLimitPrice.Focus();
                        return false;
                    }
                }
            }
            if (this.cboOrderType.Text.ToUpper() == "LIMIT")
            {
                // A Limit order needs a non-zero price unless the order instruction type is "CD".
                if (this.OIOrderType != "CD" && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLimitPrice.Text) == 0)
                {
                    this.lblErrorMsg.Text = "Limit Price can not be zero or blank for Limit Order Type";
                    this.txtLimitPrice.SelectAll();
                    this.txtLimitPrice.Focus();
                    return false;
                }
                // When both the instruction's LimitPrice and the entered price are non-zero and
                // differ, the user is asked to confirm, with wording that depends on the side.
                // This is the only check that can stop validation by user choice rather than by
                // rule.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.LimitPrice) != 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLimitPrice.Text) != 0)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtLimitPrice.Text) != clsBALCommon.gobjclsFunction.ConvertToDouble(this.LimitPrice))
                    {
                        if (this.txtSide.Text.ToUpper() == "BUY")
                        {
                            iCnt = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("You are trying to Buy Security at a Price other than the Limit Price " + this.LimitPrice +
                                "Specified in the Order Instruction. Do You Want to Continue?", MessageBoxIcon.Question);
                        }
                        else
                        {
                            iCnt = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("You are trying to Sell Security at a Price other than the Limit Price " + this.LimitPrice +
                                "Specified in the Order Instruction. Do You Want to Continue?", MessageBoxIcon.Question);
                        }
                        // A return value of 2 from MessageBoxShowReturn stops validation without
                        // setting a message. Any other value lets the checks continue.
                        if (iCnt == 2)
                            return false;
                    }
                }
            }

            // For a FIX algo being created while the blotter shows the instruction as "AmendReq",
            // the total may not exceed TotalQtyForAmendReqDSA. This takes the place of the
            // availability check that FIX orders skipped above.
            if (this.FixalgoFlag.Trim() == "Y" && clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterStatus(Convert.ToDouble(this.OINumber)) == "AmendReq" &&
                this.btnCreate.Text == "Cre&ate" && clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTotalQty.Text) >
                    clsBALCommon.gobjclsFunction.ConvertToInt(this.TotalQtyForAmendReqDSA))
            {
                this.lblErrorMsg.Text = "Total Qty cannot be more than OI Available Qty";
                return false;
            }

            // Reaching this line means every check for the chosen exchange, strategy and mode has
            // passed.
            return true;
        }
    }
}
