/*
 * Fills the algorithm preferences form from the shared settings held in
 * clsBALCommon.gobjclsVariable, reading each stored value into its matching control and writing
 * nothing back. PopulateText handles the textboxes and checkboxes for the POV, TWAP, Iceberg,
 * general, VWAP, CA and RO groups. It copies non-empty values and uses stored flags to tick
 * checkboxes and to show or blank their paired values. The three combo methods each add a fixed
 * pair of choices, then select the stored choice, or the first item when nothing is stored. The
 * combo methods append items, so each should run once per form instance.
 */
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;


namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : System.Windows.Forms.Form
    {

        #region Event Handlers
        /// <summary>
        /// Copies each stored setting into its textbox or checkbox, group by group. A plain value
        /// is written only when its string form is non-empty. When a value is skipped, the control
        /// keeps the text it already held, so nothing is cleared. Randomness pairs work
        /// differently: a flag equal to 1 ticks the box and shows the value, and any other flag
        /// unticks it and blanks the textbox. Values pass through ToString, so numeric settings
        /// appear in the current culture's default format, for example 2.5 shows as "2.5" or "2,5".
        /// </summary>
        private void PopulateText()
        {
            //*****POVAlgo***********************************************************************************

            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_bulk_algo.ToString() != string.Empty)
            {
                // The guard tests the string form rather than the number. A numeric zero still
                // passes and shows as "0". Only an empty string form leaves the box untouched.
                txtpovbulktradeqtyexcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_bulk_algo.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_tarpervol.ToString() != string.Empty)
            {
                txtPOVTargetPerVol.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_tarpervol.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_sliceint.ToString() != string.Empty)
            {
                txtPovSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_sliceint.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty.ToString() != string.Empty)
            {
                txtPOVMaxOrderQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_autoaggres.ToString() != string.Empty)
            {
                txtPOVAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_autoaggres.ToString();
            }
            // The flag is compared with the number 1, so only exactly 1 ticks the box. Values such
            // as 0, 2 or -1 all count as off.
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_chk_timeran == 1)
            {
                chkPOVRandomness.Checked = true;
                // The randomness amount is shown only while the box is ticked, and without the
                // empty-string guard used for the other fields.
                txtPOVRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_ran.ToString();
            }
            else
            {
                // Both the checkbox and its textbox are reset here, so text left in
                // txtPOVRandomness does not survive a reload when the stored flag is off.
                chkPOVRandomness.Checked = false;
                txtPOVRandomness.Text = string.Empty;
            }
            // Same guard as above, written with "" instead of string.Empty; the two compare
            // identically.
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_mktprotpct.ToString() != "")
            {
                txtPOVMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_mktprotpct.ToString();
            }

            //*****TWAPAlgo***********************************************************************************
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_bulk_algo.ToString() != string.Empty)
            {
                // The TWAP group mirrors the POV fields, but has a maximum percentage of volume
                // instead of a target percentage, plus an extra aggression value.
                txttwapbulktradeqtyexcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_bulk_algo.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_maxpervol.ToString() != string.Empty)
            {
                txtTwapMaxPerVol.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_maxpervol.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_sliceint.ToString() != string.Empty)
            {
                txtTwapSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_sliceint.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_maxorderqty.ToString() != string.Empty)
            {
                txtTWAPMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_maxorderqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_autoaggres.ToString() != string.Empty)
            {
                txtTWAPAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_autoaggres.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_aggres.ToString() != string.Empty)
            {
                // The TWAP aggression value is shown as text. POV and VWAP aggression are instead
                // chosen through combo boxes in PopulateAggressiveness.
                txtTWAPAggression.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_aggres.ToString();
            }
            // Same flag rule as the POV pair: exactly 1 ticks chkTWAPRandomness and shows the
            // stored value, and anything else unticks it and blanks the text.
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_chk_timeran == 1)
            {
                chkTWAPRandomness.Checked=true;
                txtTWAPRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_ran.ToString();
            }
            else
            {
                chkTWAPRandomness.Checked = false;
                txtTWAPRandomness.Text = string.Empty;
            }
             if (clsBALCommon.gobjclsVariable.pro_algopre_twap_mktprotpct.ToString() != "")
             {
                 txtTWAPMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_mktprotpct.ToString();
             }

            //*****IcebergAlgo***********************************************************************************
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_bulk_algo.ToString() != string.Empty)
            {
                // The Iceberg group has no time-randomness pair. Its quantity randomness is a
                // checkbox alone, set further down with no paired textbox.
                txticebergbulktradeqtyexcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_bulk_algo.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty.ToString() != string.Empty)
            {
                // The maximum and minimum undisclosed quantities are shown as bare numbers.
                // Whether they mean a percentage or a quantity is chosen separately by
                // cboIcebergMaxDiscQty and cboIcebergMinDiscQty in PopulateMaxOrderQty.
                txtIcebergMaxDiscQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty.ToString() != string.Empty)
            {
                txtIcebergMinDiscQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_sliceint.ToString() != string.Empty)
            {
                txtIcebergOrderInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_sliceint.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_autoaggres.ToString() != string.Empty)
            {
                txtIcebergAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_autoaggres.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxpervol.ToString() != string.Empty)
            {
                txtIcebergMaxPerVolume.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxpervol.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_chk_qtyran.ToString() != "")
            {
                // Unlike the other flags, this checkbox is set only when the string form is
                // non-empty, so an empty value leaves its previous checked state in place.
                // Equals(1) compares against a boxed int 1, so it is true only when the stored
                // value is an int equal to 1; a long 1 or the string "1" gives false.
                chkIcebergRandomness.Checked = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_chk_qtyran.Equals(1) ? true : false;
            }
             if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_mktprotpct.ToString() != "")
             {
                 txtIcebergMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_mktprotpct.ToString();
             }

            //****algogenaralparameters***************************************************************************
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_nse.ToString() != string.Empty)
            {
                // General parameters follow. The NSE and BSE values are each copied only when
                // their string form is non-empty.
                txtNSE.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_nse.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_bse.ToString() != string.Empty)
            {
                txtBSE.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_bse.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize0.ToString() != string.Empty)
            {
                // The six tick sizes, numbered 0 to 5, each go to their own textbox under the same
                // non-empty guard. Any subset can be skipped independently.
                txtTickSize0.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize0.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize1.ToString() != string.Empty)
            {
                txtTickSize1.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize1.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize2.ToString() != string.Empty)
            {
                txtTickSize2.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize2.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize3.ToString() != string.Empty)
            {
                txtTickSize3.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize3.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize4.ToString() != string.Empty)
            {
                txtTickSize4.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize4.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize5.ToString() != string.Empty)
            {
                txtTickSize5.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_ticksize5.ToString();
            }
            // The auto-refresh flag is compared by its string form with "1", which works whether
            // the stored value is a number or a string. Any other form, including "" or "0",
            // unticks the box. The refresh value below is filled regardless of this flag, unlike
            // the randomness pairs.
            chkAlgoAutoRefresh.Checked = clsBALCommon.gobjclsVariable.pro_algopre_gen_chkalgoautorefresh.ToString() == "1" ? true : false;
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_algoautorefreshvalue.ToString() != "")
            {
                txtAlogAutoRefreshValue.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_algoautorefreshvalue.ToString();
            }
             if (clsBALCommon.gobjclsVariable.pro_algopre_gen_mlpricerangepct.ToString() != "")
             {
                 txtMLPriceRangePct.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_mlpricerangepct.ToString();
             }

            //*****VWAP Algo*******************************************************************************************
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_txtTargetVWAP.ToString() != string.Empty)
            {
                // The VWAP group has two independent randomness pairs, one for time and one for
                // quantity, each driven by its own flag.
                txtTargetVWAP.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_txtTargetVWAP.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_maxpervol.ToString() != string.Empty)
            {
                txtVwapMaxPerVol.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_maxpervol.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_slice_int.ToString() != string.Empty)
            {
                txtVwapSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_slice_int.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_subslice_int.ToString() != string.Empty)
            {
                txtVwapSubSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_subslice_int.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_autoaggres.ToString() != string.Empty)
            {
                txtVwapAggMonInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_autoaggres.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_max_order_qty.ToString() != string.Empty)
            {
                txtVWAPMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_max_order_qty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_max_noof_ordermod.ToString() != string.Empty)
            {
                txtVwapMaxOrderMod.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_max_noof_ordermod.ToString();
            }
            // Time randomness: exactly 1 ticks chkVWAPTimeRandomness and shows
            // pro_algopre_vwap_timeran. Any other flag unticks it and sets the text to "".
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_chk_timeran == 1)
            {
                chkVWAPTimeRandomness.Checked = true;
                txtVWAPTimeRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_timeran.ToString();
            }
            else
            {
                chkVWAPTimeRandomness.Checked = false;
                txtVWAPTimeRandomness.Text = "";
            }
            // Quantity randomness is decided on its own flag, so time and quantity can differ. For
            // example, flags 1 and 0 give a ticked time box showing its value, and an unticked,
            // empty quantity box.
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_chk_qtyran == 1)
            {
                chkVWAPQtyRandomness.Checked = true;
                txtVWAPQtyRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_qtyran.ToString();
            }
            else
            {
                chkVWAPQtyRandomness.Checked = false;
                txtVWAPQtyRandomness.Text = "";
            }
             if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_mktprotpct.ToString() != "")
             {
                 txtVWAPMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_mktprotpct.ToString();
             }


            //*****CAAlgo***********************************************************************************
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdiffprice.ToString() != string.Empty)
            {
                // CA fields are copied under the same non-empty guard, so any of them can keep
                // earlier text when its stored value is empty.
                txtTargetPriceDiff.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdiffprice.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_mintargetdiffprice.ToString() != string.Empty)
            {
                txtMinTargetPriceDiff.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_mintargetdiffprice.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_visiblecashqty.ToString() != string.Empty)
            {
                txtVisibleCashQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_visiblecashqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_fctoflot2per.ToString() != string.Empty)
            {
                txtFactorOfLeg2.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_fctoflot2per.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_aggmonitorinterval.ToString() != string.Empty)
            {
                txtAutoAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_aggmonitorinterval.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_waittime.ToString() != string.Empty)
            {
                txtWaitTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_waittime.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_capvalue.ToString() != string.Empty)
            {
                txtCapValue.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_capvalue.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_maxorderqty.ToString() != string.Empty)
            {
                txtMaxOrderQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_maxorderqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_thresholdqty.ToString() != string.Empty)
            {
                txtThresholdQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_thresholdqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_tick.ToString() != string.Empty)
            {
                txtTickSize.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_tick.ToString();
            }
            // This checkbox is assigned straight from the stored value, which is therefore a bool.
            // It is always applied, with no guard.
            chkStrictPriceDiff.Checked = clsBALCommon.gobjclsVariable.pro_algopre_ca_strictpricediff;
             if (clsBALCommon.gobjclsVariable.pro_algopre_ca_mktprotpct.ToString()!="")
             {
                 txtCAMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_mktprotpct.ToString();
             }
            //*****ROAlgo***********************************************************************************
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdiffprice.ToString() != string.Empty)
            {
                // The RO group repeats the CA layout without visible cash quantity and threshold
                // quantity, and adds an action setting.
                txtROTargetPriceDiff.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdiffprice.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_mintargetdiffprice.ToString() != string.Empty)
            {
                txtROMinTargetPriceDiff.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_mintargetdiffprice.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_fctoflot2per.ToString() != string.Empty)
            {
                txtROFactorOfLeg2.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_fctoflot2per.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_aggmonitorinterval.ToString() != string.Empty)
            {
                txtROAutoAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_aggmonitorinterval.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_capvalue.ToString() != string.Empty)
            {
                txtROCapValue.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_capvalue.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_waittime.ToString() != string.Empty)
            {
                txtROWaitTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_waittime.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsetting.ToString() != string.Empty)
            {
                txtActionSetting.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsetting.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_maxorderqty.ToString() != string.Empty)
            {
                txtROMaxOrderQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_maxorderqty.ToString();
            }
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_tick.ToString() != string.Empty)
            {
                txtROTickSize.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_tick.ToString();
            }
            // As in CA, the RO strict price difference checkbox is always overwritten from the
            // stored bool, even when other RO fields were skipped.
            chkROStrictPriceDiff.Checked = clsBALCommon.gobjclsVariable.pro_algopre_ro_strictpricediff;
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_mktprotpct.ToString() != "")
            {
                txtROMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_mktprotpct.ToString();
            }
        }

        /// <summary>
        /// Fills three combo boxes with the fixed choices "Per" and "Qty", then shows each stored
        /// choice. Items.Add appends, so this method must run only once per form instance. A second
        /// call would leave the list as "Per", "Qty", "Per", "Qty".
        /// </summary>
        private void PopulateMaxOrderQty()
        {
            //*******POVAlgo******************************************************************************
            cboPOVMaxOrderQty.Items.Add("Per");
            // Adding "Per" first makes it index 0, which the empty-value default below depends on.
            cboPOVMaxOrderQty.Items.Add("Qty");
            // An empty stored choice selects index 0, that is "Per". The test is against
            // string.Empty only, so a null stored value takes the else branch. Otherwise the saved
            // caption goes into Text; for example, "Qty" shows the second item.
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_maxorderqty == string.Empty)
            { cboPOVMaxOrderQty.SelectedIndex = 0; }
            else
            { cboPOVMaxOrderQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_maxorderqty; }

            //*******IcebergAlgo******************************************************************************
            cboIcebergMaxDiscQty.Items.Add("Per");
            cboIcebergMaxDiscQty.Items.Add("Qty");
            // The maximum undisclosed quantity unit follows the same rule: empty defaults to
            // "Per", and any other value is written as text.
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_maxundisclosedqty == string.Empty)
            { cboIcebergMaxDiscQty.SelectedIndex = 0; }
            else 
            { cboIcebergMaxDiscQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_maxundisclosedqty; }

            // The minimum undisclosed quantity has its own stored choice, so maximum and minimum
            // can use different units, for example maximum as "Qty" and minimum as "Per".
            cboIcebergMinDiscQty.Items.Add("Per");
            cboIcebergMinDiscQty.Items.Add("Qty");
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_minundisclosedqty == string.Empty)
            { cboIcebergMinDiscQty.SelectedIndex = 0; }
            else
            { cboIcebergMinDiscQty.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_minundisclosedqty; }
        }

        /// <summary>
        /// Adds "Auto" and "Manual" to the TWAP and Iceberg reference price combos, then shows the
        /// stored choice. Like the other combo methods it appends, so it should be called once per
        /// form.
        /// </summary>
        private void PopulateRefPriceType()
        {
            //*******TWAPAlgo******************************************************************************
            cboTwapRefPriceType.Items.Add("Auto");
            // Adding "Auto" first makes it index 0, the default used when nothing is stored.
            cboTwapRefPriceType.Items.Add("Manual");
            // An empty stored type selects "Auto". Any other string, such as "Manual", is written
            // to Text.
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricetype == string.Empty)
            { cboTwapRefPriceType.SelectedIndex = 0; }
            else
            { cboTwapRefPriceType.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricetype; }

            //*******IcebergAlgo******************************************************************************
            cboIcebergRefPriceType.Items.Add("Auto");
            cboIcebergRefPriceType.Items.Add("Manual");
            // The Iceberg reference price type is stored separately from TWAP's, so the two combos
            // can show different choices.
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricetype == string.Empty)
            { cboIcebergRefPriceType.SelectedIndex = 0; }
            else 
            { cboIcebergRefPriceType.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricetype; }
        }

        /// <summary>
        /// Adds "Auto" and "Manual" for POV and VWAP aggressiveness, with the same append-once
        /// rule.
        /// </summary>
        private void PopulateAggressiveness()
        {
            //*******POVAlgo******************************************************************************
            cboPovAggressiveness.Items.Add("Auto");
            cboPovAggressiveness.Items.Add("Manual");
            // An empty pro_algopre_pov_cbo0_aggres selects index 0, "Auto". Any other string,
            // including "Manual", is written to Text.
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo0_aggres == string.Empty)
            { cboPovAggressiveness.SelectedIndex = 0; }
            else
            { cboPovAggressiveness.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo0_aggres; }

            //*******VWAPAlgo******************************************************************************
            cboVwapAggressiveness.Items.Add("Auto");
            cboVwapAggressiveness.Items.Add("Manual");
            // VWAP follows the same rule with its own stored choice, independent of the POV one.
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_aggres == string.Empty)
            { cboVwapAggressiveness.SelectedIndex = 0; }
            else { cboVwapAggressiveness.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_aggres; }
        }
        #endregion
    }
}
