/*
 * Fills the reference-price and aggression dropdowns of the algo preferences form, restores their
 * saved choices, and checks the form's POV, Iceberg, TWAP, VWAP, cash arbitrage, rollover, refresh
 * and rollover-action inputs. PopulateRefPriceLevel adds fixed item lists to six combo boxes and
 * reads the saved choices from clsBALCommon.gobjclsVariable. InitialValidation parses text boxes
 * through the shared ConvertToInt and ConvertToDouble helpers and runs its checks in a fixed
 * order. The first failing check writes its message to lblError and returns false. Otherwise the
 * method returns true, and it also returns true after an exception inside the checks is logged.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        /// <summary>
        /// Appends the fixed option lists to each combo box, then selects the saved choice or falls
        /// back to the first entry. Items are added without clearing first, so a second call would
        /// list every entry twice.
        /// </summary>
        private void PopulateRefPriceLevel()
        {
            // POV offers ten reference levels, including "Prev CP" and the two "Mid" levels. The
            // TWAP and Iceberg lists have only six.
            this.cboPOVRefPriceLevel.Items.Add("Prev CP");
            this.cboPOVRefPriceLevel.Items.Add("ATP");
            this.cboPOVRefPriceLevel.Items.Add("Mid BP-SS");
            this.cboPOVRefPriceLevel.Items.Add("BP-SS-1t");
            this.cboPOVRefPriceLevel.Items.Add("BP-SS");
            this.cboPOVRefPriceLevel.Items.Add("LTP");
            this.cboPOVRefPriceLevel.Items.Add("BP-SS+1t");
            this.cboPOVRefPriceLevel.Items.Add("BP-OS-1t");
            this.cboPOVRefPriceLevel.Items.Add("BP-OS");
            this.cboPOVRefPriceLevel.Items.Add("Mid BP-OS");
            // An empty saved value selects index 0, which is "Prev CP" for this list. Otherwise
            // the saved string is assigned to Text instead of being looked up by index.
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_aggres == string.Empty)
            {
                this.cboPOVRefPriceLevel.SelectedIndex = 0;
            }
            else
            {
                this.cboPOVRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_aggres;
            }
            // TWAP uses the shorter six-item list, so index 0 here is "ATP".
            this.cboTWAPRefPriceLevel.Items.Add("ATP");
            this.cboTWAPRefPriceLevel.Items.Add("BP-SS");
            this.cboTWAPRefPriceLevel.Items.Add("BP-SS+1t");
            this.cboTWAPRefPriceLevel.Items.Add("LTP");
            this.cboTWAPRefPriceLevel.Items.Add("BP-OS-1t");
            this.cboTWAPRefPriceLevel.Items.Add("BP-OS");
            // The same rule applies: an empty saved TWAP level picks "ATP", and anything else is
            // restored through Text.
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricelevel == string.Empty)
            {
                this.cboTWAPRefPriceLevel.SelectedIndex = 0;
            }
            else
            {
                this.cboTWAPRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricelevel;
            }
            // The Iceberg list matches the TWAP list item for item, so the fallback here is also
            // "ATP".
            this.cboIcebergRefPriceLevel.Items.Add("ATP");
            this.cboIcebergRefPriceLevel.Items.Add("BP-SS");
            this.cboIcebergRefPriceLevel.Items.Add("BP-SS+1t");
            this.cboIcebergRefPriceLevel.Items.Add("LTP");
            this.cboIcebergRefPriceLevel.Items.Add("BP-OS-1t");
            this.cboIcebergRefPriceLevel.Items.Add("BP-OS");
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricelevel == string.Empty)
            {
                this.cboIcebergRefPriceLevel.SelectedIndex = 0;
            }
            else
            {
                this.cboIcebergRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricelevel;
            }
            // The aggression lists add "MKT" as a seventh option, after the six shared price
            // levels.
            this.cboAggressionLevel.Items.Add("ATP");
            this.cboAggressionLevel.Items.Add("BP-SS");
            this.cboAggressionLevel.Items.Add("BP-SS+1t");
            this.cboAggressionLevel.Items.Add("LTP");
            this.cboAggressionLevel.Items.Add("BP-OS-1t");
            this.cboAggressionLevel.Items.Add("BP-OS");
            this.cboAggressionLevel.Items.Add("MKT");
            // The saved cash arbitrage aggression value is turned into text with ToString before
            // the empty test. Its text form is then used both for the test and for restoring the
            // selection.
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_agglevel_value.ToString() == string.Empty)
            {
                this.cboAggressionLevel.SelectedIndex = 0;
            }
            else
            {
                this.cboAggressionLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_agglevel_value.ToString();
            }
            // The rollover aggression list is built the same way as the cash arbitrage one, with
            // "MKT" last.
            this.cboROAggressionLevel.Items.Add("ATP");
            this.cboROAggressionLevel.Items.Add("BP-SS");
            this.cboROAggressionLevel.Items.Add("BP-SS+1t");
            this.cboROAggressionLevel.Items.Add("LTP");
            this.cboROAggressionLevel.Items.Add("BP-OS-1t");
            this.cboROAggressionLevel.Items.Add("BP-OS");
            this.cboROAggressionLevel.Items.Add("MKT");
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_agglevel_value.ToString() == string.Empty)
            {
                this.cboROAggressionLevel.SelectedIndex = 0;
            }
            else
            {
                this.cboROAggressionLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_agglevel_value.ToString();
            }
            // The VWAP list matches the ten-item POV list, so index 0 is "Prev CP".
            this.cboVWAPRefPriceLevel.Items.Add("Prev CP");
            this.cboVWAPRefPriceLevel.Items.Add("ATP");
            this.cboVWAPRefPriceLevel.Items.Add("Mid BP-SS");
            this.cboVWAPRefPriceLevel.Items.Add("BP-SS-1t");
            this.cboVWAPRefPriceLevel.Items.Add("BP-SS");
            this.cboVWAPRefPriceLevel.Items.Add("LTP");
            this.cboVWAPRefPriceLevel.Items.Add("BP-SS+1t");
            this.cboVWAPRefPriceLevel.Items.Add("BP-OS-1t");
            this.cboVWAPRefPriceLevel.Items.Add("BP-OS");
            this.cboVWAPRefPriceLevel.Items.Add("Mid BP-OS");
            // This is the last combo box, so the empty case can return straight after choosing
            // index 0. The non-empty case falls through to the Text assignment below.
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_ref_price_level == string.Empty)
            {
                this.cboVWAPRefPriceLevel.SelectedIndex = 0;
                return;
            }
            this.cboVWAPRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_ref_price_level;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, so only one message is shown at
        /// a time. Sections run POV, Iceberg, TWAP, VWAP, cash arbitrage, rollover, auto refresh,
        /// then rollover action. Reordering the checks changes which message a user sees when
        /// several fields are wrong.
        /// </summary>
        private bool InitialValidation()
        {
            try
            {
                // The POV, Iceberg and TWAP inputs are parsed once up front. The later VWAP, cash
                // arbitrage and rollover checks parse their text boxes again at each comparison.
                double povTargetPerVol = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVTargetPerVol.Text);
                int povSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPovSliceInterval.Text);
                bool povRandomnessChecked = this.chkPOVRandomness.Checked;
                int povRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVRandomness.Text);
                int povAggMonInterval = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtPOVAggressionMonitoringInterval.Text);
                double povMaxOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text);
                // Max disclosed quantity is parsed with ConvertToInt and then stored in a double.
                // The min/max comparison further down parses the same box again with
                // ConvertToDouble.
                double icebergMaxDiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergMaxDiscQty.Text);
                double icebergMaxPerVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxPerVolume.Text);
                int twapSliceInterval = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTwapSliceInterval.Text);
                bool twapRandomnessChecked = this.chkTWAPRandomness.Checked;
                int twapRandomness = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPRandomness.Text);
                double twapMaxPerVol = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTwapMaxPerVol.Text);
                double twapMaxOrderQtyPer = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQtyPer.Text);
                int twapAggMonInterval = clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPAggressionMonitoringInterval.Text);
                // Zero tests are made on the parsed numbers. The messages describe a failure here
                // as "zero or blank".
                if (povTargetPerVol == 0.0)
                {
                    this.lblError.Text = "POV Target% Volume can not be zero or blank";
                    return false;
                }
                if (povSliceInterval == 0)
                {
                    this.lblError.Text = "POV Slice Interval can not be zero or blank";
                    return false;
                }
                // Randomness is checked only when its checkbox is ticked. An empty box fails
                // first, then only the exact text "0" fails, so the raw text is compared rather
                // than the parsed value.
                if (povRandomnessChecked)
                {
                    if (this.txtPOVRandomness.Text == string.Empty)
                    {
                        this.lblError.Text = "POV Time Randomness can not be zero or blank";
                        return false;
                    }
                    if (this.txtPOVRandomness.Text == "0")
                    {
                        this.lblError.Text = "POV Time Randomness can not be 0";
                        return false;
                    }
                }
                // Max order quantity must parse to a non-zero value.
                if (povMaxOrderQty == 0.0)
                {
                    this.lblError.Text = "POV Max Order Qty can not be zero or blank";
                    return false;
                }
                // The equality test here and the greater-than test below together require
                // monitoring interval < slice interval − randomness. For example, slice 30 and
                // randomness 5 give 25, so 24 passes while 25 and 26 fail. The randomness value is
                // used even when its checkbox is unticked.
                if (povAggMonInterval == povSliceInterval - povRandomness)
                {
                    this.lblError.Text = "POV Auto Aggression Monitoring Interval can not be equal\nto diff. of Slice Interval && Time Randomness";
                    return false;
                }
                if (povAggMonInterval > povSliceInterval - povRandomness)
                {
                    this.lblError.Text = "POV Auto Aggression Monitoring Interval can not be greator\nthan diff. of Slice Interval && Time Randomness";
                    return false;
                }
                // Only emptiness is tested for the bulk-trade box, and any text passes. On failure
                // the text is selected and the box focused so the user can type over it.
                if (this.txtpovbulktradeqtyexcluded.Text == string.Empty)
                {
                    this.lblError.Text = " POV Bulk trade cannot to be excluded cannot be blank";
                    this.txtpovbulktradeqtyexcluded.SelectAll();
                    this.txtpovbulktradeqtyexcluded.Focus();
                    return false;
                }
                // Iceberg needs a non-zero max disclosed quantity and a non-zero max percentage of
                // volume.
                if (icebergMaxDiscQty == 0.0)
                {
                    this.lblError.Text = "Iceberg Max Disclosed Quantity" + Environment.NewLine + " can not be zero or blank";
                    return false;
                }
                if (icebergMaxPerVolume == 0.0)
                {
                    this.lblError.Text = "Iceberg Max Per Volume can not be zero or blank";
                    return false;
                }
                // Min disclosed must be strictly below max disclosed. Equal values such as 100 and
                // 100 are rejected too.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDiscQty.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxDiscQty.Text))
                {
                    this.lblError.Text = "Iceberg Min Disclosed qty/per cannot be greater than Max disclosed qty/per";
                    return false;
                }
                // The Iceberg bulk-trade box follows the same rule as the POV one: it must not be
                // empty, and it gets selection and focus on failure.
                if (this.txticebergbulktradeqtyexcluded.Text == string.Empty)
                {
                    this.lblError.Text = "Iceberg Bulk trade cannot to be excluded cannot be zero or blank";
                    this.txticebergbulktradeqtyexcluded.SelectAll();
                    this.txticebergbulktradeqtyexcluded.Focus();
                    return false;
                }
                // The TWAP slice interval must parse to a non-zero value.
                if (twapSliceInterval == 0)
                {
                    this.lblError.Text = "TWAP Slice Interval can not be zero or blank";
                    return false;
                }
                // Unlike the POV branch, TWAP tests the parsed randomness value, so any text that
                // ConvertToInt turns into 0 fails here.
                if (twapRandomnessChecked)
                {
                    if (this.txtTWAPRandomness.Text == string.Empty)
                    {
                        this.lblError.Text = "TWAP Time Randomness can not be zero or blank";
                        return false;
                    }
                    if (twapRandomness == 0)
                    {
                        this.lblError.Text = "TWAP Time Randomness can not be 0";
                        return false;
                    }
                }
                // The TWAP bulk-trade box must not be empty and receives selection and focus on
                // failure.
                if (this.txttwapbulktradeqtyexcluded.Text == string.Empty)
                {
                    this.lblError.Text = "TWAP Bulk trade cannot to be excluded cannot be zero or blank";
                    this.txttwapbulktradeqtyexcluded.SelectAll();
                    this.txttwapbulktradeqtyexcluded.Focus();
                    return false;
                }
                // TWAP max per volume and max order quantity percentage must each parse to a
                // non-zero value.
                if (twapMaxPerVol == 0.0)
                {
                    this.lblError.Text = "TWAP Max Per Volume can not be zero or blank";
                    return false;
                }
                if (twapMaxOrderQtyPer == 0.0)
                {
                    this.lblError.Text = "TWAP Max Order Qty (%) can not be zero or blank";
                    return false;
                }
                // Same bound as POV: monitoring interval < slice interval − randomness. For
                // example, slice 20 with randomness 4 requires 15 or less, and the unticked
                // randomness value still counts.
                if (twapAggMonInterval == twapSliceInterval - twapRandomness)
                {
                    this.lblError.Text = "TWAP Auto Aggression Monitoring Interval can not be equal\nto diff. of Slice Interval && Time Randomness";
                    return false;
                }
                if (twapAggMonInterval > twapSliceInterval - twapRandomness)
                {
                    this.lblError.Text = "TWAP Auto Aggression Monitoring Interval can not be greater\nthan diff. of Slice Interval && Time Randomness";
                    return false;
                }
                // Zero is tested before the range, so a zero slice interval gets its own message
                // instead of the 5 to 60 one.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSliceInterval.Text) == 0)
                {
                    this.lblError.Text = "VWAP Slice Interval can not be zero or blank";
                    return false;
                }
                // The slice interval must fall between 5 and 60 inclusive, and the next check
                // requires a multiple of 5. For example, 65 fails the range, 12 fails the multiple
                // test, and 15 passes both.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSliceInterval.Text) < 5 || clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSliceInterval.Text) > 60)
                {
                    this.lblError.Text = "VWAP Slice interval minutes should be between 5 to 60";
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSliceInterval.Text) % 5 != 0)
                {
                    this.lblError.Text = "VWAP Slice interval minutes should be multiple of 5";
                    return false;
                }
                // The sub-slice interval must parse to a non-zero value.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSubSliceInterval.Text) == 0)
                {
                    this.lblError.Text = "VWAP Sub-Slice Interval can not be zero or blank";
                    return false;
                }
                // The sub-slice value is multiplied by 60 before it is compared with the slice
                // interval. For example, sub-slice 1 with slice 15 gives 60 < 15, which is false,
                // so the check passes.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSubSliceInterval.Text) * 60 < clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSliceInterval.Text))
                {
                    this.lblError.Text = "VWAP Sub-SliceInterval can not" + Environment.NewLine + " be greater than Slice Interval";
                    return false;
                }
                // With the slice interval limited to 5–60, a positive sub-slice reaches equality
                // only at sub-slice 1 and slice 60 (60 × 1 = 60), and that pair is rejected.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSubSliceInterval.Text) * 60 == clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSliceInterval.Text))
                {
                    this.lblError.Text = "VWAP Sub-SliceInterval can not be same as Slice Interval";
                    return false;
                }
                // VWAP quantity randomness is checked only when its box is ticked: empty text
                // fails first, then a parsed zero fails.
                if (this.chkVWAPQtyRandomness.Checked)
                {
                    if (this.txtVWAPQtyRandomness.Text == string.Empty)
                    {
                        this.lblError.Text = "VWAP Qty Randomness can not be zero or blank";
                        return false;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVWAPQtyRandomness.Text) == 0)
                    {
                        this.lblError.Text = "VWAP Qty Randomness can not be zero ";
                        return false;
                    }
                }
                // VWAP time randomness follows the same two-step rule when its checkbox is ticked.
                if (this.chkVWAPTimeRandomness.Checked)
                {
                    if (this.txtVWAPTimeRandomness.Text == string.Empty)
                    {
                        this.lblError.Text = "VWAP Qty Randomness can not be zero or blank";
                        return false;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVWAPTimeRandomness.Text) == 0)
                    {
                        this.lblError.Text = "VWAP Qty Randomness can not be zero ";
                        return false;
                    }
                }
                // VWAP max per volume and max order quantity percentage must each parse to a
                // non-zero value.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtVwapMaxPerVol.Text) == 0.0)
                {
                    this.lblError.Text = "VWAP Max Per Volume can not be zero or blank";
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtVWAPMaxOrderQtyPer.Text) == 0.0)
                {
                    this.lblError.Text = "VWAP Max Order Qty (%) can not be zero or blank";
                    return false;
                }
                // The bound uses the sub-slice interval, not the slice interval: monitoring
                // interval < sub-slice − time randomness. For example, sub-slice 10 and randomness
                // 2 allow at most 7. The time randomness box is read whether or not its checkbox
                // is ticked.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapAggMonInterval.Text) == clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSubSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVWAPTimeRandomness.Text))
                {
                    this.lblError.Text = "VWAP Auto Aggression Monitoring Interval can not" + Environment.NewLine + " be equal to diff. of Sub-Slice Interval" + Environment.NewLine + " && Time Randomness";
                    return false;
                }
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapAggMonInterval.Text) > clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVwapSubSliceInterval.Text) - clsBALCommon.gobjclsFunction.ConvertToInt(this.txtVWAPTimeRandomness.Text))
                {
                    this.lblError.Text = "VWAP Auto Aggression Monitoring Interval" + Environment.NewLine + " can not be greater than diff. " + Environment.NewLine + "of Sub-Slice Interval && Time Randomness";
                    return false;
                }
                // The cash arbitrage max disclosed quantity only has to be non-empty, and its
                // value is not tested.
                if (this.txtMaxOrderQty.Text == string.Empty)
                {
                    this.lblError.Text = "Cash Arb Max Disc Quantity cannot be left blank";
                    return false;
                }
                // The threshold may be left blank, or be whitespace since only this check trims.
                // Any non-blank text that parses to 0 is rejected.
                if (this.txtThresholdQty.Text.Trim() != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtThresholdQty.Text) == 0.0)
                {
                    this.lblError.Text = "Cash Arb Threshold Quantity cannot be 0";
                    return false;
                }
                // Both price-difference boxes must be non-empty before they are compared.
                if (this.txtTargetPriceDiff.Text == string.Empty)
                {
                    this.lblError.Text = "Cash Arb Target Price Diff can not be left blank";
                    return false;
                }
                if (this.txtMinTargetPriceDiff.Text == string.Empty)
                {
                    this.lblError.Text = "Cash Arb Min. Target Price Diff can not be left blank";
                    return false;
                }
                // Rejects a target below the minimum. Equal values pass, so target 2 with minimum
                // 2 is accepted while target 1.5 with minimum 2 is not.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTargetPriceDiff.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtMinTargetPriceDiff.Text))
                {
                    this.lblError.Text = "Cash Arb Min. Target Price Diff." + Environment.NewLine + " cannot be greater than Target Price Diff.";
                    return false;
                }
                // Rollover needs non-empty max disclosed quantity, target difference and minimum
                // difference boxes.
                if (this.txtROMaxOrderQty.Text == string.Empty)
                {
                    this.lblError.Text = "Rollover Max Disc Quantity cannot be left blank";
                    return false;
                }
                if (this.txtROTargetPriceDiff.Text == string.Empty)
                {
                    this.lblError.Text = "Rollover Target Price Diff. can not be left blank";
                    return false;
                }
                if (this.txtROMinTargetPriceDiff.Text == string.Empty)
                {
                    this.lblError.Text = "Rollover Min Target Price Diff. can not be left blank";
                    return false;
                }
                // The minimum must not exceed the target, and equality is allowed, matching the
                // cash arbitrage rule.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtROMinTargetPriceDiff.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtROTargetPriceDiff.Text))
                {
                    this.lblError.Text = "Rollover Min. Target Price Diff." + Environment.NewLine + " cannot be greater than Target Price Diff.";
                    return false;
                }
                // The auto-refresh value must parse to at least 10, so 9 fails and 10 passes.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtAlogAutoRefreshValue.Text) < 10)
                {
                    this.lblError.Text = "Auto Refresh time cannot be less than 10 secs";
                    return false;
                }
                // A percentage is required only when the third action option (index 2) is
                // selected. The value must lie between 1 and 100 inclusive, so 0 and 0.5 fail, 100
                // passes, and 100.5 fails.
                if (this.cboActionSetting.SelectedIndex == 2)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtActionSetting.Text) == 0.0 || clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtActionSetting.Text) < 1.0 || clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtActionSetting.Text) > 100.0)
                    {
                        this.lblError.Text = "Improper Rollover Action setting Percentage value ";
                        return false;
                    }
                }
            }
            catch (Exception pException)
            {
                // An exception from any check is logged, and execution then continues to return
                // true. In that case lblError holds whatever it held before.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.NormalLogs, "algoPrefernces-InitialValidation()", "algoPrefernces-InitialValidation()", pException, "", clsConstantsEnums.EnumCriticality.NormalOutput, clsConstantsEnums.EnumRespOutputColor.Green, "", clsConstantsEnums.EnumRequestType.LogMessage);
            }
            // Reached when every check passes or after an exception has been logged.
            return true;
        }
    }
}
