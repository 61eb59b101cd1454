/*
 * Sets up the bulk order creation form for the order inventory (OI) rows in the blotter and keeps
 * its tabs in step with the chosen exchange and instrument. PopulateData fills the outstanding
 * quantity and calls PopulateExchange, which derives the exchange and instrument choices from the
 * first entry of the blotter's listOfOis. PopulateData then selects the client's default exchange.
 * LoadPriceCombos fills the price pickers from the exchange and the snapshot's market type.
 * Set_Tab_Settings resets the active tab's fields and loads its grid layout, which
 * SaveSpredSetting stores back under the same key. CalculateMaxNoOfSlice and CheckFromTime both
 * measure the from-time against the user's slice end time for the exchange and instrument.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate
    {
        #region Control Events


        /// <summary>
        /// Counts how many time slices fit between the from-time picker and the user's slice end
        /// time for this exchange and instrument: one per whole interval, plus the starting slice.
        /// Any exchange other than "NSE" uses the BSE preference. It returns 0 when fewer than 15
        /// seconds remain or the interval is zero. It also returns 0 when anything throws, because
        /// the exception is logged and the initial value is kept.
        /// </summary>
        private long CalculateMaxNoOfSlice(string exchange)
        {
            long noOfTimeSlices = 0;
            double minusResult;
            double timeIntervelForSOTRefer;
            string tempuserSliceTime;
            double minutes=0;
            double seconds = 0;

            try
            {

                if (exchange == "NSE")
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        tempuserSliceTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }
                    else
                    {
                        tempuserSliceTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;

                    }
                }
                else
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        tempuserSliceTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                    }
                    else
                    {
                        tempuserSliceTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
                    }

                }


                // Seconds from the formatted from-time to the preference end time. The value is
                // negative when the from-time is already past the end time, which then fails the
                // 15-second test below.
                minusResult = Microsoft.VisualBasic.DateAndTime.DateDiff("s", dtpPTFromTime.Value.ToString(_timeStringFormat), tempuserSliceTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.System);

                // A decimal point means minutes.seconds, and Search_Decimal's result is used as a
                // 1-based position: Mid takes the text from the point onward, and Substring(0, pos
                // - 1) takes the part before it. For "2.30", minutes receives 0.30 * 100 = 30 and
                // seconds receives 2. The interval is therefore 2 * 60 + 30 = 150 seconds.
                if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                {


                    minutes = 0;
                    seconds = 0;
                    string tempstr = Microsoft.VisualBasic.Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));

                    minutes = clsBALCommon.gobjclsFunction.ConvertToDouble(tempstr) * 100;

                    // A leading point such as ".45" has no whole part, so only the digits after
                    // the point count.
                    if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                        seconds = 0;
                    else
                    {
                        tempstr = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);

                        seconds = clsBALCommon.gobjclsFunction.ConvertToDouble(tempstr);
                    }

                    timeIntervelForSOTRefer = ((seconds * 60) + minutes);

                }
                else
                {
                    // Without a point the whole text is minutes, so "3" gives 180 seconds.
                    timeIntervelForSOTRefer = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                }

                // Worked case: from 10:00:00 to an end time of 10:10:00 is 600 seconds. With a
                // 150-second interval, 600 / 150 = 4 whole intervals, plus the starting slice,
                // gives 5. The cast truncates, so 640 seconds also gives 5.
                if (minusResult >= 15 && timeIntervelForSOTRefer != 0)
                {
                    noOfTimeSlices = (long)((minusResult / timeIntervelForSOTRefer)) + 1;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.EXCEPTIONS, this.Name + "CalculateMaxNoOfSlice", this.Name + "CalculateMaxNoOfSlice", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.LOW, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.EXCEPTION, String.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.NONE);
            }
            return noOfTimeSlices;
        }
        private bool CheckTime(DateTime time, string exchange)
        {
            return true;
        }
        /// <summary>
        /// Rejects a from-time later than the user's slice end time, but only while the tab at
        /// index 2 is selected; on every other tab it returns true. The default time is exempt. On
        /// rejection it informs the user, puts the picker back to the default time and returns
        /// false so the caller can stop.
        /// </summary>
        private bool CheckFromTime(string exchange)
        {
            string tempSlicePres;
            // Same preference lookup as in CalculateMaxNoOfSlice, so the two must change together.
            if (exchange == "NSE")
            {
                if (txtInstrument.Text == "EQUITY")
                {
                    tempSlicePres = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                }
                else
                {
                    tempSlicePres = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                }
            }
            else
            {
                if (txtInstrument.Text == "EQUITY")
                {
                    tempSlicePres = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                }
                else
                {
                    tempSlicePres = clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
                }
            }

            if (tbBulkOrder.SelectedIndex == 2)
            {
                // Convert.ToDateTime puts a time-only string on the current date, so the picker's
                // date part also affects this comparison.
                if (dtpPTFromTime.Value.ToString(_timeStringFormat) != _defaultTime && dtpPTFromTime.Value > Convert.ToDateTime(tempSlicePres))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot be greater than " + exchange + " Slice End Time in Preferences", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtpPTFromTime.Value = Convert.ToDateTime(_defaultTime);
                    return false;
                }
            }
            return true;
        }
       

        #endregion

        /// <summary>
        /// PopulateExchange also locks this box when it fills it.
        /// </summary>
        private void DisableFields()
        {
            txtInstrument.Enabled = false;
        }

        /// <summary>
        /// Resets the first two tabs to fresh defaults. The from-time starts at the exchange's
        /// local time, which is the local clock plus the ExchOffset seconds for the exchange and
        /// instrument. The grid then gets that tab's saved column layout. For any other tab index
        /// only the far spread values are cleared. Exceptions are logged, leaving the fields as far
        /// as the reset got.
        /// </summary>
        private void Set_Tab_Settings()
        {
            try
            {
                DateTime Exch_Local_Time, ServerDateTime;
                ServerDateTime = DateTime.Now;
                // Done before the tab test, so it happens on every call.
                SettingsManager.ClearFarSpreadValues(fpsMainSheet);



                if (tbBulkOrder.SelectedIndex == 0)
                {
                    txtPTTimeInt1.Text = "";

                    dtpPTToTime.Value = Convert.ToDateTime(_defaultTime);
                    // Any exchange text other than "NSE" or "BSE", including "ALL", falls to the
                    // last branch and uses the BSE offset; "ALL" is then overridden below. For
                    // example, an offset of 30 turns a local 09:15:00 into 09:15:30.
                    if (cboExchange.Text == "NSE" && txtInstrument.Text == "EQUITY")
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.NSE].ExchOffset);
                    }
                    else if (cboExchange.Text == "NSE" && txtInstrument.Text != "EQUITY")
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.NSED].ExchOffset);
                    }
                    else if (cboExchange.Text == "BSE" && txtInstrument.Text != "EQUITY")
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.BSED].ExchOffset);
                    }
                    else
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.BSE].ExchOffset);
                    }
                    dtpPTFromTime.Value = Exch_Local_Time;

                    // "ALL" has no single exchange clock, so both pickers go to midnight instead.
                    if (cboExchange.Text == "ALL")
                    {
                        dtpPTFromTime.Value = Convert.ToDateTime("00:00:00");
                        dtpPTToTime.Value = Convert.ToDateTime("00:00:00");
                    }

                    dtpPTFromTime.Cursor = Cursors.SizeAll;

                    txtPTNoOrdNSE1.Text = "";
                    txtPTOrdNSE1.Text = "";
                    txtPTPerNSE1.Text = "";
                    // "BULKORDCREATE1" is the same key SaveSpredSetting writes for tab index 0.
                    SettingsManager.LoadFarPointColumnSettting(fpsMainSheet, "BULKORDCREATE1");

                    btnSend.Text = _saveText;

                    // The handler is called directly, so whatever it derives from the price
                    // selection is applied again to the reset fields.
                    cboPTPrice_SelectedIndexChanged(this, new System.EventArgs());

                    // The strategy list is rebuilt only on this tab, so the user's preferred
                    // strategy is selected again each time the tab is reset.
                    PopulatePTStartegy();
                    
                }
                else if (tbBulkOrder.SelectedIndex == 1)
                {
                    txtVTLimitPrice.Text = "";
                    txtVTIntMin.Text = "";
                    dtpVTFromTimeSheet.Value = Convert.ToDateTime(_defaultTime);
                    if (cboExchange.Text == "NSE" && txtInstrument.Text == "EQUITY")
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.NSE].ExchOffset);
                    }
                    else if (cboExchange.Text == "NSE" && txtInstrument.Text != "EQUITY")
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.NSED].ExchOffset);
                    }
                    else if (cboExchange.Text == "BSE" && txtInstrument.Text != "EQUITY")
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.BSED].ExchOffset);
                    }
                    else
                    {
                        Exch_Local_Time = ServerDateTime.AddSeconds(clsVariables.ExchUserDetail[(int)RaldeVia.MiraVex.clsConstantsEnums.EnumExchangeCode.BSE].ExchOffset);
                    }
                    dtpVTFromTimeSheet.Value = Exch_Local_Time;

                    if (cboExchange.Text == "ALL")
                    {
                        dtpVTFromTimeSheet.Value = Convert.ToDateTime("00:00:00");
                    }

                    // "BULKORDCREATE" pairs with the index 1 save in SaveSpredSetting.
                    SettingsManager.LoadFarPointColumnSettting(fpsMainSheet, "BULKORDCREATE");

                    btnSend.Text = _saveText;

                    cboPTPrice_SelectedIndexChanged(this, new System.EventArgs());

                    // The snapshot price prefills the limit price, and a zero or empty price
                    // leaves the box blank. VT_SLICE_SAVE saves a blank box with limit flag "F"
                    // when restrict is unchecked.
                    txtVTLimitPrice.Text = _snapshot.Price.ToString();
                    if (txtVTLimitPrice.Text == "0" || txtVTLimitPrice.Text == string.Empty)
                    {
                        txtVTLimitPrice.Text = "";
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.EXCEPTIONS, this.Name + "Set_Tab_Settings", this.Name + "AutoGeneration", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.LOW, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.EXCEPTION, String.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.NONE);

            }

        }

        /// <summary>
        /// Rebuilds the four price pickers for the current exchange and the snapshot's market type,
        /// and selects the first item, "LTP", in each. Clearing first keeps repeated calls from
        /// duplicating entries.
        /// </summary>
        private void LoadPriceCombos()
        {
            cboPrice.Items.Clear();
            cboPQPrice.Items.Clear();
            cboPTPrice.Items.Clear();
            cboVTReferencePrice.Items.Clear();
            // For cboPrice only "BSE" adds "MYPRICE"; "NSE" and "ALL" share the first branch.
            if (cboExchange.Text != "BSE")
            {
                cboPrice.Items.Add("LTP");
                cboPrice.Items.Add("ASK");
                cboPrice.Items.Add("BID");
                // Market type "SS" drops "MKT" and keeps the rest in the same order, so the
                // indexes after "BID" shift by one between the two lists.
                if (_snapshot.MktType != "SS")
                {
                    cboPrice.Items.Add("MKT");
                    cboPrice.Items.Add("MIDPRICE");
                    cboPrice.Items.Add("TICKFAVOUR");
                    cboPrice.Items.Add("TICKADVERSE");
                }
                else
                {
                    cboPrice.Items.Add("MIDPRICE");
                    cboPrice.Items.Add("TICKFAVOUR");
                    cboPrice.Items.Add("TICKADVERSE");
                }

                cboPrice.SelectedIndex = 0;
            }
            else
            {
                cboPrice.Items.Add("LTP");
                cboPrice.Items.Add("ASK");
                cboPrice.Items.Add("BID");
                if (_snapshot.MktType != "SS")
                {
                    cboPrice.Items.Add("MKT");
                    cboPrice.Items.Add("MIDPRICE");
                    cboPrice.Items.Add("MYPRICE");
                    cboPrice.Items.Add("TICKFAVOUR");
                    cboPrice.Items.Add("TICKADVERSE");
                }
                else
                {
                    cboPrice.Items.Add("MIDPRICE");
                    cboPrice.Items.Add("MYPRICE");
                    cboPrice.Items.Add("TICKFAVOUR");
                    cboPrice.Items.Add("TICKADVERSE");
                }

                cboPrice.SelectedIndex = 0;
            }
            // cboPQPrice gets "MYPRICE" on every exchange; both branches add the same items.
            if (cboExchange.Text != "BSE")
            {
                cboPQPrice.Items.Add("LTP");
                cboPQPrice.Items.Add("ASK");
                cboPQPrice.Items.Add("BID");
                if (_snapshot.MktType != "SS")
                {
                    cboPQPrice.Items.Add("MKT");
                    cboPQPrice.Items.Add("MIDPRICE");
                    cboPQPrice.Items.Add("MYPRICE");
                    cboPQPrice.Items.Add("TICKFAVOUR");
                    cboPQPrice.Items.Add("TICKADVERSE");
                }
                else
                {
                    cboPQPrice.Items.Add("MIDPRICE");
                    cboPQPrice.Items.Add("MYPRICE");
                    cboPQPrice.Items.Add("TICKFAVOUR");
                    cboPQPrice.Items.Add("TICKADVERSE");
                }

                cboPQPrice.SelectedIndex = 0;
            }
            else
            {
                cboPQPrice.Items.Add("LTP");
                cboPQPrice.Items.Add("ASK");
                cboPQPrice.Items.Add("BID");
                if (_snapshot.MktType != "SS")
                {
                    cboPQPrice.Items.Add("MKT");
                    cboPQPrice.Items.Add("MIDPRICE");
                    cboPQPrice.Items.Add("MYPRICE");
                    cboPQPrice.Items.Add("TICKFAVOUR");
                    cboPQPrice.Items.Add("TICKADVERSE");
                }
                else
                {
                    cboPQPrice.Items.Add("MIDPRICE");
                    cboPQPrice.Items.Add("MYPRICE");
                    cboPQPrice.Items.Add("TICKFAVOUR");
                    cboPQPrice.Items.Add("TICKADVERSE");
                }

                cboPQPrice.SelectedIndex = 0;
            }
            // cboPTPrice never offers "MYPRICE", and its two branches add identical lists.
            if (cboExchange.Text == "NSE")
            {
                cboPTPrice.Items.Add("LTP");
                cboPTPrice.Items.Add("ASK");
                cboPTPrice.Items.Add("BID");
                if (_snapshot.MktType != "SS")
                {
                    cboPTPrice.Items.Add("MKT");
                    cboPTPrice.Items.Add("MIDPRICE");
                    cboPTPrice.Items.Add("TICKFAVOUR");
                    cboPTPrice.Items.Add("TICKADVERSE");
                }
                else
                {
                    cboPTPrice.Items.Add("MIDPRICE");
                    cboPTPrice.Items.Add("TICKFAVOUR");
                    cboPTPrice.Items.Add("TICKADVERSE");
                }

                cboPTPrice.SelectedIndex = 0;
            }
            else
            {
                cboPTPrice.Items.Add("LTP");
                cboPTPrice.Items.Add("ASK");
                cboPTPrice.Items.Add("BID");
                if (_snapshot.MktType != "SS")
                {
                    cboPTPrice.Items.Add("MKT");
                    cboPTPrice.Items.Add("MIDPRICE");
                    cboPTPrice.Items.Add("TICKFAVOUR");
                    cboPTPrice.Items.Add("TICKADVERSE");
                }
                else
                {
                    cboPTPrice.Items.Add("MIDPRICE");
                    cboPTPrice.Items.Add("TICKFAVOUR");
                    cboPTPrice.Items.Add("TICKADVERSE");
                }

                cboPTPrice.SelectedIndex = 0;
            }

            // The volume time reference list does not depend on exchange or market type.
            // VT_SLICE_SAVE sets the market flag for "MKT" and, for equity sent to a non-NSE
            // exchange, adds market protection.
            cboVTReferencePrice.Items.Add("LTP");
            cboVTReferencePrice.Items.Add("BESTPRICE");
            cboVTReferencePrice.Items.Add("MKT");
            cboVTReferencePrice.Items.Add("ASK");
            cboVTReferencePrice.Items.Add("BID");
            cboVTReferencePrice.Items.Add("MIDPRICE");
            cboVTReferencePrice.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the outstanding quantity for the snapshot's OI and builds the exchange list. It
        /// then selects the client's default exchange from CLIENT_MASTER, falling back to the
        /// user's exchange when the client has none or no row is found.
        /// </summary>
        private void PopulateData()
        {
            DataTable dtExchageFromDB = null;
            double rmngQty;
            int InLineOutQty = 0;
            InLineOutQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetSlicedQty(_snapshot.OIB_ID.ToString());
            // Worked example: original 1000, previous 100, NSE out 200, BSE out 150, executed 50
            // and 100 already sliced in line gives 1000 - 100 - 200 - 150 - 50 - 100 = 400. The
            // result is not clamped at zero. VT_SLICE_SAVE reads this box as the order quantity.
            rmngQty = (_quantitySnapshot.OriginalQuantity - _quantitySnapshot.PreviousQuantity - (_quantitySnapshot.NseOutQuantity) - (_quantitySnapshot.BseOutQuantity) - (_quantitySnapshot.ExecutedQuantity));
            rmngQty = rmngQty - clsBALCommon.gobjclsFunction.ConvertToDouble(InLineOutQty.ToString());

            txtOutQuantity.Text = rmngQty.ToString();

            // Must run before the selection loop below, because it clears and refills cboExchange.
            PopulateExchange();

            string qryDB = "SELECT Default_Exch from CLIENT_MASTER WHERE CM_ENTITY_ID = '" + (Convert.ToString(_snapshot.OIB_CLIENT_ID) ?? string.Empty).Replace("'", "''") + "'";

            dtExchageFromDB = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(qryDB);

            // When the query returns null, lsCliExch keeps the value it already held.
            if (dtExchageFromDB != null)
            {
                if (dtExchageFromDB.Rows.Count > 0)
                {

                    // The column is tested by name and read by index 0; both are Default_Exch
                    // because the query selects only that column.
                    if (dtExchageFromDB.Rows[0]["Default_Exch"].ToString() != "" )
                    {
                        lsCliExch = dtExchageFromDB.Rows[0][0].ToString();
                    }
                    else
                    {
                        lsCliExch = clsBALCommon.gobjclsVariable.UserExchange;
                    }
                }
                else
                {
                    lsCliExch = clsBALCommon.gobjclsVariable.UserExchange;

                }

            }

            // If no item equals lsCliExch, the index 0 selection made by PopulateExchange stays.
            for (int i = 0; i <= cboExchange.Items.Count - 1; i++)
            {
                if (cboExchange.Items[i].ToString() == lsCliExch)
                {
                    cboExchange.SelectedIndex = i;
                }

            }
        }

        /// <summary>
        /// Builds the exchange choices from listOfOis[0], so that list must not be empty. A
        /// specific exchange becomes the only item and the picker is locked. "ALL" offers NSE, BSE
        /// and ALL and leaves the picker editable, while the base volume picker lists ALL first.
        /// Any instrument other than "EQUITY" is shown as "DERIVATIVE". The disclosed quantity
        /// controls appear only for equity, and their text is cleared in both cases.
        /// </summary>
        private void PopulateExchange()
        {
            cboExchange.Items.Clear();
            cboVTExchForBaseVol.Items.Clear();
            if (clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[0].Exchange != "ALL")
            {
                cboExchange.Items.Add(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[0].Exchange);
                cboVTExchForBaseVol.Items.Add(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[0].Exchange);
                cboExchange.Enabled = false;
            }
            else if (clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[0].Exchange == "ALL")
            {
                cboExchange.Items.Add("NSE");
                cboExchange.Items.Add("BSE");
                cboExchange.Items.Add("ALL");
                cboExchange.SelectedIndex = 0;
                cboExchange.Enabled = true;
                cboVTExchForBaseVol.Items.Add("ALL");
                cboVTExchForBaseVol.Items.Add("NSE");
                cboVTExchForBaseVol.Items.Add("BSE");
            }

            // Also runs in the single-item case, where index 0 is the only entry.
            cboExchange.SelectedIndex = 0;


            if (clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[0].Instrument == "EQUITY")
            {
                txtInstrument.Text = "EQUITY";
                txtInstrument.Enabled = false;
                lblDQPerPT.Visible = true;
                txtDQPerPT.Visible = true;
                txtDQPerPT.Text = string.Empty;
                gbDQPerVT.Visible = true;
                txtDQPerVT.Text = string.Empty;

            }
            else
            {
                txtInstrument.Text = "DERIVATIVE";
                txtInstrument.Enabled = false;
                lblDQPerPT.Visible = false;
                txtDQPerPT.Visible = false;
                txtDQPerPT.Text = string.Empty;

                gbDQPerVT.Visible = false;
                txtDQPerVT.Text = string.Empty;
            }
            cboVTExchForBaseVol.SelectedIndex = 0; // its handlers read the instrument set above
        }
        /// <summary>
        /// Stores the grid layout under the key Set_Tab_Settings loads for the active tab, then
        /// persists all settings. On any other tab only the final save runs.
        /// </summary>
        private void SaveSpredSetting()
        {

            if (tbBulkOrder.SelectedIndex == 0)
            {
                SettingsManager.SaveFarPointColumnSettting(fpsMainSheet, "BULKORDCREATE1");
            }
            if (tbBulkOrder.SelectedIndex == 1)
            {
                SettingsManager.SaveFarPointColumnSettting(fpsMainSheet, "BULKORDCREATE");

            }
            SettingsManager.SaveSettings();
        }
      
        /// <summary>
        /// Rebuilds the five strategy names and selects the user's preference, or "Remaining At
        /// End" when the preference is null or empty.
        /// </summary>
        private void PopulatePTStartegy()
        {
            cboPTStrategy.Items.Clear();
            cboPTStrategy.Items.Add("Acc. At Beginning");
            cboPTStrategy.Items.Add("Acc. At End");
            cboPTStrategy.Items.Add("Remaining At End");
            cboPTStrategy.Items.Add("Remaining At Start");
            cboPTStrategy.Items.Add("Residual");
            if (clsBALCommon.gobjclsVariable.UserPTStrategies != null && clsBALCommon.gobjclsVariable.UserPTStrategies != string.Empty)
            {
                cboPTStrategy.Text = clsBALCommon.gobjclsVariable.UserPTStrategies;
            }
            else
            {
                cboPTStrategy.Text = "Remaining At End";
            }
        }
      
        /// <summary>
        /// Discards every row of the main sheet, data included, and rebuilds it with blank rows
        /// from a fixed size of 500.
        /// </summary>
        private void ClearRows()
        {
            fpsMainSheet.Rows.Clear();
            fpsMainSheet.RowCount = 500;
            fpsMainSheet.Rows.Add(0, 500);
        }
    }
}
