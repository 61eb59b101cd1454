/*
 * Copies the values on the algo preferences form into the shared clsBALCommon.gobjclsVariable
 * object and then saves them. Apply works only after InitialValidation passes, and it fills the
 * properties section by section: the CA, RO, POV, TWAP, VWAP, iceberg, switch and general
 * prefixes. Text boxes go through gobjclsFunction.ConvertToDouble or ConvertToInt, combo boxes are
 * copied as their Text, and check boxes become flags. The SET call on GetSetUserAlgoPreferences
 * runs only after all these assignments. The SettingsManager reload and save follow only when that
 * call succeeds, and lblError reports the outcome.
 */
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        /// <summary>
        /// Apply takes no arguments and returns nothing. The caller sees its results only as side
        /// effects: new values in gobjclsVariable, the saved settings file and the text of
        /// lblError.
        /// </summary>
        private void Apply()
        {
            // An exception from a conversion, a control access or a save call stops Apply where it
            // happens. Properties assigned before that point keep their new values, and the catch
            // block below only writes a log entry.
            try
            {
                // When validation fails, nothing below runs. This method then leaves
                // gobjclsVariable, the settings file and lblError unchanged.
                if (InitialValidation())
                {
                    // TimeOfDay drops the picker's date part, and TimeSpan.ToString gives a
                    // 24-hour string. For example, a picker showing 2:30 PM is stored as
                    // "14:30:00". Every start and end time in the later sections is stored in the
                    // same way.
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_starttime = dtCAStartTime.Value.TimeOfDay.ToString();
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_endtime = dtCAEndTime.Value.TimeOfDay.ToString();

                    // SelectedIndex is -1 when no list item is chosen. In that case the property
                    // is not assigned and keeps the value it held before. The guarded combo boxes
                    // in the other sections follow the same rule.
                    if (cboTargetDiffType.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdifftype = cboTargetDiffType.Text;
                    if (cboAggressionLevel.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_agglevel_value = cboAggressionLevel.Text;
                    if (cboAlgoProcess.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_algoprocess = cboAlgoProcess.Text;
                    if (cboQtyCap.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_qtycap = cboQtyCap.Text;


                    // These numeric fields are assigned without any guard, unlike the combo boxes.
                    // Whatever the conversion helper returns for the current text replaces the
                    // stored value.
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdiffprice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTargetPriceDiff.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_mintargetdiffprice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtMinTargetPriceDiff.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_visiblecashqty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVisibleCashQty.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_fctoflot2per = clsBALCommon.gobjclsFunction.ConvertToDouble(txtFactorOfLeg2.Text);
                    // Intervals, the wait time, the maximum order quantity and the threshold
                    // quantity in this section are read with ConvertToInt. Prices, percentages and
                    // the cap value use ConvertToDouble.
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_aggmonitorinterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtAutoAggressionMonitoringInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_waittime = clsBALCommon.gobjclsFunction.ConvertToInt(txtWaitTime.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_capvalue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtCapValue.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_maxorderqty = clsBALCommon.gobjclsFunction.ConvertToInt(txtMaxOrderQty.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_thresholdqty = clsBALCommon.gobjclsFunction.ConvertToInt(txtThresholdQty.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_tick = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize.Text);
                    // strictpricediff is stored as a bool. Liquidate, the randomness flags and the
                    // auto-refresh flag below are stored as 1 or 0 instead, so code that reads
                    // them must expect the matching type.
                    if (chkStrictPriceDiff.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_strictpricediff = true;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_strictpricediff = false;
                    }
                    if (chkLiquidate.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_liquidate = 1;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_ca_liquidate = 0;
                    }
                    // Each algo section reads its own market-protection percentage from its own
                    // text box: CA here, then RO, POV, TWAP, VWAP and iceberg.
                    clsBALCommon.gobjclsVariable.pro_algopre_ca_mktprotpct = clsBALCommon.gobjclsFunction.ConvertToDouble(txtCAMktProtPct.Text);


                    // The RO section mirrors the CA section, with two differences. It has no
                    // visible cash quantity, threshold quantity or liquidate fields, and it adds
                    // an action setting type and value.
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_starttime = dtROStartTime.Value.TimeOfDay.ToString();
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_endtime = dtROEndTime.Value.TimeOfDay.ToString();
                    if (cboROTargetDiffType.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdifftype = cboROTargetDiffType.Text;
                    if (cboROAggressionLevel.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ro_agglevel_value = cboROAggressionLevel.Text;
                    if (cboROAlgoProcess.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ro_algoprocess = cboROAlgoProcess.Text;
                    if (cboROQtyCap.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ro_qtycap = cboROQtyCap.Text;
                    // The action setting type from this combo and the number from txtActionSetting
                    // are stored as separate properties. The number is assigned even when no type
                    // is selected here.
                    if (cboActionSetting.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsettingtype = cboActionSetting.Text;

                    clsBALCommon.gobjclsVariable.pro_algopre_ro_mintargetdiffprice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdiffprice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_fctoflot2per = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROFactorOfLeg2.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_aggmonitorinterval = clsBALCommon.gobjclsFunction.ConvertToInt(txtROAutoAggressionMonitoringInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_waittime = clsBALCommon.gobjclsFunction.ConvertToInt(txtROWaitTime.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_capvalue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROCapValue.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsetting = clsBALCommon.gobjclsFunction.ConvertToDouble(txtActionSetting.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_maxorderqty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROMaxOrderQty.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_tick = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTickSize.Text);
                    if (chkROStrictPriceDiff.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_ro_strictpricediff = true;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_ro_strictpricediff = false;
                    }
                    clsBALCommon.gobjclsVariable.pro_algopre_ro_mktprotpct = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMktProtPct.Text);

                    clsBALCommon.gobjclsVariable.pro_algopre_pov_starttime = dtPOVStartTime.Value.TimeOfDay.ToString();
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_endtime = dtPOVEndTime.Value.TimeOfDay.ToString();
                    // POV takes a maximum order quantity from two places. The combo's text goes to
                    // pov_cbo_maxorderqty and the converted number from txtPOVMaxOrderQty goes to
                    // pov_maxorderqty.
                    if (cboPOVMaxOrderQty.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_maxorderqty = cboPOVMaxOrderQty.Text;
                    if (cboPovAggressiveness.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo0_aggres = cboPovAggressiveness.Text;
                    if (cboPOVRefPriceLevel.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_aggres = cboPOVRefPriceLevel.Text;
                    // The target percentage of volume and the bulk trade quantity excluded are
                    // read as doubles. The slice interval and the aggression monitoring interval
                    // are read as integers.
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_tarpervol = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVTargetPerVol.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_sliceint = clsBALCommon.gobjclsFunction.ConvertToInt(txtPovSliceInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_autoaggres = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVAggressionMonitoringInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_bulk_algo = clsBALCommon.gobjclsFunction.ConvertToDouble(txtpovbulktradeqtyexcluded.Text);
                    // When this box is checked, the flag becomes 1 and the randomness amount is
                    // read from its text box. When it is unchecked, only the flag is set to 0, and
                    // pov_ran keeps its previous value.
                    if (chkPOVRandomness.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_pov_chk_timeran = 1;
                        txtPOVRandomness.Visible = true;
                        clsBALCommon.gobjclsVariable.pro_algopre_pov_ran = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVRandomness.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_pov_chk_timeran = 0;
                    }
                    // All of these POV numeric properties are replaced on every successful pass,
                    // whatever the check box states above.
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_mktprotpct = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMktProtPct.Text);
                    // The volume-at-exchange combo is copied without the SelectedIndex guard, so
                    // its current Text is stored even when no list item is selected. TWAP, VWAP
                    // and iceberg treat their volume-at-exchange combos the same way.
                    clsBALCommon.gobjclsVariable.pro_algopre_pov_volatexch = cboPOVVolAtExch.Text;

                    // TWAP follows the POV pattern: guarded reference-price combos, unguarded
                    // numeric fields, a randomness flag with its amount, market protection and
                    // volume at exchange.
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_starttime = dtTWAPStartTime.Value.TimeOfDay.ToString();
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_endtime = dtTWAPEndTime.Value.TimeOfDay.ToString();
                    if (cboTwapRefPriceType.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricetype = cboTwapRefPriceType.Text;
                    if (cboTWAPRefPriceLevel.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricelevel = cboTWAPRefPriceLevel.Text;
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_maxpervol = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTwapMaxPerVol.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_sliceint = clsBALCommon.gobjclsFunction.ConvertToInt(txtTwapSliceInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_maxorderqty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQtyPer.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_autoaggres = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPAggressionMonitoringInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_aggres = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTwapMaxPerVol.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_bulk_algo = clsBALCommon.gobjclsFunction.ConvertToDouble(txttwapbulktradeqtyexcluded.Text);
                    // As with POV, twap_ran is refreshed only while this box is checked.
                    // Unchecking the box leaves the earlier amount in place and sets only the flag
                    // to 0.
                    if (chkTWAPRandomness.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_twap_chk_timeran = 1;
                        txtTWAPRandomness.Visible = true;
                        clsBALCommon.gobjclsVariable.pro_algopre_twap_ran = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPRandomness.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_twap_chk_timeran = 0;
                    }
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_mktprotpct = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMktProtPct.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_twap_volatexch = cboTWAPVolAtExch.Text;

                    // VWAP has two independent randomness settings, one for time and one for
                    // quantity. Its target VWAP is stored in two forms, as combo text and as a
                    // number from txtTargetVWAP.
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_starttime = dtVWAPStartTime.Value.TimeOfDay.ToString();
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_endtime = dtVWAPEndTime.Value.TimeOfDay.ToString();
                    if (cboVwapAggressiveness.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_aggres = cboVwapAggressiveness.Text;
                    if (cboVWAPRefPriceLevel.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_ref_price_level = cboVWAPRefPriceLevel.Text;
                    if (cboTargetVWAP.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_targetvwap = cboTargetVWAP.Text;
                    // The numeric target VWAP is assigned whether or not an item is selected in
                    // cboTargetVWAP.
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_txtTargetVWAP = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTargetVWAP.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_maxpervol = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVwapMaxPerVol.Text);
                    // Slice and sub-slice intervals are separate integer properties, and each is
                    // read from its own text box.
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_slice_int = clsBALCommon.gobjclsFunction.ConvertToInt(txtVwapSliceInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_subslice_int = clsBALCommon.gobjclsFunction.ConvertToInt(txtVwapSubSliceInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_autoaggres = clsBALCommon.gobjclsFunction.ConvertToInt(txtVwapAggMonInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_max_order_qty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVWAPMaxOrderQtyPer.Text);
                    // Each randomness check box sets its own 1/0 flag. The matching amount is read
                    // only when that box is checked. For example, time checked and quantity
                    // unchecked updates vwap_timeran but leaves vwap_qtyran unchanged.
                    if (chkVWAPTimeRandomness.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_chk_timeran = 1;
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_timeran = clsBALCommon.gobjclsFunction.ConvertToInt(txtVWAPTimeRandomness.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_chk_timeran = 0;
                    }
                    if (chkVWAPQtyRandomness.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_chk_qtyran = 1;
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_qtyran = clsBALCommon.gobjclsFunction.ConvertToInt(txtVWAPQtyRandomness.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_vwap_chk_qtyran = 0;
                    }
                    // The maximum number of order modifications is read as an integer, regardless
                    // of either randomness box.
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_max_noof_ordermod = clsBALCommon.gobjclsFunction.ConvertToInt(txtVwapMaxOrderMod.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_mktprotpct = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVWAPMktProtPct.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_vwap_volatexch = cboVWAPVolAtExch.Text;

                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_starttime = dtIcebergStartTime.Value.TimeOfDay.ToString();
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_endtime = dtIcebergEndTime.Value.TimeOfDay.ToString();
                    // Iceberg keeps its undisclosed quantity limits in two forms. The max and min
                    // combo texts go to the cbo_ properties, and the numeric max and min from the
                    // matching text boxes go to separate properties below.
                    if (cboIcebergMaxDiscQty.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_maxundisclosedqty = cboIcebergMaxDiscQty.Text;
                    if (cboIcebergMinDiscQty.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_minundisclosedqty = cboIcebergMinDiscQty.Text;
                    if (cboIcebergRefPriceType.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricetype = cboIcebergRefPriceType.Text;
                    if (cboIcebergRefPriceLevel.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricelevel = cboIcebergRefPriceLevel.Text;
                    // The numeric limits are assigned without any guard, so they are replaced even
                    // when the related combos have no selection.
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxDiscQty.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDiscQty.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_sliceint = clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergOrderInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_autoaggres = clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergAggressionMonitoringInterval.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxpervol = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxPerVolume.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_bulk_algo = clsBALCommon.gobjclsFunction.ConvertToDouble(txticebergbulktradeqtyexcluded.Text);
                    // Unlike POV, TWAP and VWAP, this section's randomness check box sets only the
                    // 1/0 flag. No randomness amount is read for iceberg.
                    if (chkIcebergRandomness.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_iceberg_chk_qtyran = 1;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_iceberg_chk_qtyran = 0;
                    }
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_mktprotpct = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMktProtPct.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_iceberg_volatexch = cboIcebergVolAtExch.Text;

                    // The switch section stores only a start time and an end time, in the same
                    // TimeOfDay string form as the others.
                    clsBALCommon.gobjclsVariable.pro_algopre_switch_starttime = dtSwitchStartTime.Value.TimeOfDay.ToString();
                    clsBALCommon.gobjclsVariable.pro_algopre_switch_endtime = dtSwitchEndTime.Value.TimeOfDay.ToString();

                    // The general settings sit outside the individual algo sections: an exchange
                    // choice, the NSE and BSE values, six tick-size values, the auto-refresh
                    // options and the ML price range percentage.
                    if (cboExch.SelectedIndex != -1)
                        clsBALCommon.gobjclsVariable.pro_algopre_gen_cbo_exchange = cboExch.Text;

                    clsBALCommon.gobjclsVariable.pro_algopre_gen_nse = clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSE.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_bse = clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSE.Text);
                    // The six tick-size text boxes map one to one, by index, onto gen_ticksize0
                    // through gen_ticksize5.
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize0 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize0.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize1.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize2 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize2.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize3 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize3.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize4 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize4.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize5 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTickSize5.Text);
                    // Auto-refresh is stored as a 1/0 flag, but the refresh value below is read
                    // whether or not the box is checked.
                    if (chkAlgoAutoRefresh.Checked)
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_gen_chkalgoautorefresh = 1;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.pro_algopre_gen_chkalgoautorefresh = 0;
                    }
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_algoautorefreshvalue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAlogAutoRefreshValue.Text);
                    clsBALCommon.gobjclsVariable.pro_algopre_gen_mlpricerangepct = clsBALCommon.gobjclsFunction.ConvertToDouble(txtMLPriceRangePct.Text);

                    // This log entry is written once all properties have been assigned and before
                    // anything is saved.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "algoPrefernces-Apply()", "algoPrefernces-Apply() : before writing into the xml");
                    // GetSetUserAlgoPreferences is called in SET mode and returns a bool. The
                    // settings file reload and save below run only when it returns true.
                    if (clsBALCommon.gobjclsFunction.GetSetUserAlgoPreferences(clsConstantsEnums.EnumGetSetSettings.SET))
                    {
                        // The settings file at ApplicationSettingsXMLPath is read into the static
                        // SettingsManager first. The dirty flag is raised only after that load,
                        // and SaveSettings comes last.
                        SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                        SettingsManager.IsDirty = true;
                        SettingsManager.SaveSettings();
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "algoPrefernces-Apply()", "algoPrefernces-Apply() : successful written into the xml");
                        // This message is set only after the SET call above succeeded and the
                        // settings file was saved.
                        lblError.Text = "Algo Preferences saved successfully";
                    }
                    else
                    {
                        // On a false return, the properties assigned above still hold the new
                        // values, and this label is the only sign that the save did not complete.
                        lblError.Text = "Algo Preferences could not be saved";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with HIGH criticality, red output colour and the Error
                // request type. lblError is not touched on this path, so it keeps the text it
                // showed before Apply was called.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "algoPrefernces-Apply()", "algoPrefernces-Apply()", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.Error);
            }
        }
    }
}
