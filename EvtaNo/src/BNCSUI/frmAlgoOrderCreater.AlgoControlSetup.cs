/*
 * Fills the strategy panels of the algo order form from preset values on
 * clsBALCommon.gobjclsVariable, and loads lot size, price range and freeze cap for a security from
 * the security_exch_map table. GetAlgoDataFromSEM writes the form fields MktLotSize, PriceRange
 * and freezeqty. SetAlgoFormControls reads MktLotSize and freezeqty, together with txtTotalQty, to
 * round and cap the quantity boxes. If it runs before the lookup, the caps use whatever those
 * fields held earlier. Both methods log any exception and swallow it, so a failure leaves the form
 * partly filled. AlgoTime assembles time text from its parts, chosen by an indicator.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// Chooses a default end time, lets presets override the exchange and end time, enables
        /// controls for the strategy, then fills the matching panel. AlgoStrategies must equal
        /// "POV", "TWAP" or "ICEBERG" exactly. Any other value runs only the end-time and
        /// EnableDisableControls steps. The quantity caps below read MktLotSize and freezeqty, so
        /// those fields should already hold the current security's values.
        /// </summary>
        private void SetAlgoFormControls(string AlgoStrategies)
        {
            try
            {
                #region Setting De
                // Equity takes the per-exchange user slice time, and an exchange other than NSE or
                // BSE falls back to the NSE equity time. Every non-equity instrument uses the NSE
                // derivative time, whatever the exchange.
                if (txtInst.Text == "EQUITY")
                {
                    if (cboExchange.Text == "NSE")
                    {
                        dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }
                    else if (cboExchange.Text == "BSE")
                    {
                        dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                    }
                    else
                    {
                        dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }

                }
                else
                {
                    dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                }
                // The preset exchange is written only when the combo is enabled, so a locked
                // exchange keeps its value. The end time above was already chosen from the
                // exchange text as it stood before this assignment.
                if (cboExchange.Enabled)
                {
                    cboExchange.Text = clsBALCommon.gobjclsVariable.pro_algopre_gen_cbo_exchange;
                }
                // A non-empty preset end time replaces the exchange default. An empty preset keeps
                // the default chosen above.
                if (clsBALCommon.gobjclsVariable.pro_algopre_endtime != string.Empty)
                {
                    dtEndTime.Text = clsBALCommon.gobjclsVariable.pro_algopre_endtime;
                }
                #endregion
                // Controls are enabled or disabled for the strategy before any panel value is
                // written.
                EnableDisableControls(AlgoStrategies);
                if (AlgoStrategies == "POV")
                {
                    this.Text = AlgoStrategies;
                    lblAlgoOrderCreator.Text = AlgoStrategies + " Order Creator";
                    txtPOVSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_sliceint.ToString();
                    cboPOVAggressiveness.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo0_aggres;
                    cboPOVRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_aggres;
                    txtPOVAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_autoaggres.ToString();
                    txtPOVBulkTrdQtyToBeExcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_bulk_algo.ToString();

                    // In "Qty" mode the preset is an absolute quantity. For non-equity it is
                    // rounded down to a whole number of lots, capped at the total, then capped at
                    // freezeqty when that is non-zero. Example: preset 1030, lot 50 gives
                    // floor(20.6)*50 = 1000; a total of 800 gives 800; freezeqty 599 gives 599.
                    if (clsBALCommon.gobjclsVariable.pro_algopre_pov_cbo_maxorderqty == "Qty")
                    {
                        // The flag is raised only while the button reads "Cre&ate". Any other
                        // button text leaves MaxDQQtyFlag as it was.
                        if (btnCreate.Text == "Cre&ate")
                        {
                            MaxDQQtyFlag = true;
                        }

                        if (txtInst.Text != "EQUITY")
                        {
                            // A lot size of zero or below skips the rounding and keeps the preset
                            // unchanged.
                            double d = MktLotSize > 0 ? Math.Floor((clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty / MktLotSize)) * MktLotSize : clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty;
                            d = d > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) : d;
                            if (freezeqty == 0)
                            {
                                txtPOVMaxOrderQty.Text = d.ToString();
                            }
                            else
                            {
                                txtPOVMaxOrderQty.Text = d < freezeqty ? d.ToString() : freezeqty.ToString();
                            }
                        }
                        else
                        {
                            // For equity there is no lot or freeze step. The preset is used when
                            // it does not exceed the total; otherwise the total's text is copied
                            // as is.
                            txtPOVMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty.ToString()) <= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty.ToString() : txtTotalQty.Text;
                        }

                    }
                    else
                    {
                        // In percentage mode the preset goes into the percentage box. The absolute
                        // box is not recomputed from it here; its current text is only capped
                        // against the total and the freeze cap.
                        if (txtInst.Text != "EQUITY")
                        {
                            txtPOVMaxOrderQtyPer.Text = "";
                            txtPOVMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty.ToString();
                            if (freezeqty == 0)
                            {
                                txtPOVMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? txtTotalQty.Text : txtPOVMaxOrderQty.Text;
                            }
                            else
                            {
                                // When the freeze cap is below the total, the box is capped at
                                // freezeqty and the percentage is recomputed from the result.
                                // Example: total 2000 and box 1900 with freezeqty 1799 gives 1799
                                // and 89.95. A box of 1500 stays 1500 and gives 75. A zero total
                                // yields a non-finite double here, not an exception.
                                if (freezeqty < clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text))
                                {
                                    txtPOVMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) >= freezeqty ? freezeqty.ToString() : txtPOVMaxOrderQty.Text;
                                    double per = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) * 100);
                                    txtPOVMaxOrderQtyPer.Text = per.ToString();
                                }
                                else
                                {
                                    // With the freeze cap at or above the total, the total is the
                                    // tighter bound. The percentage box keeps the preset value.
                                    txtPOVMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? txtTotalQty.Text : txtPOVMaxOrderQty.Text;
                                }

                            }
                        }
                        else
                        {
                            txtPOVMaxOrderQtyPer.Text = "";
                            txtPOVMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_maxorderqty.ToString();
                        }
                    }
                    // A zero preset shows as an empty box rather than "0".
                    txtPOVTargetPerVolume.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_tarpervol == 0 ? "" : clsBALCommon.gobjclsVariable.pro_algopre_pov_tarpervol.ToString();
                    // Only a preset flag of 1 ticks the box. The randomness value loads only when
                    // ticked, so an unticked box keeps its earlier text.
                    chkPOVRandomness.Checked = clsBALCommon.gobjclsVariable.pro_algopre_pov_chk_timeran == 1 ? true : false;
                    if (chkPOVRandomness.Checked)
                    {
                        txtPOVRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_ran.ToString();
                    }
                    // The POV tick size is derived from NSEAskPrice. TWAP instead uses
                    // txtLimitPrice.
                    double TickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(NSEAskPrice.ToString());
                    txtPOVTickSize.Text = TickSize.ToString();
                    txtPOVMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_mktprotpct.ToString();
                    cboPOVVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_pov_volatexch;
                }
                else if (AlgoStrategies == "TWAP")
                {
                    this.Text = AlgoStrategies;
                    lblAlgoOrderCreator.Text = AlgoStrategies + " Order Creator";
                    txtTWAPSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_sliceint.ToString();
                    txtTWAPMaxPerVolume.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_maxpervol.ToString();
                    txtTWAPMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_maxorderqty.ToString();
                    // Aggression is kept in the TWAPAggression field, not written to a control
                    // here.
                    TWAPAggression = clsBALCommon.gobjclsVariable.pro_algopre_twap_aggres.ToString();
                    txtTWAPAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_autoaggres.ToString();
                    txtTWAPBulkTrdQtyToBeExcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_bulk_algo.ToString();
                    // TWAP has no "Qty" mode: the percentage box always takes the preset. For
                    // non-equity, the absolute box is lowered to freezeqty only when it exceeds
                    // freezeqty and freezeqty is non-zero. The percentage is then recomputed as
                    // freezeqty / total * 100; for example, 1799 / 3598 * 100 = 50.
                    if (txtInst.Text != "EQUITY")
                    {
                        // With freezeqty 0, any positive quantity passes this test, and the inner
                        // check then stops the cap.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQty.Text) > freezeqty)
                        {
                            if (freezeqty != 0)
                            {
                                txtTWAPMaxOrderQty.Text = freezeqty.ToString();
                                double per = (freezeqty / clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) * 100);
                                txtTWAPMaxOrderQtyPer.Text = per.ToString();
                            }
                        }
                    }
                    cboTWAPRefPriceType.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricetype;
                    cboTWAPRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_cbo_refpricelevel;
                    chkTWAPRandomness.Checked = clsBALCommon.gobjclsVariable.pro_algopre_twap_chk_timeran == 1 ? true : false;
                    if (chkTWAPRandomness.Checked)
                    {
                        txtTWAPRandomness.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_ran.ToString();
                    }
                    // Tick size comes from the limit price text, unlike POV and ICEBERG, which use
                    // NSEAskPrice.
                    double TickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(txtLimitPrice.Text);
                    txtTWAPTickSize.Text = TickSize.ToString();
                    txtTWAPMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_mktprotpct.ToString();
                    cboTWAPVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_twap_volatexch;
                }
                else if (AlgoStrategies == "ICEBERG")
                {
                    this.Text = AlgoStrategies;
                    lblAlgoOrderCreator.Text = AlgoStrategies + " Order Creator";
                    cboIcebergRefPriceType.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricetype;
                    cboIcebergRefPriceLevel.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_refpricelevel;
                    txtIcebergSliceInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_sliceint.ToString();
                    txtIcebergAggressionMonitoringInterval.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_autoaggres.ToString();
                    chkIcebergRandomnessFlag.Checked = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_chk_qtyran == 1 ? true : false;
                    txtICEBERGBulkTrdQtyToBeExcluded.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_bulk_algo.ToString();
                    // The maximum undisclosed quantity follows the same Qty/percentage logic as
                    // POV's maximum order quantity, using the iceberg presets and
                    // txtIcebergMaxOrderQty.
                    if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_maxundisclosedqty == "Qty")
                    {
                        if (btnCreate.Text == "Cre&ate")
                        {
                            MaxDQQtyFlag = true;
                        }
                        if (txtInst.Text != "EQUITY")
                        {
                            // Rounded down to whole lots when the lot size is positive, then
                            // capped at the total. Example: 730 with lot 25 gives floor(29.2)*25 =
                            // 725.
                            double d = MktLotSize > 0 ? Math.Floor((clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty / MktLotSize)) * MktLotSize : clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty;
                            d = d > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) : d;
                            if (freezeqty == 0)
                            {
                                txtIcebergMaxOrderQty.Text = d.ToString();
                            }
                            else
                            {
                                txtIcebergMaxOrderQty.Text = d < freezeqty ? d.ToString() : freezeqty.ToString();
                            }
                        }
                        else
                        {
                            txtIcebergMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty.ToString()) <= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty.ToString() : txtTotalQty.Text;
                        }

                    }
                    else
                    {
                        // In percentage mode the preset goes into the percentage box. The absolute
                        // box is capped against the total, or against freezeqty when that is
                        // non-zero and below the total.
                        if (txtInst.Text != "EQUITY")
                        {
                            txtIcebergMaxOrderQtyPer.Text = "";
                            txtIcebergMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty.ToString();
                            if (freezeqty == 0)
                            {
                                txtIcebergMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? txtTotalQty.Text : txtIcebergMaxOrderQty.Text;
                            }
                            else
                            {
                                if (freezeqty < clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text))
                                {
                                    // Capped at freezeqty, then the percentage is recomputed from
                                    // the capped value against the total.
                                    txtIcebergMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) >= freezeqty ? freezeqty.ToString() : txtIcebergMaxOrderQty.Text;
                                    double per = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) * 100);
                                    txtIcebergMaxOrderQtyPer.Text = per.ToString();
                                }
                                else
                                {
                                    txtIcebergMaxOrderQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? txtTotalQty.Text : txtIcebergMaxOrderQty.Text;
                                }
                            }
                        }
                        else
                        {
                            txtIcebergMaxOrderQtyPer.Text = "";
                            txtIcebergMaxOrderQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxundisclosedqty.ToString();
                        }
                    }

                    // The minimum disclosed quantity repeats the same rules with the min presets.
                    // In Qty mode it raises MinDQQtyFlag, not MaxDQQtyFlag.
                    if (clsBALCommon.gobjclsVariable.pro_algopre_iceberg_cbo_minundisclosedqty == "Qty")
                    {
                        if (btnCreate.Text == "Cre&ate")
                        {
                            MinDQQtyFlag = true;
                        }
                        if (txtInst.Text != "EQUITY")
                        {
                            // Same lot rounding and total cap as the maximum quantity. Example:
                            // 130 with lot 50 gives 100.
                            double d = MktLotSize > 0 ? Math.Floor((clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty / MktLotSize)) * MktLotSize : clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty;
                            d = d > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) : d;
                            if (freezeqty == 0)
                            {
                                txtIcebergMinDisclosedQty.Text = d.ToString();
                            }
                            else
                            {
                                txtIcebergMinDisclosedQty.Text = d < freezeqty ? d.ToString() : freezeqty.ToString();
                            }
                        }
                        else
                        {
                            txtIcebergMinDisclosedQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty.ToString()) <= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty.ToString() : txtTotalQty.Text;
                        }
                    }
                    else
                    {
                        if (txtInst.Text != "EQUITY")
                        {
                            txtIcebergMinDisclosedQtyPer.Text = "";
                            txtIcebergMinDisclosedQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty.ToString();
                            if (freezeqty == 0)
                            {
                                txtIcebergMinDisclosedQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? txtTotalQty.Text : txtIcebergMinDisclosedQty.Text;
                            }
                            else
                            {
                                if (freezeqty < clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text))
                                {
                                    // Capped at freezeqty when larger, then the percentage box is
                                    // recomputed from the capped value.
                                    txtIcebergMinDisclosedQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) >= freezeqty ? freezeqty.ToString() : txtIcebergMinDisclosedQty.Text;
                                    double per = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) * 100);
                                    txtIcebergMinDisclosedQtyPer.Text = per.ToString();
                                }
                                else
                                {
                                    txtIcebergMinDisclosedQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text) ? txtTotalQty.Text : txtIcebergMinDisclosedQty.Text;
                                }
                            }
                        }
                        else
                        {
                            txtIcebergMinDisclosedQtyPer.Text = "";
                            txtIcebergMinDisclosedQtyPer.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_minundisclosedqty.ToString();
                        }
                    }
                    // A zero preset for the maximum percentage of volume shows as an empty box.
                    txtIcebergMaxPerVolume.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxpervol == 0 ? "" : clsBALCommon.gobjclsVariable.pro_algopre_iceberg_maxpervol.ToString();
                    double TickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(NSEAskPrice.ToString());
                    txtIcebergTicksize.Text = TickSize.ToString();
                    txtIcebergMktProtPct.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_mktprotpct.ToString();
                    cboIcebergVolAtExch.Text = clsBALCommon.gobjclsVariable.pro_algopre_iceberg_volatexch;
                }
            }
            catch (Exception ex)
            {
                // Every exception in the method is logged under acc_maker and swallowed. Controls
                // set before the failure keep their new values; later ones are left untouched.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.acc_maker,
                this.Name + "SetAlgoFormControls", this.Name + "SetAlgoFormControls",
       ex, "", clsConstantsEnums.EnumCriticality.GeneralError, clsConstantsEnums.EnumRespOutputColor.Red, "",
       clsConstantsEnums.EnumRequestType.Online);
            }
        }

        #region New functions

        /// <summary>
        /// Resets MktLotSize to 0, PriceRange to "-" and freezeqty to 0 before any lookup. An empty
        /// instrument, a missing row or a failed query therefore leaves these defaults, which
        /// SetAlgoFormControls reads as no lot rounding and no freeze cap.
        /// </summary>
        private void GetAlgoDataFromSEM(string SecurityId)
        {
            string strquery;
            DataTable dt;

            string bSECode = "-";
            string nSECode = "-";
            MktLotSize = 0;
            PriceRange = "-";
            freezeqty = 0;

            #region GetMrktlotNsegbPriceRangeBSEgbPriceRange
            try
            {
                // With an empty instrument no query runs and the reset defaults stand.
                if (txtInst.Text != string.Empty)
                {
                    // Single quotes are doubled because the id is concatenated into a SQL string
                    // literal. A null id becomes an empty string.
                    string safeSecurityId = (SecurityId ?? string.Empty).Replace("'", "''");
                    // For "ALL", the NSE and BSE price ranges are read separately and combined by
                    // GetPriceRange. Lot size and freeze quantity are not read in this branch, so
                    // a non-equity instrument keeps lot 0 and freeze 0.
                    if (cboExchange.Text == "ALL")
                    {
                        strquery = "select sem_price_range from security_exch_map where SEM_SMST_SECURITY_ID = '" + safeSecurityId + "' and sem_exm_exch_id = 'NSE'";
                        dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strquery);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Only the first row is read. When no row is found, the code keeps the
                            // "-" default passed to GetPriceRange.
                            nSECode = dt.Rows[0]["sem_price_range"].ToString();
                        }

                        strquery = "select sem_price_range from security_exch_map where SEM_SMST_SECURITY_ID = '" + safeSecurityId + "' and sem_exm_exch_id = 'BSE'";
                        dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strquery);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            bSECode = dt.Rows[0]["sem_price_range"].ToString();
                        }

                        MktLotSize = 0;
                        PriceRange = clsBALCommon.gobjclsAlgo.GetPriceRange(bSECode, nSECode);
                        // Equity always gets lot 1 and no freeze cap.
                        if (txtInst.Text == "EQUITY")
                        {
                            MktLotSize = 1;
                            freezeqty = 0;
                        }
                    }
                    else
                    {
                        string ExchangeTag;
                        // The exchange text is quote-doubled like the id before being placed in
                        // the query.
                        ExchangeTag = (cboExchange.Text ?? string.Empty).Replace("'", "''");

                        // One row supplies the lot size, price range and freeze quantity for the
                        // chosen exchange.
                        strquery = "select MKT_LOT,sem_price_range,NSE_FREEZE_QUANTITY from security_exch_map where SEM_SMST_SECURITY_ID = '" + safeSecurityId + "' and sem_exm_exch_id = '" + ExchangeTag + "'";
                        dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strquery);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            MktLotSize = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["MKT_LOT"].ToString());
                            PriceRange = dt.Rows[0]["sem_price_range"].ToString();
                            // A NULL freeze quantity becomes 0, meaning no cap. Otherwise the cap
                            // is one below the stored value; for example, 1800 gives 1799, so
                            // capped quantities stay strictly under the stored figure.
                            freezeqty = dt.Rows[0]["NSE_FREEZE_QUANTITY"] == DBNull.Value ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["NSE_FREEZE_QUANTITY"].ToString())-1;
                            // A price range starting with "-", or equal to "0", is normalised to
                            // the same "-" marker as the reset default. The "ALL" branch does not
                            // apply this step to GetPriceRange's result.
                            if (PriceRange.StartsWith("-") || PriceRange == "0")
                            {
                                PriceRange = "-";
                            }
                            // This equity override runs only when a row was found. An equity
                            // security with no row keeps lot 0 and freeze 0.
                            if (txtInst.Text == "EQUITY")
                            {
                                MktLotSize = 1;
                                freezeqty = 0;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. Fields set before the failure keep their
                // values, and the rest stay at the reset defaults.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.acc_maker,
                "GetAlgoDataFromSEM", this.Name + "GetAlgoDataFromSEM",
       ex, "", clsConstantsEnums.EnumCriticality.GeneralError, clsConstantsEnums.EnumRespOutputColor.Red, "",
       clsConstantsEnums.EnumRequestType.Online);
            }
            #endregion
        }

        /// <summary>
        /// Builds time text according to the indicator; any indicator other than 0, 1 or 2 returns
        /// "". Only an empty Time string is defaulted, so a null Time returns null for indicator 0
        /// and adds nothing after the colon for indicator 1.
        /// </summary>
        private String AlgoTime(int indicator, string timeString, String Time)
        {
            String s = "";
            String[] timeArray = new String[3];
            // Indicator 0 returns the part alone, with "00" when empty.
            if (indicator == 0)
            {
                if (Time == "")
                {
                    s = "00";
                }
                else
                {
                    s = Time;
                }
            }
            else if (indicator == 1)
            {
                // Indicator 1 appends the part after a colon. For example, ("09:15", "30") gives
                // "09:15:30" and ("09:15", "") gives "09:15:00".
                if (Time == "")
                {
                    s = timeString + ":00";
                }
                else
                {
                    s = timeString + ":" + Time;
                }
            }
            else if (indicator == 2)
            {
                // Indicator 2 returns timeString unchanged, but it must contain at least two
                // colons. With fewer, reading the third element throws IndexOutOfRangeException,
                // which this method does not catch.
                timeArray = timeString.Split(':');
                String hh_str = timeArray[0];
                String mm_str = timeArray[1];
                String ss_str = timeArray[2];

                s = timeString;
            }
            return s;
        }
        #endregion

        #endregion
    }
}
