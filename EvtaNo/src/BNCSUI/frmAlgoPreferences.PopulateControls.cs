/*
 * Attaches keystroke filters to the form's numeric text boxes and fills its drop-down lists from
 * saved preference strings on the shared clsBALCommon.gobjclsVariable object. Each combo gets its
 * fixed items first. If the stored string is empty, a default index is selected; otherwise the
 * stored string is assigned to the combo's Text. PopulateControl runs eight population helpers in
 * a fixed order and then fills the CA, RO and VWAP combos itself, and PopulateTime separately
 * fills the start and end time controls of seven algos. Exceptions in PopulateControl and
 * PopulateTime are logged and not rethrown, so a failure leaves every control after the failing
 * step unfilled.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences : Form
    {
        #region EventHandler
        /// <summary>
        /// Every box gets one of two shared handlers from clsBALCommon.gobjclsFunction.
        /// KeyPressDecimal goes on fields that can hold fractions, such as percentages, tick sizes,
        /// factors and cap values. KeyPressNumeric goes on intervals, randomness and similar
        /// counts. Because += adds a subscription, each call attaches one more copy of the handler
        /// to every box listed here. When adding a new numeric box, pick the handler that matches
        /// the values it must accept.
        /// </summary>
        private void SubscribeEventHandlers()
        {
            // Exchange-level values for NSE and BSE take the decimal filter, like the six
            // tick-size boxes after them.
            txtNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTickSize0.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTickSize1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTickSize2.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTickSize3.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTickSize4.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTickSize5.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // The auto-refresh value is the only general-section box here that gets the
            // whole-number filter.
            txtAlogAutoRefreshValue.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);


            //POV
            txtMLPriceRangePct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // Within each algo group, percentage and quantity-ratio fields use the decimal filter,
            // while time intervals use the numeric filter.
            txtPOVTargetPerVol.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // The slice interval takes the numeric filter, unlike the target volume percentage
            // above it, which takes the decimal one.
            txtPovSliceInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtPOVMaxOrderQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtPOVAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtPOVRandomness.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            // The bulk-trade excluded quantity takes the numeric filter in the POV group and in
            // the TWAP and Iceberg groups below.
            txtpovbulktradeqtyexcluded.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtPOVMktProtPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);

            //TWAP
            txtTWAPMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTwapMaxPerVol.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTwapSliceInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtTWAPAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            // In TWAP the aggression box also takes the numeric filter, together with the
            // randomness and interval boxes.
            txtTWAPAggression.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtTWAPRandomness.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txttwapbulktradeqtyexcluded.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtTWAPMktProtPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);

            //ICEBERG
            txtIcebergMaxDiscQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtIcebergMinDiscQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtIcebergMaxPerVolume.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtIcebergOrderInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtIcebergAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txticebergbulktradeqtyexcluded.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtIcebergMktProtPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);

            //Switch Algo
            txtVisibleCashQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtFactorOfLeg2.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtAutoAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);

            //CA Algo
            txtCapValue.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // In the CA group only the maximum order quantity is limited to whole numbers; the
            // cap, threshold, tick size and protection percentage accept decimals.
            txtMaxOrderQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtThresholdQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtTickSize.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtCAMktProtPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            //RO Algo
            txtROFactorOfLeg2.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtROAutoAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtROCapValue.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // The RO action setting value takes the numeric filter; the matching cboActionSetting
            // list is filled in PopulateControl.
            txtActionSetting.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtROWaitTime.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtROTickSize.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtROMaxOrderQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtROMktProtPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            //VWAP Algo
            txtTargetVWAP.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtVwapMaxPerVol.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtVwapSliceInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtVwapSubSliceInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtVwapAggMonInterval.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtVWAPMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // VWAP has separate quantity and time randomness boxes, and both take the numeric
            // filter.
            txtVWAPQtyRandomness.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtVWAPTimeRandomness.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtVwapMaxOrderMod.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtVWAPMktProtPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
        }
        #endregion

        #region Property settings
        /// <summary>
        /// Calls the helper methods first, then fills the CA, RO and VWAP combos inline. Items.Add
        /// appends, so running this method twice on the same form instance lists every option
        /// twice. All the steps share one try block, so an exception in an early helper skips every
        /// later helper and combo.
        /// </summary>
        private void PopulateControl()
        {
            try
            {
                PopulateMaxOrderQty();
                PopulateAggressiveness();
                PopulateRefPriceLevel();
                PopulateRefPriceType();
                PopulateText();
                PopulateGeneral();
                PopulateTargetDiffPrice();
                PopulateVolumeAtExchange();

                //CA Algo
                cboAlgoProcess.Items.Add("Parallel");
                cboAlgoProcess.Items.Add("Sequential");
                // Only string.Empty selects the default here, so a null stored value takes the
                // else branch. PopulateGeneral instead checks for both "" and null.
                if (clsBALCommon.gobjclsVariable.pro_algopre_ca_algoprocess == string.Empty)
                {
                    cboAlgoProcess.SelectedIndex = 0;
                }
                else
                {
                    // Assigning Text selects the list item whose text matches the stored string,
                    // for example "Sequential" selects index 1.
                    cboAlgoProcess.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_algoprocess;
                }

                // Quantity cap defaults to "Absolute" at index 0. "Percentage" is the other
                // choice.
                cboQtyCap.Items.Add("Absolute");
                cboQtyCap.Items.Add("Percentage");
                if (clsBALCommon.gobjclsVariable.pro_algopre_ca_qtycap == string.Empty)
                {
                    cboQtyCap.SelectedIndex = 0;
                }
                else
                {
                    cboQtyCap.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_qtycap;
                }
                // RO Algo
                cboROAlgoProcess.Items.Add("Parallel");
                cboROAlgoProcess.Items.Add("Sequential");
                if (clsBALCommon.gobjclsVariable.pro_algopre_ro_algoprocess == string.Empty)
                {
                    cboROAlgoProcess.SelectedIndex = 0;
                }
                else
                {
                    cboROAlgoProcess.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_algoprocess;
                }

                cboROQtyCap.Items.Add("Absolute");
                cboROQtyCap.Items.Add("Percentage");
                if (clsBALCommon.gobjclsVariable.pro_algopre_ro_qtycap == string.Empty)
                {
                    cboROQtyCap.SelectedIndex = 0;
                }
                else
                {
                    cboROQtyCap.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_qtycap;
                }

                // Three action types; an empty stored value selects "Reactive" at index 0.
                cboActionSetting.Items.Add("Reactive");
                cboActionSetting.Items.Add("Proactive");
                cboActionSetting.Items.Add("Percentage");
                if (clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsettingtype == string.Empty)
                {
                    cboActionSetting.SelectedIndex = 0;
                }
                else
                {
                    cboActionSetting.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsettingtype;
                }

                //VWAP
                cboTargetVWAP.Items.Add("MKT VWAP");
                cboTargetVWAP.Items.Add("My VWAP");
                if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_targetvwap == string.Empty)
                {
                    cboTargetVWAP.SelectedIndex = 0;
                }
                else
                {
                    cboTargetVWAP.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_cbo_targetvwap;
                }

            }
            catch (Exception ex)
            {
                // The failure is logged at Critical_7 with red output colour, and the method
                // returns normally, so the form still opens with whatever was filled before the
                // exception.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FAxWeb, "algoPrefernces-PopulateControl()", "algoPrefernces-PopulateControl()", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical_7,
RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ChangeExpiryDates);
            }
        }

        /// <summary>
        /// Fills the volume-at-exchange combos for POV, TWAP, VWAP and Iceberg, each with the list
        /// BSE, NSE, ALL. In every one of them, an empty stored value selects index 2, which is
        /// "ALL", not the first item.
        /// </summary>
        private void PopulateVolumeAtExchange()
        {
            //POV
            cboPOVVolAtExch.Items.Add("BSE");
            cboPOVVolAtExch.Items.Add("NSE");
            cboPOVVolAtExch.Items.Add("ALL");
            if (clsBALCommon.gobjclsVariable.pro_algopre_pov_volatexch == string.Empty)
            {
                // Index 2 is the third item added above, "ALL". Reordering the Items.Add calls
                // would change which exchange is the default.
                cboPOVVolAtExch.SelectedIndex = 2;
            }
            else
            {
                // A stored value such as "NSE" selects that item by text, so the index order does
                // not matter on this path.
                cboPOVVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_volatexch;
            }

            //TWAP
            cboTWAPVolAtExch.Items.Add("BSE");
            cboTWAPVolAtExch.Items.Add("NSE");
            cboTWAPVolAtExch.Items.Add("ALL");
            if (clsBALCommon.gobjclsVariable.pro_algopre_twap_volatexch == string.Empty)
            {
                cboTWAPVolAtExch.SelectedIndex = 2;
            }
            else
            {
                cboTWAPVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_volatexch;
            }

            //VWAP
            cboVWAPVolAtExch.Items.Add("BSE");
            cboVWAPVolAtExch.Items.Add("NSE");
            cboVWAPVolAtExch.Items.Add("ALL");
            if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_volatexch == string.Empty)
            {
                cboVWAPVolAtExch.SelectedIndex = 2;
            }
            else
            {
                cboVWAPVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_volatexch;
            }

            //ICEBERG
            cboIcebergVolAtExch.Items.Add("BSE");
            cboIcebergVolAtExch.Items.Add("NSE");
            cboIcebergVolAtExch.Items.Add("ALL");
            if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_volatexch == string.Empty)
            {
                cboIcebergVolAtExch.SelectedIndex = 2;
            }
            else
            {
                cboIcebergVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_volatexch;
            }
        }

        /// <summary>
        /// Fills the target-difference type combos for CA and RO. Each lists "Yield(BPS)" then
        /// "Absolute" and defaults to index 0, "Yield(BPS)", when its stored value is empty.
        /// </summary>
        private void PopulateTargetDiffPrice()
        {
            //CA
            cboTargetDiffType.Items.Add("Yield(BPS)");
            cboTargetDiffType.Items.Add("Absolute");
            if (clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdifftype == string.Empty)
            {
                cboTargetDiffType.SelectedIndex = 0;
            }
            else
            {
                cboTargetDiffType.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdifftype;
            }

            //RO
            cboROTargetDiffType.Items.Add("Yield(BPS)");
            cboROTargetDiffType.Items.Add("Absolute");
            if (clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdifftype == string.Empty)
            {
                cboROTargetDiffType.SelectedIndex = 0;
            }
            else
            {
                cboROTargetDiffType.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdifftype;
            }
        }

        /// <summary>
        /// The general exchange list is ordered NSE, BSE, ALL, unlike the BSE, NSE, ALL order in
        /// PopulateVolumeAtExchange. Here index 0 therefore means "NSE".
        /// </summary>
        private void PopulateGeneral()
        {
            cboExch.Items.Add("NSE");
            cboExch.Items.Add("BSE");
            cboExch.Items.Add("ALL");
            // This check covers both an empty and a null stored exchange before falling back to
            // index 0.
            if (clsBALCommon.gobjclsVariable.pro_algopre_gen_cbo_exchange != "" && clsBALCommon.gobjclsVariable.pro_algopre_gen_cbo_exchange != null)
            {
                cboExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_cbo_exchange;
            }
            else
            {
                cboExch.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// For each of the seven algos, the start and end values are handled as a pair. Only when
        /// both stored strings are "" are both controls set to the current time from
        /// ToLongTimeString. Otherwise both are taken from storage. For example, a stored start of
        /// "09:15:00" with an empty end takes the else branch and assigns an empty string to the
        /// end control.
        /// </summary>
        private void PopulateTime()
        {
            try
            {
                // The test uses ==, so a null stored value does not count as empty here. A null
                // pair goes to the else branch.
                if (clsBALCommon.gobjclsVariable.pro_algopre_pov_starttime == "" && clsBALCommon.gobjclsVariable.pro_algopre_pov_endtime == "")
                {
                    // Start and end both receive the same current-time string, so the default
                    // window has no length.
                    dtPOVStartTime.Text = DateTime.Now.ToLongTimeString();
                    dtPOVEndTime.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    dtPOVStartTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_starttime;
                    dtPOVEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_endtime;
                }

                // The Iceberg, TWAP, VWAP, CA, RO and Switch blocks below repeat the POV rule,
                // each with its own stored pair and controls.
                if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_starttime == "" && clsBALCommon.gobjclsVariable.pro_algopre_iceberg_endtime == "")
                {
                    dtIcebergStartTime.Text = DateTime.Now.ToLongTimeString();
                    dtIcebergEndTime.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    dtIcebergStartTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_starttime;
                    // Calling ToString on the stored end-time string returns that same string;
                    // unlike the other end-time lines, this one throws if the value is null.
                    dtIcebergEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_endtime.ToString();
                }

                if (clsBALCommon.gobjclsVariable.pro_algopre_twap_starttime == "" && clsBALCommon.gobjclsVariable.pro_algopre_twap_endtime == "")
                {
                    dtTWAPStartTime.Text = DateTime.Now.ToLongTimeString();
                    dtTWAPEndTime.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    dtTWAPStartTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_starttime;
                    dtTWAPEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_endtime;
                }

                if (clsBALCommon.gobjclsVariable.pro_algopre_vwap_starttime == "" && clsBALCommon.gobjclsVariable.pro_algopre_vwap_endtime == "")
                {
                    dtVWAPStartTime.Text = DateTime.Now.ToLongTimeString();
                    dtVWAPEndTime.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    dtVWAPStartTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_starttime;
                    dtVWAPEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_vwap_endtime;
                }

                if (clsBALCommon.gobjclsVariable.pro_algopre_ca_starttime == "" && clsBALCommon.gobjclsVariable.pro_algopre_ca_endtime == "")
                {
                    dtCAStartTime.Text = DateTime.Now.ToLongTimeString();
                    dtCAEndTime.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    dtCAStartTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_starttime;
                    dtCAEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_ca_endtime;
                }

                if (clsBALCommon.gobjclsVariable.pro_algopre_ro_starttime == "" && clsBALCommon.gobjclsVariable.pro_algopre_ro_endtime == "")
                {
                    dtROStartTime.Text = DateTime.Now.ToLongTimeString();
                    dtROEndTime.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    dtROStartTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_starttime;
                    dtROEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_ro_endtime;
                }

                // Switch is the last pair, so a failure in any earlier block also leaves the
                // Switch times unset.
                if (clsBALCommon.gobjclsVariable.pro_algopre_switch_starttime == "" && clsBALCommon.gobjclsVariable.pro_algopre_switch_endtime == "")
                {
                    dtSwitchStartTime.Text = DateTime.Now.ToLongTimeString();
                    dtSwitchEndTime.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    dtSwitchStartTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_switch_starttime;
                    dtSwitchEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_switch_endtime;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged the same way as in PopulateControl and not rethrown, so
                // an assignment that fails stops the remaining algo blocks.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FAxWeb, "algoPrefernces-PopulateTime()", "algoPrefernces-PopulateTime()", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical_7,
 RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ChangeExpiryDates);
            }
        }
        #endregion
    }
}
